/*
 * Decodes raw configuration byte buffers and writes the results into the shared Ajuste settings
 * object. There are three kinds of buffer. Packed bit fields for motor auxiliary outputs and alert
 * enable, action and output flags. Fixed-layout records for input and output sensors. A record for
 * the dashboard interface, made up of many display items. The record parsers walk their buffer
 * with a running index passed by ref, so each read starts where the previous one stopped. The
 * sensor and interface readers hand fixed-size slices to helper methods for nested bit fields,
 * tables and dash items. Each setter overwrites the properties it assigns and leaves unread bits
 * and properties as they were.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_181 : IConverter
    {

        //MOTOR
        
        private void EV_AuxOutFlags1_SetData(ByteArray buffer)
        {
            // The buffer bytes are turned into a BitArray by BitMisc.ToReverseBitArray, and every
            // flag below is read from that array by bit index rather than from the raw bytes.
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least 64 bits are required even though only indices 0 to 27 are read, so a
            // shorter buffer is rejected before any property changes.
            if (b.Count < 64)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 0 to 24 each map one-to-one onto a boolean output flag, in the order the
            // assignments appear.
            Ajuste.Config.EV_AuxOutFlags1.EV_ParkBrakeOutput = b[0];
            Ajuste.Config.EV_AuxOutFlags1.EV_TorquePer_PWM_Output = b[1];
            Ajuste.Config.EV_AuxOutFlags1.EV_InverterPowerUpInvertOutput = b[2];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableAllInvertOutput = b[3];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableDCDCInvertOutput = b[4];
            Ajuste.Config.EV_AuxOutFlags1.ServoBrakeInvertOutput = b[5];
            Ajuste.Config.EV_AuxOutFlags1.TailLightInvertOutput = b[6];
            Ajuste.Config.EV_AuxOutFlags1.BreakLightInvertOutput = b[7];
            Ajuste.Config.EV_AuxOutFlags1.WaterPumpInvertOutput = b[8];
            Ajuste.Config.EV_AuxOutFlags1.EV_EnableChargeInvertOutput = b[9];
            Ajuste.Config.EV_AuxOutFlags1.Eletro2_Source_By_Water_Pump = b[10];
            Ajuste.Config.EV_AuxOutFlags1.WaterPump1_EN = b[11];
            Ajuste.Config.EV_AuxOutFlags1.Signalization_EN = b[12];
            Ajuste.Config.EV_AuxOutFlags1.ServoBrake_EN = b[13];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_POS = b[14];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerContactor_NEG = b[15];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorBrakeOutput = b[16];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorForwardOutput = b[17];
            Ajuste.Config.EV_AuxOutFlags1.EV_MotorReverseOutput = b[18];
            Ajuste.Config.EV_AuxOutFlags1.EV_StateControl_EN = b[19];
            Ajuste.Config.EV_AuxOutFlags1.EV_PowerTrainCtrl_EN = b[20];
            Ajuste.Config.EV_AuxOutFlags1.EV_BatteryCtrl_EN = b[21];
            Ajuste.Config.EV_AuxOutFlags1.EV_DrivingCtrl_EN = b[22];
            Ajuste.Config.EV_AuxOutFlags1.EV_ChargeCtrl_EN = b[23];
            Ajuste.Config.EV_AuxOutFlags1.EV_HybridCtrl_EN = b[24];
            // The inverter mode spans two bits. Bit 26 is passed ahead of bit 25, so swapping
            // these two changes the number BitsToInt returns.
            Ajuste.Config.EV_AuxOutFlags1.EV_InverterOnMode = BitMisc.BitsToInt(new bool[] { b[26], b[25] });
            // Bit 27 is the last bit this setter reads; bits 28 and above are left untouched.
            Ajuste.Config.EV_AuxOutFlags1.EV_ChargeLockOutput_Inv = b[27];

        }

        private void EV_AlertEnable_SetData(ByteArray buffer)
        {
            // The enable mask is read as one bit per alert, indexed the same way as the output
            // mask in EV_AlertOutputEnable_SetData.
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // A buffer must yield at least 32 bits; the highest index read is 28.
            if (b.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 0 and 1 cover the brake-boost alerts; indices 2 to 5 are not read here.
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostHiPress = b[0];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BrakeBoostCompressorFault = b[1];
            
            // The battery alerts occupy bits 6 to 14 contiguously.
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_PackTooHot = b[6];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellOverVoltage = b[7];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellUnderVoltage = b[8];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentCCL = b[9];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_HighCurrentDCL = b[10];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Comunication = b[11];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Isolation = b[12];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_CellHighResistence = b[13];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_BMS_Interlock = b[14];
            
            // The charger alerts use bits 15 to 19.
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_PackTooHot = b[15];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InVoltageError = b[16];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_Comunication = b[17];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_HardwareError = b[18];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_OBC_InitState = b[19];

            // The inverter alerts start at bit 21, so bit 20 is not read here.
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_MotorOverTemp = b[21];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverTemp = b[22];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverVoltage = b[23];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_UnderVoltage = b[24];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_OverCurrent = b[25];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_EncoderFault = b[26];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Comunication = b[27];
            Ajuste.Config.EV_AlertasFlags.EV_AlertEnabledFlags.EV_Inverter_Derate = b[28];
        }

        private void EV_AlertAction_SetData(ByteArray buffer)
        {
            // Only the first AlertActionsFlagsType.SIZE_BYTES bytes of the buffer are converted to
            // bits; any bytes after that slice are ignored.
            int idx = 0;
            BitArray b = BitMisc.ToReverseBitArray(
                buffer.SubArrayFromRefIdx(ref idx, AlertActionsFlagsType.SIZE_BYTES).ToArray()
                );

            // At least 96 bits are required. The highest index read is 84, so several unread gaps
            // remain inside the checked range.
            if (b.Count < 96)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Each alert action is a 3-bit group, passed to TryParseEnum highest index first. For
            // example, bits 2, 1 and 0 form the array {b2, b1, b0} for the brake-boost
            // high-pressure action.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostHiPress = new bool[] { b.Get(2), b.Get(1), b.Get(0) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BrakeBoostCompressorFault = new bool[] { b.Get(5), b.Get(4), b.Get(3) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            // The battery groups begin at bit 12, so bits 6 to 11 are not read. Each later group
            // takes the next three indices, such as 15 to 17 and 18 to 20.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_PackTooHot = new bool[] { b.Get(14), b.Get(13), b.Get(12) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellOverVoltage = new bool[] { b.Get(17), b.Get(16), b.Get(15) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellUnderVoltage = new bool[] { b.Get(20), b.Get(19), b.Get(18) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentCCL = new bool[] { b.Get(23), b.Get(22), b.Get(21) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_HighCurrentDCL = new bool[] { b.Get(26), b.Get(25), b.Get(24) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Comunication = new bool[] { b.Get(29), b.Get(28), b.Get(27) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // The group for this alert starts at bit 32 rather than 30, which leaves bits 30 and
            // 31 unread.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Isolation = new bool[] { b.Get(34), b.Get(33), b.Get(32) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_CellHighResistence = new bool[] { b.Get(37), b.Get(36), b.Get(35) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_BMS_Interlock = new bool[] { b.Get(40), b.Get(39), b.Get(38) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            // The charger action groups run from bit 41 through 55 with no gaps.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_PackTooHot = new bool[] { b.Get(43), b.Get(42), b.Get(41) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InVoltageError = new bool[] { b.Get(46), b.Get(45), b.Get(44) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_Comunication = new bool[] { b.Get(49), b.Get(48), b.Get(47) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_HardwareError = new bool[] { b.Get(52), b.Get(51), b.Get(50) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_OBC_InitState = new bool[] { b.Get(55), b.Get(54), b.Get(53) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();

            // The inverter groups start at bit 59, so bits 56 to 58 are skipped.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_MotorOverTemp = new bool[] { b.Get(61), b.Get(60), b.Get(59) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            // The group for this alert jumps to bit 64, which leaves bits 62 and 63 unread. The
            // following groups continue contiguously up to bit 84.
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverTemp = new bool[] { b.Get(66), b.Get(65), b.Get(64) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverVoltage = new bool[] { b.Get(69), b.Get(68), b.Get(67) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_UnderVoltage = new bool[] { b.Get(72), b.Get(71), b.Get(70) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_OverCurrent = new bool[] { b.Get(75), b.Get(74), b.Get(73) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_EncoderFault = new bool[] { b.Get(78), b.Get(77), b.Get(76) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Comunication = new bool[] { b.Get(81), b.Get(80), b.Get(79) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
            Ajuste.Config.EV_AlertasFlags.EV_AlertActionsFlags.EV_Inverter_Derate = new bool[] { b.Get(84), b.Get(83), b.Get(82) }.TryParseEnum<EV_AlertActionsFlagsType.EV_AlertTypeEnum>();
        }

        private void EV_AlertOutputEnable_SetData(ByteArray buffer)
        {
            // The output mask uses the same bit positions as the enable mask, so an alert's enable
            // and output flags share one index.
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            // At least 32 bits are required, as for the enable mask.
            if (b.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostHiPress = b[0];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BrakeBoostCompressorFault = b[1];
            
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_PackTooHot = b[6];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellOverVoltage = b[7];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellUnderVoltage = b[8];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentCCL = b[9];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_HighCurrentDCL = b[10];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Comunication = b[11];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Isolation = b[12];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_CellHighResistence = b[13];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_BMS_Interlock = b[14];
            
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_PackTooHot = b[15];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InVoltageError = b[16];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_Comunication = b[17];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_HardwareError = b[18];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_OBC_InitState = b[19];

            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_MotorOverTemp = b[21];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverTemp = b[22];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverVoltage = b[23];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_UnderVoltage = b[24];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_OverCurrent = b[25];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_EncoderFault = b[26];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Comunication = b[27];
            Ajuste.Config.EV_AlertasFlags.EV_AlertOutputFlags.EV_Inverter_Derate = b[28];
        }

        //IOSENSORS

        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                // Each read advances idx past the field it consumes, so the order of these three
                // lines defines the byte layout of an output sensor record.
                int idx = 0;
                // The current property value is passed to TryParseEnum, which fixes the enum type
                // the raw unsigned short is converted into.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref idx)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref idx)).TryParseEnum(outSensor.OutputMode);
                // The PWM time base is the only 32-bit field here and follows the two 16-bit enum
                // codes.
                outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                // The input sensor record is parsed strictly in sequence. Inserting, removing or
                // reordering any read shifts every later field.
                int idx = 0;
                // The sensor type and measure type codes are read as unsigned shorts and converted
                // to the enum types of the existing properties.
                inSensor.SensorType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref idx);
                // A 2-byte slice is handed to ChConfig_SetData, which matches its 16-bit minimum,
                // and idx moves past those bytes.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));
                inSensor.Maximum = buffer.ToShort(ref idx);
                inSensor.Minimum = buffer.ToShort(ref idx);
                // A fixed 128-byte slice carries the linearization table, and idx moves past it
                // whatever IN_SENSOR_SIZE is.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));
                // The table size is a separate field after the table bytes, and it is not used to
                // limit how many entries LineaTable_SetData reads.
                inSensor.LineaTableSize = buffer.ToShort(ref idx);
                // These two fields are single bytes, so idx is advanced by one each time instead
                // of through a ref reader.
                inSensor.AvrgPoints = buffer[idx++];
                inSensor.DeltaPercentSamples = buffer[idx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                inSensor.FreqMult = buffer.ToUShort(ref idx);
                inSensor.FreqDiv = buffer.ToUShort(ref idx);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.DigitalConfig);
                // The text fields have fixed widths of 3, 21 and 8 bytes. Every NUL character is
                // removed, not only trailing padding.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref idx);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
                // The Q factor is stored in hundredths, so a raw value of 75 becomes 0.75.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));
                inSensor.Vago_01 = buffer.ToUShort(ref idx);

                // This check runs after all reads, so a zero divider from the buffer is stored as
                // 1.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            // The two channel-configuration bytes become a bit array indexed from 0 to 15.
            BitArray b = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // BitArray.CopyTo on a byte array puts element 0 into the lowest bit. With {b1, b0},
            // bit 1 gives weight 1 and bit 0 gives weight 2. For example, b1 = true and b0 = false
            // yields 1, and b1 = false and b0 = true yields 2.
            byte[] quebra = new byte[1];
            new BitArray(new bool[] { b.Get(1), b.Get(0) }).CopyTo(quebra, 0);
            // The packed 0 to 3 value is converted to the enum type of the current ChMode value.
            inSensor.ChConfig.ChMode = ((int)quebra[0]).TryParseEnum(inSensor.ChConfig.ChMode);
            
            inSensor.ChConfig.LineaTableEnabled = b[2];

            quebra = new byte[1];
            // The offset mode uses the same 2-bit packing, so bit 4 carries weight 1 and bit 3
            // carries weight 2.
            new BitArray(new bool[] { b.Get(4), b.Get(3) }).CopyTo(quebra, 0);
            inSensor.ChConfig.ChOffSet = ((int)quebra[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = b[5];
            inSensor.ChConfig.PercentMode = b[6];
            inSensor.ChConfig.PuSel = b[7];
            inSensor.ChConfig.DigitalInverted = b[8];
            inSensor.ChConfig.DigitalFilter_EN = b[9];
            // Bit 10 is the last one read; bits 11 to 15 are not read here.
            inSensor.ChConfig.Calibrated = b[10];
        }

        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // The existing table is emptied first, so a repeated load replaces the entries instead
            // of appending to them.
            inSensor.LineaTable.Tabela.Clear();
            int idx = 0;
            List<double> linaAxis = new List<double>();

            // The slice holds two consecutive blocks of IN_SENSOR_SIZE values. The first block
            // holds the axis, read as unsigned shorts.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                linaAxis.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }

            // The second block holds the signed values. Item i pairs the i-th axis entry with the
            // i-th value, so both blocks must have the same length.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                InSensorLineaItem inSensorLineaItem = new InSensorLineaItem(linaAxis[i], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(inSensorLineaItem);
            }
        }

        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                // The interface record begins with 4 flag bytes, decoded by
                // InterfaceFlags_SetData, followed by 16-bit settings in a fixed order.
                int idx = 0;
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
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
                
                // The loop runs once per element already present in DashItems, taking one
                // SIZE_BYTES slice for each. The array length therefore sets how much of the
                // buffer is consumed before the fields that follow it.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }
                // The remaining fields are located only after all dash item slices. A different
                // DashItems length moves every offset from here on.
                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                // The fuel flow unit is a 4-byte text field with NUL characters stripped.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 4).ToArray()).Replace("\0", "");
                // Dash_Qtty is read after the items, and the loop above does not use it.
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

        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            // Each dash item slice is read from offset 0 in field order: position, component and
            // item codes, display range, alarm settings, then the caution value.
            int idx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            // Both enum codes are read as unsigned shorts and converted to the types of the item's
            // current values.
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.DashItem);
            int DashIndex = buffer.ToShort(ref idx);
            // The display limits are signed 16-bit values read after the index field.
            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            // The alarm type is an enum code followed by its signed minimum, maximum and caution
            // thresholds.
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }
    }
}
