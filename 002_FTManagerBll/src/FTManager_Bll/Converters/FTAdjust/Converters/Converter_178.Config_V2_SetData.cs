/*
 * Decodes a flat binary configuration block into the fields of Ajuste.Config, reading every value
 * in a fixed order with one shared cursor. Most entries are signed 16-bit integers turned into
 * doubles and multiplied by a decimal scale such as 0.1, 0.01 or 0.001; the first three gear
 * arrays are read unsigned instead. Packed sections such as flag words, solenoid configurations,
 * shift maps and tables are cut out as fixed-length slices and handed to other SetData helpers of
 * the same partial class. Because each position depends on everything read before it, the field
 * order, array lengths and slice sizes form one layout that must stay in step with the data that
 * produced the buffer.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters 
{
    public partial class Converter_178 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config in place from buffer and returns nothing. Values are written as soon
        /// as they are decoded, so the caller sees the result only through Ajuste.Config.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
             // Every decode step sits inside this try, so any exception from a read or a helper
             // reaches the single catch below. Fields assigned before the failure keep their new
             // values, because nothing is staged or rolled back.
             try
             {

                    // i is the read cursor shared by every call below. Each ToUShort, ToShort and
                    // SubArrayFromRefIdx takes it by reference and moves it past what it consumed,
                    // so the next read starts where the previous one ended. It starts at 0, so the
                    // block is expected at the very start of buffer.
                    int i = 0;
                    // The number of values read for each array comes from the array's current
                    // Length, not from the buffer. These arrays must therefore already exist with
                    // the sizes the layout expects, since a longer or shorter array shifts every
                    // later field. GearRPMDrop_NEW gets the raw unsigned value with no scale.
                    for (int j = 0; j < Ajuste.Config.GearRPMDrop_NEW.Length; j++)
                        Ajuste.Config.GearRPMDrop_NEW[j] = buffer.ToUShort(ref i);               
                    // Unsigned read scaled by 0.01: a raw 250 becomes 2.5, and the largest raw
                    // value, 65535, becomes 655.35. Reading unsigned means raw values above 32767
                    // never turn negative here.
                    for (int j = 0; j < Ajuste.Config.GearSpeedRatio_NEW.Length; j++)
                        Ajuste.Config.GearSpeedRatio_NEW[j] = buffer.ToUShort(ref i) * 0.01;
                    // Unsigned again, scaled by 0.001, so a raw 4500 gives 4.5 and the range is 0
                    // to 65.535.
                    for (int j = 0; j < Ajuste.Config.GearAnalogLevels_NEW.Length; j++)
                        Ajuste.Config.GearAnalogLevels_NEW[j] = Convert.ToDouble(buffer.ToUShort(ref i)) * 0.001;
                    // Every later single value and array element is read with ToShort, the signed
                    // 16-bit range -32768 to 32767. Where no factor follows, the value is only
                    // converted to double, so a raw 6500 stays 6500.0.
                    for (int j = 0; j < Ajuste.Config.GearChangeOutRpm_NEW.Length; j++)
                        Ajuste.Config.GearChangeOutRpm_NEW[j] = Convert.ToDouble(buffer.ToShort(ref i));          
                    for (int j = 0; j < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; j++)
                        Ajuste.Config.ShiftAlertRpmGear_NEW[j] = Convert.ToDouble(buffer.ToShort(ref i));        
                    for (int j = 0; j < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; j++)
                        Ajuste.Config.GearCtrl_Cut_Duration_NEW[j] = Convert.ToDouble(buffer.ToShort(ref i));        
                    // Scaled by 0.1: a raw -25 gives -2.5, so negative settings survive because
                    // the read is signed.
                    for (int j = 0; j < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; j++)
                        Ajuste.Config.GearCtrl_Cut_Ign_NEW[j] =  Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;       
                    for (int j = 0; j < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; j++)
                        Ajuste.Config.GearCtrl_Cut_Level_NEW[j] = Convert.ToDouble(buffer.ToShort(ref i));
                    // Scale 0.001: a raw 1200 becomes 1.2.
                    for (int j = 0; j < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; j++)
                        Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    for (int j = 0; j < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; j++)
                        Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[j] = Convert.ToDouble(buffer.ToShort(ref i));
                    for (int j = 0; j < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; j++)
                        Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    for (int j = 0; j < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; j++)
                        Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[j] = Convert.ToDouble(buffer.ToShort(ref i));
                    for (int j = 0; j < Ajuste.Config.GearDetect_Delay_NEW.Length; j++)
                        Ajuste.Config.GearDetect_Delay_NEW[j] = Convert.ToDouble(buffer.ToShort(ref i));


                    // TractionCtrl_Gear_Map is read the same way, one signed unscaled value per
                    // element, right after the gear arrays.
                    for (int j = 0; j < Ajuste.Config.TractionCtrl_Gear_Map.Length; j++)
                        Ajuste.Config.TractionCtrl_Gear_Map[j] = Convert.ToDouble(buffer.ToShort(ref i));

                    // Two single values follow the arrays, each scaled by 0.1; a raw 155 gives
                    // 15.5.
                    Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;



                    // Packed sections are passed on as slices. SubArrayFromRefIdx takes the next 4
                    // positions from i and moves i past them, and ShifterFlags_SetData decodes the
                    // flags from that slice. The size given here must match what the helper reads,
                    // or all following fields are misaligned.
                    ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                    // Shifter_Analog_Volts lies between two slices, so its length also fixes where
                    // the 18-long position map begins; a raw 2500 gives 2.5.
                    for (int j = 0; j < Ajuste.Config.Shifter_Analog_Volts.Length; j++)
                        Ajuste.Config.Shifter_Analog_Volts[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref i, 18));


                    // A 2-long flag slice for the automatic gearbox comes first, then the
                    // per-output configurations.
                    AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                    // Ten output configurations follow: Sol_1 to Sol_8, then PRESS and ACC, each a
                    // 6-long slice, 60 positions in all. The helper takes the target object as its
                    // first argument, so one decoder fills each of them. Swapping two of these
                    // lines swaps their settings rather than failing, because the sizes are equal.
                    AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref i, 6));
                    AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref i, 6));
                    AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref i, 6));
                    AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref i, 6));
                    AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref i, 6));
                    AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref i, 6));
                    AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref i, 6));
                    AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref i, 6));
                    AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref i, 6));
                    AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC,   buffer.SubArrayFromRefIdx(ref i, 6));
                    // The up and down shift maps are 26-long slices, decoded into their two map
                    // objects by the same helper.
                    AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref i, 26));
                    AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref i, 26));



                    // AutoGearbox_RPM_Max and AutoGearbox_Speed_Min are read one unscaled value
                    // per element; their lengths decide where the lockup values start.
                    for (int j = 0; j < Ajuste.Config.AutoGearbox_RPM_Max.Length; j++)
                    Ajuste.Config.AutoGearbox_RPM_Max[j] = Convert.ToDouble(buffer.ToShort(ref i));

                    for (int j = 0; j < Ajuste.Config.AutoGearbox_Speed_Min.Length; j++)
                        Ajuste.Config.AutoGearbox_Speed_Min[j] = Convert.ToDouble(buffer.ToShort(ref i));

                    // Lockup settings: duty-cycle limits and temperatures use 0.1 (a raw 855 gives
                    // 85.5), ramps and disable times use 0.001 (a raw 250 gives 0.25), and the
                    // gear and brake RPM stay raw.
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
                    // The lockup flags take a 2-long slice placed between Lockup_Brake_RPM and
                    // Lockup_Out_Frequency.
                    LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                    Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref i);

                    Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    // AuxOutFlags5_SetData gets an 8-long slice, and the MapOut2 values continue
                    // right after it.
                    AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                    // MapOut2 high and low values use 0.001, RPM stays raw and TPS uses 0.1; a raw
                    // 1000 for TPS gives 100.0.
                    Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;


                    // Bracket bump times use 0.001, so a raw 150 gives 0.15.
                    Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                    Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                    // Shifter_PWM_Duty takes one value per element at 0.1.
                    for (int j = 0; j < Ajuste.Config.Shifter_PWM_Duty.Length; j++)
                        Ajuste.Config.Shifter_PWM_Duty[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    // A 4-long slice goes to AutoGearboxOutTransb_SetData together with the Transb
                    // map object it fills.
                    AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref i, 4));

                    Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                    for (int j = 0; j < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; j++)
                        Ajuste.Config.AutoGearbox_Downshift_Speed_Max[j] = Convert.ToDouble(buffer.ToShort(ref i));

                    Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref i);

                    Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                    // The VVTI initial delay stays raw, while the activation temperature uses 0.1;
                    // a raw 800 gives 80.0.
                    Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                    Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref i));

                    Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                    Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;



                    // These two values go into the nested AlertasFlags object rather than straight
                    // into Config, and the P2P values after them go back to Config. Only the
                    // position in the stream decides which value is read, not the target object.
                    Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                    Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref i));

                    // Second wastegate block: targets, MAP and pressures use 0.001, TPS limits 0.1
                    // and the off delay 0.01. Gains are also 0.001, and the output frequency stays
                    // raw.
                    Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                    Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    // The output frequency is stored as the raw signed short, like
                    // Lockup_Out_Frequency.
                    Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref i);
                    Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    // A 4-long flag slice sits in the middle of the wastegate values; the MAP
                    // limits and fast targets continue after it.
                    Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));

                    Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    // Per-gear fast targets for the second wastegate are read one signed value per
                    // element at 0.001.
                    for (int j = 0; j < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; j++)
                        Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;


                    // AuxOutFlags6_SetData gets an 8-long slice, the same size as the AuxOutFlags5
                    // and AuxOutFlags7 slices.
                    AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref i, 8));

                    // ALS settings use three scales. TPS, timing, injection and ETC use 0.1;
                    // timeout, delay and ramp use 0.01; lambda and wastegate targets use 0.001.
                    // RPM and cut stay raw.
                    Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                    Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                    Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                    Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                    // Gear change manager flags take a 4-long slice ahead of that manager's
                    // per-gear arrays.
                    Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));

                    // Upshift arrays come first, then two single values, then the matching
                    // downshift arrays, and each array's Length decides how many values it takes.
                    // Durations use 0.001, ignition 0.1, and RPM and cut stay raw.
                    for (int j = 0; j < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; j++)
                        Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[j] = Convert.ToDouble(buffer.ToShort(ref i));
                    for (int j = 0; j < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; j++)
                        Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    for (int j = 0; j < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; j++)
                        Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    for (int j = 0; j < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; j++)
                        Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[j] = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                    // The downshift arrays mirror the upshift ones in order and scale. They are
                    // followed by ten single downshift values, against two on the upshift side.
                    for (int j = 0; j < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; j++)
                        Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[j] = Convert.ToDouble(buffer.ToShort(ref i));
                    for (int j = 0; j < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; j++)
                        Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    for (int j = 0; j < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; j++)
                        Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    for (int j = 0; j < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; j++)
                        Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[j] = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                    Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                    // Air compressor pressures use 0.001 and minimum times 0.01, so a raw 150 for
                    // a time gives 1.5. The two downshift schedule values sit after these, not
                    // with the other downshift settings.
                    Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                    Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                    Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                    // EGateCtrl flags take a 4-long slice. The idle position TPS after it uses 0.1
                    // and the idle position 0.01.
                    EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
                    Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                    Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                    Ajuste.Config.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                    // For each of EGate1 and EGate2, a raw short output frequency comes first,
                    // then three gains converted without scale, then a dead band at 0.01.
                    Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref i);
                    Ajuste.Config.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref i));

                    Ajuste.Config.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                    Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref i);
                    Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref i));

                    Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                    // The map gains are read unscaled, unlike the 0.001-scaled gains of the Wstgt2
                    // block.
                    Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref i));

                    Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                    Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    // EGateCtrl_Target_Fast_Gear is read one value per element at 0.001, right
                    // after the single fast target.
                    for (int j = 0; j < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; j++)
                        Ajuste.Config.EGateCtrl_Target_Fast_Gear[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                    Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;

                    Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref i));

                    Ajuste.Config.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                    Ajuste.Config.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref i));

                    // ExtIgn_Position takes one signed value per element at 0.1, so a raw -50
                    // gives -5.0.
                    for (int j = 0; j < Ajuste.Config.ExtIgn_Position.Length; j++)
                        Ajuste.Config.ExtIgn_Position[j] = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.EgateControlReactionAdv_Value = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;


                    // This is the only slice whose length comes from a named constant,
                    // AlertOutputEnableFlagsType.SIZE_BYTES, so changing that constant moves every
                    // field after it.
                    AlertOutputFlags_SetData(buffer.SubArrayFromRefIdx(ref i, AlertOutputEnableFlagsType.SIZE_BYTES));
                    Ajuste.Config.FuelTankCapacity_Value = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    // EngineFlags2 takes a 2-long slice between the fuel tank capacity and the
                    // fuel calculation factors.
                    EngineFlags2_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                    Ajuste.Config.FuelCalc_Consu_Factor = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.FuelCalc_Fuel_Density = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    AuxOutFlags7_SetData(buffer.SubArrayFromRefIdx(ref i, 8));

                    // FuelCalc_BFSC uses 0.01; the bracket and throttle-stop timers after it use
                    // 0.001, so a raw 2000 gives 2.0.
                    Ajuste.Config.FuelCalc_BFSC = Convert.ToDouble(buffer.ToShort(ref i)) * 0.01;
                    Ajuste.Config.Bracket_PreStagingTimer = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.ThrottleStop_LaunchDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.ThrottleStop_Timer1On = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.ThrottleStop_Timer2Off = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.ThrottleStop_TimerBumpDown = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.ThrottleStop_TimerBumpUp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.ThrottleStop_TimerSuperBump = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;

                    // The intermediate up and down maps are 46-long slices each, decoded into
                    // their map objects by one helper.
                    AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Up, buffer.SubArrayFromRefIdx(ref i, 46));
                    AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Down, buffer.SubArrayFromRefIdx(ref i, 46));

                    for (int j = 0; j < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; j++)
                        Ajuste.Config.AutoGearBox_Gear_Comp_Timer[j] = Convert.ToDouble(buffer.ToShort(ref i));
                    for (int j = 0; j < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; j++)
                        Ajuste.Config.AutoGearBox_Gear_Detect_Timer[j] = Convert.ToDouble(buffer.ToShort(ref i));
                    Ajuste.Config.HardCut_Ign_FixedValue = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                    Ajuste.Config.Alert_DTC_BatVMin = buffer.ToShort(ref i) * 0.01;
                    Ajuste.Config.Alert_DTC_BatVMax = buffer.ToShort(ref i) * 0.01;
                    Ajuste.Config.Alert_DTC_Delta_RPM = buffer.ToShort(ref i);
                    Ajuste.Config.Alert_DTC_Delta_MAP = buffer.ToShort(ref i) * 0.001;
                    Ajuste.Config.Alert_DTC_EngineTemp_Min = buffer.ToShort(ref i) * 0.1;
                    Ajuste.Config.Alert_DTC_EngineTemp_Max = buffer.ToShort(ref i) * 0.1;
                    Ajuste.Config.Alert_DTC_EngineTemp_Time = buffer.ToShort(ref i);
                    Ajuste.Config.Alert_DTC_AirTemp_Min = buffer.ToShort(ref i) * 0.1;
                    Ajuste.Config.Alert_DTC_AirTemp_Max = buffer.ToShort(ref i) * 0.1;

                    // The MAF table is a 256-long slice. MAF_RowQtt, read right after it, is
                    // stored on its own and does not change how many positions the table takes.
                    MAFTable_SetData(buffer.SubArrayFromRefIdx(ref i, 256));

                    Ajuste.Config.MAF_RowQtt = Convert.ToDouble(buffer.ToShort(ref i));

                    // ETC limits use 0.1, so a raw 1000 gives 100.0.
                    Ajuste.Config.NoWake_ETC_Comp = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.ETCMaxTPSOpen_Rev = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.ETCMaxOpen_Mode1 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.ETCMaxOpen_Mode2 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.ETCMaxOpen_Mode3 = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                    Ajuste.Config.DtLoggerStartTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                    Ajuste.Config.TractionCtrlAddBoost = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.TractionCtrlRemoveBoost = Convert.ToDouble(buffer.ToShort(ref i)) * 0.001;
                    Ajuste.Config.PWC_ForwardDelay = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;

                    // Ten timing configurations follow, in the same output order as the 6-long
                    // configurations above. Each is a 4-long slice, 40 positions in all.
                    AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1, buffer.SubArrayFromRefIdx(ref i, 4));
                    AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2, buffer.SubArrayFromRefIdx(ref i, 4));
                    AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3, buffer.SubArrayFromRefIdx(ref i, 4));
                    AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4, buffer.SubArrayFromRefIdx(ref i, 4));
                    AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5, buffer.SubArrayFromRefIdx(ref i, 4));
                    AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6, buffer.SubArrayFromRefIdx(ref i, 4));
                    AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7, buffer.SubArrayFromRefIdx(ref i, 4));
                    AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8, buffer.SubArrayFromRefIdx(ref i, 4));
                    AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS, buffer.SubArrayFromRefIdx(ref i, 4));
                    AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC, buffer.SubArrayFromRefIdx(ref i, 4));


                    // AutoGearBox_PWM_SetData takes the largest slice in the block, 520 long.
                    AutoGearBox_PWM_SetData(buffer.SubArrayFromRefIdx(ref i, 520));

                    // Launch control TPS and brake pressure minimums both use 0.1.
                    Ajuste.Config.LaunchCtrl_MinTPS = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                    Ajuste.Config.LaunchCtrl_MinBrakePress = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;


                    // TractionCtrl_ActMax_Torque is the last field read; anything in buffer beyond
                    // the cursor after it is ignored.
                    Ajuste.Config.TractionCtrl_ActMax_Torque = Convert.ToDouble(buffer.ToShort(ref i)) * 0.1;
                }
                catch (Exception ex)
                 {
                   // The caught exception is thrown again to the caller, so a failed decode is not
                   // reported as success. Values already written stay in Ajuste.Config.
                   throw ex;                
                 }
    }
    }
}
