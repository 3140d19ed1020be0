/*
 * Packs the tuning settings held in Ajuste.Config into one ByteArray of 16-bit values, forming the
 * version-2 config block for Converter_183. The method reads settings in a fixed order. Each
 * scalar field, and each element of each array field, goes through Convert.ToInt16, often after
 * dividing by 0.1, 0.01 or 0.001 to turn a decimal into a fixed-point integer. Grouped settings
 * such as flag sets, gearbox output configs, maps and the MAF table are built by sibling
 * *_GetBuffer helpers, and their output is appended at that point. The order of the appends is the
 * buffer layout, so adding, removing or moving any call shifts every value after it. Each call
 * builds and returns a new buffer.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {

        /// <summary>
        /// Has no early exits, so it either appends every value or throws. Convert.ToInt16 raises
        /// OverflowException for any value outside -32768..32767 after scaling. A null array or
        /// null nested object raises NullReferenceException when it is first read. In both cases
        /// the half-filled local buffer is discarded, so a caller never receives a partial block.
        /// </summary>
        private ByteArray Config_V2_GetBuffer()
        {
            // Single accumulator for the whole block. Each Add appends after what is already
            // there, so the sequence of calls below sets the offset of every value.
            var result = new ByteArray();

            // Array fields add one 16-bit value per element, so the block length follows each
            // array's Length. An empty array adds nothing. Any change in an array's length moves
            // every value written after it.
            for (var i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
            {
                // Unscaled values go out as whole numbers. If the source value is a fractional
                // double, Convert.ToInt16 rounds to the nearest integer with ties going to even,
                // so 1500.5 gives 1500 and 1501.5 gives 1502.
                result.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
            {
                // Dividing by 0.01 sends hundredths, so a ratio of 1.25 becomes 125 after
                // rounding. With this scale the largest value that fits is 327.67, and anything
                // above it throws.
                result.Add(Convert.ToInt16((Ajuste.Config.GearSpeedRatio_NEW[i]) / 0.01));
            }

            for (var i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
            {
                // Dividing by 0.001 sends thousandths, so 2.5 becomes 2500. This is the tightest
                // scale in the method and limits a field to about -32.768..32.767.
                result.Add(Convert.ToInt16((Ajuste.Config.GearAnalogLevels_NEW[i]) / 0.001));
            }

            for (var i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
            {
                // Dividing by 0.1 sends tenths, so -3.5 becomes -35. Int16 is signed, so negative
                // values keep their sign, and the usable range is -3276.8..3276.7.
                result.Add(Convert.ToInt16((Ajuste.Config.GearCtrl_Cut_Ign_NEW[i]) / 0.1));
            }

            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
            {
                result.Add(Convert.ToInt16((Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i]) / 0.001));
            }

            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
            {
                result.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i]) / 0.1));
            }

            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));
            }

            for (var i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));
            }

            // Unlike the neighbouring gear arrays, this field has no _NEW suffix, but it is
            // written exactly the same way: one unscaled value per element.
            for (var i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));
            }

            // On is written before Off. The two values share the same tenths scale.
            result.Add(Convert.ToInt16((Ajuste.Config.BrakePressureOn) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.BrakePressureOff) / 0.1));

            // The shifter flags are packed by a helper and spliced in at this exact position.
            // Whatever the helper appends counts toward the offset of every later value.
            result.Add(ShifterFlags_GetBuffer());

            for (var i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
            {
                result.Add(Convert.ToInt16((Ajuste.Config.Shifter_Analog_Volts[i]) / 0.001));
            }

            result.Add(Shifter_Position_Map_GetBuffer());
            result.Add(AutoGearboxFlags_GetBuffer());

            // Ten output configs are encoded by the same helper in a fixed order: Sol_1 to Sol_8,
            // then PRESS, then ACC. Swapping two of these lines swaps their slots in the block.
            result.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
            result.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
            result.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
            result.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
            result.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
            result.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
            result.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
            result.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));
            result.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            result.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));

            // The Up map is written before the Down map, and both use the same map helper.
            result.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            result.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

            // These two arrays are written back to back with no separator, so the reader can tell
            // where one ends only from the element counts.
            for (var i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));
            }

            for (var i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));
            }

            // The lockup settings use mixed scales: duty-cycle limits in tenths, ramps in
            // thousandths, the minimum gear as a whole number, and temperatures in tenths.
            result.Add(Convert.ToInt16((Ajuste.Config.Lockup_DC_Min) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.Lockup_DC_Max) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.Lockup_Ramp_On) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.Lockup_Ramp_Off) / 0.001));

            // This value is sent unscaled, so any fractional part is rounded away, unlike the
            // scaled lockup values around it.
            result.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));

            result.Add(Convert.ToInt16((Ajuste.Config.Lockup_EngTemp_Min) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.Lockup_TransTemp_Min) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.Lockup_TransTemp_Force) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.Lockup_Up_DisTime) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.Lockup_Down_DisTime) / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));

            // The lockup flags come from a helper and sit between the brake RPM and the output
            // frequency.
            result.Add(LockupFlags_GetBuffer());

            result.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));
            result.Add(Convert.ToInt16((Ajuste.Config.AutoGearbox_Change_MinTmr) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.Shifter_Anl_Window) / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            result.Add(Convert.ToInt16((Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl) / 0.1));
            // The AuxOutFlags5 group is appended here, and the MapOut2 values follow directly
            // after it.
            result.Add(AuxOutFlags5_GetBuffer());


            result.Add(Convert.ToInt16((Ajuste.Config.MapOut2_HiVal) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.MapOut2_LoVal) / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            result.Add(Convert.ToInt16((Ajuste.Config.MapOut2_TPS) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.Bracket_Bump_UP) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.Bracket_Bump_DN) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.Bracket_SuperBump) / 0.001));

            // These lines have no parentheses around the field, but the result is the same as the
            // lines that do: the division is done before the conversion either way.
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));
            // The shifter PWM duty array is written in tenths, one value per element.
            for (var i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
            {
                result.Add(Convert.ToInt16((Ajuste.Config.Shifter_PWM_Duty[i]) / 0.1));
            }

            // The Transb map uses its own helper rather than AutoGearboxOutMap_GetBuffer, so its
            // layout may differ from the Up and Down maps.
            result.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));

            result.Add(Convert.ToInt16((Ajuste.Config.Idle_AutoGearbox_Corr) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.Shifter_PWM_Window) / 0.1));

            for (var i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));
            }

            result.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));

            result.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));

            result.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            result.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            result.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));

            result.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));

            result.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));

            // These two values are read through the nested AlertasFlags object, not straight from
            // Config. A null AlertasFlags throws here.
            result.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));

            result.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));


            result.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));

            result.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));


            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));
            // All three Wstgt2 PID gains are sent in thousandths, so a gain above 32.767
            // overflows.
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));
            // The Wstgt2 flags are inserted in the middle of the Wstgt2 scalars, between the CO2
            // bottle pressure and the maximum MAP pressure.
            result.Add(Wstgt2Flags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            result.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));

            // Per-gear Wstgt2 fast targets are sent in thousandths, matching the
            // WSTGT_Target_Fast_Gear_NEW array written earlier.
            for (var i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
            {
                result.Add(Convert.ToInt16((Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i]) / 0.001));
            }


            // The AuxOutFlags6 group comes before the ALS settings.
            result.Add(AuxOutFlags6_GetBuffer());

            // ALS values use tenths for TPS, ignition timing, injector compensation and ETC
            // opening, and hundredths for timeout and delay. RPM and ignition cut are sent as
            // whole numbers.
            result.Add(Convert.ToInt16((Ajuste.Config.ALS_TPS_Max) / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            result.Add(Convert.ToInt16((Ajuste.Config.ALS_Ign_Timing) / 0.1));
            result.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            result.Add(Convert.ToInt16((Ajuste.Config.ALS_Inj_Comp) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.ALS_ETC_Opening) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.ALS_Timeout) / 0.01));
            result.Add(Convert.ToInt16((Ajuste.Config.ALS_Delay) / 0.01));

            // ALS targets for lambda and both wastegate controllers are sent in thousandths, and
            // the ramp time in hundredths.
            result.Add(Convert.ToInt16((Ajuste.Config.Lambda_ALS_Target) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.Wstgt1_ALS_Target) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.Wstgt2_ALS_Target) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.ALS_Ramp_Time) / 0.01));

            result.Add(Convert.ToInt16((Ajuste.Config.Alert_MinOilPress_RPM_Time) / 0.1));

            result.Add(Convert.ToInt16((Ajuste.Config.Gearchgmngr_Lock_Time) / 0.01));
            // The gear-change manager flags follow its lock time, and the upshift arrays come
            // after them.
            result.Add(Gearchgmngr_Flags_GetBuffer());

            for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i]));
            }

            for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
            {
                // The duration arrays are scaled to thousandths here, while the older
                // GearChangeOut_PowerRed_Dur_NEW array earlier is sent unscaled.
                result.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001));
            }

            for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1));
            }

            for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i]));
            }

            result.Add(Convert.ToInt16((Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.Gearchgmngr_UP_Out_Pulse) / 0.01));

            // The downshift group uses the same four-array layout as the upshift group, then adds
            // extra scalars for ETC, RPM and TPS limits and a second power-reduction stage.
            for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i]));
            }

            for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] / 0.001));
            }

            for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] / 0.1));
            }

            for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i]));
            }

            result.Add(Convert.ToInt16((Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.Gearchgmngr_DN_Out_Pulse) / 0.01));
            // This ETC opening is sent unscaled, so 12.5 becomes 12 by ties-to-even rounding. The
            // P2P and ALS openings earlier in the block are sent in tenths.
            result.Add(Convert.ToInt16((Ajuste.Config.Gearchgmngr_DN_ETC_Opening)));
            result.Add(Convert.ToInt16((Ajuste.Config.Gearchgmngr_DN_ETC_Timeout) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.Gearchgmngr_DN_RPM_Max)));
            result.Add(Convert.ToInt16((Ajuste.Config.Gearchgmngr_DN_TPS_Max)));

            result.Add(Convert.ToInt16((Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min)));
            result.Add(Convert.ToInt16((Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut)));
            result.Add(Convert.ToInt16((Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur) / 0.001));

            // Compressor pressures are sent in thousandths and minimum on and off times in
            // hundredths.
            result.Add(Convert.ToInt16((Ajuste.Config.AirCompressor_Press_Min) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.AirCompressor_Press_Max) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.AirCompressor_ON_MinTime) / 0.01));
            result.Add(Convert.ToInt16((Ajuste.Config.AirCompressor_OFF_MinTime) / 0.01));
            result.Add(Convert.ToInt16((Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1)));
            result.Add(Convert.ToInt16((Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001)));
            result.Add(EGateCtrlFlags_GetBuffer());
            result.Add(Convert.ToInt16((Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGateCtrl_Target_Single / 0.001)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGateCtrl_Target_Burnout / 0.001)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGateCtrl_Target_ALS / 0.001)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGate1CtrlPos_Output_Freq)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGate1CtrlPos_P_Gain)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGate1CtrlPos_I_Gain)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGate1CtrlPos_D_Gain)));
            // The dead bands are sent in hundredths and follow the gains of their own gate: gate 1
            // first, then gate 2.
            result.Add(Convert.ToInt16((Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGate2CtrlPos_Output_Freq)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGate2CtrlPos_P_Gain)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGate2CtrlPos_I_Gain)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGate2CtrlPos_D_Gain)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGateCtrlMap_P_Gain)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGateCtrlMap_I_Gain)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGateCtrlMap_D_Gain)));
            result.Add(Convert.ToInt16((Ajuste.Config.Alert_EGate_Overheat_Val / 0.1)));
            result.Add(Convert.ToInt16((Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001)));
            // Per-gear electronic-gate fast targets are sent in thousandths, one value per
            // element.
            for (var i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] / 0.001));
            }
            // The offset is sent in hundredths. The three values after it are unscaled.
            result.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));
            result.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
            result.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            result.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));

            // The external-control thresholds use the usual scales: RPM whole, MAP in thousandths,
            // TPS in tenths.
            result.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));
            result.Add(Convert.ToInt16((Ajuste.Config.ExtCtrl_MAP / 0.001)));
            result.Add(Convert.ToInt16((Ajuste.Config.ExtCtrl_TPS / 0.1)));
            result.Add(Convert.ToInt16((Ajuste.Config.TacoPwmPulses)));
            // External ignition positions are sent in tenths, one value per element.
            for (var i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
            {
                result.Add(Convert.ToInt16((Ajuste.Config.ExtIgn_Position[i]) / 0.1));
            }
            result.Add(Convert.ToInt16((Ajuste.Config.EgateControlReactionAdv_Value)));
            result.Add(Convert.ToInt16((Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value)));
            result.Add(Convert.ToInt16((Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value) / 0.001));
            // Alert output enables, engine flags 2 and aux-out flags 7 come from helpers and are
            // interleaved with the fuel-calculation scalars.
            result.Add(AlertOutputEnable_GetBuffer());
            result.Add(Convert.ToInt16((Ajuste.Config.FuelTankCapacity_Value) / 0.1));
            result.Add(EngineFlags2_GetBuffer());
            result.Add(Convert.ToInt16((Ajuste.Config.FuelCalc_Consu_Factor) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.FuelCalc_Fuel_Density) / 0.001));
            result.Add(AuxOutFlags7_GetBuffer());
            result.Add(Convert.ToInt16((Ajuste.Config.FuelCalc_BFSC) / 0.01));
            result.Add(Convert.ToInt16((Ajuste.Config.Bracket_PreStagingTimer) / 0.001));

            // The throttle-stop timers are each sent in thousandths, so any timer above 32.767
            // overflows.
            result.Add(Convert.ToInt16((Ajuste.Config.ThrottleStop_LaunchDelay) / 0.001));

            result.Add(Convert.ToInt16((Ajuste.Config.ThrottleStop_Timer1On) / 0.001));

            result.Add(Convert.ToInt16((Ajuste.Config.ThrottleStop_Timer2Off) / 0.001));

            result.Add(Convert.ToInt16((Ajuste.Config.ThrottleStop_TimerBumpDown) / 0.001));

            result.Add(Convert.ToInt16((Ajuste.Config.ThrottleStop_TimerBumpUp) / 0.001));

            result.Add(Convert.ToInt16((Ajuste.Config.ThrottleStop_TimerSuperBump) / 0.001));

            // Intermediate Up and Down maps use a separate helper from the main gearbox maps and
            // are written Up first.
            result.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up));
            result.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Down));




            // These two timer arrays are sent unscaled, in contrast with most other timers, which
            // are divided by 0.001.
            for (var i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i]));
            }

            for (var i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++)
            {
                result.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i]));
            }

            // The DTC alert limits use mixed scales: battery voltages in hundredths, temperatures
            // in tenths, MAP in thousandths, and RPM and engine-temperature time as whole numbers.
            result.Add(Convert.ToInt16((Ajuste.Config.HardCut_Ign_FixedValue) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.Alert_DTC_BatVMin) / 0.01));
            result.Add(Convert.ToInt16((Ajuste.Config.Alert_DTC_BatVMax) / 0.01));
            result.Add(Convert.ToInt16((Ajuste.Config.Alert_DTC_Delta_RPM)));
            result.Add(Convert.ToInt16((Ajuste.Config.Alert_DTC_Delta_MAP) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.Alert_DTC_EngineTemp_Min) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.Alert_DTC_EngineTemp_Max) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.Alert_DTC_EngineTemp_Time)));
            result.Add(Convert.ToInt16((Ajuste.Config.Alert_DTC_AirTemp_Min) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.Alert_DTC_AirTemp_Max) / 0.1));
            // The MAF table is written first, followed by its row count. A reader has to skip the
            // table before it can reach the count.
            result.Add(MAFTable_GetBuffer());
            result.Add(Convert.ToInt16((Ajuste.Config.MAF_RowQtt)));

            // ETC opening limits, data-logger start TPS and the PWC forward delay are sent in
            // tenths, and the traction-control boost values in thousandths.
            result.Add(Convert.ToInt16((Ajuste.Config.NoWake_ETC_Comp) / 0.1));

            result.Add(Convert.ToInt16((Ajuste.Config.ETCMaxTPSOpen_Rev) / 0.1));

            result.Add(Convert.ToInt16((Ajuste.Config.ETCMaxOpen_Mode1) / 0.1));

            result.Add(Convert.ToInt16((Ajuste.Config.ETCMaxOpen_Mode2) / 0.1));

            result.Add(Convert.ToInt16((Ajuste.Config.ETCMaxOpen_Mode3) / 0.1));

            result.Add(Convert.ToInt16((Ajuste.Config.DtLoggerStartTPS) / 0.1));

            result.Add(Convert.ToInt16((Ajuste.Config.TractionCtrlAddBoost) / 0.001));
            result.Add(Convert.ToInt16((Ajuste.Config.TractionCtrlRemoveBoost) / 0.001));

            result.Add(Convert.ToInt16((Ajuste.Config.PWC_ForwardDelay) / 0.1));

            // The time configs use their own helper but follow the same ten-slot order as the
            // output configs: Sol_1 to Sol_8, then PRESS, then ACC.
            result.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1));
            result.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2));
            result.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3));
            result.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4));
            result.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5));
            result.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6));
            result.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7));
            result.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8));
            result.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS));
            result.Add(AutoGearboxOutTimeConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC));

            // This helper takes no argument, so its output is decided without any config value
            // being passed in here.
            result.Add(AutoGearBox_PWM_GetBuffer());

            result.Add(Convert.ToInt16((Ajuste.Config.LaunchCtrl_MinTPS) / 0.1));
            result.Add(Convert.ToInt16((Ajuste.Config.LaunchCtrl_MinBrakePress) / 0.1));

            // Traction-control maximum torque, in tenths, is the last value in the block. Anything
            // appended after it extends the block.
            result.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_ActMax_Torque) / 0.1));

            // Returns the filled buffer. The method keeps no reference to it, so each call yields
            // an independent buffer.
            return result;
        }
    }
}
