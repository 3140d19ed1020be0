/*
 * Fills the configuration model held in Ajuste.Config from a flat byte buffer in one forward pass.
 * A single cursor, byteIdx, is passed by ref to every read, so the order of the statements is the
 * byte layout of the buffer. Scalar fields are read one 16-bit value at a time and scaled into
 * doubles. Array fields take as many values as the model array already holds. Grouped fields are
 * cut out as fixed-size slices and handed to sibling SetData helpers of this partial class.
 */
using System;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_175 : IConverter
    {
        /// <summary>
        /// Decodes the buffer field by field into Ajuste.Config. The model is changed in place and
        /// nothing is returned. The buffer must hold at least as many bytes as the whole sequence
        /// below consumes. That count depends on the lengths of the model arrays, so those arrays
        /// must already be allocated at the sizes the sender used before this runs.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
            // The model is written as the reads go. If a read fails partway, the exception reaches
            // the caller and every field assigned before the failure keeps its new value. The
            // fields after it keep their previous contents.
            try
            {
                // The cursor starts at 0, so the first byte of the buffer must be the first
                // GearRPMDrop_NEW value. Any framing or header has to be stripped before this
                // method is called.
                int byteIdx = 0;
                // This is an alias to the shared Config object, not a copy. Every assignment
                // through model changes Ajuste.Config directly.
                var model = Ajuste.Config;

                // Parse all configuration values sequentially
                for (int i = 0; i < model.GearRPMDrop_NEW.Length; i++)
                    model.GearRPMDrop_NEW[i] = buffer.ToUShort(ref byteIdx);
                
                for (int i = 0; i < model.GearSpeedRatio_NEW.Length; i++)
                    model.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref byteIdx) * 0.01;
                
                // An unsigned read scaled by 0.001. For example, a raw 4500 becomes 4.5.
                for (int i = 0; i < model.GearAnalogLevels_NEW.Length; i++)
                    model.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref byteIdx)) * 0.001;
                
                // From this point on, every numeric field is read with ToShort instead of
                // ToUShort. The loop count comes from the model array, so resizing
                // GearChangeOutRpm_NEW shifts every later field in the buffer.
                for (int i = 0; i < model.GearChangeOutRpm_NEW.Length; i++)
                    model.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                // Read unscaled, so the raw integer is stored as the double value.
                for (int i = 0; i < model.ShiftAlertRpmGear_NEW.Length; i++)
                    model.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                // Read unscaled, like the alert RPM table above.
                for (int i = 0; i < model.GearCtrl_Cut_Duration_NEW.Length; i++)
                    model.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                // Scaled by 0.1. For example, a raw 125 becomes 12.5.
                for (int i = 0; i < model.GearCtrl_Cut_Ign_NEW.Length; i++)
                    model.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                
                // Read unscaled.
                for (int i = 0; i < model.GearCtrl_Cut_Level_NEW.Length; i++)
                    model.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                // Scaled by 0.001. For example, a raw 1800 becomes 1.8.
                for (int i = 0; i < model.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                    model.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                
                // The three GearChangeOut_PowerRed tables follow in this fixed order: duration,
                // ignition and cut. Only the ignition table is scaled.
                for (int i = 0; i < model.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                    model.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                // Scaled by 0.1, the same factor as GearCtrl_Cut_Ign_NEW.
                for (int i = 0; i < model.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                    model.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                
                for (int i = 0; i < model.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                    model.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                // Read unscaled.
                for (int i = 0; i < model.GearDetect_Delay_NEW.Length; i++)
                    model.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                // Read unscaled. The number of entries comes from the model array's length.
                for (int i = 0; i < model.TractionCtrl_Gear_Map.Length; i++)
                    model.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                // The On value and then the Off value, each scaled by 0.1. For example, a raw 350
                // becomes 35.0.
                model.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                  
                // SubArrayFromRefIdx takes the cursor by ref, and the next read continues after
                // this 4-byte block. The helper therefore receives a slice whose own offsets start
                // at 0, so it never needs byteIdx.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 4));
                
                // Scaled by 0.001. For example, a raw 2500 becomes 2.5.
                for (int i = 0; i < model.Shifter_Analog_Volts.Length; i++)
                    model.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                
                // An 18-byte block is handed to Shifter_Position_Map_SetData. The width is fixed
                // here and is not derived from the model.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 18));
                
                // A 2-byte block is passed to AutoGearboxFlags_SetData.
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 2));
                
                // Ten solenoid configurations, 6 bytes each, take 60 bytes in all. The sequence is
                // Sol_1 through Sol_8, then PRESS, then ACC. Reordering these calls would give
                // each target object another solenoid's bytes.
                AutoGearboxOutConfig_SetData(model.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref byteIdx, 6));
                AutoGearboxOutConfig_SetData(model.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref byteIdx, 6));
                AutoGearboxOutConfig_SetData(model.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref byteIdx, 6));
                AutoGearboxOutConfig_SetData(model.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref byteIdx, 6));
                AutoGearboxOutConfig_SetData(model.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref byteIdx, 6));
                AutoGearboxOutConfig_SetData(model.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref byteIdx, 6));
                AutoGearboxOutConfig_SetData(model.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref byteIdx, 6));
                AutoGearboxOutConfig_SetData(model.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref byteIdx, 6));
                AutoGearboxOutConfig_SetData(model.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref byteIdx, 6));
                AutoGearboxOutConfig_SetData(model.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref byteIdx, 6));
                
                // Two 26-byte maps, Up first and Down second. Each is written into its own model
                // object through the same helper.
                AutoGearboxOutMap_SetData(model.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref byteIdx, 26));
                AutoGearboxOutMap_SetData(model.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref byteIdx, 26));
                
                // Read unscaled.
                for (int i = 0; i < model.AutoGearbox_RPM_Max.Length; i++)
                    model.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                // Read unscaled, immediately after the RPM maximum table.
                for (int i = 0; i < model.AutoGearbox_Speed_Min.Length; i++)
                    model.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                // The lockup block mixes scales. Duty-cycle and temperature values use 0.1, ramp
                // and disable times use 0.001, and the gear and brake RPM are unscaled. For
                // example, a raw 850 here becomes 85.0.
                model.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                // Scaled by 0.001. For example, a raw 1500 becomes 1.5.
                model.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                // Read unscaled, unlike the neighbouring lockup fields.
                model.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                // Unscaled. This is the last scalar before the 2-byte lockup flags block.
                model.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                // A 2-byte block is handed to LockupFlags_SetData.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 2));
                
                model.Lockup_Out_Frequency = buffer.ToShort(ref byteIdx);
                // Scaled by 0.001, the same factor as the shifter analog window on the next line.
                model.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                // Scaled by 0.1.
                model.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                
                // An 8-byte block is given to AuxOutFlags5_SetData. The fields that follow start 8
                // bytes later.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 8));
                
                // The four MapOut2 values use 0.001, 0.001, no scale and 0.1, in that order.
                model.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                // The bracket and two-step timers are scaled by 0.001, except TwoStep_Cut_RPM_2,
                // which is unscaled. For example, a raw 350 becomes 0.35.
                model.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                
                // Scaled by 0.1. For example, a raw 655 becomes 65.5.
                for (int i = 0; i < model.Shifter_PWM_Duty.Length; i++)
                    model.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                
                // A 4-byte block is written into AutoGearboxOut_Map_Transb by
                // AutoGearboxOutTransb_SetData.
                AutoGearboxOutTransb_SetData(model.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref byteIdx, 4));
                
                // Both values are scaled by 0.1.
                model.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                
                // Read unscaled.
                for (int i = 0; i < model.AutoGearbox_Downshift_Speed_Max.Length; i++)
                    model.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                model.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.TwoStep_Cut_D_Gain = buffer.ToShort(ref byteIdx);
                // The two nitro percentages and the line-lock TPS minimum are scaled by 0.1.
                model.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                // The VVTI delay is unscaled. The temperature threshold that follows is scaled by
                // 0.1.
                model.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                // The starter button RPM and timeout are both read unscaled.
                model.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                // The two timers are scaled by 0.001 and the sustain TPS by 0.1.
                model.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                // These two values are written into the nested AlertasFlags object rather than
                // directly onto the model. They still occupy their place in the read sequence.
                model.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                // Scaled by 0.1.
                model.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                // Wstgt2 scalars mostly use 0.001, with TPS values at 0.1 and Off_Delay at 0.01.
                // For example, a raw 1200 here becomes 1.2.
                model.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                // Scaled by 0.01. For example, a raw 150 becomes 1.50.
                model.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.01;
                model.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                // Stored raw with no scaling, like the other output frequency fields in this
                // method.
                model.Wstgt2_Output_Freq = buffer.ToShort(ref byteIdx);
                model.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                // Scaled by 0.001. This is the last scalar before the 4-byte Wstgt2 flags block.
                model.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                
                // A 4-byte block is handed to Wstgt2Flags_SetData.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 4));
                
                // The four targets and maximums that follow are scaled by 0.001.
                model.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                
                // Scaled by 0.001. Its length comes from the model array, as with the _NEW tables
                // at the top.
                for (int i = 0; i < model.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
                    model.Wstgt2_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                
                // An 8-byte block goes to AuxOutFlags6_SetData, and the ALS fields follow it.
                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 8));
                // ALS values use 0.1 for TPS, timing, injection and ETC, 0.01 for timeout and
                // delay, and no scale for RPM and cut. For example, a raw 250 timeout becomes
                // 2.50.
                model.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.01;
                model.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.01;
                // The lambda and wastegate ALS targets use 0.001, and the ramp time uses 0.01.
                model.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.01;
                // Scaled by 0.1. The lock time on the next line is scaled by 0.01.
                model.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.01;
                
                // A 4-byte block goes to Gearchgmngr_Flags_SetData, before the upshift and
                // downshift tables.
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 4));
                
                for (int i = 0; i < model.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
                    model.Gearchgmngr_UP_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                for (int i = 0; i < model.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
                    model.Gearchgmngr_UP_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                
                for (int i = 0; i < model.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
                    model.Gearchgmngr_UP_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                
                for (int i = 0; i < model.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
                    model.Gearchgmngr_UP_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                // Scaled by 0.001. The output pulse on the next line uses 0.01, so a raw 25
                // becomes 0.25.
                model.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.01;
                
                // The downshift group mirrors the upshift layout above.
                for (int i = 0; i < model.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
                    model.Gearchgmngr_DN_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                for (int i = 0; i < model.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
                    model.Gearchgmngr_DN_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                
                for (int i = 0; i < model.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
                    model.Gearchgmngr_DN_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                
                for (int i = 0; i < model.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
                    model.Gearchgmngr_DN_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                // Scaled by 0.001. The output pulse on the next line again uses 0.01.
                model.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.01;
                // The downshift ETC opening is read unscaled, while the timeout on the next line
                // is scaled by 0.001.
                model.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                // The RPM and TPS maximums and the TPS minimum are read unscaled. TPS values
                // elsewhere in this method are scaled by 0.1.
                model.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                // The second power-reduction stage is scaled as ignition 0.1, cut raw and duration
                // 0.001.
                model.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                // The compressor pressures are scaled by 0.001 and the on/off minimum times by
                // 0.01.
                model.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.01;
                model.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.01;
                // Scaled by 0.1. The timeout on the next line is scaled by 0.001.
                model.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                
                // A 4-byte block goes to EGateCtrl_Flags_SetData, ahead of the EGate scalars.
                EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 4));
                model.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                // Scaled by 0.01, unlike the TPS value before it, which uses 0.1.
                model.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.01;
                // The seven targets from here through EGateCtrl_Target_ALS are all scaled by
                // 0.001.
                model.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref byteIdx);
                model.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.01;
                model.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref byteIdx);
                model.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.01;
                // The map gains are read unscaled.
                model.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                // Scaled by 0.1.
                model.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                
                // Scaled by 0.001. Its length comes from the model array.
                for (int i = 0; i < model.EGateCtrl_Target_Fast_Gear.Length; i++)
                    model.EGateCtrl_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                
                // Scaled by 0.01. The next three EGate values are unscaled.
                model.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.01;
                model.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                // The external control RPM is raw, MAP uses 0.001 and TPS uses 0.1.
                model.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                // Read unscaled.
                model.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                // Scaled by 0.1. Its length comes from the model array.
                for (int i = 0; i < model.ExtIgn_Position.Length; i++)
                    model.ExtIgn_Position[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                
                // The reaction and RPM values are raw, TPS is scaled by 0.1 and MAP by 0.001.
                model.EgateControlReactionAdv_Value = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.EgateControlPreLoadClosedRPMMin_Value = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                model.EgateControlPreLoadClosedTPSMin_Value = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.EgateControlPreLoadClosedMAPMin_Value = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                
                // The slice width is the SIZE_BYTES constant of AlertOutputEnableFlagsType, not a
                // literal. Changing that constant moves every field after this point.
                AlertOutputFlags_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertOutputEnableFlagsType.SIZE_BYTES));
                
                // Scaled by 0.1.
                model.FuelTankCapacity_Value = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                
                // A 2-byte block is passed to EngineFlags2_SetData.
                EngineFlags2_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 2));
                
                // Both fuel calculation values are scaled by 0.001.
                model.FuelCalc_Consu_Factor = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.FuelCalc_Fuel_Density = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                
                // An 8-byte block goes to AuxOutFlags7_SetData.
                AuxOutFlags7_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 8));
                
                // Scaled by 0.01. The bracket and throttle-stop timers after it all use 0.001, so
                // a raw 500 becomes 0.5.
                model.FuelCalc_BFSC = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.01;
                model.Bracket_PreStagingTimer = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.ThrottleStop_LaunchDelay = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.ThrottleStop_Timer1On = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.ThrottleStop_Timer2Off = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.ThrottleStop_TimerBumpDown = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.ThrottleStop_TimerBumpUp = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                model.ThrottleStop_TimerSuperBump = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.001;
                
                // Two intermediate maps of 46 bytes each, Up then Down, take 92 bytes together.
                AutoGearboxOutIntermMap_SetData(model.AutoGearboxOut_Interm_Map_Up, buffer.SubArrayFromRefIdx(ref byteIdx, 46));
                AutoGearboxOutIntermMap_SetData(model.AutoGearboxOut_Interm_Map_Down, buffer.SubArrayFromRefIdx(ref byteIdx, 46));
                
                // Both gear timer tables are read unscaled, with lengths taken from the model
                // arrays.
                for (int i = 0; i < model.AutoGearBox_Gear_Comp_Timer.Length; i++)
                    model.AutoGearBox_Gear_Comp_Timer[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                for (int i = 0; i < model.AutoGearBox_Gear_Detect_Timer.Length; i++)
                    model.AutoGearBox_Gear_Detect_Timer[i] = Convert.ToDouble(buffer.ToShort(ref byteIdx));
                
                // Scaled by 0.1.
                model.HardCut_Ign_FixedValue = Convert.ToDouble(buffer.ToShort(ref byteIdx)) * 0.1;
                model.Alert_DTC_BatVMin = buffer.ToShort(ref byteIdx) * 0.01;
                model.Alert_DTC_BatVMax = buffer.ToShort(ref byteIdx) * 0.01;
                model.Alert_DTC_Delta_RPM = buffer.ToShort(ref byteIdx);
                // Scaled by 0.001.
                model.Alert_DTC_Delta_MAP = buffer.ToShort(ref byteIdx) * 0.001;
                // The engine and air temperature limits are scaled by 0.1.
                model.Alert_DTC_EngineTemp_Min = buffer.ToShort(ref byteIdx) * 0.1;
                model.Alert_DTC_EngineTemp_Max = buffer.ToShort(ref byteIdx) * 0.1;
                model.Alert_DTC_EngineTemp_Time = buffer.ToShort(ref byteIdx);
                model.Alert_DTC_AirTemp_Min = buffer.ToShort(ref byteIdx) * 0.1;
                model.Alert_DTC_AirTemp_Max = buffer.ToShort(ref byteIdx) * 0.1;
                
                // The MAF table always takes a fixed 256 bytes. The row count is read after it and
                // does not change how many bytes the table consumes.
                MAFTable_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 256));
                
                // The row count is stored raw.
                model.MAF_RowQtt = buffer.ToShort(ref byteIdx);
                // These ETC, logger, traction and PWC values are scaled by 0.1, except the two
                // boost adjustments, which use 0.001.
                model.NoWake_ETC_Comp = buffer.ToShort(ref byteIdx) * 0.1;
                model.ETCMaxTPSOpen_Rev = buffer.ToShort(ref byteIdx) * 0.1;
                model.ETCMaxOpen_Mode1 = buffer.ToShort(ref byteIdx) * 0.1;
                model.ETCMaxOpen_Mode2 = buffer.ToShort(ref byteIdx) * 0.1;
                model.ETCMaxOpen_Mode3 = buffer.ToShort(ref byteIdx) * 0.1;
                model.DtLoggerStartTPS = buffer.ToShort(ref byteIdx) * 0.1;
                model.TractionCtrlAddBoost = buffer.ToShort(ref byteIdx) * 0.001;
                model.TractionCtrlRemoveBoost = buffer.ToShort(ref byteIdx) * 0.001;
                model.PWC_ForwardDelay = buffer.ToShort(ref byteIdx) * 0.1;
                
                // Ten time configurations of 4 bytes each take 40 bytes. They follow the same
                // solenoid order as the 6-byte configs above: Sol_1 through Sol_8, then PRESS,
                // then ACC.
                AutoGearboxOutTimeConfig_SetData(model.AutoGearboxOut_Cfg_Time_Sol_1, buffer.SubArrayFromRefIdx(ref byteIdx, 4));
                AutoGearboxOutTimeConfig_SetData(model.AutoGearboxOut_Cfg_Time_Sol_2, buffer.SubArrayFromRefIdx(ref byteIdx, 4));
                AutoGearboxOutTimeConfig_SetData(model.AutoGearboxOut_Cfg_Time_Sol_3, buffer.SubArrayFromRefIdx(ref byteIdx, 4));
                AutoGearboxOutTimeConfig_SetData(model.AutoGearboxOut_Cfg_Time_Sol_4, buffer.SubArrayFromRefIdx(ref byteIdx, 4));
                AutoGearboxOutTimeConfig_SetData(model.AutoGearboxOut_Cfg_Time_Sol_5, buffer.SubArrayFromRefIdx(ref byteIdx, 4));
                AutoGearboxOutTimeConfig_SetData(model.AutoGearboxOut_Cfg_Time_Sol_6, buffer.SubArrayFromRefIdx(ref byteIdx, 4));
                AutoGearboxOutTimeConfig_SetData(model.AutoGearboxOut_Cfg_Time_Sol_7, buffer.SubArrayFromRefIdx(ref byteIdx, 4));
                AutoGearboxOutTimeConfig_SetData(model.AutoGearboxOut_Cfg_Time_Sol_8, buffer.SubArrayFromRefIdx(ref byteIdx, 4));
                AutoGearboxOutTimeConfig_SetData(model.AutoGearboxOut_Cfg_Time_Sol_PRESS, buffer.SubArrayFromRefIdx(ref byteIdx, 4));
                AutoGearboxOutTimeConfig_SetData(model.AutoGearboxOut_Cfg_Time_Sol_ACC, buffer.SubArrayFromRefIdx(ref byteIdx, 4));
                // The largest fixed slice in the layout, 520 bytes, goes to
                // AutoGearBox_PWM_SetData.
                AutoGearBox_PWM_SetData(buffer.SubArrayFromRefIdx(ref byteIdx, 520));
                // These are the last fields read. Nothing checks that byteIdx reached the end of
                // the buffer, so any trailing bytes are ignored.
                model.LaunchCtrl_MinTPS = buffer.ToShort(ref byteIdx) * 0.1;
                model.LaunchCtrl_MinBrakePress = buffer.ToShort(ref byteIdx) * 0.1;
            }
            catch(Exception err)
            {
                // The caught exception is rethrown, so the caller sees the failure.
                throw err;
            }
        }
    }
}
