/*
 * Serializes the tuning settings held in Ajuste.Config into one ByteArray. Config_V2_GetBuffer
 * appends scalar fields, array elements and the output of helper builders in a fixed sequence, so
 * a value's place in the buffer comes only from the order of the Add calls. Fractional settings
 * are divided by a step of 0.1, 0.01 or 0.001 and rounded to a 16-bit integer, while whole-number
 * settings are only rounded. The three helpers defined below pack boolean and mode settings into
 * bit arrays, and BitMisc.FromReverseBitArray turns those arrays into the bytes that are appended.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;
using static FTManager_Bll.Util.BitMisc;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_172 : IConverter
    {

        /// <summary>
        /// Builds the whole buffer by sequential appends to a single ByteArray. Nothing is written
        /// at a fixed offset, so adding, removing or reordering any line, or changing any array's
        /// length, moves every field that follows. Any conversion that throws ends the method
        /// before it returns, so a failing value yields no partial buffer.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            ByteArray returnValue = new ByteArray();

            // Each array element adds one Int16, in index order, so the array's Length sets how
            // many slots this group takes; an empty array adds nothing and a null one throws.
            // Unscaled values are only rounded: 7000 is stored as 7000, while 40000 is past the
            // Int16 range and makes Convert.ToInt16 throw OverflowException.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));
            // Dividing by 0.01 stores the ratio in hundredths. For 3.55 the division gives a
            // double within rounding error of 355, and Convert.ToInt16 rounds to the nearest
            // integer (halves to even), so 355 is stored. The largest ratio that fits is 327.67.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));
            // Thousandths step: 2.5 becomes 2500, and the usable range shrinks to about -32.768 to
            // 32.767 before Convert.ToInt16 overflows.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));
            // Tenths step that keeps the sign: -5.5 becomes -55. The range that fits is about
            // -3276.8 to 3276.7.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));
            // Same thousandths step as GearAnalogLevels_NEW, so 1.2 is stored as 1200.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));

            //New Parameters
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));
            // Ignition values in this group use the same tenths step as GearCtrl_Cut_Ign_NEW,
            // while the duration, cut and delay arrays around it are only rounded.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));


            // The traction map is written element by element like the gear arrays, so its length
            // also shifts every later field.
            for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));
            
            // The on and off thresholds go as two separate tenths values, on first; 12.3 is stored
            // as 123.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));

            //Shifter Config
            returnValue.Add(ShifterFlags_GetBuffer());

            // Shifter analog thresholds follow the shifter flag word and are stored in
            // thousandths.
            for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));
            // Appends one encoded word per Shifter_Position_Map item, so the item count decides
            // how many words come before the auto gearbox block.
            returnValue.Add(Shifter_Position_Map_GetBuffer());

            //Auto Gearbox
            returnValue.Add(AutoGearboxFlags_GetBuffer());
            // The output configs are appended in a fixed sequence, outputs 1 to 8 and then PRESS
            // and ACC, each through the same helper, so their relative order is part of the
            // layout.
            returnValue.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
            returnValue.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
            returnValue.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
            returnValue.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
            returnValue.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
            returnValue.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
            returnValue.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
            returnValue.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));
            returnValue.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            returnValue.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));
            // The up map is appended before the down map.
            returnValue.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            returnValue.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

            // Per-gear limits, only rounded; each array's length sets its slot count.
            for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));

            // Lockup settings mix steps: duty and temperature values use tenths, ramp and disable
            // times use thousandths, and gear, brake RPM and frequency are only rounded.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));
            // The lockup flag word sits between Lockup_Brake_RPM and Lockup_Out_Frequency, and
            // only this call order fixes that position.
            returnValue.Add(LockupFlags_GetBuffer());
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));

            returnValue.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));

            //Vout 5
            returnValue.Add(AuxOutFlags5_GetBuffer());
            // MapOut2 high and low values are in thousandths, the RPM value is only rounded and
            // TPS is in tenths.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));

            // Bracket and two-step times are in thousandths, while TwoStep_Cut_RPM_2 is only
            // rounded.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));
       
            // One duty value per array element in tenths: 45.5 becomes 455.
            for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));
            // The transbrake map uses its own helper and sits between the PWM duty values and the
            // idle correction.
            returnValue.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));

            // The D gain is written without scaling, unlike P and I, so a D gain of 0.4 rounds to
            // 0 while a P gain of 0.4 becomes 400.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));
            // These two thresholds are read from the nested AlertasFlags object rather than
            // directly from Config, but they still take their place in this sequence.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));
            // The off delay uses hundredths, unlike the thousandths targets around it: 1.25
            // becomes 125.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));
            // The Wstgt2 flag word sits between the CO2 bottle pressure and the maximum MAP
            // pressure.
            returnValue.Add(Wstgt2Flags_GetBuffer());
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));
            // Per-gear fast targets in thousandths; the array's length decides where the
            // AuxOutFlags6 word lands.
            for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001));

            // The AuxOutFlags6 word opens the ALS group that runs through
            // Alert_MinOilPress_RPM_Time.
            returnValue.Add(AuxOutFlags6_GetBuffer());
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));
            // ALS_Ign_Cut is only rounded, while the timing and injection compensation around it
            // use tenths.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));
            // ALS timeout and delay use hundredths: 2.5 becomes 250.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));

            //Gear change Manager
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
            // The gear change manager writes its lock time and flag word, then an upshift block
            // and a matching downshift block; each per-gear array's length shifts the fields after
            // it.
            returnValue.Add(Gearchgmngr_Flags_GetBuffer());
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i]));
            // Power reduction durations per gear use thousandths, ignition values tenths, and cut
            // values are only rounded.
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i]));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
            // Output pulse lengths use hundredths, unlike the thousandths power reduction delay
            // before them.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i]));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i]));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));
            // The ETC opening and the RPM and TPS limits in this block are only rounded, so a
            // fractional input loses its fraction here: 12.6 becomes 13.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));

            //Air Comp
            returnValue.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));
            // The maximum pressure follows the minimum, both in thousandths, and the on and off
            // minimum times that follow use hundredths.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));

            //Downshifter TPS Schedule Timeout
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
            // The downshift schedule timeout is in thousandths, after its TPS value in tenths.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));

            //EGATE
            returnValue.Add(EGateCtrlFlags_GetBuffer());
            // The EGate group starts with its flag word and then writes idle position values in
            // tenths and hundredths, followed by the targets in thousandths.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Single / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Burnout / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ALS / 0.001));
            // Output frequency and PID gains for both EGate channels are only rounded, unlike the
            // Wstgt2 gains, which are scaled by 0.001. Each channel's dead band uses hundredths,
            // and channel 1's five values come before channel 2's.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01));
            // The map PID gains are also only rounded, so fractional gains lose their fraction.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));

            // Per-gear fast targets in thousandths, one slot per element.
            for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
            {
                returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] / 0.001));
            }

            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));

            // These three EGate control values are only rounded, unlike the offset before them,
            // which is in hundredths.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));

            // External control RPM is only rounded, MAP is in thousandths and TPS is in tenths.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.TacoPwmPulses));

            // External ignition positions in tenths: 10.5 becomes 105.
            for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
            {
                returnValue.Add(Convert.ToInt16(Ajuste.Config.ExtIgn_Position[i] / 0.1));
            }
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EgateControlReactionAdv_Value));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value / 0.1));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value / 0.001));

            // Alert output and engine flag words come between the fuel tank capacity and fuel
            // calculation values.
            returnValue.Add(AlertOutputEnable_GetBuffer());
            returnValue.Add(Convert.ToInt16(Ajuste.Config.FuelTankCapacity_Value / 0.1));
            returnValue.Add(EngineFlags2_GetBuffer());
            returnValue.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Consu_Factor / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Fuel_Density / 0.001));

            // The AuxOutFlags7 word comes before the BFSC value, which is stored in hundredths.
            returnValue.Add(AuxOutFlags7_GetBuffer());
            returnValue.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_BFSC / 0.01));

            // Bracket and throttle stop timers are all in thousandths, so each must stay below
            // about 32.767.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.Bracket_PreStagingTimer / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_LaunchDelay / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer1On / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer2Off / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpDown / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpUp / 0.001));
            returnValue.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerSuperBump / 0.001));

            //Auto Gearbox
            returnValue.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up));
            // The intermediate up map is appended before the down map, after the throttle stop
            // timers.
            returnValue.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Down));

            // Per-gear timer arrays are only rounded; each array's length sets its slot count.
            for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i]));
            for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++) returnValue.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i]));

            // This is the final field, so anything appended after it goes at the end without
            // moving earlier fields.
            returnValue.Add(Convert.ToInt16(Ajuste.Config.HardCut_Ign_FixedValue / 0.1));

            // Returns the accumulated buffer; the helper output appended above is part of it, in
            // call order.
            return returnValue;
        }
        /// <summary>
        /// Builds the shifter flag word from a 32-entry array: bits 0 and 1 hold the shifter mode,
        /// bits 2 to 15 the position enables and input inversions, and bits 16 to 31 stay false.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            ByteArray returnValue = new ByteArray();

            BitArray i = new BitArray(32, false);
            // BitArray(int[]) places bit 0 of the integer at index 0, so p exposes the mode's
            // binary digits. ShifterMode is rounded to Int16 first and then widened to int.
            BitArray p = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });

            // The two low mode bits are stored swapped: mode 1 (binary 01) sets only index 1, mode
            // 2 sets only index 0 and mode 3 sets both. Bits above bit 1 are dropped.
            i.Set(0, p[1]);
            i.Set(1, p[0]);
            i.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
            i.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
            i.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
            i.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
            i.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
            i.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
            i.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
            i.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
            i.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
            i.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            i.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            i.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            i.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            i.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);

            // The full 32-entry array is passed, not just the 16 entries that are set, unlike the
            // 16-entry arrays of the other two helpers.
            byte[] wordBytes = BitMisc.FromReverseBitArray(i);

            returnValue.Add(wordBytes);

            return returnValue;
        }
        /// <summary>
        /// Encodes each shifter position entry as its own 16-entry word: bits 0 to 3 carry sensors
        /// A to D and bits 4 to 15 stay false. Entries are emitted in Items order, and an empty
        /// Items array yields an empty buffer.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            ByteArray returnValue = new ByteArray();

            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // A fresh array for each item keeps bits from carrying over from the previous
                // entry.
                BitArray p = new BitArray(16, false);
                p.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                p.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                p.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                p.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

                // Each item is converted and appended separately, so the output grows by one
                // converted word per item.
                byte[] wordBytes = BitMisc.FromReverseBitArray(p);

                returnValue.Add(wordBytes);
            }

            return returnValue;
        }
        /// <summary>
        /// Packs five auto gearbox settings into bits 0 to 4 of a 16-entry array; bits 5 to 15 stay
        /// false.
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            ByteArray returnValue = new ByteArray();

            BitArray p = new BitArray(16, false);
            p.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            p.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            p.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            // Drive1to4_Mode contributes only the single bit that GetBit returns for index 0, and
            // no other part of the mode is written.
            p.Set(3, GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            p.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);

            byte[] wordBytes = BitMisc.FromReverseBitArray(p);

            returnValue.Add(wordBytes);

            return returnValue;
        }
    }
}
