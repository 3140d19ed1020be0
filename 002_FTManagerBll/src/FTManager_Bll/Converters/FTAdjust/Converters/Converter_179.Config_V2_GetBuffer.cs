/*
 * Serializes the settings read from Ajuste.Config into one ByteArray by appending them as 16-bit
 * values in a fixed sequence. Fractional settings are divided by a per-field resolution of 0.1,
 * 0.01 or 0.001 before Convert.ToInt16, and other settings are converted as they are. Grouped
 * settings such as flag sets, maps and per-output configurations come from other *_GetBuffer
 * methods of this class and are appended at their turn. The buffer carries no names or lengths, so
 * the sequence in this method is the layout and a reader finds each value only by its position.
 * Each call builds a new buffer and changes no shared state.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {

        /// <summary>
        /// Each Add appends after everything added before it, so a value's offset equals the total
        /// size of all earlier entries. Inserting, removing or reordering a line, or changing the
        /// length of any array read here, moves every later value and leaves the reader out of step
        /// without any error.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            // A new buffer is made on every call, so repeated calls do not pile up data. If any
            // conversion throws, the exception leaves the method and no partly filled buffer is
            // returned.
            ByteArray data = new ByteArray();

            // vai entrar o campo que esta com _NEW porque ele que tem valores corretos
            for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));
            // vai entrar o campo que esta com _NEW porque ele que tem os valores corretos
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));

            // Dividing by 0.001 keeps three decimal places as an integer, so 2.345 becomes 2345.
            // The quotient can land just below a whole number, such as 1233.9999999999998, and
            // Convert.ToInt16 rounds it to 1234 instead of cutting it to 1233. Above 32.767 the
            // result no longer fits in a short, and ToInt16 throws OverflowException rather than
            // wrapping.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.001));

            // An unscaled array sends one short per element, so a six-element array adds six
            // entries and an empty array adds none. Its entries fall between the arrays on either
            // side.
            for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));

            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));

            // Dividing by 0.1 keeps one decimal place, so -4.5 becomes -45. The signed type allows
            // values from -3276.8 to 3276.7 at this resolution.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));

            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));

            // vai entrar o campo que esta com _NEW porque ele que tem os valores corretos
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));

            // The loop bound is the array's own Length, so the number of entries written follows
            // whatever length the array has now. A null array would throw NullReferenceException
            // at .Length before anything is added.
            for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));

            // Both brake pressures go out in tenths, with On first and Off second. Swapping the
            // two lines would swap their meaning for the reader and raise no error.
            data.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));

            // The flag set is packed by its own method and appended whole at this point. Its size
            // counts toward the offset of every later value.
            data.Add(ShifterFlags_GetBuffer());

            // Voltages are sent in thousandths, so 4.5 goes out as 4500.
            for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));

            data.Add(Shifter_Position_Map_GetBuffer());

            data.Add(AutoGearboxFlags_GetBuffer());

            // Ten output configurations follow in a fixed order: solenoids 1 to 8, then PRESS,
            // then ACC. All ten use the same encoder, so they share one layout and differ only by
            // position.
            data.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
            data.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
            data.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
            data.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
            data.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
            data.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
            data.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
            data.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));
            data.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            data.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));

            // The up map is written before the down map, and both use the same encoder.
            data.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            data.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

            // The maximum-RPM array is sent unscaled and the minimum-speed array right after it,
            // one entry per element each.
            for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));

            for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));

            // The lockup block mixes resolutions. Duty cycles and temperatures go in tenths, ramps
            // and disable times in thousandths, and the minimum gear and brake RPM unscaled. A
            // ramp of 0.25 goes out as 250, while a minimum temperature of 60.5 goes out as 605.
            data.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            data.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));

            // The lockup flags sit between Lockup_Brake_RPM and Lockup_Out_Frequency, so the
            // reader expects them exactly here.
            data.Add(LockupFlags_GetBuffer());

            data.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));

            // Timer and window values in thousandths are limited to 32.767. The cut RPM goes
            // unscaled and the oil-pressure control value in tenths.
            data.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            data.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));

            // The fifth auxiliary-output flag set comes before the MapOut2 values.
            data.Add(AuxOutFlags5_GetBuffer());

            // The high and low values are sent in thousandths, the RPM unscaled and the TPS in
            // tenths. A TPS of 37.5 becomes 375.
            data.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));  
            data.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));

            // The second two-step settings go in the order delay, cut RPM, cut RPM time. The delay
            // and the time are in thousandths and the RPM is unscaled.
            data.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2  / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            data.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));
            
            data.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));

            // Each PWM duty element is sent in tenths, so 55.5 becomes 555.
            for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));

            // The transbrake map uses its own encoder, which is separate from the one used for the
            // up and down maps.
            data.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));


            data.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));

            // The downshift maximum-speed array is sent unscaled, one entry per element.
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));

            data.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));

            // Both pedaling-return percentages go in tenths, Nitro1 before Nitro2.
            data.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));

            // The initial delay is sent unscaled, between two values sent in tenths.
            data.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min  / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            data.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp  / 0.1));
            
            // The RPM and the timeout are sent as they are, with no scaling.
            data.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            data.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));

            // The two timers go in thousandths, and the sustain TPS and minimum TPS in tenths.
            data.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer  / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS  / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min  / 0.1));

            // These two values are read from AlertasFlags under Config, not directly from Config.
            // They are still encoded as scaled numbers, not packed as flags.
            data.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));

            // The ETC opening goes in tenths and the timeout in thousandths.
            data.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));

            data.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));

            // In this block, pressure targets, limits and gains go in thousandths, which caps them
            // at 32.767. The TPS values go in tenths, the off delay in hundredths and the output
            // frequency unscaled. An off delay of 1.25 becomes 125.
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain  / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain  / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain  / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));
            // This flag set sits inside the block, after the CO2 bottle pressure and before the
            // maximum MAP pressures, so its position cannot move without shifting the values that
            // follow it.
            data.Add(Wstgt2Flags_GetBuffer());
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));

            // Each per-gear fast target is sent in thousandths, one entry per element.
            for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001));

            // The sixth auxiliary-output flag set comes right before the ALS settings.
            data.Add(AuxOutFlags6_GetBuffer());

            // The ALS settings use four resolutions. TPS, ignition timing, injection compensation
            // and ETC opening go in tenths. Timeout, delay and ramp time go in hundredths. Lambda
            // and the two boost targets go in thousandths. RPM and ignition cut go unscaled. An
            // ignition timing of -10.5 becomes -105.
            data.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            data.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            data.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));
            data.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));
            data.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));
            // The minimum oil-pressure alert time goes in tenths.
            data.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));

            // The lock time is written first and the manager flags after it, before the per-gear
            // upshift arrays.
            data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
            data.Add(Gearchgmngr_Flags_GetBuffer());

            // The upshift arrays are written one after another: RPM unscaled, duration in
            // thousandths, ignition in tenths, cut unscaled. Each adds as many entries as its
            // array has elements.
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i]));

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001));

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i]));

            data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse  / 0.01));

            // The downshift arrays repeat the upshift pattern with the same resolutions, so an
            // upshift duration of 0.08 and a downshift duration of 0.08 both go out as 80.
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i]));

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i]  / 0.001));

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i]  / 0.1));

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i]));

            data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay  / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse  / 0.01));
            // Unlike P2P_ETC_Opening and ALS_ETC_Opening, which go in tenths, this opening is sent
            // unscaled. The TPS limits that follow are also unscaled.
            data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
            data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
            data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
            data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));
            // The second power-reduction set goes in the order ignition in tenths, cut unscaled,
            // duration in thousandths.
            data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
            data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));

            // Compressor pressures go in thousandths and the minimum on and off times in
            // hundredths, so 2.5 becomes 250.
            data.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min  / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max  / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
            data.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));

            // The schedule TPS goes in tenths and the timeout in thousandths.
            data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));

            // The flags come first, then the idle-position values in tenths and hundredths, then
            // the targets in thousandths.
            data.Add(EGateCtrlFlags_GetBuffer());
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01));
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Single / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Burnout / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ALS / 0.001));
            // The frequency and the PID gains for both gates and for the MAP loop go unscaled,
            // while each deadband goes in hundredths. A fractional gain would be rounded to a
            // whole number.
            data.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq));
            data.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));
            data.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));
            data.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));
            data.Add(Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01));
            data.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));
            data.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));
            data.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));
            data.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));
            data.Add(Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01));
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));
            // The overheat alert value goes in tenths.
            data.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));

            // The single fast target and then each per-gear fast target go in thousandths.
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single  / 0.001));
            for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
            {
                data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] / 0.001));
            }
            // The offset goes in hundredths, and the following three values go unscaled.
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            data.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));

            // The RPM goes unscaled, the MAP in thousandths, the TPS in tenths, and the PWM pulse
            // count unscaled.
            data.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));
            data.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.TacoPwmPulses));
            // Each ignition position goes in tenths, one entry per element.
            for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
            {
                data.Add(Convert.ToInt16(Ajuste.Config.ExtIgn_Position[i] / 0.1));
            }
            // The reaction value and the minimum RPM go unscaled, the minimum TPS in tenths and
            // the minimum MAP in thousandths.
            data.Add(Convert.ToInt16(Ajuste.Config.EgateControlReactionAdv_Value));
            data.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value));
            data.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value / 0.001));
            // The alert-output enables are packed by their own method. The tank capacity follows
            // in tenths, so 60.5 becomes 605.
            data.Add(AlertOutputEnable_GetBuffer());
            data.Add(Convert.ToInt16(Ajuste.Config.FuelTankCapacity_Value / 0.1));
            
            // The engine flags come before the consumption factor and the fuel density, which both
            // go in thousandths.
            data.Add(EngineFlags2_GetBuffer());
            data.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Consu_Factor / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Fuel_Density / 0.001));

            // The seventh auxiliary-output flag set sits between the fuel density and BFSC. BFSC
            // goes in hundredths.
            data.Add(AuxOutFlags7_GetBuffer());
            
            data.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_BFSC / 0.01));

            // The bracket and throttle-stop timers all go in thousandths, which caps each one at
            // 32.767.
            data.Add(Convert.ToInt16(Ajuste.Config.Bracket_PreStagingTimer / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_LaunchDelay / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer1On / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer2Off / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpDown / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpUp / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerSuperBump / 0.001));

            // The intermediate up map is written before the intermediate down map, both with the
            // same encoder.
            data.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up));
            data.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Down));

            // Both timer arrays go unscaled, the compensation timers first, each adding one entry
            // per element.
            for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i]));

            for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++)
                data.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i]));

            // The fixed hard-cut ignition value goes in tenths.
            data.Add(Convert.ToInt16(Ajuste.Config.HardCut_Ign_FixedValue / 0.1));

            // Battery limits go in hundredths, so 12.6 becomes 1260, with a ceiling of 327.67.
            // Temperatures go in tenths, the MAP delta in thousandths, and the RPM delta and
            // temperature time unscaled.
            data.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMin / 0.01));
            data.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMax / 0.01));
            data.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_RPM));
            data.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_MAP / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Min / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Max / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Time));
            data.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Min / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Max / 0.1));

            // The MAF table is written first and its row count after it, so a reader meets the
            // count only after the table data.
            data.Add(MAFTable_GetBuffer());
            data.Add(Convert.ToInt16(Ajuste.Config.MAF_RowQtt));

            // The ETC compensation and the ETC opening limits go in tenths, as does the logger
            // start TPS.
            data.Add(Convert.ToInt16(Ajuste.Config.NoWake_ETC_Comp  / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.ETCMaxTPSOpen_Rev / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode1 / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode2 / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode3 / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.DtLoggerStartTPS / 0.1));

            // Both traction boost values go in thousandths and the forward delay in tenths.
            data.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlAddBoost / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlRemoveBoost / 0.001));
            data.Add(Convert.ToInt16(Ajuste.Config.PWC_ForwardDelay / 0.1));
            // Ten time configurations follow in the same order as the earlier output
            // configurations: solenoids 1 to 8, then PRESS, then ACC. They are all encoded alike.
            data.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1));
            data.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2));
            data.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3));
            data.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4));
            data.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5));
            data.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6));
            data.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7));
            data.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8));
            data.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS));
            data.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC));
            data.Add(AutoGearBox_PWM_GetBuffer());
            // The launch and traction limits go in tenths and are the last values appended.
            data.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinTPS / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinBrakePress / 0.1));
            data.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Torque / 0.1));

            // The buffer is returned as built. This method adds no length header or checksum.
            return data;
        }
    }
}
