/*
 * Serializes the tuning settings held in Ajuste.Config into one ByteArray, as a flat run of Int16
 * values and helper-built blocks with no names, tags or separators between them.
 * Config_V2_GetBuffer walks the settings in a fixed order. It writes each array element by
 * element. It turns each scalar into an integer, usually after dividing by a resolution of 0.1,
 * 0.01 or 0.001, and passes it through Convert.ToInt16. It hands grouped settings to sibling
 * *_GetBuffer methods of the partial class Converter_177 and appends their output in place.
 * Because nothing in the output identifies a field, the sequence of Add calls and the length of
 * every array together define the layout.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177 : IConverter
    {

        /// <summary>
        /// Builds a new ByteArray on each call and has no early exit. If any value does not fit,
        /// the call throws instead of returning a partial buffer: Convert.ToInt16 raises
        /// OverflowException for any result outside -32768..32767, and an array that is null makes
        /// its Length check throw.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            // Starts empty. Items are appended strictly in call order, so each item's position
            // equals the total size of everything added before it.
            ByteArray byteArray = new ByteArray();

            // Arrays are written with no length prefix, and the count comes only from Length. An
            // array of 6 values adds 6 entries, and an empty array adds none. Either way, every
            // later field moves by the difference.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
            {
                // With no division the element is converted as it stands. If it is a double,
                // Convert.ToInt16 rounds to the nearest integer with ties going to the even
                // number, so 2.5 gives 2 and 3.5 gives 4. A value such as 40000 throws
                // OverflowException.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));
            }

            // Same pattern as above, one entry per element, placed right after all of
            // GearRPMDrop_NEW.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
            {
                // Dividing by 0.01 stores hundredths, so 1.23 becomes 123 after rounding. The
                // quotient of a floating division can land a hair below or above the integer, and
                // the rounding in Convert.ToInt16 brings it back. The usable range at this scale
                // is about -327.68..327.67.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));
            }

            for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
            {
                // Dividing by 0.001 stores thousandths, so 2.5 becomes 2500. At this scale Int16
                // only holds about -32.768..32.767, so an element of 33 overflows and aborts the
                // whole buffer.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.001));
            }

            // Written unscaled, one entry per element.
            for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));
            }

            // Unscaled, one entry per element, placed after all GearChangeOutRpm_NEW entries.
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));
            }

            // Unscaled per-element values.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));
            }

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
            {
                // Dividing by 0.1 stores tenths, so -5.5 becomes -55. The range is about
                // -3276.8..3276.7, and negative values fit because Int16 is signed.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));
            }

            // Unscaled per-element values.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));
            }

            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
            {
                // Thousandths per element, for example 1.2 becomes 1200.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));
            }

            // Unscaled per-element values.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));
            }

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
            {
                // Tenths per element, using the same scale as GearCtrl_Cut_Ign_NEW.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));
            }

            // Unscaled per-element values.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));
            }

            // Unscaled per-element values.
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));
            }

            // This ends the opening run of array loops. From here on, single values, helper blocks
            // and further arrays are interleaved.
            for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));
            }

            {
                // The bare braces around a single Add only open an empty scope and change neither
                // the output nor its order. This value is written once, in tenths, so 12.3 becomes
                // 123.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            }

            {
                // Tenths, written directly after BrakePressureOn.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));
            }

            {
                // Whatever ShifterFlags_GetBuffer returns is appended whole at this point.
                // Changing the size of its output shifts the offset of every later item.
                byteArray.Add(ShifterFlags_GetBuffer());
            }

            for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
            {
                // Thousandths per element, so 4.5 becomes 4500. Each element must stay under about
                // 32.767.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));
            }

            {
                // Takes no argument, like ShifterFlags_GetBuffer. Its block sits between the
                // analog volt entries and AutoGearboxFlags_GetBuffer's block.
                byteArray.Add(Shifter_Position_Map_GetBuffer());
            }

            {
                // Appended in place, directly before the ten output configuration blocks.
                byteArray.Add(AutoGearboxFlags_GetBuffer());
            }

            {
                // AutoGearboxOutConfig_GetBuffer encodes ten settings in a fixed sequence: Sol_1
                // through Sol_8, then PRESS, then ACC. Each call encodes only the object it is
                // given, so swapping two of these lines swaps their blocks in the output without
                // any error.
                byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
            }

            {
                byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
            }

            {
                byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
            }

            {
                byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
            }

            {
                byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
            }

            {
                byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
            }

            {
                byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
            }

            {
                byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));
            }

            {
                // PRESS and ACC come after the eight numbered entries, so adding an entry before
                // them moves both blocks.
                byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            }

            {
                byteArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));
            }

            {
                // The Up map is written before the Down map, and both go through the same
                // AutoGearboxOutMap_GetBuffer.
                byteArray.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            }

            {
                byteArray.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));
            }

            // Unscaled per-element values, followed directly by the AutoGearbox_Speed_Min entries.
            for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));
            }

            // Unscaled per-element values.
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));
            }

            {
                // The lockup group mixes scales. Duty-cycle limits are in tenths (35.5 becomes
                // 355), ramps and disable times in thousandths (0.25 becomes 250), and gear, RPM
                // and frequency are unscaled. Changing one divisor changes the stored number for
                // the same setting by that factor.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));
            }

            {
                // Thousandths, so this ramp must stay below about 32.767.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));
            }

            {
                // Unscaled.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            }

            {
                // Temperatures are in tenths, so 85.3 becomes 853 and -10 becomes -100.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));
            }

            {
                // Thousandths, like Lockup_Down_DisTime below.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));
            }

            {
                // LockupFlags_GetBuffer's block sits between Lockup_Brake_RPM and
                // Lockup_Out_Frequency.
                byteArray.Add(LockupFlags_GetBuffer());
            }

            {
                // Unscaled.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));
            }

            {
                // Thousandths, so 0.35 becomes 350.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
            }

            {
                // Unscaled.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            }

            {
                // Tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));
            }

            {
                // The AuxOutFlags5_GetBuffer block is appended here, before the MapOut2 values.
                byteArray.Add(AuxOutFlags5_GetBuffer());
            }

            {
                // HiVal and LoVal are in thousandths, RPM is unscaled, and TPS is in tenths. For
                // example, 1.8, 0.3, 4000 and 20.5 are stored as 1800, 300, 4000 and 205.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));
            }

            {
                // The bracket bump values are in thousandths, so 0.05 becomes 50, and each is
                // capped near 32.767.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));
            }

            {
                // Thousandths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
            }

            {
                // Unscaled, placed between the two thousandths-scaled TwoStep values.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));
            }

            {
                // Thousandths, like Bracket_Opp_Time below.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));
            }

            for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
            {
                // Tenths per element, so 47.5 becomes 475.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));
            }

            {
                // Uses its own encoder, AutoGearboxOutMap_Transb_GetBuffer, rather than the one
                // used for the Up and Down maps.
                byteArray.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));
            }

            {
                // Tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            }

            {
                // Tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));
            }

            for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
            {
                // Unscaled per-element values.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            }

            {
                // Unscaled.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));
            }

            {
                // Tenths, the same scale as Nitro2_PedalingReturnPerc.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));
            }

            {
                // Tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));
            }

            {
                // Unscaled.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            }

            {
                // Tenths, so 60.5 becomes 605.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));
            }

            {
                // Unscaled.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            }

            {
                // Unscaled.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));
            }

            {
                // Both timers are in thousandths and the TPS value is in tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));
            }

            {
                // Tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));
            }

            {
                // These two values are read through the nested AlertasFlags member. The pressure
                // is in thousandths and the temperature in tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));
            }

            {
                // Tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
            }

            {
                // Thousandths, so 2.0 becomes 2000.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));
            }

            {
                // Unscaled.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));
            }

            {
                // The Wstgt2 targets, pressures and gains are in thousandths, so each must stay
                // under about 32.767. TPS values are in tenths, Wstgt2_Off_Delay is in hundredths
                // (1.5 becomes 150), and Wstgt2_Output_Freq is unscaled.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));
            }

            {
                // Thousandths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));
            }

            {
                // Tenths, followed by Wstgt2_Progout_MaxTPS in tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));
            }

            {
                // Hundredths, unlike the thousandths used by the neighbouring targets.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
            }

            {
                // Unscaled, so 50 is stored as 50.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));
            }

            {
                // All three Wstgt2 gains are in thousandths, unlike the TwoStep D gain and the
                // EGate gains, which are unscaled.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));
            }

            {
                // Thousandths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));
            }

            {
                // The Wstgt2Flags_GetBuffer block sits between the bottle pressure and the
                // MapPress limits.
                byteArray.Add(Wstgt2Flags_GetBuffer());
            }

            {
                // Thousandths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
            }

            {
                // Thousandths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));
            }

            for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
            {
                // Thousandths per element, written after the four single Wstgt2 targets.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001));
            }

            {
                // The AuxOutFlags6_GetBuffer block is appended here.
                byteArray.Add(AuxOutFlags6_GetBuffer());
            }

            {
                // The ALS group uses several scales. TPS, ignition, injection and ETC are in
                // tenths. RPM and Ign_Cut are unscaled. Timeout, delay and ramp are in hundredths
                // (2.5 becomes 250). The three targets are in thousandths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));
            }

            {
                // Unscaled.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));
            }

            {
                // Hundredths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));
            }

            {
                // Thousandths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));
            }

            {
                // Hundredths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));
            }

            {
                // Tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));
            }

            {
                // Hundredths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
            }

            {
                // The Gearchgmngr_Flags_GetBuffer block precedes the up-shift arrays.
                byteArray.Add(Gearchgmngr_Flags_GetBuffer());
            }

            // The four up-shift arrays are written as consecutive whole runs, not interleaved by
            // index. Element 0 of the duration array therefore comes after every element of this
            // RPM array.
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i]));
            }

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
            {
                // Thousandths per element.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001));
            }

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
            {
                // Tenths per element.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1));
            }

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
            {
                // Unscaled per-element values.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i]));
            }

            {
                // The delay is in thousandths and the pulse in hundredths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));
            }

            // The down-shift arrays repeat the up-shift layout in the same sequence: RPM,
            // duration, ignition, cut.
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i]));
            }

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
            {
                // Thousandths per element.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] / 0.001));
            }

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
            {
                // Tenths per element.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] / 0.1));
            }

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
            {
                // Unscaled per-element values.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i]));
            }

            {
                // Thousandths, with the pulse that follows in hundredths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));
            }

            {
                // Written unscaled, like _RPM_Max, _TPS_Max and _PwrRed_TPS_Min below, although
                // TPS-style values elsewhere use tenths. If the value is a double, 45.5 rounds to
                // 46.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
            }

            {
                // Thousandths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));
            }

            {
                // The second power reduction stores ignition in tenths, cut unscaled, and duration
                // in thousandths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));
            }

            {
                // The pressure limits are in thousandths and the minimum times in hundredths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));
            }

            {
                // Hundredths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));
            }

            {
                // TPS is in tenths and the timeout in thousandths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));
            }

            {
                // The EGateCtrlFlags_GetBuffer block opens the EGate group.
                byteArray.Add(EGateCtrlFlags_GetBuffer());
            }

            {
                // Idle TPS is in tenths and idle position in hundredths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01));
            }

            {
                // The EGate targets are in thousandths, so 1.2 becomes 1200.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Single / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Burnout / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ALS / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01));
            }

            {
                // EGate2 repeats EGate1's five-value layout.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01));
            }

            {
                // Unscaled map-loop gains.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));
            }

            {
                // Tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));
            }

            {
                // Thousandths, written directly before the per-element fast targets.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));
            }

            for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
            {
                // Thousandths per element.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] / 0.001));
            }

            {
                // Hundredths, while the next three values are unscaled.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));
            }

            {
                // RPM is unscaled, MAP is in thousandths, and TPS is in tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1));
            }

            {
                // Unscaled.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.TacoPwmPulses));
            }

            for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
            {
                // Tenths per element.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ExtIgn_Position[i] / 0.1));
            }

            {
                // Unscaled, as is the RPM minimum that follows.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EgateControlReactionAdv_Value));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value));
            }

            {
                // Tenths, followed by the MAP minimum in thousandths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value / 0.001));
            }

            {
                // The AlertOutputEnable_GetBuffer block is appended here.
                byteArray.Add(AlertOutputEnable_GetBuffer());
            }

            {
                // Tenths, so 60.5 becomes 605, with a limit near 3276.7.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.FuelTankCapacity_Value / 0.1));
            }

            {
                // The EngineFlags2_GetBuffer block sits between the tank capacity and the fuel
                // calculation values.
                byteArray.Add(EngineFlags2_GetBuffer());
            }

            {
                // Thousandths, so 0.745 becomes 745.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Consu_Factor / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Fuel_Density / 0.001));
            }

            {
                // The AuxOutFlags7_GetBuffer block is appended here.
                byteArray.Add(AuxOutFlags7_GetBuffer());
            }

            {
                // Hundredths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_BFSC / 0.01));
            }

            {
                // The pre-staging and throttle-stop timers are all in thousandths, so each is
                // capped near 32.767.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_PreStagingTimer / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_LaunchDelay / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer1On / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer2Off / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpDown / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpUp / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerSuperBump / 0.001));
            }

            {
                // The Up intermediate map precedes the Down intermediate map, and both go through
                // AutoGearboxOutIntermMap_GetBuffer.
                byteArray.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up));
            }

            {
                byteArray.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Down));
            }

            for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++)
            {
                // Unscaled per-element values.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i]));
            }

            for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++)
            {
                // Unscaled per-element values.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i]));
            }

            {
                // Tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.HardCut_Ign_FixedValue / 0.1));
            }

            {
                // Battery voltage limits are in hundredths, so 13.8 becomes 1380.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMin / 0.01));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMax / 0.01));
            }

            {
                // The RPM delta is unscaled and the MAP delta is in thousandths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_RPM));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_MAP / 0.001));
            }

            {
                // The temperature limits are in tenths, and the time value is unscaled.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Min / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Max / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Time));
            }

            {
                // Tenths, followed by the air maximum in tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Min / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Max / 0.1));
            }

            {
                // MAFTable_GetBuffer's block is written first, and MAF_RowQtt follows it as a
                // plain unscaled value.
                byteArray.Add(MAFTable_GetBuffer());
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.MAF_RowQtt));
            }

            {
                // This and the ETC opening limits below are in tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.NoWake_ETC_Comp / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ETCMaxTPSOpen_Rev / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode1 / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode2 / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode3 / 0.1));
            }

            {
                // Tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.DtLoggerStartTPS / 0.1));
            }

            {
                // Both traction boost values are in thousandths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlAddBoost / 0.001));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlRemoveBoost / 0.001));
            }

            {
                // Tenths.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.PWC_ForwardDelay / 0.1));
            }

            {
                // The ten time configurations follow the same sequence as the
                // AutoGearboxOutConfig_GetBuffer group: Sol_1 to Sol_8, then PRESS, then ACC.
                byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1));
            }

            {
                byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2));
            }

            {
                byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3));
            }

            {
                byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4));
            }

            {
                byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5));
            }

            {
                byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6));
            }

            {
                byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7));
            }

            {
                byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8));
            }

            {
                byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS));
            }

            {
                byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC));
            }

            {
                // The AutoGearBox_PWM_GetBuffer block precedes the launch control values.
                byteArray.Add(AutoGearBox_PWM_GetBuffer());
            }

            {
                // Tenths, the same scale as the brake pressure below.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinTPS / 0.1));
            }

            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinBrakePress / 0.1));
            }

            {
                // Tenths. Appending new settings after this line is the only change that leaves
                // every existing position intact.
                byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Torque / 0.1));
            }

            // Returns the filled buffer. Its size is not checked, so it varies with the array
            // lengths and helper outputs at call time.
            return byteArray;
        }
    }
}
