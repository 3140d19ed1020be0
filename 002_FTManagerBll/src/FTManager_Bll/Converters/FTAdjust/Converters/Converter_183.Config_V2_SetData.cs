/*
 * Unpacks a configuration block held in a ByteArray into the fields of Ajuste.Config, reading
 * values strictly one after another from a single shared cursor. Most values are short integers
 * read with ToShort or ToUShort, turned into doubles and multiplied by a fixed scale factor.
 * Arrays are filled element by element, with the count taken from the existing Config array.
 * Packed groups such as flag words, maps and tables are cut out as slices and passed to the
 * *_SetData helpers of this partial class. Every value's position depends on everything read
 * before it, so the statement order and the Config array lengths define the buffer layout.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
   public partial class Converter_183 : IConverter
   {
      /// <summary>
      /// Fills Ajuste.Config in place and returns nothing. The buffer must be laid out exactly in
      /// this read order, because no value carries a tag or length of its own. Reordering
      /// statements or resizing a Config array changes which bytes land in which field for
      /// everything after that point.
      /// </summary>
      private void Config_V2_SetData(ByteArray buffer)
      {
        // The try block only rethrows. If a read fails part way, the exception reaches the caller,
        // and the fields assigned before that point have already been overwritten.
        try
        {
          // Single cursor shared by every read below. ToShort, ToUShort and SubArrayFromRefIdx
          // take it by ref, and the code relies on each of them moving it past what it consumed.
          // It starts at zero, so no header is skipped.
          int idx = 0;

          // The loop count comes from the array already allocated in Config, not from the buffer,
          // so the array must have its final length before this runs. If an array held 8 elements,
          // its loop would consume 8 values. These values are stored raw, with no scale.
          for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
            Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref idx);
          // This is the second of three arrays read as unsigned. Raw 250 becomes 250 * 0.01 = 2.5,
          // and an unsigned raw value can never come out negative here.
          for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
            Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref idx) * 0.01;
          // The unsigned raw value is scaled by 0.001, so raw 4500 becomes 4.5.
          for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
            Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.001;
          // From here on, values are read as signed shorts, so bits that would give a large
          // unsigned number give a negative one instead. Unscaled arrays like this one keep the
          // raw integer as a double.
          for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)   
            Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
          for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
            Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
          for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
            Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
          // Tenth-step scaling: raw -25 gives -2.5, and raw 150 gives 15.0.
          for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
            Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
            Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
          // Thousandth-step scaling on a signed read: raw 1800 gives 1.8, and raw -200 gives -0.2.
          for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
            Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
            Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
          for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
            Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
            Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
          for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
            Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));
          for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
            Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref idx));

          // Two scalars follow the arrays directly. Each consumes one short scaled by 0.1, so raw
          // 35 reads as 3.5.
          Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          // A flag group is cut out as a slice of the given length and decoded by its own helper.
          // The helper never receives idx, so it cannot move the cursor. The next read always
          // starts right after the slice.
          ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
          for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
            Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          // The position map and gearbox flag slices use fixed literal lengths of 18 and 2. If a
          // helper's layout changes, the length passed here must change with it, or every later
          // field shifts.
          Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref idx, 18));
          AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

          // Ten output configurations are read back to back in the order Sol_1 to Sol_8, PRESS,
          // ACC, each from a slice of 6. Each helper call receives the target Config object
          // together with its slice, so swapping two lines swaps the data between outputs.
          AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref idx, 6));
          AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref idx, 6));
          AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref idx, 6));
          AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref idx, 6));
          AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref idx, 6));
          AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref idx, 6));
          AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref idx, 6));
          AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref idx, 6));
          AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref idx, 6));
          AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref idx, 6));
          // The up map is read before the down map, 26 each. Swapping them would load each map
          // with the other's data.
          AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref idx, 26));
          AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref idx, 26));
          // Per-gear RPM maxima and speed minima are stored as raw integers converted to double.
          for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
            Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref idx));
          for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
            Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref idx));

          // Scale factors differ field by field and are part of the layout contract. Here the
          // factor is 0.1, so raw 455 gives 45.5; the ramp fields below use 0.001, so raw 1500
          // gives 1.5.
          Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          // Minimum gear is stored unscaled, between two groups that are scaled.
          Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
          LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
          // Assigned straight from the short with no Convert call and no scale, so the stored
          // value equals the raw integer. The same holds for the frequency fields and
          // TwoStep_Cut_D_Gain further down.
          Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref idx);
          Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

          // Window in thousandths, cut RPM raw, and oil pressure control in tenths: three
          // different scales on consecutive reads.
          Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

          // Eight-long slice of auxiliary output flags. The sixth and seventh auxiliary groups
          // later use the same length.
          AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
          Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          
          // Bump and launch timing values are all in thousandths: raw 250 becomes 0.25.
          Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

          // The RPM is stored raw, and its time value that follows is in thousandths.
          Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          // PWM duty array in tenths: raw 655 gives 65.5.
          for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
            Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          // A four-long slice fills the map passed in from Config, read between the duty array and
          // the idle correction.
          AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref idx, 4));
          Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          // Downshift speed maxima per gear are stored unscaled.
          for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
            Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref idx));

          Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref idx);

          // Both pedalling return percentages and the line-lock TPS minimum are in tenths.
          Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

          // The initial delay is stored raw, and the temperature threshold is in tenths.
          Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

          // Starter RPM and timeout are stored raw, while the gear timers after them are in
          // thousandths.
          Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

          // These two values go into the nested AlertasFlags object rather than directly into
          // Config. That object must already exist, or the assignment throws.
          Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref idx));

          // The Wstgt2 targets and pressures use 0.001, and the TPS limits use 0.1.
          Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          // This delay uses 0.01, not the 0.001 of the neighbouring targets. Raw 150 is 1.5 here,
          // but 0.15 for a target field.
          Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
          Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          // The output frequency is taken raw between scaled values, so it is one read that must
          // not gain a scale factor without changing the sender.
          Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref idx);
          Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

          // These controller flags sit between two scalar blocks, so their 4-long slice fixes
          // where Wstgt2_Max_MapPress begins.
          Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
          Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          // The per-gear fast targets are in thousandths, and the array length comes from Config
          // like the arrays above.
          for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
            Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          
          AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
          // The ALS block mixes scales: TPS, timing, injection and ETC values in tenths, RPM and
          // cut raw, timeout and delay in hundredths, and targets in thousandths.
          Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
          Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
          Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

          // Oil pressure alert time in tenths, a single value between the ALS and gear change
          // sections.
          Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

          // The lock time comes first, then a 4-long flag slice, then per-gear upshift arrays and
          // the matching downshift arrays. The downshift side adds extra scalars after its pulse
          // value that the upshift side does not have.
          Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
          Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
          for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)       
            Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
          for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)         
            Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)       
            Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)         
            Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref idx));
          // Upshift power-reduction delay in thousandths and output pulse in hundredths: raw 35
          // gives 0.35 for the pulse.
          Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
          for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)       
            Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx));
          for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)         
            Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)       
            Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)       
            Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
          // The ETC opening and the RPM and TPS limits here are stored unscaled, while ETC opening
          // fields elsewhere use 0.1.
          Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref idx));
          // Second-stage reduction: ignition in tenths, cut raw, duration in thousandths.
          Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

          // Compressor pressures use 0.001, and on and off minimum times use 0.01.
          Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
          Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
          Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

          // A 4-long flag slice opens the electronic gate block and must stay ahead of the idle
          // position values.
          EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
          Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
          Ajuste.Config.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          // Each of the two position controllers reads frequency, three gains and a dead band, in
          // that order. The frequency is stored raw, the gains are unscaled, and the dead band is
          // in hundredths.
          Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref idx);
          Ajuste.Config.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
          Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref idx);
          Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
          // The map controller gains follow both position controllers and are stored unscaled,
          // unlike the 0.001 gains of the Wstgt2 controller.
          Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
            Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          // The offset is in hundredths, and the init percentage, wind-up and D dead band after it
          // are raw.
          Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
          Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref idx));

          // External control values: RPM raw, MAP in thousandths, TPS in tenths. The pulse count
          // after them is raw.
          Ajuste.Config.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref idx));
          // Ignition position array in tenths: raw -100 gives -10.0.
          for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
            Ajuste.Config.ExtIgn_Position[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          // Reaction value and RPM minimum are stored raw, TPS in tenths, MAP in thousandths.
          Ajuste.Config.EgateControlReactionAdv_Value = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value = Convert.ToDouble(buffer.ToShort(ref idx));
          Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

          // This is the one slice whose length comes from a constant on the flag type rather than
          // a literal. Changing that constant moves every field read after it.
          AlertOutputFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, AlertOutputEnableFlagsType.SIZE_BYTES));
          Ajuste.Config.FuelTankCapacity_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          
          // A two-long engine flag slice comes before the fuel calculation factors, and the
          // seventh auxiliary flag group sits between density and BFSC.
          EngineFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
          Ajuste.Config.FuelCalc_Consu_Factor = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.FuelCalc_Fuel_Density = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          AuxOutFlags7_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
          Ajuste.Config.FuelCalc_BFSC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

          // Staging and throttle stop timers are all in thousandths.
          Ajuste.Config.Bracket_PreStagingTimer = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.ThrottleStop_LaunchDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.ThrottleStop_Timer1On = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.ThrottleStop_Timer2Off = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.ThrottleStop_TimerBumpDown = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.ThrottleStop_TimerBumpUp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.ThrottleStop_TimerSuperBump = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          // The intermediate maps take 46 each, with up read before down, in the same order as the
          // earlier up and down maps.
          AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Up, buffer.SubArrayFromRefIdx(ref idx, 46));
          AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Down, buffer.SubArrayFromRefIdx(ref idx, 46));
          // Compensation and detection timers per gear are stored raw.
          for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++)        
            Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i] = Convert.ToDouble(buffer.ToShort(ref idx));
          for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++)      
            Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i] = Convert.ToDouble(buffer.ToShort(ref idx));

          // Fixed ignition value in tenths.
          Ajuste.Config.HardCut_Ign_FixedValue = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

          // There is no Convert call here, but multiplying a short by a double literal already
          // yields a double, so the result matches the Convert form: raw 1250 gives 12.5.
          // Delta_RPM and EngineTemp_Time are stored as the raw integer.
          Ajuste.Config.Alert_DTC_BatVMin = (buffer.ToShort(ref idx) * 0.01);
          Ajuste.Config.Alert_DTC_BatVMax = (buffer.ToShort(ref idx) * 0.01);
          Ajuste.Config.Alert_DTC_Delta_RPM = (buffer.ToShort(ref idx));
          Ajuste.Config.Alert_DTC_Delta_MAP = (buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.Alert_DTC_EngineTemp_Min = (buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.Alert_DTC_EngineTemp_Max = (buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.Alert_DTC_EngineTemp_Time = (buffer.ToShort(ref idx));
          Ajuste.Config.Alert_DTC_AirTemp_Min = (buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.Alert_DTC_AirTemp_Max = (buffer.ToShort(ref idx)) * 0.1;
          // The 256-long table slice is read before its row count. While MAFTable_SetData runs,
          // MAF_RowQtt still holds its previous value.
          MAFTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 256));
          Ajuste.Config.MAF_RowQtt = Convert.ToDouble(buffer.ToShort(ref idx));

          // ETC compensation and maximum openings per mode are in tenths.
          Ajuste.Config.NoWake_ETC_Comp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.ETCMaxTPSOpen_Rev = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.ETCMaxOpen_Mode1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.ETCMaxOpen_Mode2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.ETCMaxOpen_Mode3 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

          // Logger start TPS in tenths, boost add and remove in thousandths, forward delay in
          // tenths.
          Ajuste.Config.DtLoggerStartTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.TractionCtrlAddBoost = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.TractionCtrlRemoveBoost = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
          Ajuste.Config.PWC_ForwardDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

          // Timing configurations for the same ten outputs, in the same order as the earlier
          // output configurations, 4 each.
          AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1, buffer.SubArrayFromRefIdx(ref idx, 4));
          AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2, buffer.SubArrayFromRefIdx(ref idx, 4));
          AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3, buffer.SubArrayFromRefIdx(ref idx, 4));
          AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4, buffer.SubArrayFromRefIdx(ref idx, 4));
          AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5, buffer.SubArrayFromRefIdx(ref idx, 4));
          AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6, buffer.SubArrayFromRefIdx(ref idx, 4));
          AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7, buffer.SubArrayFromRefIdx(ref idx, 4));
          AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8, buffer.SubArrayFromRefIdx(ref idx, 4));
          AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS, buffer.SubArrayFromRefIdx(ref idx, 4));
          AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC, buffer.SubArrayFromRefIdx(ref idx, 4));

          // The largest single slice, 520 long, is handed whole to the PWM helper. Every field
          // after it depends on this length.
          AutoGearBox_PWM_SetData(buffer.SubArrayFromRefIdx(ref idx, 520));

          // These are the final fields. Nothing checks that the cursor has reached the end of the
          // buffer, so any trailing data is left unread.
          Ajuste.Config.LaunchCtrl_MinTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.LaunchCtrl_MinBrakePress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
          Ajuste.Config.TractionCtrl_ActMax_Torque = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
        }
        catch (Exception ex)
        {
          // The caught exception is rethrown to the caller. Fields set before the failure are not
          // rolled back.
          throw ex;
        }
      }
   }
}
