/*
 * Builds the byte buffers for parts of the adjust configuration held in Ajuste: EV
 * auxiliary-output and alert flag words, output and input sensor records, the interface settings
 * and the secondary dash items. Each method creates a fresh ByteArray, appends its fields in a
 * fixed order and returns it. The larger methods nest the smaller ones: InSensorGetBuffer embeds
 * ChConfig_GetBuffer and LineaTable_GetBuffer, and InterfaceGetBuffer and
 * DashSecondary_1_GetBuffer both use DashItem_GetBuffer. Flag words are first set bit by bit in a
 * BitArray, with multi-bit fields written highest bit first, and are then turned into bytes with
 * FromReverseBitArray. InSensorGetBuffer is the only method that writes back to its input, and
 * only to LineaTableSize.
 */
using System;
using System.Linq;
using System.Collections;

using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_181 : IConverter
	{

		/// <summary>
		/// Packs the EV_AuxOutFlags1 booleans into a flag word, one bit per flag. Each flag's
		/// position in the BitArray is its place in the output, so inserting or reordering a Set
		/// call moves every flag the receiver reads after it.
		/// </summary>
		private ByteArray EV_AuxOutFlags1_GetBuffer()
		{
			// inicializar
			var _buffer = new ByteArray();
			// Sixty-four bits are allocated but only positions 0 to 27 are set below. The rest
			// keep the false they were created with, so the upper part of the word is always zero.
			var _bits = new BitArray(64, false);

			// inverter os bits pra usar o iportlib
			_bits.Set(0, Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput);
			_bits.Set(1, Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output);
			_bits.Set(2, Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput);
			_bits.Set(3, Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput);
			_bits.Set(4, Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput);
			_bits.Set(5, Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput);
			_bits.Set(6, Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput);
			_bits.Set(7, Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput);
			_bits.Set(8, Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput);
			_bits.Set(9, Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput);
			_bits.Set(10, Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump);
			_bits.Set(11, Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN);
			_bits.Set(12, Ajuste.Config.EV_AuxOutFlags1.Signalization_EN);
			_bits.Set(13, Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN);
			_bits.Set(14, Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS);
			_bits.Set(15, Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG);
			_bits.Set(16, Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput);
			_bits.Set(17, Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput);
			_bits.Set(18, Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput);
			_bits.Set(19, Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN);
			_bits.Set(20, Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN);
			_bits.Set(21, Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN);
			_bits.Set(22, Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN);
			_bits.Set(23, Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN);
			_bits.Set(24, Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN);
			// EV_InverterOnMode is a two-bit field. Bit 1 of the value, read through
			// BitMisc.GetBit, goes to position 25 and bit 0 to position 26, so the higher bit
			// comes first. For a value of 2 (binary 10), position 25 gets true and position 26
			// gets false. Any bits above bit 1 are not written.
			_bits.Set(25, BitMisc.GetBit(Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode, 1));
			_bits.Set(26, BitMisc.GetBit(Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode, 0));
			_bits.Set(27, Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv);

			// Gerar
			byte[] _inv = _bits.FromReverseBitArray();
			// Only the bytes from FromReverseBitArray go into the buffer, so the bit layout above
			// is all the receiver gets for this block.
			_buffer.Add(_inv);

			return _buffer;
		}

		/// <summary>
		/// Builds the 32-bit word with one enable bit per alert from EV_AlertEnabledFlags.
		/// EV_AlertOutput_GetBuffer uses the same positions, so the same bit index names the same
		/// alert in both words.
		/// </summary>
		private ByteArray EV_AlertEnable_GetBuffer()
		{
			// inicializar
			var _buffer = new ByteArray();
			// Positions 2 to 5, 20 and 29 to 31 are never set and stay false.
			var _bits = new BitArray(32, false);

			// The brake-boost alerts take positions 0 and 1, the BMS alerts 6 to 14, the OBC
			// alerts 15 to 19 and the inverter alerts 21 to 28. The groups are placed by explicit
			// index, not by the order of the calls.
			_bits.Set(0, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress);
			_bits.Set(1, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault);

			_bits.Set(6, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot);
			_bits.Set(7, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage);
			_bits.Set(8, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage);
			_bits.Set(9, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL);
			_bits.Set(10, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL);
			_bits.Set(11, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication);
			_bits.Set(12, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation);
			_bits.Set(13, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence);
			_bits.Set(14, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock);

			_bits.Set(15, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot);
			_bits.Set(16, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError);
			_bits.Set(17, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication);
			_bits.Set(18, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError);
			_bits.Set(19, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState);

			_bits.Set(21, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp);
			_bits.Set(22, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp);
			_bits.Set(23, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage);
			_bits.Set(24, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage);
			_bits.Set(25, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent);
			_bits.Set(26, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault);
			_bits.Set(27, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication);
			_bits.Set(28, Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate);

			// Gerar
			byte[] _inv = _bits.FromReverseBitArray();
			_buffer.Add(_inv);

			return _buffer;
		}

		/// <summary>
		/// Packs a three-bit action code for each alert into one long BitArray, converting each
		/// code separately. Codes are not laid out at a fixed stride. The indices in each group are
		/// listed explicitly, with gaps at 6–11, 30–31, 56–58 and 62–63, and those positions stay
		/// false.
		/// </summary>
		private ByteArray EV_AlertActionsFlags_GetBuffer()
		{
			// inicializar
			var _buffer = new ByteArray();
			// The type is written with its full name because the local variable has the same
			// simple name, and inside its own initializer that simple name would mean the
			// variable. SIZE_BITS must be at least 85, since the highest index set below is 84 and
			// BitArray.Set throws ArgumentOutOfRangeException past Length.
			var EV_AlertActionsFlagsType = new BitArray(FTManager_Bll.FTAdjust.Configuration.Alertas.EV_AlertActionsFlagsType.SIZE_BITS, false);

			// Convert.ToInt16 widens to int for the array, and BitArray(int[]) puts the value's
			// least significant bit at index 0. Convert.ToInt16 throws OverflowException for
			// values outside the Int16 range.
			var EV_AlertActionsFlagsType_0 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress) });
			// Indices 2, 1 and 0 are copied in that order, so the code goes in highest bit first.
			// For an action value of 6 (binary 110), positions 0, 1 and 2 become true, true and
			// false. Bits above bit 2 are dropped, so a value of 9 is stored as 1.
			EV_AlertActionsFlagsType.Set(0, EV_AlertActionsFlagsType_0[2]);
			EV_AlertActionsFlagsType.Set(1, EV_AlertActionsFlagsType_0[1]);
			EV_AlertActionsFlagsType.Set(2, EV_AlertActionsFlagsType_0[0]);

			var EV_AlertActionsFlagsType_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault) });
			EV_AlertActionsFlagsType.Set(3, EV_AlertActionsFlagsType_1[2]);
			EV_AlertActionsFlagsType.Set(4, EV_AlertActionsFlagsType_1[1]);
			EV_AlertActionsFlagsType.Set(5, EV_AlertActionsFlagsType_1[0]);

			// The BMS group starts at position 12, so positions 6 to 11 between the brake-boost
			// codes and this group stay false.
			var EV_AlertActionsFlagsType_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot) });
			EV_AlertActionsFlagsType.Set(12, EV_AlertActionsFlagsType_2[2]);
			EV_AlertActionsFlagsType.Set(13, EV_AlertActionsFlagsType_2[1]);
			EV_AlertActionsFlagsType.Set(14, EV_AlertActionsFlagsType_2[0]);

			var EV_AlertActionsFlagsType_3 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage) });
			EV_AlertActionsFlagsType.Set(15, EV_AlertActionsFlagsType_3[2]);
			EV_AlertActionsFlagsType.Set(16, EV_AlertActionsFlagsType_3[1]);
			EV_AlertActionsFlagsType.Set(17, EV_AlertActionsFlagsType_3[0]);

			var EV_AlertActionsFlagsType_4 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage) });
			EV_AlertActionsFlagsType.Set(18, EV_AlertActionsFlagsType_4[2]);
			EV_AlertActionsFlagsType.Set(19, EV_AlertActionsFlagsType_4[1]);
			EV_AlertActionsFlagsType.Set(20, EV_AlertActionsFlagsType_4[0]);

			var EV_AlertActionsFlagsType_5 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL) });
			EV_AlertActionsFlagsType.Set(21, EV_AlertActionsFlagsType_5[2]);
			EV_AlertActionsFlagsType.Set(22, EV_AlertActionsFlagsType_5[1]);
			EV_AlertActionsFlagsType.Set(23, EV_AlertActionsFlagsType_5[0]);

			var EV_AlertActionsFlagsType_6 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL) });
			EV_AlertActionsFlagsType.Set(24, EV_AlertActionsFlagsType_6[2]);
			EV_AlertActionsFlagsType.Set(25, EV_AlertActionsFlagsType_6[1]);
			EV_AlertActionsFlagsType.Set(26, EV_AlertActionsFlagsType_6[0]);

			var EV_AlertActionsFlagsType_7 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication) });
			EV_AlertActionsFlagsType.Set(27, EV_AlertActionsFlagsType_7[2]);
			EV_AlertActionsFlagsType.Set(28, EV_AlertActionsFlagsType_7[1]);
			EV_AlertActionsFlagsType.Set(29, EV_AlertActionsFlagsType_7[0]);

			var EV_AlertActionsFlagsType_8 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation) });
			// This entry skips to position 32, so positions 30 and 31 stay false and this code
			// begins at the start of the next 32-bit boundary.
			EV_AlertActionsFlagsType.Set(32, EV_AlertActionsFlagsType_8[2]);
			EV_AlertActionsFlagsType.Set(33, EV_AlertActionsFlagsType_8[1]);
			EV_AlertActionsFlagsType.Set(34, EV_AlertActionsFlagsType_8[0]);

			var EV_AlertActionsFlagsType_9 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence) });
			EV_AlertActionsFlagsType.Set(35, EV_AlertActionsFlagsType_9[2]);
			EV_AlertActionsFlagsType.Set(36, EV_AlertActionsFlagsType_9[1]);
			EV_AlertActionsFlagsType.Set(37, EV_AlertActionsFlagsType_9[0]);

			var EV_AlertActionsFlagsType_10 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock) });
			EV_AlertActionsFlagsType.Set(38, EV_AlertActionsFlagsType_10[2]);
			EV_AlertActionsFlagsType.Set(39, EV_AlertActionsFlagsType_10[1]);
			EV_AlertActionsFlagsType.Set(40, EV_AlertActionsFlagsType_10[0]);


			var EV_AlertActionsFlagsType_11 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot) });
			EV_AlertActionsFlagsType.Set(41, EV_AlertActionsFlagsType_11[2]);
			EV_AlertActionsFlagsType.Set(42, EV_AlertActionsFlagsType_11[1]);
			EV_AlertActionsFlagsType.Set(43, EV_AlertActionsFlagsType_11[0]);

			var EV_AlertActionsFlagsType_12 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError) });
			EV_AlertActionsFlagsType.Set(44, EV_AlertActionsFlagsType_12[2]);
			EV_AlertActionsFlagsType.Set(45, EV_AlertActionsFlagsType_12[1]);
			EV_AlertActionsFlagsType.Set(46, EV_AlertActionsFlagsType_12[0]);

			var EV_AlertActionsFlagsType_13 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication) });
			EV_AlertActionsFlagsType.Set(47, EV_AlertActionsFlagsType_13[2]);
			EV_AlertActionsFlagsType.Set(48, EV_AlertActionsFlagsType_13[1]);
			EV_AlertActionsFlagsType.Set(49, EV_AlertActionsFlagsType_13[0]);

			var EV_AlertActionsFlagsType_14 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError) });
			EV_AlertActionsFlagsType.Set(50, EV_AlertActionsFlagsType_14[2]);
			EV_AlertActionsFlagsType.Set(51, EV_AlertActionsFlagsType_14[1]);
			EV_AlertActionsFlagsType.Set(52, EV_AlertActionsFlagsType_14[0]);

			var EV_AlertActionsFlagsType_15 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState) });
			EV_AlertActionsFlagsType.Set(53, EV_AlertActionsFlagsType_15[2]);
			EV_AlertActionsFlagsType.Set(54, EV_AlertActionsFlagsType_15[1]);
			EV_AlertActionsFlagsType.Set(55, EV_AlertActionsFlagsType_15[0]);


			var EV_AlertActionsFlagsType_16 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp) });
			// The inverter group starts at 59, so positions 56 to 58 stay false. The next entry
			// skips 62 and 63 and starts at 64.
			EV_AlertActionsFlagsType.Set(59, EV_AlertActionsFlagsType_16[2]);
			EV_AlertActionsFlagsType.Set(60, EV_AlertActionsFlagsType_16[1]);
			EV_AlertActionsFlagsType.Set(61, EV_AlertActionsFlagsType_16[0]);

			var EV_AlertActionsFlagsType_17 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp) });
			EV_AlertActionsFlagsType.Set(64, EV_AlertActionsFlagsType_17[2]);
			EV_AlertActionsFlagsType.Set(65, EV_AlertActionsFlagsType_17[1]);
			EV_AlertActionsFlagsType.Set(66, EV_AlertActionsFlagsType_17[0]);

			var EV_AlertActionsFlagsType_18 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage) });
			EV_AlertActionsFlagsType.Set(67, EV_AlertActionsFlagsType_18[2]);
			EV_AlertActionsFlagsType.Set(68, EV_AlertActionsFlagsType_18[1]);
			EV_AlertActionsFlagsType.Set(69, EV_AlertActionsFlagsType_18[0]);

			var EV_AlertActionsFlagsType_19 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage) });
			EV_AlertActionsFlagsType.Set(70, EV_AlertActionsFlagsType_19[2]);
			EV_AlertActionsFlagsType.Set(71, EV_AlertActionsFlagsType_19[1]);
			EV_AlertActionsFlagsType.Set(72, EV_AlertActionsFlagsType_19[0]);

			var EV_AlertActionsFlagsType_20 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent) });
			EV_AlertActionsFlagsType.Set(73, EV_AlertActionsFlagsType_20[2]);
			EV_AlertActionsFlagsType.Set(74, EV_AlertActionsFlagsType_20[1]);
			EV_AlertActionsFlagsType.Set(75, EV_AlertActionsFlagsType_20[0]);

			var EV_AlertActionsFlagsType_21 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault) });
			EV_AlertActionsFlagsType.Set(76, EV_AlertActionsFlagsType_21[2]);
			EV_AlertActionsFlagsType.Set(77, EV_AlertActionsFlagsType_21[1]);
			EV_AlertActionsFlagsType.Set(78, EV_AlertActionsFlagsType_21[0]);

			var EV_AlertActionsFlagsType_22 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication) });
			EV_AlertActionsFlagsType.Set(79, EV_AlertActionsFlagsType_22[2]);
			EV_AlertActionsFlagsType.Set(80, EV_AlertActionsFlagsType_22[1]);
			EV_AlertActionsFlagsType.Set(81, EV_AlertActionsFlagsType_22[0]);

			var EV_AlertActionsFlagsType_23 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate) });
			EV_AlertActionsFlagsType.Set(82, EV_AlertActionsFlagsType_23[2]);
			EV_AlertActionsFlagsType.Set(83, EV_AlertActionsFlagsType_23[1]);
			EV_AlertActionsFlagsType.Set(84, EV_AlertActionsFlagsType_23[0]);

			// Gerar
			byte[] inv1 = EV_AlertActionsFlagsType.FromReverseBitArray();
			// The generated bytes cover the whole BitArray, so the length of this block follows
			// SIZE_BITS and not the highest index that was set.
			_buffer.Add(inv1);

			return _buffer;
		}

		/// <summary>
		/// Same 32-bit layout as EV_AlertEnable_GetBuffer, but filled from EV_AlertOutputFlags. Any
		/// position change has to be made in both methods to keep the two words aligned.
		/// </summary>
		private ByteArray EV_AlertOutput_GetBuffer()
		{
			// inicializar
			var _buffer = new ByteArray();
			// Positions 2 to 5, 20 and 29 to 31 are left false, as in the enable word.
			var _bits = new BitArray(32, false);

			_bits.Set(0, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress);
			_bits.Set(1, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault);

			_bits.Set(6, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot);
			_bits.Set(7, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage);
			_bits.Set(8, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage);
			_bits.Set(9, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL);
			_bits.Set(10, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL);
			_bits.Set(11, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication);
			_bits.Set(12, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation);
			_bits.Set(13, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence);
			_bits.Set(14, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock);

			_bits.Set(15, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot);
			_bits.Set(16, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError);
			_bits.Set(17, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication);
			_bits.Set(18, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError);
			_bits.Set(19, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState);

			_bits.Set(21, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp);
			_bits.Set(22, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp);
			_bits.Set(23, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage);
			_bits.Set(24, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage);
			_bits.Set(25, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent);
			_bits.Set(26, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault);
			_bits.Set(27, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication);
			_bits.Set(28, Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate);

			// Gerar
			byte[] _inv = _bits.FromReverseBitArray();
			_buffer.Add(_inv);

			return _buffer;
		}

		/// <summary>
		/// Writes an output sensor as its function and mode, each converted to UInt16, followed by
		/// PWMTimeBase. The name argument is not used in the body.
		/// </summary>
		private ByteArray OutSensorGetBuffer(OutSensor outSensor, String name)
		{
			// inicializar
			var buffer = new ByteArray();

			// Gravar dados
			buffer.Add(Convert.ToUInt16(outSensor.OutputFunction));
			// Convert.ToUInt16 throws OverflowException for negative values or values above 65535,
			// so an out-of-range function or mode stops the whole buffer build.
			buffer.Add(Convert.ToUInt16(outSensor.OutputMode));
			// PWMTimeBase is added without conversion, so the ByteArray.Add overload and the bytes
			// it writes depend on its declared type.
			buffer.Add(outSensor.PWMTimeBase);

			return buffer;
		}

		/// <summary>
		/// Writes an input sensor record field by field. The order of the Add calls is the record
		/// layout, so moving a call shifts every field after it. The two nested buffers come from
		/// ChConfig_GetBuffer and LineaTable_GetBuffer.
		/// </summary>
		private ByteArray InSensorGetBuffer(InSensor inSensor, String name)
		{
			// inicializar
			var buffer = new ByteArray();
			// A table size of zero is replaced with 1 on the caller's InSensor object itself, not
			// on a copy, so the change outlives this call. The size is only written later, after
			// the table.
			if (inSensor.LineaTableSize == 0)
				inSensor.LineaTableSize = 1;

			// Gravar dados
			buffer.Add(Convert.ToUInt16(inSensor.SensorType));
			buffer.Add(Convert.ToUInt16(inSensor.MeasureType));
			buffer.Add(Convert.ToInt16(inSensor.OffSet));

			// The channel configuration word sits between OffSet and Maximum in the record.
			buffer.Add(ChConfig_GetBuffer(inSensor));

			buffer.Add(Convert.ToInt16(inSensor.Maximum));
			buffer.Add(Convert.ToInt16(inSensor.Minimum));

			// The table always takes the same fixed space whatever LineaTableSize says, because
			// LineaTable_GetBuffer pads or truncates it to IN_SENSOR_SIZE.
			buffer.Add(LineaTable_GetBuffer(inSensor));

			// This is the size after the zero check above, so it is written as at least 1 when it
			// was 0.
			buffer.Add(Convert.ToUInt16(inSensor.LineaTableSize));
			buffer.Add(Convert.ToByte(inSensor.AvrgPoints));
			buffer.Add(Convert.ToByte(inSensor.DeltaPercentSamples));

			buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
			buffer.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
			buffer.Add(Convert.ToUInt16(inSensor.FreqMult));
			buffer.Add(Convert.ToUInt16(inSensor.FreqDiv));
			buffer.Add(Convert.ToUInt16(inSensor.DigitalConfig));

			// The unit, description and short description take fixed widths of 3, 21 and 8 bytes,
			// as set by the second argument of Strings.ToFixedArrayBytes, which keeps the
			// following fields at fixed offsets.
			buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
			buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
			buffer.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));

			buffer.Add(Convert.ToUInt16(inSensor.SensorDivider));
			buffer.Add(Convert.ToInt16(inSensor.DigFilterFc));
			// DigFilterQ is scaled by 100 by dividing by 0.01, and Convert.ToInt16 rounds the
			// quotient to the nearest integer, with ties going to the even value. For example,
			// 0.707 gives 70.7, which is written as 71. Values that scale beyond the Int16 range
			// throw OverflowException.
			buffer.Add(Convert.ToInt16(inSensor.DigFilterQ / 0.01));
			buffer.Add(Convert.ToInt16(inSensor.CalibrationConstant));

			// Vago_01 is added without conversion as the last field of the record.
			buffer.Add(inSensor.Vago_01);

			return buffer;
		}

		/// <summary>
		/// Packs the channel configuration into a 16-bit flag word. Positions 0 to 10 are set and
		/// positions 11 to 15 stay false.
		/// </summary>
		private ByteArray ChConfig_GetBuffer(InSensor inSensor)
		{
			var buffer = new ByteArray();
			// The two-bit fields below are taken from BitArray(byte[]), where index 0 is the least
			// significant bit. Convert.ToByte throws OverflowException for values outside 0 to
			// 255.
			var bits16 = new BitArray(16, false);

			// Manipula a porta ChConfig
			#region ChConfig

			// ChMode   20h 32 - ID_CH_MODE_ENABLED 1
			var bits8 = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });

			// Converter p\ ponteiro
			bits16.Set(0, bits8[1]);
			// ChMode takes its bit 1 at position 0 and its bit 0 at position 1, so the higher bit
			// comes first. A ChMode of 1 gives false at position 0 and true at position 1. Any
			// higher bits of ChMode are dropped.
			bits16.Set(1, bits8[0]);

			// LineaTable_EN  12h 24 - ID_CH_LINEAR_ENABLED 1
			bits16.Set(2, inSensor.ChConfig.LineaTableEnabled);

			// ChOffSet 21h 33 - ID_CH_OFFSET_BITS 3
			bits8 = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
			// ChOffSet is stored the same way in positions 3 and 4, using only its two lowest
			// bits, so a value of 5 (binary 101) is written as binary 01.
			bits16.Set(3, bits8[1]);
			bits16.Set(4, bits8[0]);

			// MaxMin_EN  87h 21
			bits16.Set(5, inSensor.ChConfig.MaxMinEnabled);

			// PercentModeEn  88h 22 - ID_CH_PERCENT 1
			bits16.Set(6, inSensor.ChConfig.PercentMode);

			// pu_En  c1h 193
			bits16.Set(7, inSensor.ChConfig.PuSel);

			// DigitalInverted  c2h 194 - ID_CH_DIG_ACTIVE_LOW 1
			bits16.Set(8, inSensor.ChConfig.DigitalInverted);

			// DigitalFilter_EN  c3h 195 - ID_CH_DIG_FILTER_EN 1
			bits16.Set(9, inSensor.ChConfig.DigitalFilter_EN);

			// Calibrated  c4h 196 - ID_CH_CAL_ENABLED 1
			bits16.Set(10, inSensor.ChConfig.Calibrated);

			// Converter p\ ponteiro
			var by = bits16.FromReverseBitArray();
			// The result is a single flag word with no other fields, and InSensorGetBuffer embeds
			// it as such.
			buffer.Add(by);
			#endregion ChConfig

			return buffer;
		}

		/// <summary>
		/// Writes the linearisation table as two separate blocks: first all tensions as UInt16,
		/// then all values as Int16. The entries are not interleaved.
		/// </summary>
		private ByteArray LineaTable_GetBuffer(InSensor inSensor)
		{
			var buffer = new ByteArray();

			#region LineaTable
			//Preenche a lista de tensoes para o envio
			var values = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();

			//Preenche a lista de dados para o envio
			var data = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();

			// Array.Resize pads a shorter table with zeros and cuts a longer one down to
			// IN_SENSOR_SIZE. Both blocks therefore always have that length, and entries past it
			// are dropped without error. Convert.ToUInt16 above throws for negative tensions.
			Array.Resize(ref values, InSensorLineaTable.IN_SENSOR_SIZE);
			Array.Resize(ref data, InSensorLineaTable.IN_SENSOR_SIZE);

			//Adiciona os vetores no buffer
			buffer.Add(values);
			// Data follows the whole tension block, so a value's offset is IN_SENSOR_SIZE entries
			// after its matching tension.
			buffer.Add(data);
			#endregion LineaTable

			return buffer;
		}

		/// <summary>
		/// Writes the interface block: the flag word first, then 16-bit settings, then every entry
		/// of DashItems in array order, then the demo time, fuel-flow unit text, dash quantity and
		/// unit selections. Each Convert.ToInt16 throws OverflowException if its setting is out of
		/// the Int16 range.
		/// </summary>
		private ByteArray InterfaceGetBuffer()
		{
			// inicializar
			var buffer = new ByteArray();

			// Flags
			buffer.Add(InterfaceFlags_GetBuffer());

			// Gravar dados

			//01h 00T - ID_FRIENDLY_BUZ_VOLUME 5
			buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));

			//02h 01RW - ID_WARNING_BUZ_VOLUME 5
			buffer.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));

			//03h 03RW - ID_DAY_BACKLIGHT 8
			buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));

			//04h 04RW - ID_NIGHT_BACKLIGHT 8
			buffer.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));

			//07h 07RW - ID_UNIT_PRESS 2 - Kpa[0], psi[1], atm[[100] (decimal), ATM[101](inteiro), bar[4], Mbar[5], Hg[6], Hpa[7], Torr[8]
			buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));

			//08h 05RW - ID_UNIT_TEMP 2
			buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));

			//09h 06RW - ID_UNIT_LAMBDA 2
			buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));

			//0Ah 08 - ID_UNIT_SPEED 2 km/h/ mph/
			buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));

			//0Bh 11 - ID_DASH_START_SCREEN 3
			buffer.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));

			//0Ch 13 - ID_DASH_RPM_LIMIT 3
			buffer.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

			//Dash items de 0x20 a 2Fh
			for (var i = 0; i < Ajuste.Interface.DashItems.Length; i++)
				buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

			// DemoTime comes after all the dash items, so its offset depends on how many entries
			// DashItems has.
			buffer.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));

			//Gravando nomes de unidades de consumo
			buffer.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));

			//Gravando na EEPROM as unidades e a quantidade de DashItems
			buffer.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
			// Dash_Qtty, written just above, is taken from the settings as it is and is not
			// computed from DashItems.Length here.
			buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitFlow));
			buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitCapacity));
			buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitPower));
			buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitTorque));
			buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitConsumption));
			buffer.Add(Convert.ToInt16(Ajuste.Interface.UnitDensity));

			return buffer;
		}

		/// <summary>
		/// Builds the 32-bit interface flag word from single booleans and from multi-bit fields
		/// written highest bit first. Positions 2, 3 and 23 to 31 are never set and stay false.
		/// </summary>
		private ByteArray InterfaceFlags_GetBuffer()
		{
			// inicializar
			var buffer = new ByteArray();

			#region InterfaceFlags
			//Resetando as flags
			var _bits = new BitArray(32, false);

			// B0 BuzzerMode
			var _bits16 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });

			// BuzzerMode is converted through BitArray(int[]), whose index 0 is the least
			// significant bit, so bit 1 goes to position 0 and bit 0 to position 1. A BuzzerMode
			// of 2 gives true, then false. Higher bits are dropped.
			_bits.Set(0, _bits16[1]);
			_bits.Set(1, _bits16[0]);

			_bits.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
			_bits.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
			_bits.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
			_bits.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
			_bits.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);

			_bits16 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });

			// BackLightMode uses its low three bits at positions 9 to 11, highest first. A value
			// of 3 (binary 011) gives false, true, true.
			_bits.Set(9, _bits16[2]);
			_bits.Set(10, _bits16[1]);
			_bits.Set(11, _bits16[0]);


			_bits.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
			_bits.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

			// DragGame_Mode          3
			_bits.Set(14, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 2));
			// DragGame_Mode takes three bits through BitMisc.GetBit, bit 2 at position 14 down to
			// bit 0 at 16, in the same highest-first order as the BitArray-based fields.
			_bits.Set(15, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 1));
			_bits.Set(16, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.DragGame_Mode, 0));

			//17 Scr1 Gauge on 2nd push  n.v   1
			_bits.Set(17, Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep);

			//18 Main Bar n.v   1
			_bits.Set(18, Ajuste.Interface.InterfaceFlags.Dash_MainBar);

			//19 Screen on recharge n.v   1
			_bits.Set(19, Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge);

			//20 Dash Screen On Recharge n.v   2
			_bits.Set(20, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx, 1));
			// Dash_ScrOnRechargeIdx is a two-bit index. Bit 1 goes to position 20 and bit 0 to
			// position 21, so an index of 1 gives false, true.
			_bits.Set(21, BitMisc.GetBit(Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx, 0));

			//22 Lock on charge n.v   1
			_bits.Set(22, Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge);

			//Converter p\ ponteiro
			var inv = _bits.FromReverseBitArray();
			// Only these bytes represent the flags, and InterfaceGetBuffer writes them before any
			// other interface field.
			buffer.Add(inv);
			#endregion

			return buffer;
		}

		/// <summary>
		/// Writes one dash item as eleven 16-bit values in a fixed order. Row, column and the
		/// display, alarm and caution limits are signed, while the component type, item and alarm
		/// type are unsigned. Both InterfaceGetBuffer and DashSecondary_1_GetBuffer depend on this
		/// layout.
		/// </summary>
		private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
		{
			// inicializar
			var _buffer = new ByteArray();


			{
				_buffer.Add(Convert.ToInt16(interfaceDashItem.Row));
				_buffer.Add(Convert.ToInt16(interfaceDashItem.Column));
				_buffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
				_buffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
				// A zero UInt16 is always written in the fifth slot, so the fields after it stay
				// at their offsets whatever the item holds.
				_buffer.Add(Convert.ToUInt16(0)); //Reserved
				_buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
				_buffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
				_buffer.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
				_buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
				_buffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
				_buffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));
			}

			return _buffer;
		}

		/// <summary>
		/// Writes every entry of DashItems_Secondary_1 one after another using the same per-item
		/// layout as the main dash items, with no count or header before them.
		/// </summary>
		private ByteArray DashSecondary_1_GetBuffer()
		{
			// inicializar
			var _buffer = new ByteArray();

			// Any exception from DashItem_GetBuffer, such as an OverflowException from one of its
			// Convert calls, leaves the method without returning a partial buffer.
			try
			{
				//Dash items de 0x20 a 2Fh
				for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
					_buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
			}
			catch (Exception ex)
			{
				// The caught exception object is thrown again, so callers receive the same
				// exception type that the item conversion raised.
				throw ex;
			}

			return _buffer;
		}
	}
}
