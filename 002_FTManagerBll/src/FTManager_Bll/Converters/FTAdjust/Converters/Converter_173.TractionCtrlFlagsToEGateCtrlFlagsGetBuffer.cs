/*
 * Packs parts of the adjustment configuration into ByteArray buffers, either from the shared
 * Ajuste.Config or from a settings object passed in. Flag groups are built by setting bit
 * positions in a fixed-size BitArray in a set order, then turned into bytes by
 * BitMisc.FromReverseBitArray. Numeric settings are scaled to integers and appended as 16-bit
 * values. Composite builders append their flags buffer first and their numeric fields after it, so
 * the order of Add calls fixes the buffer layout.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.CamSensor;
using FTManager_Bll.Util;
using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_173 : IConverter
	{

		/// <summary>
		/// Builds the traction control flag word from Ajuste.Config.TractionCtrlFlags, filling
		/// positions 0 to 27 of a 64-position array and leaving 28 to 63 false.
		/// </summary>
		private ByteArray TractionCtrlFlags_GetBuffer()
		{
			ByteArray retorno = new ByteArray();
			// Each "& 63L" mask keeps an index within 0 to 63. For the literal indexes used here,
			// the mask returns the literal unchanged.
			BitArray TractionCtrlFlags = new BitArray(64, false);
			TractionCtrlFlags.Set((int)(0L & 63L), Ajuste.Config.TractionCtrlFlags.Enabled);
			// Wrapping the Int16 value in a one-element int array gives a 32-position BitArray
			// whose index i holds bit i of the value. Convert.ToInt16 throws OverflowException for
			// values outside -32768 to 32767.
			BitArray Activation_Mode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Activation_Mode) });
			// Mode values are written high bit first. For example, Activation_Mode 5 (binary 101)
			// sets position 1 true, position 2 false and position 3 true. Only the low three bits
			// are kept.
			TractionCtrlFlags.Set((int)(1L & 63L), Activation_Mode[2]);
			TractionCtrlFlags.Set((int)(2L & 63L), Activation_Mode[1]);
			TractionCtrlFlags.Set((int)(3L & 63L), Activation_Mode[0]);
			TractionCtrlFlags.Set((int)(4L & 63L), Ajuste.Config.TractionCtrlFlags.Activation_Input_Inv);
			TractionCtrlFlags.Set((int)(5L & 63L), Ajuste.Config.TractionCtrlFlags.MaxSpeed_En);
			TractionCtrlFlags.Set((int)(6L & 63L), Ajuste.Config.TractionCtrlFlags.GearChange_Lock_En);
			TractionCtrlFlags.Set((int)(7L & 63L), Ajuste.Config.TractionCtrlFlags.ValidLaunch_Lock_En);
			BitArray Initialization_Mode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Initialization_Mode) });
			TractionCtrlFlags.Set((int)(8L & 63L), Initialization_Mode[1]);
			TractionCtrlFlags.Set((int)(9L & 63L), Initialization_Mode[0]);
			BitArray Selection_Mode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Selection_Mode) });
			TractionCtrlFlags.Set((int)(10L & 63L), Selection_Mode[2]);
			TractionCtrlFlags.Set((int)(11L & 63L), Selection_Mode[1]);
			TractionCtrlFlags.Set((int)(12L & 63L), Selection_Mode[0]);
			TractionCtrlFlags.Set((int)(13L & 63L), Ajuste.Config.TractionCtrlFlags.Table1_Input_Inv);
			TractionCtrlFlags.Set((int)(14L & 63L), Ajuste.Config.TractionCtrlFlags.Table2_Input_Inv);
			TractionCtrlFlags.Set((int)(15L & 63L), Ajuste.Config.TractionCtrlFlags.Table3_Input_Inv);
			TractionCtrlFlags.Set((int)(16L & 63L), Ajuste.Config.TractionCtrlFlags.Table4_Input_Inv);
			TractionCtrlFlags.Set((int)(17L & 63L), Ajuste.Config.TractionCtrlFlags.Table5_Input_Inv);
			TractionCtrlFlags.Set((int)(18L & 63L), Ajuste.Config.TractionCtrlFlags.Table6_Input_Inv);
			TractionCtrlFlags.Set((int)(19L & 63L), Ajuste.Config.TractionCtrlFlags.TableUp_Input_Inv);
			TractionCtrlFlags.Set((int)(20L & 63L), Ajuste.Config.TractionCtrlFlags.TableDown_Input_Inv);
			BitArray Control_Mode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.TractionCtrlFlags.Control_Mode) });
			TractionCtrlFlags.Set((int)(21L & 63L), Control_Mode[2]);
			TractionCtrlFlags.Set((int)(22L & 63L), Control_Mode[1]);
			TractionCtrlFlags.Set((int)(23L & 63L), Control_Mode[0]);
			TractionCtrlFlags.Set((int)(24L & 63L), Ajuste.Config.TractionCtrlFlags.Actuator_Retard);
			TractionCtrlFlags.Set((int)(25L & 63L), Ajuste.Config.TractionCtrlFlags.Actuator_CUT);
			TractionCtrlFlags.Set((int)(26L & 63L), Ajuste.Config.TractionCtrlFlags.Actuator_ETC);
			TractionCtrlFlags.Set((int)(27L & 63L), Ajuste.Config.TractionCtrlFlags.Output_Inv);
			// The byte count and bit-to-byte order come from BitMisc.FromReverseBitArray. This
			// method only decides which position each flag occupies.
			byte[] Arr = BitMisc.FromReverseBitArray(TractionCtrlFlags);
			retorno.Add(Arr);
			return retorno;
		}

		/// <summary>
		/// Packs one generic output's flags into 16 positions. Positions 0 to 11 are used and 12 to
		/// 15 stay false.
		/// </summary>
		private ByteArray GenericOutput_GetBuffer(FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType genericOutput)
		{
			ByteArray retorno = new ByteArray();
			BitArray bts = new BitArray(16, false);
			bts.Set((int)(0L & 15L), genericOutput.Enabled);
			// ActivationMode, InputSource and OutputMode each contribute their low three bits,
			// highest first. For example, InputSource 6 (110) sets positions 4 and 5 and clears
			// position 6.
			BitArray arr9 = new BitArray(new int[1] { Convert.ToInt16(genericOutput.ActivationMode) });
			bts.Set((int)(1L & 15L), arr9[2]);
			bts.Set((int)(2L & 15L), arr9[1]);
			bts.Set((int)(3L & 15L), arr9[0]);
			BitArray arr10 = new BitArray(new int[1] { Convert.ToInt16(genericOutput.InputSource) });
			bts.Set((int)(4L & 15L), arr10[2]);
			bts.Set((int)(5L & 15L), arr10[1]);
			bts.Set((int)(6L & 15L), arr10[0]);
			bts.Set((int)(7L & 15L), genericOutput.InputInverted);
			BitArray arr11 = new BitArray(new int[1] { Convert.ToInt16(genericOutput.OutputMode) });
			bts.Set((int)(8L & 15L), arr11[2]);
			bts.Set((int)(9L & 15L), arr11[1]);
			bts.Set((int)(10L & 15L), arr11[0]);
			bts.Set((int)(11L & 15L), genericOutput.OutputInverted);
			byte[] arr12 = BitMisc.FromReverseBitArray(bts);
			retorno.Add(arr12);
			return retorno;
		}

		/// <summary>
		/// Lays out one mechanical fuel stage as its flags buffer followed by ten 16-bit values, in
		/// the order shown.
		/// </summary>
		private ByteArray MechFuelStage_GetBuffer(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStage mechFuelStage)
		{
			ByteArray retorno = new ByteArray();
			retorno.Add(MechFuelStageFlags_GetBuffer(mechFuelStage.MechFuelStageFlags));
			// RPM limits are converted without scaling. Convert.ToInt16 rounds a fractional value
			// to the nearest integer.
			retorno.Add(Convert.ToInt16(mechFuelStage.RPM_Lo));
			retorno.Add(Convert.ToInt16(mechFuelStage.RPM_Hi));
			// Times are sent in hundredths. For example, 12.34 / 0.01 gives about 1233.9999, which
			// Convert.ToInt16 rounds to 1234. Values above 327.67 overflow and throw.
			retorno.Add(Convert.ToInt16(mechFuelStage.Ign_On / 0.01));
			retorno.Add(Convert.ToInt16(mechFuelStage.Ign_Off / 0.01));
			retorno.Add(Convert.ToInt16(mechFuelStage.T1_On / 0.01));
			retorno.Add(Convert.ToInt16(mechFuelStage.T1_Off / 0.01));
			retorno.Add(Convert.ToInt16(mechFuelStage.T2_On / 0.01));
			retorno.Add(Convert.ToInt16(mechFuelStage.T2_Off / 0.01));
			retorno.Add(Convert.ToInt16(mechFuelStage.T3_On / 0.01));
			retorno.Add(Convert.ToInt16(mechFuelStage.T3_Off / 0.01));
			return retorno;
		}

		/// <summary>
		/// Only positions 0 to 2 carry flags; the rest of the 16 positions stay false.
		/// </summary>
		private ByteArray MechFuelStageFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.MechFuel.MechFuelStageFlagsType mechFuelStageFlags)
		{
			BitArray bts = new BitArray(16, false);
			bts.Set((int)(0L & 15L), mechFuelStageFlags.Enabled);
			bts.Set((int)(1L & 15L), mechFuelStageFlags.Output_Inv);
			bts.Set((int)(2L & 15L), mechFuelStageFlags.Transbrake_On);
			byte[] arr = BitMisc.FromReverseBitArray(bts);
			ByteArray retorno = new ByteArray();
			retorno.Add(arr);
			return retorno;
		}

		/// <summary>
		/// Writes the VVTI flags, the output frequency as is, the duty values in tenths and the
		/// gains in thousandths.
		/// </summary>
		private ByteArray VVTI_GetBuffer(FTManager_Bll.FTAdjust.Configuration.VVTI.VVTISettings vvti)
		{
			ByteArray retorno = new ByteArray();
			retorno.Add(VVTIFlags_GetBuffer(vvti.VVTIFlags));
			retorno.Add(Convert.ToInt16(vvti.Output_Freq));
			// A duty of 45.5 becomes 455. Rounding to the nearest integer absorbs floating-point
			// error from the division.
			retorno.Add(Convert.ToInt16(vvti.Duty_Min / 0.1));
			retorno.Add(Convert.ToInt16(vvti.Duty_Max / 0.1));
			retorno.Add(Convert.ToInt16(vvti.Duty_Base / 0.1));
			// A gain of 1.5 becomes 1500. A gain above 32.767 overflows Int16 and throws
			// OverflowException.
			retorno.Add(Convert.ToInt16(vvti.P_Gain / 0.001));
			retorno.Add(Convert.ToInt16(vvti.I_Gain / 0.001));
			retorno.Add(Convert.ToInt16(vvti.D_Gain / 0.001));
			return retorno;
		}

		private ByteArray VVTIFlags_GetBuffer(FTManager_Bll.FTAdjust.Configuration.VVTI.VVTIFlagsType vVTIFlags)
		{
			BitArray bts = new BitArray(16, false);
			bts.Set((int)(0L & 15L), vVTIFlags.Enabled);
			// The values BitMisc.GetBit returns for indexes 1 and 0 of Sensor_Type go to positions
			// 1 and 2, matching the high-first order used elsewhere.
			bts.Set((int)(1L & 15L), BitMisc.GetBit(vVTIFlags.Sensor_Type, 1));
			bts.Set((int)(2L & 15L), BitMisc.GetBit(vVTIFlags.Sensor_Type, 0));
			bts.Set((int)(3L & 15L), vVTIFlags.Output_Inv);
			// Only index 0 of Actuator_Mode is written, so Actuator_Mode takes a single position.
			bts.Set((int)(4L & 15L), BitMisc.GetBit(vVTIFlags.Actuator_Mode, 0));
			byte[] arr = BitMisc.FromReverseBitArray(bts);
			ByteArray retorno = new ByteArray();
			retorno.Add(arr);
			return retorno;
		}

		/// <summary>
		/// Emits two UInt16 values (start, end) per table entry, then pads with default items up to
		/// CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY entries. With 3 entries, capacity minus 3
		/// padding pairs follow.
		/// </summary>
		private ByteArray CamSyncTeethTable_GetBuffer(CamSyncSetupTable table)
		{
			ByteArray retorno = new ByteArray();
			CamSyncSetupItem itemNull = null;
			// Entries are written in the key enumeration order of table.Table.
			foreach (int k in table.Table.Keys)
			{
				itemNull = table.Table[k];
				// Tooth positions are sent in tenths, so 12.5 becomes 125. Negative values or
				// values above 6553.5 throw OverflowException.
				retorno.Add(Convert.ToUInt16(itemNull.TeethStart * 10.0));
				retorno.Add(Convert.ToUInt16(itemNull.TeethEnd * 10.0));
			}
			// When Count is equal to or greater than the capacity, the loop does not run and no
			// padding is added.
			for (int i = 0; i < CamSyncSetupTable.CAMSYNCSETUPTABLECAPACITY - table.Table.Count; i++)
			{
				itemNull = new CamSyncSetupItem();
				// Padding items are written from a fresh CamSyncSetupItem without the x10 scaling
				// applied to real entries.
				retorno.Add(Convert.ToUInt16(itemNull.TeethStart));
				retorno.Add(Convert.ToUInt16(itemNull.TeethEnd));
			}
			return retorno;
		}

		/// <summary>
		/// Writes the cam flags, then the position and tolerance in tenths, the window unscaled,
		/// and finally the padded teeth table.
		/// </summary>
		private ByteArray CamSensor_GetBuffer(CamSensorSettings camSensor)
		{
			ByteArray retorno = new ByteArray();
			retorno.Add(CamSensorFlags_GetBuffer(camSensor.CamSensorFlags));
			// A Sensor_Position of 90.5 becomes 905.
			retorno.Add(Convert.ToInt16(camSensor.Sensor_Position / 0.1));
			retorno.Add(Convert.ToInt16(camSensor.Sensor_Window));
			retorno.Add(Convert.ToInt16(camSensor.Teeth_Tolerance / 0.1));
			retorno.Add(CamSyncTeethTable_GetBuffer(camSensor.Teeth_Table));
			return retorno;
		}

		private ByteArray CamSensorFlags_GetBuffer(CamSensorFlagsType camSensorFlags)
		{
			BitArray bts = new BitArray(16, false);
			// Position 0 is true only when the border is Descida. Every other enum value leaves it
			// false.
			bts.Set((int)(0L & 15L), camSensorFlags.CamSensor_Border == CamSensorFlagsType.CamSensorBorderEnum.Descida);
			bts.Set((int)(1L & 15L), BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 1));
			bts.Set((int)(2L & 15L), BitMisc.GetBit(camSensorFlags.CamSensor_Mode, 0));
			bts.Set((int)(3L & 15L), BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 1));
			bts.Set((int)(4L & 15L), BitMisc.GetBit(camSensorFlags.CamSensor_DecoderBorder, 0));
			byte[] arr = BitMisc.FromReverseBitArray(bts);
			ByteArray retorno = new ByteArray();
			retorno.Add(arr);
			return retorno;
		}

		/// <summary>
		/// Builds the electronic gate control flag word from Ajuste.Config.EGateCtrl_Flags in 32
		/// positions. Positions 0 to 28 are set and 29 to 31 stay false.
		/// </summary>
		private ByteArray EGateCtrlFlags_GetBuffer()
		{
			ByteArray retorno = new ByteArray();
			// "& 31L" keeps each index within 0 to 31, the size of this array.
			BitArray EGateCtrlFlags = new BitArray(32, false);
			EGateCtrlFlags.Set((int)(0L & 31L), Ajuste.Config.EGateCtrl_Flags.Enabled);
			// Mode and OperationType each take their low four bits, highest first. Mode 9 (1001)
			// sets positions 1 and 4 and clears positions 2 and 3.
			BitArray Mode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.Mode) });
			EGateCtrlFlags.Set((int)(1L & 31L), Mode[3]);
			EGateCtrlFlags.Set((int)(2L & 31L), Mode[2]);
			EGateCtrlFlags.Set((int)(3L & 31L), Mode[1]);
			EGateCtrlFlags.Set((int)(4L & 31L), Mode[0]);
			BitArray OperationType = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.OperationType) });
			EGateCtrlFlags.Set((int)(5L & 31L), OperationType[3]);
			EGateCtrlFlags.Set((int)(6L & 31L), OperationType[2]);
			EGateCtrlFlags.Set((int)(7L & 31L), OperationType[1]);
			EGateCtrlFlags.Set((int)(8L & 31L), OperationType[0]);
			EGateCtrlFlags.Set((int)(9L & 31L), Ajuste.Config.EGateCtrl_Flags.BoostPlus_En);
			EGateCtrlFlags.Set((int)(10L & 31L), Ajuste.Config.EGateCtrl_Flags.BoostPlus_BtnAct_12V);
			BitArray ControlReaction = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.ControlReaction) });
			// ControlReaction takes six bits, from bit 5 down to bit 0, into positions 11 to 16.
			// For example, 37 (100101) sets positions 11, 14 and 16. Values above 63 lose their
			// upper bits.
			EGateCtrlFlags.Set((int)(11L & 31L), ControlReaction[5]);
			EGateCtrlFlags.Set((int)(12L & 31L), ControlReaction[4]);
			EGateCtrlFlags.Set((int)(13L & 31L), ControlReaction[3]);
			EGateCtrlFlags.Set((int)(14L & 31L), ControlReaction[2]);
			EGateCtrlFlags.Set((int)(15L & 31L), ControlReaction[1]);
			EGateCtrlFlags.Set((int)(16L & 31L), ControlReaction[0]);
			EGateCtrlFlags.Set((int)(17L & 31L), Ajuste.Config.EGateCtrl_Flags.ALS_En);
			EGateCtrlFlags.Set((int)(18L & 31L), Ajuste.Config.EGateCtrl_Flags.OffSet_En);
			EGateCtrlFlags.Set((int)(19L & 31L), Ajuste.Config.EGateCtrl_Flags.IdlePos_En);
			// Only the two low bits of IdlePos_Mode are kept, bit 1 at position 20 and bit 0 at
			// position 21.
			BitArray IdlePos_Mode = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Config.EGateCtrl_Flags.IdlePos_Mode) });
			EGateCtrlFlags.Set((int)(20L & 31L), IdlePos_Mode[1]);
			EGateCtrlFlags.Set((int)(21L & 31L), IdlePos_Mode[0]);
			EGateCtrlFlags.Set((int)(22L & 31L), Ajuste.Config.EGateCtrl_Flags.Map_PosCtrl);
			EGateCtrlFlags.Set((int)(23L & 31L), Ajuste.Config.EGateCtrl_Flags.EGate1_Calibrated);
			EGateCtrlFlags.Set((int)(24L & 31L), Ajuste.Config.EGateCtrl_Flags.EGate2_Calibrated);
			EGateCtrlFlags.Set((int)(25L & 31L), Ajuste.Config.EGateCtrl_Flags.IntegralWindUp_En);
			EGateCtrlFlags.Set((int)(26L & 31L), Ajuste.Config.EGateCtrl_Flags.Vago00);
			EGateCtrlFlags.Set((int)(27L & 31L), Ajuste.Config.EGateCtrl_Flags.PosProtect_Off);
			EGateCtrlFlags.Set((int)(28L & 31L), Ajuste.Config.EGateCtrl_Flags.EGatePreLoadClosed_En);
			// Converted with the same BitMisc.FromReverseBitArray call as the other flag words, so
			// all flag buffers follow one byte convention.
			byte[] Arr = BitMisc.FromReverseBitArray(EGateCtrlFlags);
			retorno.Add(Arr);
			return retorno;
		}
	}
}
