/*
 * Turns the settings in Ajuste.Config into one flat ByteArray. Config_V2_GetBuffer reads each
 * setting in a fixed order, divides decimal values by their resolution (0.1, 0.01 or 0.001),
 * rounds them with Convert.ToInt16 and appends the resulting 16-bit integers. Some settings are
 * passed to _GetBuffer helpers instead, and their output is appended at a fixed point in the same
 * sequence; the three helpers defined here pack boolean options into bit fields. Nothing in this
 * file assigns to Ajuste.Config, so it must be filled in before the call. Because each value's
 * position comes only from the order of the Add calls and the lengths of the arrays, the sequence
 * itself is the layout of the block.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_171 : IConverter
    {

        /// <summary>
        /// The result carries no header, tags or counts. Where a value lands depends only on the
        /// Add calls before it and on each looped array's Length. Inserting, removing or reordering
        /// a line, or changing an array's size, moves every value after it.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            // A new buffer is created on every call, so repeated calls never add to an earlier
            // result.
            var buffer = new ByteArray();
            // Each loop appends one value per element, so an empty array adds nothing and a null
            // one throws NullReferenceException when Length is read. Arrays are written whole, one
            // after another, never interleaved by index.
            for (var i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
            {
                // Values with no divisor are written at scale 1. Convert.ToInt16 rounds any
                // fractional part to the nearest integer, sending a midpoint to the even neighbour
                // (12.5 gives 12, 13.5 gives 14). It throws OverflowException outside -32768 to
                // 32767.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
            {
                // Dividing by 0.01 stores hundredths, so 1.25 becomes 125. Floating-point division
                // can land just below the whole number; Convert.ToInt16 rounds that back to 125,
                // where a plain (short) cast would cut it to 124.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));
            }

            for (var i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
            {
                // Dividing by 0.001 stores thousandths, so 2.5 becomes 2500. The scaled value must
                // fit Int16, so an input above about 32.767 makes Convert.ToInt16 throw
                // OverflowException.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.001));
            }

            for (var i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));
            }

            // 1.7.0 от 0 до 12,7 Escala: x0,1
            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
            {
                // Tenths: 3.7 becomes 37. Int16 is signed, so negative inputs stay negative and
                // -2.0 becomes -20.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));
            }

            // 1.7.0 от 0 до 255 Escala: x1
            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
            {
                // Thousandths, like GearAnalogLevels_NEW above, so 1.2 becomes 1200.
                buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));
            }

            // 1 . 7 . 0 de 0 a 65535 ms Escala: x1
            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));
            }

            // 1.7.0 от 0 до 12,7 Escala: x0,1
            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));
            }

            // 1.7.0 от 0 до 255 Escala: x1
            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));
            }

            // 1.7.0 от 0 до 255 Escala: x1
            for (var i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));
            }

            // 1.7.0 от 0 до 15 Escala: x1
            for (var i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));
            }

            // 1.7.0 от 0,0 до 25,5 Escala: x0,1
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));

            // 1.7.0 от 0,0 до 25,5 Escala: x0,1
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));

            // The shifter option bits go here, between BrakePressureOff and the
            // Shifter_Analog_Volts table; ShifterFlags_GetBuffer below builds them.
            buffer.Add(ShifterFlags_GetBuffer());

            // 1.7.0 от 0,000 до 65,535 Escala: x0,001
            for (var i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
            {
                // One thousandths entry per element: 1.25 becomes 1250.
                buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));
            }

            // Appends one packed group per Shifter_Position_Map item, so the size of this part
            // follows Items.Length.
            buffer.Add(Shifter_Position_Map_GetBuffer());

            // 1.5 от 0 до 65535
            buffer.Add(AutoGearboxFlags_GetBuffer());

            // 1.5 от 0 до 65535
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));

            // 1.5 от 0 до 65535
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));

            // 1.5 от 0 до 65535
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));

            // 1.5 от 0 до 65535
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));

            // 1.5 от 0 до 65535
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));

            // 1.5 от 0 до 65535
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));

            // 1.5 от 0 до 65535
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));

            // 1.5 от 0 до 65535
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));

            // PRESS and ACC use the same helper as the eight Sol entries and come right after
            // Sol_8.
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));

            // The Up map is appended before the Down map; swapping these two lines swaps the two
            // tables in the block.
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));


            // AutoGearbox_RPM_Max is written in full before AutoGearbox_Speed_Min starts, and both
            // use scale 1.
            for (var i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));
            }

            for (var i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));
            }

            // Tenths: 12.5 becomes 125.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));

            // 1.9.0 from 0,0% to 100% Escala: x0,1
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));

            // 1.9.0 from 0.000 to 65.535
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));

            // 1.9.0 from 0.000 to 65.535
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));

            // Written at scale 1, unlike the lockup values around it.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));

            // 1.9.0 from 0.0°C to 255.0 °C
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));

            // 1.9.0 from 0.0°C to 255.0 °C
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));

            // 1.9.0 from 0.0°C to 255.0 °C  desabilitado em -25.6
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));

            // Thousandths: 0.25 becomes 250. Lockup_Down_DisTime follows at the same scale.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));


            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));

            // 1.9.0 from 0 to 65535
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));

            // 1.9.0 from 0 to 65535
            buffer.Add(LockupFlags_GetBuffer());

            // 1.9.0 from 0 to 200 Hz
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));

            // Thousandths: 0.3 becomes 300.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));

            // 1.9.0
            buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));

            // 1.9.0
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));

            // 1.9.0 from 0.0 BAR to 25.5 BAR
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));

            // The bits from AuxOutFlags5_GetBuffer sit between AutoGearbox_2step_OilPress_Ctrl and
            // the MapOut2 values.
            buffer.Add(AuxOutFlags5_GetBuffer());

            // Thousandths. The high value comes before the low value, and MapOut2_RPM and
            // MapOut2_TPS follow.
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));

            // 1.9.0 from 0 to 65535
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));

            // 1.8.5 from 0.0 to 100.0%
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));

            // 1.8.5 from 0.000s to 65.535s
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));

            // 1.8.5 from 0.000s to 65.535s
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));

            // 1.8.5 from 0.000s to 65.535s
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));

            // 1.8.5 From 0.000s to 65.535s
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));

            // 1.8.5 From 0 to 65.535RPM
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));

            // 1.8.5 from 0.000s to 65.535s
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));

            // 1.8.5 From 0 to 65.535
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));

            // Thousandths, like Bracket_Self_Time before it; the Shifter_PWM_Duty table follows.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));

            // One tenths entry per element: 45.5 becomes 455.
            for (var i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
            {
                // 1.9.9 Range 0.0% à 100.0% (Scale 0.1)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));
            }

            // 1.9.9 From 0 to 15
            buffer.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));


            // Tenths and signed: -1.5 becomes -15.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));

            // Each element is written at scale 1.
            for (var i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));
            }

            // 1.9.9 from 0.000 to 65.535
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));

            // 1.9.9 from 0.000 to 65.535
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));

            // 1.9.9 From 0.0 to 100.0%
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));

            // 1.9.9 From 0.0 to 100.0%
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));

            // 1.9.9 from 0.0 to 100.0%
            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));

            // 1.9.9 from 0 to 65.535
            buffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));

            // 1.9.9 from 0.0 to 25.5°C
            buffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));

            // Written at scale 1, like Starter_Btn_Timeout after it.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));

            // 1.9.9 from 0.000/ms to 65.535/ms
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));

            // 1.9.9 from 0.000/ms to 65.535/ms
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));

            // 1.9.9 from 0.0/% to 100.0/%
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));

            // 1.9.9 from 0.0/% to 100.0/%
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));

            // 1.9.9 from 0.000 to 65.535
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));

            // 1.9.9 from 0.0 to 100.0%
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));

            // Tenths: 35.0 becomes 350.
            buffer.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));

            // Thousandths: 1.5 becomes 1500.
            buffer.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));

            // The Wstgt2 fields that follow use different scales: most use thousandths, the TPS
            // fields use tenths, Wstgt2_Off_Delay uses hundredths and Wstgt2_Output_Freq uses
            // none.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));

            // Hundredths: 0.75 becomes 75.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));

            // No divisor, so the value is written as entered, rounded to a whole number if it has
            // a fraction.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));

            // Wstgt2 flag bits sit after Wstgt2_Co2Bottle_Press and before the two Max_MapPress
            // values.
            buffer.Add(Wstgt2Flags_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));

            // One thousandths entry per element, placed after Wstgt2_Target_PreLaunch.
            for (var i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001));
            }

            // AuxOutFlags6 bits come just before the ALS values.
            buffer.Add(AuxOutFlags6_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));

            // Tenths and signed: -5.0 becomes -50.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));

            // Scale 1, unlike ALS_Ign_Timing just before it.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));

            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));

            // Hundredths: 2.5 becomes 250. ALS_Delay and ALS_Ramp_Time use the same scale.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));

            // Thousandths: 0.85 becomes 850, with rounding absorbing any floating-point shortfall.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));

            // Tenths. This value closes the ALS run, and the Gearchgmngr values start after it.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));

            // 1.9.9 from 0.00 to 655.35 ms Converter LSB/MSB x0,01
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));

            // Gearchgmngr flag bits come after Gearchgmngr_Lock_Time and before the UP tables.
            buffer.Add(Gearchgmngr_Flags_GetBuffer());

            // 1.9.9 from 0 to 65.535 RPM
            for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
            {
                // The UP part is four arrays in turn (RPM, duration, ignition, cut), each at its
                // own scale, then the single Delay and Out_Pulse values.
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i]));
            }

            // 1.9.9 from 0.000 to 65.535 s
            for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
            {
                // Thousandths per element: 0.12 becomes 120.
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001));
            }

            // 1.9.9 from 0.0 to 25.5 degrees
            for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1));
            }

            // 1.9.9 from 0 to 255
            for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i]));
            }

            // 1.9.9 LSB/MSB
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));

            // 1.9.9
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));

            // 1.9.9 from 0 to 65535 RPM
            for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
            {
                // The DN part repeats the UP layout in the same order and scales. After Out_Pulse
                // it adds the ETC, RPM, TPS and PwrRed2 values.
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i]));
            }

            // 1.9.9 from 0.000 to 65.535 s
            for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] / 0.001));
            }

            // 1.9.9 from 0.0 to 25.5 degrees
            for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] / 0.1));
            }

            // 1.9.9 from 0 to 255
            for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i]));
            }

            // 1.9.9 from 0.000 to 65.535 s LSB/MSB
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));

            // 1.9.9
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));

            // 1.9.9 from 0 to 255
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));

            // 1.9.9 from 0.000 to 65.535 s
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));

            // 1.9.9 from 0 to 65.535 RPM
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));

            // This and Gearchgmngr_DN_PwrRed_TPS_Min are written at scale 1, so 80 is written as
            // 80. Gearchgmngr_DN_Schedule_TPS further down is written in tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));

            // 1.9.9 from 0.0 to 25.5 °
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));

            // 1.9.9 from 0 to 255
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));

            // 1.9.9 from 0.000 to 65.535 s
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));

            // 1.9.9 from 0.000 to 65.535 BAR
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));

            // 1.9.9 from 0.000 to 65.535 BAR
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));

            // 1.9.9 from 0.00 to 655.35 s
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));

            // Hundredths, like AirCompressor_ON_MinTime: 1.5 becomes 150.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));

            // 1.9.9 MSB/LSB 0.0 to 100.0 %
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));

            // 1.9.9 0.000 to 65.535 s
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));

            // EGateCtrl flag bits come just before the EGateCtrl values.
            buffer.Add(EGateCtrlFlags_GetBuffer());

            // 1.9.9 from 0.0 to 100.0
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1));

            // Hundredths: 12.34 becomes 1234.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01));

            // 1.9.9 from 0.000 to 65.535 BAR
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Single / 0.001));

            // 1.9.9 from 0.000 to 65.535 BAR
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Burnout / 0.001));

            // 1.9.9 from 0.000 to 65.535 BAR
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001));

            // 1.9.9 from 0.000 to 65.535 BAR
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001));

            // 1.9.9 from 0.000 to 65.535 BAR
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001));

            // 1.9.9 from 0.000 to 65.535 BAR
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001));

            // 1.9.9 from 0.000 to 65.535 BAR
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ALS / 0.001));

            // 1.9.9 from 0 to 200 Hz
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq));

            // 1.9.9 from 0 to 255
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));

            // 1.9.9 from 0 to 255
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));

            // 1.9.9 from 0 to 255
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));

            // Hundredths. This sits between the EGate1 gains and the EGate2 values.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01));

            // 1.9.9 from 0 to 200 Hz
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));

            // 1.9.9 from 0 to 255
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));

            // 1.9.9 from 0 to 255
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));

            // 1.9.9 from 0 to 255
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));

            // Same hundredths scale as EGate1Ctrl_DeadBandPos.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01));

            // 1.9.9 from 0 to 255
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));

            // 1.9.9 from 0 to 255
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));

            // 1.9.9 from 0 to 255
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));

            // 1.9.9 from 0.0 to 25.5
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));

            // 1.9.9 from 0.000 to 65.535 BAR
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));

            // 1.9.9 from 0.000 to 65.535 BAR
            for (var i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
            {
                // Scale is x0,001 * Value 1.9.9
                buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] / 0.001));
            }

            // Hundredths and signed: -0.5 becomes -50.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));

            // This value and the next two EGateCtrl values are written at scale 1.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));
            // ExtCtrl_RPM is at scale 1, then ExtCtrl_MAP in thousandths and ExtCtrl_TPS in
            // tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TacoPwmPulses));

            // One tenths entry per element: 12.5 becomes 125.
            for (var i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.ExtIgn_Position[i] / 0.1));
            }

            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlReactionAdv_Value));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value));

            // Tenths for the TPS minimum, and thousandths for the MAP minimum on the next line.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value / 0.001));

            // Alert output enable bits go between the pre-load MAP minimum and
            // FuelTankCapacity_Value.
            buffer.Add(AlertOutputEnable_GetBuffer());

            // Tenths: 55.0 becomes 550.
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelTankCapacity_Value / 0.1));

            // EngineFlags2 bits sit between FuelTankCapacity_Value and FuelCalc_Consu_Factor.
            buffer.Add(EngineFlags2_GetBuffer());

            // Thousandths, as is FuelCalc_Fuel_Density after it: 0.745 becomes 745.
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Consu_Factor / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Fuel_Density / 0.001));

            // AuxOutFlags7 bits come before FuelCalc_BFSC and the timer values.
            buffer.Add(AuxOutFlags7_GetBuffer());

            // 1.9.9 0.00 to 655.35%
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_BFSC / 0.01));

            // 1.9.9 0.000 to 65.535 s
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_PreStagingTimer / 0.001));

            // 1.9.9 0.000 to 65.535 s
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_LaunchDelay / 0.001));

            // 1.9.9 0.000 to 65.535 s
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer1On / 0.001));

            // 1.9.9 0.000 to 65.535 s
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer2Off / 0.001));

            // 1.9.9 0.000 to 65.535 s
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpDown / 0.001));

            // 1.9.9 0.000 to 65.535 s
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpUp / 0.001));

            // 1.9.9 0.000 to 65.535 s
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerSuperBump / 0.001));

            // 1.9.9 From 0 to 15
            buffer.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up));

            // 1.9.9 From 0 to 15
            buffer.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Down));

            // Unlike most timers above, both arrays are written element by element at scale 1,
            // with AutoGearBox_Gear_Comp_Timer first.
            for (var i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i]));
            }

            for (var i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i]));
            }

            // Tenths and signed. As the last value, anything appended after it extends the block
            // without moving earlier positions.
            buffer.Add(Convert.ToInt16(Ajuste.Config.HardCut_Ign_FixedValue / 0.1));

            // The filled buffer is returned as built, with nothing trimmed or padded.
            return buffer;
        }
        /// <summary>
        /// Packs the shifter options into one bit array. Bits 0 and 1 hold the two lowest bits of
        /// ShifterMode in swapped order, bits 2 to 15 copy the position enables and input flags,
        /// and bits 16 to 31 stay false.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            var result = new ByteArray();
            // This array has 32 bits, while the other flag helpers here use 16; nothing sets bits
            // 16 to 31.
            var flags = new BitArray(32, false);
            // ShifterMode is converted to Int16, widened to int and expanded into 32 bits, with
            // index 0 as the least significant bit. Only indexes 0 and 1 are read, so higher bits
            // are dropped, and a mode that does not fit Int16 throws OverflowException.
            var sm = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });

            // The two mode bits are crossed. Mode 1 (binary 01) sets bit 1 and clears bit 0, mode
            // 2 (binary 10) sets bit 0 only, and mode 3 sets both.
            flags.Set(0, sm[1]);
            flags.Set(1, sm[0]);
            flags.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
            flags.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
            flags.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
            flags.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
            flags.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
            flags.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
            flags.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
            flags.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
            flags.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
            // Bits 11 to 15 copy In_A_Inv, In_B_Inv, In_C_Inv, In_D_Inv and In_PWM_Inv, in that
            // order.
            flags.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            flags.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            flags.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            flags.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            flags.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);

            // All 32 bits are converted in one BitMisc.FromReverseBitArray call, and the output is
            // appended as a single block.
            var buffer = BitMisc.FromReverseBitArray(flags);
            result.Add(buffer);
            return result;
        }

        /// <summary>
        /// Produces one packed block per Shifter_Position_Map item, in item order; an empty Items
        /// array gives an empty buffer.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            var result = new ByteArray();
            for (var i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // A fresh 16-bit array is made for each item, so bits never carry over from the
                // previous item. Only bits 0 to 3 are set, from PosSensor_A to PosSensor_D.
                var flags = new BitArray(16, false);
                flags.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                flags.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                flags.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                flags.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

                // Each item's bits are converted and appended on their own, so the output grows
                // with the item count.
                var buffer = BitMisc.FromReverseBitArray(flags);
                result.Add(buffer);
            }
            return result;
        }

        /// <summary>
        /// Packs five AutoGearboxFlags options into bits 0 to 4 of a 16-bit array; bits 5 to 15
        /// stay false.
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            var result = new ByteArray();
            var flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            flags.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            flags.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            // Drive1to4_Mode is not stored whole. Bit 3 gets only what BitMisc.GetBit returns for
            // it at index 0, so its other bits do not reach this block.
            flags.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            flags.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);

            // Uses the same BitMisc.FromReverseBitArray conversion as the other two flag helpers
            // here, so all three share one bit-to-byte layout.
            var bufferFlags = BitMisc.FromReverseBitArray(flags);
            result.Add(bufferFlags);
            return result;
        }


    }
}
