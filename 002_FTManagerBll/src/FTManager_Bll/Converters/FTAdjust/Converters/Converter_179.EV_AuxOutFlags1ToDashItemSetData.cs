/*
 * Decodes fixed-layout byte buffers into the settings objects under Ajuste: auxiliary-output and
 * alert flag words, input and output sensor definitions, and the dash interface layout. The flag
 * decoders expand the buffer through BitMisc.ToReverseBitArray and check a minimum bit count
 * before writing anything. They then copy single bits, or groups of two or three bits, into
 * properties. The sensor and interface decoders walk the buffer with an int cursor passed by ref,
 * so each read advances it. They hand fixed-size slices to helpers that restart at offset 0 within
 * their own slice, so the order of reads must match the byte layout exactly.
 */
using FTManager_Bll.Converters.FTAdjust.Converters;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {

        #region Config
        /// <summary>
        /// Copies bits 0–27 of the auxiliary output flag word into EV_AuxOutFlags1. Bit positions
        /// are indexes into the array returned by BitMisc.ToReverseBitArray, not raw BitArray byte
        /// order. Bits 28 and above pass the length check but are never read.
        /// </summary>
        private void EV_AuxOutFlags1_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(BitMisc.ToReverseBitArray(buffer.ToArray()));

            // The check runs before any assignment, so a short buffer throws and leaves
            // EV_AuxOutFlags1 exactly as it was, with no half-updated state.
            if (bits.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput = bits[0];
            Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output = bits[1];
            Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput = bits[2];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput = bits[3];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput = bits[4];
            Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput = bits[5];
            Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput = bits[6];
            Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput = bits[7];
            Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput = bits[8];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput = bits[9];
            Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump = bits[10];
            Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN = bits[11];
            Ajuste.Config.EV_AuxOutFlags1.Signalization_EN = bits[12];
            Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN = bits[13];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS = bits[14];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG = bits[15];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput = bits[16];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput = bits[17];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput = bits[18];
            Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN = bits[19];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN = bits[20];
            Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN = bits[21];
            Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN = bits[22];
            Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN = bits[23];
            Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN = bits[24];
            // Two-bit field at positions 25–26, passed with bit 26 first. Swapping the array
            // elements changes the weight each bit gets in BitMisc.BitsToInt, so the order must
            // stay as written.
            Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode = BitMisc.BitsToInt(new bool[] { bits[26], bits[25] });
            Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv = bits[27];
        }
        /// <summary>
        /// One enable bit per alert. Positions 2–5 and 20 are skipped. The same positions are used
        /// by EV_AlertOutputEnable_SetData and, three bits wide, by EV_AlertAction_SetData, so a
        /// layout change must be made in all three methods.
        /// </summary>
        private void EV_AlertEnable_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(BitMisc.ToReverseBitArray(buffer.ToArray()));

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The brake-boost alerts occupy bits 0–1; the BMS group starts at bit 6.
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress = bits[0];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault = bits[1];

            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot = bits[6];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage = bits[7];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage = bits[8];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL = bits[9];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL = bits[10];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication = bits[11];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation = bits[12];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence = bits[13];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock = bits[14];

            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot = bits[15];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError = bits[16];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication = bits[17];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError = bits[18];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState = bits[19];

            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp = bits[21];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp = bits[22];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage = bits[23];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage = bits[24];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent = bits[25];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault = bits[26];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication = bits[27];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate = bits[28];
        }
        /// <summary>
        /// Decodes a three-bit action code per alert. Each code is the next three consecutive
        /// positions, passed highest index first. For example, EV_BrakeBoostHiPress gets {bit 2,
        /// bit 1, bit 0}, and the next alert starts at bit 3.
        /// </summary>
        private void EV_AlertAction_SetData(ByteArray buffer)
        {
            int index = 0;
            // Only the first AlertActionsFlagsType.SIZE_BYTES bytes of the buffer are expanded;
            // any extra bytes are ignored.
            BitArray bits = new BitArray(BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, AlertActionsFlagsType.SIZE_BYTES).ToArray()));

            // The count is taken on the slice, not the whole buffer, so SIZE_BYTES must yield at
            // least 96 bits. The highest position read is 84.
            if (bits.Count < 96)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress = new bool[] { bits.Get(2), bits.Get(1), bits.Get(0) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault = new bool[] { bits.Get(5), bits.Get(4), bits.Get(3) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            // Positions 6–11 are skipped, leaving two unused three-bit slots after the brake-boost
            // pair.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot = new bool[] { bits.Get(14), bits.Get(13), bits.Get(12) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage = new bool[] { bits.Get(17), bits.Get(16), bits.Get(15) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage = new bool[] { bits.Get(20), bits.Get(19), bits.Get(18) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL = new bool[] { bits.Get(23), bits.Get(22), bits.Get(21) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL = new bool[] { bits.Get(26), bits.Get(25), bits.Get(24) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication = new bool[] { bits.Get(29), bits.Get(28), bits.Get(27) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // The BMS group jumps from 29 to 32, leaving bits 30–31 unread, so the later triples
            // no longer line up with multiples of three from 0.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation = new bool[] { bits.Get(34), bits.Get(33), bits.Get(32) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence = new bool[] { bits.Get(37), bits.Get(36), bits.Get(35) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock = new bool[] { bits.Get(40), bits.Get(39), bits.Get(38) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot = new bool[] { bits.Get(43), bits.Get(42), bits.Get(41) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError = new bool[] { bits.Get(46), bits.Get(45), bits.Get(44) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication = new bool[] { bits.Get(49), bits.Get(48), bits.Get(47) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError = new bool[] { bits.Get(52), bits.Get(51), bits.Get(50) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState = new bool[] { bits.Get(55), bits.Get(54), bits.Get(53) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            // The OBC group ends at 55; 56–58 are skipped before the inverter group.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp = new bool[] { bits.Get(61), bits.Get(60), bits.Get(59) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // Positions 62–63 are skipped, and the sequence resumes at 64.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp = new bool[] { bits.Get(66), bits.Get(65), bits.Get(64) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage = new bool[] { bits.Get(69), bits.Get(68), bits.Get(67) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage = new bool[] { bits.Get(72), bits.Get(71), bits.Get(70) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent = new bool[] { bits.Get(75), bits.Get(74), bits.Get(73) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault = new bool[] { bits.Get(78), bits.Get(77), bits.Get(76) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication = new bool[] { bits.Get(81), bits.Get(80), bits.Get(79) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate = new bool[] { bits.Get(84), bits.Get(83), bits.Get(82) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        }
        /// <summary>
        /// Mirrors EV_AlertEnable_SetData bit for bit but writes EV_AlertOutputFlags. The bit
        /// positions must stay identical in both methods.
        /// </summary>
        private void EV_AlertOutputEnable_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(BitMisc.ToReverseBitArray(buffer.ToArray()));

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress = bits[0];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault = bits[1];

            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot = bits[6];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage = bits[7];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage = bits[8];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL = bits[9];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL = bits[10];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication = bits[11];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation = bits[12];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence = bits[13];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock = bits[14];

            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot = bits[15];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError = bits[16];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication = bits[17];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError = bits[18];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState = bits[19];

            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp = bits[21];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp = bits[22];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage = bits[23];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage = bits[24];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent = bits[25];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault = bits[26];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication = bits[27];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate = bits[28];
        }
        #endregion

        #region IOSensors
        /// <summary>
        /// Reads three fields in sequence: OutputFunction (ushort), OutputMode (ushort) and
        /// PWMTimeBase (Int32), eight bytes in all. They start at offset 0 of the given buffer.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int index = 0;


                // The raw ushort is widened to int and parsed as the enum. The property's current
                // value is passed to TryParseEnum alongside it.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref index)).TryParseEnum<OutSensor.OutputFunctionEnum>(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref index)).TryParseEnum<OutSensor.OutputModeEnum>(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref index);

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Decodes one input-sensor record of 196 bytes. Offsets are: types 0–3, OffSet 4, ChConfig
        /// 6, Maximum 8, Minimum 10, table 12–139, LineaTableSize 140, then AvrgPoints 142 and
        /// DeltaPercentSamples 143. Triggers and frequency fields follow at 144–151, DigitalConfig
        /// at 152, and text at 154–185. SensorDivider, the filter values and CalibrationConstant
        /// follow at 186–193, ending with Vago_01 at 194.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int index = 0;


                inSensor.SensorType = ((int)buffer.ToUShort(ref index)).TryParseEnum<InSensor.SensorTypeEnum>(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref index)).TryParseEnum<InSensor.MeasureTypeEnum>(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref index);
                // The two channel-configuration bytes are decoded as a bit field, and the cursor
                // moves past them here.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref index, 2));
                inSensor.Maximum = buffer.ToShort(ref index);
                inSensor.Minimum = buffer.ToShort(ref index);
                // The 128-byte slice holds four bytes per table entry (one ushort plus one short),
                // so it covers at most 32 entries.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref index, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref index);
                // These two fields are single bytes read through the indexer, so the cursor
                // advances by one each time instead of two.
                inSensor.AvrgPoints = buffer[index++];
                inSensor.DeltaPercentSamples = buffer[index++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref index);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref index);
                inSensor.FreqMult = buffer.ToUShort(ref index);
                inSensor.FreqDiv = buffer.ToUShort(ref index);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref index)).TryParseEnum<InSensor.DigitalConfigEnum>(inSensor.DigitalConfig);
                // The text fields are fixed width at 3, 21 and 8 bytes. Replace strips every NUL,
                // including embedded ones, not only trailing padding.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref index);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref index));
                // The filter Q is stored in hundredths: a raw value of 70 becomes 0.70.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref index)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref index));
                inSensor.Vago_01 = buffer.ToUShort(ref index);

                // A divider of 0 read from the buffer is stored as 1; any other value, e.g. 10, is
                // kept. This runs only if every read above succeeded.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Decodes the 16-bit channel-configuration word. Bits 0–10 are used and bits 11–15 are
        /// ignored.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray bits = new BitArray(BitMisc.ToReverseBitArray(buffer.ToArray()));

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] chModeValue = new byte[1];
            // BitArray.CopyTo packs element 0 into the least significant bit, so bit 1 carries
            // weight 1 and bit 0 carries weight 2. For example, bit 1 false and bit 0 true gives
            // 2.
            new BitArray(new bool[] { bits.Get(1), bits.Get(0) }).CopyTo(chModeValue, 0);

            inSensor.ChConfig.ChMode = ((int)chModeValue[0]).TryParseEnum<ChConfigFlagsType.ChModeEnum>(inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = bits[2];

            byte[] chOffSetValue = new byte[1];
            // Same packing for the offset field: bit 4 has weight 1 and bit 3 has weight 2, so bit
            // 4 true and bit 3 false gives 1.
            new BitArray(new bool[] { bits.Get(4), bits.Get(3) }).CopyTo(chOffSetValue, 0);

            inSensor.ChConfig.ChOffSet = ((int)chOffSetValue[0]).TryParseEnum<ChConfigFlagsType.ChOffSetEnum>(inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];
        }
        /// <summary>
        /// Rebuilds the linearization table from scratch. The slice stores all first values, then
        /// all second values, rather than interleaved pairs. Entry i's first value is at offset 2*i
        /// and its second at 2*IN_SENSOR_SIZE + 2*i.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first keeps a repeated decode from appending a second copy of the entries.
            inSensor.LineaTable.Tabela.Clear();

            int index = 0;

            List<double> vars = new List<double>();

            // The first pass reads the unsigned column into vars because the signed column only
            // starts after all of these values.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                vars.Add(Convert.ToDouble(buffer.ToUShort(ref index)));
            }

            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // The second pass pairs each stored unsigned value with a signed short read from
                // the second half of the slice.
                InSensorLineaItem item = new InSensorLineaItem(vars[i], buffer.ToShort(ref index));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }
        #endregion

        #region Interface
        /// <summary>
        /// Decodes the interface block. It starts with four flag bytes, then ten shorts (offsets
        /// 4–23). Next come one slice per dash item, DemoTime, a four-byte unit string and seven
        /// more shorts. The total length is 44 bytes plus the dash-item count times
        /// InterfaceDashItem.SIZE_BYTES.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int index = 0;
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref index);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref index);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref index);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref index);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref index);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref index);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref index);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref index);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref index);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref index);

                // The number of dash items read comes from the existing DashItems array length,
                // not from Dash_Qtty, which is read later. The buffer must contain a slice for
                // every array slot.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    // Each slot gets its own slice, so the cursor advances by SIZE_BYTES even if
                    // DashItem_SetData reads fewer bytes.
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref index, InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime = buffer.ToShort(ref index);
                // This four-byte field is padded with NULs, which are removed as in the sensor
                // text fields.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref index, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref index);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref index);
                Ajuste.Interface.UnitCapacity = buffer.ToShort(ref index);
                Ajuste.Interface.UnitPower = buffer.ToShort(ref index);
                Ajuste.Interface.UnitTorque = buffer.ToShort(ref index);
                Ajuste.Interface.UnitConsumption = buffer.ToShort(ref index);
                Ajuste.Interface.UnitDensity = buffer.ToShort(ref index);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Reads eleven 16-bit values (22 bytes) from the start of its slice. Offsets are: Row 0,
        /// Column 2, ComponentType 4, DashItem 6, the font value 8, ExibMin 10, ExibMax 12,
        /// AlarmType 14, AlarmMin 16, AlarmMax 18 and CautionValue 20.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int index = 0;

            interfaceDashItem.Row = buffer.ToShort(ref index);
            interfaceDashItem.Column = buffer.ToShort(ref index);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref index)).TryParseEnum<InterfaceDashItem.ComponentTypeEnum>(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref index)).TryParseEnum<InterfaceDashItem.DashItemsEnum>(interfaceDashItem.DashItem);
            // The read must stay even though its value is discarded, because it moves the cursor
            // past offset 8. Removing it would shift ExibMin and every later field by two bytes.
            int TipoFontePrincipal = buffer.ToShort(ref index); // Não utilizado pelo app
            interfaceDashItem.ExibMin = buffer.ToShort(ref index);
            interfaceDashItem.ExibMax = buffer.ToShort(ref index);
            // Like the other enum fields, the raw value is read unsigned and parsed with the
            // current AlarmType passed alongside.
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref index)).TryParseEnum<InterfaceDashItem.AlarmTypeEnum>(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref index);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref index);
            interfaceDashItem.CautionValue = buffer.ToShort(ref index);
        }
        #endregion
    }
}
