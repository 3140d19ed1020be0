/*
 * Serializes the Config section of Ajuste into one ByteArray as a flat run of 16-bit signed
 * values, in a fixed order. Fractional settings are divided by a per-field resolution step (0.1,
 * 0.01 or 0.001) and rounded, so they travel as integers; the other fields are converted as they
 * are. Flag groups, tables and automatic-gearbox output settings are handed to sibling *_GetBuffer
 * helpers of this partial class, and their output is added at that point in the sequence. Nothing
 * marks where a value starts or ends except its position, so the order of the Add calls is the
 * layout of the buffer.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;

// ReSharper disable All
namespace FTManager_Bll.Converters.FTAdjust.Converters {
    /// <summary>
    /// Conversor para a versão 182 do ajuste.
    /// </summary>
    public partial class Converter_182 : IConverter {

        /// <summary>
        /// Builds a new buffer on every call and only reads Ajuste.Config. A null Ajuste, Config or
        /// Config array throws NullReferenceException at the first access. If any conversion
        /// overflows, the exception leaves the method before the return, so the caller never
        /// receives a half-built buffer.
        /// </summary>
        private ByteArray Config_V2_GetBuffer() {
            // Every value below goes into this buffer in call order. Inserting, removing or moving
            // a single Add shifts every later value to a new position.
            var buffer = new ByteArray();

            // Each array loop is driven by the array's own Length, so this method fixes no count.
            // A longer array moves everything after it, and an empty array writes nothing at all.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));
            }

            for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++) {
                // Step 0.01 keeps two decimals. For example, 3.45 / 0.01 gives 345, and the usable
                // range is about -327.68 to 327.67 before Convert.ToInt16 throws
                // OverflowException.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));
            }

            for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++) {
                // Step 0.001 keeps three decimals, with a range of about ±32.767. For example, 2.5
                // gives 2500, while 40.0 gives 40000, which does not fit in Int16 and throws.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.001));
            }

            for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));
            }

            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));
            }

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));
            }

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++) {
                // Step 0.1 keeps one decimal, and negatives are allowed: -12.5 gives -125.
                // Convert.ToInt16 rounds to the nearest integer, with ties going to even. That is
                // why 0.3 / 0.1, which comes out as 2.9999999999999996 in double arithmetic, still
                // becomes 3 instead of being truncated to 2.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));
            }

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));
            }

            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));
            }

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));
            }

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));
            }

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));
            }

            for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));
            }

            for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));
            }

            // Each pressure becomes its own value at step 0.1, for example 35.2 becomes 352. On
            // becomes the first value and Off the second.
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));
            // The shifter flag group sits between the brake pressures and the analog volt table.
            // The helper alone decides how many values it adds.
            buffer.Add(ShifterFlags_GetBuffer());


            for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));
            }


            // From here on, the automatic-gearbox block is written almost entirely through
            // helpers. Their relative order is part of the layout.
            buffer.Add(Shifter_Position_Map_GetBuffer());
            buffer.Add(AutoGearboxFlags_GetBuffer());
            // The same helper runs once for each output config, in this order: Sol_1 to Sol_8,
            // then PRESS, then ACC. Each result follows the previous one, so swapping two calls
            // swaps the two settings in the buffer.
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
            // The up map is written before the down map, both through the same helper.
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

            for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));
            }

            for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));
            }

            // The lockup settings mix steps. Duty-cycle and temperature fields use 0.1, ramp and
            // disable-time fields use 0.001, and Lockup_Gear_Min and Lockup_Brake_RPM are
            // converted unscaled, so they must already hold whole numbers.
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
            // The lockup flag group closes the lockup settings, before the output frequency.
            buffer.Add(LockupFlags_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));
            // Flag group 5 sits between the two-step oil-pressure value and the MapOut2 settings.
            buffer.Add(AuxOutFlags5_GetBuffer());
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
            // Shifter PWM duty values use step 0.1, so 55.5 becomes 555. The count again follows
            // the array length.
            for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));
            }
            // The transmission-brake map uses its own helper, not AutoGearboxOutMap_GetBuffer, so
            // its encoding may differ from the up and down maps.
            buffer.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));



            buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));
            }
            //PID do controle de corte do two-step
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));

            //Line Lock
            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            buffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));

            //Starter Button
            buffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));

            // Both values are read from the nested AlertasFlags object, so that object must not be
            // null. Vacuum pressure uses step 0.001 and overheat temperature uses step 0.1.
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
            // Within the second wastegate block, the off delay uses step 0.01 while the targets
            // and gains use 0.001. The output frequency is unscaled.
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
            // The second wastegate flag group sits between the CO2 bottle pressure and the maximum
            // MAP pressures.
            buffer.Add(Wstgt2Flags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));

            // The per-gear fast targets follow the single and pre-launch targets, at step 0.001,
            // for example 1.25 becomes 1250.
            for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001));
            }

            // Flag group 6 comes just before the ALS settings. The ALS fields mix steps: 0.1 for
            // TPS, ignition, injection and ETC; 0.01 for the timing fields; 0.001 for the lambda
            // and wastegate targets. RPM and ignition cut are unscaled.
            buffer.Add(AuxOutFlags6_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));

            // The lock time uses step 0.01, and the flag group comes before the upshift arrays.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
            buffer.Add(Gearchgmngr_Flags_GetBuffer());

            // The upshift group is four arrays (RPM unscaled, duration at 0.001, ignition at 0.1,
            // cut unscaled), followed by a delay and a pulse. The downshift group below repeats
            // this layout and then adds further fields.
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i]));
            }
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001));
            }
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1));
            }
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i]));
            }

            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i]));
            }
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] / 0.001));
            }
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] / 0.1));
            }
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i]));
            }

            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));


            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));

            // The downshift ETC opening goes in unscaled. By contrast, P2P_ETC_Opening and
            // ALS_ETC_Opening are divided by 0.1, so their stored units are not interchangeable.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));

            // These three limits are unscaled. Only the second power-reduction ignition and
            // duration that follow are scaled.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));

            // Compressor pressures use step 0.001 and the minimum on and off times use 0.01. Min
            // comes before Max in both pairs.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));

            // The electronic-gate flag group opens the gate settings. The idle position then uses
            // step 0.01, unlike the TPS value before it, which uses 0.1.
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
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01));

            // The map PID gains are unscaled as well, and the overheat alert temperature that
            // follows uses step 0.1.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));
            // The per-gear fast targets follow the single fast target. The offset and the three
            // control values after them (init, wind-up, D dead band) close this block.
            for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] / 0.001));
            }

            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));

            // RPM and TacoPwmPulses are unscaled, MAP uses 0.001 and TPS uses 0.1.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TacoPwmPulses));

            // External ignition positions use step 0.1, so -7.5 becomes -75.
            for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.ExtIgn_Position[i] / 0.1));
            }

            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlReactionAdv_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value / 0.001));

            // The alert output enables and EngineFlags2 are both helper outputs, and the fuel tank
            // capacity sits between them.
            buffer.Add(AlertOutputEnable_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelTankCapacity_Value / 0.1));
            buffer.Add(EngineFlags2_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Consu_Factor / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Fuel_Density / 0.001));

            // Flag group 7 is followed by the fuel BSFC value at step 0.01.
            buffer.Add(AuxOutFlags7_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_BFSC / 0.01));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_PreStagingTimer / 0.001));

            // All six throttle-stop timers use step 0.001, which caps each at about 32.767 before
            // overflow.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_LaunchDelay / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer1On / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer2Off / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpDown / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpUp / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerSuperBump / 0.001));

            // The intermediate maps use their own helper, up first and then down.
            buffer.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up));
            buffer.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Down));

            // Both gear timer arrays are unscaled: first the compensation timers, then the
            // detection timers.
            for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i]));
            }
            for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++) {
                buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i]));
            }

            buffer.Add(Convert.ToInt16(Ajuste.Config.HardCut_Ign_FixedValue / 0.1));

            // Battery limits use step 0.01, for example 14.4 becomes 1440. Temperatures use 0.1,
            // while Alert_DTC_EngineTemp_Time and Delta_RPM are unscaled.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMin / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMax / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_RPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_MAP / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Time));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Min / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Max / 0.1));
            // The MAF table helper runs first, and the row count is written after the table, not
            // before it.
            buffer.Add(MAFTable_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.MAF_RowQtt));


            // The ETC limits and the data-logger start TPS all use step 0.1, and the two boost
            // corrections use 0.001.
            buffer.Add(Convert.ToInt16(Ajuste.Config.NoWake_ETC_Comp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETCMaxTPSOpen_Rev / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode1 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode2 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode3 / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.DtLoggerStartTPS / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlAddBoost / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlRemoveBoost / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.PWC_ForwardDelay / 0.1));

            // The time configs follow the same order as the earlier output configs: Sol_1 to
            // Sol_8, then PRESS, then ACC. After them comes the PWM helper.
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
            buffer.Add(AutoGearBox_PWM_GetBuffer());

            // The three closing values all use step 0.1. Launch TPS, brake pressure and maximum
            // torque are the last values in the buffer.
            buffer.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinTPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinBrakePress / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Torque / 0.1));
            // The finished buffer goes back to the caller. Any extra Add placed after the torque
            // line would appear beyond what was the end of the layout.
            return buffer;
        }
    }
}
