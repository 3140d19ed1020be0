/*
 * Decodes raw configuration buffers into the in-memory adjustment model. EV auxiliary-output and
 * alert bitfields go into Ajuste.Config, sensor channel records into InSensor and OutSensor
 * objects, and the dashboard block into Ajuste.Interface. The bitfield methods turn their bytes
 * into a bit sequence with ToReverseBitArray, check its length, and then copy single bits or small
 * bit groups into flags and enums. The record methods walk the buffer with one running index
 * passed by ref, so the reads must follow the byte layout in order. Each nested record gets a
 * SubArrayFromRefIdx slice that also moves the parent's index past it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_180 : IConverter
	{

        /// <summary>
        /// Maps bits of the EV auxiliary-output word onto Ajuste.Config.EV_AuxOutFlags1. Only bits
        /// 0 to 27 are read; any higher bits in the checked 64 are ignored.
        /// </summary>
        private void EV_AuxOutFlags1_SetData(ByteArray buffer)
		{
			var bitArray = buffer.ToArray().ToReverseBitArray();
			// The length check comes before any assignment, so a short buffer throws and leaves
			// every flag as it was.
			if (bitArray.Count < 64) throw new InvalidOperationException("Buffer de tamanho inválido.");

			Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput = bitArray[00];
			Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output = bitArray[01];
			Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput = bitArray[02];
			Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput = bitArray[03];
			Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput = bitArray[04];
			Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput = bitArray[05];
			Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput = bitArray[06];
			Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput = bitArray[07];
			Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput = bitArray[08];
			Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput = bitArray[09];
			Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump = bitArray[10];
			Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN = bitArray[11];
			Ajuste.Config.EV_AuxOutFlags1.Signalization_EN = bitArray[12];
			Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN = bitArray[13];
			Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS = bitArray[14];
			Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG = bitArray[15];
			Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput = bitArray[16];
			Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput = bitArray[17];
			Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput = bitArray[18];
			Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN = bitArray[19];
			Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN = bitArray[20];
			Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN = bitArray[21];
			Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN = bitArray[22];
			Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN = bitArray[23];
			Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN = bitArray[24];
			// EV_InverterOnMode is the one multi-bit field here. It passes bit 26 before bit 25 to
			// BitsToInt, so swapping the two changes the decoded mode.
			Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode = BitMisc.BitsToInt(new[] { bitArray[26], bitArray[25] });
			Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv = bitArray[27];
		}

        /// <summary>
        /// Fills the per-alert enable flags, one bit per alert. The bit positions match
        /// EV_AlertOutputEnable_SetData, so a layout change must be made in both methods.
        /// </summary>
        private void EV_AlertEnable_SetData(ByteArray buffer)
		{
			var bitArray = buffer.ToArray().ToReverseBitArray();
			if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
	
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress = bitArray[00];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault = bitArray[01];
			// Bits 2 to 5 are not read, so the BMS flags start at bit 6.
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot = bitArray[06];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage = bitArray[07];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage = bitArray[08];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL = bitArray[09];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL = bitArray[10];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication = bitArray[11];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation = bitArray[12];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence = bitArray[13];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock = bitArray[14];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot = bitArray[15];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError = bitArray[16];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication = bitArray[17];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError = bitArray[18];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState = bitArray[19];
			// Bit 20 is skipped between the OBC and inverter alerts.
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp = bitArray[21];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp = bitArray[22];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage = bitArray[23];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage = bitArray[24];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent = bitArray[25];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault = bitArray[26];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication = bitArray[27];
			Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate = bitArray[28];
		}

        /// <summary>
        /// Decodes a three-bit action code for each alert into EV_AlertTypeEnum. The positions
        /// differ from the enable/output layout because each alert takes three bits and the table
        /// has gaps.
        /// </summary>
        private void EV_AlertAction_SetData(ByteArray buffer)
		{
			var idx = 0;
			// Only the first AlertActionsFlagsType.SIZE_BYTES bytes are converted, so any trailing
			// bytes in the buffer never reach the bit array. The length check then runs on that
			// slice, not on the whole buffer.
			var bitArray = buffer.SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES).ToArray().ToReverseBitArray();
			if (bitArray.Count < 96) throw new InvalidOperationException("Buffer de tamanho inválido.");

			// Each group lists its highest index first, e.g. bits 2, 1, 0 for
			// EV_BrakeBoostHiPress. Every later group keeps that order.
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress = new[] { bitArray.Get(02), bitArray.Get(01), bitArray.Get(00) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault = new[] { bitArray.Get(05), bitArray.Get(04), bitArray.Get(03) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			// Bits 6 to 11 are unused, so the BMS groups start at bit 12.
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot = new[] { bitArray.Get(14), bitArray.Get(13), bitArray.Get(12) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage = new[] { bitArray.Get(17), bitArray.Get(16), bitArray.Get(15) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage = new[] { bitArray.Get(20), bitArray.Get(19), bitArray.Get(18) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL = new[] { bitArray.Get(23), bitArray.Get(22), bitArray.Get(21) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL = new[] { bitArray.Get(26), bitArray.Get(25), bitArray.Get(24) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication = new[] { bitArray.Get(29), bitArray.Get(28), bitArray.Get(27) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			// Bits 30 and 31 are skipped, so EV_BMS_Isolation starts at bit 32 rather than 30.
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation = new[] { bitArray.Get(34), bitArray.Get(33), bitArray.Get(32) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence = new[] { bitArray.Get(37), bitArray.Get(36), bitArray.Get(35) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock = new[] { bitArray.Get(40), bitArray.Get(39), bitArray.Get(38) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot = new[] { bitArray.Get(43), bitArray.Get(42), bitArray.Get(41) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError = new[] { bitArray.Get(46), bitArray.Get(45), bitArray.Get(44) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication = new[] { bitArray.Get(49), bitArray.Get(48), bitArray.Get(47) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError = new[] { bitArray.Get(52), bitArray.Get(51), bitArray.Get(50) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState = new[] { bitArray.Get(55), bitArray.Get(54), bitArray.Get(53) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			// Bits 56 to 58 are skipped before the first inverter group.
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp = new[] { bitArray.Get(61), bitArray.Get(60), bitArray.Get(59) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			// Bits 62 and 63 are skipped, so EV_Inverter_OverTemp starts at bit 64. The last
			// group, EV_Inverter_Derate, ends at bit 84, which is inside the 96 bits the length
			// check requires.
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp = new[] { bitArray.Get(66), bitArray.Get(65), bitArray.Get(64) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage = new[] { bitArray.Get(69), bitArray.Get(68), bitArray.Get(67) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage = new[] { bitArray.Get(72), bitArray.Get(71), bitArray.Get(70) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent = new[] { bitArray.Get(75), bitArray.Get(74), bitArray.Get(73) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault = new[] { bitArray.Get(78), bitArray.Get(77), bitArray.Get(76) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication = new[] { bitArray.Get(81), bitArray.Get(80), bitArray.Get(79) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
			Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate = new[] { bitArray.Get(84), bitArray.Get(83), bitArray.Get(82) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
		}

        /// <summary>
        /// Same bit-to-alert mapping as EV_AlertEnable_SetData, but it writes EV_AlertOutputFlags.
        /// </summary>
        private void EV_AlertOutputEnable_SetData(ByteArray buffer)
		{
			var bitArray = buffer.ToArray().ToReverseBitArray();
			if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
			
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress = bitArray[00];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault = bitArray[01];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot = bitArray[06];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage = bitArray[07];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage = bitArray[08];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL = bitArray[09];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL = bitArray[10];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication = bitArray[11];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation = bitArray[12];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence = bitArray[13];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock = bitArray[14];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot = bitArray[15];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError = bitArray[16];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication = bitArray[17];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError = bitArray[18];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState = bitArray[19];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp = bitArray[21];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp = bitArray[22];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage = bitArray[23];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage = bitArray[24];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent = bitArray[25];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault = bitArray[26];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication = bitArray[27];
			Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate = bitArray[28];
		}

        /// <summary>
        /// Reads an 8-byte output-channel record in order: a 16-bit function code, a 16-bit mode
        /// code, then a 32-bit PWM time base.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
		{
			try
			{
				var idx = 0;
				// The raw unsigned code is widened to int for TryParseEnum, and the property's
				// current value is passed along with it.
				outSensor.OutputFunction = ((int)buffer.ToUShort(ref idx)).TryParseEnum<OutSensor.OutputFunctionEnum>(outSensor.OutputFunction);
				outSensor.OutputMode = ((int)buffer.ToUShort(ref idx)).TryParseEnum<OutSensor.OutputModeEnum>(outSensor.OutputMode);
				outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
			}
			catch (Exception e)
			{
				throw e;
			}
		}
        
        /// <summary>
        /// Decodes one input-sensor record of 196 bytes. Each 16-bit read moves idx by two, and the
        /// single-byte fields move it by one, so the field order below is the wire layout.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
		{
			try
			{
				var idx = 0;
				inSensor.SensorType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.SensorTypeEnum>(inSensor.SensorType);
				inSensor.MeasureType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(inSensor.MeasureType);
				inSensor.OffSet = buffer.ToShort(ref idx);
                
				// Bytes 6 and 7 hold the channel-config bitfield. The slice moves idx past them,
				// so Maximum is read from byte 8.
				ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));

				inSensor.Maximum = buffer.ToShort(ref idx);
				inSensor.Minimum = buffer.ToShort(ref idx);

                // Bytes 12 to 139 hold the linearisation table, which LineaTable_SetData decodes
                // from its own 128-byte slice.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));

				// LineaTableSize is read after the table has been filled, so the table always gets
				// its full fixed number of entries whatever this value says.
				inSensor.LineaTableSize = buffer.ToShort(ref idx);
				// AvrgPoints and DeltaPercentSamples are single bytes at offsets 142 and 143, the
				// only one-byte numeric fields in the record.
				inSensor.AvrgPoints = buffer[idx++];
				inSensor.DeltaPercentSamples = buffer[idx++];
				inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
				inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
				inSensor.FreqMult = buffer.ToUShort(ref idx);
				inSensor.FreqDiv = buffer.ToUShort(ref idx);
				inSensor.DigitalConfig = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.DigitalConfigEnum>(inSensor.DigitalConfig);
				// The text fields have fixed widths of 3, 21 and 8 bytes, at offsets 154, 157 and
				// 178. Every NUL character is removed, so "V\0\0" becomes "V".
				inSensor.SensorUnit = buffer.SubArrayFromRefIdx(ref idx, 3).ToArray().GetString().Replace("\0", "");
				inSensor.SensorDescription = buffer.SubArrayFromRefIdx(ref idx, 21).ToArray().GetString().Replace("\0", "");
				inSensor.SensorShortDesc = buffer.SubArrayFromRefIdx(ref idx, 8).ToArray().GetString().Replace("\0", "");
				inSensor.SensorDivider = buffer.ToUShort(ref idx);
				inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
				// The Q factor is stored in hundredths, so a raw value of 150 becomes 1.5. Fc and
				// the calibration constant are taken unscaled.
				inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
				inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));
				inSensor.Vago_01 = buffer.ToUShort(ref idx);
				// The zero check runs only after the whole record is parsed. A stored divider of 0
				// is replaced with 1 and never reaches the model.
				if (inSensor.SensorDivider == 0)
					inSensor.SensorDivider = 1;
			}
			catch (Exception e)
			{
				throw e;
			}
		}
        
        /// <summary>
        /// Decodes the 16-bit channel-config word. Bits 0 to 10 are used and bits 11 to 15 are
        /// ignored.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
		{
			var bitArray = buffer.ToArray().ToReverseBitArray();
			if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

			var intValCh = new byte[1];
			// A BitArray built from bools puts its first element in the lowest bit of the output
			// byte. Bit 1 therefore has weight 1 and bit 0 weight 2. For example, bit0 = true and
			// bit1 = false gives mode 2.
			new BitArray(new[] { bitArray.Get(1), bitArray.Get(0) }).CopyTo(intValCh, 0);
			inSensor.ChConfig.ChMode = ((int)intValCh[0]).TryParseEnum<ChConfigFlagsType.ChModeEnum>(inSensor.ChConfig.ChMode);

			inSensor.ChConfig.LineaTableEnabled = bitArray[2];

			var intValSens = new byte[1];
			// ChOffSet uses the same two-bit packing, with bit 4 as the low bit and bit 3 as the
			// high bit.
			new BitArray(new[] { bitArray.Get(4), bitArray.Get(3) }).CopyTo(intValSens, 0);
			inSensor.ChConfig.ChOffSet = ((int)intValSens[0]).TryParseEnum<ChConfigFlagsType.ChOffSetEnum>(inSensor.ChConfig.ChOffSet);

			inSensor.ChConfig.MaxMinEnabled = bitArray[5];
			inSensor.ChConfig.PercentMode = bitArray[6];
			inSensor.ChConfig.PuSel = bitArray[7];
			inSensor.ChConfig.DigitalInverted = bitArray[8];
			inSensor.ChConfig.DigitalFilter_EN = bitArray[9];
			inSensor.ChConfig.Calibrated = bitArray[10];
		}
        
        /// <summary>
        /// Rebuilds the linearisation table from its slice. All abscissas are stored first as
        /// unsigned 16-bit values, then all ordinates as signed 16-bit values.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
		{
			// The list is cleared first, so repeated decodes replace the table instead of
			// appending to it.
			inSensor.LineaTable.Tabela.Clear();

			var idxAssciss = 0;
			var assciss = new List<double>();
			for (var i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
			{
				// One index runs through both loops. After IN_SENSOR_SIZE abscissas it already
				// points at the first ordinate, so the 128-byte slice must hold 4 × IN_SENSOR_SIZE
				// bytes.
				assciss.Add(Convert.ToDouble(buffer.ToUShort(ref idxAssciss)));
			}

			for (var i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
			{
				// Entry i pairs abscissa i with ordinate i. The layout is two parallel arrays, not
				// interleaved pairs.
				var lItem = new InSensorLineaItem(assciss[i], buffer.ToShort(ref idxAssciss));
				inSensor.LineaTable.Tabela.Add(lItem);
			}
		}

        /// <summary>
        /// Decodes the dashboard/interface block into Ajuste.Interface in wire order. It reads a
        /// 4-byte flag field, ten 16-bit settings, the dash items, the demo time, a 4-byte text
        /// unit and seven unit codes.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
		{
			try
			{
				var idx = 0;
				// Bytes 0 to 3 go to InterfaceFlags_SetData, and the first volume setting is read
				// at byte 4.
				InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

				// The ten settings from BuzzerVolume_Interface to DashRPM_BarLimit take bytes 4 to
				// 23, so the dash items start at byte 24.
				Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref idx);
				Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref idx);
				Ajuste.Interface.BackLight_Day = buffer.ToShort(ref idx);
				Ajuste.Interface.BackLight_Night = buffer.ToShort(ref idx);
				Ajuste.Interface.UnitPress = buffer.ToShort(ref idx);
				Ajuste.Interface.UnitTemp = buffer.ToShort(ref idx);
				Ajuste.Interface.UnitLambda = buffer.ToShort(ref idx);
				Ajuste.Interface.UnitSpeed = buffer.ToShort(ref idx);
				Ajuste.Interface.StartScreen = buffer.ToShort(ref idx);
				Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref idx);
				// The number of items read comes from the existing DashItems array length, not
				// from the buffer. Each item takes exactly InterfaceDashItem.SIZE_BYTES bytes,
				// whatever DashItem_SetData reads from it.
				for (var i = 0; i < Ajuste.Interface.DashItems.Length; i++)
				{
					DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
				}
				Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
				// The fuel-flow unit is a fixed 4-byte text field with every NUL removed, read
				// just after DemoTime.
				Ajuste.Interface.FuelFlowUnit = buffer.SubArrayFromRefIdx(ref idx, 4).ToArray().GetString().Replace("\0", "");
				// Dash_Qtty is read only after all dash items have been decoded, so it does not
				// change how many items the loop above processes.
				Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idx);
				Ajuste.Interface.UnitFlow = buffer.ToShort(ref idx);
				Ajuste.Interface.UnitCapacity = buffer.ToShort(ref idx);
				Ajuste.Interface.UnitPower = buffer.ToShort(ref idx);
				Ajuste.Interface.UnitTorque = buffer.ToShort(ref idx);
				Ajuste.Interface.UnitConsumption = buffer.ToShort(ref idx);
				Ajuste.Interface.UnitDensity = buffer.ToShort(ref idx);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

        /// <summary>
        /// Decodes one dash item. Eleven 16-bit fields at offsets 0 to 20 take the first 22 bytes
        /// of the item's slice.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
		{
			var idx = 0;
			interfaceDashItem.Row = buffer.ToShort(ref idx);
			interfaceDashItem.Column = buffer.ToShort(ref idx);
			// The enum-typed fields are read as unsigned codes. The plain numeric fields are read
			// as signed shorts.
			interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.ComponentTypeEnum>(interfaceDashItem.ComponentType);
			interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.DashItemsEnum>(interfaceDashItem.DashItem);
			// The field at bytes 8 and 9 is read into a local and not stored. The read still moves
			// idx, so ExibMin comes from byte 10.
			var sensorIdx = buffer.ToShort(ref idx);
			interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
			interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
			interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.AlarmTypeEnum>(interfaceDashItem.AlarmType);
			interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
			interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
			interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
		}
    }
}
