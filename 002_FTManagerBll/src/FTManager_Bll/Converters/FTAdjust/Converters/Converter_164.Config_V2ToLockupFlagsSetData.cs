/*
 * Decodes a packed configuration block into the shared Ajuste.Config object, mostly gearbox,
 * shifter, lockup, wastegate, anti-lag and gear-change-manager settings. Config_V2_SetData moves
 * one cursor through the buffer, reading 16-bit raw values, scaling them by fixed factors, and
 * handing fixed-size slices to the flag and map helpers below. The order of reads is the wire
 * layout: each read moves the cursor, so adding, removing or reordering one field shifts every
 * field after it. Loop counts come from the lengths of the arrays already in Ajuste.Config, so
 * those arrays must be sized before this runs.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_164 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config field by field in stream order. Each ToShort or ToUShort call reads
        /// at the cursor and moves it on. Each SubArrayFromRefIdx call cuts a fixed-length slice
        /// for a helper and moves the cursor past it, so the helpers never touch the main cursor.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
            // Values are written to Ajuste.Config as they are read. A failure partway through
            // therefore leaves the fields before the failing read updated and the rest holding
            // their previous values, and the exception reaches the caller.
            try
            {
                // Single read cursor shared by every read below. It starts at 0, so the buffer
                // must begin exactly at the first gear RPM-drop value.
                int i = 0;
                // RPM drops are read unsigned and stored unscaled, so raw values above 32767 stay
                // positive.
                for (int e = 0; e < Ajuste.Config.GearRPMDrop_NEW.Length; e++)
                    Ajuste.Config.GearRPMDrop_NEW[e] = buffer.ToUShort(ref i);

                // Unsigned raw values in hundredths, for example raw 150 gives a ratio of 1.5.
                for (int e = 0; e < Ajuste.Config.GearSpeedRatio_NEW.Length; e++)
                    Ajuste.Config.GearSpeedRatio_NEW[e] = buffer.ToUShort(ref i) * 0.01;

                for (int e = 0; e < Ajuste.Config.GearAnalogLevels_NEW.Length; e++)
                    Ajuste.Config.GearAnalogLevels_NEW[e] = Convert.ToDouble(buffer.ToUShort(ref i)) * 0.01;

                // From here on most values are read as signed shorts, so a raw value of 0xFFFF
                // decodes as -1, not 65535.
                for (int e = 0; e < Ajuste.Config.GearChangeOutRpm_NEW.Length; e++)
                    Ajuste.Config.GearChangeOutRpm_NEW[e] = Convert.ToDouble(buffer.ToShort(ref i));

                for (int e = 0; e < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; e++)
                    Ajuste.Config.ShiftAlertRpmGear_NEW[e] = Convert.ToDouble(buffer.ToShort(ref i));

                for (int e = 0; e < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; e++)
                    Ajuste.Config.GearCtrl_Cut_Duration_NEW[e] = Convert.ToDouble(buffer.ToShort(ref i));

                // Tenths, for example raw -25 gives -2.5. The sign matters for ignition values,
                // which is one reason these fields are read signed.
                for (int e = 0; e < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; e++)
                    Ajuste.Config.GearCtrl_Cut_Ign_NEW[e] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                for (int e = 0; e < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; e++)
                    Ajuste.Config.GearCtrl_Cut_Level_NEW[e] = Convert.ToDouble(buffer.ToShort(ref i));

                // Thousandths, for example raw 1500 gives a target of 1.5.
                for (int e = 0; e < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; e++)
                    Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[e] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                for (int e = 0; e < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; e++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[e] = Convert.ToDouble(buffer.ToShort(ref i));

                for (int e = 0; e < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; e++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[e] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                for (int e = 0; e < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; e++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[e] = Convert.ToDouble(buffer.ToShort(ref i));

                for (int e = 0; e < Ajuste.Config.GearDetect_Delay_NEW.Length; e++)
                    Ajuste.Config.GearDetect_Delay_NEW[e] = Convert.ToDouble(buffer.ToShort(ref i));

                // The array is filled unscaled and in the same signed form as the _NEW arrays
                // around it.
                for (int e = 0; e < Ajuste.Config.TractionCtrl_Gear_Map.Length; e++)
                    Ajuste.Config.TractionCtrl_Gear_Map[e] = Convert.ToDouble(buffer.ToShort(ref i));

                // Brake pressure thresholds are in tenths, for example raw 35 gives 3.5.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // Four bytes go to ShifterFlags_SetData, which throws unless it gets at least 32
                // bits.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));

                for (int e = 0; e < Ajuste.Config.Shifter_Analog_Volts.Length; e++)
                    Ajuste.Config.Shifter_Analog_Volts[e] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // An 18-byte slice is passed here. Shifter_Position_Map_SetData takes 2 bytes per
                // map item, so the slice has room for nine items.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref i, 18));
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                // Each of the ten output configs gets 6 bytes: a 2-byte flag word, a 2-byte
                // frequency and a 2-byte ramp time. The order of the calls must match the order of
                // the outputs in the stream.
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
                // The up and down maps each take 26 bytes. At 2 bytes per entry, that is room for
                // thirteen entries each.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref i, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref i, 26));

                for (int e = 0; e < Ajuste.Config.AutoGearbox_RPM_Max.Length; e++)
                    Ajuste.Config.AutoGearbox_RPM_Max[e] = Convert.ToDouble(buffer.ToShort(ref i));

                for (int e = 0; e < Ajuste.Config.AutoGearbox_Speed_Min.Length; e++)
                    Ajuste.Config.AutoGearbox_Speed_Min[e] = Convert.ToDouble(buffer.ToShort(ref i));

                // The lockup block follows. Duty cycles and temperatures are in tenths, ramps and
                // disable times in thousandths, and the gear and RPM values are unscaled.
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
                // The 2-byte lockup flag word sits between Lockup_Brake_RPM and
                // Lockup_Out_Frequency in the stream, so it must be consumed exactly here.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                // Assigned straight from the signed short with no scaling.
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref i);
                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The next 8 bytes are handed over as one slice, so the cursor lands on
                // MapOut2_HiVal whatever the helper reads.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The bracket bump and time values are thousandths, for example raw 120 gives
                // 0.12.
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // Shifter PWM duties are in tenths, one signed short per array element.
                for (int e = 0; e < Ajuste.Config.Shifter_PWM_Duty.Length; e++)
                    Ajuste.Config.Shifter_PWM_Duty[e] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                // A 4-byte slice, that is two 2-byte solenoid entries, goes to
                // AutoGearboxOutTransb_SetData.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                for (int e = 0; e < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; e++)
                    Ajuste.Config.AutoGearbox_Downshift_Speed_Max[e] = Convert.ToDouble(buffer.ToShort(ref i));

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
                // These two alert thresholds are kept on the AlertasFlags object but are scaled
                // numbers, not bits: thousandths and tenths.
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
                // This delay is in hundredths, unlike the thousandths used by most other Wstgt2
                // fields.
                Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // The output frequency is assigned raw, like Lockup_Out_Frequency.
                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref i);
                Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // Four bytes of wastegate-2 flags sit between the CO2 bottle pressure and the
                // maximum MAP pressure.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // One thousandths value per element, read in array order.
                for (int e = 0; e < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; e++)
                    Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[e] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                // A second 8-byte auxiliary-output flag slice, followed by the anti-lag block.
                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // The anti-lag timeout, delay and ramp time are hundredths, for example raw 250
                // gives 2.5.
                Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // Four bytes of gear-change-manager flags come before the upshift arrays.
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));

                // The upshift arrays are read in this order: RPM per gear (unscaled), reduction
                // duration (thousandths), ignition (tenths) and cut (unscaled). Each array's
                // current length sets how many shorts it consumes.
                for (int e = 0; e < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; e++)
                    Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[e] = Convert.ToDouble(buffer.ToShort(ref i));

                for (int e = 0; e < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; e++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[e] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                for (int e = 0; e < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; e++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[e] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                for (int e = 0; e < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; e++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[e] = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                // The downshift arrays mirror the upshift layout and must keep the same order.
                for (int e = 0; e < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; e++)
                    Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[e] = Convert.ToDouble(buffer.ToShort(ref i));

                for (int e = 0; e < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; e++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[e] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                for (int e = 0; e < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; e++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[e] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                for (int e = 0; e < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; e++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[e] = Convert.ToDouble(buffer.ToShort(ref i));

                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                // The downshift ETC opening, RPM, TPS and reduction TPS minimum are stored
                // unscaled.
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref i));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                // Air compressor pressures are in thousandths and its minimum on and off times are
                // in hundredths.
                Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                // This is the last field read. Any bytes after it in the buffer are ignored.
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the 4-byte shifter flag word. Bit indexes below follow the order produced by
        /// BitMisc.ToReverseBitArray, and bits 16 to 31 are not read.
        /// </summary>
        private void ShifterFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Guards the bit reads below: fewer than 32 bits throws before any shifter flag is
            // changed.
            if (ba.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The mode comes from two bits, with bit 1 listed before bit 0. Their integer value is
            // mapped onto ShifterModeEnum by TryParseEnum.
            Ajuste.Config.ShifterFlags.ShifterMode = BitMisc.BitsToInt(new bool[] { ba.Get(1), ba.Get(0) }).TryParseEnum<ShifterFlagsType.ShifterModeEnum>();
            // Bits 2 to 10 enable the P, N, R, D, S and 1 to 4 positions in that order.
            Ajuste.Config.ShifterFlags.Pos_P_En = ba.Get(2);
            Ajuste.Config.ShifterFlags.Pos_N_En = ba.Get(3);
            Ajuste.Config.ShifterFlags.Pos_R_En = ba.Get(4);
            Ajuste.Config.ShifterFlags.Pos_D_En = ba.Get(5);
            Ajuste.Config.ShifterFlags.Pos_S_En = ba.Get(6);
            Ajuste.Config.ShifterFlags.Pos_1_En = ba.Get(7);
            Ajuste.Config.ShifterFlags.Pos_2_En = ba.Get(8);
            Ajuste.Config.ShifterFlags.Pos_3_En = ba.Get(9);
            Ajuste.Config.ShifterFlags.Pos_4_En = ba.Get(10);
            // Bits 11 to 15 set the inversion of inputs A to D and of the PWM input.
            Ajuste.Config.ShifterFlags.In_A_Inv = ba.Get(11);
            Ajuste.Config.ShifterFlags.In_B_Inv = ba.Get(12);
            Ajuste.Config.ShifterFlags.In_C_Inv = ba.Get(13);
            Ajuste.Config.ShifterFlags.In_D_Inv = ba.Get(14);
            Ajuste.Config.ShifterFlags.In_PWM_Inv = ba.Get(15);
        }

        /// <summary>
        /// Walks the 18-byte slice 2 bytes per map item with its own local cursor, starting from
        /// the slice's first byte.
        /// </summary>
        private void Shifter_Position_Map_SetData(ByteArray buffer)
        {
            int i = 0;
            for (int e = 0; e < Ajuste.Config.Shifter_Position_Map.Items.Length; e++)
            {
                // Only bits 0 to 3 of each 2-byte entry are used, one for each position sensor A
                // to D. Bits 4 to 15 are ignored.
                BitArray binArr = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref i, 2).ToArray());
                Ajuste.Config.Shifter_Position_Map.Items[e].PosSensor_A = binArr[0];
                Ajuste.Config.Shifter_Position_Map.Items[e].PosSensor_B = binArr[1];
                Ajuste.Config.Shifter_Position_Map.Items[e].PosSensor_C = binArr[2];
                Ajuste.Config.Shifter_Position_Map.Items[e].PosSensor_D = binArr[3];
            }
        }

        /// <summary>
        /// Decodes the 2-byte automatic gearbox flag word. Only bits 0 to 4 are read.
        /// </summary>
        private void AutoGearboxFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Fewer than 16 bits throws before any gearbox flag is written.
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.AutoGearboxFlags.Enabled = ba[0];
            Ajuste.Config.AutoGearboxFlags.Transbrake_En = ba[1];
            Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = ba[2];
            // A single bit becomes 0 or 1 through BitsToInt and is then mapped onto
            // Drive1to4ModeEnum.
            Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = BitMisc.BitsToInt(new bool[] { ba[3] }).TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>();
            Ajuste.Config.AutoGearboxFlags.SustainOnTPS = ba[4];
        }

        /// <summary>
        /// Fills the output config object passed in, not a fixed field, so the same code serves
        /// each solenoid, PRESS and ACC output. The slice layout is: flag word, frequency, ramp
        /// time.
        /// </summary>
        private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer)
        {
            int i = 0;
            // Cutting the 2-byte flag slice also moves the local cursor to 2. The two ToShort
            // calls below therefore read bytes 2 to 3 and 4 to 5 of the 6-byte slice.
            BitArray ba = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref i, 2).ToArray());
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Only bits 0 and 1 of the flag word are used: enabled and inverted.
            autoGearboxOutConfig.Enabled = ba[0];
            autoGearboxOutConfig.Inverted = ba[1];
            autoGearboxOutConfig.Frequency = buffer.ToShort(ref i);
            // Ramp time is in thousandths, for example raw 250 gives 0.25.
            autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
        }

        /// <summary>
        /// Each map entry takes 2 bytes. Bits 0 to 7 drive solenoids 1 to 8 in order, and bits 8 to
        /// 15 are not read. The number of entries read comes from the map's Items length.
        /// </summary>
        private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer)
        {
            int i = 0;
            for (int e = 0; e < autoGearboxOutMap.Items.Length; e++)
            {
                BitArray binArr = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref i, 2).ToArray());
                autoGearboxOutMap.Items[e].Solenoid_1 = binArr[0];
                autoGearboxOutMap.Items[e].Solenoid_2 = binArr[1];
                autoGearboxOutMap.Items[e].Solenoid_3 = binArr[2];
                autoGearboxOutMap.Items[e].Solenoid_4 = binArr[3];
                autoGearboxOutMap.Items[e].Solenoid_5 = binArr[4];
                autoGearboxOutMap.Items[e].Solenoid_6 = binArr[5];
                autoGearboxOutMap.Items[e].Solenoid_7 = binArr[6];
                autoGearboxOutMap.Items[e].Solenoid_8 = binArr[7];
            }
        }

        /// <summary>
        /// Same per-entry layout as AutoGearboxOutMap_SetData, applied to the transbrake map's
        /// items.
        /// </summary>
        private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer)
        {
            int i = 0;
            for (int e = 0; e < autoGearboxOutTransb.Items.Length; e++)
            {
                BitArray binArr = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref i, 2).ToArray());
                autoGearboxOutTransb.Items[e].Solenoid_1 = binArr[0];
                autoGearboxOutTransb.Items[e].Solenoid_2 = binArr[1];
                autoGearboxOutTransb.Items[e].Solenoid_3 = binArr[2];
                autoGearboxOutTransb.Items[e].Solenoid_4 = binArr[3];
                autoGearboxOutTransb.Items[e].Solenoid_5 = binArr[4];
                autoGearboxOutTransb.Items[e].Solenoid_6 = binArr[5];
                autoGearboxOutTransb.Items[e].Solenoid_7 = binArr[6];
                autoGearboxOutTransb.Items[e].Solenoid_8 = binArr[7];
            }
        }

        /// <summary>
        /// Decodes the 2-byte lockup flag word. Only bits 0 to 2 are read: enabled, inverted output
        /// and lockup on brake.
        /// </summary>
        private void LockupFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.LockupFlags.Enabled = ba[0];
            Ajuste.Config.LockupFlags.OutInverted = ba[1];
            Ajuste.Config.LockupFlags.LockupOnBrake = ba[2];
        }
    }
}
