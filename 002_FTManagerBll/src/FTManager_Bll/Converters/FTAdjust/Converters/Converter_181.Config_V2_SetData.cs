/*
 * Decodes one configuration block from a byte buffer into the shared Ajuste.Config object, one
 * field after another in a fixed order. A single cursor, startOfset, starts at zero and is passed
 * by reference to every read and slice call, so each read continues where the previous one stopped
 * and the order of statements is the layout of the data. Scalar fields are read through ToUShort
 * or ToShort and usually multiplied by a fixed factor (0.1, 0.01 or 0.001) to give the stored
 * double. Array fields take one read per element of their existing length. Grouped settings are
 * cut out as fixed-length slices and handed to the class's other *_SetData helpers, and any
 * exception is passed on to the caller with no rollback.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_181 : IConverter
    {
		/// <summary>
		/// Fills Ajuste.Config from buffer and returns nothing, so callers see the result only by
		/// reading that object afterwards. The buffer must hold every value read here. How much
		/// that is depends partly on the current lengths of the config arrays, so the size of the
		/// block is not a single constant in this method.
		/// </summary>
		private void Config_V2_SetData(ByteArray buffer)
		{
			try
			{
                // This is the only read cursor for the whole block. Because every ToUShort,
                // ToShort and SubArrayFromRefIdx call gets it by ref, the position after one
                // statement is where the next statement reads. Inserting, removing or reordering
                // any statement shifts every field after it.
                int startOfset = 0;

                // Each array field is decoded with one read per element, counting up to the
                // array's existing Length. The arrays must already be allocated before this runs.
                // An array of a different length uses a different share of the buffer and
                // misaligns everything read after it.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                {
                    // The ToUShort result is stored as it comes, with no scale factor, unlike the
                    // arrays that follow.
                    Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref startOfset);
                }

                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                {
                    // The factor is 0.01, so a raw 1250 becomes 12.5. Multiplying by a double
                    // already gives a double, so no Convert call is needed here.
                    Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref startOfset) * 0.01;
                }

                for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                {
                    // The factor is 0.001, so a raw 2500 is stored as 2.5.
                    Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref startOfset)) * 0.001;
                }

                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                {
                    // From this array on, reads go through ToShort instead of ToUShort. The reader
                    // chosen for each field must match how that field is encoded in the buffer, or
                    // the stored value will be wrong even though the cursor stays aligned.
                    Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startOfset));
                }

                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                {
                    Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startOfset));
                }

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                {
                    Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startOfset));
                }

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                {
                    // The factor is 0.1, so a raw 125 becomes 12.5 for each gear entry.
                    Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                }

                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                {
                    // Multiplying by 1 leaves the value as it is, so these elements are
                    // effectively stored unscaled.
                    Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 1;
                }

                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                {
                    // The factor is 0.001 per gear. A raw 1800 gives 1.8.
                    Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                }

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                {
                    Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 1;
                }

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                {
                    Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                }

                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                {
                    Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 1;
                }

                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                {
                    Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 1;
                }

                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                {
                    // This map is stored unscaled, with one read per element of its current
                    // length.
                    Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref startOfset));
                }

                // Two scalars are read back to back, each with factor 0.1. Raw values 350 and 200
                // give 35.0 and 20.0.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                // A slice of length 4 is cut at the cursor and passed to ShifterFlags_SetData. The
                // cursor goes by ref, so the reads after this one continue past the slice. The
                // length given here must match what the helper decodes.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref startOfset, 4));

                // Each element is scaled by 0.001, so a raw 4500 becomes 4.5.
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                {
                    Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                }

                // An 18-long slice holds the shifter position map. If that map's encoded size
                // changes, this literal must change with it or every later field misaligns.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref startOfset, 18));

                // A 2-long slice is handed to AutoGearboxFlags_SetData before the output
                // configuration groups.
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref startOfset, 2));

                // Ten 6-long slices follow in a fixed order: Sol_1 to Sol_8, then PRESS, then ACC.
                // Each target object is passed together with its slice, so the same helper fills a
                // different config entry on each call. Swapping two lines swaps which object
                // receives which data.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref startOfset, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref startOfset, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref startOfset, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref startOfset, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref startOfset, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref startOfset, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref startOfset, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref startOfset, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref startOfset, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref startOfset, 6));

                // Two 26-long slices are read, first for the up map and then for the down map, and
                // the same helper decodes both.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref startOfset, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref startOfset, 26));

                // Both arrays are unscaled and are read one after the other, each sized by its own
                // Length.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                {
                    Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref startOfset));
                }

                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                {
                    Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref startOfset));
                }

                // The lockup settings use different factors. Duty-cycle and temperature fields use
                // 0.1, ramp and time fields use 0.001, and the gear and RPM fields are not scaled.
                // For example, a raw 1500 for Lockup_Ramp_On gives 1.5, and a raw 900 for
                // Lockup_EngTemp_Min gives 90.0.
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref startOfset));

                // A 2-long flag slice sits between the lockup scalars and the output frequency, so
                // it must stay in this position.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref startOfset, 2));

                // This value is assigned straight from ToShort with no Convert call and no
                // scaling.
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref startOfset);
                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref startOfset));
                // The factor is 0.1, so a raw 45 gives 4.5.
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                // An 8-long slice goes to AuxOutFlags5_SetData. AuxOutFlags6 and AuxOutFlags7
                // later take 8-long slices of their own at their own places in the layout.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref startOfset, 8));

                // The two voltage-level fields use 0.001, the RPM field is unscaled and the TPS
                // field uses 0.1. A raw 800 for MapOut2_TPS gives 80.0.
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                // All three bump values use 0.001, so a raw 50 becomes 0.05.
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;

                // The delay and the time use 0.001, while the cut RPM between them is unscaled.
                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;

                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;

                // Each duty element is scaled by 0.1, one read per element of Shifter_PWM_Duty.
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                {
                    Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                }

                // A 4-long slice is decoded into AutoGearboxOut_Map_Transb, which is passed in as
                // the target.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref startOfset, 4));

                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                // This array is unscaled, with one read per element.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                {
                    Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref startOfset));
                }

                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref startOfset);

                // Both percentages use 0.1, so a raw 300 becomes 30.0.
                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                // The initial delay is unscaled, while the temperature threshold uses 0.1.
                Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref startOfset));

                // Both timers use 0.001 and the two TPS values use 0.1. A raw 2000 timer gives
                // 2.0.
                Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                // These two values are written into the AlertasFlags sub-object, not directly on
                // Config, with factors 0.001 and 0.1.
                Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                // The ETC opening uses 0.1 and the timeout uses 0.001.
                Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;

                Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref startOfset));

                // The target and MAP fields use 0.001, while the TPS thresholds use 0.1.
                Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                // The factor here is 0.01, unlike the 0.001 used by the surrounding targets, so a
                // raw 150 means 1.5.
                Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.01;//Delay de desligamento.

                Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;

                Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;//Incremento BoostPressure em Burnout.

                // The output frequency is stored raw, while each of the three gains is scaled by
                // 0.001.
                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref startOfset);
                Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;

                Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;

                // A 4-long flag slice sits between the CO2 bottle pressure and the maximum MAP
                // pressures.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref startOfset, 4));
                
                Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;//Max Pressure
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;//TwoStep Max Pressure
                Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;//Speed in last 1/8
                Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;//Target PreLaunch Mode
    
                // Each per-gear target is scaled by 0.001, one read per element.
                for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
                {
                    Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;//Speed da Marcha em Last 1/8
                }

                // An 8-long slice goes to AuxOutFlags6_SetData.
                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref startOfset, 8));

                // The factors in this block change from field to field. TPS, timing, compensation
                // and ETC opening use 0.1. Timeout, delay and ramp time use 0.01. The three
                // targets use 0.001, and the RPM and cut values are not scaled. A raw 300 for
                // ALS_Timeout gives 3.0.
                Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.01;
                Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.01;
                Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.01;

                // The factor is 0.1.
                Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                // The factor is 0.01, so a raw 25 gives 0.25.
                Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.01;

                // A 4-long flag slice comes before the per-gear upshift arrays.
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref startOfset, 4));

                // The upshift arrays come in this order: RPM unscaled, duration 0.001, ignition
                // 0.1 and cut unscaled. Each read count comes from its own array's Length.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
                {
                    Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref startOfset));
                }

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
                {
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                }

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
                {
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                }

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
                {
                    Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref startOfset));
                }

                // The delay uses 0.001 and the output pulse uses 0.01.
                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.01;

                // The downshift group repeats the upshift layout in the same order. It is followed
                // by extra scalar fields that only the downshift side has.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
                {
                    Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref startOfset));
                }

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
                {
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                }

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
                {
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                }

                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
                {
                    Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref startOfset));
                }

                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.01;
                // The ETC opening is unscaled here, unlike the P2P and ALS openings, which use
                // 0.1. The timeout uses 0.001.
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref startOfset));
                // The ignition value uses 0.1, the cut is unscaled and the duration uses 0.001.
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;

                // The pressures use 0.001 and the minimum times use 0.01. A raw 500 for
                // AirCompressor_ON_MinTime gives 5.0.
                Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.01;
                Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.01;

                // The TPS value uses 0.1 and the timeout uses 0.001.
                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;

                // A 4-long flag slice comes before the EGate values.
                EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref startOfset, 4));

                // The idle TPS uses 0.1, the idle position uses 0.01 and the targets use 0.001. A
                // raw 1350 target gives 1.35.
                Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.01;
                Ajuste.Config.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                // The EGate1 and EGate2 groups have the same layout, one after the other. Each has
                // a raw frequency, three unscaled gains and a dead band scaled by 0.01. After them
                // come the three map gains and the overheat value, which uses 0.1.
                Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref startOfset);
                Ajuste.Config.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.01;
                Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref startOfset);
                Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.01;
                Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;

                // Each per-gear target is scaled by 0.001.
                for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
                {
                    Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                }

                // The offset uses 0.01, while the next three values are unscaled.
                Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.01;
                Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref startOfset));

                // RPM and the pulse count are unscaled, MAP uses 0.001 and TPS uses 0.1.
                Ajuste.Config.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref startOfset));

                // Each ignition position is scaled by 0.1, one read per element.
                for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
                {
                    Ajuste.Config.ExtIgn_Position[i] = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                }

                // The RPM values are unscaled, TPS uses 0.1 and MAP uses 0.001.
                Ajuste.Config.EgateControlReactionAdv_Value = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value = Convert.ToDouble(buffer.ToShort(ref startOfset));
                Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;

                // The slice length comes from AlertOutputEnableFlagsType.SIZE_BYTES rather than a
                // literal, so it follows that type's declared size.
                AlertOutputFlags_SetData(buffer.SubArrayFromRefIdx(ref startOfset, AlertOutputEnableFlagsType.SIZE_BYTES));
                
                // The factor is 0.1, so a raw 600 gives 60.0.
                Ajuste.Config.FuelTankCapacity_Value = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                // A 2-long slice goes to EngineFlags2_SetData.
                EngineFlags2_SetData(buffer.SubArrayFromRefIdx(ref startOfset, 2));

                // Both factors are 0.001, so a raw 750 for the density gives 0.75.
                Ajuste.Config.FuelCalc_Consu_Factor = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.FuelCalc_Fuel_Density = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;

                // An 8-long slice goes to AuxOutFlags7_SetData.
                AuxOutFlags7_SetData(buffer.SubArrayFromRefIdx(ref startOfset, 8));

                // The factor is 0.01.
                Ajuste.Config.FuelCalc_BFSC = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.01;

                // All of these timers use 0.001, so a raw 120 becomes 0.12.
                Ajuste.Config.Bracket_PreStagingTimer = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.ThrottleStop_LaunchDelay = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.ThrottleStop_Timer1On = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.ThrottleStop_Timer2Off = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerBumpDown = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerBumpUp = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerSuperBump = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;

                // Two 46-long slices are read, up then down, and the same helper decodes both.
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Up, buffer.SubArrayFromRefIdx(ref startOfset, 46));
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Down, buffer.SubArrayFromRefIdx(ref startOfset, 46));

                // Two unscaled arrays are read one after the other, each sized by its own Length.
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++)
                {
                    Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i] = Convert.ToDouble(buffer.ToShort(ref startOfset));
                }
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++)
                {
                    Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i] = Convert.ToDouble(buffer.ToShort(ref startOfset));
                }

                // The factor is 0.1.
                Ajuste.Config.HardCut_Ign_FixedValue = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                Ajuste.Config.Alert_DTC_BatVMin = buffer.ToShort(ref startOfset) * 0.01;
                Ajuste.Config.Alert_DTC_BatVMax = buffer.ToShort(ref startOfset) * 0.01;
                Ajuste.Config.Alert_DTC_Delta_RPM = buffer.ToShort(ref startOfset);
                Ajuste.Config.Alert_DTC_Delta_MAP = buffer.ToShort(ref startOfset) * 0.001;
                Ajuste.Config.Alert_DTC_EngineTemp_Min = buffer.ToShort(ref startOfset) * 0.1;
                Ajuste.Config.Alert_DTC_EngineTemp_Max = buffer.ToShort(ref startOfset) * 0.1;
                Ajuste.Config.Alert_DTC_EngineTemp_Time = buffer.ToShort(ref startOfset);
                Ajuste.Config.Alert_DTC_AirTemp_Min = buffer.ToShort(ref startOfset) * 0.1;
                Ajuste.Config.Alert_DTC_AirTemp_Max = buffer.ToShort(ref startOfset) * 0.1;

                // A 256-long slice holds the MAF table. MAF_RowQtt is read only after it, so that
                // value plays no part in how much is sliced here.
                MAFTable_SetData(buffer.SubArrayFromRefIdx(ref startOfset, 256));

                Ajuste.Config.MAF_RowQtt = Convert.ToDouble(buffer.ToShort(ref startOfset));

                // The factor is 0.1.
                Ajuste.Config.NoWake_ETC_Comp = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                // All of the ETC limits and the logger start TPS use 0.1.
                Ajuste.Config.ETCMaxTPSOpen_Rev = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.ETCMaxOpen_Mode1 = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.ETCMaxOpen_Mode2 = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.ETCMaxOpen_Mode3 = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.DtLoggerStartTPS = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                // Both boost values use 0.001.
                Ajuste.Config.TractionCtrlAddBoost = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;
                Ajuste.Config.TractionCtrlRemoveBoost = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.001;

                // The factor is 0.1.
                Ajuste.Config.PWC_ForwardDelay = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;

                // Ten 4-long slices follow, in the same Sol_1 to Sol_8, PRESS, ACC order as the
                // earlier output configs, but into the Time config objects.
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1, buffer.SubArrayFromRefIdx(ref startOfset, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2, buffer.SubArrayFromRefIdx(ref startOfset, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3, buffer.SubArrayFromRefIdx(ref startOfset, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4, buffer.SubArrayFromRefIdx(ref startOfset, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5, buffer.SubArrayFromRefIdx(ref startOfset, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6, buffer.SubArrayFromRefIdx(ref startOfset, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7, buffer.SubArrayFromRefIdx(ref startOfset, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8, buffer.SubArrayFromRefIdx(ref startOfset, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS, buffer.SubArrayFromRefIdx(ref startOfset, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC, buffer.SubArrayFromRefIdx(ref startOfset, 4));

                // A 520-long slice is the longest single block in this method, and every field
                // after it depends on that length being right.
                AutoGearBox_PWM_SetData(buffer.SubArrayFromRefIdx(ref startOfset, 520));

                //Launch Control MinTPS
                Ajuste.Config.LaunchCtrl_MinTPS = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                // The last fields both use 0.1. Nothing here compares the final cursor with the
                // buffer's length, so any data after this point is left unread.
                Ajuste.Config.LaunchCtrl_MinBrakePress = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
                Ajuste.Config.TractionCtrl_ActMax_Torque = Convert.ToDouble(buffer.ToShort(ref startOfset)) * 0.1;
            }
			catch (Exception ex)
			{
				// An exception from any read or helper call is passed on to the caller.
				// Assignments made before the failure are not undone, so Ajuste.Config can be left
				// partly updated.
				throw ex;
			}
		}
    }
}
