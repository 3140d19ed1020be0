/*
 * Decodes one flat binary configuration block into the settings held on Ajuste.Config. The block
 * covers gear control, automatic gearbox, auxiliary outputs, bracket timers, a second wastegate,
 * anti-lag, gear-change management, electronic gate control, fuel calculation, DTC alerts, the MAF
 * table and gearbox PWM data. A single cursor, startIndex, is passed by ref to every ByteArray
 * read, so fields are consumed strictly in statement order and that order is the byte layout.
 * Scalars are read as integers and scaled to doubles by a fixed factor, and arrays are filled up
 * to their existing length. Packed groups are cut into fixed-size sub-arrays for the companion
 * *_SetData methods.
 */
using System;



using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.Alertas;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {

        /// <summary>
        /// Parsing starts at offset zero of buffer, so the caller must pass a buffer whose first
        /// bytes are the first gear-control value. Nothing is returned: every decoded value is
        /// written straight into Ajuste.Config or its nested objects, replacing what was there
        /// before.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
            // Any exception from a ByteArray read or from a *_SetData helper is rethrown.
            // Assignments made before the failing step are not undone, so Ajuste.Config can be
            // left with new values in early fields and old values in later ones.
            try
            {
                #region PREPARING
                // Shared read cursor. Every ToShort, ToUShort and SubArrayFromRefIdx call below
                // takes it by ref and continues where the previous call stopped. Reordering,
                // inserting or removing any single statement therefore shifts every later field.
                int startIndex = 0;
                #endregion

                #region GEAR CONTROL

     
                // Each array loop takes its element count from the array already allocated in
                // Ajuste.Config. Those arrays must be non-null and sized to the layout before this
                // runs, because a different length consumes a different number of values and
                // misaligns everything after it. This group and the next two use ToUShort and the
                // later groups use ToShort, so keep each field with the reader it has.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++) Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref startIndex);
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++) Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref startIndex) * 0.01;
                // The 0.001 factor turns thousandths into units, so a raw 4500 is stored as 4.5.
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++) Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref startIndex)) * 0.001;
                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++) Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++) Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));

                // Duration, ignition and level arrays come as three consecutive groups. Only the
                // ignition group is scaled, in tenths, so a raw 125 becomes 12.5.
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));

                // Per-gear fast targets are kept in thousandths, so a raw 1200 becomes 1.2.
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++) Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++) Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));
                // TractionCtrl_Gear_Map closes the array run and is stored unscaled, unlike the
                // thousandths-scaled targets a few lines above.
                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++) Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));

  
                // Brake pressure thresholds are single values in tenths, read "on" first and then
                // "off". A raw 150 becomes 15.0.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                // The shifter flags occupy 4 bytes of the layout. The length given here must match
                // what ShifterFlags_SetData decodes, or the voltages that follow start at the
                // wrong offset.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref startIndex, 4));

                // Shifter analog voltages are stored in thousandths, so a raw 2500 reads as 2.5.
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++) Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;

                // The shifter position map spans 18 bytes. Changing that length here without the
                // matching change in Shifter_Position_Map_SetData shifts the whole
                // automatic-gearbox section.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref startIndex, 18));

                #endregion

                #region AUTO GEARBOX
                // Two bytes of automatic-gearbox flags come ahead of the output configurations.
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref startIndex, 2));

                // Ten output configurations of 6 bytes each follow in fixed order: solenoids 1 to
                // 8, then PRESS, then ACC, 60 bytes in total. Each call receives its target object
                // from Ajuste.Config alongside its slice instead of returning a value.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref startIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref startIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref startIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref startIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref startIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref startIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref startIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref startIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref startIndex, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref startIndex, 6));

                // The upshift and downshift output maps take 26 bytes each, with the up map first.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref startIndex, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref startIndex, 26));
                // The RPM maximum and speed minimum arrays are unscaled, and their lengths again
                // come from the arrays already allocated.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++) Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++) Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));

                // Lockup duty-cycle limits are in tenths, so a raw 455 becomes 45.5. The ramp
                // times after them are in thousandths, so a raw 250 becomes 0.25.
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                // The minimum lockup gear is unscaled. The three temperature thresholds that
                // follow are in tenths.
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref startIndex));
                // Two bytes of lockup flags sit between the brake RPM and the output frequency.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref startIndex, 2));
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref startIndex);

                // Four scalars close the gearbox section, each with its own factor. The change
                // timer and analog window use thousandths, the cut RPM minimum is unscaled, and
                // the oil pressure control uses tenths.
                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;

                #endregion

                #region AUX OUTs
                // Auxiliary output flag group 5 is an 8-byte block. Groups 6 and 7 appear much
                // later in the stream, not next to it.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref startIndex, 8));

                // MapOut2 high and low values are in thousandths, RPM is unscaled and TPS is in
                // tenths. Raws of 1500, 500, 3000 and 250 give 1.5, 0.5, 3000 and 25.0.
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                #endregion

                #region BRACKET
                // Bracket and second two-step timings are in thousandths. TwoStep_Cut_RPM_2 is the
                // unscaled exception in the middle of the run.
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;

                #endregion



              
                // Fields from here on continue the same stream without region markers. Shifter PWM
                // duty values are in tenths, so a raw 505 becomes 50.5.
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++) Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;

                // The transbrake output map takes 4 bytes. Like the other output-map helpers, it
                // receives its target object from Ajuste.Config.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref startIndex, 4));

                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;

                // Downshift speed maxima are unscaled and counted by the existing array length.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++) Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));


                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref startIndex);

                // Pedaling-return percentages for both nitro stages are in tenths.
                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;

                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;


                // The VVTI initial delay is unscaled while its temperature threshold is in tenths.
                // The two starter-button values after them are unscaled.
                Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref startIndex));

                // Gearbox minimum and sustain timers are in thousandths. The sustain TPS and the
                // gear-change TPS minimum are in tenths.
                Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                // These two values are written into the nested AlertasFlags object rather than
                // onto Config, so that object must be non-null here. Pan vacuum pressure is in
                // thousandths and cylinder overheat is in tenths.
                Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                // Lambda gear-protection time is unscaled.
                Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref startIndex));


                // Second wastegate block. Pressure targets are in thousandths and TPS limits are
                // in tenths. The off delay is in hundredths, so a raw 150 becomes 1.5.
                Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.01;

                Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                // This output frequency is the one raw assignment in the block, with no conversion
                // or factor. The three gains after it are in thousandths.
                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref startIndex);
                Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                // The 4-byte wastegate-2 flag block sits mid-section, after the CO2 bottle
                // pressure and before the maximum MAP pressures.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref startIndex, 4));
                Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                // Per-gear fast targets for the second wastegate are in thousandths, sized by the
                // existing array.
                for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++) Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;

                // Auxiliary output flag group 6 takes 8 bytes and precedes the anti-lag settings.
                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref startIndex, 8));
                // Anti-lag values mix three scales. TPS, timing, injection compensation and ETC
                // opening are in tenths, while timeout, delay and ramp time are in hundredths. The
                // lambda and wastegate targets are in thousandths, and RPM and ignition cut stay
                // unscaled.
                Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.01;
                Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.01;
                Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.01;
                // The minimum oil-pressure alert time is in tenths. The gear-change lock time is
                // in hundredths.
                Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.01;
                // Four bytes of gear-change manager flags precede the upshift arrays.
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref startIndex, 4));
                // Upshift data comes in this order: RPM per gear (unscaled), power-reduction
                // duration (thousandths), ignition (tenths) and cut (unscaled), then a delay and a
                // pulse scalar. The downshift block below repeats the same pattern.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++) Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++) Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++) Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++) Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.01;
                // The downshift arrays mirror the upshift ones and start only after the upshift
                // delay and pulse scalars have been consumed.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++) Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++) Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++) Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++) Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.01;
                // The downshift ETC opening, RPM maximum, TPS maximum and power-reduction TPS
                // minimum are unscaled. Most TPS fields elsewhere in this method use tenths
                // instead.
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref startIndex));
                // Second downshift power-reduction stage: ignition in tenths, cut unscaled and
                // duration in thousandths.
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                // Air compressor pressures are in thousandths. Its on and off minimum times are in
                // hundredths, so a raw 300 becomes 3.0.
                Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.01;
                Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.01;
                // Downshift schedule TPS is in tenths and its timeout is in thousandths.
                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;

                // Four bytes of electronic gate flags precede the gate settings.
                EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref startIndex, 4));
                // Idle position TPS is in tenths and idle position is in hundredths. The boost
                // targets after them are in thousandths.
                Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.01;
                Ajuste.Config.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;

                // Each gate block holds a raw frequency, three unscaled gains and a dead band in
                // hundredths. Gate 2 below repeats the same five fields in the same order.
                Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref startIndex);
                Ajuste.Config.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.01;

                Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref startIndex);
                Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.01;

                // The map-based gate gains are unscaled.
                Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref startIndex));

                // The gate overheat alert is in tenths. The single and per-gear fast targets are
                // in thousandths.
                Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++) Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;

                // Offset is in hundredths. The initial control percentage, integral wind-up and D
                // dead band are unscaled.
                Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.01;
                Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref startIndex));

                Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref startIndex));

                // External control RPM is unscaled, MAP is in thousandths and TPS is in tenths.
                // Tachometer pulses are unscaled, and the ExtIgn_Position array is in tenths.
                Ajuste.Config.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref startIndex));
                for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++) Ajuste.Config.ExtIgn_Position[i] = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;

                // Reaction advance and preload minimum RPM are unscaled. The preload TPS minimum
                // is in tenths and the MAP minimum is in thousandths.
                Ajuste.Config.EgateControlReactionAdv_Value = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value = Convert.ToDouble(buffer.ToShort(ref startIndex));
                Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;

                // This flag block's length comes from AlertOutputEnableFlagsType.SIZE_BYTES rather
                // than a literal. Changing that constant moves every field read after this point.
                AlertOutputFlags_SetData(buffer.SubArrayFromRefIdx(ref startIndex, AlertOutputEnableFlagsType.SIZE_BYTES));

                // The order here is tank capacity in tenths, 2 bytes of engine flags, then
                // consumption factor and fuel density in thousandths.
                Ajuste.Config.FuelTankCapacity_Value = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                EngineFlags2_SetData(buffer.SubArrayFromRefIdx(ref startIndex, 2));
                Ajuste.Config.FuelCalc_Consu_Factor = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.FuelCalc_Fuel_Density = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;

                // Auxiliary output flag group 7 takes 8 bytes. BFSC follows in hundredths and the
                // pre-staging timer in thousandths.
                AuxOutFlags7_SetData(buffer.SubArrayFromRefIdx(ref startIndex, 8));
                Ajuste.Config.FuelCalc_BFSC = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.01;
                Ajuste.Config.Bracket_PreStagingTimer = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;

                // All six throttle-stop timers are in thousandths, so a raw 750 becomes 0.75.
                Ajuste.Config.ThrottleStop_LaunchDelay = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.ThrottleStop_Timer1On = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.ThrottleStop_Timer2Off = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerBumpDown = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerBumpUp = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerSuperBump = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;

                // The intermediate upshift and downshift maps take 46 bytes each, with the up map
                // first.
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Up, buffer.SubArrayFromRefIdx(ref startIndex, 46));
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Down, buffer.SubArrayFromRefIdx(ref startIndex, 46));
                // Gear compensation and gear detection timer arrays are unscaled.
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++) Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++) Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i] = Convert.ToDouble(buffer.ToShort(ref startIndex));

        
                // The hard-cut fixed ignition value is in tenths.
                Ajuste.Config.HardCut_Ign_FixedValue = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;

                Ajuste.Config.Alert_DTC_BatVMin = buffer.ToShort(ref startIndex) * 0.01;
                Ajuste.Config.Alert_DTC_BatVMax = buffer.ToShort(ref startIndex) * 0.01;
                Ajuste.Config.Alert_DTC_Delta_RPM = buffer.ToShort(ref startIndex);
                Ajuste.Config.Alert_DTC_Delta_MAP = buffer.ToShort(ref startIndex) * 0.001;
                Ajuste.Config.Alert_DTC_EngineTemp_Min = buffer.ToShort(ref startIndex) * 0.1;
                Ajuste.Config.Alert_DTC_EngineTemp_Max = buffer.ToShort(ref startIndex) * 0.1;
                Ajuste.Config.Alert_DTC_EngineTemp_Time = buffer.ToShort(ref startIndex);
                Ajuste.Config.Alert_DTC_AirTemp_Min = buffer.ToShort(ref startIndex) * 0.1;
                Ajuste.Config.Alert_DTC_AirTemp_Max = buffer.ToShort(ref startIndex) * 0.1;

                // The MAF table length is written as the product 32 * 2 * 4, which is 256 bytes.
                // MAF_RowQtt is read unscaled straight after the table.
                MAFTable_SetData(buffer.SubArrayFromRefIdx(ref startIndex, 32 * 2 * 4));
                Ajuste.Config.MAF_RowQtt = Convert.ToDouble(buffer.ToShort(ref startIndex));

                // ETC compensation, the reverse opening limit, the three mode opening limits and
                // the logger start TPS are all in tenths.
                Ajuste.Config.NoWake_ETC_Comp = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.ETCMaxTPSOpen_Rev = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;

                Ajuste.Config.ETCMaxOpen_Mode1 = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.ETCMaxOpen_Mode2 = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.ETCMaxOpen_Mode3 = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.DtLoggerStartTPS = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                // Traction-control boost add and remove values are in thousandths. The PWC forward
                // delay is in tenths.
                Ajuste.Config.TractionCtrlAddBoost = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.TractionCtrlRemoveBoost = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.001;
                Ajuste.Config.PWC_ForwardDelay = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;

                // Ten time configurations of 4 bytes each, 40 bytes in total, follow the same
                // solenoid order as the 6-byte configurations earlier: 1 to 8, then PRESS, then
                // ACC.
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1, buffer.SubArrayFromRefIdx(ref startIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2, buffer.SubArrayFromRefIdx(ref startIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3, buffer.SubArrayFromRefIdx(ref startIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4, buffer.SubArrayFromRefIdx(ref startIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5, buffer.SubArrayFromRefIdx(ref startIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6, buffer.SubArrayFromRefIdx(ref startIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7, buffer.SubArrayFromRefIdx(ref startIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8, buffer.SubArrayFromRefIdx(ref startIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS, buffer.SubArrayFromRefIdx(ref startIndex, 4));
                AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC, buffer.SubArrayFromRefIdx(ref startIndex, 4));

                // The gearbox PWM data is one 520-byte block, handed whole to
                // AutoGearBox_PWM_SetData.
                AutoGearBox_PWM_SetData(buffer.SubArrayFromRefIdx(ref startIndex, 520));
                // Launch-control minimum TPS and minimum brake pressure are in tenths.
                Ajuste.Config.LaunchCtrl_MinTPS = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;
                Ajuste.Config.LaunchCtrl_MinBrakePress = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;

                // Last field decoded. This method reads nothing after it, so any bytes remaining
                // in buffer are not used here.
                Ajuste.Config.TractionCtrl_ActMax_Torque = Convert.ToDouble(buffer.ToShort(ref startIndex)) * 0.1;

            }
            catch (Exception ex)
            {
                // Passes the caught exception on to the caller. Nothing is logged or restored
                // first, so partially written settings remain as they are.
                throw ex;
            }
        }
    }
}
