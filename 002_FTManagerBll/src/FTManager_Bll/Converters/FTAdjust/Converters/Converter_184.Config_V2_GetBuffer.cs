/*
 * Flattens the tuning settings held in Ajuste.Config into one ByteArray by adding them in a fixed
 * order as 16-bit integers. Each scalar setting adds one value, and each array setting adds one
 * value per element. Many values are first divided by a scale step (0.1, 0.01 or 0.001) so that
 * fractions survive as whole numbers. Grouped flags, maps and tables come from helper *_GetBuffer
 * methods called on this converter and are spliced in at their place in the sequence. No names,
 * tags or lengths are written, so a value's position depends on everything added before it.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {
        /// <summary>
        /// Reads everything from Ajuste.Config and takes no arguments, so that config must be
        /// filled before the call; a null Config or a null array throws NullReferenceException when
        /// it is reached. Every Convert.ToInt16 throws OverflowException when its argument is
        /// outside -32768..32767, and that exception aborts the whole method, so no partly built
        /// buffer is ever returned.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            // A new buffer is created on every call, and nothing is kept between calls, so two
            // calls on the same config produce separate buffers built the same way.
            ByteArray buffer = new ByteArray();
            // Each array loop adds exactly Length values, so the array sizes are part of the
            // layout. An empty array adds nothing, and a longer or shorter array moves every value
            // added after it. The loops below use index++ and ++index interchangeably; in a for
            // header the two behave the same.
            for (int index = 0; index < Ajuste.Config.GearRPMDrop_NEW.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[index]));
            for (int index = 0; index < Ajuste.Config.GearSpeedRatio_NEW.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[index] / 0.01));
            for (int index = 0; index < Ajuste.Config.GearAnalogLevels_NEW.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[index] / 0.001));
            for (int index = 0; index < Ajuste.Config.GearChangeOutRpm_NEW.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[index]));
            for (int index = 0; index < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[index]));
            for (int index = 0; index < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[index]));
            for (int index = 0; index < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[index] / 0.1));
            for (int index = 0; index < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[index]));
            for (int index = 0; index < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[index] / 0.001));
            for (int index = 0; index < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[index]));
            for (int index = 0; index < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[index] / 0.1));
            for (int index = 0; index < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[index]));
            for (int index = 0; index < Ajuste.Config.GearDetect_Delay_NEW.Length; index++)
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[index]));
            // TractionCtrl_Gear_Map is added unscaled, element by element, exactly like the _NEW
            // arrays before it.
            for (int index = 0; index < Ajuste.Config.TractionCtrl_Gear_Map.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[index]));
            // The (double) cast makes the division and the rounding run in double precision,
            // whatever numeric type the property has. For example, 12.5 becomes 125.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.BrakePressureOn / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.BrakePressureOff / 0.1));
            // Whatever ShifterFlags_GetBuffer returns is appended here as one unit. Any change in
            // its size moves every field added after it.
            buffer.Add(ShifterFlags_GetBuffer());
            for (int index = 0; index < Ajuste.Config.Shifter_Analog_Volts.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[index] / 0.001));
            // The shifter position map comes directly after the per-element Shifter_Analog_Volts
            // values and before the gearbox flag group.
            buffer.Add(Shifter_Position_Map_GetBuffer());
            buffer.Add(AutoGearboxFlags_GetBuffer());
            // One helper serialises ten output configs in this fixed order: Sol_1 to Sol_8, then
            // PRESS, then ACC. Swapping two lines here swaps which config occupies which slot.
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
            // The up map is added before the down map, and both go through the same helper.
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));
            // The RPM maximum and speed minimum arrays are added unscaled, one value per element.
            for (int index = 0; index < Ajuste.Config.AutoGearbox_RPM_Max.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[index]));
            for (int index = 0; index < Ajuste.Config.AutoGearbox_Speed_Min.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[index]));
            // The lockup block mixes tenths, thousandths and unscaled values, so each field's
            // divisor has to be kept with it when lines are moved.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Lockup_DC_Min / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Lockup_DC_Max / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Lockup_Ramp_On / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Lockup_Ramp_Off / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Lockup_TransTemp_Force / 0.1));
            // The two disable times are stored in thousandths, so 1.2 becomes 1200 and 32.767 is
            // the ceiling.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Lockup_Up_DisTime / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Lockup_Down_DisTime / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));
            // The lockup flag group sits between Lockup_Brake_RPM and Lockup_Out_Frequency rather
            // than at the start or end of the lockup block.
            buffer.Add(LockupFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Shifter_Anl_Window / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));
            // AuxOutFlags5, AuxOutFlags6 and AuxOutFlags7 are not adjacent. Each sits at its own
            // place in the sequence: here, after the Wstgt2 gear array, and after the fuel
            // factors.
            buffer.Add(AuxOutFlags5_GetBuffer());
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.MapOut2_HiVal / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.MapOut2_LoVal / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.MapOut2_TPS / 0.1));
            // The three bracket bump values are stored in thousandths, so 0.25 becomes 250.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Bracket_Bump_UP / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Bracket_Bump_DN / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Bracket_SuperBump / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Bracket_Self_Time / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Bracket_Opp_Time / 0.001));
            // Each PWM duty element is stored in tenths, so 47.5 becomes 475.
            for (int index = 0; index < Ajuste.Config.Shifter_PWM_Duty.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[index] / 0.1));
            // The transbrake map uses its own helper, separate from the up/down map helper, so its
            // layout can differ from theirs.
            buffer.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Shifter_PWM_Window / 0.1));
            // This downshift speed array is unscaled and adds one value per element, so its length
            // moves everything from the P gain onward.
            for (int index = 0; index < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[index]));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.LineLock_Tps_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            // Only the temperature here is scaled to tenths; the delay, RPM and timeout around it
            // are added as they are.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.GearChange_Out_TPS_Min / 0.1));
            // These two values are read from Ajuste.Config.AlertasFlags rather than from Config
            // directly, yet they occupy ordinary 16-bit slots in the middle of the sequence.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.P2P_ETC_Opening / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.P2P_Timeout / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));
            // The Wstgt2 targets and the MAP minimum are stored in thousandths, and the TPS limits
            // in tenths.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_Target_Single / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));
            // Off_Delay uses hundredths, unlike the thousandths and tenths around it, so 1.5
            // becomes 150.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_Off_Delay / 0.01));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));
            // All three Wstgt2 gains are stored in thousandths. The EGate position gains further
            // down are unscaled.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_P_Gain / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_I_Gain / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_D_Gain / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));
            // The Wstgt2 flag group is spliced in between the CO2 bottle pressure and the maximum
            // MAP pressures.
            buffer.Add(Wstgt2Flags_GetBuffer());
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));
            // Each fast-gear target is stored in thousandths, one value per element of
            // Wstgt2_Target_Fast_Gear_NEW.
            for (int index = 0; index < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[index] / 0.001));
            buffer.Add(AuxOutFlags6_GetBuffer());
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ALS_TPS_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            // Ignition timing is stored in tenths, while ALS_Ign_Cut on the next line is unscaled.
            // An ignition value of -5.5 therefore becomes -55.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ALS_Ign_Timing / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ALS_Inj_Comp / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ALS_ETC_Opening / 0.1));
            // ALS_Timeout and ALS_Delay are stored in hundredths, so 1.25 becomes 125, with 327.67
            // as the ceiling.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ALS_Timeout / 0.01));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ALS_Delay / 0.01));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Lambda_ALS_Target / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt1_ALS_Target / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Wstgt2_ALS_Target / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ALS_Ramp_Time / 0.01));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
            // The flag group comes first, then the UP block, then the DN block. Each block has an
            // RPM array, a duration array in thousandths, an ignition array in tenths and a cut
            // array unscaled, followed by its delay and output pulse.
            buffer.Add(Gearchgmngr_Flags_GetBuffer());
            for (int index = 0; index < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[index]));
            for (int index = 0; index < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[index] / 0.001));
            for (int index = 0; index < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[index] / 0.1));
            for (int index = 0; index < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[index]));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));
            // The DN arrays mirror the UP arrays above, using the same scales in the same order. A
            // length change in any of them shifts all later values.
            for (int index = 0; index < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[index]));
            for (int index = 0; index < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[index] / 0.001));
            for (int index = 0; index < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[index] / 0.1));
            for (int index = 0; index < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[index]));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));
            // The DN ETC opening and the RPM and TPS limits are added unscaled. In contrast, the
            // PwrRed2 ignition is in tenths and its duration in thousandths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));
            // Compressor pressures are stored in thousandths and the minimum on and off times in
            // hundredths, so 0.5 bar-style values become 500 and 2.5 becomes 250.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.AirCompressor_Press_Min / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.AirCompressor_Press_Max / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));
            // The EGate control flag group precedes every EGateCtrl value. The idle position is
            // stored in hundredths, and the targets in thousandths.
            buffer.Add(EGateCtrlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.EGateCtrl_Target_Single / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.EGateCtrl_Target_Burnout / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.EGateCtrl_Target_ALS / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01));
            // The map-mode gains are also unscaled, while the overheat alert value is stored in
            // tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));
            // Each element of the EGate fast-gear target array is stored in thousandths. This loop
            // adds Length values before the offset.
            for (int index = 0; index < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[index] / 0.001));
            // The offset is stored in hundredths. The initial percentage, wind-up and D dead band
            // that follow are unscaled.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.EGateCtrl_Offset_Value / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));
            // The external control RPM is unscaled, the MAP is in thousandths and the TPS is in
            // tenths.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ExtCtrl_MAP / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ExtCtrl_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TacoPwmPulses));
            // Each ExtIgn_Position element is stored in tenths, so 12.3 becomes 123 after
            // rounding.
            for (int index = 0; index < Ajuste.Config.ExtIgn_Position.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.ExtIgn_Position[index] / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlReactionAdv_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value / 0.001));
            // AlertOutputEnable_GetBuffer is spliced in between the EGate pre-load MAP minimum and
            // the fuel tank capacity.
            buffer.Add(AlertOutputEnable_GetBuffer());
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.FuelTankCapacity_Value / 0.1));
            // The engine flag group sits between the tank capacity in tenths and the two fuel
            // factors in thousandths.
            buffer.Add(EngineFlags2_GetBuffer());
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.FuelCalc_Consu_Factor / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.FuelCalc_Fuel_Density / 0.001));
            buffer.Add(AuxOutFlags7_GetBuffer());
            // BFSC is stored in hundredths, unlike the fuel factors above it, which use
            // thousandths.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.FuelCalc_BFSC / 0.01));
            // All the bracket and throttle stop timers are stored in thousandths, so 0.75 becomes
            // 750 and 32.767 is the ceiling.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Bracket_PreStagingTimer / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ThrottleStop_LaunchDelay / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ThrottleStop_Timer1On / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ThrottleStop_Timer2Off / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ThrottleStop_TimerBumpDown / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ThrottleStop_TimerBumpUp / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ThrottleStop_TimerSuperBump / 0.001));
            // The intermediate up map is added before the down map, using a helper separate from
            // both the up/down map helper and the transbrake map helper.
            buffer.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up));
            buffer.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Down));
            // Both gear timer arrays are added unscaled, one value per element, compensation
            // before detection.
            for (int index = 0; index < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Comp_Timer[index]));
            for (int index = 0; index < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; ++index)
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Detect_Timer[index]));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.HardCut_Ign_FixedValue / 0.1));
            // Battery limits are stored in hundredths. For example, 13.8 / 0.01 is
            // 1380.0000000000002 in double, and rounding gives 1380.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Alert_DTC_BatVMin / 0.01));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Alert_DTC_BatVMax / 0.01));
            // The RPM delta is unscaled, the MAP delta is in thousandths and the temperatures are
            // in tenths. Alert_DTC_EngineTemp_Time sits unscaled between the engine and air
            // temperatures.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_RPM));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Alert_DTC_Delta_MAP / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Alert_DTC_EngineTemp_Min / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Alert_DTC_EngineTemp_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Time));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Alert_DTC_AirTemp_Min / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.Alert_DTC_AirTemp_Max / 0.1));
            // The MAF table contents are appended first, and MAF_RowQtt is added after them rather
            // than before.
            buffer.Add(MAFTable_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.MAF_RowQtt));
            // These ETC, logger start and PWC values are stored in tenths, while the two traction
            // boost values between them are in thousandths.
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.NoWake_ETC_Comp / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ETCMaxTPSOpen_Rev / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ETCMaxOpen_Mode1 / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ETCMaxOpen_Mode2 / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.ETCMaxOpen_Mode3 / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.DtLoggerStartTPS / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.TractionCtrlAddBoost / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.TractionCtrlRemoveBoost / 0.001));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.PWC_ForwardDelay / 0.1));
            // The ten time configs follow the same order as the output configs earlier: Sol_1 to
            // Sol_8, PRESS, ACC.
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1));
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2));
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3));
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4));
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5));
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6));
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7));
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8));
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS));
            buffer.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC));
            // The PWM group from AutoGearBox_PWM_GetBuffer is followed by the final three values,
            // each stored in tenths.
            buffer.Add(AutoGearBox_PWM_GetBuffer());
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.LaunchCtrl_MinTPS / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.LaunchCtrl_MinBrakePress / 0.1));
            buffer.Add(Convert.ToInt16((double)Ajuste.Config.TractionCtrl_ActMax_Torque / 0.1));
            // The returned buffer is the concatenation of everything above. Its size is the sum of
            // all scalar slots, all array lengths and all helper outputs.
            return buffer;
        }
    }
}
