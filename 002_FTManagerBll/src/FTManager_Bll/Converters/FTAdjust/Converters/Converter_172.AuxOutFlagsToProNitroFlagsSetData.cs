/*
 * Decodes packed binary configuration blocks into the adjust settings held in this.Ajuste.Config:
 * auxiliary output flags, alert enable, action and output flags with their thresholds, wheel
 * flags, the gear ramp table and pro nitro flags. Most methods turn the buffer into a bit array
 * with ToReverseBitArray and read each field from a fixed position. Single bits become booleans or
 * 0/1 enum values, and fields of two or three bits are first combined into an integer. The alert
 * and gear ramp readers instead move one running index through the buffer with the ref overloads,
 * so the order of their statements is the buffer's layout. The methods share no state beyond the
 * Ajuste object they write into, and none depends on another having run first.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System.Collections;
using Configuration = FTManager_Bll.FTAdjust.Configuration;
using Alertas = FTManager_Bll.FTAdjust.Configuration.Alertas;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	/// <summary>
	/// Adjust converter (v1.72), Offset converter (v1.12);
	/// </summary>
	public partial class Converter_172 : IConverter
	{

		// PRIVATE METHODS

		/// <summary>
		/// using as reference the pseudocode at the end of documet: "Flash Tech Scheme Setup 1.65.docx"
		/// </summary>
		/// <param name="buffer"></param>
		/// <exception cref="System.InvalidOperationException"></exception>
		private void AuxOutFlags_SetData(ByteArray buffer)
		{
			// Every index below is a position in the bit array that ToReverseBitArray builds from
			// the whole buffer, so the field layout follows that helper's bit order; any positions
			// beyond 63 are ignored, and the size check below guarantees that each index up to 63
			// exists.
			var bites = buffer.ToArray().ToReverseBitArray();

			// verifica tamanho mínimo;
			if (bites.Count < 64) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

			// Two-bit field at positions 0 and 1. The bools are listed higher position first
			// because BitArray.CopyTo puts index 0 into the least significant bit of the byte, so
			// the value is bites[1] + 2*bites[0]; for example bites[0]=true and bites[1]=false
			// give 2. Every multi-bit field in this method is decoded the same way, so the lower
			// position is always the high bit.
			var output = new byte[1];
			var temp = new BitArray(new bool[] { bites.Get(1), bites.Get(0) });
			temp.CopyTo(output, 0);
			this.Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)output[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.EletroMode_1);
			this.Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bites[2];
			this.Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bites[3];

			var output_2 = new byte[1];
			var temp_2 = new BitArray(new bool[] { bites.Get(5), bites.Get(4) });
			temp_2.CopyTo(output_2, 0);
			this.Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)output_2[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.EletroMode_2);
			this.Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bites[6];
			this.Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bites[7];

			// Fuel pump mode comes from positions 8 and 9, with bites[9] as the low bit; position
			// 10 is the separate shift output flag.
			var output_3 = new byte[1];
			var temp_3 = new BitArray(new bool[] { bites.Get(9), bites.Get(8) });
			temp_3.CopyTo(output_3, 0);
			this.Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)output_3[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.FuelPumpMode);
			this.Ajuste.Config.AuxOutFlags.ShiftOutputEN = bites[10];

			// Positions 11 and 12 give the AC actuation value (bites[12] low bit); positions 13 to
			// 17 are independent on/off flags for AC and VTEC.
			var output_5 = new byte[1];
			var temp_5 = new BitArray(new bool[] { bites.Get(12), bites.Get(11) });
			temp_5.CopyTo(output_5, 0);
			this.Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)output_5[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.AC_Actuation);
			this.Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bites[13];
			this.Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bites[14];
			this.Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bites[15];
			this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bites[16];
			this.Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bites[17];

			// Three-bit field: value = bites[20] + 2*bites[19] + 4*bites[18], so 0 to 7; for
			// example positions 18 and 20 set with 19 clear give 5.
			var output_6 = new byte[1];
			var temp_6 = new BitArray(new bool[] { bites.Get(20), bites.Get(19), bites.Get(18) });
			temp_6.CopyTo(output_6, 0);
			this.Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)output_6[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.BOOST_Mode);
			this.Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bites[21];
			// A single bit becomes enum value 0 or 1 through a plain cast, which C# does not check
			// against the enum's defined members.
			this.Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bites[22] ? 1 : 0);
			this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bites[23];
			this.Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)(bites[24] ? 1 : 0);

			// Nitro mode uses positions 25 to 27 with the same weighting as the boost mode:
			// bites[27] + 2*bites[26] + 4*bites[25].
			var output_7 = new byte[1];
			var temp_7 = new BitArray(new bool[] { bites.Get(27), bites.Get(26), bites.Get(25) });
			temp_7.CopyTo(output_7, 0);
			this.Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)output_7[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.NITRO_Mode);
			this.Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bites[28];
			this.Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bites[29] ? 1 : 0);

			this.Ajuste.Config.AuxOutFlags.NITRO_TempEN = bites[30];
			this.Ajuste.Config.AuxOutFlags.MapOut_EN = bites[31];
			this.Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bites[32];
			this.Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bites[33];
			this.Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bites[34];
			this.Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bites[35];
			this.Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bites[36];
			this.Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bites[37];
			this.Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bites[38];
			this.Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bites[39];

			// Gear detection mode is bites[42] + 2*bites[41] + 4*bites[40]; for example only
			// position 41 set gives 2.
			var output_8 = new byte[1];
			var temp_8 = new BitArray(new bool[] { bites.Get(42), bites.Get(41), bites.Get(40) });
			temp_8.CopyTo(output_8, 0);
			this.Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)output_8[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.GearDetectionMode);

			this.Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bites[43];
			this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bites[44];
			this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bites[45];

			// Two separate two-bit modes follow, at 46-47 and 48-49, each taking its higher
			// position as the low bit.
			var output_9 = new byte[1];
			var temp_9 = new BitArray(new bool[] { bites.Get(47), bites.Get(46) });
			temp_9.CopyTo(output_9, 0);
			this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)output_9[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

			var output_10 = new byte[1];
			var temp_10 = new BitArray(new bool[] { bites.Get(49), bites.Get(48) });
			temp_10.CopyTo(output_10, 0);
			this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)output_10[0]).TryParseEnum(this.Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

			// From here to position 63 every field is a single bit; position 63 is the last one
			// the 64-position check covers.
			this.Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bites[50];
			this.Ajuste.Config.AuxOutFlags.GearDetection_EN = bites[51];
			this.Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bites[52] ? 1 : 0);
			this.Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bites[53];
			this.Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bites[54];
			this.Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bites[55];
			this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bites[56];
			this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bites[57];
			this.Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bites[58];
			this.Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bites[59] ? 1 : 0);
			this.Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bites[60];
			this.Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bites[61];
			this.Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bites[62];
			this.Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)(bites[63] ? 1 : 0);
		}

		/// <summary>
		/// Reads three consecutive sections of one buffer through the running cursor idxBuffer: the
		/// alert-enabled bitfield, the alert-action bitfield, then twelve 16-bit parameters. Each
		/// read advances the cursor, so the statements must stay in buffer order; moving or
		/// removing one shifts every later field onto the wrong bytes.
		/// </summary>
		private void AlertasFlags_SetData(ByteArray buffer)
		{
			var idxBuffer = 0;

			/** ------------------------------ STORE ALERT-ENABLED FLAGS BITFIELD */
			var temp = buffer.SubArrayFromRefIdx(ref idxBuffer, Alertas.AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();

			/** ------------------------------ READ CONFIG ALERT IN-BITFIELD */
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = temp[0]; //bit 0
			// The enabled flags use positions 0 to 20, one per alert, in the same alert order used
			// for the action fields below and for AlertOutputFlags_SetData.
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = temp[1]; //bit 1
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = temp[2]; // bit 2
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = temp[3]; // bit 3
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = temp[4]; // bit 4
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = temp[5]; // bit 5
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = temp[6]; // bit 6
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = temp[7]; // bit 7
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = temp[8]; // bit 8 
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = temp[9]; // bit 9
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = temp[10]; // bit a
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = temp[11]; // bit b
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = temp[12]; // bit c
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = temp[13]; // bit d
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = temp[14]; // bit e
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = temp[15]; // bit f
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = temp[16]; // bit 10
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = temp[17]; // bit 11
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = temp[18]; // bit 12
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = temp[19]; // bit 13
			this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver = temp[20]; // bit 14

			/** ------------------------------ STORE ALERT-ACTION FLAGS BITFIELD */
			var temp2 = buffer.SubArrayFromRefIdx(ref idxBuffer, Alertas.AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();

			/** ------------------------------ READ CONFIG ALERT ACTION IN-BITFIELD */
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[] { temp2[2], temp2[1], temp2[0] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); //bit 0
			// Each alert's action is a 3-bit field at positions 3k to 3k+2, passed to TryParseEnum
			// highest position first. The trailing bit comments give the alert number k, not a bit
			// position.
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[] { temp2[5], temp2[4], temp2[3] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); //bit 1
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[] { temp2[8], temp2[7], temp2[6] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit 2
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[] { temp2[11], temp2[10], temp2[9] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit 3
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[] { temp2[14], temp2[13], temp2[12] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit 4
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[] { temp2[17], temp2[16], temp2[15] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit 5
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[] { temp2[20], temp2[19], temp2[18] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit 6
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[] { temp2[23], temp2[22], temp2[21] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit 7
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[] { temp2[26], temp2[25], temp2[24] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit 8
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[] { temp2[29], temp2[28], temp2[27] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit 9
			// The first ten alerts fill positions 0 to 29 and positions 30 and 31 are not read, so
			// the eleventh alert starts at 32 instead of 30.
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[] { temp2[34], temp2[33], temp2[32] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit a
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[] { temp2[37], temp2[36], temp2[35] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit b
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[] { temp2[40], temp2[39], temp2[38] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit c
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = new bool[] { temp2[43], temp2[42], temp2[41] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit d
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = new bool[] { temp2[46], temp2[45], temp2[44] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit e
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = new bool[] { temp2[49], temp2[48], temp2[47] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit f
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = new bool[] { temp2[52], temp2[51], temp2[50] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit 10
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = new bool[] { temp2[55], temp2[54], temp2[53] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit 11
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = new bool[] { temp2[58], temp2[57], temp2[56] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit 12
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = new bool[] { temp2[61], temp2[60], temp2[59] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit 13
			// Positions 62 and 63 are skipped the same way, so the twenty-first alert uses 64 to
			// 66 and the action bitfield must hold at least 67 positions.
			this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver = new bool[] { temp2[66], temp2[65], temp2[64] }.TryParseEnum<Alertas.AlertActionsFlagsType.AlertTypeEnum>(); // bit 14

			/** ------------------------------ STORE ALERT-PARAMETERS */
			this.Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref idxBuffer); //short 0
			// The cursor now sits after both bitfields, at the sum of their two SIZE_BYTES. Each
			// parameter is a 16-bit read scaled to its unit; this one uses 0.1, so raw 255 becomes
			// 25.5.
			this.Ajuste.Config.AlertasFlags.InjectorOpenPrecent = System.Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1; //short 1
			// Pressures use a 0.001 factor, so raw 3500 becomes 3.5.
			this.Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = System.Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001;//short 2
			// RPM thresholds are stored unscaled.
			this.Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref idxBuffer); //short 3
			this.Ajuste.Config.AlertasFlags.ExcessMapPress = System.Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001; // short 4
			this.Ajuste.Config.AlertasFlags.HighOilPress = System.Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001; // short 5
			this.Ajuste.Config.AlertasFlags.LowOilPress = System.Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001; // short 6
			this.Ajuste.Config.AlertasFlags.LowFuelPress = System.Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001; // short 7
			// Engine temperature uses 0.1, so raw 950 becomes 95.0.
			this.Ajuste.Config.AlertasFlags.HighEngineTemp = System.Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.1; // short 8
			this.Ajuste.Config.AlertasFlags.DifFuelPress_Press = System.Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001; // short 9
			this.Ajuste.Config.AlertasFlags.DifFuelPress_Error = System.Convert.ToDouble(buffer.ToShort(ref idxBuffer)) * 0.001; // short 10
			// The raw value is multiplied by 1000 in integer arithmetic, so raw 120 gives 120000;
			// even the largest signed 16-bit value, 32767, gives 32767000, which fits an int.
			this.Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref idxBuffer) * 1000;// short 11
		}

		/// <summary>
		/// Reads only the alert-output bitfield, starting at offset 0 of its own buffer. Positions
		/// 0 to 20 follow the same alert order as the enabled flags in AlertasFlags_SetData, and
		/// any later positions are ignored.
		/// </summary>
		private void AlertOutputFlags_SetData(ByteArray buffer)
		{
			// The cursor is used only to cut the first SIZE_BYTES bytes; nothing is read after it.
			var idxBuffer = 0;

			/** ------------------------------ STORE ALERT-OUTPUT FLAGS BITFIELD */
			var temp = buffer.SubArrayFromRefIdx(ref idxBuffer, Alertas.AlertOutputEnableFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();

			/** ------------------------------ READ CONFIG ALERT IN-BITFIELD */
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM = temp[0]; //bit 0
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen = temp[1]; //bit 1
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM = temp[2]; // bit 2
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP = temp[3]; // bit 3
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress = temp[4]; // bit 4
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress = temp[5]; // bit 5
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress = temp[6]; // bit 6
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp = temp[7]; // bit 7
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress = temp[8]; // bit 8 
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail = temp[9]; // bit 9
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI = temp[10]; // bit a
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO = temp[11]; // bit b
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit = temp[12]; // bit c
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress = temp[13]; // bit d
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor = temp[14]; // bit e
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError = temp[15]; // bit f
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed = temp[16]; // bit 10
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost = temp[17]; // bit 11
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat = temp[18]; // bit 12
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature = temp[19]; // bit 13
			this.Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver = temp[20]; // bit 14
		}

		/// <summary>
		/// Decodes wheel settings from a bitfield of at least 16 positions; positions 6, 7, 14 and
		/// 15 carry no field and are not read.
		/// </summary>
		private void WheelFlags_SetData(ByteArray buffer)
		{
			var bits = buffer.ToArray().ToReverseBitArray();

			if (bits.Count < 16)
				throw new System.InvalidOperationException("Buffer de tamanho inválido.");

			/** ------------------------------ READ CONFIG IN-BITFIELD */
			this.Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[0] ? 1 : 0);
			// Each tire-type bit is cast directly to enum value 0 or 1.
			this.Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[1] ? 1 : 0);

			// Traction type = bits[3] + 2*bits[2]; for example only bits[3] set gives 1.
			var output_3 = new byte[1];
			var temp_3 = new BitArray(new bool[] { bits.Get(3), bits.Get(2) });
			temp_3.CopyTo(output_3, 0);
			this.Ajuste.Config.WheelFlags.TractionType = ((int)output_3[0]).TryParseEnum(this.Ajuste.Config.WheelFlags.TractionType);

			this.Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];
			this.Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[5] ? 1 : 0);

			// The data sources are 3-bit groups at 8-10 and 11-13, listed highest position first
			// and turned into an integer by BitsToInt before being mapped to the enum.
			var temp_5 = new bool[] { bits.Get(10), bits.Get(9), bits.Get(8) };
			this.Ajuste.Config.WheelFlags.FrontDataSource = temp_5.BitsToInt().TryParseEnum(this.Ajuste.Config.WheelFlags.FrontDataSource);

			var temp_6 = new bool[] { bits.Get(13), bits.Get(12), bits.Get(11) };
			this.Ajuste.Config.WheelFlags.RearDataSource = temp_6.BitsToInt().TryParseEnum(this.Ajuste.Config.WheelFlags.RearDataSource);
		}

		/// <summary>
		/// Rebuilds the gear ramp table with GEARRAMPTABLECAPACITY entries keyed 0 upward. Each
		/// entry takes two consecutive 16-bit values through the shared index, so the buffer must
		/// supply four bytes per entry.
		/// </summary>
		private void GearRamps_SetData(ByteArray buffer)
		{
			// Running byte offset into the buffer, advanced by each ToShort call.
			var index = 0;

			/** ------------------------------ CLEAR TABLE FROM ADJUST CONFIG (too make sure of no duplicatings) */
			this.Ajuste.Config.GearRamps.Table.Clear();

			/** ------------------------------------------------------------------------------------------------- POPULATE THE TABLE */
			for (var i = 0; i < Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY; i++)
			{
				// Entries are read in key order with Atraso before Tempo, so entry i starts at
				// byte offset 4*i.
				var item = new Configuration.Gear.GearRampItem();
				// Atraso keeps one decimal: raw 25 becomes 2.5.
				item.Atraso = System.Convert.ToDouble(buffer.ToShort(ref index)) / 10d; /** 16-bits, little-endian */
				// Tempo keeps two decimals: raw 150 becomes 1.5.
				item.Tempo = System.Convert.ToDouble(buffer.ToShort(ref index)) / 100d; /** 16-bits, little-endian */

				/** ---------------------------------- POPULATE ADJUST CONFIG */
				this.Ajuste.Config.GearRamps.Table.Add(i, item);
			}
		}

		/// <exception cref="System.InvalidOperationException"></exception>
		private void ProNitroFlags_SetData(ByteArray buffer)
		{
			/** ------------------------------------------------------------------------------------------------ RECUPERAR O BYTE */
			var bits = buffer.ToArray().ToReverseBitArray();

			// The check requires 16 positions, although only positions 0 to 3 carry fields.
			if (bits.Count < 16)
				throw new System.InvalidOperationException("Buffer de tamanho inválido.");

			/** -------------------------------------------------------------------------------------------------- RECUPERAR O BIT */
			this.Ajuste.Config.ProNitroFlags.Enabled = bits[0];

			// Start mode = bits[2] + 2*bits[1]; for example bits[1] set and bits[2] clear give 2.
			var output = new byte[1];
			var temp = new BitArray(new bool[] { bits.Get(2), bits.Get(1) });
			temp.CopyTo(output, 0);
			this.Ajuste.Config.ProNitroFlags.StartMode = ((int)output[0]).TryParseEnum(this.Ajuste.Config.ProNitroFlags.StartMode);

			// Output mode is position 3 cast straight to enum value 0 or 1.
			this.Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(bits.Get(3) ? 1 : 0);
		}

	}
}
