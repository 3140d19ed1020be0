/*
 * Decodes raw configuration buffers into sections of Ajuste.Config: auxiliary output flags, alert
 * enables, alert actions and thresholds, wheel flags, the gear ramp table and pro nitro flags.
 * Each method works on its own buffer and writes only its own section, so these methods need no
 * call order among themselves. Bit fields are read by turning the buffer into a reversed BitArray
 * and indexing it. Fields wider than one bit are rebuilt into a small integer and mapped onto an
 * enum. Numeric fields are read as consecutive shorts and, where needed, scaled into doubles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;

using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using System.Linq;

using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
	public partial class Converter_149 : IConverter {




		/// <summary>
		/// Unpacks a 64-bit flag block into Ajuste.Config.AuxOutFlags. Single bits map straight to
		/// booleans or to a two-valued enum, and two- or three-bit groups become enum modes. The
		/// trailing numbers on the assignments below equal the bit index modulo 8, e.g. index 13
		/// gives 5 and index 16 gives 0.
		/// </summary>
		private void AuxOutFlags_SetData(ByteArray buffer) {
			BitArray outFlags = buffer.ToArray().ToReverseBitArray();

			// A block shorter than 64 bits is rejected before any setting is assigned, so a short
			// buffer leaves AuxOutFlags unchanged; bits past index 63 are never read.
			if (outFlags.Count < sizeof(ulong) * 8) {
				throw new InvalidOperationException("Buffer de tamanho inválido.");
			}


			byte[] aux1;
			BitArray elet1;
			byte[] aux2;
			BitArray elet2;
			byte[] aux3;
			BitArray fuel;
			byte[] aux4;
			BitArray ac;
			byte[] aux5;
			BitArray nitro;
			byte[] aux6;
			BitArray nitro2;
			byte[] aux7;
			BitArray gear;
			byte[] aux9;
			BitArray driveShaft;
			byte[] aux10;
			BitArray driveShaft2;


			//We use reversed bits so we don't have to keep making instantiations and copying from a reversed array with each masked bit bit.
			//Bits are named from most significant to less significant.


			aux1 = new byte[1];
			// A BitArray built from a bool array puts element 0 in the least significant bit when
			// copied into a byte, so listing Get(1) before Get(0) makes index 0 the high bit: the
			// value is 2*outFlags[0] + outFlags[1], e.g. bits 0 and 1 equal to true and false give
			// 2.
			elet1 = new BitArray(new bool[] { outFlags.Get(1), outFlags.Get(0) }); //pos2 to pos1
			elet1.CopyTo(aux1, 0); //just one byte array (of element 0) is filled with this bits (pos0 is the less significant)
			Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)aux1[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_1);
			// Single-bit flags are copied unchanged; indexes 2 and 3 complete the four-bit group
			// for output 1, and indexes 4 to 7 repeat the same layout for output 2.
			Ajuste.Config.AuxOutFlags.EletroAcEN_1 = outFlags[2];
			Ajuste.Config.AuxOutFlags.EletroTempEN_1 = outFlags[3];

			aux2 = new byte[1];
			// Same two-bit packing as output 1, shifted by four indexes: the mode is 2*outFlags[4]
			// + outFlags[5].
			elet2 = new BitArray(new bool[] { outFlags.Get(5), outFlags.Get(4) }); //pos6 to pos5
			elet2.CopyTo(aux2, 0); //just one byte array (of element 0) is filled with this bits (pos0 is the less significant)
			Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)aux2[0]).TryParseEnum<AuxOutFlagsType.EletroOnModeEnum>(Ajuste.Config.AuxOutFlags.EletroMode_2);
			Ajuste.Config.AuxOutFlags.EletroAcEN_2 = outFlags[6];
			Ajuste.Config.AuxOutFlags.EletroTempEN_2 = outFlags[7];

			aux3 = new byte[1];
			// Fuel pump mode is 2*outFlags[8] + outFlags[9], with the shift-output enable in the
			// next bit.
			fuel = new BitArray(new bool[] { outFlags.Get(9), outFlags.Get(8) }); //pos2 to pos1
			fuel.CopyTo(aux3, 0); //just one byte array (of element 0) is filled with this bits (pos0 is the less significant)
			Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)aux3[0]).TryParseEnum<AuxOutFlagsType.FuelPumpModeEnum>(Ajuste.Config.AuxOutFlags.FuelPumpMode);
			Ajuste.Config.AuxOutFlags.ShiftOutputEN = outFlags[10];

			aux4 = new byte[1];
			// AC actuation mode is 2*outFlags[11] + outFlags[12]; the three AC cut-off enables and
			// the two VTEC enables that follow are plain single bits.
			ac = new BitArray(new bool[] { outFlags.Get(12), outFlags.Get(11) }); //pos4 to pos3
			ac.CopyTo(aux4, 0); //just one byte array (of element 0) is filled with this bits (pos0 is the less significant)
			Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)aux4[0]).TryParseEnum<AuxOutFlagsType.AC_ActuationEnum>(Ajuste.Config.AuxOutFlags.AC_Actuation);
			Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = outFlags[13]; //5
			Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = outFlags[14]; //6
			Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = outFlags[15]; //7
			Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = outFlags[16]; //0
			Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = outFlags[17]; //1

			aux5 = new byte[1];
			// Three bits packed the same way give a value from 0 to 7, namely 4*outFlags[18] +
			// 2*outFlags[19] + outFlags[20]; for example bits 18, 19 and 20 equal to true, false,
			// true give 5.
			nitro = new BitArray(new bool[] { outFlags.Get(20), outFlags.Get(19), outFlags.Get(18) }); //pos4 to pos2
			nitro.CopyTo(aux5, 0); //just one byte array (of element 0) is filled with this bits (pos0 is the less significant)
			Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)aux5[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.BOOST_Mode);
			Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = outFlags[21]; //5
			// A set bit selects Invertida and a clear bit Normal; LaunchRevLimiter_Mode at index
			// 24 likewise uses a set bit for Speed and a clear bit for Time.
			Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = outFlags[22] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal; //6

			Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = outFlags[23]; //7
			Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = outFlags[24] ? AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed : AuxOutFlagsType.LaunchRevLimiterModeEnum.Time; //0

			aux6 = new byte[1];
			// NITRO uses the same three-bit mode enum as BOOST at indexes 25 to 27, giving
			// 4*outFlags[25] + 2*outFlags[26] + outFlags[27], followed by the same
			// progressive-output and signal-polarity bits.
			nitro2 = new BitArray(new bool[] { outFlags.Get(27), outFlags.Get(26), outFlags.Get(25) }); //pos4 to pos2
			nitro2.CopyTo(aux6, 0); //just one byte array (of element 0) is filled with this bits (pos0 is the less significant)
			Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)aux6[0]).TryParseEnum<AuxOutFlagsType.BOOST_NITRO_ModeEnum>(Ajuste.Config.AuxOutFlags.NITRO_Mode);
			Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = outFlags[28]; //5
			Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = outFlags[29] ? AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida : AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Normal; //6
			Ajuste.Config.AuxOutFlags.NITRO_TempEN = outFlags[30]; //7

			// Indexes 31 to 39 are independent enable bits with no grouping between them.
			Ajuste.Config.AuxOutFlags.MapOut_EN = outFlags[31]; //0

			Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = outFlags[32]; //1
			Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = outFlags[33]; //2
			Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = outFlags[34]; //3
			Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = outFlags[35]; //4
			Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = outFlags[36]; //5
			Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = outFlags[37]; //6
			Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = outFlags[38]; //7
			Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = outFlags[39]; //0

			aux7 = new byte[1];
			// Gear detection mode is 4*outFlags[40] + 2*outFlags[41] + outFlags[42], so it can
			// take values 0 to 7 before enum mapping.
			gear = new BitArray(new bool[] { outFlags.Get(42), outFlags.Get(41), outFlags.Get(40) }); //pos3 to pos1
			gear.CopyTo(aux7, 0);
			Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)aux7[0]).TryParseEnum<AuxOutFlagsType.GearDetectionModeEnum>(Ajuste.Config.AuxOutFlags.GearDetectionMode);

			Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = outFlags[43]; //3

			Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = outFlags[44]; //4
			Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = outFlags[45]; //5
			aux9 = new byte[1];
			// Both drive-shaft modes use the two-bit packing and the same SpeedDetectionMondeEnum:
			// the retard mode is 2*outFlags[46] + outFlags[47], and the rev-limiter mode is
			// 2*outFlags[48] + outFlags[49].
			driveShaft = new BitArray(new bool[] { outFlags.Get(47), outFlags.Get(46) });
			driveShaft.CopyTo(aux9, 0);
			Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)aux9[0]).TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
			aux10 = new byte[1];
			driveShaft2 = new BitArray(new bool[] { outFlags.Get(49), outFlags.Get(48) });
			driveShaft2.CopyTo(aux10, 0);
			Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int)aux10[0]).TryParseEnum<AuxOutFlagsType.SpeedDetectionMondeEnum>(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

			Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = outFlags[50]; //0
			Ajuste.Config.AuxOutFlags.GearDetection_EN = outFlags[51]; //1
			// Indexes 52 and 59 both decode to ShiftAlertModeEnum, with a set bit meaning
			// PorMarcha and a clear bit meaning Unico.
			Ajuste.Config.AuxOutFlags.GearChangeOutMode = outFlags[52] ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico; //2
			Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = outFlags[53]; //3
			Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = outFlags[54]; //4
			Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = outFlags[55]; //5
			Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = outFlags[56]; //6
			Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = outFlags[57]; //7
			Ajuste.Config.AuxOutFlags.ShiftAlert_EN = outFlags[58]; //0
			Ajuste.Config.AuxOutFlags.ShiftAlertMode = outFlags[59] ? AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha : AuxOutFlagsType.ShiftAlertModeEnum.Unico; //1
			Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = outFlags[60]; //2
			Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = outFlags[61]; //3
			Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = outFlags[62]; //4
			// Index 63 is the last bit read, matching the 64-bit minimum checked at the top; a set
			// bit gives Subida and a clear bit gives Descida.
			Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = outFlags[63] ? AuxOutFlagsType.GearDetectionPulseModeEnum.Subida : AuxOutFlagsType.GearDetectionPulseModeEnum.Descida; //5
		}

		/// <summary>
		/// Reads alert settings from one buffer in three consecutive segments: enable bits,
		/// three-bit action codes, then twelve 16-bit fields. The same arrayIdx is passed by ref to
		/// every read so each segment starts where the previous one ended; reordering any read
		/// shifts every field after it.
		/// </summary>
		private void AlertasFlags_SetData(ByteArray buffer) {
			int arrayIdx = 0;

			// The enabled segment's length is AlertEnabledFlagsType.SIZE_BYTES; only bits 0 to 12
			// are used, and unlike the other flag methods no minimum bit count is checked here.
			BitArray alertasEnabledFlags = buffer.SubArrayFromRefIdx(ref arrayIdx, AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();

			Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = alertasEnabledFlags[0];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = alertasEnabledFlags[1];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = alertasEnabledFlags[2];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = alertasEnabledFlags[3];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = alertasEnabledFlags[4];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = alertasEnabledFlags[5];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = alertasEnabledFlags[6];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = alertasEnabledFlags[7];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = alertasEnabledFlags[8];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = alertasEnabledFlags[9];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = alertasEnabledFlags[10];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = alertasEnabledFlags[11];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = alertasEnabledFlags[12];


			// Action codes are three bits each, laid out back to back from index 0 for the first
			// ten alerts (indexes 0 to 29); EGT_HI starts at index 32, so indexes 30 and 31 are
			// not read.
			BitArray alertasActionsFlags = buffer.SubArrayFromRefIdx(ref arrayIdx, AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();

			// Each array lists its group's highest index first, the same order the BitArray-built
			// fields in AuxOutFlags_SetData use; unlike those, no current value is passed to
			// TryParseEnum here.
			Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[3] { alertasActionsFlags.Get(2), alertasActionsFlags.Get(1), alertasActionsFlags.Get(0) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[3] { alertasActionsFlags.Get(5), alertasActionsFlags.Get(4), alertasActionsFlags.Get(3) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[3] { alertasActionsFlags.Get(8), alertasActionsFlags.Get(7), alertasActionsFlags.Get(6) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[3] { alertasActionsFlags.Get(11), alertasActionsFlags.Get(10), alertasActionsFlags.Get(9) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[3] { alertasActionsFlags.Get(14), alertasActionsFlags.Get(13), alertasActionsFlags.Get(12) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[3] { alertasActionsFlags.Get(17), alertasActionsFlags.Get(16), alertasActionsFlags.Get(15) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[3] { alertasActionsFlags.Get(20), alertasActionsFlags.Get(19), alertasActionsFlags.Get(18) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[3] { alertasActionsFlags.Get(23), alertasActionsFlags.Get(22), alertasActionsFlags.Get(21) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[3] { alertasActionsFlags.Get(26), alertasActionsFlags.Get(25), alertasActionsFlags.Get(24) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[3] { alertasActionsFlags.Get(29), alertasActionsFlags.Get(28), alertasActionsFlags.Get(27) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[3] { alertasActionsFlags.Get(34), alertasActionsFlags.Get(33), alertasActionsFlags.Get(32) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[3] { alertasActionsFlags.Get(37), alertasActionsFlags.Get(36), alertasActionsFlags.Get(35) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[3] { alertasActionsFlags.Get(40), alertasActionsFlags.Get(39), alertasActionsFlags.Get(38) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();



			// These shorts follow the action segment in this fixed order; the two RPM fields are
			// stored as raw integers and the rest are scaled into doubles.
			Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref arrayIdx);
			// Values scaled by 0.1 carry one decimal place, e.g. a raw 850 becomes 85.0.
			Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref arrayIdx)) * 0.1;
			// Pressure-type fields use a factor of 0.001, e.g. a raw 2500 becomes 2.5.
			Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref arrayIdx)) * 0.001;
			Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref arrayIdx);
			Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref arrayIdx)) * 0.001;
			Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref arrayIdx)) * 0.001;
			Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref arrayIdx)) * 0.001;
			Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref arrayIdx)) * 0.001;
			Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref arrayIdx)) * 0.1;
			Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref arrayIdx)) * 0.001;
			Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref arrayIdx)) * 0.001;
			short reserved = buffer.ToShort(ref arrayIdx);
		}

		/// <summary>
		/// Decodes wheel and speed-source flags into Ajuste.Config.WheelFlags from at least 16
		/// bits; indexes 6, 7, 14, 15 and anything past 15 are not read.
		/// </summary>
		private void WheelFlags_SetData(ByteArray buffer) {
			BitArray bitflags = buffer.ToArray().ToReverseBitArray();

			if (bitflags.Count < 16) {
				throw new InvalidOperationException("Buffer de tamanho inválido.");
			}

			Ajuste.Config.WheelFlags.FrontWheelType = bitflags[0] ? FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick : FlagsType.WheelFlagsType.WheelTireTypeEnum.Radial;
			Ajuste.Config.WheelFlags.RearWheelType = bitflags[1] ? FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick : FlagsType.WheelFlagsType.WheelTireTypeEnum.Radial;

			byte[] tractionTypeValue = new byte[1];
			// Traction type is 2*bitflags[2] + bitflags[3], using the same bool-array-to-BitArray
			// packing as AuxOutFlags_SetData, e.g. true and true give 3.
			BitArray traction = new BitArray(new bool[] { bitflags.Get(3), bitflags.Get(2) });
			traction.CopyTo(tractionTypeValue, 0);
			Ajuste.Config.WheelFlags.TractionType = ((int)tractionTypeValue[0]).TryParseEnum<FlagsType.WheelFlagsType.TractionTypeEnum>(Ajuste.Config.WheelFlags.TractionType);
			Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bitflags[4];
			Ajuste.Config.WheelFlags.DriveshaftWheelType = bitflags[5] ? FlagsType.WheelFlagsType.WheelTireTypeEnum.Slick : FlagsType.WheelFlagsType.WheelTireTypeEnum.Radial;

			// Each speed source is a three-bit group, front at indexes 8 to 10 and rear at 11 to
			// 13. Each group is listed highest index first and turned into an integer by BitsToInt
			// before enum mapping, with the current value passed along.
			Ajuste.Config.WheelFlags.FrontDataSource = (new bool[3] { bitflags.Get(10), bitflags.Get(9), bitflags.Get(8) }).BitsToInt().TryParseEnum<FlagsType.WheelFlagsType.SpeedSourceTypeEnum>(Ajuste.Config.WheelFlags.FrontDataSource);
			Ajuste.Config.WheelFlags.RearDataSource = (new bool[3] { bitflags.Get(13), bitflags.Get(12), bitflags.Get(11) }).BitsToInt().TryParseEnum<FlagsType.WheelFlagsType.SpeedSourceTypeEnum>(Ajuste.Config.WheelFlags.RearDataSource);
		}

		/// <summary>
		/// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY consecutive pairs of shorts,
		/// each pair a retard value followed by a time value; the entry count comes from the
		/// constant, not from the buffer length.
		/// </summary>
		private void GearRamps_SetData(ByteArray buffer) {
			int arrayIdx = 0;
			// Clearing first means the table ends up holding only the entries read below, keyed 0
			// to capacity minus one, with none left over from an earlier load.
			Ajuste.Config.GearRamps.Table.Clear();

			for (int t = 0; t < GearRampTable.GEARRAMPTABLECAPACITY; t++) {
				GearRampItem gearRampItem = new GearRampItem();

				// Atraso keeps one decimal place: a raw 125 becomes 12.5.
				gearRampItem.Atraso = Convert.ToDouble(buffer.ToShort(ref arrayIdx)) / 10.0;
				// Tempo is stored in hundredths, so a raw 250 becomes 2.5.
				gearRampItem.Tempo = Convert.ToDouble(buffer.ToShort(ref arrayIdx)) / 100.0; //Converte p/ segundos

				Ajuste.Config.GearRamps.Table.Add(t, gearRampItem);
			}
		}

		/// <summary>
		/// Decodes the pro nitro settings from at least 16 bits; only indexes 0 to 3 are read.
		/// </summary>
		private void ProNitroFlags_SetData(ByteArray buffer) {
			BitArray bitflags = buffer.ToArray().ToReverseBitArray();

			if (bitflags.Count < 16) {
				throw new InvalidOperationException("Buffer de tamanho inválido.");
			}

			Ajuste.Config.ProNitroFlags.Enabled = bitflags[0];
			byte[] startModeValue = new byte[1];
			// Start mode is 2*bitflags[1] + bitflags[2], e.g. bit 1 clear and bit 2 set give 1.
			BitArray startMode = new BitArray(new bool[] { bitflags.Get(2), bitflags.Get(1) });
			startMode.CopyTo(startModeValue, 0);

			Ajuste.Config.ProNitroFlags.StartMode = ((int)startModeValue[0]).TryParseEnum<FlagsType.ProNitroFlagsType.ProNitroStartModeEnum>(Ajuste.Config.ProNitroFlags.StartMode);
			// A set index 3 gives Invertida and a clear one gives Normal.
			Ajuste.Config.ProNitroFlags.OutputMode = bitflags.Get(3) ? FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Invertida : FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum.Normal;
		}
	}
}
