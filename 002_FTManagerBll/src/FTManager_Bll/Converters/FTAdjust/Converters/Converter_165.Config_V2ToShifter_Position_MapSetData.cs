/*
 * Decodes a binary configuration block into the shared Ajuste.Config object for Converter_165.
 * Config_V2_SetData walks the buffer from front to back with one running index, reading 16-bit
 * values, scaling most of them into doubles, and handing fixed-length slices to helper methods
 * that unpack bit flags or small tables. The order of the reads is the block's layout: each array
 * takes as many values as its current Length, so array sizes must already be set when this runs,
 * and any reordering shifts every later field. ShifterFlags_SetData and
 * Shifter_Position_Map_SetData are two of those helpers; each decodes bit fields from its own
 * slice with its own local positions.
 */
using System;
using System.Linq;
using static FTManager_Bll.Util.BitMisc;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_165 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config from buffer in one sequential pass, and the field order here is the
        /// wire order. Adding, removing or reordering a read moves every field after it, so changes
        /// must match the producer's layout exactly. Nothing checks the buffer length up front and
        /// nothing is rolled back: if a read or helper throws, fields assigned before it keep their
        /// new values.
        /// </summary>
        private void Config_V2_SetData(Util.ByteArray buffer)
        {
            try
            {               
                // index is the single cursor shared by every ToUShort, ToShort and
                // SubArrayFromRefIdx call below; each call advances it by ref, so the next read
                // starts where the previous one ended.
                int index = 0;
                // Each array loop reads one value per existing element, so the count consumed
                // depends on the array's Length at call time, not on anything stored in the
                // buffer. GearRPMDrop_NEW keeps the value read by ToUShort unscaled.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                    Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref index);

                // Raw values are scaled by 0.01, so a raw 1234 becomes 12.34.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                    Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref index) * 0.01;

                for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                    Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref index)) * 0.01;

                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                    Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));

                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                    Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));

                // Scale 0.1: a raw 125 becomes 12.5.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                    Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));

                // Scale 0.001: a raw 1500 becomes 1.5.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));

                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                    Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));

                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                    Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref index));

                // Scalar fields still advance index on every call, so two consecutive scalars
                // occupy two consecutive reads exactly like a two-element array would.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // ShifterFlags_SetData throws unless its bit array holds at least 32 bits; this
                // slice is 4 bytes, and the cursor skips all of them in this one call.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));

                // Shifter_Analog_Volts is scaled by 0.001, so a raw 4500 becomes 4.5.
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                    Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Shifter_Position_Map_SetData consumes 2 bytes per item, so this slice length and
                // Items.Length must agree: 18 bytes covers nine items.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref index, 18));
                // Each flag helper gets its own slice and decodes it with its own positions, while
                // the main cursor moves past the slice length in a single step.
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));

                // Ten 6-byte output configuration blocks in fixed order: solenoids 1 to 8, then
                // PRESS, then ACC. The same helper decodes each block into the object passed in,
                // so the call order must stay the order of the blocks in the buffer.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref index, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref index, 6));

                // The up and down maps take 26 bytes each and are decoded by the same helper into
                // the map object passed in.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref index, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref index, 26));

                for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref index));

                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                    Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref index));

                // Lockup settings mix scales: duty-cycle limits and temperatures use 0.1, ramp and
                // disable times use 0.001, and gear and RPM values stay raw.
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref index));

                // A 2-byte lockup flag slice sits between the scalar lockup values and
                // Lockup_Out_Frequency.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));

                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref index);

                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // AuxOutFlags5 receives an 8-byte slice, twice the width of most flag words in
                // this block.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref index, 8));

                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Bracket bump and two-step timing fields use 0.001, while TwoStep_Cut_RPM_2 stays
                // raw.
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Shifter_PWM_Duty is scaled by 0.1, so a raw 455 becomes 45.5.
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                    Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // The transbrake map takes a 4-byte slice, decoded into AutoGearboxOut_Map_Transb.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref index, 4));

                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref index);

                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // These two values land on the nested AlertasFlags object instead of directly on
                // Config, but they are consumed in sequence like any other scalar.
                Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Wstgt2_Off_Delay uses 0.01 while its neighbours use 0.1 or 0.001: a raw 150
                // becomes 1.5.
                Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref index);

                Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Wstgt2Flags_SetData receives a 4-byte slice placed between the gain and pressure
                // scalars and the max-pressure values.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));

                Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
                    Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // A second 8-byte aux output flag block, decoded by AuxOutFlags6_SetData.
                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref index, 8));

                // The ALS group uses a different multiplier almost field by field (0.1, none,
                // 0.01, 0.001), so each line's scale must stay with its field when lines are
                // moved.
                Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                // A 4-byte gear change manager flag slice comes before the per-gear UP arrays.
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));

                // The UP and DN sections share a pattern: per-gear auto RPM array, then
                // power-reduction duration (0.001), ignition (0.1) and cut arrays, then a delay
                // and an output pulse; the DN section adds ETC, limit and second power-reduction
                // fields.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref index));

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref index));

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Air compressor pressures use 0.001 and the on and off minimum times use 0.01, so
                // a raw 250 time becomes 2.5.
                Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // A 4-byte EGateCtrl flag slice, followed by idle-position and target values that
                // mostly use 0.001.
                EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));

                Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref index);
                Ajuste.Config.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref index);
                Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // As with the other arrays, the number of targets read equals
                // EGateCtrl_Target_Fast_Gear.Length at call time.
                for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref index));
                // This is the last field read; bytes after this point are ignored, and the final
                // index is neither returned nor compared with the buffer length.
                Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref index));
            }
            catch (Exception ex)
            {
                // Rethrows whatever a read or helper raised, without logging, wrapping or
                // restoring fields already written.
                throw ex;
            }
        }

        #region Set
        /// <summary>
        /// Decodes the shifter flag word. Only bits 0 to 15 are read; the length check requires 32
        /// bits, but bits 16 to 31 are ignored.
        /// </summary>
        private void ShifterFlags_SetData(Util.ByteArray buffer)
        {
            // All bit indexes below refer to this array as returned by ToReverseBitArray, so the
            // positions used must stay in step with that conversion.
            System.Collections.BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            // Rejects fewer than 32 bits before any flag is written, so a bad slice leaves
            // ShifterFlags untouched.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The mode comes from bits 0 and 1, passed to BitsToInt with bit 1 first; TryParseEnum
            // then turns the resulting integer into ShifterModeEnum.
            Ajuste.Config.ShifterFlags.ShifterMode = Util.Extensions
                .TryParseEnum<FTManager_Bll.FTAdjust.Configuration.FlagsType.ShifterFlagsType.ShifterModeEnum>(
                    BitsToInt(new[] { bits.Get(1), bits.Get(0) }));

            // Bits 2 to 10 enable the nine positions P, N, R, D, S, 1, 2, 3 and 4, in that order.
            Ajuste.Config.ShifterFlags.Pos_P_En = bits.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = bits.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = bits.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = bits.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = bits.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = bits.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = bits.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = bits.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = bits.Get(10);

            // Bits 11 to 15 set the invert flags for inputs A to D and for the PWM input.
            Ajuste.Config.ShifterFlags.In_A_Inv = bits.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = bits.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = bits.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = bits.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bits.Get(15);                   
        }
        /// <summary>
        /// Fills every Shifter_Position_Map item from its own 2-byte chunk, using a local index
        /// that is independent of the caller's cursor.
        /// </summary>
        private void Shifter_Position_Map_SetData(Util.ByteArray buffer)
        {
            int index = 0;
            // The loop runs over Items.Length, so the slice must hold two bytes per item; the
            // 18-byte slice from Config_V2_SetData gives nine items.
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {  
                // Each 2-byte chunk becomes a bit array; only bits 0 to 3 are used, mapped to
                // sensors A to D, and the remaining bits are ignored.
                System.Collections.BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, 2).ToArray());

                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = bits[0];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = bits[1];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = bits[2];
                Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = bits[3];
            }
        }
        #endregion
    }
}
