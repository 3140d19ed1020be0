/*
 * Unpacks fixed-layout configuration blocks from raw device buffers into the settings held by
 * Ajuste.Config, with one SetData method per block: auxiliary outputs, alerts, wheels, gear ramps,
 * pro nitro and a second auxiliary-output set. Flag blocks are first turned into a bit array.
 * Single bits are then copied into booleans or two-valued enums, and groups of two or three bits
 * are rebuilt into a small number before becoming an enum. The alert and gear-ramp blocks instead
 * walk the buffer with a running index, reading 16-bit values and scaling them. Each method writes
 * its own part of the Ajuste object, so none depends on another having run first.
 */
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	/// <summary>
	/// Carrega os dados do buffer e grava em um objeto de Ajuste.
	/// </summary>
	public partial class Converter_132 : IConverter
	{

		#region AuxOutFlags

		/// <summary>
		/// Decodes the 64-bit auxiliary output block. The indices below fix where each field sits
		/// in the buffer, so inserting or moving a field means renumbering every later index.
		/// </summary>
		private void AuxOutFlags_SetData(Util.ByteArray buffer)
		{
			// Every later read indexes this array directly. Its bit order is whatever
			// ToReverseBitArray produces, and all index numbers in this method assume that order.
			var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
			// Rejecting a short buffer up front gives one clear error. Otherwise BitArray would
			// raise an index exception partway through, after some fields had already been
			// overwritten.
			if (bits.Count < 64)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			var mode1 = new byte[1];
			// A BitArray copied to a byte puts its element 0 in the least significant bit, so
			// listing the higher index first makes bits[0] the high bit. For example, bits[0]=1
			// and bits[1]=0 give {false,true}, which is byte 2. Every multi-bit field in this file
			// uses this reversed listing.
			new System.Collections.BitArray(new[] { bits.Get(1), bits.Get(0) }).CopyTo(mode1, 0);
			// The decoded number is passed to TryParseEnum together with the property's current
			// value, and the result is assigned back to the property.
			Ajuste.Config.AuxOutFlags.EletroMode_1 = Util.Extensions.TryParseEnum(mode1[0], Ajuste.Config.AuxOutFlags.EletroMode_1);
			Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bits[2];
			Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bits[3];
			var mode2 = new byte[1];
			new System.Collections.BitArray(new[] { bits.Get(5), bits.Get(4) }).CopyTo(mode2, 0);
			Ajuste.Config.AuxOutFlags.EletroMode_2 = Util.Extensions.TryParseEnum(mode2[0], Ajuste.Config.AuxOutFlags.EletroMode_2);
			Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bits[6];
			Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bits[7];
			var fuelPumpMode = new byte[1];
			new System.Collections.BitArray(new[] { bits.Get(9), bits.Get(8) }).CopyTo(fuelPumpMode, 0);
			Ajuste.Config.AuxOutFlags.FuelPumpMode = Util.Extensions.TryParseEnum(fuelPumpMode[0], Ajuste.Config.AuxOutFlags.FuelPumpMode);
			Ajuste.Config.AuxOutFlags.ShiftOutputEN = bits[10];
			var AC_Actuation = new byte[1];
			new System.Collections.BitArray(new[] { bits.Get(12), bits.Get(11) }).CopyTo(AC_Actuation, 0);
			Ajuste.Config.AuxOutFlags.AC_Actuation = Util.Extensions.TryParseEnum(AC_Actuation[0], Ajuste.Config.AuxOutFlags.AC_Actuation);
			Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bits[13];
			Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bits[14];
			Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bits[15];
			Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bits[16];
			Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bits[17];
			var BOOST_Mode = new byte[1];
			// Three-bit field in which bits 18, 19 and 20 carry weights 4, 2 and 1. With bits
			// 18=1, 19=0 and 20=1 the array is {true,false,true}, giving byte 5 for TryParseEnum.
			new System.Collections.BitArray(new[] { bits.Get(20), bits.Get(19), bits.Get(18) }).CopyTo(BOOST_Mode, 0);
			Ajuste.Config.AuxOutFlags.BOOST_Mode = Util.Extensions.TryParseEnum(BOOST_Mode[0], Ajuste.Config.AuxOutFlags.BOOST_Mode);
			Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bits[21];
			// One-bit enums are cast straight from 0 or 1, so only the enum members with those two
			// numeric values can come out of this path.
			Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[22] ? 1 : 0);
			Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bits[23];
			Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum)(bits[24] ? 1 : 0);
			var NITRO_Mode = new byte[1];
			new System.Collections.BitArray(new[] { bits.Get(27), bits.Get(26), bits.Get(25) }).CopyTo(NITRO_Mode, 0);
			Ajuste.Config.AuxOutFlags.NITRO_Mode = Util.Extensions.TryParseEnum(NITRO_Mode[0], Ajuste.Config.AuxOutFlags.NITRO_Mode);
			Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bits[28];
			Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bits[29] ? 1 : 0);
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
			var gearDetectionMode = new byte[1];
			new System.Collections.BitArray(new[] { bits.Get(42), bits.Get(41), bits.Get(40) }).CopyTo(gearDetectionMode, 0);
			Ajuste.Config.AuxOutFlags.GearDetectionMode = Util.Extensions.TryParseEnum(gearDetectionMode[0], Ajuste.Config.AuxOutFlags.GearDetectionMode);
			Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bits[43];
			Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bits[44];
			Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bits[45];
			var DriveShaftTimeBasedRetardMode = new byte[1];
			new System.Collections.BitArray(new[] { bits.Get(47), bits.Get(46) }).CopyTo(DriveShaftTimeBasedRetardMode, 0);
			Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = Util.Extensions.TryParseEnum(DriveShaftTimeBasedRetardMode[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
			var DriveShaftTimeBasedRevLimiterMode = new byte[1];
			new System.Collections.BitArray(new[] { bits.Get(49), bits.Get(48) }).CopyTo(DriveShaftTimeBasedRevLimiterMode, 0);
			Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = Util.Extensions.TryParseEnum(DriveShaftTimeBasedRevLimiterMode[0], Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
			Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bits[50];
			Ajuste.Config.AuxOutFlags.GearDetection_EN = bits[51];
			Ajuste.Config.AuxOutFlags.GearChangeOutMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum)(bits[52] ? 1 : 0);
			Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bits[53];
			Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bits[54];
			Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bits[55];
			Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bits[56];
			Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bits[57];
			Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bits[58];
			Ajuste.Config.AuxOutFlags.ShiftAlertMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.ShiftAlertModeEnum)(bits[59] ? 1 : 0);
			Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bits[60];
			Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bits[61];
			Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bits[62];
			Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum)(bits[63] ? 1 : 0);
		}

		#endregion AuxOutFlags

		#region AlertasFlags

		/// <summary>
		/// Decodes the alert block in sequence: enabled flags, then action codes, then threshold
		/// values as 16-bit numbers. The lastGetIndex cursor is passed by ref into every read, so
		/// the order of the statements below is the byte layout of the block. Reordering them would
		/// shift every later field.
		/// </summary>
		private void AlertasFlags_SetData(Util.ByteArray buffer)
		{
			int lastGetIndex = 0;

			// The flags section spans AlertEnabledFlagsType.SIZE_BYTES bytes and the action
			// section after it spans AlertActionsFlagsType.SIZE_BYTES bytes. Together these two
			// constants fix where the numeric values start.
			var enabledFlagsArr = Util.BitMisc.ToReverseBitArray(buffer
				.SubArrayFromRefIdx(ref lastGetIndex, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertEnabledFlagsType.SIZE_BYTES)
				.ToArray());

			// Each alert has one enable bit, at indices 0 through 9. The alerts follow the same
			// order as the action codes and threshold values below.
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = enabledFlagsArr[0];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = enabledFlagsArr[1];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = enabledFlagsArr[2];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = enabledFlagsArr[3];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = enabledFlagsArr[4];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = enabledFlagsArr[5];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = enabledFlagsArr[6];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = enabledFlagsArr[7];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = enabledFlagsArr[8];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = enabledFlagsArr[9];

			var actionFlagsArr = Util.BitMisc.ToReverseBitArray(buffer
				.SubArrayFromRefIdx(ref lastGetIndex, FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.SIZE_BYTES).ToArray());

			// Action codes take three bits per alert, packed back to back. Alert n uses indices 3n
			// to 3n+2, so ten alerts fill indices 0 through 29. The highest index of each group is
			// listed first, as with the other multi-bit fields.
			Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(new[] { actionFlagsArr.Get(2), actionFlagsArr.Get(1), actionFlagsArr.Get(0) });
			Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(new[] { actionFlagsArr.Get(5), actionFlagsArr.Get(4), actionFlagsArr.Get(3) });
			Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(new[] { actionFlagsArr.Get(8), actionFlagsArr.Get(7), actionFlagsArr.Get(6) });
			Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(new[] { actionFlagsArr.Get(11), actionFlagsArr.Get(10), actionFlagsArr.Get(9) });
			Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(new[] { actionFlagsArr.Get(14), actionFlagsArr.Get(13), actionFlagsArr.Get(12) });
			Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(new[] { actionFlagsArr.Get(17), actionFlagsArr.Get(16), actionFlagsArr.Get(15) });
			Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(new[] { actionFlagsArr.Get(20), actionFlagsArr.Get(19), actionFlagsArr.Get(18) });
			Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(new[] { actionFlagsArr.Get(23), actionFlagsArr.Get(22), actionFlagsArr.Get(21) });
			Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(new[] { actionFlagsArr.Get(26), actionFlagsArr.Get(25), actionFlagsArr.Get(24) });
			Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = Util.Extensions.TryParseEnum<FTManager_Bll.FTAdjust.Configuration.Alertas.AlertActionsFlagsType.AlertTypeEnum>(new[] { actionFlagsArr.Get(29), actionFlagsArr.Get(28), actionFlagsArr.Get(27) });

			// ExcessRPM is stored unscaled. The values after it are raw shorts multiplied to
			// restore their decimals.
			Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref lastGetIndex);
			// Tenths: a raw 855 becomes 85.5. HighEngineTemp uses the same 0.1 factor.
			Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref lastGetIndex)) * 0.1;
			// Thousandths: a raw 2500 becomes 2.5. Every pressure field in this block uses this
			// 0.001 factor.
			Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref lastGetIndex)) * 0.001;
			Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref lastGetIndex);
			Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref lastGetIndex)) * 0.001;
			Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref lastGetIndex)) * 0.001;
			Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref lastGetIndex)) * 0.001;
			Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref lastGetIndex)) * 0.001;
			Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref lastGetIndex)) * 0.1;
			Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref lastGetIndex)) * 0.001;
			Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref lastGetIndex)) * 0.001;

			var buf = buffer.ToShort(ref lastGetIndex);
		}

		#endregion AlertasFlags

		#region WheelFlags

		/// <summary>
		/// Decodes wheel and speed-source settings from bit indices 0 through 7. The size check
		/// still requires at least 16 bits.
		/// </summary>
		private void WheelFlags_SetData(Util.ByteArray buffer)
		{
			var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
			if (bits.Count < 16)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			// Bit 0 is the front tire type and bit 1 the rear. Each is cast from 0 or 1 into
			// WheelTireTypeEnum.
			Ajuste.Config.WheelFlags.FrontWheelType = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(bits[0] ? 1 : 0);
			Ajuste.Config.WheelFlags.RearWheelType = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(bits[1] ? 1 : 0);
			var TractionType = new byte[1];
			// Bits 2 and 3 form a two-bit traction type, with bit 2 as the high bit, so bits 2=1
			// and 3=1 give 3. Here the byte is widened to int, while the AuxOutFlags method passes
			// the byte itself.
			new System.Collections.BitArray(new[] { bits.Get(3), bits.Get(2) }).CopyTo(TractionType, 0);
			Ajuste.Config.WheelFlags.TractionType = Util.Extensions.TryParseEnum((int)TractionType[0], Ajuste.Config.WheelFlags.TractionType);
			Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bits[4];
			Ajuste.Config.WheelFlags.DriveshaftWheelType = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.WheelTireTypeEnum)(bits[5] ? 1 : 0);
			Ajuste.Config.WheelFlags.FrontDataSource = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum)(bits[6] ? 1 : 0);
			Ajuste.Config.WheelFlags.RearDataSource = (FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType.SpeedSourceTypeEnum)(bits[7] ? 1 : 0);
		}

		#endregion WheelFlags

		#region GearRamps

		/// <summary>
		/// Rebuilds the gear ramp table from GEARRAMPTABLECAPACITY consecutive pairs of 16-bit
		/// values, delay then time. Both reads go through the shared lastGetIndex cursor.
		/// </summary>
		private void GearRamps_SetData(Util.ByteArray buffer)
		{
			int lastGetIndex = 0;

			// Clearing first means no entries from an earlier load survive. The loop then adds
			// keys 0 up to capacity minus one fresh.
			Ajuste.Config.GearRamps.Table.Clear();
			for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY; i++)
			{
				var gearRamp = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
				// Delay is stored in tenths and time in hundredths. A raw 25 gives Atraso 2.5, and
				// a raw 150 gives Tempo 1.5.
				gearRamp.Atraso = Convert.ToDouble(buffer.ToShort(ref lastGetIndex)) / 10d;
				gearRamp.Tempo = Convert.ToDouble(buffer.ToShort(ref lastGetIndex)) / 100d;
				// The loop counter is the key, so table entry i holds the i-th pair read from the
				// buffer.
				Ajuste.Config.GearRamps.Table.Add(i, gearRamp);
			}
		}

		#endregion GearRamps

		#region ProNitroFlags

		/// <summary>
		/// Decodes the pro nitro block from bit indices 0 to 3: an enable bit, a two-bit start mode
		/// and a one-bit output mode.
		/// </summary>
		private void ProNitroFlags_SetData(Util.ByteArray buffer)
		{
			var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
			if (bits.Count < 16)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			Ajuste.Config.ProNitroFlags.Enabled = bits[0];
			var StartMode = new byte[1];
			// Bit 1 is the high bit of the start mode, so bits 1=1 and 2=0 give 2.
			new System.Collections.BitArray(new[] { bits.Get(2), bits.Get(1) }).CopyTo(StartMode, 0);
			Ajuste.Config.ProNitroFlags.StartMode = Util.Extensions.TryParseEnum((int)StartMode[0], Ajuste.Config.ProNitroFlags.StartMode);
			Ajuste.Config.ProNitroFlags.OutputMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType.ProNitroOutputModeEnum)(bits.Get(3) ? 1 : 0);
		}

		#endregion ProNitroFlags

		#region AuxOutFlags2

		/// <summary>
		/// Decodes the second auxiliary output block the same way AuxOutFlags_SetData does: a run
		/// of enable bits interleaved with two- and three-bit mode fields.
		/// </summary>
		private void AuxOutFlags2_SetData(Util.ByteArray buffer)
		{
			var bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());
			if (bits.Count < 32)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled = bits[0];
			var AuxLambdaType = new byte[1];
			// Three-bit lambda type taken from bits 1 to 3, with bit 1 weighted 4. For example,
			// bits 1=0, 2=1 and 3=1 give 3.
			new System.Collections.BitArray(new[] { bits.Get(3), bits.Get(2), bits.Get(1) }).CopyTo(AuxLambdaType, 0);
			Ajuste.Config.AuxOutFlags2.AuxLambdaType = Util.Extensions.TryParseEnum((int)AuxLambdaType[0], Ajuste.Config.AuxOutFlags2.AuxLambdaType);
			Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN = bits[4];
			Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN = bits[5];
			var TimeBasedOutputActivationMode = new byte[1];
			// Bits 6 and 7 give the activation mode, with bit 6 as the high bit, so bits 6=1 and
			// 7=1 give 3.
			new System.Collections.BitArray(new[] { bits.Get(7), bits.Get(6) }).CopyTo(TimeBasedOutputActivationMode, 0);
			Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode = Util.Extensions.TryParseEnum((int)TimeBasedOutputActivationMode[0], Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode);
			Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN = bits[8];
			Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN = bits[9];
			Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN = bits[10];
			Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN = bits[11];
			var MapOutputMode = new byte[1];
			new System.Collections.BitArray(new[] { bits.Get(13), bits.Get(12) }).CopyTo(MapOutputMode, 0);
			Ajuste.Config.AuxOutFlags2.MapOutputMode = Util.Extensions.TryParseEnum((int)MapOutputMode[0], Ajuste.Config.AuxOutFlags2.MapOutputMode);
			Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN = bits[14];
			Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN = bits[15];
			Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN = bits[16];
			Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS = bits[17];
			var NitroSwitchMode = new byte[1];
			new System.Collections.BitArray(new[] { bits.Get(19), bits.Get(18) }).CopyTo(NitroSwitchMode, 0);
			Ajuste.Config.AuxOutFlags2.NitroSwitchMode = Util.Extensions.TryParseEnum((int)NitroSwitchMode[0], Ajuste.Config.AuxOutFlags2.NitroSwitchMode);
			Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN = bits[20];
			Ajuste.Config.AuxOutFlags2.MapOutputInverted = bits[21];
			Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN = bits[22];
			Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs = bits[23];
			Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN = bits[24];
			Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN = bits[25];

			// The cut-stage flags at indices 26 to 29 mirror the retard-stage flags at 22 to 25 in
			// the same order: enable, invert outputs, height, yaw rate.
			Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN = bits[26];
			Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs = bits[27];
			Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN = bits[28];
			Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN = bits[29];

			var WheelieStagesMode = new byte[1];
			// Two-bit wheelie stage mode, with bit 30 weighted 2 and bit 31 weighted 1.
			new System.Collections.BitArray(new[] { bits.Get(31), bits.Get(30) }).CopyTo(WheelieStagesMode, 0);
			Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode = Util.Extensions.TryParseEnum((int)WheelieStagesMode[0], Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode);
			var LambdaClosedLoopOnCutMode = new byte[1];
			new System.Collections.BitArray(new[] { bits.Get(33), bits.Get(32) }).CopyTo(LambdaClosedLoopOnCutMode, 0);
			Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode = Util.Extensions.TryParseEnum((int)LambdaClosedLoopOnCutMode[0], Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode);

			Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN = bits[34];

			var BurnoutSwitchMode = new byte[1];
			new System.Collections.BitArray(new[] { bits.Get(36), bits.Get(35) }).CopyTo(BurnoutSwitchMode, 0);
			Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode = Util.Extensions.TryParseEnum((int)BurnoutSwitchMode[0], Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode);

			// The injector bank fuel flow quantities are stored as the raw two-bit number, 0 to 3,
			// with no enum conversion.
			var Inj_BankA_FuelFlow_DecQtty = new byte[1];
			new System.Collections.BitArray(new[] { bits.Get(38), bits.Get(37) }).CopyTo(Inj_BankA_FuelFlow_DecQtty, 0);
			Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty = Inj_BankA_FuelFlow_DecQtty[0];

			var Inj_BankB_FuelFlow_DecQtty = new byte[1];
			new System.Collections.BitArray(new[] { bits.Get(40), bits.Get(39) }).CopyTo(Inj_BankB_FuelFlow_DecQtty, 0);
			Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty = Inj_BankB_FuelFlow_DecQtty[0];

			var GearChangeOut_Mode = new byte[1];
			new System.Collections.BitArray(new[] { bits.Get(42), bits.Get(41) }).CopyTo(GearChangeOut_Mode, 0);
			Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode = Util.Extensions.TryParseEnum((int)GearChangeOut_Mode[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode);
			// bits.Get(n) and bits[n] read the same element; from here on the method form is used.
			Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En = bits.Get(43);

			var GearChangeOut_ResetSource = new byte[1];
			// Bits 44 and 45 give the reset source, with bit 44 as the high bit, so bits 44=0 and
			// 45=1 give 1.
			new System.Collections.BitArray(new[] { bits.Get(45), bits.Get(44) }).CopyTo(GearChangeOut_ResetSource, 0);
			Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource = Util.Extensions.TryParseEnum((int)GearChangeOut_ResetSource[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource);
			Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V = bits.Get(46);

			Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V = bits.Get(47);

			var GearChangeOut_MultiOutMode = new byte[1];
			new System.Collections.BitArray(new[] { bits.Get(49), bits.Get(48) }).CopyTo(GearChangeOut_MultiOutMode, 0);
			Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode = Util.Extensions.TryParseEnum((int)GearChangeOut_MultiOutMode[0], Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode);

			// Single-bit duration mode, cast from 0 or 1 like the one-bit enums in
			// AuxOutFlags_SetData.
			Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode = (FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlags2Type.GearChangeOutDurationModeEnum)(bits.Get(50) ? 1 : 0);
			Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V = bits.Get(51);
		}

		#endregion AuxOutFlags2
	}
}
