/*
 * Serializes groups of settings read from Ajuste.Config into ByteArray buffers, with one private
 * method per settings group. Most methods fill a fixed-size BitArray that starts all false: a
 * boolean takes one position, and an enumerated or numeric field is split into 2, 3 or 6 positions
 * written most-significant bit first. The array is then turned into bytes by
 * BitMisc.FromReverseBitArray and added to a new buffer. InjLambdaSensorsFlags_GetBuffer packs its
 * bits with BitArray.CopyTo instead, and GearRamps_GetBuffer writes scaled Int16 pairs padded to
 * the table capacity. Each method only reads the configuration and builds its own buffer, so they
 * do not depend on one another's call order.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	//**********************************************************************************************
	//* Convertidor para el firmware 1.61
	//**********************************************************************************************
	public partial class Converter_161 : IConverter
	{
		//******************************************************************************************
		//* Converte el objeto AlertasFlagsType en un buffer de bits para su envio.
		//******************************************************************************************
		private ByteArray AlertEnabledFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			// AlertEnabledFlagsType.SIZE_BITS must be at least 16, or setting index 15 throws
			// ArgumentOutOfRangeException. Any positions past 15 are left false.
			BitArray bits = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
			// Each alert owns one position, and this order fixes where it lands in the output.
			// AlertActionsFlags_GetBuffer lists the same alerts in the same order, one 3-bit group
			// each.
			bits.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
			bits.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
			bits.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
			bits.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
			bits.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
			bits.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
			bits.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
			bits.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
			bits.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
			bits.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
			bits.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
			bits.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
			bits.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
			bits.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
			bits.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
			bits.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);

			// Convierto a bytes
			byte[] bitbuf = BitMisc.FromReverseBitArray(bits);
			// The whole converted byte block is added as the single content of this buffer.
			buffer.Add(bitbuf);
			return buffer;
		}

		//******************************************************************************************
		//* Converte el objeto AlertasFlagsType en un buffer de bits para su envio.
		//******************************************************************************************
		private ByteArray AlertActionsFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			// AlertActionsFlagsType.SIZE_BITS must be at least 50, because the last group writes
			// index 49.
			BitArray bits = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);
			BitArray bitConv;

			// Wrapping the value in a one-element int array gives a 32-bit BitArray in which index
			// 0 is the least significant bit. Convert.ToInt16 throws OverflowException for values
			// outside the Int16 range. A negative value is sign-extended, so its low bits all read
			// as set (-1 gives 111).
			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
			// The three low bits are copied in reverse, most significant first. A value of 6
			// (binary 110) sets positions 0, 1 and 2 to true, true, false. A value of 9 keeps only
			// its low bits and is written as 001.
			bits.Set(0, bitConv[2]);
			bits.Set(1, bitConv[1]);
			bits.Set(2, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
			bits.Set(3, bitConv[2]);
			bits.Set(4, bitConv[1]);
			bits.Set(5, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
			bits.Set(6, bitConv[2]);
			bits.Set(7, bitConv[1]);
			bits.Set(8, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
			bits.Set(9, bitConv[2]);
			bits.Set(10, bitConv[1]);
			bits.Set(11, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
			bits.Set(12, bitConv[2]);
			bits.Set(13, bitConv[1]);
			bits.Set(14, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
			bits.Set(15, bitConv[2]);
			bits.Set(16, bitConv[1]);
			bits.Set(17, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
			bits.Set(18, bitConv[2]);
			bits.Set(19, bitConv[1]);
			bits.Set(20, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
			bits.Set(21, bitConv[2]);
			bits.Set(22, bitConv[1]);
			bits.Set(23, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
			bits.Set(24, bitConv[2]);
			bits.Set(25, bitConv[1]);
			bits.Set(26, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
			bits.Set(27, bitConv[2]);
			bits.Set(28, bitConv[1]);
			bits.Set(29, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
			// The groups skip from index 29 to 32, so positions 30 and 31 stay false and the
			// EGT_HI group starts at 32.
			bits.Set(32, bitConv[2]);
			bits.Set(33, bitConv[1]);
			bits.Set(34, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
			bits.Set(35, bitConv[2]);
			bits.Set(36, bitConv[1]);
			bits.Set(37, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
			bits.Set(38, bitConv[2]);
			bits.Set(39, bitConv[1]);
			bits.Set(40, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
			bits.Set(41, bitConv[2]);
			bits.Set(42, bitConv[1]);
			bits.Set(43, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
			bits.Set(44, bitConv[2]);
			bits.Set(45, bitConv[1]);
			bits.Set(46, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
			bits.Set(47, bitConv[2]);
			bits.Set(48, bitConv[1]);
			bits.Set(49, bitConv[0]);

			// Convierto a bytes
			byte[] bitbuf = BitMisc.FromReverseBitArray(bits);
			buffer.Add(bitbuf);
			return buffer;
		}

		//******************************************************************************************
		//* Converte el objeto WheelFlags en un buffer de bits para su envio.
		//******************************************************************************************
		private ByteArray WheelFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			// 0x10 gives 16 bits. Positions 6, 7, 14 and 15 are never set and stay false.
			BitArray bits = new BitArray(0x10, false);
			BitArray bitConv;

			// Only the Slick tire type sets this bit. Every other tire type gives false. The same
			// rule applies to the rear tire and the driveshaft tire below.
			bits.Set(0, (Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick) ? true : false);
			bits.Set(1, (Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick) ? true : false);

			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.WheelFlags.TractionType) });
			// TractionType uses two bits with the higher one at index 2. For example, value 2
			// gives true at 2 and false at 3. Values of 4 or more lose their upper bits.
			bits.Set(2, bitConv[1]);
			bits.Set(3, bitConv[0]);
		
			bits.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
			bits.Set(5, (Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick) ? true : false);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
			// FrontDataSource takes three bits at indices 8 to 10, and RearDataSource follows at
			// 11 to 13, both most significant first.
			bits.Set(8, bitConv[2]);
			bits.Set(9, bitConv[1]);
			bits.Set(10, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
			bits.Set(11, bitConv[2]);
			bits.Set(12, bitConv[1]);
			bits.Set(13, bitConv[0]);

			// Convierto a bytes
			byte[] bitbuf = BitMisc.FromReverseBitArray(bits);
			buffer.Add(bitbuf);
			return buffer;
		}

		//******************************************************************************************
		//* Converte el objeto GearRamps en un buffer de bits para su envio.
		//******************************************************************************************
		private ByteArray GearRamps_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			// One variable holds the current item for both loops: the configured entry in the
			// first, and a freshly created default in the second.
			FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem item = null;

			// Cargo los datos configurados.
			foreach (int index in Ajuste.Config.GearRamps.Table.Keys)
			{
				// The key is used only to look up the entry, so entries are written in whatever
				// order Table.Keys enumerates. Each entry produces two Int16 values.
				item = Ajuste.Config.GearRamps.Table[index];
				// Atraso is scaled by 10, so 2.5 becomes 25. If the value is fractional,
				// Convert.ToInt16 rounds to nearest with ties to even. Results beyond the Int16
				// range throw OverflowException.
				buffer.Add(Convert.ToInt16(item.Atraso * 10));
				// Tempo is scaled by 100, so 0.125 gives 12.5, which rounds to even and becomes
				// 12.
				buffer.Add(Convert.ToInt16(item.Tempo * 100));
			}

			// Completo la tabla que me falte
			for (int index = 0; index < (FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count); index++)
			{
				// This loop pads the output with default items until the table capacity is
				// reached. For example, a capacity of 10 with 7 configured entries adds 3 default
				// pairs. If Count already equals or exceeds the capacity, the loop runs zero times
				// and nothing is trimmed.
				item = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
				buffer.Add(Convert.ToInt16(item.Atraso * 10));
				buffer.Add(Convert.ToInt16(item.Tempo * 100));
			}
			return buffer;
		}
		//******************************************************************************************
		//* Converte el objeto ProNitroFlagsType en un buffer de bits para su envio.
		//******************************************************************************************
		private ByteArray ProNitroFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			// The array has 16 bits, but only positions 0 to 3 are set, so 4 to 15 stay false.
			BitArray bits = new BitArray(0x10, false);
			BitArray bitConv;

			bits.Set(0, Ajuste.Config.ProNitroFlags.Enabled);
			// StartMode takes two bits, with the higher bit at index 1.
			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
			bits.Set(1, bitConv[1]);
			bits.Set(2, bitConv[0]);
			// Only the Invertida output mode sets bit 3. Any other mode leaves it false.
			bits.Set(3, (Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida) ? true : false);

			// Convierto a bytes
			byte[] bitbuf = BitMisc.FromReverseBitArray(bits);
			buffer.Add(bitbuf);
			return buffer;
		}

		//******************************************************************************************
		//* Converte el objeto AuxOutFlags2 en un buffer de bits para su envio.
		//******************************************************************************************
		private ByteArray AuxOutFlags2_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			// All 64 positions, 0 to 63, are assigned below, so none keeps the initial false by
			// default.
			BitArray bits = new BitArray(64, false);
			BitArray bitConv;

			bits.Set(0, Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
			// AuxLambdaType takes three bits at indices 1 to 3, most significant first. Values
			// above 7 keep only their low three bits.
			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags2.AuxLambdaType) });
			bits.Set(1, bitConv[2]);
			bits.Set(2, bitConv[1]);
			bits.Set(3, bitConv[0]);

			bits.Set(4, Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);

			bits.Set(5, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
			// Every 2-bit mode field in this method, starting with this one, puts bit 1 of the
			// value at the lower index and bit 0 right after it.
			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode) });
			bits.Set(6, bitConv[1]);
			bits.Set(7, bitConv[0]);
			bits.Set(8, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
			bits.Set(9, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
			bits.Set(10, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
			bits.Set(11, Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);

			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags2.MapOutputMode) });
			bits.Set(12, bitConv[1]);
			bits.Set(13, bitConv[0]);
			bits.Set(14, Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
			bits.Set(15, Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);

			bits.Set(16, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
			bits.Set(17, Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);

			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags2.NitroSwitchMode) });
			bits.Set(18, bitConv[1]);
			bits.Set(19, bitConv[0]);

			bits.Set(20, Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
			bits.Set(21, Ajuste.Config.AuxOutFlags2.MapOutputInverted);

			bits.Set(22, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
			bits.Set(23, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
			bits.Set(24, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
			bits.Set(25, Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);

			bits.Set(26, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
			bits.Set(27, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
			bits.Set(28, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
			bits.Set(29, Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);

			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode) });
			bits.Set(30, bitConv[1]);
			bits.Set(31, bitConv[0]);
			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode) });
			bits.Set(32, bitConv[1]);
			bits.Set(33, bitConv[0]);
			
			bits.Set(34, Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
			
			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode) });
			bits.Set(35, bitConv[1]);
			bits.Set(36, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty) });
			bits.Set(37, bitConv[1]);
			bits.Set(38, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty) });
			bits.Set(39, bitConv[1]);
			bits.Set(40, bitConv[0]);

			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode) });
			bits.Set(41, bitConv[1]);
			bits.Set(42, bitConv[0]);

			bits.Set(43, Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);

			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource) });
			bits.Set(44, bitConv[1]);
			bits.Set(45, bitConv[0]);

			bits.Set(46, Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
			bits.Set(47, Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);

			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode) });
			bits.Set(48, bitConv[1]);
			bits.Set(49, bitConv[0]);

			// Only the KeepActive duration mode sets bit 50. Every other mode gives false.
			bits.Set(50, (Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive) ? true : false);

			bits.Set(51, Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);

			bits.Set(52, Ajuste.Config.AuxOutFlags2.GearController_EN);
			bits.Set(53, Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);
			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type) });
			// The shifter type takes three bits at indices 54 to 56, with the higher bit first.
			bits.Set(54, bitConv[2]);
			bits.Set(55, bitConv[1]);
			bits.Set(56, bitConv[0]);
			bits.Set(57, Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
			bits.Set(58, Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
			bits.Set(59, Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
			bits.Set(60, Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
			bits.Set(61, Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
			bits.Set(62, Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
			bits.Set(63, Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);

			// Convierto a bytes
			byte[] bitbuf = BitMisc.FromReverseBitArray(bits);
			buffer.Add(bitbuf);
			return buffer;
		}

		//******************************************************************************************
		//* Converte el objeto InjLambdaSensorsFlags en un buffer de bits para su envio.
		//******************************************************************************************
		private ByteArray InjLambdaSensorsFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			// The array has 32 bits. Only positions 0 to 18 are set: one per cylinder, then left
			// bank, right bank and exhaust. Positions 19 to 31 stay false.
			BitArray bits = new BitArray(32, false);

			bits.Set(0, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
			bits.Set(1, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
			bits.Set(2, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
			bits.Set(3, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
			bits.Set(4, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
			bits.Set(5, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
			bits.Set(6, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
			bits.Set(7, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
			bits.Set(8, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
			bits.Set(9, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
			bits.Set(10, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
			bits.Set(11, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
			bits.Set(12, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
			bits.Set(13, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
			bits.Set(14, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
			bits.Set(15, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);

			bits.Set(16, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
			bits.Set(17, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);

			bits.Set(18, Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);

			// Convierto a bytes
			byte[] bits_bytes = new byte[bits.Count / 8];
			// Unlike the other methods in this file, this uses the standard BitArray packing. Bit
			// i goes to byte i/8, at bit i%8 counted from the least significant. With only Cil1
			// and Exhaust set, the four bytes are 0x01, 0x00, 0x04, 0x00.
			bits.CopyTo(bits_bytes, 0);

			// bits.Count / 8 gives 4, so exactly four bytes are added.
			buffer.Add(bits_bytes);

			return buffer;
		}

		//******************************************************************************************
		//* Converte el objeto WstgtFlags en un buffer de bits para su envio.
		//******************************************************************************************
		private ByteArray WstgtFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			// The array has 32 bits. Positions 16 to 19 and 29 to 31 are never set and stay false.
			BitArray bits = new BitArray(32, false);
			BitArray bitConv;

			bits.Set(0, Ajuste.Config.WstgtFlags.Enabled);
			// Mode takes three bits at indices 1 to 3, most significant first.
			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.WstgtFlags.Mode) });
			bits.Set(1, bitConv[2]);
			bits.Set(2, bitConv[1]);
			bits.Set(3, bitConv[0]);

			bits.Set(4, Ajuste.Config.WstgtFlags.MinTPS_En);
			bits.Set(5, Ajuste.Config.WstgtFlags.MinMAP_En);
			bits.Set(6, Ajuste.Config.WstgtFlags.BoostPlus_En);
			bits.Set(7, Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
			bits.Set(8, Ajuste.Config.WstgtFlags.InvertOutputs);
			bits.Set(9, Ajuste.Config.WstgtFlags.ProgressiveOut_En);

			// SystemPressure, ValveType and ValveSpeed each take two bits, placed back to back at
			// indices 10 to 15 with the higher bit first.
			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.SystemPressure) });
			bits.Set(10, bitConv[1]);
			bits.Set(11, bitConv[0]);
			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WstgtFlags.ValveType) });
			bits.Set(12, bitConv[1]);
			bits.Set(13, bitConv[0]);
			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.WstgtFlags.ValveSpeed) });
			bits.Set(14, bitConv[1]);
			bits.Set(15, bitConv[0]);

			// Only the PID control type sets bit 20. Any other type gives false.
			bits.Set(20, (Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID) ? true : false);

			bits.Set(21, Ajuste.Config.WstgtFlags.Max_MapPressure_En);
			bits.Set(22, Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);
			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.WstgtFlags.ControlReaction) });
			// ControlReaction is written as six bits at indices 23 to 28, most significant first.
			// For example, 37 (binary 100101) gives true, false, false, true, false, true. Values
			// of 64 or more lose their upper bits, so 64 is written as all false.
			bits.Set(23, bitConv[5]);
			bits.Set(24, bitConv[4]);
			bits.Set(25, bitConv[3]);
			bits.Set(26, bitConv[2]);
			bits.Set(27, bitConv[1]);
			bits.Set(28, bitConv[0]);

			// Convierto a bytes
			byte[] bitbuf = BitMisc.FromReverseBitArray(bits);
			buffer.Add(bitbuf);
			return buffer;
		}
		//******************************************************************************************
		//* Converte el objeto AuxOutFlags3 en un buffer de bits para su envio.
		//******************************************************************************************
		private ByteArray AuxOutFlags3_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			// All 64 positions are assigned below, so every bit of this block carries a setting.
			BitArray bits = new BitArray(64, false);
			BitArray bitConv;

			bits.Set(0, Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
			bits.Set(1, Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
			bits.Set(2, Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
			bits.Set(3, Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
			// GearController_SensorType takes three bits at indices 4 to 6, with the higher bit at
			// 4.
			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags3.GearController_SensorType) });
			bits.Set(4, bitConv[2]);
			bits.Set(5, bitConv[1]);
			bits.Set(6, bitConv[0]);
			bits.Set(7, Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
			bits.Set(8, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
			bits.Set(9, Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
			bits.Set(10, Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
			bits.Set(11, Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
			bits.Set(12, Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
			bits.Set(13, Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
			bits.Set(14, Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput); 

			// The cut-stage mode takes indices 15 and 16, straddling the boundary between the
			// second and third groups of eight positions.
			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode) });
			bits.Set(15, bitConv[1]);
			bits.Set(16, bitConv[0]);

			bits.Set(17, Ajuste.Config.AuxOutFlags3.FuelPump_En);
			bits.Set(18, Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);

			bits.Set(19, Ajuste.Config.AuxOutFlags3.AuxPump_En);
			bits.Set(20, Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);

			bits.Set(21, Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
			bits.Set(22, Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);

			bits.Set(23, Ajuste.Config.AuxOutFlags3.Eletro1_EN);
			bits.Set(24, Ajuste.Config.AuxOutFlags3.Eletro2_EN);

			bits.Set(25, Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode) });
			bits.Set(26, bitConv[1]);
			bits.Set(27, bitConv[0]);
			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode) });
			bits.Set(28, bitConv[1]);
			bits.Set(29, bitConv[0]);
			
			bits.Set(30, Ajuste.Config.AuxOutFlags3.LineLock_EN);
			bits.Set(31, Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
			bits.Set(32, Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);			
			bits.Set(33, Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);			
			bits.Set(34, Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);
			// TwoStep_CANSource takes two bits at 35 and 36, with the higher bit first.
			bitConv = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags3.TwoStep_CANSource) });
			bits.Set(35, bitConv[1]);
			bits.Set(36, bitConv[0]);

			bits.Set(37, Ajuste.Config.AuxOutFlags3.AC_EN);
			bits.Set(38, Ajuste.Config.AuxOutFlags3.AC_InvertOutput);

			// InvertInput
			bits.Set(39, Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
			bits.Set(40, Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
			bits.Set(41, Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
			bits.Set(42, Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
			bits.Set(43, Ajuste.Config.AuxOutFlags3.AC_InvertInput);
			bits.Set(44, Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);

			bits.Set(45, Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);

			// Adjust_Changer_Mode takes two bits at 46 and 47. The per-button inversion flags
			// follow at 48 to 53, and the enable flag is at 54.
			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode) });
			bits.Set(46, bitConv[1]);
			bits.Set(47, bitConv[0]);
			bits.Set(48, Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
			bits.Set(49, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
			bits.Set(50, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
			bits.Set(51, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
			bits.Set(52, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
			bits.Set(53, Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
			bits.Set(54, Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
			bits.Set(55, Ajuste.Config.AuxOutFlags3.PitLimit_En);

			// PitLimit_SwitchMode takes two bits at 56 and 57, higher bit first, right after
			// PitLimit_En at 55.
			bitConv = new BitArray(new int[] { Convert.ToInt16( Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode) });
			bits.Set(56, bitConv[1]);
			bits.Set(57, bitConv[0]);
			bits.Set(58, Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
			bits.Set(59, Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);

			bits.Set(60, Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);

			bits.Set(61, Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
			bits.Set(62, Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
			bits.Set(63, Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);

			// Convierto a bytes
			byte[] bitbuf = BitMisc.FromReverseBitArray(bits);
			// The eight-byte result of the conversion is added as the only content of this buffer.
			buffer.Add(bitbuf);
			return buffer;
		}
	}
}
