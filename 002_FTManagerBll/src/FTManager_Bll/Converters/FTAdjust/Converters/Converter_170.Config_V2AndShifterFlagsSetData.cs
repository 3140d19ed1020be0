/*
 * Unpacks a flat configuration buffer into the fields and arrays of Ajuste.Config. Raw integers
 * become scaled doubles, and fixed-size byte slices go to helper methods that decode packed flags,
 * shifter position maps and gearbox output tables. Config_V2_SetData walks the buffer front to
 * back with one cursor, so the order of its statements is the wire layout, and each field's
 * position depends on everything read before it. The lengths of the Config arrays decide how many
 * values each loop consumes. ShifterFlags_SetData is one of the helpers: it turns a 4-byte slice
 * into a two-bit shifter mode and fourteen single-bit switches.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using System;
    using System.Collections;
    using System.Linq;

    using FTManager_Bll.Util;
    using FTManager_Bll.FTAdjust.Configuration.FlagsType;
    using FTManager_Bll.FTAdjust;

    public partial class Converter_170 : IConverter
    {
        /// <summary>
        /// Reads the whole block in one fixed order and writes straight into Ajuste.Config, with
        /// nothing staged in between, so the config changes field by field as the read goes on.
        /// Moving, adding or removing any statement changes where every later field is read from,
        /// so an edit must match the sender's layout exactly. Each raw integer is turned into a
        /// value by its own factor (0.1, 0.01, 0.001 or none), and the factor must match the field.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
            try
            {
                // Shared read cursor. Every ToUShort, ToShort and SubArrayFromRefIdx call takes it
                // by ref, so each read begins where the previous one left it. It must not be reset
                // or copied between steps.
                int i = 0;

                // Stored as read, with no scaling. The array's current Length, not a count found
                // in the buffer, decides how many entries are consumed, so an array of a different
                // size shifts every following field.
                for (int x = 0; x < Ajuste.Config.GearRPMDrop_NEW.Length; x++)
                    Ajuste.Config.GearRPMDrop_NEW[x] = buffer.ToUShort(ref i);

                // Unsigned readings scaled by 0.01, so a raw 350 becomes a ratio of 3.5.
                for (int x = 0; x < Ajuste.Config.GearSpeedRatio_NEW.Length; x++)
                    Ajuste.Config.GearSpeedRatio_NEW[x] = buffer.ToUShort(ref i) * 0.01;

                // Scaled by 0.001, so a raw 2500 gives 2.5. This table and the two above are the
                // only ones read with ToUShort; every later reading goes through ToShort.
                for (int x = 0; x < Ajuste.Config.GearAnalogLevels_NEW.Length; x++)
                    Ajuste.Config.GearAnalogLevels_NEW[x] = Convert.ToDouble(buffer.ToUShort(ref i)) * 0.001;

                // Readings with no factor are kept as whole numbers converted to double.
                for (int x = 0; x < Ajuste.Config.GearChangeOutRpm_NEW.Length; x++)
                    Ajuste.Config.GearChangeOutRpm_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i));

                for (int x = 0; x < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; x++)
                    Ajuste.Config.ShiftAlertRpmGear_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i));

                for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; x++)
                    Ajuste.Config.GearCtrl_Cut_Duration_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i));

                // Factor 0.1 here, so a raw 125 is stored as 12.5. The GearChangeOut_PowerRed_Ign
                // table below uses the same factor.
                for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; x++)
                    Ajuste.Config.GearCtrl_Cut_Ign_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; x++)
                    Ajuste.Config.GearCtrl_Cut_Level_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i));

                for (int x = 0; x < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; x++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                for (int x = 0; x < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; x++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i));

                for (int x = 0; x < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; x++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                for (int x = 0; x < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; x++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i));

                for (int x = 0; x < Ajuste.Config.GearDetect_Delay_NEW.Length; x++)
                    Ajuste.Config.GearDetect_Delay_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i));

                // Last per-gear table before the single brake values. Like GearDetect_Delay_NEW,
                // it is stored unscaled.
                for (int x = 0; x < Ajuste.Config.TractionCtrl_Gear_Map.Length; x++)
                    Ajuste.Config.TractionCtrl_Gear_Map[x] = Convert.ToDouble(buffer.ToShort(ref i));

                // The brake on and off thresholds are two separate readings, each scaled by 0.1,
                // so a raw 150 gives 15.0.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // Hands a 4-byte slice to ShifterFlags_SetData, which demands at least 32 bits, so
                // this slice size and that check must agree. The slice is taken with ref i, so the
                // analog volts below are read after these bytes.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));

                // Analog shifter voltages scaled by 0.001, so a raw 4200 is stored as 4.2.
                for (int x = 0; x < Ajuste.Config.Shifter_Analog_Volts.Length; x++)
                	Ajuste.Config.Shifter_Analog_Volts[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // The shifter position map takes a fixed 18-byte slice, decoded by its own helper.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref i, 18));

                // Gearbox flags take 2 bytes, just before the output configurations.
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));

                // Each call fills an existing Config object from its own 6-byte slice. The ten
                // slices are consecutive, Sol_1 to Sol_8 then PRESS and ACC, 60 bytes in all, so
                // swapping two lines swaps which output gets which bytes.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref i, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref i, 6));

                // The upshift and downshift maps take 26 bytes each, Up first and then Down.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref i, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref i, 26));

                // Per-entry maximum RPM and, below, minimum speed, both unscaled and sized by
                // their arrays like the earlier tables.
                for (int x = 0; x < Ajuste.Config.AutoGearbox_RPM_Max.Length; x++)
                    Ajuste.Config.AutoGearbox_RPM_Max[x] = Convert.ToDouble(buffer.ToShort(ref i));

                for (int x = 0; x < Ajuste.Config.AutoGearbox_Speed_Min.Length; x++)
                    Ajuste.Config.AutoGearbox_Speed_Min[x] = Convert.ToDouble(buffer.ToShort(ref i));

                // Lockup duty limits use 0.1, ramp and disable times 0.001 and temperatures 0.1,
                // while Lockup_Gear_Min and Lockup_Brake_RPM are whole numbers.
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref i));

                // Lockup flags sit in a 2-byte slice between the lockup values and the output
                // frequency.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));

                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref i);

                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // Eight bytes of auxiliary-output flags. AuxOutFlags6 takes another 8 further
                // down.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref i, 8));

                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // Per-entry PWM duty values scaled by 0.1, so a raw 455 becomes 45.5.
                for (int x = 0; x < Ajuste.Config.Shifter_PWM_Duty.Length; x++)
                    Ajuste.Config.Shifter_PWM_Duty[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // A 4-byte slice that fills AutoGearboxOut_Map_Transb in place.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref i, 4));
                
                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                for (int x = 0; x < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; x++)
                    Ajuste.Config.AutoGearbox_Downshift_Speed_Max[x] = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref i);

                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // These two readings go to the AlertasFlags object inside Config rather than to
                // Config itself.
                Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // The off delay uses 0.01, while the Wstgt2 targets around it use 0.001 and the
                // TPS values 0.1.
                Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref i);

                Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // Wstgt2 flags take 4 bytes in the middle of the Wstgt2 values. The pressure
                // limits and targets after them belong to the same section.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));

                Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // Per-gear targets for the second wastegate, scaled by 0.001 like
                // WSTGT_Target_Fast_Gear_NEW near the top.
                for (int x = 0; x < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; x++)
                    Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref i, 8));

                Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // ALS timeout and delay use 0.01, so a raw 150 is 1.5, while the ALS lambda and
                // wastegate targets below use 0.001.
                Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                // Gear change manager flags take 4 bytes ahead of the upshift block. The downshift
                // block repeats the same four per-gear tables plus delay and pulse, then adds its
                // own limits.
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));

                // Upshift tables: RPM unscaled, duration 0.001, ignition 0.1, cut unscaled. The
                // downshift tables use the same factors.
                for (int x = 0; x < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; x++)
                    Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[x] = Convert.ToDouble(buffer.ToShort(ref i));

                for (int x = 0; x < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; x++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                for (int x = 0; x < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; x++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                for (int x = 0; x < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; x++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[x] = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // Output pulse uses 0.01, so a raw 25 gives 0.25. Its downshift twin below does
                // the same.
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                for (int x = 0; x < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; x++)
                    Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[x] = Convert.ToDouble(buffer.ToShort(ref i));

                for (int x = 0; x < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; x++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                for (int x = 0; x < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; x++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                for (int x = 0; x < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; x++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[x] = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                // These downshift limits are unscaled whole numbers, whereas
                // Gearchgmngr_DN_Schedule_TPS further on is scaled by 0.1.
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // EGate control flags take 4 bytes, read ahead of the EGate values.
                EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));

                Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // Idle position uses 0.01, while the EGate targets after it use 0.001.
                Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                Ajuste.Config.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // EGate 1 Position
                {
                    // Both EGate position blocks share one layout: frequency as read, three
                    // unscaled gains, then a dead band scaled by 0.01. The braces only group the
                    // statements.
                    Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref i);

                    Ajuste.Config.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref i));

                    Ajuste.Config.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref i));

                    Ajuste.Config.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref i));

                    Ajuste.Config.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                }

                // EGate 2 Position
                {
                    // The same five readings for the second EGate, consumed right after the first.
                    Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref i);

                    Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref i));

                    Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref i));

                    Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref i));

                    Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                }

                // The map-control gains are unscaled, like the position gains.
                Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // Per-gear fast targets for EGate control, 0.001 each.
                for (int x = 0; x < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; x++)
                    Ajuste.Config.EGateCtrl_Target_Fast_Gear[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                Ajuste.Config.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref i));

                // Per-entry positions scaled by 0.1.
                for (int x = 0; x < Ajuste.Config.ExtIgn_Position.Length; x++)
                    Ajuste.Config.ExtIgn_Position[x] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                Ajuste.Config.EgateControlReactionAdv_Value = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // Last reading of the block. Any bytes after this point are never read.
                Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            }
            catch (Exception ex)
            {
                // Any exception from a read or a helper goes on to the caller. Fields already
                // assigned keep their new values, so Config can be left partly updated.
                throw ex;
            }
        }

        /// <summary>
        /// Reads only bits 0 to 15 of the 32 the slice holds. Bits 16 to 31 are not used.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            // Bit order comes from BitMisc.ToReverseBitArray, so the indexes below are positions
            // in that reordered array, not in the bytes as passed in.
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Rejects slices shorter than 4 bytes. The call in Config_V2_SetData passes exactly 4.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The mode is built from two bits, passed to BitsToInt as bit 1 then bit 0, and mapped
            // onto ShifterModeEnum through TryParseEnum.
            Ajuste.Config.ShifterFlags.ShifterMode = BitMisc.BitsToInt(new[] { bits.Get(01), bits.Get(00) }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            // Bits 2 to 10 enable the P, N, R, D, S and 1 to 4 positions, one bit each.
            Ajuste.Config.ShifterFlags.Pos_P_En = bits.Get(02);
            Ajuste.Config.ShifterFlags.Pos_N_En = bits.Get(03);
            Ajuste.Config.ShifterFlags.Pos_R_En = bits.Get(04);
            Ajuste.Config.ShifterFlags.Pos_D_En = bits.Get(05);
            Ajuste.Config.ShifterFlags.Pos_S_En = bits.Get(06);
            Ajuste.Config.ShifterFlags.Pos_1_En = bits.Get(07);
            Ajuste.Config.ShifterFlags.Pos_2_En = bits.Get(08);
            Ajuste.Config.ShifterFlags.Pos_3_En = bits.Get(09);
            Ajuste.Config.ShifterFlags.Pos_4_En = bits.Get(10);
            // Bits 11 to 15 invert inputs A to D and the PWM input.
            Ajuste.Config.ShifterFlags.In_A_Inv = bits.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = bits.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = bits.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = bits.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = bits.Get(15);
        }
    }
}
