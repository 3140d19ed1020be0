/*
 * Decodes packed byte buffers into sections of Ajuste.Config: auxiliary-output flags, alert
 * enables, actions and thresholds, wheel flags, the gear ramp table and pro nitro flags. The flag
 * readers turn their buffer into a bit array through BitMisc.ToReverseBitArray and give one bit to
 * each boolean setting. Settings wider than one bit are rebuilt by copying a few bits, listed
 * highest index first, into a byte. The alert and gear ramp readers instead pass one position
 * cursor by reference to every read, so the order of reads defines the byte layout. Each method
 * writes only its own section of the configuration.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_155 : IConverter
	{

		/// <summary>
		/// Reads bit positions 0 through 63 of the converted array, each mapped to exactly one
		/// setting; positions past 63 are never read.
		/// </summary>
		private void AuxOutFlags_SetData(ByteArray buffer)
		{
			// Every position used below indexes the array built by BitMisc.ToReverseBitArray, not
			// raw byte bits, so any change to the mapping must follow that helper's ordering.
			BitArray aux = BitMisc.ToReverseBitArray(buffer.ToArray());
			// The check runs before any assignment, so a buffer that is too short throws and
			// leaves every AuxOutFlags setting as it was.
			if (aux.Count < 64)
				throw new System.InvalidOperationException("Buffer de tamanho inválido.");

			// Eletro 1
			byte[] eletroMode1Value = new byte[1];
			// BitArray.CopyTo writes element 0 into the lowest bit of the byte, so listing aux[1]
			// first makes aux[0] the high bit: aux[0] set and aux[1] clear gives 2, and both set
			// gives 3.
			BitArray eletroMode1Bits = new BitArray(new bool[] { aux.Get(1), aux.Get(0) });
			eletroMode1Bits.CopyTo(eletroMode1Value, 0);
			// The two-bit value, 0 to 3, is converted by TryParseEnum, with the property's current
			// value also passed in.
			Ajuste.Config.AuxOutFlags.EletroMode_1 = ((int) eletroMode1Value[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_1);
			Ajuste.Config.AuxOutFlags.EletroAcEN_1 = aux[2];
			Ajuste.Config.AuxOutFlags.EletroTempEN_1 = aux[3];
			// Eletro 2
			byte[] eletroMode2Value = new byte[1];
			// Same two-bit layout as Eletro 1, shifted up by four: the value is aux[4]*2 + aux[5].
			BitArray eletroMode2Bits = new BitArray(new bool[] {aux.Get(5), aux.Get(4) });
			eletroMode2Bits.CopyTo(eletroMode2Value, 0);
			Ajuste.Config.AuxOutFlags.EletroMode_2 = ((int) eletroMode2Value[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.EletroMode_2);
			Ajuste.Config.AuxOutFlags.EletroAcEN_2 = aux[6];
			Ajuste.Config.AuxOutFlags.EletroTempEN_2 = aux[7];
			// Fuel Pump
			byte[] fuelPumpModeValue = new byte[1];
			// The fuel pump mode is aux[8]*2 + aux[9], so only bit 9 set gives 1.
			BitArray fuelPumpModeBits = new BitArray(new bool[] { aux.Get(9), aux.Get(8) });
			fuelPumpModeBits.CopyTo(fuelPumpModeValue, 0);
			Ajuste.Config.AuxOutFlags.FuelPumpMode = ((int) fuelPumpModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.FuelPumpMode);
			// Shift Output
			Ajuste.Config.AuxOutFlags.ShiftOutputEN = aux[10];
			// AC Actuation
			byte[] acActuationValue = new byte[1];
			// The AC actuation mode is aux[11]*2 + aux[12], followed by three single-bit
			// switch-off conditions.
			BitArray acActuationBits = new BitArray(new bool[] { aux.Get(12), aux.Get(11) });
			acActuationBits.CopyTo(acActuationValue, 0);
			Ajuste.Config.AuxOutFlags.AC_Actuation = ((int) acActuationValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.AC_Actuation);
			Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe = aux[13];
			Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe = aux[14];
			Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe = aux[15];
			// VTEC
			Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe = aux[16];
			Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe = aux[17];
			// BOOST
            byte[] boostModeValue = new byte[1];
            // A three-bit field with the same ordering: the value is aux[18]*4 + aux[19]*2 +
            // aux[20], so bits 18 and 20 set give 5. The single byte holds the full 0 to 7 range.
            BitArray boostModeBits = new BitArray(new bool[] { aux.Get(20), aux.Get(19), aux.Get(18) });
            boostModeBits.CopyTo(boostModeValue, 0);
            Ajuste.Config.AuxOutFlags.BOOST_Mode = ((int) boostModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.BOOST_Mode);
			Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva = aux[21];
            // One bit selects enum value 0 or 1 by a direct cast, which C# allows for any integer.
            Ajuste.Config.AuxOutFlags.BOOST_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(aux[22] ? 1 : 0);
			// Rev Limiter
			Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN = aux[23];
            Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode = (AuxOutFlagsType.LaunchRevLimiterModeEnum)(aux[24] ? 1 : 0);
			// NITRO
			byte[] nitroModeValue = new byte[1];
			// The same three-bit pattern as BOOST on bits 25 to 27: bit 25 is worth 4 and bit 27
			// is worth 1.
			BitArray nitroModeBits = new BitArray(new bool[] { aux.Get(27), aux.Get(26), aux.Get(25) });
			nitroModeBits.CopyTo(nitroModeValue, 0);
			Ajuste.Config.AuxOutFlags.NITRO_Mode = ((int) nitroModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.NITRO_Mode);
			Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva = aux[28];
            Ajuste.Config.AuxOutFlags.NITRO_SinalSaida = (AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum)(aux[29] ? 1 : 0);
			Ajuste.Config.AuxOutFlags.NITRO_TempEN = aux[30];

			// From bit 31 up to bit 39 every setting is a plain one-bit flag.
			Ajuste.Config.AuxOutFlags.MapOut_EN = aux[31];
			Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON = aux[32];
			Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON = aux[33];
			Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON = aux[34];

			Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN = aux[35];
			Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN = aux[36];
            Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN = aux[37];
			Ajuste.Config.AuxOutFlags.GearBasedRetard_EN = aux[38];
            Ajuste.Config.AuxOutFlags.GearChangeRetard_EN = aux[39];

            byte[] gearDetectionModeValue = new byte[1];
            // The gear detection mode is a three-bit field: aux[40]*4 + aux[41]*2 + aux[42].
            BitArray gearDetectionModeBits = new BitArray(new bool[] { aux.Get(42), aux.Get(41), aux.Get(40) });
            gearDetectionModeBits.CopyTo(gearDetectionModeValue, 0);
            Ajuste.Config.AuxOutFlags.GearDetectionMode = ((int) gearDetectionModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.GearDetectionMode);
            Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = aux[43];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = aux[44];
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = aux[45];
            byte[] driveShaftTimeBasedRetardModeValue = new byte[1];
            // The two drive-shaft modes are adjacent two-bit fields: the retard mode is aux[46]*2
            // + aux[47], and the rev limiter mode is aux[48]*2 + aux[49].
            BitArray driveShaftTimeBasedRetardModeBits = new BitArray(new bool[] { aux.Get(47), aux.Get(46) });
            driveShaftTimeBasedRetardModeBits.CopyTo(driveShaftTimeBasedRetardModeValue, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode = ((int) driveShaftTimeBasedRetardModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode);
            byte[] driveShaftTimeBasedRevLimiterModeValue = new byte[1];
            BitArray driveShaftTimeBasedRevLimiterModeBits = new BitArray(new bool[] { aux.Get(49), aux.Get(48) });
            driveShaftTimeBasedRevLimiterModeBits.CopyTo(driveShaftTimeBasedRevLimiterModeValue, 0);
            Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode = ((int) driveShaftTimeBasedRevLimiterModeValue[0]).TryParseEnum(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode);
            Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN = aux[50];
            Ajuste.Config.AuxOutFlags.GearDetection_EN = aux[51];
            Ajuste.Config.AuxOutFlags.GearChangeOutMode = (AuxOutFlagsType.ShiftAlertModeEnum)(aux[52] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = aux[53];
            Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN = aux[54];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN = aux[55];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN = aux[56];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN = aux[57];
            Ajuste.Config.AuxOutFlags.ShiftAlert_EN = aux[58];
            Ajuste.Config.AuxOutFlags.ShiftAlertMode = (AuxOutFlagsType.ShiftAlertModeEnum)(aux[59] ? 1 : 0);
            Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN = aux[60];
            Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN = aux[61];
            Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN = aux[62];
            // Bit 63 is the highest position the length check guarantees.
            Ajuste.Config.AuxOutFlags.GearDetectionPulseMode = (AuxOutFlagsType.GearDetectionPulseModeEnum)(aux[63] ? 1 : 0);
        }

		/// <summary>
		/// Reads three consecutive blocks through one cursor: AlertEnabledFlagsType.SIZE_BYTES
		/// bytes of enable bits, AlertActionsFlagsType.SIZE_BYTES bytes of three-bit action codes,
		/// then 16-bit thresholds converted to doubles. Unlike the other flag readers, it makes no
		/// length check of its own.
		/// </summary>
		private void AlertasFlags_SetData(ByteArray buffer)
		{
			// The cursor starts at the first byte and is passed by reference to every read, so
			// each read picks up where the previous one stopped.
			int pos = 0;
			BitArray arAux = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref pos, AlertEnabledFlagsType.SIZE_BYTES).ToArray());
			// Enable bits follow a fixed order, one per alert at positions 0 to 14, and the action
			// block below keeps the same alert order.
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM = arAux[0];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen = arAux[1];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM = arAux[2];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP = arAux[3];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress = arAux[4];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress = arAux[5];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress = arAux[6];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp = arAux[7];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress = arAux[8];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail = arAux[9];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI = arAux[10];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO = arAux[11];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit = arAux[12];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress = arAux[13];
			Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor = arAux[14];

			// Alert k takes bits 3k to 3k+2, listed highest index first. ExcessRPM (k=0) uses bits
			// 0 to 2, and InjectorsFail (k=9) uses bits 27 to 29.
			BitArray arAux2 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref pos, AlertActionsFlagsType.SIZE_BYTES).ToArray());
			Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM = new bool[] { arAux2[2], arAux2[1], arAux2[0] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen = new bool[] { arAux2[5], arAux2[4], arAux2[3] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM = new bool[] { arAux2[8], arAux2[7], arAux2[6] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP = new bool[] { arAux2[11], arAux2[10], arAux2[9] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress = new bool[] { arAux2[14], arAux2[13], arAux2[12] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress = new bool[] { arAux2[17], arAux2[16], arAux2[15] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress = new bool[] { arAux2[20], arAux2[19], arAux2[18] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp = new bool[] { arAux2[23], arAux2[22], arAux2[21] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress = new bool[] { arAux2[26], arAux2[25], arAux2[24] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail = new bool[] { arAux2[29], arAux2[28], arAux2[27] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			// From EGT_HI on, the groups restart at bit 32, and bits 30 and 31 are not read.
			// EGT_HI uses bits 32 to 34, and FlexFuelSensor ends at bit 46.
			Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI = new bool[] { arAux2[34], arAux2[33], arAux2[32] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO = new bool[] { arAux2[37], arAux2[36], arAux2[35] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit = new bool[] { arAux2[40], arAux2[39], arAux2[38] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress = new bool[] { arAux2[43], arAux2[42], arAux2[41] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();
			Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor = new bool[] { arAux2[46], arAux2[45], arAux2[44] }.TryParseEnum<AlertActionsFlagsType.AlertTypeEnum>();

			// The thresholds follow the action block in this fixed order. Moving or removing one
			// read shifts every later value onto the wrong bytes.
			Ajuste.Config.AlertasFlags.ExcessRPM = buffer.ToShort(ref pos);
			// Each raw short becomes a double before scaling. A raw 955 gives 95.5 with the 0.1
			// factor, and a raw 1500 gives 1.5 with the 0.001 factor used for the pressures below.
			Ajuste.Config.AlertasFlags.InjectorOpenPrecent = System.Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1;
			Ajuste.Config.AlertasFlags.MinOilPressRPM_Press = System.Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001;
			// RPM values are stored as read, without scaling.
			Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM = buffer.ToShort(ref pos);
			Ajuste.Config.AlertasFlags.ExcessMapPress = System.Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001;
			Ajuste.Config.AlertasFlags.HighOilPress = System.Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001;
			Ajuste.Config.AlertasFlags.LowOilPress = System.Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001;
			Ajuste.Config.AlertasFlags.LowFuelPress = System.Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001;
			// Temperature uses the 0.1 factor, like the injector percentage, not the 0.001 used
			// for pressures.
			Ajuste.Config.AlertasFlags.HighEngineTemp = System.Convert.ToDouble(buffer.ToShort(ref pos)) * 0.1;
			Ajuste.Config.AlertasFlags.DifFuelPress_Press = System.Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001;
			Ajuste.Config.AlertasFlags.DifFuelPress_Error = System.Convert.ToDouble(buffer.ToShort(ref pos)) * 0.001;
			var N1 = buffer.ToShort(ref pos);
		}

		/// <summary>
		/// Requires at least 16 bits but reads only positions 0 to 5 and 8 to 13. Positions 6, 7,
		/// 14 and 15 carry nothing here.
		/// </summary>
		private void WheelFlags_SetData(ByteArray buffer)
		{
			BitArray aux = BitMisc.ToReverseBitArray(buffer.ToArray());
			// The length check comes before any assignment, so a short buffer changes none of the
			// WheelFlags settings.
			if (aux.Count < 16)
				throw new System.InvalidOperationException("Buffer de tamanho inválido.");

			//Wheel Type
			Ajuste.Config.WheelFlags.FrontWheelType = (WheelFlagsType.WheelTireTypeEnum) (aux[0] ? 1 : 0);
			Ajuste.Config.WheelFlags.RearWheelType = (WheelFlagsType.WheelTireTypeEnum) (aux[1] ? 1 : 0);
			// Traction Type    
			byte[] tractionTypeValue = new byte[1];
			// TractionType is aux[2]*2 + aux[3], the same two-bit order used for the aux-output
			// modes.
			BitArray tractionTypeBits = new BitArray(new bool[] { aux.Get(3), aux.Get(2) });
			tractionTypeBits.CopyTo(tractionTypeValue, 0);
			Ajuste.Config.WheelFlags.TractionType = ((int) tractionTypeValue[0]).TryParseEnum(Ajuste.Config.WheelFlags.TractionType);			
            // Driveshaft speed
			Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN = aux[4];
			Ajuste.Config.WheelFlags.DriveshaftWheelType = (WheelFlagsType.WheelTireTypeEnum) (aux[5] ? 1 : 0);
            // Speed Source
			Ajuste.Config.WheelFlags.FrontDataSource = BitMisc.BitsToInt(new bool[] {aux.Get(10), aux.Get(9), aux.Get(8)}).TryParseEnum(Ajuste.Config.WheelFlags.FrontDataSource);
			Ajuste.Config.WheelFlags.RearDataSource = BitMisc.BitsToInt(new bool[] {aux.Get(13), aux.Get(12), aux.Get(11)}).TryParseEnum(Ajuste.Config.WheelFlags.RearDataSource);
		}

		/// <summary>
		/// Rebuilds the gear ramp table from scratch. It reads GearRampTable.GEARRAMPTABLECAPACITY
		/// entries, each from two consecutive shorts, and stores them under keys 0 upward.
		/// </summary>
		private void GearRamps_SetData(ByteArray buffer)
		{
			int pos = 0;
			// Clearing first means no entry from an earlier load survives, and every key from the
			// loop is added to an empty table.
			Ajuste.Config.GearRamps.Table.Clear();
			for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY; i++)
			{
				GearRampItem ramp = new GearRampItem();
				// Dividing a double keeps the fraction: a raw 25 gives an Atraso of 2.5, where
				// integer division would give 2.
				ramp.Atraso = System.Convert.ToDouble(buffer.ToShort(ref pos)) / 10;
				// Tempo uses a factor of 100, so a raw 150 gives 1.5. Atraso is always read before
				// Tempo within each entry.
				ramp.Tempo = System.Convert.ToDouble(buffer.ToShort(ref pos)) / 100;
				Ajuste.Config.GearRamps.Table.Add(i, ramp);
			}
		}
        
        /// <summary>
        /// Requires at least 16 bits but reads only positions 0 to 3, and checks the length before
        /// changing any ProNitroFlags setting.
        /// </summary>
        private void ProNitroFlags_SetData(ByteArray buffer) {
            BitArray aux = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (aux.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            //ENABLE
            Ajuste.Config.ProNitroFlags.Enabled = aux[0];
            // Comportamento do botão quando pressionado no início da corrida
            byte[] param = new byte[1];
            // StartMode is aux[1]*2 + aux[2], so only aux[1] set gives 2, and both set give 3.
            BitArray tmp = new BitArray(new bool[] { aux.Get(2), aux.Get(1) });
            tmp.CopyTo(param, 0);
            Ajuste.Config.ProNitroFlags.StartMode = ((int) param[0]).TryParseEnum(Ajuste.Config.ProNitroFlags.StartMode);
            // OutputMode
            Ajuste.Config.ProNitroFlags.OutputMode = (ProNitroFlagsType.ProNitroOutputModeEnum)(aux.Get(3) ? 1 : 0);
        }
	}
}
