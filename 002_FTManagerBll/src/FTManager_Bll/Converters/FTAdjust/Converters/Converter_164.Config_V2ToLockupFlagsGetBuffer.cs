/*
 * Serializes the Ajuste.Config settings into one flat ByteArray made of 16-bit numeric fields and
 * bit-packed flag words. Config_V2_GetBuffer walks the settings in a fixed order. It scales each
 * numeric value to an integer count and appends it, and it calls the private helpers wherever a
 * group of booleans or a per-item map has to be packed into bits. Each helper builds a fresh
 * BitArray for each word, converts it with BitMisc.FromReverseBitArray and returns its own
 * ByteArray, which the main method appends in place. The members only read Ajuste.Config, and the
 * meaning of the output rests entirely on the order of the Add calls.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_164 : IConverter
	{
		/// <summary>
		/// Config_V2_GetBuffer.
		/// </summary>
		/// <returns>ByteArray.</returns>
		private ByteArray Config_V2_GetBuffer()
		{
			// Fields are appended back to back with no tags or length prefixes, so position alone
			// identifies each value. Inserting, removing or reordering any Add below shifts every
			// later field.
			ByteArray byteArray = new ByteArray();

			// Array settings are emitted element by element with no count, so the number of fields
			// written equals the array's current length, and a null array throws
			// NullReferenceException. These values are not scaled, so Convert.ToInt16 throws
			// OverflowException above 32767 or below -32768.
			for (int i = 0; i < Ajuste.Config.GearRPMDrop_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop_NEW[i]));
			// Dividing by 0.01 stores hundredths, so a ratio of 3.25 becomes 325. The quotient can
			// land slightly off in binary floating point (for example 324.99999...).
			// Convert.ToInt16 rounds to the nearest integer rather than truncating, which keeps
			// the result at 325. The usable range shrinks to about ±327.67.
			for (int i = 0; i < Ajuste.Config.GearSpeedRatio_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio_NEW[i] / 0.01));
			for (int i = 0; i < Ajuste.Config.GearAnalogLevels_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels_NEW[i] / 0.01));
			for (int i = 0; i < Ajuste.Config.GearChangeOutRpm_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRpm_NEW[i]));
			for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear_NEW[i]));
			for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration_NEW[i]));
			// A divisor of 0.1 stores tenths: 12.5 becomes 125, and inputs beyond about ±3276.7
			// overflow.
			for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign_NEW[i] / 0.1));
			for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level_NEW[i]));
			// A divisor of 0.001 stores thousandths: 1.2 becomes 1200. Anything beyond about
			// ±32.767 overflows Int16 and throws, and because nothing here catches the exception,
			// no buffer is returned.
			for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear_NEW[i] / 0.001));
			for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur_NEW[i]));
			for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign_NEW[i] / 0.1));
			for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut_NEW[i]));
			for (int i = 0; i < Ajuste.Config.GearDetect_Delay_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay_NEW[i]));
			for (int i = 0; i < Ajuste.Config.TractionCtrl_Gear_Map.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Gear_Map[i]));

			// Each scalar setting occupies one 16-bit field and uses the same divisor scheme as
			// the arrays above.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOn / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.BrakePressureOff / 0.1));

			// The packed shifter mode and enable word sits between the brake pressure values and
			// the analog voltage table.
			byteArray.Add(ShifterFlags_GetBuffer());
			// Analog voltages are written in thousandths, so 2.5 becomes 2500.
			for (int i = 0; i < Ajuste.Config.Shifter_Analog_Volts.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_Analog_Volts[i] / 0.001));
			// One packed word per map entry follows, so the length of this block tracks
			// Shifter_Position_Map.Items.Length.
			byteArray.Add(Shifter_Position_Map_GetBuffer());

			// The auto gearbox flag word comes directly before the ten output-configuration
			// blocks.
			byteArray.Add(AutoGearboxFlags_GetBuffer());

			// Ten output-configuration blocks follow: the eight solenoids, then PRESS and ACC.
			// Each block is a flag word, a frequency and a ramp time, built by
			// AutoGearboxOutConfig_GetBuffer.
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

			// The up map comes first, then the down map, and each contributes one solenoid bit
			// word per item.
			byteArray.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Up));
			byteArray.Add(AutoGearboxOutMap_GetBuffer(Ajuste.Config.AutoGearboxOut_Map_Down));

			// Per-gear maximum RPM and minimum speed arrays are not scaled, and each array is
			// written in full before the next.
			for (int i = 0; i < Ajuste.Config.AutoGearbox_RPM_Max.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_RPM_Max[i]));
			for (int i = 0; i < Ajuste.Config.AutoGearbox_Speed_Min.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Speed_Min[i]));
			// Lockup duty-cycle limits are in tenths and ramp times are in thousandths. The lockup
			// flag word lands between Lockup_Brake_RPM and Lockup_Out_Frequency.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Min / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_DC_Max / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_On / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Ramp_Off / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Gear_Min));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_EngTemp_Min / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Min / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_TransTemp_Force / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Up_DisTime / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Down_DisTime / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Brake_RPM));
			byteArray.Add(LockupFlags_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Lockup_Out_Frequency));

			byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Change_MinTmr / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_Anl_Window / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Cut_RPM_Min));

			byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_2step_OilPress_Ctrl / 0.1));

			// The flag word from AuxOutFlags5_GetBuffer precedes the MapOut2 values: the high and
			// low values in thousandths, the RPM unscaled and the TPS in tenths.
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

			// Shifter PWM duty values are in tenths, one field per element, so 45.5 becomes 455.
			for (int i = 0; i < Ajuste.Config.Shifter_PWM_Duty.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Shifter_PWM_Duty[i] / 0.1));

			// The transbrake map words sit after the PWM duty table and before the idle
			// correction, one word per item like the up and down maps.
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

			// Gear minimum and sustain timers are in thousandths, and the sustain TPS is in
			// tenths.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Min_Timer / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_Timer / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AutoGearbox_Gear_Sustain_TPS / 0.1));

			byteArray.Add(Convert.ToInt16(Ajuste.Config.GearChange_Out_TPS_Min / 0.1));

			// Both values come from the nested AlertasFlags object, but they are written as scaled
			// numeric fields, not packed bits.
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
			// The Wstgt2 block mixes scales: targets, pressures and gains in thousandths, TPS
			// limits in tenths, this off delay in hundredths, and the output frequency unscaled.
			// Each divisor fixes the unit of its field.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Off_Delay / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Burnout / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_TwoStep / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_ThreeStep / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Boostp_Increment / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Output_Freq));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_P_Gain / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_I_Gain / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_D_Gain / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Co2Bottle_Press / 0.001));
			// The Wstgt2 flag word sits between the CO2 bottle pressure and the maximum MAP
			// pressure fields.
			byteArray.Add(Wstgt2Flags_GetBuffer());
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Max_MapPress_TwoStep / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Single / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_PreLaunch / 0.001));
			// Per-gear fast targets close the Wstgt2 section, with one thousandths field per array
			// element.
			for (int i = 0; i < Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_Target_Fast_Gear_NEW[i] / 0.001));

			byteArray.Add(AuxOutFlags6_GetBuffer());

			byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_TPS_Max / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_RPM_Min));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Timing / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ign_Cut));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Inj_Comp / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_ETC_Opening / 0.1));
			// ALS timeout, delay and ramp time use hundredths, so 1.5 becomes 150, while the
			// lambda and wastegate targets use thousandths.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Timeout / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Delay / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Lambda_ALS_Target / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt1_ALS_Target / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Wstgt2_ALS_Target / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.ALS_Ramp_Time / 0.01));

			byteArray.Add(Convert.ToInt16(Ajuste.Config.Alert_MinOilPress_RPM_Time / 0.1));

			byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_Lock_Time / 0.01));
			// The gear change manager's flag word follows its lock time and comes before the
			// per-gear tables.
			byteArray.Add(Gearchgmngr_Flags_GetBuffer());
			// Each of the four upshift arrays is written in full before the next, so this block is
			// grouped by property rather than interleaved per gear.
			for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Auto_RPM_Gear[i]));
			for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Dur[i] / 0.001));
			for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Ign[i] / 0.1));
			for (int i = 0; i < Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Cut[i]));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_PwrRed_Delay / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_UP_Out_Pulse / 0.01));
			// The downshift section repeats the upshift layout of four arrays plus a delay and a
			// pulse, then appends further downshift scalars.
			for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Auto_RPM_Gear[i]));
			for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Dur[i] / 0.001));
			for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Ign[i] / 0.1));
			for (int i = 0; i < Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut.Length; i++) byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Cut[i]));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_Delay / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Out_Pulse / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Opening));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_ETC_Timeout / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_RPM_Max));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_TPS_Max));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed_TPS_Min));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Ign / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Cut));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_PwrRed2_Dur / 0.001));

			// Compressor pressure limits are in thousandths, and the minimum on and off times are
			// in hundredths.
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Min / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_Press_Max / 0.001));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_ON_MinTime / 0.01));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.AirCompressor_OFF_MinTime / 0.01));

			byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_TPS / 0.1));
			byteArray.Add(Convert.ToInt16(Ajuste.Config.Gearchgmngr_DN_Schedule_Timeout / 0.001));

			// The buffer holds every field and helper output above, concatenated in call order.
			return byteArray;
		}

		/// <summary>
		/// ShifterFlags_GetBuffer.
		/// </summary>
		/// <returns>ByteArray.</returns>
		private ByteArray ShifterFlags_GetBuffer()
		{
			ByteArray byteArray = new ByteArray();
			// The shifter mode and fourteen booleans fill bits 0 to 15 of a 32-bit BitArray. Bits
			// 16 to 31 are never set and stay false.
			BitArray bitArray = new BitArray(32, false);
			// The int-array constructor puts the least significant bit of the mode at index 0.
			// Only indexes 0 and 1 are read below, so any higher bits of the mode are dropped.
			BitArray bitArrayShifterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ShifterFlags.ShifterMode) });

			// The two mode bits are swapped on the way out. Mode 2 (binary 10) sets bit 0 and
			// clears bit 1, mode 1 sets bit 1 and clears bit 0, and mode 3 sets both.
			bitArray.Set(0, bitArrayShifterMode[1]);
			bitArray.Set(1, bitArrayShifterMode[0]);
			bitArray.Set(2, Ajuste.Config.ShifterFlags.Pos_P_En);
			bitArray.Set(3, Ajuste.Config.ShifterFlags.Pos_N_En);
			bitArray.Set(4, Ajuste.Config.ShifterFlags.Pos_R_En);
			bitArray.Set(5, Ajuste.Config.ShifterFlags.Pos_D_En);
			bitArray.Set(6, Ajuste.Config.ShifterFlags.Pos_S_En);
			bitArray.Set(7, Ajuste.Config.ShifterFlags.Pos_1_En);
			bitArray.Set(8, Ajuste.Config.ShifterFlags.Pos_2_En);
			bitArray.Set(9, Ajuste.Config.ShifterFlags.Pos_3_En);
			bitArray.Set(10, Ajuste.Config.ShifterFlags.Pos_4_En);
			bitArray.Set(11, Ajuste.Config.ShifterFlags.In_A_Inv);
			bitArray.Set(12, Ajuste.Config.ShifterFlags.In_B_Inv);
			bitArray.Set(13, Ajuste.Config.ShifterFlags.In_C_Inv);
			bitArray.Set(14, Ajuste.Config.ShifterFlags.In_D_Inv);
			bitArray.Set(15, Ajuste.Config.ShifterFlags.In_PWM_Inv);

			// Every helper shown converts its BitArray through BitMisc.FromReverseBitArray and
			// appends the resulting bytes unchanged.
			byte[] data = BitMisc.FromReverseBitArray(bitArray);
			byteArray.Add(data);

			return byteArray;
		}

		/// <summary>
		/// Shifter_Position_Map_GetBuffer.
		/// </summary>
		/// <returns>ByteArray.</returns>
		private ByteArray Shifter_Position_Map_GetBuffer()
		{
			ByteArray byteArray = new ByteArray();

			// Each position entry becomes one word. An empty Items array adds nothing, and a null
			// one throws.
			for (int i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++)
			{
				BitArray bitArray = new BitArray(16, false);

				// Sensor states A to D occupy bits 0 to 3, and bits 4 to 15 stay false.
				bitArray.Set(0, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A);
				bitArray.Set(1, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B);
				bitArray.Set(2, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C);
				bitArray.Set(3, Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D);

				byte[] data = BitMisc.FromReverseBitArray(bitArray);
				byteArray.Add(data);
			}

			return byteArray;
		}

		/// <summary>
		/// AutoGearboxFlags_GetBuffer.
		/// </summary>
		/// <returns>ByteArray.</returns>
		private ByteArray AutoGearboxFlags_GetBuffer()
		{
			ByteArray byteArray = new ByteArray();
			// Only bits 0 to 4 are set, and the rest of the 16-bit word stays false.
			BitArray bitArray = new BitArray(16, false);

			bitArray.Set(0, Ajuste.Config.AutoGearboxFlags.Enabled);
			bitArray.Set(1, Ajuste.Config.AutoGearboxFlags.Transbrake_En);
			bitArray.Set(2, Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En);
			// Bit 3 carries only what BitMisc.GetBit returns for index 0 of Drive1to4_Mode. No
			// other part of that mode is encoded here.
			bitArray.Set(3, BitMisc.GetBit(Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode, 0));
			bitArray.Set(4, Ajuste.Config.AutoGearboxFlags.SustainOnTPS);

			byte[] data = BitMisc.FromReverseBitArray(bitArray);
			byteArray.Add(data);

			return byteArray;
		}

		/// <summary>
		/// AutoGearboxOutConfig_GetBuffer.
		/// </summary>
		/// <param name="autoGearboxOut">autoGearboxOut.</param>
		/// <returns>ByteArray.</returns>
		private ByteArray AutoGearboxOutConfig_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutConfig autoGearboxOut)
		{
			ByteArray byteArray = new ByteArray();

			// Each block starts with a flag word that holds Enabled in bit 0 and Inverted in bit
			// 1.
			BitArray bitArray = new BitArray(16, false);
			bitArray.Set(0, autoGearboxOut.Enabled);
			bitArray.Set(1, autoGearboxOut.Inverted);
			byte[] data = BitMisc.FromReverseBitArray(bitArray);
			byteArray.Add(data);

			// Frequency is written unscaled, and the ramp time on the next line is in thousandths,
			// so 0.25 becomes 250.
			byteArray.Add(Convert.ToInt16(autoGearboxOut.Frequency));
			byteArray.Add(Convert.ToInt16(autoGearboxOut.RampTime / 0.001));

			return byteArray;
		}

		/// <summary>
		/// AutoGearboxOutMap_GetBuffer.
		/// </summary>
		/// <param name="autoGearboxOutMap">autoGearboxOutMap.</param>
		/// <returns>ByteArray.</returns>
		private ByteArray AutoGearboxOutMap_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutMap autoGearboxOutMap)
		{
			ByteArray byteArray = new ByteArray();

			// Each map item becomes one word, with Solenoid_1 to Solenoid_8 in bits 0 to 7 and
			// bits 8 to 15 false. No item count is written.
			for (int i = 0; i < autoGearboxOutMap.Items.Length; i++)
			{
				BitArray bitArray = new BitArray(16, false);
				bitArray.Set(0, autoGearboxOutMap.Items[i].Solenoid_1);
				bitArray.Set(1, autoGearboxOutMap.Items[i].Solenoid_2);
				bitArray.Set(2, autoGearboxOutMap.Items[i].Solenoid_3);
				bitArray.Set(3, autoGearboxOutMap.Items[i].Solenoid_4);
				bitArray.Set(4, autoGearboxOutMap.Items[i].Solenoid_5);
				bitArray.Set(5, autoGearboxOutMap.Items[i].Solenoid_6);
				bitArray.Set(6, autoGearboxOutMap.Items[i].Solenoid_7);
				bitArray.Set(7, autoGearboxOutMap.Items[i].Solenoid_8);
				byte[] data = BitMisc.FromReverseBitArray(bitArray);
				byteArray.Add(data);
			}

			return byteArray;
		}

		/// <summary>
		/// AutoGearboxOutMap_Transb_GetBuffer.
		/// </summary>
		/// <param name="autoGearboxOutTransb">autoGearboxOutTransb.</param>
		/// <returns>ByteArray.</returns>
		private ByteArray AutoGearboxOutMap_Transb_GetBuffer(FTManager_Bll.FTAdjust.Configuration.AutoGearbox.AutoGearboxOutTransbreak autoGearboxOutTransb)
		{
			ByteArray byteArray = new ByteArray();

			// The per-item layout matches AutoGearboxOutMap_GetBuffer, applied here to the
			// transbrake map's items.
			for (int i = 0; i < autoGearboxOutTransb.Items.Length; i++)
			{
				BitArray bitArray = new BitArray(16, false);
				bitArray.Set(0, autoGearboxOutTransb.Items[i].Solenoid_1);
				bitArray.Set(1, autoGearboxOutTransb.Items[i].Solenoid_2);
				bitArray.Set(2, autoGearboxOutTransb.Items[i].Solenoid_3);
				bitArray.Set(3, autoGearboxOutTransb.Items[i].Solenoid_4);
				bitArray.Set(4, autoGearboxOutTransb.Items[i].Solenoid_5);
				bitArray.Set(5, autoGearboxOutTransb.Items[i].Solenoid_6);
				bitArray.Set(6, autoGearboxOutTransb.Items[i].Solenoid_7);
				bitArray.Set(7, autoGearboxOutTransb.Items[i].Solenoid_8);
				byte[] data = BitMisc.FromReverseBitArray(bitArray);
				byteArray.Add(data);
			}

			return byteArray;
		}

		/// <summary>
		/// LockupFlags_GetBuffer.
		/// </summary>
		/// <returns>ByteArray.</returns>
		private ByteArray LockupFlags_GetBuffer()
		{
			ByteArray byteArray = new ByteArray();
			BitArray bitArray = new BitArray(16, false);

			// Enabled, OutInverted and LockupOnBrake fill bits 0 to 2, and the remaining bits stay
			// false.
			bitArray.Set(0, Ajuste.Config.LockupFlags.Enabled);
			bitArray.Set(1, Ajuste.Config.LockupFlags.OutInverted);
			bitArray.Set(2, Ajuste.Config.LockupFlags.LockupOnBrake);

			byte[] data = BitMisc.FromReverseBitArray(bitArray);
			byteArray.Add(data);

			return byteArray;
		}
	}
}
