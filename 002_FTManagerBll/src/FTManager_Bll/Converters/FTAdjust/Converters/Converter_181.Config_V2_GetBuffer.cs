/*
 * Builds one configuration block of an Ajuste by reading each setting from Ajuste.Config,
 * converting it to a 16-bit integer with Convert.ToInt16 and appending it to a single ByteArray in
 * a fixed sequence. A setting is either converted as it stands or first divided by a resolution
 * step of 0.1, 0.01 or 0.001, so a real value is stored as a whole count of that step. Grouped
 * settings, such as flag sets, per-output configs and maps, are appended at fixed points through
 * the *_GetBuffer helper methods this class calls. Ajuste.Config, every array it exposes and its
 * nested AlertasFlags object must be populated before the call.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_181 : IConverter
    {
        /// <summary>
        /// Returns a new buffer on every call and writes nothing back to Ajuste. Positions in the
        /// result depend only on the order of the Add calls below. Inserting, removing or
        /// reordering one line, or changing the element count of any array, moves every value that
        /// follows it.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            // Starts empty on each call, so values from an earlier call are never carried over.
            ByteArray byteArray = new ByteArray();
            // Each array loop takes its count from the array's own Length, so the data decides how
            // many values are added. An empty array adds nothing, and later values move up to fill
            // its place. A null array throws NullReferenceException before the buffer is returned.
            // For a floating value, Convert.ToInt16 rounds to the nearest integer and sends
            // midpoints to the even neighbour: 1500.6 becomes 1501 and 1500.5 becomes 1500.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));
            // Dividing by 0.01 stores hundredths. For a ratio of 3.45 the quotient is about 345,
            // give or take floating-point error, and rounding makes it exactly 345. Truncation
            // would not guarantee that.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));
            // Steps of 0.001 leave the narrowest range. Only values from -32.768 to 32.767 fit in
            // an Int16, and any larger magnitude throws OverflowException from Convert.ToInt16.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));
            // Dividing by 0.1 stores tenths, so -5.5 becomes -55. The usable range is -3276.8 to
            // 3276.7.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));
            // Unlike the earlier per-gear arrays, this map is written unscaled. It closes the run
            // of array loops that opens the block.
            for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));
            // Both brake pressure limits are stored in tenths, so 2.5 becomes 25.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));
            // The flag set goes in between the brake pressures and the shifter voltages. Its size
            // is whatever the helper returns.
            byteArray.Add(ShifterFlags_GetBuffer());
            for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));
            // The shifter position map follows straight after the voltage array, so a change in
            // that array's length also moves this map.
            byteArray.Add(Shifter_Position_Map_GetBuffer());
            byteArray.Add(AutoGearboxFlags_GetBuffer());
            // The same helper is used for ten configs in the fixed order 1 to 8, PRESS, ACC.
            // Swapping two arguments raises no error. Each config simply lands in the other's
            // slot.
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
            // The Up map always comes before the Down map. Both go through one helper, so nothing
            // but this order tells them apart.
            byteArray.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            byteArray.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));
            for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));
            // The lockup settings mix resolutions. The duty-cycle limits are in tenths (12.5
            // becomes 125), while the ramps are in thousandths (0.25 becomes 250).
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));
            // The minimum gear is sent as a plain integer with no scaling.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));
            // The lockup flag set comes between the lockup brake RPM and the output frequency.
            byteArray.Add(LockupFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));
            // The fifth auxiliary flag set separates the gearbox settings from the MapOut2 values.
            byteArray.Add(AuxOutFlags5_GetBuffer());
            // The high and low values both use 0.001 steps, so a setting of 4.5 gives 4500.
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
            // Each PWM duty element is stored in tenths, so 45.5 becomes 455. This array's length
            // shifts the map that follows it.
            for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));
            // The Transb map uses its own helper, which is separate from the Up and Down map
            // helper used earlier.
            byteArray.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));
            // This value and the next are read through the nested AlertasFlags object, so that
            // object must exist or the call throws before returning.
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
            // The off delay uses hundredths, so 1.25 becomes 125 and the limit is 327.67.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
            // The output frequency is sent as a plain integer, among Wstgt2 neighbours that are
            // all scaled.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));
            // The Wstgt2 flag set comes between the CO2 bottle pressure and the MAP pressure
            // limits.
            byteArray.Add(Wstgt2Flags_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));
            // The per-gear Wstgt2 targets follow the same 0.001 scaling as the per-gear WSTGT
            // targets earlier in the block.
            for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001));
            // The sixth auxiliary flag set opens the ALS group.
            byteArray.Add(AuxOutFlags6_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));
            // The ALS timeout and delay are in hundredths, but the ALS targets below are in
            // thousandths. A timeout of 2.5 gives 250, while a target of 2.5 gives 2500.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
            // The manager flags come after the lock time and before the upshift tables.
            byteArray.Add(Gearchgmngr_Flags_GetBuffer());
            // The upshift group (RPM, duration, ignition, cut, delay, pulse) is mirrored by the
            // downshift group that starts with the DN RPM array below, using the same scaling.
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i]));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i]));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i]));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i]));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));
            // This throttle opening is sent unscaled, while P2P_ETC_Opening and ALS_ETC_Opening
            // are stored in tenths. An opening of 30 here gives 30, but 300 in those fields.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
            // The TPS maximum and the power-reduction TPS minimum are unscaled, although most TPS
            // fields in this block are divided by 0.1.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));
            // The air compressor pressures use thousandths, and its on and off times use
            // hundredths.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));
            // The EGate flag set opens the EGate group, which starts with its idle position
            // settings.
            byteArray.Add(EGateCtrlFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Single / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Burnout / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ALS / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq));
            // The EGate position gains are converted without scaling, while the Wstgt2 gains above
            // are divided by 0.001. For a floating gain of 1.5, Wstgt2 stores 1500 but this field
            // stores 2 after rounding to even.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));
            // The dead band is stored in hundredths, so 0.5 becomes 50.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01));
            // The map gains are also sent unscaled, like the position gains.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));
            // This braced loop works the same way as the one-line loops: one thousandth-scaled
            // value per element.
            for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] / 0.001));
            }
            // The offset uses hundredths, while the three values after it are plain integers.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1));
            // The pulse count is a plain integer placed between the external control values and
            // the ignition positions.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TacoPwmPulses));
            // Each external ignition position is stored in tenths, so 10.5 becomes 105.
            for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
            {
                byteArray.Add(Convert.ToInt16(Ajuste.Config.ExtIgn_Position[i] / 0.1));
            }
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EgateControlReactionAdv_Value));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value / 0.001));
            // The alert output flags go in between the pre-load MAP minimum and the fuel tank
            // capacity.
            byteArray.Add(AlertOutputEnable_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.FuelTankCapacity_Value / 0.1));
            // The second engine flag set separates the tank capacity from the fuel calculation
            // factors.
            byteArray.Add(EngineFlags2_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Consu_Factor / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Fuel_Density / 0.001));
            // The seventh auxiliary flag set sits between the fuel density and the BFSC value.
            byteArray.Add(AuxOutFlags7_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_BFSC / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_PreStagingTimer / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_LaunchDelay / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer1On / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer2Off / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpDown / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpUp / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerSuperBump / 0.001));
            // The intermediate Up map comes before the intermediate Down map, as with the main
            // maps.
            byteArray.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up));
            byteArray.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Down));
            // These per-gear timers are unscaled, unlike the other timers in this block, which are
            // divided by 0.001. A value of 150 is sent as 150.
            for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i]));
            for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i]));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.HardCut_Ign_FixedValue / 0.1));
            // The battery voltage limits are stored in hundredths, so 12.6 becomes 1260. The most
            // that fits is 327.67.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMin / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMax / 0.01));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_RPM));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_MAP / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Min / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Max / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Time));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Min / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Max / 0.1));
            // The MAF table is appended first, and its row count follows as a separate value right
            // after it.
            byteArray.Add(MAFTable_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.MAF_RowQtt));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.NoWake_ETC_Comp / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ETCMaxTPSOpen_Rev / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode1 / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode2 / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode3 / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.DtLoggerStartTPS / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlAddBoost / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlRemoveBoost / 0.001));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.PWC_ForwardDelay / 0.1));
            // The ten time configs follow the same order as the configs passed to
            // AutoGearboxOutConfig_GetBuffer: 1 to 8, PRESS, ACC.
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
            // The PWM section comes between the time configs and the launch control values.
            byteArray.Add(AutoGearBox_PWM_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinTPS / 0.1));
            byteArray.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinBrakePress / 0.1));
            // This torque limit, in tenths, is the last value in the block. Anything appended
            // after it would extend the buffer's tail.
            byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Torque / 0.1));
            // The caller receives the only reference to the buffer built here.
            return byteArray;
        }
    }
}
