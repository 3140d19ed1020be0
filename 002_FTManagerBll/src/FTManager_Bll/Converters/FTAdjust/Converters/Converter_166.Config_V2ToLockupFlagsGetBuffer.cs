/*
 * Builds the Config_V2 block of Converter_166 as a ByteArray by walking Ajuste.Config in one fixed
 * order and appending each setting as a scaled Int16 or as packed flags. Config_V2_GetBuffer
 * drives the whole layout. Each of the other methods here packs one group of booleans into a
 * BitArray, passes it through BitMisc.FromReverseBitArray and returns a small ByteArray, which is
 * appended at its own place in the sequence. No state is kept between calls: every method reads
 * the current Ajuste.Config afresh and allocates its own buffer, so the output reflects the
 * configuration at the moment of the call.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_166 : IConverter
	{
		/// <summary>
		/// The block is defined purely by position: no field names, tags or counts are written, so
		/// inserting, removing or reordering any line shifts every later value. Each scaled value
		/// is divided by its resolution and passed to Convert.ToInt16, which rounds to the nearest
		/// integer (ties to even) and throws OverflowException outside -32768..32767. An overflow
		/// anywhere aborts the method and no buffer is returned. For example, a factor of 0.001
		/// limits a value to about ±32.767.
		/// </summary>
		private ByteArray Config_V2_GetBuffer()
		{
			// Every Add appends at the end, so the order of the statements below is the order of
			// the block.
			var bArray = new ByteArray();
			// The number of values written for an array equals its current Length, an empty array
			// contributes nothing, and no length prefix marks where the next group starts. RPM
			// drops go out unscaled, so 350.0 becomes 350.
			for (var i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
				bArray.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));

			// Ratios are stored in hundredths: 1.25 / 0.01 gives 125, and the tiny floating-point
			// error of the division is absorbed by the rounding in Convert.ToInt16.
			for (var i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
				bArray.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));

			// Analog levels use the same 0.01 step, so a level of 2.5 is written as 250 and any
			// level above 327.67 overflows.
			for (var i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
				bArray.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.01));

            // Change-out and shift-alert RPMs go out unscaled, one value per array entry.
            for (var i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));

            for (var i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));

            // Cut durations are written unscaled; any fractional part is rounded, not truncated.
            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));

            // Ignition values are stored in 0.1 steps: -4.5 / 0.1 gives -45. Negative values are
            // kept because the target is a signed Int16.
            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));

            for (var i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));
            
            // Fast-gear targets are stored in thousandths: 1.2 becomes 1200, and the 0.001 step
            // caps each target at 32.767.
            for (var i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));

            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));

            // Power-reduction ignition is again stored in tenths, while the neighbouring duration
            // and cut tables are unscaled.
            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));

            for (var i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));

            for (var i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));

            // The traction-control gear map is copied as whole numbers in array order.
            for (var i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));

            // Brake pressures are stored in tenths, On before Off: 3.5 / 0.1 yields 35 after
            // rounding.
            bArray.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));

            // The shifter flags sit between the brake pressures and the analog shifter voltages;
            // the position map and the gearbox flags follow the voltages, as SetData reads them.
            bArray.Add(ShifterFlags_GetBuffer());

            // Shifter voltages are stored in steps of 0.001: 4.2 becomes 4200.
            for (var i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));

            // The position map contributes one packed entry per item, so its size follows
            // Shifter_Position_Map.Items.
            bArray.Add(Shifter_Position_Map_GetBuffer());
            bArray.Add(AutoGearboxFlags_GetBuffer());
            // Each of the ten output configurations adds three entries (flags, frequency, ramp
            // time), in the order solenoids 1 to 8, then PRESS, then ACC.
            bArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1));
            bArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2));
            bArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3));
            bArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4));
            bArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5));
            bArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6));
            bArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7));
            bArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8));
            bArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_PRESS));
            bArray.Add(AutoGearboxOutConfig_GetBuffer(Ajuste.Config.AutoGearboxOut_Cfg_ACC));
            // The Up map precedes the Down map, and each emits one packed entry per item.
            bArray.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
            bArray.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

            for (var i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));

            for (var i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));

            // The lockup scalars mix factors of 0.1 and 0.001. Each line's divisor sets the unit
            // in which its value is stored, so changing a divisor changes the value's meaning in
            // the block without changing its size.
            bArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));
            bArray.Add(LockupFlags_GetBuffer());
            bArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));
            bArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
            bArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));
            // Flag groups such as this one are appended between scalars, adding whatever entries
            // their helper's ByteArray holds.
            bArray.Add(AuxOutFlags5_GetBuffer());
            bArray.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
            bArray.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));
            // Bracket timings are stored in 0.001 steps: 0.5 becomes 500, with a cap of 32.767.
            bArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
            bArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));

            // PWM duties are stored in tenths: 55.5 becomes 555.
            for (var i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));

            // The transbrake map is packed the same way as the up and down maps, one solenoid
            // entry per item.
            bArray.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));

            for (var i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i]));

            bArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
            bArray.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));
            bArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));
            // These two values are read from AlertasFlags rather than directly from Config, but
            // they are scaled like the rest.
            bArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));
            // The off delay uses 0.01 steps while the surrounding targets and pressures use 0.001:
            // a delay of 0.8 becomes 80.
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));
            bArray.Add(Wstgt2Flags_GetBuffer());
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));

            // The second fast-gear target table is also in 0.001 steps; its Length sets how many
            // values come before the AuxOutFlags6 entries.
            for (var i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001));

            bArray.Add(AuxOutFlags6_GetBuffer());
            bArray.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
            bArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
            bArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));
            // Timeouts and delays here use 0.01 steps: 1.5 becomes 150.
            bArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));
            bArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));
            // Lambda and gate ALS targets are stored in thousandths: 0.85 becomes 850.
            bArray.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
            bArray.Add(Gearchgmngr_Flags_GetBuffer());
            
            // The upshift settings come as four per-gear tables followed by two scalars. The
            // downshift block then repeats the same pattern before its extra scalars.
            for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i]));

            for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001));

            for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1));

            for (var i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i]));

            bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));

            for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i]));

            for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] / 0.001));

            for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] / 0.1));

            for (var i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
                bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i]));

            bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));
            // These downshift limits are written unscaled, so any fractional parts are rounded to
            // whole numbers.
            bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));
            // Compressor pressures are stored in 0.001 steps and the minimum on and off times in
            // 0.01 steps.
            bArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
            bArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));
            // The EGateCtrl section starts with its flag entries and ends with the fast-gear table
            // and four unscaled tuning values.
            bArray.Add(EGateCtrlFlags_GetBuffer());
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_TPS_Value / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IdlePos_Value / 0.01));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Single / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Burnout / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_TwoStep / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ThreeStep / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_BoostP_Increment / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_PreLaunch / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_ALS / 0.001));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_Output_Freq));
            // The position-loop gains of both EGate controllers, and the map-loop gains below
            // them, are written as whole numbers with no divisor.
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_P_Gain));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_I_Gain));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGate1CtrlPos_D_Gain));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGate1Ctrl_DeadBandPos / 0.01));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_Output_Freq));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_P_Gain));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_I_Gain));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGate2CtrlPos_D_Gain));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGate2Ctrl_DeadBandPos / 0.01));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));
            bArray.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));

            // This writes one 0.001-scaled entry per element of EGateCtrl_Target_Fast_Gear, in
            // array order.
            for (var i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
            {
                bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] / 0.001));
            }
            
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
            bArray.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));

            // The caller receives the concatenation of every group above, in statement order.
            return bArray;
        }

        /// <summary>
        /// Packs the shifter mode and fifteen shifter booleans into one BitArray. Although the
        /// BitArray has 32 bits, only bits 0..15 are set; bits 16..31 stay false and are still
        /// handed to FromReverseBitArray.
        /// </summary>
        private ByteArray ShifterFlags_GetBuffer()
        {
            var bArray = new ByteArray();
            var bits = new BitArray(32, false);
            // The mode is converted to Int16, widened to int and wrapped in a BitArray whose index
            // 0 is the least significant bit. Only bits 0 and 1 of the mode are used, and any
            // higher bits are dropped.
            var shifterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });

            // The two mode bits are stored swapped. Mode 2 (binary 10) gives bit 0 true and bit 1
            // false, mode 1 gives bit 0 false and bit 1 true, and mode 3 sets both.
            bits.Set(0, shifterMode[1]);
            bits.Set(1, shifterMode[0]);
            // Bits 2..10 hold the nine position enables P, N, R, D, S, 1, 2, 3 and 4. Bits 11..15
            // hold the inversion flags for inputs A to D and for the PWM input.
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

            // The packed result becomes the single entry of the returned buffer.
            var b = BitMisc.FromReverseBitArray(bits);
            bArray.Add(b);
            return bArray;
        }

        /// <summary>
        /// Emits one packed entry per position map item, and nothing for an empty map.
        /// </summary>
        private ByteArray Shifter_Position_Map_GetBuffer()
        {
            var bArray = new ByteArray();
            for (var i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
            {
                var bits = new BitArray(16, false);
                // Sensors A to D occupy bits 0..3 of each 16-bit BitArray; bits 4..15 are always
                // false.
                bits.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
                bits.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
                bits.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
                bits.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

                var b = BitMisc.FromReverseBitArray(bits);
                bArray.Add(b);
            }

            return bArray;
        }
        
        /// <summary>
        /// Packs five auto-gearbox settings into bits 0..4 of a 16-bit BitArray; bits 5..15 stay
        /// false.
        /// </summary>
        private ByteArray AutoGearboxFlags_GetBuffer()
        {
            var bArray = new ByteArray();
            var bits = new BitArray(16, false);
            bits.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
            bits.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
            bits.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
            // Drive1to4_Mode contributes only what BitMisc.GetBit returns for index 0, so nothing
            // else in the mode is written.
            bits.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
            bits.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);

            var b = BitMisc.FromReverseBitArray(bits);
            bArray.Add(b);
            return bArray;
        }

        /// <summary>
        /// Serializes one output as three entries: flags with Enabled in bit 0 and Inverted in bit
        /// 1, then Frequency unscaled, then RampTime in 0.001 steps (0.25 becomes 250).
        /// Config_V2_GetBuffer calls it ten times, so the output group holds thirty entries.
        /// </summary>
        private ByteArray AutoGearboxOutConfig_GetBuffer(AutoGearboxOutConfig autoGearboxOut)
        {
            var bArray = new ByteArray();
            var bits = new BitArray(16, false);
            bits.Set(0, autoGearboxOut.Enabled);
            bits.Set(1, autoGearboxOut.Inverted);

            var b = BitMisc.FromReverseBitArray(bits);
            bArray.Add(b);
            bArray.Add(Convert.ToInt16(autoGearboxOut.Frequency));
            bArray.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));
            return bArray;
        }

        /// <summary>
        /// Writes one entry per item, with solenoids 1 to 8 in bits 0..7 and bits 8..15 false. The
        /// length of the map's Items decides how many entries follow.
        /// </summary>
        private ByteArray AutoGearboxOutMap_GetBuffer(AutoGearboxOutMap autoGearboxOutMap)
        {
            var bArray = new ByteArray();
            for (var i = 0; i < autoGearboxOutMap.Items.Length; i++)
            {
                var bits = new BitArray(16, false);
                bits.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
                bits.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
                bits.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
                bits.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
                bits.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
                bits.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
                bits.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
                bits.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);

                var b = BitMisc.FromReverseBitArray(bits);
                bArray.Add(b);
            }

            return bArray;
        }
        
        /// <summary>
        /// Uses the same bit layout as AutoGearboxOutMap_GetBuffer, applied to the items of an
        /// AutoGearboxOutTransbreak.
        /// </summary>
        private ByteArray AutoGearboxOutMap_Transb_GetBuffer(AutoGearboxOutTransbreak autoGearboxOutTransb)
        {
            var bArray = new ByteArray();
            for (var i = 0; i < autoGearboxOutTransb.Items.Length; i++)
            {
                var bits = new BitArray(16, false);
                bits.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
                bits.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
                bits.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
                bits.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
                bits.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
                bits.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
                bits.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
                bits.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);

                var b = BitMisc.FromReverseBitArray(bits);
                bArray.Add(b);
            }

            return bArray;
        }

        /// <summary>
        /// Packs Enabled, OutInverted and LockupOnBrake into bits 0..2 of a 16-bit BitArray, with
        /// all other bits false.
        /// </summary>
        private ByteArray LockupFlags_GetBuffer()
        {
            var bArray = new ByteArray();
            var bits = new BitArray(16, false);
            bits.Set(0, Ajuste.Config.LockupFlags.Enabled);
            bits.Set(1, Ajuste.Config.LockupFlags.OutInverted);
            bits.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);

            var b = BitMisc.FromReverseBitArray(bits);
            bArray.Add(b);
            return bArray;
        }
    }
}
