/*
 * Decodes one packed configuration block held in a ByteArray into the fields of Ajuste.Config, for
 * the partial Converter_185 class. A single cursor, index, starts at zero and is passed by
 * reference to every ToUShort, ToShort and SubArrayFromRefIdx call, so each read starts where the
 * previous one stopped and the order of statements is the byte layout of the block. Scalar values
 * are turned from raw integers into doubles by a fixed factor per field. Grouped data such as flag
 * words, solenoid configs, shift maps and tables is cut out as fixed-length slices and handed to
 * other SetData helpers. Array loops read as many values as each config array already holds.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {
        /// <summary>
        /// Fills Ajuste.Config in place and returns nothing, so callers see the result only through
        /// Ajuste.Config. Every array that is looped over must already be allocated at its final
        /// length before the call, because each loop bound is read from that array's Length; a null
        /// array there would throw inside the try block.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
            try
            {
                // Read cursor shared by every read below and never reset. Inserting, removing or
                // reordering a single read shifts every later field onto the wrong bytes, even
                // though no error is raised.
                int index = 0;

                //Modelo de configuração das marchas 
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                    Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref index);

                // Raw value scaled by 0.01, so a raw 150 becomes 1.5. The int from ToUShort is
                // promoted to double by the multiplication, with no explicit Convert call needed.
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)//1 para Relação de velocidade de marha em marcha
                    Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref index) * 0.01;

                // Also read with ToUShort and scaled by 0.001 after conversion to double: a raw
                // 2500 gives 2.5. These first three arrays use ToUShort; the arrays after them use
                // ToShort.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)//2 para Níveis de tensão para troca de marcha
                    Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref index)) * 0.001;


                // From here on the reads use ToShort instead of ToUShort. This array is stored
                // exactly as read, with no scale factor.
                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)//3 Banda de segurança de RPM durante mudança de marcha
                    Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));

                // Stored as read, like the array above; the loop consumes one value per element of
                // ShiftAlertRpmGear_NEW.
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)//4 para Recomendação de rpm para troca de marcha
                    Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));

                // Cut durations are stored as read, with no scaling.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)//5 para Tempo de corte na mudança de marcha (55)
                    Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));

                // Scaled by 0.1, so a raw 35 becomes 3.5. The duration and level arrays on either
                // side keep their raw values.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)//6 para Retardo de ignição na troca de marcha (55)
                    Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;


                // Cut levels are stored as read, with no scaling.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)//7 para Nível de redução de ignição na mudança de marchas (Cut no corte)
                    Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));


                // Scaled by 0.001: a raw 1200 is stored as 1.2.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)//8 para Pressão de map para redução de power e fast shifting 
                    Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;


                // The three power-reduction arrays use the same factors as the cut arrays above:
                // duration and cut stay raw, and ignition is multiplied by 0.1.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));


                // Scaled by 0.1: a raw 20 gives 2.0.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Stored as read.
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                    Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));
                // Detection delays are stored as read.
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                    Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index));


                // Each loop consumes exactly as many values as its array holds. Resizing
                // TractionCtrl_Gear_Map or any other array in this method therefore moves the
                // offset of every field read after it.
                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                    Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref index));


                // Both brake pressures are scaled by 0.1: a raw 125 becomes 12.5.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // A 4-long slice is cut out for the shifter flags and the cursor moves past it.
                // The next read starts after those bytes no matter what ShifterFlags_SetData does
                // with the slice, because the helper never sees index.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));

                // Analog voltages are scaled by 0.001, so a raw 3300 gives 3.3.
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                    Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // The position map is taken as one 18-long block; its inner layout is decided by
                // Shifter_Position_Map_SetData, not here.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref index, 18));


                // 2-long slice for the automatic gearbox flags.
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));


                // Ten output configs follow in a fixed order, each a 6-long slice, 60 in all:
                // solenoids 1 to 8, then PRESS and ACC. Each target object is passed in and filled
                // in place by AutoGearboxOutConfig_SetData.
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
                // The up and down maps are 26 long each and share one decoder. Swapping these two
                // lines would swap the maps without any error.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref index, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref index, 26));



                // Per-gear maximum RPM and minimum speed are stored as read, each loop sized by
                // its own array.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref index));
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                    Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref index));


                // Lockup duty-cycle limits are scaled by 0.1 (raw 455 gives 45.5).
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Ramp times are scaled by 0.001: a raw 500 gives 0.5.
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // Minimum gear is stored unscaled.
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref index));

                // Temperatures are scaled by 0.1, so a raw 850 becomes 85.0.
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Disable times are scaled by 0.001.
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref index));

                // 2-long slice for the lockup flags, placed between the RPM value and the output
                // frequency.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));

                // Assigned straight from ToShort with no Convert call and no scaling.
                // Wstgt2_Output_Freq and both EGate output frequencies further down are read the
                // same way.
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref index);

                // Minimum change timer is scaled by 0.001.
                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;


                // Analog window is scaled by 0.001.
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref index));

                // Scaled by 0.1: a raw 35 gives 3.5.
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // 8-long flag slice. The AuxOutFlags6 and AuxOutFlags7 reads later in the method
                // take slices of the same length.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref index, 8));

                //Saídas sensoras 0-5V
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // Both voltage levels are scaled by 0.001, so a raw 4500 becomes 4.5; the RPM
                // stays raw and the TPS is scaled by 0.1.
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                //Standing Start Strategy
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                // All bracket bump times are scaled by 0.001.
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Launch delay is scaled by 0.001.
                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // The cut RPM stays raw, while its time is scaled by 0.001, so a raw 250 becomes
                // 0.25.
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Bracket timers are scaled by 0.001.
                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;


                // PWM duty values are scaled by 0.1 per element.
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                    Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;


                // 4-long slice decoded into the transbrake map object, which is filled in place.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref index, 4));

                // Idle correction and PWM window are both scaled by 0.1.
                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Per-gear maximum downshift speeds are stored as read.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                    Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref index));

                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref index);


                // Return percentages are scaled by 0.1: a raw 500 gives 50.0.
                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;


                // Minimum TPS is scaled by 0.1.
                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // The initial delay stays raw; the activation temperature is scaled by 0.1.
                Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;


                // Starter button RPM and timeout are both stored raw.
                Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref index));

                // Both timers are scaled by 0.001, and the sustain TPS is scaled by 0.1.
                Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Minimum TPS is scaled by 0.1.
                Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // These two alert thresholds are written to the nested AlertasFlags object rather
                // than directly on Config. They use factors of 0.001 and 0.1.
                Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Opening is scaled by 0.1; the timeout is scaled by 0.001.
                Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Protection time is stored raw.
                Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref index));

                // Target and minimum MAP are scaled by 0.001, while the minimum TPS is scaled by
                // 0.1.
                Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // The off delay uses 0.01, unlike the 0.1 factor of the two TPS values before it:
                // a raw 150 gives 1.5.
                Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                // All four boost targets and the increment are scaled by 0.001.
                Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Frequency is taken as the raw ToShort value.
                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref index);

                // All three gains are scaled by 0.001 here, unlike the TwoStep D gain, which is
                // kept raw.
                Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Bottle pressure is scaled by 0.001.
                Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // A 4-long flag slice sits between the target values. It must be consumed here so
                // that the MAP limits that follow stay aligned.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));

                // Pressure limits and targets are scaled by 0.001.
                Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Per-gear fast targets are scaled by 0.001.
                for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
                    Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;



                // Second 8-long auxiliary output flag slice.
                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref index, 8));
                
                // In the anti-lag block, TPS, ignition timing, injection compensation and opening
                // are scaled by 0.1, while RPM and cut are stored raw.
                Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // Timeout, delay and ramp time are scaled by 0.01, so a raw 150 gives 1.5; the
                // lambda and wastegate targets are scaled by 0.001.
                Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // Scaled by 0.1.
                Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Lock time is scaled by 0.01.
                Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;

                // 4-long flag slice for the gear change manager, read before its per-gear arrays.
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));



                // In the upshift block, per-gear RPM and cut values stay raw, durations are scaled
                // by 0.001 and ignition by 0.1, followed by a single delay and pulse. The
                // downshift block below repeats this layout before adding its own fields.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref index));

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref index));

                // Delay is scaled by 0.001 and pulse by 0.01.
                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;



                // The downshift arrays use the same factors as their upshift counterparts.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref index));

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref index));

                // Delay is scaled by 0.001 and pulse by 0.01, as in the upshift block.
                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // These fields exist only for downshifts. Opening, RPM and TPS limits are stored
                // raw here, whereas most TPS values elsewhere in this method are scaled by 0.1.
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref index));
                // The second power-reduction stage uses 0.1 for ignition, raw for cut and 0.001
                // for duration.
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Compressor pressures are scaled by 0.001 and minimum times by 0.01, so a raw 300
                // gives 3.0.
                Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // Schedule TPS is scaled by 0.1 and the timeout by 0.001.
                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;


                // A 4-long flag slice comes before the EGate values. The idle TPS is scaled by 0.1
                // and the idle position by 0.01.
                EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
                Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                // Boost targets, increment and ALS target are scaled by 0.001.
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


                // The second gate repeats the first one field for field, with the same factors.
                Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref index);
                Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;


                // Map-mode gains are stored unscaled.
                Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref index));


                // Overheat threshold is scaled by 0.1.
                Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // The single fast target is followed by one value per element of the per-gear
                // array, all scaled by 0.001.
                Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
                    Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;




                // The offset is scaled by 0.01, while the init, wind-up and dead-band values stay
                // raw.
                Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref index));

                // RPM is raw, MAP is scaled by 0.001 and TPS by 0.1.
                Ajuste.Config.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Pulse count is stored raw.
                Ajuste.Config.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref index));

                // Positions are scaled by 0.1 per element.
                for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
                    Ajuste.Config.ExtIgn_Position[i] = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Reaction and RPM minimum stay raw, TPS is scaled by 0.1 and MAP by 0.001.
                Ajuste.Config.EgateControlReactionAdv_Value = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value = Convert.ToDouble(buffer.ToShort(ref index));
                Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // The slice length comes from AlertOutputEnableFlagsType.SIZE_BYTES rather than a
                // literal, so changing that constant moves the offset of every field read after
                // it.
                AlertOutputFlags_SetData(buffer.SubArrayFromRefIdx(ref index, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertOutputEnableFlagsType.SIZE_BYTES));
                Ajuste.Config.FuelTankCapacity_Value = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                // 2-long engine flag slice, placed between the tank capacity and the fuel factors.
                EngineFlags2_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                // Consumption factor and density are scaled by 0.001.
                Ajuste.Config.FuelCalc_Consu_Factor = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.FuelCalc_Fuel_Density = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Third 8-long auxiliary output flag slice.
                AuxOutFlags7_SetData(buffer.SubArrayFromRefIdx(ref index, 8));

                // Scaled by 0.01.
                Ajuste.Config.FuelCalc_BFSC = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;


                // Pre-staging and throttle stop timers are all scaled by 0.001: a raw 750 gives
                // 0.75.
                Ajuste.Config.Bracket_PreStagingTimer = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                Ajuste.Config.ThrottleStop_LaunchDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.ThrottleStop_Timer1On = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.ThrottleStop_Timer2Off = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerBumpDown = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerBumpUp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerSuperBump = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // The intermediate up and down maps are 46 long each and use a different decoder
                // from the 26-long maps read earlier.
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Up, buffer.SubArrayFromRefIdx(ref index, 46));
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Down, buffer.SubArrayFromRefIdx(ref index, 46));

                // Compensation and detection timers are stored raw, one value per array element.
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++)
                    Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i] = Convert.ToDouble(buffer.ToShort(ref index));
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++)
                    Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i] = Convert.ToDouble(buffer.ToShort(ref index));

                // Fixed ignition value is scaled by 0.1.
                Ajuste.Config.HardCut_Ign_FixedValue = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                Ajuste.Config.Alert_DTC_BatVMin = buffer.ToShort(ref index) * 0.01;
                Ajuste.Config.Alert_DTC_BatVMax = buffer.ToShort(ref index) * 0.01;
                // Delta RPM and engine temperature time are raw; delta MAP is scaled by 0.001 and
                // temperatures by 0.1.
                Ajuste.Config.Alert_DTC_Delta_RPM = buffer.ToShort(ref index);
                Ajuste.Config.Alert_DTC_Delta_MAP = buffer.ToShort(ref index) * 0.001;
                Ajuste.Config.Alert_DTC_EngineTemp_Min = buffer.ToShort(ref index) * 0.1;
                Ajuste.Config.Alert_DTC_EngineTemp_Max = buffer.ToShort(ref index) * 0.1;
                Ajuste.Config.Alert_DTC_EngineTemp_Time = buffer.ToShort(ref index);
                Ajuste.Config.Alert_DTC_AirTemp_Min = buffer.ToShort(ref index) * 0.1;
                Ajuste.Config.Alert_DTC_AirTemp_Max = buffer.ToShort(ref index) * 0.1;

                // The 256-long table is decoded before MAF_RowQtt is read. The new row count is
                // therefore not yet stored in Config while MAFTable_SetData runs.
                MAFTable_SetData(buffer.SubArrayFromRefIdx(ref index, 256));
                Ajuste.Config.MAF_RowQtt = Convert.ToDouble(buffer.ToShort(ref index));

                // Compensation is scaled by 0.1.
                Ajuste.Config.NoWake_ETC_Comp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Maximum openings per mode are scaled by 0.1.
                Ajuste.Config.ETCMaxTPSOpen_Rev = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ETCMaxOpen_Mode1 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ETCMaxOpen_Mode2 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.ETCMaxOpen_Mode3 = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Logger start TPS is scaled by 0.1.
                Ajuste.Config.DtLoggerStartTPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;


                // Boost add and remove values are scaled by 0.001.
                Ajuste.Config.TractionCtrlAddBoost = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
                Ajuste.Config.TractionCtrlRemoveBoost = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;

                // Forward delay is scaled by 0.1.
                Ajuste.Config.PWC_ForwardDelay = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

                // Ten timing configs, each 4 long, in the same order as the earlier 6-long output
                // configs: solenoids 1 to 8, then PRESS and ACC.
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1, buffer.SubArrayFromRefIdx(ref index, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2, buffer.SubArrayFromRefIdx(ref index, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3, buffer.SubArrayFromRefIdx(ref index, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4, buffer.SubArrayFromRefIdx(ref index, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5, buffer.SubArrayFromRefIdx(ref index, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6, buffer.SubArrayFromRefIdx(ref index, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7, buffer.SubArrayFromRefIdx(ref index, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8, buffer.SubArrayFromRefIdx(ref index, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS, buffer.SubArrayFromRefIdx(ref index, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC, buffer.SubArrayFromRefIdx(ref index, 4));

                // The 520-long PWM block is the largest single slice in this method.
                AutoGearBox_PWM_SetData(buffer.SubArrayFromRefIdx(ref index, 520));

                // These are the last fields read. Nothing compares index with the buffer length
                // afterwards, so any bytes beyond this point are ignored.
                Ajuste.Config.LaunchCtrl_MinTPS = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.LaunchCtrl_MinBrakePress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Torque = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
    }
}
