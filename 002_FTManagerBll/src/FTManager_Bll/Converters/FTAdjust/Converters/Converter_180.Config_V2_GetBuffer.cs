/*
 * Serializes the tuning held in Ajuste.Config into one flat ByteArray of 16-bit values, appended
 * in a fixed order that makes up the layout of the transmitted block. Each fractional setting is
 * divided by its resolution (0.1, 0.01 or 0.001) and rounded to a short by Convert.ToInt16, while
 * whole-number settings go through unscaled. Array settings are written element by element in
 * index order. Flag sets, maps and solenoid configurations come from sibling *_GetBuffer helpers,
 * whose output is appended inline at its place in the sequence. Each call starts from a new, empty
 * buffer, so nothing carries over between calls.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {
        #region Public Properties
        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Returns the configuration block as one ByteArray. The position of every value is set
        /// only by the order of the Add calls below, so inserting, removing or reordering a line,
        /// or changing the length of any array walked by a loop, moves every value after it. The
        /// receiving side reads by position, so it must expect the same change. Any Convert.ToInt16
        /// that throws OverflowException aborts the whole method, and no partial buffer is
        /// returned.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            // Local accumulator. Every value and helper buffer is appended to it in sequence, and
            // it is returned unchanged at the end.
            ByteArray mXmitBuffer = new ByteArray();
            // Gear Change
            for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
            {
                // Whole-number gear values are converted without scaling. Convert.ToInt16 throws
                // OverflowException for anything outside -32768..32767, for example an RPM of
                // 40000.
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));
            }
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
            {
                // Division by 0.01 stores hundredths, so a ratio of 1.23 becomes 123. The quotient
                // is a double, and Convert.ToInt16 rounds it to the nearest integer, which absorbs
                // binary error such as 122.99999999999999 and still gives 123. The largest ratio
                // that fits is about 327.67.
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));
            }
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
            {
                // Thousandths: 2.5 becomes 2500. The highest level that fits a short is 32.767,
                // and anything above it throws OverflowException.
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.001));
            }
            for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));
            }
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));
            }
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));
            }
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
            {
                // Tenths, so an ignition value of -4.5 becomes -45. Negative values keep their
                // sign in the signed short.
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));
            }
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));
            }
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));
            }
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));
            }
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));
            }
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));
            }
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));
            }
            // Unlike the neighbouring *_NEW arrays, this map is sent unscaled. Its length sets how
            // many values land before the brake pressure pair that follows.
            for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));
            }

            // Brake Pressure
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            // Brake pressures are sent in tenths, so 12.3 becomes 123. On stays immediately before
            // Off, and the pair must keep that order.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));

            // Shifter Flags
            mXmitBuffer.Add(ShifterFlags_GetBuffer());
            // Shifter voltages are sent in thousandths, so 4.75 V becomes 4750. The flag buffer
            // added just above sits before them, and the position map buffer comes right after.
            for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));
            }
            mXmitBuffer.Add(Shifter_Position_Map_GetBuffer());

            // Auto Gear Box
            mXmitBuffer.Add(AutoGearboxFlags_GetBuffer());
            // Each solenoid output configuration is encoded by the same helper. The eight numbered
            // solenoids come first, in order 1 to 8, then PRESS, then ACC. Swapping two arguments
            // would swap their slots in the block.
            mXmitBuffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
            mXmitBuffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
            mXmitBuffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
            mXmitBuffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
            mXmitBuffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
            mXmitBuffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
            mXmitBuffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
            mXmitBuffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));
            mXmitBuffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            mXmitBuffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));

            // The upshift map precedes the downshift map. Both are encoded by the same helper, so
            // they have the same shape in the buffer.
            mXmitBuffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            mXmitBuffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));
            // The per-gear RPM limits are followed by the per-gear minimum speeds. Both are sent
            // unscaled, one short per element.
            for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));
            }
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));
            }

            // Lockup
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
            // Duty-cycle limits are sent in tenths, so 35.5 becomes 355.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));
            // Ramps, like the lockup disable times below, are sent in thousandths. At that
            // resolution a value above 32.767 overflows the short.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));
            // The lockup flag buffer closes the lockup group. The scalar values that follow come
            // after it in the layout.
            mXmitBuffer.Add(LockupFlags_GetBuffer());

            // Frequency is sent as a whole number. If the setting holds a fraction,
            // Convert.ToInt16 rounds it to the nearest integer rather than truncating.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));

            // Sent in tenths and followed directly by the fifth auxiliary output flag buffer.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));
            mXmitBuffer.Add(AuxOutFlags5_GetBuffer());

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));

            // The three bump values and, further down, the bracket timers are all in thousandths:
            // 0.25 becomes 250.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));

            // The second two-step stage: launch delay in thousandths, cut RPM unscaled, then the
            // cut time in thousandths.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));

            // PWM duties are sent in tenths, so 62.5 becomes 625. The transmission-brake map
            // helper output follows immediately after the last element.
            for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));
            }
            mXmitBuffer.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));
            // Maximum downshift speeds, one unscaled short per element. The array length decides
            // where the two-step gains start.
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));
            }
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            // The temperature threshold is sent in tenths, so 85.5 becomes 855. The initial delay
            // just above is unscaled.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));

            // Both alert thresholds are read from the AlertasFlags sub-object, not directly from
            // Config. The vacuum pressure is in thousandths and the overheat value in tenths.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));

            // Sent unscaled. It sits between the two P2P values and the second wastegate group.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));

            // The second wastegate group begins here. Pressure-like targets are in thousandths and
            // TPS values in tenths.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));
            // Sent in hundredths, so a delay of 1.5 becomes 150.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));
            // The second wastegate flag buffer sits after the CO2 bottle pressure and before the
            // two maximum MAP pressures.
            mXmitBuffer.Add(Wstgt2Flags_GetBuffer());

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));
            // Per-gear fast targets, in thousandths, one per element. This loop ends the second
            // wastegate section before the sixth auxiliary flag buffer.
            for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001));
            }

            // The sixth auxiliary flag buffer opens the ALS block. The ALS block mixes tenths for
            // TPS, timing, compensation and opening, whole numbers for RPM and cut, and hundredths
            // for the timeout, delay and ramp time.
            mXmitBuffer.Add(AuxOutFlags6_GetBuffer());
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));
            // Hundredths: 2.5 becomes 250, and the largest value that fits is 327.67.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
            // The gear change manager flags come first in its group. The upshift arrays follow,
            // then the downshift ones in the same order.
            mXmitBuffer.Add(Gearchgmngr_Flags_GetBuffer());
            // Upshift RPM per gear is unscaled. The duration, ignition and cut arrays that follow
            // use thousandths, tenths and no scaling, respectively.
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i]));
            }
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001));
            }
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1));
            }
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i]));
            }
            // Delay in thousandths and output pulse in hundredths. Both close the upshift part of
            // the gear change manager group.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));
            // The downshift arrays mirror the upshift arrays in order and scaling, so the two
            // halves keep the same internal shape.
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i]));
            }
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] / 0.001));
            }
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] / 0.1));
            }
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i]));
            }
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));
            // ETC opening is sent unscaled, while the timeout on the next line is in thousandths.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
            // The second power reduction duration, in thousandths, is the last downshift setting
            // before the air compressor values.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));

            // Compressor pressures are in thousandths and minimum on/off times in hundredths. The
            // two downshift schedule values appended after them come before the electronic gate
            // group.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));

            // The electronic gate flag buffer leads its group. The idle position in hundredths and
            // the targets in thousandths follow.
            mXmitBuffer.Add(EGateCtrlFlags_GetBuffer());
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Single / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Burnout / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ALS / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq));
            // Gate position PID gains for gate 1 and gate 2, and the map gains, are all sent
            // unscaled. Any fractional part is rounded to the nearest integer.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));
            // Dead band is sent in hundredths, so 0.75 becomes 75. The gate 2 block below repeats
            // the gate 1 sequence: frequency, P, I, D, dead band.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01));
            // Map-based PID gains, unscaled, followed by the overheat alert threshold in tenths.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));
            // Per-gear fast targets in thousandths, one per element. The offset value in
            // hundredths follows after the last element.
            for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] / 0.001));
            }

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));
            // The init percent, integral wind-up and D dead band values are sent unscaled, with
            // any fraction rounded away.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));

            // The external control thresholds use the usual units: RPM whole, MAP in thousandths,
            // TPS in tenths.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.TacoPwmPulses));
            // Ignition positions are sent in tenths, so 12.5 becomes 125. The gate reaction and
            // preload thresholds follow right after the last element.
            for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ExtIgn_Position[i] / 0.1));
            }
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlReactionAdv_Value));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value / 0.001));
            // The alert output enable buffer ends the gate preload group, before the fuel tank
            // capacity.
            mXmitBuffer.Add(AlertOutputEnable_GetBuffer());

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.FuelTankCapacity_Value / 0.1));
            mXmitBuffer.Add(EngineFlags2_GetBuffer());
            // Consumption factor and fuel density are in thousandths, so a density of 0.745
            // becomes 745. The seventh auxiliary flag buffer sits between them and the BFSC value
            // in hundredths.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Consu_Factor / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Fuel_Density / 0.001));
            mXmitBuffer.Add(AuxOutFlags7_GetBuffer());
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_BFSC / 0.01));

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_PreStagingTimer / 0.001));

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_LaunchDelay / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer1On / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer2Off / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpDown / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpUp / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerSuperBump / 0.001));

            // Intermediate upshift then downshift maps, from the same helper, followed by the
            // per-gear compensation and detection timers, which are unscaled.
            mXmitBuffer.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up));
            mXmitBuffer.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Down));
            // The timer arrays are sent as raw whole numbers, unlike the thousandths used for the
            // other gearbox timers above.
            for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i]));
            }
            for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++)
            {
                mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i]));
            }

            // The fixed hard-cut ignition value is in tenths. The battery voltage limits below are
            // in hundredths, so 14.4 V becomes 1440.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.HardCut_Ign_FixedValue / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMin / 0.01));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMax / 0.01));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_RPM));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_MAP / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Min / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Max / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Time));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Min / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Max / 0.1));
            // The MAF table buffer is followed by its row count. The count comes after the table,
            // not before it.
            mXmitBuffer.Add(MAFTable_GetBuffer());
            // Sent unscaled, so the receiver gets the count as a plain integer.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.MAF_RowQtt));

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.NoWake_ETC_Comp / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ETCMaxTPSOpen_Rev / 0.1));

            // The three mode limits and the data logger start TPS are in tenths, so 100 % becomes
            // 1000.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode1 / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode2 / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode3 / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.DtLoggerStartTPS / 0.1));

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlAddBoost / 0.001));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlRemoveBoost / 0.001));

            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.PWC_ForwardDelay / 0.1));

            // Timing configurations for the ten solenoid outputs, in the same order as the earlier
            // configuration calls: 1 to 8, PRESS, ACC. The PWM buffer follows right after them.
            mXmitBuffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1));
            mXmitBuffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2));
            mXmitBuffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3));
            mXmitBuffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4));
            mXmitBuffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5));
            mXmitBuffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6));
            mXmitBuffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7));
            mXmitBuffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8));
            mXmitBuffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS));
            mXmitBuffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC));
            // The gearbox PWM buffer precedes the final launch and traction values.
            mXmitBuffer.Add(AutoGearBox_PWM_GetBuffer());

            // Minimum TPS and brake pressure in tenths, and traction torque in tenths. These three
            // are the last values in the block.
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinTPS / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinBrakePress / 0.1));
            mXmitBuffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Torque / 0.1));

            // The finished buffer. Its size depends on every array length and every helper buffer,
            // so it varies whenever any of those change.
            return mXmitBuffer;
        }
        #endregion Private Methods
    }
}
