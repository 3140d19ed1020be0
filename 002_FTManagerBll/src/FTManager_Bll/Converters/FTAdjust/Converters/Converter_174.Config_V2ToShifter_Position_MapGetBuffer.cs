/*
 * Packs the adjustment settings held in Ajuste.Config into one flat ByteArray of 16-bit fields, in
 * a fixed order that is the layout itself. Config_V2_GetBuffer walks scalar settings and arrays.
 * It scales each physical value into an integer count, appends it, and splices in byte blocks from
 * helper methods for bit flags, shifter position patterns and gearbox output maps.
 * ShifterFlags_GetBuffer and Shifter_Position_Map_GetBuffer pack booleans into BitArrays and turn
 * them into bytes through BitMisc.FromReverseBitArray. Nothing is cached: each call rebuilds the
 * buffer from whatever Ajuste.Config holds at that moment.
 */
using System;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_174 : IConverter
    {

        /// <summary>
        /// Appends fields one after another with no tags or offsets, so a value's position depends
        /// only on how many bytes come before it. Moving, adding or removing a single Add shifts
        /// everything after it. Arrays are written element by element for their current Length, so
        /// a longer or shorter array changes the total size and the position of every later field,
        /// and an empty array contributes nothing.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            
            ByteArray buffer = new ByteArray();
            int indexCount;

            // Values without a divisor are sent as they stand but still pass through
            // Convert.ToInt16. It rounds fractional inputs to the nearest integer and throws
            // OverflowException outside -32768..32767, which aborts the whole buffer.
            for (indexCount = 0; indexCount < Ajuste.Config.GearRPMDrop_NEW.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[indexCount]));
            // Dividing by 0.01 expresses the value in hundredths, so a ratio of 1.23 becomes 123.
            // Rounding rather than truncating matters because binary division is inexact: 0.3 /
            // 0.1 evaluates to 2.9999999999999996 yet still yields 3. Exact ties round to the even
            // integer.
            for (indexCount = 0; indexCount < Ajuste.Config.GearSpeedRatio_NEW.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[indexCount] / 0.01));
            // A divisor of 0.001 keeps three decimals, so 2.345 becomes 2345. The largest value
            // that fits is 32.767; anything above it throws OverflowException.
            for (indexCount = 0; indexCount < Ajuste.Config.GearAnalogLevels_NEW.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[indexCount] / 0.001));
            for (indexCount = 0; indexCount < Ajuste.Config.GearChangeOutRpm_NEW.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[indexCount]));
            for (indexCount = 0; indexCount < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[indexCount]));
            for (indexCount = 0; indexCount < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[indexCount]));
            // Tenths keep the sign because Int16 is signed, so -4.5 becomes -45, and the usable
            // range is -3276.8 to 3276.7.
            for (indexCount = 0; indexCount < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[indexCount] / 0.1));
            for (indexCount = 0; indexCount < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[indexCount]));
            for (indexCount = 0; indexCount < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[indexCount] / 0.001));
            for (indexCount = 0; indexCount < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[indexCount]));
            for (indexCount = 0; indexCount < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[indexCount] / 0.1));
            for (indexCount = 0; indexCount < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[indexCount]));
            for (indexCount = 0; indexCount < Ajuste.Config.GearDetect_Delay_NEW.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[indexCount]));
            // The gear tables above are written back to back, each in full, so their combined
            // lengths fix where this map and everything after it lands.
            for (indexCount = 0; indexCount < Ajuste.Config.TractionCtrl_Gear_Map.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[indexCount]));

            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));

            // Inserts the packed shifter flag block built below, sized by what
            // BitMisc.FromReverseBitArray returns for a 32-entry BitArray.
            buffer.Add(ShifterFlags_GetBuffer());

            for (indexCount = 0; indexCount < Ajuste.Config.Shifter_Analog_Volts.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[indexCount] / 0.001));

            // One packed entry is written per Shifter_Position_Map item, so the item count also
            // moves every later offset.
            buffer.Add(Shifter_Position_Map_GetBuffer());

            buffer.Add(AutoGearboxFlags_GetBuffer());

            // Ten output configurations go through the same helper in a fixed sequence: solenoids
            // 1 to 8, then PRESS, then ACC. Swapping two lines would swap their slots without
            // raising any error.
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            buffer.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));

            // The up map precedes the down map, and both blocks come from the same serializer, so
            // they share one format.
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

            for (indexCount = 0; indexCount < Ajuste.Config.AutoGearbox_RPM_Max.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[indexCount]));
            for (indexCount = 0; indexCount < Ajuste.Config.AutoGearbox_Speed_Min.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[indexCount]));

            // Lockup scalars use mixed scales: duty limits and temperatures in tenths, ramps and
            // disable times in thousandths, gear and RPM raw. A wrong divisor sends a value 10,
            // 100 or 1000 times off with no error, as long as it still fits in Int16.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));
            // The lockup flag block sits between Lockup_Brake_RPM and Lockup_Out_Frequency rather
            // than at the end of the lockup group, and its slot is defined by exactly this
            // position.
            buffer.Add(LockupFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));

            buffer.Add(AuxOutFlags5_GetBuffer());

            // High and low values are in thousandths (1.25 becomes 1250), RPM is raw, and TPS is
            // in tenths (45.5 becomes 455).
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));
            
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));

            for (indexCount = 0; indexCount < Ajuste.Config.Shifter_PWM_Duty.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[indexCount] / 0.1));

            // The Transb map uses its own serializer, separate from the one used for the up and
            // down maps.
            buffer.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));

            for (indexCount = 0; indexCount < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[indexCount]));

            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));

            // Although read through AlertasFlags, these two are numeric thresholds scaled like the
            // other values, not packed bits.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));
            // The off delay is in hundredths while its neighbours are in thousandths or tenths, so
            // 1.5 becomes 150 here.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));
            // The Wstgt2 flag block lands in the middle of the Wstgt2 values, between the CO2
            // bottle pressure and the MAP limit.
            buffer.Add(Wstgt2Flags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));
            for (indexCount = 0; indexCount < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[indexCount] / 0.001));

            buffer.Add(AuxOutFlags6_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));
            // Timeout, delay and ramp time are in hundredths, so 2.5 becomes 250, while the lambda
            // and wastegate targets between them use thousandths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
            buffer.Add(Gearchgmngr_Flags_GetBuffer());
            // Upshift tables come first, then the upshift delay and pulse, then the matching
            // downshift tables followed by extra downshift-only scalars. Each table's length moves
            // all later offsets.
            for (indexCount = 0; indexCount < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[indexCount]));
            for (indexCount = 0; indexCount < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[indexCount] / 0.001));
            for (indexCount = 0; indexCount < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[indexCount] / 0.1));
            for (indexCount = 0; indexCount < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[indexCount]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));

            for (indexCount = 0; indexCount < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[indexCount]));
            for (indexCount = 0; indexCount < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[indexCount] / 0.001));
            for (indexCount = 0; indexCount < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[indexCount] / 0.1));
            for (indexCount = 0; indexCount < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[indexCount]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));

            buffer.Add(EGateCtrlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Single / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Burnout / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ALS / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq));
            // These gains and the frequency are sent raw, so a fractional gain is rounded to a
            // whole number: 1.4 becomes 1 and 2.6 becomes 3.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));

            for (indexCount = 0; indexCount < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; indexCount++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[indexCount] / 0.001));
            }

            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TacoPwmPulses));

            // Positions are in tenths, and negatives survive, so -12.3 becomes -123.
            for (indexCount = 0; indexCount < Ajuste.Config.ExtIgn_Position.Length; indexCount++)
            {
                buffer.Add(Convert.ToInt16(Ajuste.Config.ExtIgn_Position[indexCount] / 0.1));
            }

            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlReactionAdv_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value / 0.001));

            // Flag blocks interleave with scalars here in this order: alert output enables, tank
            // capacity, engine flags, consumption factor, density, the AuxOut7 flags, then BFSC.
            buffer.Add(AlertOutputEnable_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelTankCapacity_Value / 0.1));
            buffer.Add(EngineFlags2_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Consu_Factor / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Fuel_Density / 0.001));
            buffer.Add(AuxOutFlags7_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_BFSC / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_PreStagingTimer / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_LaunchDelay / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer1On / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer2Off / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpDown / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpUp / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerSuperBump / 0.001));
            // The intermediate up and down maps share one serializer, up first, followed by two
            // timer arrays sent without scaling.
            buffer.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up));
            buffer.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Down));
            for (indexCount = 0; indexCount < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Comp_Timer[indexCount]));
            for (indexCount = 0; indexCount < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; indexCount++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Detect_Timer[indexCount]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.HardCut_Ign_FixedValue / 0.1));
            // Battery voltages are in hundredths (13.8 becomes 1380), the MAP delta is in
            // thousandths, temperatures are in tenths (105.5 becomes 1055), and RPM delta and time
            // are raw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMin / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMax / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_MAP / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Time));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Max / 0.1));

            // No padding, length prefix or checksum is added in this method, so the buffer's size
            // is the sum of every piece appended above.
            return buffer;
        }

        /// <summary>
        /// Packs ShifterMode and fifteen booleans into a 32-entry BitArray and converts it with
        /// BitMisc.FromReverseBitArray. Entries 16 to 31 are never set and stay false.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(32, false);
            BitArray tempbits;
            byte[] data;

            // BitArray(int[]) stores bit 0 as the least significant bit of the integer, so
            // tempbits[0] and tempbits[1] are the two low bits of ShifterMode. Only those two are
            // used, so a mode of 4 or more loses its upper bits. Convert.ToInt16 throws if the
            // mode exceeds the Int16 range.
            tempbits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });

            // The two mode bits are stored swapped: the mode's bit 1 goes to entry 0 and its bit 0
            // to entry 1. For mode 1, entry 0 is false and entry 1 true; for mode 2 it is the
            // reverse; modes 0 and 3 look the same either way.
            bits.Set(0, tempbits[1]);
            bits.Set(1, tempbits[0]);
            // Entries 2 to 10 take the Pos_*_En flags in the order P, N, R, D, S, 1, 2, 3, 4, and
            // entries 11 to 15 take the In_*_Inv flags for A, B, C, D and PWM. Renumbering an
            // entry moves that flag in the output.
            bits.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
            bits.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
            bits.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
            bits.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
            bits.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
            bits.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
            bits.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
            bits.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
            bits.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
            bits.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
            bits.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
            bits.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
            bits.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
            bits.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);            

            // The mapping from entries to bytes is left entirely to BitMisc.FromReverseBitArray,
            // which receives the entry indices exactly as set above.
            data = BitMisc.FromReverseBitArray(bits);
            buffer.Add(data);

            return buffer;
        }

        /// <summary>
        /// Writes one chunk per item of Shifter_Position_Map.Items in array order, each from a
        /// 16-entry BitArray, half the width used for the shifter flags. An empty Items array
        /// yields an empty buffer.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            byte[] data;

            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // A new array per item keeps one item's bits from carrying into the next, and
                // entries 4 to 15 are always false.
                BitArray bits = new BitArray(16, false);
                // Entries 0 to 3 hold PosSensor_A to PosSensor_D, so an item with A and C true and
                // B and D false sets entries 0 and 2 only.
                bits.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                bits.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                bits.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                bits.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

                data = BitMisc.FromReverseBitArray(bits);
                buffer.Add(data);
            }
            return buffer;
        }


    }
}
