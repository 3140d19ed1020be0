/*
 * Decodes raw configuration byte buffers into settings objects, one method per block: shifter,
 * automatic gearbox, lockup and two banks of auxiliary-output flags. Each method converts its
 * bytes with ToReverseBitArray and assigns properties by bit index. Most methods write into the
 * shared Ajuste.Config; the gearbox output methods write into an object the caller passes in.
 * Fields wider than one bit are built from an array that lists the higher index first, then go
 * through BitsToInt and TryParseEnum. Map methods share a running index so that each item reads
 * the next two-byte slot.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
	public partial class Converter_176 : IConverter {

		private void ShifterFlags_SetData(ByteArray buffer) {
			// Every bit index in this method refers to a position in the array returned by
			// ToReverseBitArray, not to a raw byte offset.
			var bits = buffer.ToArray().ToReverseBitArray();
			// The check needs at least 32 bits (4 bytes), but only bits 0 to 15 are read. A longer
			// buffer passes and its extra bits are ignored.
			if (bits.Count < 32) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
			// The two-bit mode is formed as {bit 1, bit 0}. For example, bit 1 set and bit 0 clear
			// gives {true, false}, and that value is then passed through BitsToInt and
			// TryParseEnum.
			Ajuste.Config.ShifterFlags.ShifterMode = Extensions.TryParseEnum<ShifterFlagsType.ShifterModeEnum>(new[] {bits.Get(1), bits.Get(0)}.BitsToInt());
			Ajuste.Config.ShifterFlags.Pos_P_En = bits.Get(2);
			Ajuste.Config.ShifterFlags.Pos_N_En = bits.Get(3);
			Ajuste.Config.ShifterFlags.Pos_R_En = bits.Get(4);
			Ajuste.Config.ShifterFlags.Pos_D_En = bits.Get(5);
			Ajuste.Config.ShifterFlags.Pos_S_En = bits.Get(6);
			Ajuste.Config.ShifterFlags.Pos_1_En = bits.Get(7);
			Ajuste.Config.ShifterFlags.Pos_2_En = bits.Get(8);
			Ajuste.Config.ShifterFlags.Pos_3_En = bits.Get(9);
			Ajuste.Config.ShifterFlags.Pos_4_En = bits.Get(10);
			Ajuste.Config.ShifterFlags.In_A_Inv = bits.Get(11);
			Ajuste.Config.ShifterFlags.In_B_Inv = bits.Get(12);
			Ajuste.Config.ShifterFlags.In_C_Inv = bits.Get(13);
			Ajuste.Config.ShifterFlags.In_D_Inv = bits.Get(14);
			Ajuste.Config.ShifterFlags.In_PWM_Inv = bits.Get(15);
		}
		/// <summary>
		/// No length check is made here. The item count comes from Items.Length, and each item uses
		/// two bytes, so an 8-item map needs 16 bytes. Only bits 0 to 3 of each slot set the four
		/// sensor flags.
		/// </summary>
		private void Shifter_Position_Map_SetData(ByteArray buffer) {
			var idx = 0;
			for (var i = 0; i < Ajuste.Config.Shifter_Position_Map.Items.Length; i++) {
				// idx is passed by reference, so the helper can move it to the next two-byte slot.
				// Reusing one idx across the loop keeps the items in buffer order.
				var bits = buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().ToReverseBitArray();
				Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_A = bits[0];
				Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_B = bits[1];
				Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_C = bits[2];
				Ajuste.Config.Shifter_Position_Map.Items[i].PosSensor_D = bits[3];
			}
		}
		/// <summary>
		/// At least 16 bits are required, but only bits 0 to 4 are used.
		/// </summary>
		private void AutoGearboxFlags_SetData(ByteArray buffer) {
			var bits = buffer.ToArray().ToReverseBitArray();
			if (bits.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
			Ajuste.Config.AutoGearboxFlags.Enabled = bits[0];
			Ajuste.Config.AutoGearboxFlags.Transbrake_En = bits[1];
			Ajuste.Config.AutoGearboxFlags.TwoStepOilPressCtrl_En = bits[2];
			// Drive1to4_Mode is a single bit wrapped in a one-element array, so it can only
			// produce the enum values that BitsToInt yields for one bit.
			Ajuste.Config.AutoGearboxFlags.Drive1to4_Mode = Extensions.TryParseEnum<AutoGearboxFlagsType.Drive1to4ModeEnum>(new[] {bits[3]}.BitsToInt());
			Ajuste.Config.AutoGearboxFlags.SustainOnTPS = bits[4];
		}
		/// <summary>
		/// This method fills a caller-supplied object rather than Ajuste.Config, so the same
		/// decoding can serve several gearbox outputs. The layout is a two-byte flag word, then
		/// Frequency, then RampTime, all read through the same idx.
		/// </summary>
		private void AutoGearboxOutConfig_SetData(AutoGearboxOutConfig autoGearboxOutConfig, ByteArray buffer) {
			var idx = 0;
			var bits = buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().ToReverseBitArray();
			// This check runs after the first slot has already been taken from the buffer, so it
			// tests only the two-byte flag slot.
			if (bits.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
			autoGearboxOutConfig.Enabled = bits[0];
			autoGearboxOutConfig.Inverted = bits[1];
			// Frequency and RampTime continue from the idx left by the flag slot, so the order of
			// these reads must match the buffer layout.
			autoGearboxOutConfig.Frequency = buffer.ToShort(ref idx);
			// The raw short is scaled by 0.001, so a raw value of 250 becomes 0.25 and 1500
			// becomes 1.5.
			autoGearboxOutConfig.RampTime = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.001;
		}
		/// <summary>
		/// Each two-byte item maps bits 0 to 7 to Solenoid_1 through Solenoid_8, and bits 8 to 15
		/// are ignored. The buffer must hold two bytes per item in Items.Length.
		/// </summary>
		private void AutoGearboxOutMap_SetData(AutoGearboxOutMap autoGearboxOutMap, ByteArray buffer) {
			var idx = 0;
			for (var i = 0; i < autoGearboxOutMap.Items.Length; i++) {
				var bits = buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().ToReverseBitArray();
				autoGearboxOutMap.Items[i].Solenoid_1 = bits[0];
				autoGearboxOutMap.Items[i].Solenoid_2 = bits[1];
				autoGearboxOutMap.Items[i].Solenoid_3 = bits[2];
				autoGearboxOutMap.Items[i].Solenoid_4 = bits[3];
				autoGearboxOutMap.Items[i].Solenoid_5 = bits[4];
				autoGearboxOutMap.Items[i].Solenoid_6 = bits[5];
				autoGearboxOutMap.Items[i].Solenoid_7 = bits[6];
				autoGearboxOutMap.Items[i].Solenoid_8 = bits[7];
			}
		}
		/// <summary>
		/// This uses the same two-byte, eight-solenoid layout as AutoGearboxOutMap_SetData, applied
		/// to the intermediate-map type.
		/// </summary>
		private void AutoGearboxOutIntermMap_SetData(AutoGearboxOutIntermMap autoGearboxOutMap, ByteArray buffer) {
			var idx = 0;
			for (var i = 0; i < autoGearboxOutMap.Items.Length; i++) {
				var bits = buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().ToReverseBitArray();
				autoGearboxOutMap.Items[i].Solenoid_1 = bits[0];
				autoGearboxOutMap.Items[i].Solenoid_2 = bits[1];
				autoGearboxOutMap.Items[i].Solenoid_3 = bits[2];
				autoGearboxOutMap.Items[i].Solenoid_4 = bits[3];
				autoGearboxOutMap.Items[i].Solenoid_5 = bits[4];
				autoGearboxOutMap.Items[i].Solenoid_6 = bits[5];
				autoGearboxOutMap.Items[i].Solenoid_7 = bits[6];
				autoGearboxOutMap.Items[i].Solenoid_8 = bits[7];
			}
		}
		/// <summary>
		/// This uses the same two-byte, eight-solenoid layout again, applied to the transbrake map.
		/// Its parameter type is spelled AutoGearboxOutTransbreak.
		/// </summary>
		private void AutoGearboxOutTransb_SetData(AutoGearboxOutTransbreak autoGearboxOutTransb, ByteArray buffer) {
			var idx = 0;
			for (var i = 0; i < autoGearboxOutTransb.Items.Length; i++) {
				var bits = buffer.SubArrayFromRefIdx(ref idx, 2).ToArray().ToReverseBitArray();
				autoGearboxOutTransb.Items[i].Solenoid_1 = bits[0];
				autoGearboxOutTransb.Items[i].Solenoid_2 = bits[1];
				autoGearboxOutTransb.Items[i].Solenoid_3 = bits[2];
				autoGearboxOutTransb.Items[i].Solenoid_4 = bits[3];
				autoGearboxOutTransb.Items[i].Solenoid_5 = bits[4];
				autoGearboxOutTransb.Items[i].Solenoid_6 = bits[5];
				autoGearboxOutTransb.Items[i].Solenoid_7 = bits[6];
				autoGearboxOutTransb.Items[i].Solenoid_8 = bits[7];
			}
		}
		/// <summary>
		/// A 16-bit minimum is checked, and only the three lowest bits are read.
		/// </summary>
		private void LockupFlags_SetData(ByteArray buffer) {
			var bits = buffer.ToArray().ToReverseBitArray();
			if (bits.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
			Ajuste.Config.LockupFlags.Enabled = bits[0];
			Ajuste.Config.LockupFlags.OutInverted = bits[1];
			Ajuste.Config.LockupFlags.LockupOnBrake = bits[2];
		}
		/// <summary>
		/// This block needs 64 bits (8 bytes) and reads every index from 0 to 63. Single-bit enum
		/// fields are wrapped in a one-element array, and two-bit fields pair adjacent indices with
		/// the higher index first.
		/// </summary>
		private void AuxOutFlags5_SetData(ByteArray buffer) {
			var bits = buffer.ToArray().ToReverseBitArray();
			if (bits.Count < 64) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
			Ajuste.Config.AuxOutFlags5.MapOut_2_En = bits[0];
			// MapOut_2_Mode is formed as {bit 2, bit 1}. Bit 0 has already been consumed as the
			// enable flag for the same output.
			Ajuste.Config.AuxOutFlags5.MapOut_2_Mode = Extensions.TryParseEnum<AuxOutFlags2Type.MapOutputModeEnum>(new[] {bits[2], bits[1]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.MapOut_2_RPM_En = bits[3];
			Ajuste.Config.AuxOutFlags5.MapOut_2_TPS_En = bits[4];
			Ajuste.Config.AuxOutFlags5.MapOut_2_InvertOuput = bits[5];
			Ajuste.Config.AuxOutFlags5.Bracket_Delay2_En = bits[6];
			// The next several settings each read one bit, but each goes through TryParseEnum into
			// its own AuxOutFlags5Type enum rather than being stored as a bool.
			Ajuste.Config.AuxOutFlags5.TwoStep_ButtonMode = Extensions.TryParseEnum<AuxOutFlags5Type.TwoStepButtonModeEnum>(new[] {bits[7]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.TwoStep_CutRPM2_En = bits[8];
			Ajuste.Config.AuxOutFlags5.Bracket_Delay2Override = bits[9];
			Ajuste.Config.AuxOutFlags5.Bracket_BumpUp_Inv = bits[10];
			Ajuste.Config.AuxOutFlags5.Bracket_BumpDn_Inv = bits[11];
			Ajuste.Config.AuxOutFlags5.Bracket_SuperBump_Inv = bits[12];
			Ajuste.Config.AuxOutFlags5.Bracket_PreLauchOut_Inv = bits[13];
			Ajuste.Config.AuxOutFlags5.Bracket_Dial_En = bits[14];
			// TimeBased_RPM_Cut_Source and TimeBased_RPM_Ret_Source share TimeBasedRPMSourceEnum
			// but read separate bits, 15 and 16.
			Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Cut_Source = Extensions.TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>(new[] {bits[15]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.TimeBased_RPM_Ret_Source = Extensions.TryParseEnum<AuxOutFlags5Type.TimeBasedRPMSourceEnum>(new[] {bits[16]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.Eletro1_Source = Extensions.TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>(new[] {bits[17]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = Extensions.TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>(new[] {bits[18]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.AccSource = Extensions.TryParseEnum<AuxOutFlags5Type.AccSourceEnum>(new[] {bits[19]}.BitsToInt());
			// The two cut modes share CutModeEnum. GearChange uses {bit 21, bit 20} and
			// GearController uses {bit 23, bit 22}.
			Ajuste.Config.AuxOutFlags5.GearChange_CutMode = Extensions.TryParseEnum<AuxOutFlags5Type.CutModeEnum>(new[] {bits[21], bits[20]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.GearController_CutMode = Extensions.TryParseEnum<AuxOutFlags5Type.CutModeEnum>(new[] {bits[23], bits[22]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.TwoStepCutMode = Extensions.TryParseEnum<AuxOutFlags5Type.TwoStepCutModeEnum>(new[] {bits[24]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.LineLock_MultFncBtn_En = bits[25];
			Ajuste.Config.AuxOutFlags5.Wheelie_PitchSource = Extensions.TryParseEnum<AuxOutFlags5Type.WheelieSourceEnum>(new[] {bits[26]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.Wheelie_HeightOnError = Extensions.TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>(new[] {bits[27]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.Wheelie_PitchOnError = Extensions.TryParseEnum<AuxOutFlags5Type.WheelieOnErrorEnum>(new[] {bits[28]}.BitsToInt());
			// Bits 29 to 34 are six plain on/off flags, three for each nitro stage.
			Ajuste.Config.AuxOutFlags5.Nitro1_TwoStep_On = bits[29];
			Ajuste.Config.AuxOutFlags5.Nitro1_ThreeStep_On = bits[30];
			Ajuste.Config.AuxOutFlags5.Nitro1_Burnout_On = bits[31];
			Ajuste.Config.AuxOutFlags5.Nitro2_TwoStep_On = bits[32];
			Ajuste.Config.AuxOutFlags5.Nitro2_ThreeStep_On = bits[33];
			Ajuste.Config.AuxOutFlags5.Nitro2_Burnout_On = bits[34];
			Ajuste.Config.AuxOutFlags5.GearChangeOutRpmSrc = Extensions.TryParseEnum<AuxOutFlags5Type.GearChangeOutRpmSrcEnum>(new[] {bits[35]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.Linelock_TPS_Min_En = bits[36];
			Ajuste.Config.AuxOutFlags5.Bracket_TimerRunMode = Extensions.TryParseEnum<AuxOutFlags5Type.BracketTimerRunModeEnum>(new[] {bits[37]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.VVTI_AcionarAcimaDeEN = bits[38];
			Ajuste.Config.AuxOutFlags5.Eletro2_Source_old2 = Extensions.TryParseEnum<AuxOutFlags5Type.EletroTempSourceEnum>(new[] {bits[40], bits[39]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.StarterBtnTimeoutEn = bits[41];
			Ajuste.Config.AuxOutFlags5.StarterBtnAutoStartEn = bits[42];
			Ajuste.Config.AuxOutFlags5.LineLock_TwoStepBurnout = bits[43];
			Ajuste.Config.AuxOutFlags5.GearChangeOut_Out_TPS_MinEn = bits[44];
			Ajuste.Config.AuxOutFlags5.StarterBtnProtectEn = bits[45];
			Ajuste.Config.AuxOutFlags5.StarterBtnProtectClutch = bits[46];
			Ajuste.Config.AuxOutFlags5.StarterBtnProtectBrake = bits[47];
			Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftP = bits[48];
			Ajuste.Config.AuxOutFlags5.StarterBtnProtectShiftN = bits[49];
			Ajuste.Config.AuxOutFlags5.ETC_EngineOffTimeoutEn = bits[50];
			Ajuste.Config.AuxOutFlags5.Idle_EngineOffTimeoutEn = bits[51];
			Ajuste.Config.AuxOutFlags5.P2P_En = bits[52];
			Ajuste.Config.AuxOutFlags5.P2P_Button_Inv = bits[53];
			Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_En = bits[54];
			// Inj_Lambda_GearProt_Mode is formed as {bit 56, bit 55}, directly after its enable
			// flag at bit 54.
			Ajuste.Config.AuxOutFlags5.Inj_Lambda_GearProt_Mode = Extensions.TryParseEnum<AuxOutFlags5Type.InjLambdaGearProtModeEnum>(new[] {bits[56], bits[55]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.ALS_En = bits[57];
			// The ALS settings fill the final bits. ALS_EnMode uses {bit 59, bit 58}, and the
			// brake and clutch settings each pair an enable bit with a one-bit mode, ending at bit
			// 63.
			Ajuste.Config.AuxOutFlags5.ALS_EnMode = Extensions.TryParseEnum<AuxOutFlags5Type.ALSEnModeEnum>(new[] {bits[59], bits[58]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.ALS_BrakeEn = bits[60];
			Ajuste.Config.AuxOutFlags5.ALS_BrakeMode = Extensions.TryParseEnum<AuxOutFlags5Type.ALSBrakeModeEnum>(new[] {bits[61]}.BitsToInt());
			Ajuste.Config.AuxOutFlags5.ALS_ClutchEn = bits[62];
			Ajuste.Config.AuxOutFlags5.ALS_ClutchMode = Extensions.TryParseEnum<AuxOutFlags5Type.ALSClutchModeEnum>(new[] { bits[63] }.BitsToInt());
		}
		/// <summary>
		/// Like AuxOutFlags5, this block requires 64 bits and assigns from index 0 through 63 into
		/// Ajuste.Config.AuxOutFlags6.
		/// </summary>
		private void AuxOutFlags6_SetData(ByteArray buffer) {
			var bits = buffer.ToArray().ToReverseBitArray();
			if (bits.Count < 64) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
			Ajuste.Config.AuxOutFlags6.ALS_OnStart = bits[0];
			Ajuste.Config.AuxOutFlags6.ALS_Ign_Timing_En = bits[1];
			Ajuste.Config.AuxOutFlags6.ALS_Ign_Cut_En = bits[2];
			// ALS_Opening_Mode is formed as {bit 4, bit 3}, and Lambda_ALS_Mode below is formed as
			// {bit 7, bit 6}.
			Ajuste.Config.AuxOutFlags6.ALS_Opening_Mode = Extensions.TryParseEnum<AuxOutFlags6Type.ALSOpeninSourceEnum>(new[] {bits[4], bits[3]}.BitsToInt());
			Ajuste.Config.AuxOutFlags6.ALS_Cutoff_Mode = Extensions.TryParseEnum<AuxOutFlags6Type.ALSCutoffModeEnum>(new[] {bits[5]}.BitsToInt());
			Ajuste.Config.AuxOutFlags6.Lambda_ALS_Mode = Extensions.TryParseEnum<AuxOutFlags6Type.LambdaALSModeEnum>(new[] {bits[7], bits[6]}.BitsToInt());
			Ajuste.Config.AuxOutFlags6.ALS_Button_Inv = bits[8];
			Ajuste.Config.AuxOutFlags6.ALS_AuxOut_Inv = bits[9];
			Ajuste.Config.AuxOutFlags6.ALS_Button_Mode = Extensions.TryParseEnum<AuxOutFlags6Type.ALSButtonModeEnum>(new[] {bits[10]}.BitsToInt());
			Ajuste.Config.AuxOutFlags6.Accel_ECU_Pos = Extensions.TryParseEnum<AuxOutFlags6Type.AccelECUPosEnum>(new[] {bits[11]}.BitsToInt());
			Ajuste.Config.AuxOutFlags6.Accel_Direction = Extensions.TryParseEnum<AuxOutFlags6Type.AccelDirectionEnum>(new[] {bits[12]}.BitsToInt());
			Ajuste.Config.AuxOutFlags6.Accel_Signal = Extensions.TryParseEnum<AuxOutFlags6Type.AccelSignalEnum>(new[] {bits[13]}.BitsToInt());
			// Front and rear wheel selections share WheelCanSelectEnum. Front reads {bit 15, bit
			// 14} and rear reads {bit 17, bit 16}.
			Ajuste.Config.AuxOutFlags6.FrontWheelSideSelected = Extensions.TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>(new[] {bits[15], bits[14]}.BitsToInt());
			Ajuste.Config.AuxOutFlags6.RearWheelSideSelected = Extensions.TryParseEnum<AuxOutFlags6Type.WheelCanSelectEnum>(new[] {bits[17], bits[16]}.BitsToInt());
			Ajuste.Config.AuxOutFlags6.AlertMinOilPressRpmSource = Extensions.TryParseEnum<AuxOutFlags6Type.AlertMinOilPressRpmSourceEnum>(new[] {bits[19], bits[18]}.BitsToInt());
			Ajuste.Config.AuxOutFlags6.Interlock_Button_Inv = bits[20];
			Ajuste.Config.AuxOutFlags6.AirCompressor_EN = bits[21];
			Ajuste.Config.AuxOutFlags6.AirCompressor_Mode = Extensions.TryParseEnum<AuxOutFlags6Type.AirCompressorModeEnum>(new[] {bits[23], bits[22]}.BitsToInt());
			Ajuste.Config.AuxOutFlags6.AirCompressor_Out_Inv = bits[24];
			Ajuste.Config.AuxOutFlags6.P2P_Timeout_EN = bits[25];
			Ajuste.Config.AuxOutFlags6.VVT_Independent_Source_En = bits[26];
			// VVT_Source_Select, TacoMode and BlipInputMode are stored as raw bools, even though
			// their names suggest a choice between modes.
			Ajuste.Config.AuxOutFlags6.VVT_Source_Select = bits[27];
			Ajuste.Config.AuxOutFlags6.DynamicGapTreshold = bits[28];
			Ajuste.Config.AuxOutFlags6.StepMotorOffOnTarget_En = bits[29];
			Ajuste.Config.AuxOutFlags6.TacoFunction_En = bits[30];
			Ajuste.Config.AuxOutFlags6.ExtIgn_1_Inv = bits[31];
			Ajuste.Config.AuxOutFlags6.ExtCtrl_En = bits[32];
			Ajuste.Config.AuxOutFlags6.ExtCtrl_RPM_En = bits[33];
			Ajuste.Config.AuxOutFlags6.ExtCtrl_MAP_En = bits[34];
			Ajuste.Config.AuxOutFlags6.ExtCtrl_TPS_En = bits[35];
			Ajuste.Config.AuxOutFlags6.TacoMode = bits[36];
			Ajuste.Config.AuxOutFlags6.BlipInputMode = bits[37];
			Ajuste.Config.AuxOutFlags6.ExtCtrl_ETC_Act = bits[38];
			Ajuste.Config.AuxOutFlags6.ExtCtrl_IGN_Act = bits[39];
			// Bits 40 to 46 continue the external-ignition inversion flags for channels 2 to 8.
			// Channel 1 was read separately at bit 31.
			Ajuste.Config.AuxOutFlags6.ExtIgn_2_Inv = bits[40];
			Ajuste.Config.AuxOutFlags6.ExtIgn_3_Inv = bits[41];
			Ajuste.Config.AuxOutFlags6.ExtIgn_4_Inv = bits[42];
			Ajuste.Config.AuxOutFlags6.ExtIgn_5_Inv = bits[43];
			Ajuste.Config.AuxOutFlags6.ExtIgn_6_Inv = bits[44];
			Ajuste.Config.AuxOutFlags6.ExtIgn_7_Inv = bits[45];
			Ajuste.Config.AuxOutFlags6.ExtIgn_8_Inv = bits[46];
			Ajuste.Config.AuxOutFlags6.Alert_Out_Inv = bits[47];
			Ajuste.Config.AuxOutFlags6.TimeBased_Cil_RetardEN = bits[48];
			Ajuste.Config.AuxOutFlags6.TimeBased_Cil_EnrichEN = bits[49];
			Ajuste.Config.AuxOutFlags6.Alert_Out_UntilReset = bits[50];
			Ajuste.Config.AuxOutFlags6.Eletro1_AfterEngineStart_En = bits[51];
			Ajuste.Config.AuxOutFlags6.Eletro2_AfterEngineStart_En = bits[52];
			// AC_Mode is formed as {bit 54, bit 53}, and FuelCalc_Cons_Mode below is formed as
			// {bit 57, bit 56}.
			Ajuste.Config.AuxOutFlags6.AC_Mode = Extensions.TryParseEnum<AuxOutFlags6Type.AC_ModeEnum>(new[] {bits[54], bits[53]}.BitsToInt());
			Ajuste.Config.AuxOutFlags6.Shift_Out_Inv = bits[55];
			Ajuste.Config.AuxOutFlags6.FuelCalc_Cons_Mode = Extensions.TryParseEnum<AuxOutFlags6Type.FuelCalc_Cons_ModeEnum>(new[] {bits[57], bits[56]}.BitsToInt());
			Ajuste.Config.AuxOutFlags6.FuelCalc_Level_Mode = bits[58];
			Ajuste.Config.AuxOutFlags6.FuelCalc_ResetButton_Inv = bits[59];
			// This is the only four-bit field, and it is parsed with an enum from AuxOutFlagsType.
			// For example, with only bit 61 set the array is {false, false, true, false} before
			// BitsToInt.
			Ajuste.Config.AuxOutFlags6.Nitro2_Mode = Extensions.TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(new[] { bits[63], bits[62], bits[61], bits[60] }.BitsToInt());
		}
	}
}
