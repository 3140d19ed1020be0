/*
 * Decodes one flat byte buffer into the many settings held on Ajuste.Config, filling them in a
 * single fixed order. One cursor, idx, is passed by reference to every read, so each 16-bit value
 * or sub-block starts where the previous one ended. The byte layout is therefore set entirely by
 * the order of the statements and by the lengths of the Config arrays that drive the loops. Each
 * scalar or array entry is read as a signed or unsigned 16-bit integer and multiplied by a
 * per-field factor of 0.1, 0.01, 0.001 or none to give the stored value. Grouped data such as flag
 * words, output configs, shift maps, the MAF table and the PWM block is cut out as fixed-length
 * slices and passed to other SetData methods of this partial class, which decode each slice from
 * its own start.
 */
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
	public partial class Converter_177 : IConverter {
		/// <summary>
		/// Reads buffer from offset 0 and has no length check of its own, so the caller must pass a
		/// block laid out exactly in the order below. Nothing here reports how many bytes were
		/// used. Any exception from a read or a helper reaches the caller, and Config fields
		/// assigned before it keep their new values, so a short buffer leaves Config partly
		/// updated.
		/// </summary>
		private void Config_V2_SetData(FTManager_Bll.Util.ByteArray buffer) {
			try {

				// Shared read cursor. Every ToUShort, ToShort and SubArrayFromRefIdx call takes it
				// by reference, and the code relies on each call leaving it just past the bytes it
				// consumed so that the next read starts at the following field.
				int idx = 0;

				// Each loop reads as many values as the target array holds, so every Config array
				// Length is part of the byte layout. For example, adding one element to
				// GearRPMDrop_NEW shifts every later field by one 16-bit value. These values are
				// stored raw from an unsigned read.
				for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++)
					Ajuste.Config.GearRPMDrop_NEW[i] = buffer.ToUShort(ref idx);

				// Unsigned read scaled by 0.01, so raw 0..65535 maps to 0.00..655.35; for example,
				// raw 325 becomes 3.25. The ushort is promoted to double implicitly by the
				// multiplication.
				for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++)
					Ajuste.Config.GearSpeedRatio_NEW[i] = buffer.ToUShort(ref idx) * 0.01;

				// Unsigned value in thousandths: raw 4500 gives 4.5.
				for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++)
					Ajuste.Config.GearAnalogLevels_NEW[i] = Convert.ToDouble(buffer.ToUShort(ref idx)) * 0.001;

				// From here on most fields use the signed ToShort, so raw values above 32767 come
				// back negative. A field read this way and left unscaled is stored as a whole
				// number.
				for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++)
					Ajuste.Config.GearChangeOutRpm_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++)
					Ajuste.Config.ShiftAlertRpmGear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++)
					Ajuste.Config.GearCtrl_Cut_Duration_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				// Tenths on a signed read: raw -35 becomes -3.5 and raw 120 becomes 12.0.
				for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++)
					Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

				for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++)
					Ajuste.Config.GearCtrl_Cut_Level_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				// Thousandths on a signed read, giving a range of about -32.768 to 32.767.
				for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++)
					Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

				for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++)
					Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++)
					Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

				for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++)
					Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++)
					Ajuste.Config.GearDetect_Delay_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++)
					Ajuste.Config.TractionCtrl_Gear_Map[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				// Two single scalars follow the gear tables. Each consumes one 16-bit value in
				// tenths, so raw 150 gives 15.0.
				Ajuste.Config.BrakePressureOn = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.BrakePressureOff = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

				// A 4-byte slice is cut off and passed to ShifterFlags_SetData. idx moves past all
				// 4 bytes whatever the helper reads, so the slice length alone decides where the
				// next field begins.
				ShifterFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

				// Voltages in thousandths. This loop and the slice before it must stay in this
				// order because they share the cursor.
				for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++)
					Ajuste.Config.Shifter_Analog_Volts[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

				// 18-byte slice for the shifter position map, decoded by its own helper.
				Shifter_Position_Map_SetData(buffer.SubArrayFromRefIdx(ref idx, 18));

				// A 2-byte flags slice is followed by ten 6-byte output configs: eight numbered
				// solenoids, then PRESS, then ACC, 62 bytes in all. Each call passes the Config
				// member for one output together with its slice. Swapping two calls would give
				// each member the other's bytes.
				AutoGearboxFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
				AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_1, buffer.SubArrayFromRefIdx(ref idx, 6));
				AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_2, buffer.SubArrayFromRefIdx(ref idx, 6));
				AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_3, buffer.SubArrayFromRefIdx(ref idx, 6));
				AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_4, buffer.SubArrayFromRefIdx(ref idx, 6));
				AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_5, buffer.SubArrayFromRefIdx(ref idx, 6));
				AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_6, buffer.SubArrayFromRefIdx(ref idx, 6));
				AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_7, buffer.SubArrayFromRefIdx(ref idx, 6));
				AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Sol_8, buffer.SubArrayFromRefIdx(ref idx, 6));
				AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_PRESS, buffer.SubArrayFromRefIdx(ref idx, 6));
				AutoGearboxOutConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_ACC, buffer.SubArrayFromRefIdx(ref idx, 6));

				// Up and down maps, 26 bytes each, decoded by the same helper. The first slice
				// goes to the Up map and the second to the Down map.
				AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Up, buffer.SubArrayFromRefIdx(ref idx, 26));
				AutoGearboxOutMap_SetData(Ajuste.Config.AutoGearboxOut_Map_Down, buffer.SubArrayFromRefIdx(ref idx, 26));

				// Two per-gear arrays read unscaled. Their lengths, like every loop count here,
				// fix the offsets of all later fields.
				for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++)
					Ajuste.Config.AutoGearbox_RPM_Max[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++)
					Ajuste.Config.AutoGearbox_Speed_Min[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				// Lockup settings use mixed scales. Duty cycles and temperatures are in tenths
				// (raw 855 gives 85.5), ramps and disable times are in thousandths (raw 250 gives
				// 0.25), and the gear and RPM values are unscaled.
				Ajuste.Config.Lockup_DC_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Lockup_DC_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Lockup_Ramp_On = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Lockup_Ramp_Off = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Lockup_Gear_Min = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Lockup_EngTemp_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Lockup_TransTemp_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Lockup_TransTemp_Force = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Lockup_Up_DisTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Lockup_Down_DisTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Lockup_Brake_RPM = Convert.ToDouble(buffer.ToShort(ref idx));

				// 2-byte lockup flag slice, placed between Lockup_Brake_RPM and
				// Lockup_Out_Frequency in the stream.
				LockupFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

				// Stored as the raw signed value, with no Convert call and no scale factor.
				Ajuste.Config.Lockup_Out_Frequency = buffer.ToShort(ref idx);
				Ajuste.Config.AutoGearbox_Change_MinTmr = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Shifter_Anl_Window = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.GearChangeOut_Cut_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

				// 8-byte auxiliary output flag slice. The 6 and 7 variants further down also take
				// 8 bytes each, at their own positions.
				AuxOutFlags5_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

				// MapOut2 levels are in thousandths, RPM is whole, and TPS is in tenths.
				Ajuste.Config.MapOut2_HiVal = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.MapOut2_LoVal = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.MapOut2_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.MapOut2_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

				// Timings for this group are in thousandths, so raw 1500 gives 1.5.
				// TwoStep_Cut_RPM_2 is the only unscaled value among these eight reads.
				Ajuste.Config.Bracket_Bump_UP = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Bracket_Bump_DN = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Bracket_SuperBump = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TwoStep_Launch_Delay_2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TwoStep_Cut_RPM_2 = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.TwoStep_Cut_RPM_2_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Bracket_Self_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Bracket_Opp_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

				// Duty values in tenths. The count comes from the Shifter_PWM_Duty array length.
				for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++)
					Ajuste.Config.Shifter_PWM_Duty[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

				// 4-byte slice for the Transb output map.
				AutoGearboxOutTransb_SetData(Ajuste.Config.AutoGearboxOut_Map_Transb, buffer.SubArrayFromRefIdx(ref idx, 4));

				Ajuste.Config.Idle_AutoGearbox_Corr = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Shifter_PWM_Window = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

				for (int i = 0; i < Ajuste.Config.AutoGearbox_Downshift_Speed_Max.Length; i++)
					Ajuste.Config.AutoGearbox_Downshift_Speed_Max[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				Ajuste.Config.TwoStep_Cut_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TwoStep_Cut_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TwoStep_Cut_D_Gain = buffer.ToShort(ref idx);
				Ajuste.Config.Nitro1_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Nitro2_PedalingReturnPerc = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.LineLock_Tps_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.VVTI_InitialDelay = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.VVTI_AcionarAcimaDe_Temp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Starter_Btn_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Starter_Btn_Timeout = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.AutoGearbox_Gear_Min_Timer = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.AutoGearbox_Gear_Sustain_Timer = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.AutoGearbox_Gear_Sustain_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.GearChange_Out_TPS_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// These two values are assigned on the AlertasFlags sub-object rather than on
				// Config itself, but they keep their place in the same sequential stream.
				Ajuste.Config.AlertasFlags.PanVacuummPressLost = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.AlertasFlags.EGT_CylOverheat = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.P2P_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.P2P_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Inj_Lambda_GearProt_Time = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Wstgt2_Target_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt2_MinTPS_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Wstgt2_MinMAP_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt2_Progout_MinTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Wstgt2_Progout_MaxTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// Off_Delay uses hundredths, unlike the Wstgt2 targets around it, which use
				// thousandths: raw 250 gives 2.5 here.
				Ajuste.Config.Wstgt2_Off_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.Wstgt2_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt2_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt2_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt2_Boostp_Increment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				// Output frequency is stored raw, as Lockup_Out_Frequency is.
				Ajuste.Config.Wstgt2_Output_Freq = buffer.ToShort(ref idx);
				Ajuste.Config.Wstgt2_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt2_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt2_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt2_Co2Bottle_Press = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

				// 4-byte Wstgt2 flag slice, placed between the CO2 bottle pressure and the maximum
				// MAP pressures.
				Wstgt2Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

				Ajuste.Config.Wstgt2_Max_MapPress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt2_Max_MapPress_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt2_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt2_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

				// Per-gear fast targets in thousandths. The count comes from the array length.
				for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++)
					Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

				AuxOutFlags6_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

				// In the ALS group, TPS, timing, injection and ETC are in tenths; RPM and Ign_Cut
				// are unscaled; timeout, delay and ramp are in hundredths; the lambda and
				// wastegate targets are in thousandths.
				Ajuste.Config.ALS_TPS_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.ALS_RPM_Min = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.ALS_Ign_Timing = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.ALS_Ign_Cut = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.ALS_Inj_Comp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.ALS_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.ALS_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.ALS_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.Lambda_ALS_Target = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt1_ALS_Target = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Wstgt2_ALS_Target = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.ALS_Ramp_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.Alert_MinOilPress_RPM_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Gearchgmngr_Lock_Time = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

				// 4-byte flag slice. The up-shift tables and scalars follow, then the down-shift
				// ones in the same order.
				Gearchgmngr_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

				// Up-shift per-gear tables: RPM unscaled, duration in thousandths, ignition in
				// tenths, cut unscaled. Each loop count comes from its own array.
				for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++)
					Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++)
					Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

				for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++)
					Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

				for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++)
					Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Gearchgmngr_UP_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;

				// The down-shift tables repeat the up-shift sequence and scales, then add scalars
				// that only the down-shift side has.
				for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++)
					Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++)
					Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

				for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++)
					Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

				for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++)
					Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Gearchgmngr_DN_Out_Pulse = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.Gearchgmngr_DN_ETC_Opening = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Gearchgmngr_DN_ETC_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.Gearchgmngr_DN_RPM_Max = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Gearchgmngr_DN_TPS_Max = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				// Compressor pressures are in thousandths and minimum times in hundredths, so raw
				// 50 gives 0.5.
				Ajuste.Config.AirCompressor_Press_Min = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.AirCompressor_Press_Max = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.AirCompressor_ON_MinTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.AirCompressor_OFF_MinTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.Gearchgmngr_DN_Schedule_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

				// 4-byte EGateCtrl flag slice.
				EGateCtrl_Flags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

				// IdlePos_Value uses hundredths, while its TPS threshold uses tenths.
				Ajuste.Config.EGateCtrl_IdlePos_TPS_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.EGateCtrl_IdlePos_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.EGateCtrl_Target_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.EGateCtrl_Target_Burnout = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.EGateCtrl_Target_TwoStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.EGateCtrl_Target_ThreeStep = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.EGateCtrl_BoostP_Increment = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.EGateCtrl_Target_PreLaunch = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.EGateCtrl_Target_ALS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				// The two position loops follow one pattern: raw frequency, unscaled P/I/D gains,
				// and a deadband in hundredths. The EGate1 set is read before the EGate2 set.
				Ajuste.Config.EGate1CtrlPos_Output_Freq = buffer.ToShort(ref idx);
				Ajuste.Config.EGate1CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.EGate1CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.EGate1CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.EGate1Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.EGate2CtrlPos_Output_Freq = buffer.ToShort(ref idx);
				Ajuste.Config.EGate2CtrlPos_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.EGate2CtrlPos_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.EGate2CtrlPos_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.EGate2Ctrl_DeadBandPos = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.EGateCtrlMap_P_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.EGateCtrlMap_I_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.EGateCtrlMap_D_Gain = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.Alert_EGate_Overheat_Val = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.EGateCtrl_Target_Fast_Single = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

				// Per-gear fast targets in thousandths. The count comes from the array length.
				for (int i = 0; i < Ajuste.Config.EGateCtrl_Target_Fast_Gear.Length; i++)
					Ajuste.Config.EGateCtrl_Target_Fast_Gear[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

				Ajuste.Config.EGateCtrl_Offset_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.EGateCtrl_CtrlInitPerc_Value = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.EGateCtrl_IntegralWindUp_Value = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.EGateCtrl_D_Deadband_Value = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.ExtCtrl_RPM = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.ExtCtrl_MAP = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.ExtCtrl_TPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.TacoPwmPulses = Convert.ToDouble(buffer.ToShort(ref idx));
				// Positions in tenths. The count comes from the ExtIgn_Position array length.
				for (int i = 0; i < Ajuste.Config.ExtIgn_Position.Length; i++)
					Ajuste.Config.ExtIgn_Position[i] = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.EgateControlReactionAdv_Value = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.EgateControlPreLoadClosedRPMMin_Value = Convert.ToDouble(buffer.ToShort(ref idx));
				Ajuste.Config.EgateControlPreLoadClosedTPSMin_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.EgateControlPreLoadClosedMAPMin_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				// The slice length comes from AlertOutputEnableFlagsType.SIZE_BYTES rather than a
				// literal, so changing that constant moves every field read after it.
				AlertOutputFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertOutputEnableFlagsType.SIZE_BYTES));

				Ajuste.Config.FuelTankCapacity_Value = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				// 2-byte engine flag slice, placed between two scalar reads.
				EngineFlags2_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
				Ajuste.Config.FuelCalc_Consu_Factor = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.FuelCalc_Fuel_Density = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				// 8-byte auxiliary output flag slice, the third of its kind in the stream.
				AuxOutFlags7_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
				Ajuste.Config.FuelCalc_BFSC = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				Ajuste.Config.Bracket_PreStagingTimer = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.ThrottleStop_LaunchDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.ThrottleStop_Timer1On = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.ThrottleStop_Timer2Off = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.ThrottleStop_TimerBumpDown = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.ThrottleStop_TimerBumpUp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.ThrottleStop_TimerSuperBump = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;

				// Intermediate up and down maps, 46 bytes each. The first slice goes to the Up
				// map.
				AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Up, buffer.SubArrayFromRefIdx(ref idx, 46));
				AutoGearboxOutIntermMap_SetData(Ajuste.Config.AutoGearboxOut_Interm_Map_Down, buffer.SubArrayFromRefIdx(ref idx, 46));

				for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Comp_Timer.Length; i++)
					Ajuste.Config.AutoGearBox_Gear_Comp_Timer[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				for (int i = 0; i < Ajuste.Config.AutoGearBox_Gear_Detect_Timer.Length; i++)
					Ajuste.Config.AutoGearBox_Gear_Detect_Timer[i] = Convert.ToDouble(buffer.ToShort(ref idx));

				Ajuste.Config.HardCut_Ign_FixedValue = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

				Ajuste.Config.Alert_DTC_BatVMin = (buffer.ToShort(ref idx) * 0.01);
				Ajuste.Config.Alert_DTC_BatVMax = (buffer.ToShort(ref idx) * 0.01);
				Ajuste.Config.Alert_DTC_Delta_RPM = (buffer.ToShort(ref idx));
				Ajuste.Config.Alert_DTC_Delta_MAP = (buffer.ToShort(ref idx) * 0.001);
				Ajuste.Config.Alert_DTC_EngineTemp_Min = (buffer.ToShort(ref idx) * 0.1);
				Ajuste.Config.Alert_DTC_EngineTemp_Max = (buffer.ToShort(ref idx) * 0.1);
				Ajuste.Config.Alert_DTC_EngineTemp_Time = (buffer.ToShort(ref idx));
				Ajuste.Config.Alert_DTC_AirTemp_Min = (buffer.ToShort(ref idx) * 0.1);
				Ajuste.Config.Alert_DTC_AirTemp_Max = (buffer.ToShort(ref idx) * 0.1);

				// 256-byte MAF table slice. MAF_RowQtt is read as a separate unscaled value after
				// the table, not before it.
				MAFTable_SetData(buffer.SubArrayFromRefIdx(ref idx, 256));

				Ajuste.Config.MAF_RowQtt = Convert.ToDouble(buffer.ToShort(ref idx));

				// ETC limits and the logger start TPS are in tenths.
				Ajuste.Config.NoWake_ETC_Comp = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.ETCMaxTPSOpen_Rev = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.ETCMaxOpen_Mode1 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.ETCMaxOpen_Mode2 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.ETCMaxOpen_Mode3 = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

				Ajuste.Config.DtLoggerStartTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

				Ajuste.Config.TractionCtrlAddBoost = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.TractionCtrlRemoveBoost = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
				Ajuste.Config.PWC_ForwardDelay = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;

				// Ten 4-byte timing configs, 40 bytes in all, in the same output order as the
				// 6-byte configs: solenoids 1 to 8, then PRESS, then ACC.
				AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_1, buffer.SubArrayFromRefIdx(ref idx, 4));
				AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_2, buffer.SubArrayFromRefIdx(ref idx, 4));
				AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_3, buffer.SubArrayFromRefIdx(ref idx, 4));
				AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_4, buffer.SubArrayFromRefIdx(ref idx, 4));
				AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_5, buffer.SubArrayFromRefIdx(ref idx, 4));
				AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_6, buffer.SubArrayFromRefIdx(ref idx, 4));
				AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_7, buffer.SubArrayFromRefIdx(ref idx, 4));
				AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_8, buffer.SubArrayFromRefIdx(ref idx, 4));
				AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_PRESS, buffer.SubArrayFromRefIdx(ref idx, 4));
				AutoGearboxOutTimeConfig_SetData(Ajuste.Config.AutoGearboxOut_Cfg_Time_Sol_ACC, buffer.SubArrayFromRefIdx(ref idx, 4));

				// 520-byte PWM slice, the largest block in the stream.
				AutoGearBox_PWM_SetData(buffer.SubArrayFromRefIdx(ref idx, 520));

				// The last three fields are in tenths. idx is not returned or checked afterwards,
				// so any bytes left in buffer are ignored.
				Ajuste.Config.LaunchCtrl_MinTPS = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.LaunchCtrl_MinBrakePress = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
				Ajuste.Config.TractionCtrl_ActMax_Torque = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.1;
			} catch (Exception ex) {
				throw ex;
			}
		}
	}
}
