/*
 * Serializes the transmission, shifter, torque-converter lockup, boost, anti-lag and gear-change
 * settings held in Ajuste.Config into one ByteArray by appending values in a fixed sequence.
 * Config_V2_GetBuffer walks the configuration and calls the private helpers at their slots. Each
 * helper builds its own ByteArray, which is then appended whole. Numeric settings are divided by a
 * resolution step (0.1, 0.01 or 0.001) and converted to Int16, and boolean settings are packed
 * into BitArrays that BitMisc.FromReverseBitArray turns into bytes. No value carries a tag, so a
 * field's position depends only on the order of the Add calls and on the lengths of the
 * configuration arrays.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    #region Using
    using System;
    using System.Collections;

    using FTManager_Bll.FTAdjust;
    using FTManager_Bll.Util;
    using FTManager_Bll.FTAdjust.Configuration;
    using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
    #endregion

    public partial class Converter_163 : IConverter
    {
        #region Config

        /// <summary>
        /// Builds the whole configuration block. Each Add appends at the end, so moving, inserting
        /// or removing any line shifts every value after it. The same happens if a configuration
        /// array changes length, because each loop writes one Int16 per element and an empty array
        /// writes nothing.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            // Values with no divisor are passed to Convert.ToInt16 as they are. A fractional
            // double is rounded to the nearest integer, with ties going to the even value, and
            // anything outside -32768..32767 throws OverflowException.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));

            // Dividing by 0.01 stores hundredths. A ratio of 3.55 becomes about 354.99999 in
            // floating point, and Convert.ToInt16 rounds that to 355 rather than truncating it to
            // 354.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));

            for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.01));

            for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));

            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));

            // Dividing by 0.1 stores tenths, and the sign is kept: -2.5 becomes -25. Values beyond
            // ±3276.7 overflow the Int16 range and throw.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));

            // Thousandths leave the least headroom: 1.2 becomes 1200, and any value above 32.767
            // throws OverflowException while the buffer is being built.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));

            for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));

            // This array is written without scaling, like the RPM and cut arrays above.
            for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));

            // The on and off thresholds are written as a pair in that order, each in tenths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));

            // The shifter flag word sits between the brake pressures and the analog voltage table,
            // so the helper's output length directly sets the offset of everything that follows.
            byteArray.Add(ShifterFlags_GetBuffer());

            // Voltages are stored in thousandths: 2.5 V becomes 2500.
            for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));

            // One packed entry is appended per position-map item, so the map's item count sets the
            // offset of the later fields.
            byteArray.Add(Shifter_Position_Map_GetBuffer());

            byteArray.Add(AutoGearboxFlags_GetBuffer());

            #region Outs

            // Writes ten output records in a fixed order: solenoids 1 to 8, then PRESS, then ACC.
            // Each record holds its flag bytes followed by frequency and ramp time, so swapping
            // two lines swaps their slots.
            byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
            byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
            byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
            byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
            byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
            byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
            byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
            byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));
            byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));

            // The upshift map is written before the downshift map, one packed entry per map item.
            byteArray.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            byteArray.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

            #endregion

            // These are per-element arrays written unscaled, so their lengths also move every
            // later field.
            for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));

            for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));

            // Duty-cycle limits are stored in tenths, minimum first.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));

            // Ramp times are stored in thousandths: 0.25 becomes 250.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));

            // The minimum gear is written as an integer, while the temperatures that follow are in
            // tenths: 85.5 becomes 855.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));

            // The lockup flag word is placed after the brake RPM and before the output frequency.
            byteArray.Add(LockupFlags_GetBuffer());

            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));

            // The packed auxiliary output flags are appended at this slot, ahead of the MapOut2
            // values.
            byteArray.Add(AuxOutFlags5_GetBuffer());

            byteArray.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));
            // The second two-step group combines a delay in thousandths with an unscaled RPM and a
            // time in thousandths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));

            //Sol PWM
            for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));

            // Transbrake solenoid states are appended here, one packed entry per item, using the
            // same bit layout as the up and down maps.
            byteArray.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));

            // The idle correction and the PWM window are both stored in tenths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));

            for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));

            //TC PID NEW
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));

            //Nitrous
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            // Both nitrous stages are written in tenths, stage 1 first.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));

            //LineLock
            byteArray.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));

            // The initial delay is written unscaled, and the temperature threshold that follows is
            // in tenths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));


            // The button RPM and timeout are written as whole values with no scaling.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));

            //Maior Desempenho
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            // Timers are in thousandths and the TPS threshold is in tenths, matching the
            // minimum-timer value just before.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));

            //Alertas
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));
            // The alert values come from the nested AlertasFlags object, not directly from Config.
            // The vacuum loss is in thousandths and the overheat value is in tenths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));

            //Pedal 2 Pedal
            byteArray.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
            // The opening is in tenths and the timeout is in thousandths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));

            //Proteção fast
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));

            //WSTGT2
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));
            // Second wastegate group. Pressure targets are generally in thousandths, TPS limits in
            // tenths, the off delay in hundredths and the output frequency unscaled.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));
            // The packed wastegate 2 flag word falls inside this group, between the CO2 bottle
            // pressure and the maximum MAP values.
            byteArray.Add(Wstgt2Flags_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));
            // The per-gear wastegate 2 targets end the group, one entry per element, in
            // thousandths.
            for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001));

            //ALS
            byteArray.Add(AuxOutFlags6_GetBuffer());
            // These follow the packed auxiliary flags. The ignition cut is unscaled, while timing,
            // injection compensation and ETC opening are in tenths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));
            // Timeout, delay and ramp time use hundredths: 1.5 becomes 150.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));

            //GEARCHGMNGR
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
            // The gear-change manager flag word comes after the lock time and before the per-gear
            // tables.
            byteArray.Add(Gearchgmngr_Flags_GetBuffer());
            // The upshift tables are written as four arrays in sequence, each with its own length
            // and scaling: RPM unscaled, duration in thousandths, ignition in tenths, cut
            // unscaled.
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i]));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i]));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));

            // The downshift side repeats the upshift layout and then adds ETC, RPM and TPS limits
            // and a second power-reduction set.
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i]));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i]));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));
            // ETC opening and the TPS limits here are written without the 0.1 scaling used for TPS
            // values elsewhere in this method.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));

            //AirSusp
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));
            // Compressor pressures are in thousandths and the minimum on and off times are in
            // hundredths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));

            //GEARCHGMNGR_DN_SCHEDULE
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
            // The downshift schedule pair is the last field written. Its TPS is in tenths and its
            // timeout in thousandths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));

            // The caller gets the accumulated buffer.
            return byteArray;
        }

        #region Sub-functions

        /// <summary>
        /// Packs the shifter mode and the shifter enable and inversion flags into one bit array.
        /// Unlike the other flag helpers, it starts from 32 bits, and bits 16 to 31 stay false.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            // All bits start false, so any position not set below is written as zero.
            BitArray BitArray_ = new BitArray(32, false);

            #region Bit 0 and 1

            // Converts the mode to Int16 and wraps it in a one-int BitArray, whose index 0 is the
            // least significant bit of that value.
            BitArray bitArray2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });

            // The two low mode bits are written swapped. Mode 1 (binary 01) sets bit 1 and clears
            // bit 0, and mode 2 (binary 10) sets bit 0. Any higher mode bits are dropped.
            BitArray_.Set(0, bitArray2[1]);
            BitArray_.Set(1, bitArray2[0]);

            #endregion

            // Bits 2 to 10 are the position enables and bits 11 to 15 are the input inversion
            // flags.
            BitArray_.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
            BitArray_.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
            BitArray_.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
            BitArray_.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
            BitArray_.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
            BitArray_.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
            BitArray_.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
            BitArray_.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
            BitArray_.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
            BitArray_.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            BitArray_.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            BitArray_.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            BitArray_.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            BitArray_.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);

            // BitMisc.FromReverseBitArray produces the bytes that are appended. The bit positions
            // chosen here are what it receives.
            byte[] bytes = BitMisc.FromReverseBitArray(BitArray_);
            byteArray.Add(bytes);

            return byteArray;
        }

        /// <summary>
        /// Writes one packed entry per item of the shifter position map, in item order.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // A fresh array is created for each item, so one item's sensor bits never carry
                // over into the next.
                BitArray BitArray_ = new BitArray(16, false);
                BitArray_.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                BitArray_.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                BitArray_.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                // Only bits 0 to 3 carry sensor states, and bits 4 to 15 remain false.
                BitArray_.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

                byte[] bytes = BitMisc.FromReverseBitArray(BitArray_);
                byteArray.Add(bytes);
            }
            return byteArray;
        }

        /// <summary>
        /// Packs the auto-gearbox options into bits 0 to 4 of a 16-bit array.
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray BitArray_ = new BitArray(16, false);

            BitArray_.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            BitArray_.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            BitArray_.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);

            #region Bits 3 and 4
            // Bit 3 takes only what BitMisc.GetBit returns for position 0 of Drive1to4_Mode, so
            // any other bits of that mode are not written.
            BitArray_.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            BitArray_.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);
            #endregion

            byte[] bytes = BitMisc.FromReverseBitArray(BitArray_);
            byteArray.Add(bytes);

            return byteArray;
        }

        /// <summary>
        /// Writes one output record: its flag bytes, then frequency unscaled, then ramp time in
        /// thousandths. Config_V2_GetBuffer calls it once for each of the ten outputs.
        /// </summary>
        private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
        {
            ByteArray byteArray = new ByteArray();
            BitArray BitArray_ = new BitArray(16, false);

            // Only bits 0 (enabled) and 1 (inverted) are used.
            BitArray_.Set(0, autoGearboxOut.Enabled);
            BitArray_.Set(1, autoGearboxOut.Inverted);

            byte[] bytes = BitMisc.FromReverseBitArray(BitArray_);
            byteArray.Add(bytes);

            byteArray.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            // A ramp time of 0.05 becomes 50, and anything above 32.767 throws OverflowException.
            byteArray.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));

            return byteArray;
        }

        /// <summary>
        /// Writes one packed entry per map item, with solenoids 1 to 8 in bits 0 to 7.
        /// </summary>
        private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
        {
            ByteArray byteArray = new ByteArray();
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray BitArray_ = new BitArray(16, false);
                BitArray_.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                BitArray_.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                BitArray_.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                BitArray_.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                BitArray_.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                BitArray_.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                BitArray_.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                BitArray_.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                byte[] bytes = BitMisc.FromReverseBitArray(BitArray_);
                byteArray.Add(bytes);
            }
            return byteArray;
        }

        /// <summary>
        /// Uses the same bit layout as AutoGearboxOutMap_GetBuffer but reads from the transbrake
        /// map type.
        /// </summary>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            ByteArray byteArray = new ByteArray();
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                BitArray BitArray_ = new BitArray(16, false);
                BitArray_.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                BitArray_.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                BitArray_.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                BitArray_.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                BitArray_.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                BitArray_.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                BitArray_.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                BitArray_.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);

                byte[] bytes = BitMisc.FromReverseBitArray(BitArray_);
                byteArray.Add(bytes);
            }
            return byteArray;
        }

        /// <summary>
        /// Packs the lockup enable, output inversion and lockup-on-brake options into bits 0 to 2
        /// of a 16-bit array.
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray BitArray_ = new BitArray(16, false);

            BitArray_.Set(0, Ajuste.Config.LockupFlags.Enabled);
            BitArray_.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            BitArray_.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);

            byte[] bytes = BitMisc.FromReverseBitArray(BitArray_);
            byteArray.Add(bytes);

            return byteArray;
        }

        #endregion

        #endregion
    }
}
