/*
 * Decodes packed configuration blocks received as ByteArray buffers and writes the decoded values
 * straight into the shared Ajuste.Config sections: auxiliary outputs, alerts, wheels, gear ramps
 * and the pro nitro flags. Each method turns its buffer into a bit array with ToReverseBitArray
 * and reads flags at fixed bit indexes. A multi-bit field is built by listing its bits from the
 * highest index down, so the lowest index becomes the most significant bit. The alert and gear
 * ramp decoders also read consecutive 16-bit values through a ref byte offset, so the order of the
 * reads sets the buffer layout. None of the methods returns a value; their only effect is on
 * Ajuste.Config.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_183 : IConverter
	{
		
		/// <summary>
		/// Fills every AuxOutFlags property from a 64-bit block, reading indexes 0 through 63 with
		/// no gaps: single bits become booleans or two-value enums, and two- or three-bit runs
		/// become mode enums.
		/// </summary>
		private void AuxOutFlags_SetData(ByteArray buffer)
		{
			//Conversão dos bits para BitArray little endian
			var bit = buffer.ToArray().ToReverseBitArray();
			
			// The check runs before any property is assigned, so a short buffer throws and leaves
			// AuxOutFlags exactly as it was.
			if (bit.Count < 64)
				throw new InvalidOperationException("Buffer de tamanho inválido.");


			byte[] retVal = new byte[1];
			// The BitArray built from a bool array puts its first element at bit 0, and CopyTo
			// packs bit 0 into the byte's lowest bit, so bit 1 weighs 1 and bit 0 weighs 2. For
			// example, bit 0 set and bit 1 clear gives retVal[0] = 2.
			BitArray bitSwap = new BitArray(new[] { bit.Get(1), bit.Get(0) });
			bitSwap.CopyTo(retVal, 0);
			
			// The raw integer is converted with TryParseEnum, and the property's current value is
			// passed as the second argument; the same call shape is used for every multi-bit mode
			// field below.
			Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int)retVal[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
			Ajuste.Config.AuxOutFlags.EletroAcEN_1 = bit[2];
			Ajuste.Config.AuxOutFlags.EletroTempEN_1 = bit[3];

			// A new one-byte buffer is made for each field, so no bits from the previous field
			// carry over; here bit 4 is the high bit and bit 5 the low bit.
			retVal = new byte[1];
			bitSwap = new BitArray(new[] { bit.Get(5), bit.Get(4) });
			bitSwap.CopyTo(retVal, 0);
			Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int)retVal[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
			Ajuste.Config.AuxOutFlags.EletroAcEN_2 = bit[6];
			Ajuste.Config.AuxOutFlags.EletroTempEN_2 = bit[7];

			retVal = new byte[1];
			bitSwap = new BitArray(new[] { bit.Get(9), bit.Get(8) });
			bitSwap.CopyTo(retVal, 0);
			// FuelPumpMode takes bits 8–9 with bit 8 as the high bit; the single bit 10 that
			// follows is read as a plain boolean.
			Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int)retVal[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);
			Ajuste.Config.AuxOutFlags.ShiftOutputEN = bit[10];

			retVal = new byte[1];
			bitSwap = new BitArray(new[] { bit.Get(12), bit.Get(11) });
			bitSwap.CopyTo(retVal, 0);
			Ajuste.Config.AuxOutFlags.AC_Actuation = ((int)retVal[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
			Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = bit[13];
			Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = bit[14];
			Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = bit[15];

			// Bits 16 and 17 are plain enable flags with no mode field next to them; the next mode
			// field starts at bit 18.
			Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = bit[16];
			Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = bit[17];

			retVal = new byte[1];
			// Three-bit field: bit 20 weighs 1, bit 19 weighs 2 and bit 18 weighs 4. For example,
			// bits 18 and 20 set with bit 19 clear gives 4 + 1 = 5 for BOOST_Mode.
			bitSwap = new BitArray(new[]
			{
				bit.Get(20), bit.Get(19),
				bit.Get(18)
			});
			bitSwap.CopyTo(retVal, 0);
			Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int)retVal[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
			Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = bit[21];
			// A single-bit enum is cast from 0 or 1, so a clear bit maps to the enum member with
			// value 0 and a set bit to the member with value 1.
			Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bit[22] ? 1 : 0);

			Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = bit[23];
			Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)(bit[24] ? 1 : 0);

			retVal = new byte[1];
			bitSwap = new BitArray(new[]
			{
				bit.Get(27), bit.Get(26),
				bit.Get(25)
			});
			bitSwap.CopyTo(retVal, 0);
			Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int)retVal[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
			Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = bit[28];
			Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(bit[29] ? 1 : 0);
			Ajuste.Config.AuxOutFlags.NITRO_TempEN = bit[30];
			Ajuste.Config.AuxOutFlags.MapOut_EN = bit[31];

			Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = bit[32];
			Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = bit[33];
			Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = bit[34];
			Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = bit[35];
			Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = bit[36];
			Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = bit[37];
			Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = bit[38];
			Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = bit[39];
			retVal = new byte[1];
			// GearDetectionMode is the second three-bit field, at bits 40–42, with bit 40 as the
			// most significant bit.
			bitSwap = new BitArray(new[] { bit.Get(42), bit.Get(41), bit.Get(40) });
			bitSwap.CopyTo(retVal, 0);
			Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int)retVal[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);

			Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = bit[43];
			Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = bit[44];
			Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = bit[45];
			retVal = new byte[1];
			// Bits 46–47 give DriveShaftTimeBasedRetardMode, with bit 46 as the high bit.
			bitSwap = new BitArray(new[] { bit.Get(47), bit.Get(46) });
			bitSwap.CopyTo(retVal, 0);
			Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int)retVal[0]).TryParseEnum(Ajuste.Config.AuxOutFlags
				.DriveShaftTimeBasedRetardMode);
			retVal = new byte[1];
			// Bits 48–49 give DriveShaftTimeBasedRevLimiterMode in the same way; the flags that
			// follow are single bits again.
			bitSwap = new BitArray(new[] { bit.Get(49), bit.Get(48) });
			bitSwap.CopyTo(retVal, 0);
			Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode =
				((int)retVal[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);


			Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = bit[50];
			Ajuste.Config.AuxOutFlags.GearDetection_EN = bit[51];
			Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bit[52] ? 1 : 0);
			Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = bit[53];
			Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = bit[54];
			Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = bit[55];
			Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = bit[56];
			Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = bit[57];
			Ajuste.Config.AuxOutFlags.ShiftAlert_EN = bit[58];
			Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)(bit[59] ? 1 : 0);
			Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = bit[60];
			Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = bit[61];
			Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = bit[62];
			// Bit 63 is the last index read, which is why the length check above requires 64 bits.
			Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)(bit[63] ? 1 : 0);
		}
		
		/// <summary>
		/// Decodes one alert configuration buffer in three consecutive parts: the per-alert enable
		/// bits, the three-bit action code of each alert, then twelve 16-bit thresholds. The parts
		/// are read in that order through one byte offset.
		/// </summary>
		private void AlertasFlags_SetData(ByteArray buffer)
		{
			// The byte offset is passed by ref to every read, so each SubArrayFromRefIdx and
			// ToShort call starts where the previous one stopped; reordering the reads would shift
			// the whole layout.
			var index = 0;

			//AlertEnabledFlags
			//Convert bits to little endian
			var bits16 = buffer.SubArrayFromRefIdx(ref index, AlertEnabledFlagsType.SIZE_BYTES).ToArray()
				.ToReverseBitArray();

			// Enable bits are read at indexes 0 through 22, one per alert, so
			// AlertEnabledFlagsType.SIZE_BYTES must cover at least 23 bits; the action and output
			// blocks use the same alert order.
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = bits16[0];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = bits16[1];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = bits16[2];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = bits16[3];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = bits16[4];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = bits16[5];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = bits16[6];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = bits16[7];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = bits16[8];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = bits16[9];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = bits16[10];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = bits16[11];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = bits16[12];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = bits16[13];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = bits16[14];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError = bits16[15];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed = bits16[16];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost = bits16[17];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat = bits16[18];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature = bits16[19];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver = bits16[20];

			// Bits 21 and 22 hold the WMI level and EGate overload alerts, in the same order as
			// their action fields below.
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.WMI_LevelAlertEn = bits16[21];

			Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOverload = bits16[22];


			//AlertActionsFlags
			//Convert bits to little endian
			var bits24 = buffer.SubArrayFromRefIdx(ref index, AlertActionsFlagsType.SIZE_BYTES).ToArray()
				.ToReverseBitArray();

			// Each action is a three-bit group listed from its highest index down; ExcessRPM uses
			// bits 0–2, the next alert uses 3–5, and so on in steps of three.
			Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new[] { bits24.Get(2), bits24.Get(1), bits24.Get(0) }
				.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new[] { bits24.Get(5), bits24.Get(4),
				bits24.Get(3) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new[] { bits24.Get(8), bits24.Get(7),
				bits24.Get(6) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new[] { bits24.Get(11), bits24.Get(10), bits24.Get(9) }
				.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new[] { bits24.Get(14), bits24.Get(13), bits24.Get(12) }
				.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new[] { bits24.Get(17), bits24.Get(16), bits24.Get(15) }
				.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new[] { bits24.Get(20), bits24.Get(19), bits24.Get(18) }
				.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new[] { bits24.Get(23), bits24.Get(22),
				bits24.Get(21) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new[] { bits24.Get(26),
				bits24.Get(25), bits24.Get(24) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new[] { bits24.Get(29),
				bits24.Get(28), bits24.Get(27) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			// Bits 30 and 31 are not read, so EGT_HI starts at bit 32; each run of ten three-bit
			// fields sits inside one 32-bit word.
			Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new[] { bits24.Get(34), bits24.Get(33), bits24.Get(32) }
				.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new[] { bits24.Get(37), bits24.Get(36), bits24.Get(35) }
				.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new[] { bits24.Get(40), bits24.Get(39), bits24.Get(38) }
				.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = new[] { bits24.Get(43), bits24.Get(42),
				bits24.Get(41) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = new[] { bits24.Get(46), bits24.Get(45),
				bits24.Get(44) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError = new[] { bits24.Get(49),
				bits24.Get(48), bits24.Get(47) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed = new[] { bits24.Get(52), bits24.Get(51),
				bits24.Get(50) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost = new[] { bits24.Get(55),
				bits24.Get(54), bits24.Get(53) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat = new[] { bits24.Get(58), bits24.Get(57),
				bits24.Get(56) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature = new[] { bits24.Get(61),
					bits24.Get(60), bits24.Get(59) }
				.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			// In the same way, bits 62 and 63 are skipped and InjectorDriver starts at bit 64; the
			// last field, EGateOverloadAction, ends at bit 72.
			Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver = new[] { bits24.Get(66), bits24.Get(65),
				bits24.Get(64) }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

			Ajuste.Config.AlertasFlags.AlertActionsFlags.WMI_LevelAlertAction = new[] { bits24.Get(69),
					bits24.Get(68), bits24.Get(67) }
				.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

			Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOverloadAction = new[] { bits24.Get(72),
					bits24.Get(71), bits24.Get(70) }
				.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

			// The thresholds come right after the two flag blocks. ExcessRPM and
			// MinOilPressRPM_RPM are stored unscaled.
			Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref index);
			// Tenth-unit values are multiplied by 0.1; for example, a raw 955 for HighEngineTemp
			// two lines down becomes 95.5.
			Ajuste.Config.AlertasFlags.InjectorOpenPrecent = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
			// Pressures are stored in thousandths; for example, a raw 1234 becomes 1.234 after the
			// 0.001 factor.
			Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
			Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref index);
			Ajuste.Config.AlertasFlags.ExcessMapPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
			Ajuste.Config.AlertasFlags.HighOilPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
			Ajuste.Config.AlertasFlags.LowOilPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
			Ajuste.Config.AlertasFlags.LowFuelPress = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
			Ajuste.Config.AlertasFlags.HighEngineTemp = Convert.ToDouble(buffer.ToShort(ref index)) * 0.1;
			Ajuste.Config.AlertasFlags.DifFuelPress_Press = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
			Ajuste.Config.AlertasFlags.DifFuelPress_Error = Convert.ToDouble(buffer.ToShort(ref index)) * 0.001;
			// TurboOverspeed is stored in thousands; for example, a raw 120 becomes 120000.
			Ajuste.Config.AlertasFlags.TurboOverspeed = buffer.ToShort(ref index) * 1000;
		}

		/// <summary>
		/// Decodes the alert output enable block from its own buffer, starting at offset 0; it is
		/// not part of the buffer read by AlertasFlags_SetData.
		/// </summary>
		private void AlertOutputFlags_SetData(ByteArray buffer)
		{
			var index = 0;

			//AlertOutputFlags
			//Convert bits to little endian
			var bits16 = buffer.SubArrayFromRefIdx(ref index, AlertOutputEnableFlagsType.SIZE_BYTES).ToArray()
				.ToReverseBitArray();

			// Indexes 0 through 22 follow the same alert order as AlertEnabledFlags, so both
			// blocks must be read with one shared bit layout.
			Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM = bits16[0];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen = bits16[1];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM = bits16[2];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP = bits16[3];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress = bits16[4];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress = bits16[5];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress = bits16[6];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp = bits16[7];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress = bits16[8];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail = bits16[9];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI = bits16[10];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO = bits16[11];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit = bits16[12];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress = bits16[13];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor = bits16[14];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError = bits16[15];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed = bits16[16];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost = bits16[17];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat = bits16[18];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature = bits16[19];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver = bits16[20];

			Ajuste.Config.AlertasFlags.AlertOutputFlags.WMI_LevelAlertOut = bits16[21];
			Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOverloadOut = bits16[22];
		}

		/// <summary>
		/// Fills WheelFlags from a 16-bit block: tire types and the driveshaft flags are single
		/// bits, traction type is a two-bit field, and the two data sources are three-bit fields.
		/// </summary>
		private void WheelFlags_SetData(ByteArray buffer)
		{
			//Conversão dos bits para BitArray little endian
			var bit = buffer.ToArray().ToReverseBitArray();

			// The highest index read is 13, so bits 6, 7, 14 and 15 are present in the block but
			// not used.
			if (bit.Count < 16)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum)(bit[0] ? 1 : 0);
			Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum)(bit[1] ? 1 : 0);
			
			byte[] retVal = new byte[1];
			// TractionType uses bits 2–3 with bit 2 as the high bit; for example, bit 2 set and
			// bit 3 clear gives 2.
			BitArray bitSwap = new BitArray(new[] { bit.Get(3), bit.Get(2) });
			bitSwap.CopyTo(retVal, 0);
			Ajuste.Config.WheelFlags.TractionType = ((int)retVal[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);

			Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = bit[4];
			Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum)(bit[5] ? 1 : 0);

			// FrontDataSource comes from bits 8–10, listed from the highest index down as in the
			// other multi-bit fields, and is converted by BitMisc.BitsToInt before TryParseEnum.
			Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new[] {
				  bit.Get(10)
				, bit.Get(9)
				, bit.Get(8) }).TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);

			Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new[] {
				  bit.Get(13)
				, bit.Get(12)
				, bit.Get(11) }).TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
		}

		/// <summary>
		/// Rebuilds the gear ramp table from consecutive pairs of 16-bit values, one pair per
		/// entry, up to GearRampTable.GEARRAMPTABLECAPACITY entries.
		/// </summary>
		private void GearRamps_SetData(ByteArray buffer)
		{
			var index = 0;

			// Clearing first means the table holds only the entries added by the loop below, keyed
			// 0 to capacity − 1.
			Ajuste.Config.GearRamps.Table.Clear();
			
			for (var i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
			{
				GearRampItem gear = new GearRampItem();

				// Atraso is stored in tenths; for example, a raw 25 becomes 2.5.
				gear.Atraso = Convert.ToDouble(buffer.ToShort(ref index)) / 10;
				// Tempo is stored in hundredths; for example, a raw 150 becomes 1.5. Each entry
				// reads Atraso before Tempo, so the buffer alternates the two values.
				gear.Tempo = Convert.ToDouble(buffer.ToShort(ref index)) / 100;

				// The loop counter is the key, so entry positions in the buffer map directly to
				// table keys.
				Ajuste.Config.GearRamps.Table.Add(i, gear);
			}
		}
		
		/// <summary>
		/// Decodes the pro nitro flags from the lowest four bits of a block of at least 16 bits: an
		/// enable bit, a two-bit start mode and a one-bit output mode.
		/// </summary>
		private void ProNitroFlags_SetData(ByteArray buffer)
		{
			//Conversão dos bits para BitArray little endian
			var bit = buffer.ToArray().ToReverseBitArray();

			// A short buffer throws before Enabled or any other property is written.
			if (bit.Count < 16)
				throw new InvalidOperationException("Buffer de tamanho inválido.");

			Ajuste.Config.ProNitroFlags.Enabled = bit[0];

			//StartMode
			byte[] retVal = new byte[1];
			// StartMode uses bits 1–2 with bit 1 as the high bit; for example, bit 1 set and bit 2
			// clear gives 2.
			BitArray bitSwap = new BitArray(new[] { bit.Get(2), bit.Get(1) });
			bitSwap.CopyTo(retVal, 0);
			Ajuste.Config.ProNitroFlags.StartMode = ((int)retVal[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);

			// OutputMode maps a clear bit 3 to enum value 0 and a set bit 3 to value 1.
			Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(bit[3] ? 1 : 0);
		}
	}
}
