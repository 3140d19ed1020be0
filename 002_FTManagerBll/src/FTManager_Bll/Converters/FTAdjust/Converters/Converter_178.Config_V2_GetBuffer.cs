/*
 * Serializes the adjustment configuration in Ajuste.Config into a single ByteArray as a flat
 * sequence of 16-bit integers, which its summary says is meant for transmission to the ECU. Each
 * value is either divided by its resolution (0.1, 0.01 or 0.001) or taken as it stands, then
 * converted with Convert.ToInt16. Array fields are emitted element by element in index order. Flag
 * groups, gearbox output configurations and maps, the MAF table and similar structures are packed
 * by sibling _GetBuffer helpers of this partial class, and their results are appended in place.
 * Only position identifies a field, so the order of statements and the lengths of the arrays
 * define the layout the receiver must expect. Each call reads the current Config and builds a
 * fresh buffer.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_178 : IConverter
    {



        


        /// <summary>
        /// Gerar um buffer para ser transmitido para ECU
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            // Retorno starts empty and grows only through Add, and every statement below appends
            // at its current end. Inserting, removing or reordering any line therefore moves every
            // later value to a different position in the stream.
            ByteArray Retorno = new ByteArray();


            // Arrays are written element by element in index order with no length prefix, so their
            // Length alone sets how many values follow. An array of a different size shifts
            // everything after it, an empty array contributes nothing, and a null array throws
            // NullReferenceException before anything is returned. Unscaled values like these go
            // straight to Convert.ToInt16, which for numeric inputs throws OverflowException
            // outside -32768..32767 instead of wrapping.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));


            // Dividing by the resolution turns the value into a whole count of 0.01 steps, so a
            // ratio of 3.55 becomes 355. Convert.ToInt16 rounds to the nearest integer rather than
            // truncating, so a quotient a hair below the whole number in binary floating point
            // still gives the intended count. The largest encodable value at this scale is 327.67.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));


            // At thousandths scale, 2.5 becomes 2500 and the encodable range shrinks to
            // -32.768..32.767 in the field's own units. A larger value throws OverflowException
            // and aborts the whole buffer.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.001));


            for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));


            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));


            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));


            // Tenths scale keeps the sign because Int16 is signed, so -5.5 becomes -55 and 12.3
            // becomes 123, within a range of -3276.8..3276.7.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));


            // Each element is scaled by 0.001 before conversion, following the same rule as the
            // analog levels above, so 1.25 becomes 1250.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));


            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));


            // Ignition reduction per element in tenths, matching GearCtrl_Cut_Ign_NEW, while the
            // duration and cut arrays around it go out unscaled.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));


            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));


            for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));


            for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));


            // The on and off thresholds are written as an adjacent pair in that order, each in
            // tenths, so 15.0 becomes 150.
            Retorno.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));


            // ShifterFlags_GetBuffer packs this flag group, and whatever it returns is appended at
            // exactly this position. Its size is therefore part of the layout, just like a
            // scalar's.
            Retorno.Add(ShifterFlags_GetBuffer());


            for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));


            Retorno.Add(Shifter_Position_Map_GetBuffer());

            Retorno.Add(AutoGearboxFlags_GetBuffer());

            // The ten output configurations are appended in the fixed order Sol_1 to Sol_8, then
            // PRESS, then ACC, all through the same helper. The time configurations further down
            // repeat this exact order.
            Retorno.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
            Retorno.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
            Retorno.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
            Retorno.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
            Retorno.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
            Retorno.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
            Retorno.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
            Retorno.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));
            Retorno.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            Retorno.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));

            // The up map comes before the down map. Swapping the two calls swaps the tables as the
            // receiver sees them, and no error is raised.
            Retorno.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            Retorno.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));


            // Per-gear maximum RPM and minimum speed arrays follow, unscaled and in index order.
            for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));

            for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));


            // The resolution in this lockup block changes field by field: tenths for the DC and
            // temperature values, thousandths for the ramps and DisTime values, and none for the
            // gear, RPM and frequency. Each divisor therefore belongs to its own field. A ramp
            // entered as 40 would become 40000 and throw OverflowException.
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));
            // The lockup flags are interleaved between Lockup_Brake_RPM and Lockup_Out_Frequency
            // rather than grouped at the block's edge.
            Retorno.Add(LockupFlags_GetBuffer());
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));

            Retorno.Add(AuxOutFlags5_GetBuffer());
            Retorno.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));


            // Duty values are encoded in tenths per element, so 47.5 becomes 475.
            for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));

            // The Transb map has its own helper, separate from AutoGearboxOutMap_GetBuffer, which
            // is used for the up and down maps.
            Retorno.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));



            // Downshift speed maximums go out unscaled per element. As with every array here, the
            // array's length determines how many values follow.
            for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));

            Retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));
            // The VVTI delay and starter values go out unscaled. The temperature threshold between
            // them is in tenths, so 85.0 becomes 850.
            Retorno.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));
            // These two thresholds are read from Config.AlertasFlags rather than from Config
            // directly, but they are encoded the same way as the other scalars: the first in
            // thousandths, the second in tenths.
            Retorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));
            // The off delay is in hundredths, so 1.5 becomes 150. The targets around it are in
            // thousandths.
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));

            Retorno.Add(Wstgt2Flags_GetBuffer());


            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));


            // Uses the same element-wise thousandths encoding as WSTGT_Target_Fast_Gear_NEW near
            // the top, although the two arrays sit far apart in the stream.
            for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001));


            Retorno.Add(AuxOutFlags6_GetBuffer());

            // The ALS block mixes scales: TPS, timing, compensation and opening in tenths; RPM and
            // cut unscaled; timeout, delay and ramp in hundredths; and targets in thousandths.
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));

            Retorno.Add(Gearchgmngr_Flags_GetBuffer());


            // The UP and DN sections mirror each other. Each has per-gear RPM, then duration,
            // ignition and cut arrays, then delay and pulse scalars, with the scales none,
            // thousandths, tenths, none, thousandths and hundredths. Both halves must keep the
            // same shape because the receiver locates them purely by position.
            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i]));


            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001));

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i]));


            Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));


            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i]));


            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] / 0.001));

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i]));


            Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));

            // The opening, RPM and TPS limits here are sent unscaled, whereas other TPS and ETC
            // opening values in this method are in tenths. A value of 12.7 here would be rounded
            // to 13.
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));
            // Compressor pressures are in thousandths and the minimum on and off times are in
            // hundredths, so 0.5 s becomes 50.
            Retorno.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));

            Retorno.Add(EGateCtrlFlags_GetBuffer());
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Single / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Burnout / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ALS / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq));
            // The position-control gains for both gates go out unscaled, while their deadbands are
            // in hundredths.
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));

            // Fast per-gear targets are encoded in thousandths per element, in index order.
            for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] / 0.001));

            // The offset is in hundredths. The next three values are sent unscaled.
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));

            Retorno.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1));

            Retorno.Add(Convert.ToInt16(Ajuste.Config.TacoPwmPulses));

            // Positions are encoded in tenths per element. The array length again fixes how many
            // slots follow.
            for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.ExtIgn_Position[i] / 0.1));

            Retorno.Add(Convert.ToInt16(Ajuste.Config.EgateControlReactionAdv_Value));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value / 0.001));
            Retorno.Add(AlertOutputEnable_GetBuffer());
            Retorno.Add(Convert.ToInt16(Ajuste.Config.FuelTankCapacity_Value / 0.1));

            Retorno.Add(EngineFlags2_GetBuffer());

            // The consumption factor and density are in thousandths, so a density of 0.745 becomes
            // 745. BFSC, written after the flags, is in hundredths.
            Retorno.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Consu_Factor / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Fuel_Density / 0.001));
            Retorno.Add(AuxOutFlags7_GetBuffer());
            Retorno.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_BFSC / 0.01));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Bracket_PreStagingTimer / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_LaunchDelay / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer1On / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer2Off / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpDown / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpUp / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerSuperBump / 0.001));

            // The intermediate maps use a third map helper, again writing up before down.
            Retorno.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up));
            Retorno.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Down));

            // The comp and detect timer arrays go out unscaled, element by element.
            for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i]));

            for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++)
                Retorno.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i]));

            Retorno.Add(Convert.ToInt16(Ajuste.Config.HardCut_Ign_FixedValue / 0.1));

            // The battery limits are in hundredths, so 12.6 becomes 1260. The delta RPM and time
            // are unscaled, the MAP delta is in thousandths, and the temperatures are in tenths.
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMin / 0.01));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMax / 0.01));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_RPM));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_MAP / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Min / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Max / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Time));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Min / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Max / 0.1));
            // The MAF table contents precede MAF_RowQtt, so the row count follows the data it
            // describes. The table's size in the stream is whatever MAFTable_GetBuffer produces.
            Retorno.Add(MAFTable_GetBuffer());
            Retorno.Add(Convert.ToInt16(Ajuste.Config.MAF_RowQtt));

            // The ETC maximum openings and the logger start TPS are in tenths, so 100.0 becomes
            // 1000.
            Retorno.Add(Convert.ToInt16(Ajuste.Config.NoWake_ETC_Comp / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ETCMaxTPSOpen_Rev / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode1 / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode2 / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.ETCMaxOpen_Mode3 / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.DtLoggerStartTPS / 0.1));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlAddBoost / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrlRemoveBoost / 0.001));
            Retorno.Add(Convert.ToInt16(Ajuste.Config.PWC_ForwardDelay / 0.1));


            // The time configurations follow the same order as the configuration block above:
            // Sol_1 to Sol_8, then PRESS, then ACC.
            Retorno.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1));
            Retorno.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2));
            Retorno.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3));
            Retorno.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4));
            Retorno.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5));
            Retorno.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6));
            Retorno.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7));
            Retorno.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8));
            Retorno.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS));
            Retorno.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC));
            Retorno.Add(AutoGearBox_PWM_GetBuffer());

            // The final three scalars are all in tenths.
            Retorno.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinTPS / 0.1));

            Retorno.Add(Convert.ToInt16(Ajuste.Config.LaunchCtrl_MinBrakePress / 0.1));

            Retorno.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Torque / 0.1));



            // The buffer is returned with no length or checksum added here. Any earlier overflow
            // would already have thrown, so a returned buffer means every value fit in Int16.
            return Retorno;
        }

    }
}
