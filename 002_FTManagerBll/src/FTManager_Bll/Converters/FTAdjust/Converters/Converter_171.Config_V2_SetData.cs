/*
 * Unpacks one binary configuration block into the fields and arrays of Ajuste.Config for the
 * Converter_171 partial class. A single integer cursor is passed by reference to every read, so
 * the buffer is consumed strictly in sequence. Where each value sits therefore depends on
 * everything read before it. Most values are read as integers and scaled into doubles by a fixed
 * factor of 0.1, 0.01 or 0.001, or kept unscaled. Packed groups are cut out as fixed-length slices
 * and handed to the matching *_SetData helpers. The array lengths in Ajuste.Config decide how many
 * values each loop consumes, so the configuration's shape is part of the byte layout.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_171 : IConverter
    {

        /// <summary>
        /// Fills the shared Ajuste.Config object in place from the buffer and returns nothing. The
        /// order of the reads is the layout itself. Adding, removing or reordering any read shifts
        /// every later field onto the wrong bytes. So does changing the length of any array a loop
        /// walks over, or any slice length. A change here has to match the producer of the buffer
        /// byte for byte.
        /// </summary>
        private void Config_V2_SetData(ByteArray buffer)
        {
            // Nothing is rolled back on failure. Fields assigned before a failing read keep their
            // new values, later fields keep their previous ones, and the exception is passed on to
            // the caller. A half-updated Config is therefore possible after an exception.
            try
            {
                // RPM Drop per Gear
                int shift = 0;
                // The cursor starts at 0, so the block is taken from the very start of the buffer.
                // Each ToUShort or ToShort call receives the cursor by ref, which lets the next
                // call continue where this one stopped. The loop count is GearRPMDrop_NEW.Length,
                // and the values are stored unscaled. The first three gear arrays use the unsigned
                // ToUShort; every later numeric read uses the signed ToShort.
                for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++) Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref shift);

                // Gear Speed Ratio, sent value is 100x
                for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++) Ajuste.Config.GearSpeedRatio_NEW[i] = (buffer.ToUShort(ref shift) * 0.01);

                // Gear Analog Levels (millivolt values, divided by 1000 to volts)
                for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++) Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref shift)) * 0.001;

                // Gear Change Out RPM
                for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++) Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref shift));

                // Shift Alert RPM per Gear
                for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++) Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref shift));

                // Atraso Corte IGN por Marcha
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref shift));

                // Timing de Corte por Marcha - Sent value * 0.1 (for tenths of degree precision)
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = (Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1);

                // Nivel de Corte por Marcha
                for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++) Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref shift));

                // Wastegate Fast Target per Gear
                for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++) Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;

                // Redução de Potência em GearChange-OUT DURATION
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref shift));

                // Redução de Potência em GearChange-OUT IGN
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = (Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1);

                // Redução de Potência em GearChange-OUT CUT LEVEL
                for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++) Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref shift));

                // Marchas - Atraso na Detecção Marcha x Sensores Nível Analógico
                for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++) Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref shift));

                // Traction Control per Gear
                for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++) Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref shift));

                // Brake pressures arrive in tenths: raw 235 becomes 23.5. ToShort is signed, so a
                // raw -20 stays negative as -2.0. Multiplying by 0.1 gives the nearest double, not
                // an exact decimal: raw 3 yields 0.30000000000000004, which matters if these
                // values are compared for equality.
                Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;

                // The helper receives only this 4-byte slice and not the cursor, so it cannot move
                // the cursor itself. The length given here is what decides where
                // Shifter_Analog_Volts begins, however many bytes the helper actually uses.
                ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref shift, 4));

                // Shifter voltages arrive in thousandths: raw 2750 becomes 2.75. Unlike the
                // earlier GearAnalogLevels_NEW loop, these values go through the signed ToShort.
                for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++) Ajuste.Config.Shifter_Analog_Volts[i] = (Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001);

                // The shifter position map takes a fixed 18-byte slice. The next value, the 2-byte
                // automatic gearbox flags, begins right after it.
                Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref shift, 18));

                // A 2-byte flags slice sits between the position map and the ten output
                // configurations. Its length must stay 2, or every configuration that follows is
                // misaligned.
                AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref shift, 2));

                // Automatic Transmission Setup
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref shift, 6));
                // Ten output configurations are read back to back, 6 bytes each and 60 bytes in
                // all: Sol_1 through Sol_8, then PRESS and ACC. Each call writes into the
                // configuration object given as its first argument. Swapping two targets would
                // silently exchange their settings without any error.
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref shift, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref shift, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref shift, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref shift, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref shift, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref shift, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref shift, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref shift, 6));
                AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref shift, 6));

                // The up map is read first and the down map second, 26 bytes each. The helper
                // fills the map object it is given, so the argument order must follow the buffer
                // order.
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref shift, 26));
                AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref shift, 26));

                // The RPM maximum and speed minimum arrays are read one after the other, each
                // sized by its own Length. The values are stored unscaled.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++) Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref shift));
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++) Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref shift));
                // The lockup block mixes three scalings. Duty-cycle limits and temperatures use
                // tenths; for example, raw 455 for Lockup_DC_Max gives 45.5. Ramps and disable
                // times use thousandths; raw 1500 for Lockup_Ramp_On gives 1.5. The minimum gear
                // and brake RPM are stored unscaled.
                Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref shift));

                // The 2-byte lockup flag slice falls between numeric fields. Its length is part of
                // the layout even though nothing is scaled here.
                LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref shift, 2));

                // This value is assigned straight from ToShort, with no Convert call and no
                // factor, so the raw integer is kept. Wstgt2_Output_Freq, TwoStep_Cut_D_Gain and
                // both E-Gate output frequencies follow the same pattern.
                Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref shift);
                // The minimum change timer and analog window use thousandths (raw 800 becomes
                // 0.8). The cut RPM is unscaled, and the oil pressure control value uses tenths.
                Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;

                // This is the first of three 8-byte auxiliary output flag slices. The other two
                // are numbered 6 and 7 and come further down.
                AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref shift, 8));

                // MapOut2 high and low values use thousandths, the RPM is unscaled, and the TPS
                // uses tenths; raw 350 becomes 35.0.
                Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;

                /// 2 Step Parameters ///
                Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                // Bracket and two-step timers use thousandths: raw 250 becomes 0.25.
                // TwoStep_Cut_RPM_2 is the only unscaled value in this group.
                Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;

                // Each shifter PWM duty element uses tenths, and the loop length comes from
                // Shifter_PWM_Duty.Length.
                for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++) Ajuste.Config.Shifter_PWM_Duty[i] = (Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1);

                // A 4-byte slice goes into the map object passed as the first argument.
                AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref shift, 4));

                Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;

                // One unscaled value is read per element of the downshift speed array.
                for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++) Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref shift));

                Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref shift);

                // Both nitro return percentages and the line-lock TPS minimum use tenths: raw 125
                // becomes 12.5.
                Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;

                Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;

                /// VVTi ///
                Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref shift));
                // The initial delay above this line is stored unscaled, and this temperature uses
                // tenths.
                Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;

                /// Partida Limitada ///
                Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref shift));
                // The starter button RPM and timeout are both stored unscaled.
                Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref shift));

                /// Shifter Automatico Novo ///
                Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                // The gear sustain timer uses thousandths, and the sustain TPS and gear change TPS
                // minimum below use tenths.
                Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;

                Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;

                /// Alertas ///
                Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                // These two thresholds go into the nested AlertasFlags object, not directly onto
                // Config. The vacuum value uses thousandths and the EGT value uses tenths.
                Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;

                /// ETC Point To Point Control ///
                Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                // The P2P opening above uses tenths, and this timeout uses thousandths.
                Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;

                // This value is stored unscaled.
                Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref shift));

                /// Wastegate TWO Params ///
                Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                // Wstgt2_Off_Delay uses hundredths: raw 150 becomes 1.5. Its neighbours use tenths
                // or thousandths, so copying a nearby line's factor here would misreport the value
                // tenfold.
                Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.01;
                Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref shift);
                // The wastegate-two gains use thousandths, unlike the E-Gate PID gains further
                // down, which are stored unscaled.
                Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;

                // A 4-byte wastegate-two flag slice separates the CO2 bottle pressure from the two
                // maximum MAP pressures.
                Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref shift, 4));

                Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;

                Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                // One value is read per element of Wstgt2_Target_Fast_Gear_NEW, each in
                // thousandths, right after the single fast and pre-launch targets.
                for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++) Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;

                // The second 8-byte auxiliary output flag slice comes just before the anti-lag
                // block.
                AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref shift, 8));

                /// Anti Lag System ///
                Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                // The RPM minimum and ignition cut are stored unscaled, while TPS, timing,
                // injection compensation and ETC opening use tenths.
                Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                // The anti-lag timeout, delay and ramp time use hundredths: raw 125 becomes 1.25.
                // The lambda and wastegate targets between them use thousandths.
                Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.01;
                Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.01;
                Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.01;

                // This value uses tenths, and the lock time after it uses hundredths.
                Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;

                Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.01;

                /// Gear Change Tunning ///
                Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref shift, 4));

                // The up-shift arrays are read in order, each sized by its own Length: RPM
                // unscaled, duration in thousandths, ignition in tenths, cut unscaled. The
                // down-shift section repeats the same pattern further down.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++) Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref shift));
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++) Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++) Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++) Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref shift));

                // The delay uses thousandths, and the output pulse on the next line uses
                // hundredths.
                Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.01;

                // The down-shift arrays use the same four scalings as the up-shift arrays, in the
                // same order.
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++) Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref shift));
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++) Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++) Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++) Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref shift));

                Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.01;
                // The down-shift ETC opening is stored unscaled. The anti-lag and P2P ETC openings
                // use tenths, so these values are not on one scale.
                Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref shift));

                // The second down-shift power reduction uses tenths for ignition, no scaling for
                // cut, and thousandths for duration.
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;

                //// Air Compressor ////
                Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.01;
                Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.01;

                // The schedule TPS uses tenths, and the timeout uses thousandths.
                Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;

                /// E-GATE ///
                EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref shift, 4));
                // This comes after the 4-byte E-Gate flag slice. The idle TPS uses tenths, the
                // idle position uses hundredths, and every target after them uses thousandths.
                Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.01;
                Ajuste.Config.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;

                // E-Gate 1 and E-Gate 2 share a five-value layout: raw frequency, three unscaled
                // gains, and a deadband in hundredths.
                Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref shift);
                Ajuste.Config.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.01;

                Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref shift);
                Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.01;

                // The map-control gains are stored unscaled, and the overheat alert after them
                // uses tenths.
                Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref shift));

                Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;

                Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                // One value is read per element of EGateCtrl_Target_Fast_Gear, each in
                // thousandths.
                for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++) Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;

                // The offset uses hundredths. Init percent, windup, D deadband and external RPM
                // are unscaled, external MAP uses thousandths, and external TPS uses tenths.
                Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.01;
                Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref shift));
                // One value is read per element of ExtIgn_Position, each in tenths, between the
                // pulse count and the reaction value.
                for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++) Ajuste.Config.ExtIgn_Position[i] = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.EgateControlReactionAdv_Value = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value = Convert.ToDouble(buffer.ToShort(ref shift));
                Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
                Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;

                // This slice length comes from AlertOutputEnableFlagsType.SIZE_BYTES rather than a
                // literal, so changing that constant shifts every field after it.
                AlertOutputFlags_SetData(buffer.SubArrayFromRefIdx(ref shift, AlertOutputEnableFlagsType.SIZE_BYTES));

                Ajuste.Config.FuelTankCapacity_Value = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;

                // A 2-byte slice sits between the tank capacity and the two fuel factors, which
                // use thousandths.
                EngineFlags2_SetData(buffer.SubArrayFromRefIdx(ref shift, 2));

                Ajuste.Config.FuelCalc_Consu_Factor = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.FuelCalc_Fuel_Density = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;

                // The third 8-byte auxiliary output flag slice is followed by the fuel BFSC value
                // in hundredths.
                AuxOutFlags7_SetData(buffer.SubArrayFromRefIdx(ref shift, 8));

                Ajuste.Config.FuelCalc_BFSC = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.01;

                // The pre-staging and throttle-stop timers use thousandths: raw 1200 becomes 1.2.
                Ajuste.Config.Bracket_PreStagingTimer = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.ThrottleStop_LaunchDelay = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.ThrottleStop_Timer1On = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.ThrottleStop_Timer2Off = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerBumpDown = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerBumpUp = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;
                Ajuste.Config.ThrottleStop_TimerSuperBump = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.001;

                // The up and down intermediate maps take 46 bytes each, up first.
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Up, buffer.SubArrayFromRefIdx(ref shift, 46));
                AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Down, buffer.SubArrayFromRefIdx(ref shift, 46));

                // These two arrays hold one unscaled value per element, each sized by its own
                // Length.
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++) Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i] = Convert.ToDouble(buffer.ToShort(ref shift));
                for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++) Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i] = Convert.ToDouble(buffer.ToShort(ref shift));

                // This tenths value is the last read. Bytes left in the buffer after it stay
                // unread, and the final cursor position is not checked against the buffer length.
                Ajuste.Config.HardCut_Ign_FixedValue = Convert.ToDouble(buffer.ToShort(ref shift)) * 0.1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }    
}
