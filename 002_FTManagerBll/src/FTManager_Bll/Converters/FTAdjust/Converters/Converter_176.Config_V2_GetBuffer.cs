/*
 * Serializes the tuning settings in Ajuste.Config into one Util.ByteArray, in a fixed order that
 * defines the layout of the result. Most values are scalars or collections of doubles. Each is
 * divided by its step (0.1, 0.01 or 0.001, or used as is), rounded to a 16-bit integer, and
 * appended. Flag sets, maps, tables and per-solenoid configurations come from other *_GetBuffer
 * methods of this partial class, and their results are appended at fixed points in the sequence.
 * The method reads configuration only and returns a new ByteArray on each call.
 */
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_176 : IConverter
    {

        /// <summary>
        /// Builds the buffer by appending in a strict order, so a value's position depends on how
        /// many entries come before it. Inserting, removing or reordering an Add call, or changing
        /// a collection's length, moves every later value. If Ajuste.Config or any collection it
        /// iterates is null, a NullReferenceException ends the build. Any scaled value outside
        /// -32768..32767 makes Convert.ToInt16 throw OverflowException, and the partial buffer is
        /// discarded.
        /// </summary>
        private FTManager_Bll.Util.ByteArray Config_V2_GetBuffer()
        {
            // Starts from an empty ByteArray each call, so repeated calls never accumulate data
            // from an earlier build.
            Util.ByteArray byteArray = new Util.ByteArray();
            // Collections are written element by element with no length prefix, so the element
            // count of each collection fixes the size of its block. Unscaled values are rounded to
            // the nearest whole number: 3500.4 becomes 3500.
            foreach (double val in Ajuste.Config.GearRPMDrop_NEW)
                byteArray.Add(Convert.ToInt16(val));
            // Ratios are stored in hundredths: 1.25 / 0.01 = 125. Convert.ToInt16 rounds instead
            // of truncating, so a quotient that lands just below a whole number because of
            // floating-point error still gives the intended integer. The largest value that fits
            // is 327.67.
            foreach (double val in Ajuste.Config.GearSpeedRatio_NEW)
                byteArray.Add(Convert.ToInt16(val / 0.01));
            // Stored in thousandths: 4.5 / 0.001 = 4500. At this step the representable range is
            // -32.768 to 32.767. A value of 33 would become 33000 and throw.
            foreach (double val in Ajuste.Config.GearAnalogLevels_NEW)
                byteArray.Add(Convert.ToInt16(val / 0.001));
            foreach (double val in Ajuste.Config.GearChangeOutRpm_NEW)
                byteArray.Add(Convert.ToInt16(val));
            foreach (double val in Ajuste.Config.ShiftAlertRpmGear_NEW)
                byteArray.Add(Convert.ToInt16(val));
            // Written unscaled, so any fractional part is lost to rounding before the value is
            // added.
            foreach (double val in Ajuste.Config.GearCtrl_Cut_Duration_NEW)
                byteArray.Add(Convert.ToInt16(val));
            // Stored in tenths: 12.6 / 0.1 = 126. Negative values are kept down to -3276.8.
            foreach (double val in Ajuste.Config.GearCtrl_Cut_Ign_NEW)
                byteArray.Add(Convert.ToInt16(val / 0.1));
            foreach (double val in Ajuste.Config.GearCtrl_Cut_Level_NEW)
                byteArray.Add(Convert.ToInt16(val));
            foreach (double val in Ajuste.Config.WSTGT_Target_Fast_Gear_NEW)
                byteArray.Add(Convert.ToInt16(val / 0.001));
            foreach (double val in Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW)
                byteArray.Add(Convert.ToInt16(val));
            foreach (double val in Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW)
                byteArray.Add(Convert.ToInt16(val / 0.1));
            foreach (double val in Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW)
                byteArray.Add(Convert.ToInt16(val));
            foreach (double val in Ajuste.Config.GearDetect_Delay_NEW)
                byteArray.Add(Convert.ToInt16(val));
            // TractionCtrl_Gear_Map is iterated like the other gear collections and written as
            // whole numbers with no scaling.
            foreach (double val in Ajuste.Config.TractionCtrl_Gear_Map)
                byteArray.Add(Convert.ToInt16(val));
            // The two brake pressure thresholds are single scalars in tenths, written on and then
            // off. They occupy one entry each.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));
            // Flag bits are packed by ShifterFlags_GetBuffer and added as a block at this
            // position. Its size comes from that method, so a change there shifts everything after
            // it.
            byteArray.Add(ShifterFlags_GetBuffer());
            foreach (double val in Ajuste.Config.Shifter_Analog_Volts)
                byteArray.Add(Convert.ToInt16(val / 0.001));
            // The shifter position map and the automatic gearbox flags are appended as blocks
            // between the shifter voltages and the output configurations.
            byteArray.Add(Shifter_Position_Map_GetBuffer());
            byteArray.Add(AutoGearboxFlags_GetBuffer());
            // Each output configuration passes through the same AutoGearboxOutConfig_GetBuffer.
            // Solenoids 1 to 8 come first, then PRESS and ACC. That is ten blocks in this exact
            // order, each as long as one helper result.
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
            // The up map is written before the down map. Both use AutoGearboxOutMap_GetBuffer, so
            // they share one format.
            byteArray.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            byteArray.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));
            // These per-gear limits are written unscaled and rounded to whole numbers, as with the
            // other RPM and speed collections.
            foreach (double val in Ajuste.Config.AutoGearbox_RPM_Max)
                byteArray.Add(Convert.ToInt16(val));
            foreach (double val in Ajuste.Config.AutoGearbox_Speed_Min)
                byteArray.Add(Convert.ToInt16(val));
            // Lockup settings follow as single scalars, each with its own step. The duty cycle
            // limits are in tenths, so 35.5 becomes 355.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));
            // The ramp times are in thousandths, so 1.2 becomes 1200. At this step the largest
            // value that fits is 32.767.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));
            // The lockup flags block sits between the brake RPM and the output frequency and is
            // produced by LockupFlags_GetBuffer.
            byteArray.Add(LockupFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));
            // Another flag block, AuxOutFlags5_GetBuffer, comes before the MapOut2 values.
            byteArray.Add(AuxOutFlags5_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));
            // The shifter PWM duty collection is in tenths, so 45.5 becomes 455. Its element count
            // sets the size of this block.
            foreach (double val in Ajuste.Config.Shifter_PWM_Duty)
                byteArray.Add(Convert.ToInt16(val / 0.1));
            // The map is appended through its own helper, AutoGearboxOutMap_Transb_GetBuffer,
            // rather than the up/down map helper.
            byteArray.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));
            foreach (double val in Ajuste.Config.AutoGearbox_Downshift_Speed_Max)
                byteArray.Add(Convert.ToInt16(val));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));
            // The percentage values from here through LineLock_Tps_Min are in tenths, so 12.3
            // becomes 123.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));
            // VVTI_InitialDelay is written unscaled, while the temperature on the next line is in
            // tenths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));
            // These two values are read from the nested AlertasFlags object, which must be
            // non-null along with Config. The vacuum pressure is in thousandths and the overheat
            // value in tenths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));
            // Wstgt2_Off_Delay uses hundredths, unlike the thousandths used by the surrounding
            // Wstgt2 targets. A delay of 1.5 becomes 150.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
            // The output frequency is written as a whole number, while the PID gains that follow
            // are in thousandths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));
            // The Wstgt2 flag block is placed between the CO2 bottle pressure and the maximum MAP
            // pressures.
            byteArray.Add(Wstgt2Flags_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));
            // The per-gear fast targets follow the scalar Wstgt2 targets, each element in
            // thousandths.
            foreach (double val in Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW)
                byteArray.Add(Convert.ToInt16(val / 0.001));
            // AuxOutFlags6_GetBuffer adds a flag block ahead of the ALS settings.
            byteArray.Add(AuxOutFlags6_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));
            // The ALS timeout and delay are in hundredths, so the largest value that fits is
            // 327.67. A value of 2.5 becomes 250.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
            // The Gearchgmngr flag block comes first, then the upshift group, then the downshift
            // group. Each group is per-gear RPM, then duration, ignition and cut collections, then
            // delay and pulse scalars.
            byteArray.Add(Gearchgmngr_Flags_GetBuffer());
            foreach (double val in Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear)
                byteArray.Add(Convert.ToInt16(val));
            // Durations are in thousandths, so 0.08 becomes 80. Ignition values on the next loop
            // are in tenths, and cut values are whole numbers.
            foreach (double val in Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur)
                byteArray.Add(Convert.ToInt16(val / 0.001));
            foreach (double val in Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign)
                byteArray.Add(Convert.ToInt16(val / 0.1));
            foreach (double val in Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut)
                byteArray.Add(Convert.ToInt16(val));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
            // The output pulse is in hundredths, so 0.25 becomes 25.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));
            // The downshift group mirrors the upshift group, with the same element order and
            // steps.
            foreach (double val in Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear)
                byteArray.Add(Convert.ToInt16(val));
            foreach (double val in Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur)
                byteArray.Add(Convert.ToInt16(val / 0.001));
            foreach (double val in Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign)
                byteArray.Add(Convert.ToInt16(val / 0.1));
            foreach (double val in Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut)
                byteArray.Add(Convert.ToInt16(val));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));
            // From here the downshift settings are scalars. The ETC opening, RPM maximum and TPS
            // values are written unscaled. The timeout and second-reduction duration are in
            // thousandths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));
            // The air compressor pressures are in thousandths, and its minimum on and off times
            // are in hundredths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));
            // The EGateCtrl flag block precedes all EGateCtrl values. The idle TPS is in tenths,
            // and the idle position is in hundredths.
            byteArray.Add(EGateCtrlFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01));
            // Targets are in thousandths. A target of 1.8 becomes 1800, and the limit at this step
            // is 32.767.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Single / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Burnout / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ALS / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01));
            // The map controller gains are also rounded to whole numbers with no scaling.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));
            // Each element of EGateCtrl_Target_Fast_Gear is in thousandths, the same as the single
            // fast target above. The element count sets the block size.
            foreach (double gear in Ajuste.Config.EGateCtrl_Target_Fast_Gear)
                byteArray.Add(Convert.ToInt16(gear / 0.001));
            // The offset is in hundredths. The next three EGateCtrl values are written unscaled.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));
            // The RPM is unscaled, MAP is in thousandths and TPS is in tenths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TacoPwmPulses));
            // Each ExtIgn_Position element is in tenths, so 15.5 becomes 155.
            foreach (double val in Ajuste.Config.ExtIgn_Position)
                byteArray.Add(Convert.ToInt16(val / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EgateControlReactionAdv_Value));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value / 0.001));
            // The alert output enable block is appended between the preload MAP minimum and the
            // fuel tank capacity.
            byteArray.Add(AlertOutputEnable_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.FuelTankCapacity_Value / 0.1));
            // EngineFlags2_GetBuffer adds a flag block between the tank capacity and the fuel
            // calculation factors.
            byteArray.Add(EngineFlags2_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Consu_Factor / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Fuel_Density / 0.001));
            // AuxOutFlags7_GetBuffer adds a flag block. FuelCalc_BFSC follows it in hundredths.
            byteArray.Add(AuxOutFlags7_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_BFSC / 0.01));
            // The pre-staging and ThrottleStop timers are all in thousandths, so 0.5 becomes 500.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_PreStagingTimer / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_LaunchDelay / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer1On / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer2Off / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpDown / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpUp / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerSuperBump / 0.001));
            // The intermediate up map is written before the intermediate down map, both through
            // AutoGearboxOutIntermMap_GetBuffer.
            byteArray.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up));
            byteArray.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Down));
            // These per-gear timers are rounded to whole numbers with no scaling.
            foreach (double val in Ajuste.Config.AutoGearBox_Gear_Comp_Timer)
                byteArray.Add(Convert.ToInt16(val));
            foreach (double val in Ajuste.Config.AutoGearBox_Gear_Detect_Timer)
                byteArray.Add(Convert.ToInt16(val));
            // The fixed ignition value is in tenths. The battery voltage limits on the next two
            // lines are in hundredths, so 11.5 becomes 1150.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.HardCut_Ign_FixedValue / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMin / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMax / 0.01));
            // The RPM delta and temperature time are unscaled. The MAP delta is in thousandths,
            // and the temperature limits are in tenths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_RPM));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_MAP / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Min / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Max / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Time));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Min / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Max / 0.1));
            // The MAF table block from MAFTable_GetBuffer is written first, and MAF_RowQtt is
            // written after it as a single rounded value.
            byteArray.Add(MAFTable_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.MAF_RowQtt));
            // The ETC compensation, opening limits and logger start TPS are in tenths, so 80.5
            // becomes 805.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.NoWake_ETC_Comp / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ETCMaxTPSOpen_Rev / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode1 / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode2 / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode3 / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.DtLoggerStartTPS / 0.1));
            // The boost adjustments are in thousandths, and PWC_ForwardDelay is in tenths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlAddBoost / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlRemoveBoost / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.PWC_ForwardDelay / 0.1));
            // Time configurations use AutoGearboxOutTimeConfig_GetBuffer in the same order as the
            // output configurations above: solenoids 1 to 8, then PRESS and ACC.
            byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1));
            byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2));
            byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3));
            byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4));
            byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5));
            byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6));
            byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7));
            byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8));
            byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS));
            byteArray.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC));
            // The PWM block from AutoGearBox_PWM_GetBuffer is added before the final launch
            // control values.
            byteArray.Add(AutoGearBox_PWM_GetBuffer());
            // LaunchCtrl_MinTPS and LaunchCtrl_MinBrakePress are the last entries, both in tenths.
            // A minimum brake pressure of 25.3 is written as 253.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinTPS / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinBrakePress / 0.1));
            // Returns the completed buffer. Its total length is the sum of all scalar entries, all
            // collection elements and every helper block appended above.
            return byteArray;
        }
    }
}
