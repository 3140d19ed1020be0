/*
 * Decodes raw byte buffers into sections of Ajuste.Config: auxiliary-output flags, alert enable
 * and action flags with their thresholds, wheel flags, the gear ramp table and pro-nitro flags.
 * The bit-field decoders turn the whole buffer into a BitArray with ToReverseBitArray and read
 * fixed bit positions. The alert and gear-ramp decoders instead walk a cursor through the buffer,
 * so their reads must stay in layout order. Multi-bit fields are rebuilt into a small integer and
 * passed to TryParseEnum with the property's current value, while single-bit enums are cast
 * straight from 0 or 1. Each method overwrites only its own section of the shared Ajuste.Config.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using Configuration = FTManager_Bll.FTAdjust.Configuration;


namespace FTManager_Bll.Converters.FTAdjust.Converters {
	public partial class Converter_141 : IConverter {
		/// <summary>
		/// Reads a 64-bit flag block by absolute bit index, mapping each bit or bit group to one
		/// AuxOutFlags property. No read depends on another, so the statements can be reordered,
		/// but every index must match the buffer layout.
		/// </summary>
		private void AuxOutFlags_SetData(ByteArray buffer) {
			// Pegar array de bits
			BitArray bits = buffer.ToArray().ToReverseBitArray();

			// Only indices 0 to 63 are read, so a longer buffer passes and its extra bits are
			// ignored. A shorter one throws before any property is changed.
			if (bits.Count < 64)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			// Faz a conversão dos bits para cada propriedade, mantendo o valor atual como padrão caso venha qualquer valor inválido
			byte[] EletroMode_1_Array = new byte[1];
			// Bits are listed highest index first because BitArray.CopyTo packs element 0 into the
			// least significant bit of the byte, so value = bits[1] + 2 × bits[0]. For example,
			// bits[0] = true and bits[1] = false gives 2, and both true gives 3.
			BitArray EletroMode_1_BitArray = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
			// The two-bit value lands in EletroMode_1_Array[0] with its upper six bits zero,
			// giving a range of 0 to 3.
			EletroMode_1_BitArray.CopyTo(EletroMode_1_Array, 0);
			Ajuste.Config.AuxOutFlags.EletroMode_1 = Extensions.TryParseEnum(EletroMode_1_Array[0], Ajuste.Config.AuxOutFlags.EletroMode_1);
			Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];
			Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];

			// Uses the same two-bit scheme as EletroMode_1, moved to bits 4 and 5: value = bits[5]
			// + 2 × bits[4].
			byte[] EletroMode_2_Array = new byte[1];
			BitArray EletroMode_2_BitArray = new BitArray(new bool[] { bits.Get(5), bits.Get(4) });
			EletroMode_2_BitArray.CopyTo(EletroMode_2_Array, 0);
			Ajuste.Config.AuxOutFlags.EletroMode_2 = Extensions.TryParseEnum(EletroMode_2_Array[0], Ajuste.Config.AuxOutFlags.EletroMode_2);
			Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];
			Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];

			byte[] FuelPumpMode_Array = new byte[1];
			BitArray FuelPumpMode_BitArray = new BitArray(new bool[] { bits.Get(9), bits.Get(8) });
			FuelPumpMode_BitArray.CopyTo(FuelPumpMode_Array, 0);
			Ajuste.Config.AuxOutFlags.FuelPumpMode = Extensions.TryParseEnum(FuelPumpMode_Array[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);

			// A single flag sits between the fuel-pump field at bits 8–9 and the A/C field at bits
			// 11–12.
			Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];

			byte[] AC_Actuation_Array = new byte[1];
			BitArray AC_Actuation_BitArray = new BitArray(new bool[] { bits.Get(12), bits.Get(11) });
			AC_Actuation_BitArray.CopyTo(AC_Actuation_Array, 0);
			Ajuste.Config.AuxOutFlags.AC_Actuation = Extensions.TryParseEnum(AC_Actuation_Array[0], Ajuste.Config.AuxOutFlags.AC_Actuation);

			Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bits[13];
			Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bits[14];
			Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];
			Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bits[16];
			Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bits[17];

			byte[] BOOST_Mode_Array = new byte[1];
			// Three-bit field, again highest index first: value = bits[20] + 2 × bits[19] + 4 ×
			// bits[18], range 0 to 7. For example, bits[18] = true, bits[19] = false and bits[20]
			// = true gives 5.
			BitArray BOOST_Mode_BitArray = new BitArray(new bool[] { bits.Get(20), bits.Get(19), bits.Get(18) });
			BOOST_Mode_BitArray.CopyTo(BOOST_Mode_Array, 0);
			Ajuste.Config.AuxOutFlags.BOOST_Mode = Extensions.TryParseEnum(BOOST_Mode_Array[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);

			Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];
			// One-bit enums are cast directly from 0 or 1 with no fallback argument. The property
			// takes whatever enum value is numbered 0 or 1, and its current value is never kept.
			Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[22] ? 1 : 0);
			Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];
			Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)(bits[24] ? 1 : 0);

			byte[] NITRO_Mode_Array = new byte[1];
			// Three-bit NITRO field at bits 25–27: value = bits[27] + 2 × bits[26] + 4 × bits[25].
			BitArray NITRO_Mode_BitArray = new BitArray(new bool[] { bits.Get(27), bits.Get(26), bits.Get(25) });
			NITRO_Mode_BitArray.CopyTo(NITRO_Mode_Array, 0);
			Ajuste.Config.AuxOutFlags.NITRO_Mode = Extensions.TryParseEnum(NITRO_Mode_Array[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);

			Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];
			Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[29] ? 1 : 0);
			Ajuste.Config.AuxOutFlags.NITRO_TempEN = bits[30];
			Ajuste.Config.AuxOutFlags.MapOut_EN = bits[31];
			Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bits[32];
			Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bits[33];
			Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bits[34];
			Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bits[35];
			Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bits[36];
			Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bits[37];
			Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bits[38];
			Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bits[39];

			byte[] GearDetectionMode_Array = new byte[1];
			// Three-bit gear-detection field at bits 40–42: value = bits[42] + 2 × bits[41] + 4 ×
			// bits[40].
			BitArray GearDetectionMode_BitArray = new BitArray(new bool[] { bits.Get(42), bits.Get(41), bits.Get(40) });
			GearDetectionMode_BitArray.CopyTo(GearDetectionMode_Array, 0);
			Ajuste.Config.AuxOutFlags.GearDetectionMode = Extensions.TryParseEnum(GearDetectionMode_Array[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);

			Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];
			Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];
			Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];

			byte[] DriveShaftTimeBasedRetardMode_Array = new byte[1];
			// Two adjacent two-bit mode fields follow, at bits 46–47 here and 48–49 below. Each is
			// weighted as bits[higher] + 2 × bits[lower].
			BitArray DriveShaftTimeBasedRetardMode_BitArray = new BitArray(new bool[] { bits.Get(47), bits.Get(46) });
			DriveShaftTimeBasedRetardMode_BitArray.CopyTo(DriveShaftTimeBasedRetardMode_Array, 0);
			Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Extensions.TryParseEnum(DriveShaftTimeBasedRetardMode_Array[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);

			byte[] DriveShaftTimeBasedRevLimiterMode_Array = new byte[1];
			BitArray DriveShaftTimeBasedRevLimiterMode_BitArray = new BitArray(new bool[] { bits.Get(49), bits.Get(48) });
			DriveShaftTimeBasedRevLimiterMode_BitArray.CopyTo(DriveShaftTimeBasedRevLimiterMode_Array, 0);
			Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Extensions.TryParseEnum(DriveShaftTimeBasedRevLimiterMode_Array[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);

			Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];
			Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];
			Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bits[52] ? 1 : 0);
			Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];
			Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];
			Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];
			Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];
			Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];
			Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];
			Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bits[59] ? 1 : 0);
			Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];
			Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];
			Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];
			// Bit 63 is the last index the length check guarantees, so no field can be added past
			// it without raising that limit.
			Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)(bits[63] ? 1 : 0);
		}
		/// <summary>
		/// Reads the alert block in sequence: the enabled-flag bytes, then the action-flag bytes,
		/// then a run of short thresholds. Every read advances cursor, so moving or inserting a
		/// read shifts all later fields. Unlike the bit-flag decoders, this method makes no length
		/// check.
		/// </summary>
		private void AlertasFlags_SetData(ByteArray buffer) {
			// Shared by every read below through ref, starting at the buffer's first byte.
			int cursor = 0;

			// Converte os dados em literais AlertEnabledFlags
			BitArray bit_AlertEnabledFlags = buffer.SubArrayFromRefIdx(ref cursor, Configuration.Alertas.AlertEnabledFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
			// Each alert has one enable bit, using bits 0 to 12 in the same alert order as the
			// action groups and threshold values below.
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bit_AlertEnabledFlags[0];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bit_AlertEnabledFlags[1];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bit_AlertEnabledFlags[2];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bit_AlertEnabledFlags[3];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bit_AlertEnabledFlags[4];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bit_AlertEnabledFlags[5];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bit_AlertEnabledFlags[6];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bit_AlertEnabledFlags[7];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bit_AlertEnabledFlags[8];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bit_AlertEnabledFlags[9];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = bit_AlertEnabledFlags[10];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = bit_AlertEnabledFlags[11];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = bit_AlertEnabledFlags[12];

			// Converte os dados em literais AlertActionsFlags
			BitArray bit_AlertActionsFlags = buffer.SubArrayFromRefIdx(ref cursor, Configuration.Alertas.AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
			// Each alert action is a three-bit group passed highest index first, the same ordering
			// the BitArray-built fields use. ExcessRPM takes bits 0–2, and each following alert
			// moves up by three.
			Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[] { bit_AlertActionsFlags[2], bit_AlertActionsFlags[1], bit_AlertActionsFlags[0] }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[] { bit_AlertActionsFlags[5], bit_AlertActionsFlags[4], bit_AlertActionsFlags[3] }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[] { bit_AlertActionsFlags[8], bit_AlertActionsFlags[7], bit_AlertActionsFlags[6] }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[] { bit_AlertActionsFlags[11], bit_AlertActionsFlags[10], bit_AlertActionsFlags[9] }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[] { bit_AlertActionsFlags[14], bit_AlertActionsFlags[13], bit_AlertActionsFlags[12] }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[] { bit_AlertActionsFlags[17], bit_AlertActionsFlags[16], bit_AlertActionsFlags[15] }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[] { bit_AlertActionsFlags[20], bit_AlertActionsFlags[19], bit_AlertActionsFlags[18] }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[] { bit_AlertActionsFlags[23], bit_AlertActionsFlags[22], bit_AlertActionsFlags[21] }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[] { bit_AlertActionsFlags[26], bit_AlertActionsFlags[25], bit_AlertActionsFlags[24] }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[] { bit_AlertActionsFlags[29], bit_AlertActionsFlags[28], bit_AlertActionsFlags[27] }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
			// Bits 30 and 31 are not read, because EGT_HI starts at bit 32. From here on the
			// groups sit two bits past the plain three-bit stride used above.
			Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[] { bit_AlertActionsFlags[34], bit_AlertActionsFlags[33], bit_AlertActionsFlags[32] }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[] { bit_AlertActionsFlags[37], bit_AlertActionsFlags[36], bit_AlertActionsFlags[35] }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[] { bit_AlertActionsFlags[40], bit_AlertActionsFlags[39], bit_AlertActionsFlags[38] }.TryParseEnum<Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>();

			// By this point the cursor has passed both flag blocks. Each ToShort consumes the next
			// short, and ExcessRPM is stored unscaled.
			Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref cursor);
			// Scaled by 0.1, so a raw 855 becomes 85.5.
			Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref cursor)) * 0.1;
			// Pressures are scaled by 0.001, so a raw 2500 becomes 2.5.
			Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref cursor)) * 0.001;
			Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref cursor);
			Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref cursor)) * 0.001;
			Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref cursor)) * 0.001;
			Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref cursor)) * 0.001;
			Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref cursor)) * 0.001;
			// Temperature uses the 0.1 scale like the injector percentage, so a raw 1050 becomes
			// 105.0.
			Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref cursor)) * 0.1;
			Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref cursor)) * 0.001;
			Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref cursor)) * 0.001;


			// Converte EGT_LO
			short egt_lo = buffer.ToShort(ref cursor);
		}

		/// <summary>
		/// Reads wheel flags by absolute bit index, using only bits 0 to 7 even though 16 bits are
		/// required.
		/// </summary>
		private void WheelFlags_SetData(ByteArray buffer) {
			// Pegar array de bits
			BitArray bits = buffer.ToArray().ToReverseBitArray();

			// If the buffer yields fewer than 16 bits, this throws before any WheelFlags property
			// changes.
			if (bits.Count < 16)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			// Faz a conversão dos bits para cada propriedade, mantendo o valor atual como padrão caso venha qualquer valor inválido
			Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[0] ? 1 : 0);
			Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[1] ? 1 : 0);

			byte[] TractionType_Array = new byte[1];
			// Two-bit traction field: value = bits[3] + 2 × bits[2], range 0 to 3.
			BitArray TractionType_BitArray = new BitArray(new bool[] { bits.Get(3), bits.Get(2) });
			TractionType_BitArray.CopyTo(TractionType_Array, 0);
			Ajuste.Config.WheelFlags.TractionType = Extensions.TryParseEnum(TractionType_Array[0], Ajuste.Config.WheelFlags.TractionType);

			Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];
			Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)(bits[5] ? 1 : 0);
			// Front and rear speed sources are single bits cast straight to SpeedSourceTypeEnum,
			// with no fallback.
			Ajuste.Config.WheelFlags.FrontDataSource = (WheelFlagsType.SpeedSourceTypeEnum)(bits[6] ? 1 : 0);
			Ajuste.Config.WheelFlags.RearDataSource = (WheelFlagsType.SpeedSourceTypeEnum)(bits[7] ? 1 : 0);
		}
		/// <summary>
		/// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY consecutive pairs of shorts, one
		/// pair per entry.
		/// </summary>
		private void GearRamps_SetData(ByteArray buffer) {
			int cursor = 0;
			// Clearing first means the table holds exactly the entries decoded below. It also
			// stops the keys added in the loop from meeting keys left over from an earlier load.
			Ajuste.Config.GearRamps.Table.Clear();
			for (int i = 0; i < Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY; i++) {
				Configuration.Gear.GearRampItem item = new Configuration.Gear.GearRampItem();
				// Atraso is stored in tenths, so a raw 25 becomes 2.5.
				item.Atraso = Convert.ToDouble(buffer.ToShort(ref cursor)) / 10.0;
				// Tempo is stored in hundredths, so a raw 150 becomes 1.5. It is read right after
				// Atraso, which fixes the order within each entry.
				item.Tempo = Convert.ToDouble(buffer.ToShort(ref cursor)) / 100.0;

				// The loop index is the key, so entries are keyed 0 to GEARRAMPTABLECAPACITY − 1
				// in buffer order.
				Ajuste.Config.GearRamps.Table.Add(i, item);
			}
		}
		/// <summary>
		/// Reads pro-nitro flags from bits 0 to 3 while requiring at least 16 bits.
		/// </summary>
		private void ProNitroFlags_SetData(ByteArray buffer) {
			// Pegar array de bits
			BitArray bits = buffer.ToArray().ToReverseBitArray();

			// A shorter buffer throws before Enabled or either mode is written.
			if (bits.Count < 16)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			// Faz a conversão dos bits para cada propriedade, mantendo o valor atual como padrão caso venha qualquer valor inválido
			Ajuste.Config.ProNitroFlags.Enabled = bits[0];
			byte[] StartMode_Array = new byte[1];
			// Two-bit start mode: value = bits[2] + 2 × bits[1]. For example, bits[1] = true and
			// bits[2] = true gives 3.
			BitArray StartMode_BitArray = new BitArray(new bool[] { bits.Get(2), bits.Get(1) });
			StartMode_BitArray.CopyTo(StartMode_Array, 0);
			Ajuste.Config.ProNitroFlags.StartMode = Extensions.TryParseEnum(StartMode_Array[0], Ajuste.Config.ProNitroFlags.StartMode);
			// Output mode is one bit cast directly, so its current value is never kept as a
			// fallback.
			Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(bits[3] ? 1 : 0);
		}
	}
}
