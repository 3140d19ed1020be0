/*
 * Serializes the tuning settings held in Ajuste.Config into one ByteArray for Converter_165.
 * Config_V2_GetBuffer walks the settings in a fixed order and turns each number into an Int16,
 * most of them after dividing by a scale step such as 0.1 or 0.001. It hands groups of booleans to
 * the *_GetBuffer helpers, which pack them into bit words through BitArray and
 * BitMisc.FromReverseBitArray. Each helper reads the shared Ajuste.Config state, or the object
 * passed in, and returns its own ByteArray, which the caller appends where it stands. The sequence
 * of Add calls is the buffer layout itself; nothing else marks where one setting ends and the next
 * begins.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_165 : IConverter
    {
        #region PRIVATE METHODS
        /// <summary>
        /// Builds the whole settings block by appending values in one fixed sequence, so a value's
        /// position in the result depends only on how many Int16 values and flag words came before
        /// it. Array settings add one Int16 per element with no length prefix, so the size of the
        /// result follows the array lengths at call time. Any Convert.ToInt16 that overflows throws
        /// OverflowException, and no partial buffer is returned.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Each loop writes as many Int16 values as the array holds. An empty array adds
            // nothing and moves every later value forward, and a null array throws
            // NullReferenceException at .Length. Unscaled entries are rounded to the nearest
            // integer by Convert.ToInt16 with ties going to even, so 2500.5 becomes 2500 and
            // 2501.5 becomes 2502.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));
            // Dividing by the step turns a decimal setting into a fixed-point integer: a ratio of
            // 1.25 becomes 125. A floating-point quotient can land just below the whole number.
            // Convert.ToInt16 rounds instead of truncating as a (short) cast would, so the stored
            // value is still 125.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));
            // A 0.001 step limits the setting to about -32.768..32.767 before scaling. A value of
            // 40.0 gives 40000, which is above Int16.MaxValue and makes Convert.ToInt16 throw.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));
            for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));

            // Single values use the same scaling as the arrays: a BrakePressureOn of 12.3 is
            // written as 123.
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));

            // Flag groups are appended as whole ByteArrays built by the helpers below, in the
            // middle of the numeric sequence, so their size also shifts everything after them.
            buffer.Add(ShifterFlags_GetBuffer());

            for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));

            // Writes one flag word per entry of Shifter_Position_Map.Items, so the number of
            // entries changes where the auto gearbox flags that follow will land.
            buffer.Add(Shifter_Position_Map_GetBuffer());

            buffer.Add(AutoGearboxFlags_GetBuffer());
           
            // Ten output configurations are appended one after another, each as a flag word, a
            // frequency and a ramp time. Swapping two of these lines would swap their blocks in
            // the buffer and change nothing else.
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

            // The up map is written before the down map, each as one flag word per item.
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

            // Per-gear limits are written as whole numbers, one Int16 per array element.
            for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));

            // Lockup settings mix steps: duty cycles and temperatures use 0.1, ramps and disable
            // times use 0.001, and the gear and RPM values are written as whole numbers.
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
            // The lockup flag word sits between Lockup_Brake_RPM and Lockup_Out_Frequency, not
            // with the other flag groups; moving it would shift both neighbours.
            buffer.Add(LockupFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));

            // Auxiliary output flag group 5 is appended here, ahead of the MapOut2 settings; group
            // 6 comes later, after the Wstgt2 per-gear targets.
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

            // Shifter_PWM_Duty entries use a 0.1 step, so 45.5 becomes 455.
            for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));

            // The transbrake map uses the same per-item solenoid layout as the up and down maps.
            // It goes through its own helper because it takes a different type.
            buffer.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));

            for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));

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
            // These two values are read from AlertasFlags but written as scaled numbers, not as
            // bits.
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
            // The Wstgt2 flag word is appended between Wstgt2_Co2Bottle_Press and
            // Wstgt2_Max_MapPress.
            buffer.Add(Wstgt2Flags_GetBuffer());

            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));
            // Per-gear Wstgt2 targets use a 0.001 step and are followed by the sixth auxiliary
            // output flag group.
            for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001));

            buffer.Add(AuxOutFlags6_GetBuffer());

            // PROTEÇÃO SUPER ALS - INÍCIO
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));
            // Timeout and delay here use a 0.01 step, unlike the 0.001 step of the ALS targets
            // below, so a timeout of 1.5 is stored as 150.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));
            // PROTEÇÃO SUPER ALS - FIM

            // Engate de Marcha - Changer Manager
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
            // The change manager flag word comes straight after its lock time and before the
            // per-gear upshift arrays.
            buffer.Add(Gearchgmngr_Flags_GetBuffer());
            // Upshift
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i]));
            // The upshift and downshift blocks share one shape: an RPM array, a duration array at
            // 0.001, an ignition array at 0.1, an unscaled cut array, then the delay and the
            // output pulse. The downshift block then adds its throttle and second power reduction
            // settings.
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));
            // Downshift
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i]));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] / 0.001));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] / 0.1));
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i]));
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
            // Air Compressor
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));
            // DOWNSHIFT SCHEDULE
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));

            // The EGate flag word opens the EGate section and is followed by the idle position
            // settings at 0.1 and 0.01 steps.
            buffer.Add(EGateCtrlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01));

            // EGate boost targets use a 0.001 step, so each must stay within about 32.767 before
            // it overflows.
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

            // The map-based EGate gains follow the two position loops and are also written as
            // whole numbers.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));

            buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));
            // Writes one Int16 per gear entry at a 0.001 step; the array length decides how many
            // values come before the offset settings.
            for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++) buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));
            // The caller gets the completed buffer; nothing here records its length or the
            // boundaries between settings.
            return buffer;
        }
        /// <summary>
        /// Packs the shifter mode and the position, input inversion and PWM inversion switches into
        /// one flag word. The word is built from a 32-bit BitArray, unlike the 16-bit arrays of the
        /// other flag helpers.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            // Every bit starts false, and bits 16 to 31 are never set, so they stay false.
            BitArray bits = new BitArray(32, false);
            // The mode is converted to Int16 and placed in an int array so its low bits can be
            // read by index; arr[0] is the least significant bit.
            BitArray arr = new BitArray(new int[] { Convert.ToInt16((object)Ajuste.Config.ShifterFlags.ShifterMode) });
            // The two low mode bits are written swapped: mode 1 (arr[0] true) sets bit 1, mode 2
            // (arr[1] true) sets bit 0, and mode 3 sets both. Any mode bits above bit 1 are
            // dropped.
            bits.Set(0, arr[1]);
            bits.Set(1, arr[0]);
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
            // FromReverseBitArray turns the bit list into the bytes that are appended; every flag
            // helper in this method group goes through it.
            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);
            return buffer;
        }
        /// <summary>
        /// Builds one 16-bit word per position map entry, with sensor states A to D in bits 0 to 3
        /// and bits 4 to 15 left false. An empty Items array gives an empty buffer.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                // A new array for each entry keeps one entry's bits from carrying into the next.
                BitArray bits = new BitArray(new bool[16]);
                bits.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                bits.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                bits.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                bits.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);
                byte[] bytes = BitMisc.FromReverseBitArray(bits);
                buffer.Add(bytes);
            }
            return buffer;
        }
        /// <summary>
        /// Auto gearbox switches go in bits 0 to 4 of a 16-bit word, and the rest stay false.
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(new bool[16]);
            bits.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            bits.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            bits.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            // Only the bit of Drive1to4_Mode that GetBit reads at index 0 is stored, so a wider
            // mode value is cut down to that single bit.
            bits.Set(3, BitMisc.GetBit((object)Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            bits.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);
            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);
            return buffer;
        }
        /// <summary>
        /// Writes one output configuration in three parts: a flag word with Enabled in bit 0 and
        /// Inverted in bit 1, the frequency as a whole number, and the ramp time at a 0.001 step,
        /// so a ramp of 0.25 is written as 250. Config_V2_GetBuffer calls this for all ten outputs,
        /// so a change here changes each of those blocks.
        /// </summary>
        private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(new bool[16]);
            bits.Set(0, autoGearboxOut.Enabled);
            bits.Set(1, autoGearboxOut.Inverted);
            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);
            buffer.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            buffer.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));
            return buffer;
        }
        /// <summary>
        /// Packs each map item into its own 16-bit word, with Solenoid_1 to Solenoid_8 in bits 0 to
        /// 7 and bits 8 to 15 false. An item with solenoids 1 and 3 on sets only bits 0 and 2.
        /// </summary>
        private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
        {
            ByteArray buffer = new ByteArray();
            for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                BitArray bits = new BitArray(new bool[16]);
                bits.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                bits.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                bits.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                bits.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                bits.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                bits.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                bits.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                bits.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);
                byte[] bytes = BitMisc.FromReverseBitArray(bits);
                buffer.Add(bytes);
            }
            return buffer;
        }
        /// <summary>
        /// Uses the same bit layout as AutoGearboxOutMap_GetBuffer for the AutoGearboxOutTransbreak
        /// items, so both kinds of map share one encoding.
        /// </summary>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            ByteArray buffer = new ByteArray();
            for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                BitArray bits = new BitArray(new bool[16]);
                bits.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                bits.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                bits.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                bits.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                bits.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                bits.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                bits.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                bits.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);
                byte[] bytes = BitMisc.FromReverseBitArray(bits);
                buffer.Add(bytes);
            }
            return buffer;
        }
        /// <summary>
        /// Lockup switches take bits 0 to 2 of a 16-bit word, Enabled, OutInverted and
        /// LockupOnBrake in that order, and bits 3 to 15 stay false.
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(new bool[16]);
            bits.Set(0, Ajuste.Config.LockupFlags.Enabled);
            bits.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            bits.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);
            byte[] bytes = BitMisc.FromReverseBitArray(bits);
            buffer.Add(bytes);
            return buffer;
        }
        #endregion
    }
}
