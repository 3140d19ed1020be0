/*
 * Decodes a configuration block from a byte buffer into the fields and arrays of Ajuste.Config,
 * reading values strictly in sequence from one shared cursor. Scalars and array entries are read
 * one at a time with ToUShort or ToShort, and most are divided by 10, 100 or 1000 to give
 * fractional settings. Grouped sections are cut out as fixed-length sub-blocks and handed to the
 * class's other SetData helpers. The position of every field depends on everything read before it,
 * and each loop over a Config array consumes as many values as that array already holds. Any
 * exception is rethrown to the caller, and members assigned before the failure keep their new
 * values.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_173 : IConverter
    {
        /// <summary>
        /// Takes no length or layout argument, so the buffer has to follow exactly the field order
        /// below. aux is not compared with the buffer length at the end, so any data left after the
        /// last read is ignored.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
            // The catch only rethrows, so nothing is rolled back. If any read or helper throws
            // partway through, every Config member assigned before that point keeps its newly
            // decoded value, and the rest keep whatever they held before.
            try
            {
                // Shared cursor for the whole method. Starting at 0 means the first
                // GearRPMDrop_NEW entry comes from the start of the buffer. Every ToShort,
                // ToUShort and SubArrayFromRefIdx call receives it by ref, so each read begins
                // wherever the previous call left it.
                int aux = 0;

                // Each loop is bounded by the Length of the array Config already holds, so the
                // number of values consumed depends on how those arrays were sized. Changing any
                // array's length shifts every field read after it. GearRPMDrop_NEW takes the
                // unsigned value with no scaling.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++) Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref aux);
                // The (double) cast makes this a floating-point division. A raw 1234 becomes
                // 12.34, whereas ushort / 100 on its own would be integer division and give 12.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++) Ajuste.Config.GearSpeedRatio_NEW[i] = (double)buffer.ToUShort(ref aux) / 100;
                // Same unsigned read, but scaled to three decimal places: a raw 4500 is stored as
                // 4.5.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++) Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref aux)) / 1000;
                // From this array on, reads use ToShort instead of ToUShort, so values are taken
                // as signed. GearChangeOutRpm_NEW keeps the whole number unscaled.
                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++) Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++) Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                // Divisor 10 keeps one decimal place: a signed -35 becomes -3.5 and 120 becomes
                // 12.0.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                
                // Divided by 1000, so a raw 1500 is stored as 1.5.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++) Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++) Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                // TractionCtrl_Gear_Map is decoded like the surrounding per-gear arrays: one
                // signed read per element, no divisor.
                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++) Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                // Scalar fields follow the same pattern without a loop: one read, then an optional
                // divisor. Both brake pressures keep one decimal, so a raw 85 is 8.5.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;

                // Flag groups are not decoded inline. SubArrayFromRefIdx is given the cursor and a
                // block length, and the block it returns goes to ShifterFlags_SetData, which
                // assigns the related members. The cursor position after this call, and so every
                // later field, depends on the length given here.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 4));
                // Shifter_Analog_Volts entries are divided by 1000: a raw 2500 is stored as 2.5.
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++) Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                // The shifter position map takes an 18-long block, and the automatic gearbox flags
                // that follow take a 2-long block.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref aux, 18));
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 2));

                // Ten output configurations are read back to back in a fixed order: Sol_1 to
                // Sol_8, then PRESS, then ACC. Each takes its own 6-long block, which is written
                // into the object passed as the first argument. Reordering these calls would hand
                // each object another output's data.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref aux, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref aux, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref aux, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref aux, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref aux, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref aux, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref aux, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref aux, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref aux, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref aux, 6));

                // The up and down maps share one decoder and take a 26-long block each. The up map
                // comes first in the buffer.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref aux, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref aux, 26));

                // Per-gear maximum RPM and minimum speed arrays are stored as whole numbers.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++) Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++) Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref aux));

                // Lockup parameters use a different divisor per field. Lockup_DC_Min with a raw
                // 255 becomes 25.5, while Lockup_Ramp_On with the same raw 255 becomes 0.255.
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                // Lockup_Gear_Min is stored unscaled, as is Lockup_Brake_RPM at the end of this
                // group.
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref aux));

                // The 2-long lockup flag block sits between Lockup_Brake_RPM and
                // Lockup_Out_Frequency, and its position in the sequence is fixed by that order.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 2));

                // Assigned straight from ToShort, with no conversion or divisor.
                // TwoStep_Cut_D_Gain, Wstgt2_Output_Freq, both EGate output frequencies,
                // Alert_DTC_Delta_RPM and Alert_DTC_EngineTemp_Time are handled the same way
                // further down.
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref aux);

                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref aux));

                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;

                // Auxiliary output flags come in 8-long blocks. The same block size is used again
                // for groups 6 and 7 further down, each with its own helper.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref aux, 8));

                // MapOut2 reads its high and low values before RPM and TPS. The first two are
                // divided by 1000, so a raw 1000 is 1.0, and TPS is divided by 10.
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;

                // All bracket timings here and just below are divided by 1000: a raw 350 is 0.35.
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                // Shifter_PWM_Duty entries keep one decimal place: a raw 555 becomes 55.5.
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++) Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;

                // The Transb map takes only a 4-long block and has its own helper, unlike the
                // 26-long up and down maps.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref aux, 4));

                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;

                // Per-gear maximum downshift speed values are stored unscaled.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++) Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref aux));

                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref aux);

                // Both pedalling return values and LineLock_Tps_Min keep one decimal place: a raw
                // 505 becomes 50.5.
                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;

                // VVTI_InitialDelay, Starter_Btn_RPM and Starter_Btn_Timeout are unscaled. Only
                // VVTI_AcionarAcimaDe_Temp, between them, is divided by 10.
                Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref aux));

                // The two timers are divided by 1000, and the two TPS values that follow are
                // divided by 10.
                Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;

                // These two values go into the AlertasFlags object rather than directly onto
                // Config, but they still take their turn in the same read sequence.
                Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;

                // P2P_ETC_Opening keeps one decimal place and P2P_Timeout three, so the same raw
                // 200 gives 20.0 and 0.2.
                Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref aux));

                // Wstgt2 targets and MAP values use divisor 1000, and the TPS limits use divisor
                // 10.
                Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                // Wstgt2_Off_Delay uses divisor 100, unlike the /1000 values around it: a raw 250
                // becomes 2.5.
                Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref aux)) / 100;

                Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref aux);
                // The Wstgt2 PID gains are all divided by 1000, whereas the EGate gains further
                // down are stored unscaled.
                Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                // Wstgt2 flags occupy a 4-long block, placed after the CO2 bottle pressure and
                // before the two maximum MAP pressures.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref aux, 4));

                Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                // The per-gear fast targets follow the two single targets and use the same /1000
                // scale.
                for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++) Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref aux, 8));

                // The ALS group mixes divisors. ALS_Timeout with a raw 150 is 1.5,
                // Lambda_ALS_Target with a raw 850 is 0.85, and ALS_RPM_Min and ALS_Ign_Cut stay
                // unscaled.
                Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref aux)) / 100;
                Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref aux)) / 100;
                Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref aux)) / 100;


                // Alert_MinOilPress_RPM_Time is divided by 10, but Gearchgmngr_Lock_Time just
                // after it is divided by 100.
                Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref aux)) / 100;

                // Gear change manager flags take a 4-long block, read before the upshift and
                // downshift settings they precede.
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref aux, 4));

                // Upshift settings are four per-gear arrays followed by two scalars. The downshift
                // block below mirrors that layout and then adds more scalars, so the two blocks
                // cannot be swapped.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++) Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++) Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++) Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++) Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref aux)) / 100;

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++) Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++) Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++) Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++) Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref aux)) / 100;
                // The downshift-only scalars start here. ETC opening, RPM and TPS limits are
                // unscaled, the timeout is divided by 1000, and the second ignition reduction is
                // divided by 10.
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                // Compressor pressures are divided by 1000 and minimum on/off times by 100, so a
                // raw 500 is 0.5 and 5.0 respectively.
                Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref aux)) / 100;
                Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref aux)) / 100;

                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                // The EGate control flags take a 4-long block placed before all EGate values.
                EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref aux, 4));

                // The idle position TPS is divided by 10 and the idle position value by 100. All
                // targets and the boost increment are divided by 1000.
                Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref aux)) / 100;
                Ajuste.Config.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                // Both gates use the same five-field layout: frequency and gains unscaled, and
                // dead band divided by 100, so a raw 150 is 1.5. Gate 1 is read before gate 2.
                Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref aux);
                Ajuste.Config.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref aux)) / 100;

                Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref aux);
                Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref aux)) / 100;

                // The map PID gains are stored unscaled. The overheat alert value keeps one
                // decimal place.
                Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;

                Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                // The per-gear fast targets follow the single fast target, each divided by 1000.
                for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++) Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                // EGateCtrl_Offset_Value is divided by 100, and the three values after it are
                // stored unscaled.
                Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref aux)) / 100;
                Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref aux));

                // The external control RPM is unscaled, MAP is divided by 1000 and TPS by 10.
                Ajuste.Config.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;

                Ajuste.Config.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref aux));

                // ExtIgn_Position entries keep one decimal place, one signed read per element.
                for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++) Ajuste.Config.ExtIgn_Position[i] = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;

                // Of the four EGate control values, only the TPS minimum (/10) and MAP minimum
                // (/1000) are scaled.
                Ajuste.Config.EgateControlReactionAdv_Value = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value = Convert.ToDouble(buffer.ToShort(ref aux));
                Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;
                Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                // The block length comes from AlertOutputEnableFlagsType.SIZE_BYTES instead of a
                // literal, so changing that constant moves every field read after this point.
                AlertOutputFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, AlertOutputEnableFlagsType.SIZE_BYTES));

                Ajuste.Config.FuelTankCapacity_Value = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;

                // EngineFlags2 takes a 2-long block between the fuel tank capacity and the fuel
                // calculation factors.
                EngineFlags2_SetData(buffer.SubArrayFromRefIdx(ref aux, 2));

                Ajuste.Config.FuelCalc_Consu_Factor = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.FuelCalc_Fuel_Density = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                // The third 8-long auxiliary output flag block, read after the fuel density and
                // before FuelCalc_BFSC.
                AuxOutFlags7_SetData(buffer.SubArrayFromRefIdx(ref aux, 8));

                // FuelCalc_BFSC is divided by 100: a raw 2750 becomes 27.5.
                Ajuste.Config.FuelCalc_BFSC = Convert.ToDouble(buffer.ToShort(ref aux)) / 100;

                // Every timer in this run is divided by 1000, so a raw 1200 is 1.2.
                Ajuste.Config.Bracket_PreStagingTimer = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.ThrottleStop_LaunchDelay = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.ThrottleStop_Timer1On = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.ThrottleStop_Timer2Off = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.ThrottleStop_TimerBumpDown = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.ThrottleStop_TimerBumpUp = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;
                Ajuste.Config.ThrottleStop_TimerSuperBump = Convert.ToDouble(buffer.ToShort(ref aux)) / 1000;

                // The intermediate maps use 46-long blocks, up map first, and are decoded by a
                // different helper from the 26-long maps above.
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Up, buffer.SubArrayFromRefIdx(ref aux, 46));
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Down, buffer.SubArrayFromRefIdx(ref aux, 46));

                // Per-gear compensation and detection timers are stored unscaled, each array sized
                // by its existing Length.
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++) Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i] = Convert.ToDouble(buffer.ToShort(ref aux));
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++) Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i] = Convert.ToDouble(buffer.ToShort(ref aux));

                Ajuste.Config.HardCut_Ign_FixedValue = Convert.ToDouble(buffer.ToShort(ref aux)) / 10;

                Ajuste.Config.Alert_DTC_BatVMin = (double)buffer.ToShort(ref aux) / 100;
                Ajuste.Config.Alert_DTC_BatVMax = (double)buffer.ToShort(ref aux) / 100;
                Ajuste.Config.Alert_DTC_Delta_RPM = buffer.ToShort(ref aux);
                Ajuste.Config.Alert_DTC_Delta_MAP = (double)buffer.ToShort(ref aux) / 1000;
                Ajuste.Config.Alert_DTC_EngineTemp_Min = (double)buffer.ToShort(ref aux) / 10;
                Ajuste.Config.Alert_DTC_EngineTemp_Max = (double)buffer.ToShort(ref aux) / 10;
                Ajuste.Config.Alert_DTC_EngineTemp_Time = buffer.ToShort(ref aux);
                Ajuste.Config.Alert_DTC_AirTemp_Min = (double)buffer.ToShort(ref aux) / 10;
                // Alert_DTC_AirTemp_Max is the last field read, and aux is not used after it.
                Ajuste.Config.Alert_DTC_AirTemp_Max = (double)buffer.ToShort(ref aux) / 10;
            }
            catch (Exception ex)
            {
                // Rethrows to the caller without cleanup or retry, so the caller must treat Config
                // as possibly only partly updated.
                throw ex;
            }
        }
    }
}
