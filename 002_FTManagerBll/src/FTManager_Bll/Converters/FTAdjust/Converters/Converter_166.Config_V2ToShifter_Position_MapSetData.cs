/*
 * Decodes one flat configuration block from a ByteArray into the fields of Ajuste.Config, which
 * this partial Converter_166 uses as its shared configuration state. Config_V2_SetData walks the
 * block with one cursor, idx, reading scalars and fixed-length arrays in a set order and
 * multiplying most raw integers by a constant scale. Packed bit-field groups are cut out as
 * fixed-size slices and passed to helper methods; ShifterFlags_SetData and
 * Shifter_Position_Map_SetData are two of them. Every position depends on the reads before it, so
 * the statement order and the Ajuste.Config array lengths together define the byte layout.
 */
using System;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_166 : IConverter
    {
        #region SetData

        /// <summary>
        /// Fills Ajuste.Config from buffer in one pass, with no value returned. The arrays in
        /// Ajuste.Config must already be allocated at their final lengths, because each loop bound
        /// is the array's own Length and decides how many values it takes from the buffer. Adding,
        /// removing or reordering a read shifts every field after it.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
            // If any read or helper throws, the exception goes to the caller after the catch.
            // Fields assigned before the failure keep their new values, so Ajuste.Config can end
            // up partly updated.
            try
            {
                // Shared cursor for the whole block, passed by ref to every read and to every
                // SubArrayFromRefIdx call. Each slice handed to a helper therefore starts where
                // the previous read stopped.
                var idx = 0;

                // Raw values are stored without scaling here. This array and the next two are the
                // only ones read with ToUShort; every later read in this method uses ToShort.
                for (var i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                    Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref idx);
                for (var i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                    Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref idx) * 0.01;
                for (var i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                    Ajuste.Config.GearAnalogLevels_NEW[i] = buffer.ToUShort(ref idx) * 0.01;
                for (var i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                    Ajuste.Config.GearChangeOutRpm_NEW[i] = buffer.ToShort(ref idx);
                for (var i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear_NEW[i] = buffer.ToShort(ref idx);
                for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = buffer.ToShort(ref idx);
                for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = buffer.ToShort(ref idx) * 0.10;
                for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = buffer.ToShort(ref idx);
                for (var i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = buffer.ToShort(ref idx) * 0.001;
                for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = buffer.ToShort(ref idx);
                for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = buffer.ToShort(ref idx) * 0.10;
                for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = buffer.ToShort(ref idx);
                for (var i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                    Ajuste.Config.GearDetect_Delay_NEW[i] = buffer.ToShort(ref idx);
                for (var i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                    Ajuste.Config.TractionCtrl_Gear_Map[i] = buffer.ToShort(ref idx);
                // Scaled by 0.1, so a raw 125 becomes 12.5. BrakePressureOff on the next line
                // follows the same rule.
                Ajuste.Config.BrakePressureOn = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.BrakePressureOff = buffer.ToShort(ref idx) * 0.1;
                // Cuts a 4-byte slice, which gives the 32 bits that ShifterFlags_SetData requires,
                // and moves idx past those 4 bytes.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                // Scaled by 0.001, so a raw 4500 becomes 4.5.
                for (var i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                    Ajuste.Config.Shifter_Analog_Volts[i] = buffer.ToShort(ref idx) * 0.001;
                // 18 bytes hold nine 2-byte entries for Shifter_Position_Map_SetData. That helper
                // reads 2 bytes per map item.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref idx, 18));
                // Takes a 2-byte flag slice. How it is decoded is handled by
                // AutoGearboxFlags_SetData.
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // The ten AutoGearboxOutConfig_SetData calls each take a 6-byte slice, 60 bytes in
                // all. They fill the target object passed as the first argument, in the fixed
                // order Sol_1 through Sol_8, then PRESS, then ACC.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC,
                    buffer.SubArrayFromRefIdx(ref idx, 6));
                // The up map and the down map each take 26 bytes, and the up map comes first.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref idx, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down,
                    buffer.SubArrayFromRefIdx(ref idx, 26));
                // Both arrays are unscaled, and their lengths set how many 2-byte reads they take.
                for (var i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_RPM_Max[i] = buffer.ToShort(ref idx);
                for (var i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                    Ajuste.Config.AutoGearbox_Speed_Min[i] = buffer.ToShort(ref idx);
                // The Lockup block mixes several scales. A raw 455 gives 45.5 at 0.1, and a raw
                // 250 gives 0.25 at 0.001. Lockup_Gear_Min and Lockup_Brake_RPM stay unscaled.
                Ajuste.Config.Lockup_DC_Min = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Lockup_DC_Max = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Lockup_Ramp_On = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Lockup_Gear_Min = buffer.ToShort(ref idx);
                Ajuste.Config.Lockup_EngTemp_Min = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Lockup_Up_DisTime = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Lockup_Brake_RPM = buffer.ToShort(ref idx);
                // Takes a 2-byte flag slice that sits between the Lockup scalars.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref idx,2));
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref idx);
                Ajuste.Config.AutoGearbox_Change_MinTmr = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Shifter_Anl_Window = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = buffer.ToShort(ref idx);
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = buffer.ToShort(ref idx) * 0.1;
                
                // Takes an 8-byte flag slice. AuxOutFlags6_SetData further down also takes 8
                // bytes.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.MapOut2_HiVal = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.MapOut2_LoVal = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.MapOut2_RPM = buffer.ToShort(ref idx);
                // MapOut2_TPS uses 0.1 while its neighbours use 0.001 or no scale, so a raw 300
                // becomes 30.0 here.
                Ajuste.Config.MapOut2_TPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Bracket_Bump_UP = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Bracket_Bump_DN = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Bracket_SuperBump = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TwoStep_Launch_Delay_2 = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2 = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Bracket_Self_Time = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = buffer.ToShort(ref idx) * 0.001;
                // Each element is scaled by 0.1, so a raw 505 becomes 50.5.
                for (var i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                    Ajuste.Config.Shifter_PWM_Duty[i] = buffer.ToShort(ref idx) * 0.1;
                // Takes a 4-byte slice, which fills AutoGearboxOut_Map_Transb in place.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.Idle_AutoGearbox_Corr = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = buffer.ToShort(ref idx) * 0.1;
                for (var i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = buffer.ToShort(ref idx);
                Ajuste.Config.TwoStep_Cut_P_Gain = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.Nitro1_PedalingReturnPerc = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.LineLock_Tps_Min = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.VVTI_InitialDelay = buffer.ToShort(ref idx);
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Starter_Btn_RPM = buffer.ToShort(ref idx);
                Ajuste.Config.Starter_Btn_Timeout = buffer.ToShort(ref idx);
                Ajuste.Config.AutoGearbox_Gear_Min_Timer = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.GearChange_Out_TPS_Min = buffer.ToShort(ref idx) * 0.1;
                // These two values land in the nested AlertasFlags object rather than directly on
                // Config. They use different scales: 0.001 for the first and 0.1 for the second.
                Ajuste.Config.AlertasFlags.PanVacuummPressLost = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.AlertasFlags.EGT_CylOverheat = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.P2P_ETC_Opening = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.P2P_Timeout = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Inj_Lambda_GearProt_Time = buffer.ToShort(ref idx);
                Ajuste.Config.Wstgt2_Target_Single = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt2_MinTPS_Value = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Wstgt2_MinMAP_Value = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt2_Progout_MinTPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Wstgt2_Progout_MaxTPS = buffer.ToShort(ref idx) * 0.1;
                // Wstgt2_Off_Delay uses 0.01, so a raw 150 becomes 1.5. The surrounding Wstgt2
                // targets use 0.001.
                Ajuste.Config.Wstgt2_Off_Delay = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.Wstgt2_Target_Burnout = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt2_Target_TwoStep = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt2_Target_ThreeStep = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt2_Boostp_Increment = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.Wstgt2_P_Gain = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt2_I_Gain = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt2_D_Gain = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt2_Co2Bottle_Press = buffer.ToShort(ref idx) * 0.001;
                // Takes a 4-byte flag slice in the middle of the Wstgt2 scalars. The four scalars
                // after it still belong to the same block.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.Wstgt2_Max_MapPress = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt2_Target_Fast_Single = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt2_Target_PreLaunch = buffer.ToShort(ref idx) * 0.001;
                // Each element is scaled by 0.001, as in WSTGT_Target_Fast_Gear_NEW above.
                for (var i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
                    Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = buffer.ToShort(ref idx) * 0.001;
                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                Ajuste.Config.ALS_TPS_Max = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.ALS_RPM_Min = buffer.ToShort(ref idx);
                Ajuste.Config.ALS_Ign_Timing = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.ALS_Ign_Cut = buffer.ToShort(ref idx);
                Ajuste.Config.ALS_Inj_Comp = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.ALS_ETC_Opening = buffer.ToShort(ref idx) * 0.1;
                // ALS_Timeout, ALS_Delay and ALS_Ramp_Time use 0.01, so a raw 250 becomes 2.5.
                Ajuste.Config.ALS_Timeout = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.ALS_Delay = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.Lambda_ALS_Target = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt1_ALS_Target = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Wstgt2_ALS_Target = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.ALS_Ramp_Time = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.Alert_MinOilPress_RPM_Time = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Gearchgmngr_Lock_Time = buffer.ToShort(ref idx) * 0.01;
                // Takes a 4-byte flag slice. The UP arrays and scalars after it come before the DN
                // arrays and scalars, which repeat the same shape.
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = buffer.ToShort(ref idx);
                // Each element is scaled by 0.001, while the Ign arrays use 0.10 and the Cut
                // arrays stay unscaled.
                for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = buffer.ToShort(ref idx) * 0.001;
                for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = buffer.ToShort(ref idx) * 0.10;
                for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = buffer.ToShort(ref idx);
                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = buffer.ToShort(ref idx) * 0.01;
                for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = buffer.ToShort(ref idx);
                for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = buffer.ToShort(ref idx) * 0.001;
                for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = buffer.ToShort(ref idx) * 0.10;
                for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = buffer.ToShort(ref idx);
                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = buffer.ToShort(ref idx) * 0.01;
                // The ETC_Opening, RPM_Max, TPS_Max and PwrRed_TPS_Min values are stored raw,
                // without the scale their names might suggest.
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = buffer.ToShort(ref idx);
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_RPM_Max = buffer.ToShort(ref idx);
                Ajuste.Config.Gearchgmngr_DN_TPS_Max = buffer.ToShort(ref idx);
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = buffer.ToShort(ref idx);
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = buffer.ToShort(ref idx) * 0.10;
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = buffer.ToShort(ref idx);
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.AirCompressor_Press_Min = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.AirCompressor_Press_Max = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.AirCompressor_ON_MinTime = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.AirCompressor_OFF_MinTime = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = buffer.ToShort(ref idx) * 0.001;
                // Takes a 4-byte flag slice that opens the EGateCtrl section.
                EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
                Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = buffer.ToShort(ref idx) * 0.1;
                // IdlePos_Value is scaled by 0.01, while IdlePos_TPS_Value just above is scaled by
                // 0.1.
                Ajuste.Config.EGateCtrl_IdlePos_Value = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.EGateCtrl_Target_Single = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.EGateCtrl_Target_Burnout = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.EGateCtrl_Target_TwoStep = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ThreeStep = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.EGateCtrl_BoostP_Increment = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.EGateCtrl_Target_PreLaunch = buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ALS = buffer.ToShort(ref idx) * 0.001;
                // The frequency and PID gains for both EGate position controllers, and for the map
                // controller, are stored raw. Only the deadbands are scaled, by 0.01.
                Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.EGate1CtrlPos_P_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.EGate1CtrlPos_I_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.EGate1CtrlPos_D_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.EGate1Ctrl_DeadBandPos = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref idx);
                Ajuste.Config.EGate2CtrlPos_P_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.EGate2CtrlPos_I_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.EGate2CtrlPos_D_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.EGate2Ctrl_DeadBandPos = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.EGateCtrlMap_P_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.EGateCtrlMap_I_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.EGateCtrlMap_D_Gain = buffer.ToShort(ref idx);
                Ajuste.Config.Alert_EGate_Overheat_Val = buffer.ToShort(ref idx) * 0.1;
                Ajuste.Config.EGateCtrl_Target_Fast_Single =
                    buffer.ToShort(ref idx) * 0.001;
                // Each element is scaled by 0.001, so a raw 1200 becomes 1.2.
                for (var i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] =
                        buffer.ToShort(ref idx) * 0.001;
                Ajuste.Config.EGateCtrl_Offset_Value = buffer.ToShort(ref idx) * 0.01;
                Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = buffer.ToShort(ref idx);
                Ajuste.Config.EGateCtrl_IntegralWindUp_Value = buffer.ToShort(ref idx);
                // This is the last field decoded. Any bytes in buffer after this read are left
                // unread by this method.
                Ajuste.Config.EGateCtrl_D_Deadband_Value = buffer.ToShort(ref idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// ShifterFlags_SetData
        /// </summary>
        /// <param name="buffer"></param>
        /// <exception cref="InvalidOperationException"></exception>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            // Expands the slice into individual bits. The code reads every flag by bit index into
            // this array.
            var bits = buffer.ToArray().ToReverseBitArray();
            // The caller passes a 4-byte slice, and 4 × 8 = 32 bits. A shorter buffer stops the
            // decode here, before any ShifterFlags field is changed.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The mode is built from two bits, with bit 1 passed first and bit 0 second. That int
            // is then converted to ShifterModeEnum.
            Ajuste.Config.ShifterFlags.ShifterMode =
                BitMisc.BitsToInt(new[] { bits.Get(1), bits.Get(0) }).TryParseEnum<
                    FlagsType.ShifterFlagsType.ShifterModeEnum>();
            // Bits 2 to 15 each map to one boolean flag. Bits 16 to 31 of the 32 required are not
            // read here.
            Ajuste.Config.ShifterFlags.Pos_P_En = bits.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = bits.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = bits.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = bits.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = bits.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = bits.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = bits.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = bits.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = bits.Get(10);
            Ajuste.Config.ShifterFlags.In_A_Inv = bits.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = bits.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = bits.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = bits.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bits.Get(15);
        }

        /// <summary>
        /// Flags: 0x0000 -> NativeConfig.Config_V2
        /// </summary>
        /// <param name="buffer"></param>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            // A local cursor starting at 0, because the caller hands over a slice that has already
            // been cut. The caller's idx is moved separately by that SubArrayFromRefIdx call.
            var idx = 0;
            // Each item uses 2 bytes, so the number of items sets how far idx advances through the
            // slice. Nine items use all 18 bytes.
            for (var i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // Each 2-byte entry is expanded into bits, and only the first four are used.
                var bits = buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().ToReverseBitArray();
                // Bits 0 to 3 become sensor states A to D. The other 12 bits of each entry are
                // ignored.
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = bits[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = bits[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = bits[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = bits[3];
            }
        }
        #endregion
    }
}
