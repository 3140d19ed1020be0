/*
 * Converts the Ajuste.Config settings into one flat ByteArray of 16-bit values and packed flag
 * words. Config_V2_GetBuffer appends the fields in a fixed sequence, so each value's position in
 * the output depends only on where it is appended. Decimal settings are divided by a resolution
 * step (0.1, 0.01 or 0.001) and rounded to Int16. Arrays are written element by element, and flag
 * groups and maps are passed to helper methods whose bytes are added inline.
 * ShifterFlags_GetBuffer and Shifter_Position_Map_GetBuffer pack booleans into BitArrays and turn
 * them into bytes through BitMisc.FromReverseBitArray. Each call reads Ajuste.Config and builds
 * new buffers, with no other shared state.
 */
using System;
using System.Collections;

using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_173 : IConverter
	{

		/// <summary>
		/// Builds the buffer in a strict order with no tags or separators, so inserting, removing
		/// or reordering any Add moves the offset of every value after it. Convert.ToInt16 on a
		/// double rounds to the nearest integer rather than truncating. It throws OverflowException
		/// when a scaled value falls outside -32768 to 32767, and that exception ends the whole
		/// build.
		/// </summary>
		private FTManager_Bll.Util.ByteArray Config_V2_GetBuffer()
		{
			// A single counter is reused by every array loop below, and each loop resets it to
			// zero.
			int ctr;
			FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray();

			// Each array loop writes as many entries as the array has elements, so a longer or
			// shorter array shifts every later offset. This array is converted without scaling.
			for (ctr = 0; ctr < Ajuste.Config.GearRPMDrop_NEW.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[ctr]));
			// Stored in hundredths, for example 1.25 / 0.01 = 125. Rounding matters here: a
			// quotient that lands at 114.999... because of floating-point error is stored as 115,
			// whereas a plain cast would give 114.
			for (ctr = 0; ctr < Ajuste.Config.GearSpeedRatio_NEW.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[ctr] / 0.01));
			// Stored in thousandths, for example 2.5 / 0.001 = 2500. At this step the largest
			// value that fits is 32.767, and larger values overflow Int16.
			for (ctr = 0; ctr < Ajuste.Config.GearAnalogLevels_NEW.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[ctr] / 0.001));
			for (ctr = 0; ctr < Ajuste.Config.GearChangeOutRpm_NEW.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[ctr]));
			for (ctr = 0; ctr < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[ctr]));
			for (ctr = 0; ctr < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[ctr]));

			// Stored in tenths, for example -12.5 / 0.1 = -125. Negative values are kept down to
			// -3276.8 at this step.
			for (ctr = 0; ctr < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[ctr] / 0.1));
			for (ctr = 0; ctr < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[ctr]));

			// Scaled by 0.001 like the other target arrays, so each entry must stay within
			// ±32.767.
			for (ctr = 0; ctr < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[ctr] / 0.001));
			for (ctr = 0; ctr < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[ctr]));

			for (ctr = 0; ctr < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[ctr] / 0.1));
			for (ctr = 0; ctr < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[ctr]));

			for (ctr = 0; ctr < Ajuste.Config.GearDetect_Delay_NEW.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[ctr]));
			// This array has no _NEW suffix but is written in the same unscaled way.
			for (ctr = 0; ctr < Ajuste.Config.TractionCtrl_Gear_Map.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[ctr]));

			// Single scalar values follow the arrays. The On and Off values are both stored in
			// tenths, with On written first.
			buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));

			// The shifter flag word is spliced in between the brake pressures and the shifter
			// voltages. Its byte count is whatever ShifterFlags_GetBuffer returns.
			buffer.Add(ShifterFlags_GetBuffer());

			// Shifter_Analog_Volts is stored in thousandths, for example 4.75 / 0.001 = 4750.
			for (ctr = 0; ctr < Ajuste.Config.Shifter_Analog_Volts.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[ctr] / 0.001));
			
			// One packed entry is written per position-map item, so the number of items decides
			// how much this block adds.
			buffer.Add(Shifter_Position_Map_GetBuffer());

			buffer.Add(AutoGearboxFlags_GetBuffer());

			// Writes ten output configurations in a fixed order: solenoids 1 to 8, then PRESS,
			// then ACC. Each one is serialized by the same helper.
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

			// The Up map is written before the Down map, and both use the same helper.
			buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
			buffer.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

			// These two arrays sit next to each other, with the RPM maximums first.
			for (ctr = 0; ctr < Ajuste.Config.AutoGearbox_RPM_Max.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[ctr]));
			for (ctr = 0; ctr < Ajuste.Config.AutoGearbox_Speed_Min.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[ctr]));

			// The lockup block mixes scaling steps. Duty limits and temperatures use 0.1, ramps
			// and disable times use 0.001, and gear and RPM values are unscaled.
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

			// The lockup flags fall between Lockup_Brake_RPM and Lockup_Out_Frequency, not at the
			// end of the lockup block.
			buffer.Add(LockupFlags_GetBuffer());
			buffer.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));
			buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));
			// Stored in tenths, like the other pressure-style values in this stretch.
			buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));

			buffer.Add(AuxOutFlags5_GetBuffer());

			// MapOut2 high and low values are in thousandths, RPM is unscaled and TPS is in
			// tenths.
			buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_HiVal / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_LoVal / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_RPM));
			buffer.Add(Convert.ToInt16(Ajuste.Config.MapOut2_TPS / 0.1));
			// The bracket bump and timer values are all stored in thousandths, for example 0.25 /
			// 0.001 = 250.
			buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_UP / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Bump_DN / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_SuperBump / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Launch_Delay_2 / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2));
			buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_RPM_2_Time / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Self_Time / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_Opp_Time / 0.001));

			// The PWM duty entries are stored in tenths, for example 37.5 / 0.1 = 375.
			for (ctr = 0; ctr < Ajuste.Config.Shifter_PWM_Duty.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[ctr] / 0.1));

			// This map uses its own helper, separate from AutoGearboxOutMap_GetBuffer used for Up
			// and Down.
			buffer.Add(AutoGearboxOutMap_Transb_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Transb));

			buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_AutoGearbox_Corr / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Window / 0.1));

			// Written unscaled, one entry per array element.
			for (ctr = 0; ctr < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Downshift_Speed_Max[ctr]));

			buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_P_Gain / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_I_Gain / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Cut_D_Gain));

			buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro1_PedalingReturnPerc / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PedalingReturnPerc / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_Tps_Min / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_InitialDelay));
			// Only this temperature is scaled; the delay before it and the starter values after it
			// are written unscaled.
			buffer.Add(Convert.ToInt16(Ajuste.Config.VVTI_AcionarAcimaDe_Temp / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_RPM));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Starter_Btn_Timeout));
			
			// Gear timers are in thousandths, while the sustain and change-out TPS values are in
			// tenths.
			buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));

			// These two values come from the nested AlertasFlags object but are written as scaled
			// numbers, not as bits.
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.PanVacuummPressLost / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.EGT_CylOverheat / 0.1));

			buffer.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));
			// This value is written unscaled.
			buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_GearProt_Time));

			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Single / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinTPS_Value / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_MinMAP_Value / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MinTPS / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Progout_MaxTPS / 0.1));
			// The off delay uses 0.01, unlike the 0.001 used by the Wstgt2 targets around it.
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
			
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
			// The output frequency is written unscaled, while the three gains that follow use
			// 0.001.
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));
			
			// The Wstgt2 flag bytes are placed after the CO2 bottle pressure and before the
			// maximum MAP pressures.
			buffer.Add(Wstgt2Flags_GetBuffer());

			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));
			// The per-gear fast targets close this block, stored in thousandths.
			for (ctr = 0; ctr < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[ctr] / 0.001));

			// These auxiliary-output flag bytes come from their own helper, separate from
			// AuxOutFlags5 above and AuxOutFlags7 below.
			buffer.Add(AuxOutFlags6_GetBuffer());

			// In the ALS block, TPS, ignition timing, injection and throttle opening use 0.1.
			// Timeout, delay and ramp use 0.01, and the targets use 0.001.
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

			// Stored in tenths.
			buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));

			// The lock time uses 0.01, and the flags helper follows it directly.
			buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
			buffer.Add(Gearchgmngr_Flags_GetBuffer());

			// The upshift arrays are written in this order: RPM per gear (unscaled), reduction
			// duration (0.001), ignition (0.1), cut (unscaled). The downshift arrays below repeat
			// the same pattern.
			for (ctr = 0; ctr < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[ctr]));
			for (ctr = 0; ctr < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[ctr] / 0.001));
			for (ctr = 0; ctr < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[ctr] / 0.1));
			for (ctr = 0; ctr < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[ctr]));

			// The upshift delay and output pulse follow all four upshift arrays.
			buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));

			// The downshift block mirrors the upshift layout and then adds extra scalars.
			for (ctr = 0; ctr < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[ctr]));
			for (ctr = 0; ctr < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[ctr] / 0.001));
			for (ctr = 0; ctr < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[ctr] / 0.1));
			for (ctr = 0; ctr < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[ctr]));

			buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));
			// ETC opening, RPM max, TPS max and PwrRed TPS min are written unscaled here, even
			// though TPS values elsewhere are in tenths.
			buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));
			// Air compressor pressures use 0.001 and the minimum on and off times use 0.01. They
			// sit inside the downshift values, before the schedule TPS and timeout.
			buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
			buffer.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));

			// The EGate flag bytes start the EGate section.
			buffer.Add(EGateCtrlFlags_GetBuffer());

			// Idle TPS uses 0.1, idle position uses 0.01, and all targets use 0.001.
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

			// The map-control gains are unscaled, and the overheat alert value is stored in
			// tenths.
			buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_P_Gain));
			buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_I_Gain));
			buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrlMap_D_Gain));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_EGate_Overheat_Val / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Single / 0.001));

			// Same pattern as the one-line loops above, one 0.001-scaled entry per gear.
			for (ctr = 0; ctr < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; ctr++) 
			{
				buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Target_Fast_Gear[ctr] / 0.001));
			}

			// The offset is in hundredths, and the three settings after it are unscaled.
			buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_Offset_Value / 0.01));
			buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_CtrlInitPerc_Value));
			buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_IntegralWindUp_Value));
			buffer.Add(Convert.ToInt16(Ajuste.Config.EGateCtrl_D_Deadband_Value));

			// External-control RPM is unscaled, MAP is in thousandths and TPS is in tenths.
			// TacoPwmPulses is written unscaled.
			buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_RPM));
			buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_MAP / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.ExtCtrl_TPS / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.TacoPwmPulses));

			// Each position is stored in tenths, for example 15.5 / 0.1 = 155.
			for (ctr = 0; ctr < Ajuste.Config.ExtIgn_Position.Length; ctr++)
			{
				buffer.Add(Convert.ToInt16(Ajuste.Config.ExtIgn_Position[ctr] / 0.1));
			}

			// Reaction and RPM minimum are unscaled, TPS minimum uses 0.1 and MAP minimum uses
			// 0.001.
			buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlReactionAdv_Value));
			buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value));
			buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value / 0.001));
			
			// The alert-output enable bytes are placed just before the fuel tank capacity, which
			// is stored in tenths.
			buffer.Add(AlertOutputEnable_GetBuffer());
			buffer.Add(Convert.ToInt16(Ajuste.Config.FuelTankCapacity_Value / 0.1));

			// Engine flags come before the fuel-calculation factors, which are both stored in
			// thousandths.
			buffer.Add(EngineFlags2_GetBuffer());
			buffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Consu_Factor / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_Fuel_Density / 0.001));

			// A third auxiliary-output flag group, followed by FuelCalc_BFSC in hundredths.
			buffer.Add(AuxOutFlags7_GetBuffer());
			buffer.Add(Convert.ToInt16(Ajuste.Config.FuelCalc_BFSC / 0.01));

			buffer.Add(Convert.ToInt16(Ajuste.Config.Bracket_PreStagingTimer / 0.001));

			// All throttle-stop timers are stored in thousandths.
			buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_LaunchDelay / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer1On / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_Timer2Off / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpDown / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerBumpUp / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.ThrottleStop_TimerSuperBump / 0.001));

			// The intermediate maps use yet another helper, again with Up written before Down.
			buffer.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Up));
			buffer.Add(AutoGearboxOutIntermMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Interm_Map_Down));

			// Both timer arrays are written unscaled, compensation first and then detection.
			for (ctr = 0; ctr < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Comp_Timer[ctr]));
			for (ctr = 0; ctr < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; ctr++) buffer.Add(Convert.ToInt16(Ajuste.Config.AutoGearBox_Gear_Detect_Timer[ctr]));

			// Stored in tenths.
			buffer.Add(Convert.ToInt16(Ajuste.Config.HardCut_Ign_FixedValue / 0.1));

			// Battery limits are in hundredths, for example 12.5 V / 0.01 = 1250. Temperatures use
			// 0.1, the RPM delta and engine-temperature time are unscaled, and the MAP delta uses
			// 0.001.
			buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMin / 0.01));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_BatVMax / 0.01));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_RPM));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_Delta_MAP / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Min / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Max / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_EngineTemp_Time));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Min / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.Alert_DTC_AirTemp_Max / 0.1));

			// The caller receives the complete buffer. Its length is the sum of every scalar,
			// every array element and every helper's bytes added above.
			return buffer;
		}
		// ****************************************************************************
		// Shifter_Flags
		// ********************************************************
		private FTManager_Bll.Util.ByteArray ShifterFlags_GetBuffer()
		{
			// A fresh buffer is created on each call, so nothing carries over between calls.
			FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray(); 

			// Uses a 32-bit word with only bits 0 to 15 assigned below, so bits 16 to 31 stay
			// false.
			BitArray bitArray = new BitArray(32, false);
			// The mode becomes a one-element int array, so bitArraySource holds its 32 bits with
			// index 0 as the least significant bit. Only indexes 0 and 1 are read, so any higher
			// mode bits are dropped.
			BitArray bitArraySource = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });
			// The two mode bits are written swapped. For mode 1 (binary 01), bit 0 becomes false
			// and bit 1 becomes true. For mode 2 (binary 10), bit 0 becomes true and bit 1 becomes
			// false.
			bitArray.Set(0, bitArraySource[1]);
			bitArray.Set(1, bitArraySource[0]);

			// Bits 2 to 10 take the position-enable flags in the order P, N, R, D, S, 1, 2, 3, 4.
			bitArray.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
			bitArray.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
			bitArray.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
			bitArray.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
			bitArray.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
			bitArray.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
			bitArray.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
			bitArray.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
			bitArray.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);

			// Bits 11 to 15 take the inversion flags for inputs A to D and for PWM.
			bitArray.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
			bitArray.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
			bitArray.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
			bitArray.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
			bitArray.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);

			// The bytes come from BitMisc.FromReverseBitArray, so the bit indexes above only mean
			// something in the layout that helper produces.
			byte[] bA = FTManager_Bll.Util.BitMisc.FromReverseBitArray(bitArray);
			buffer.Add(bA);
			return buffer;
		}
		// ****************************************************************************
		// Shifter_Position_Map
		// ********************************************************
		private FTManager_Bll.Util.ByteArray Shifter_Position_Map_GetBuffer()
		{
			// A new buffer collects one packed entry per map item.
			FTManager_Bll.Util.ByteArray buffer = new FTManager_Bll.Util.ByteArray(); 

			// Items are written in array order. An empty Items array produces an empty buffer, and
			// the caller's offsets then move back accordingly.
			for (int ctr = 0; ctr < Ajuste.Config.Shifter_Position_Map.Items.Length; ctr++)
			{
				// A 16-bit word per item, with only bits 0 to 3 assigned and the rest left false.
				BitArray bitArray = new BitArray(16, false);

				// Sensors A to D go into bits 0 to 3 in that order. For example, an item with only
				// A and C set has bits 0 and 2 true.
				bitArray.Set(0, Ajuste.Config.Shifter_Position_Map.Items[ctr].PosSensor_A);
				bitArray.Set(1, Ajuste.Config.Shifter_Position_Map.Items[ctr].PosSensor_B);
				bitArray.Set(2, Ajuste.Config.Shifter_Position_Map.Items[ctr].PosSensor_C);
				bitArray.Set(3, Ajuste.Config.Shifter_Position_Map.Items[ctr].PosSensor_D);

				// Each item's bits are converted by the same helper as the shifter flags and
				// appended straight after the previous item.
				byte[] bA = FTManager_Bll.Util.BitMisc.FromReverseBitArray(bitArray);
				buffer.Add(bA);
			}

			// The returned bytes are inserted into the main buffer between the shifter voltages
			// and the automatic-gearbox flags.
			return buffer;
		}
	}
}
