/*
 * Decodes raw byte buffers into in-memory settings: a sensor channel's configuration and
 * linearization table, the interface and dashboard setup, CAN settings, datalogger setup and
 * generic two-axis tables. Each parser walks a ByteArray with one int cursor that ToShort,
 * ToUShort and SubArrayFromRefIdx advance, so the order of the reads defines the byte layout. Flag
 * words go through BitMisc.ToReverseBitArray and are read by bit index. Two-bit fields are rebuilt
 * into a byte and passed to Extensions.TryParseEnum together with the current value. Most parsers
 * write into the shared Ajuste object, and the top-level ones rethrow failures wrapped with a
 * labelled message.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_127 : IConverter
    {
#region
        #region ChConfig
        /// <summary>
        /// Unpacks a channel configuration word into inSensor.ChConfig. The buffer must yield at
        /// least 16 bits. Bits 0 to 10 are read and bits 11 to 15 are never looked at.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] chModeFlags = new byte[1];
            //Leitura inversa de bits para melhor intuição de campos de bits.
            BitArray chMode = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            // CopyTo puts the first BitArray element into the lowest bit of the byte, so bit 1
            // weighs 1 and bit 0 weighs 2. With bit 0 set and bit 1 clear the value is 2, and with
            // both set it is 3.
            chMode.CopyTo(chModeFlags, 0);

            inSensor.ChConfig.ChMode = Extensions.TryParseEnum(chModeFlags[0], inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bitArray[2];

            byte[] chOffSetFlags = new byte[1];
            //Leitura inversa de bits para melhor intuição de campos de bits.
            BitArray chOffSet = new BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3) });
            // This uses the same packing as the mode: bit 4 weighs 1 and bit 3 weighs 2, so a
            // value from 0 to 3 reaches the enum parse.
            chOffSet.CopyTo(chOffSetFlags, 0);
            inSensor.ChConfig.ChOffSet = Extensions.TryParseEnum(chOffSetFlags[0], inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = bitArray[5];
            inSensor.ChConfig.PercentMode = bitArray[6];
            inSensor.ChConfig.PuSel = bitArray[7];
            inSensor.ChConfig.DigitalInverted = bitArray[8];
            inSensor.ChConfig.DigitalFilter_EN = bitArray[9];
            inSensor.ChConfig.Calibrated = bitArray[10];
        }
        #endregion

        #region LineaTable
        /// <summary>
        /// Rebuilds the linearization table from two consecutive blocks: IN_SENSOR_SIZE unsigned
        /// words holding the input points, then IN_SENSOR_SIZE signed words holding the outputs.
        /// They are paired by position, so rows[i] goes with the i-th signed word. The table is
        /// cleared before any read, so a read that fails midway leaves it partly filled.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {

            inSensor.LineaTable.Tabela.Clear();
            int idx = 0;
            List<double> rows = new List<double>();
            // The first pass only collects the input points because the buffer stores all of them
            // before any output value. idx carries over into the second loop.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                rows.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                InSensorLineaItem inSensor2Linea = new InSensorLineaItem(rows[i], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(inSensor2Linea);
            }
        }
        #endregion

        #region Interface
        /// <summary>
        /// Reads the interface block in strict order through one cursor: 4 flag bytes, ten signed
        /// words, one fixed-size slice per dash item, the demo time and a 4-byte text. Adding,
        /// removing or reordering a read shifts every later field. A failure is rethrown as a new
        /// Exception, with the original kept as the inner exception.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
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
                // Each dash item gets its own slice of InterfaceDashItem.SIZE_BYTES, so
                // DashItem_SetData starts its cursor at 0 while idx here moves past the whole
                // slice. How many slices are read follows the length of the existing DashItems
                // array.
                for (int j = 0; j < Ajuste.Interface.DashItems.Length; j++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[j], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                // The 4 bytes are turned into text and NUL characters are removed, so a shorter
                // unit name padded with zeros comes out without the padding.
                Ajuste.Interface.FuelFlowUnit = FTManager_Bll.Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 4).ToArray()).Replace("\0", "");
            }
            catch (Exception innerException)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append($"{"Interface"}{Environment.NewLine}");
                sb.Append($"#-----------------------------------#-{Environment.NewLine}");
                throw new Exception(sb.ToString(), innerException);
            }
        }
        /// <summary>
        /// The read order here is the byte layout of one dash item. The slice must hold all eleven
        /// words that are read.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            interfaceDashItem.ComponentType = Extensions.TryParseEnum(buffer.ToUShort(ref idx), interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = Extensions.TryParseEnum(buffer.ToUShort(ref idx), interfaceDashItem.DashItem);
            // The reserved word is read only to move idx past it, so that ExibMin and the later
            // fields line up. Its value is dropped.
            int reserved = buffer.ToUShort(ref idx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmType = Extensions.TryParseEnum(buffer.ToUShort(ref idx), interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }
        /// <summary>
        /// Needs at least 32 bits, which matches the 4-byte slice InterfaceSetData passes. Buzzer
        /// mode uses the same reversed two-bit packing as the channel mode, with bit 1 weighing 1
        /// and bit 0 weighing 2. Bit 3 is skipped.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] buzzerModeFlags = new byte[1];

            //Leitura inversa de bits para melhor intuição de campos de bits.
            BitArray buzzerMode = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            buzzerMode.CopyTo(buzzerModeFlags, 0);

            Ajuste.Interface.InterfaceFlags.BuzzerMode = Extensions.TryParseEnum(buzzerModeFlags[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);
            // Bit 2 alone selects the backlight mode. It is cast straight to enum value 0 or 1
            // without going through TryParseEnum.
            Ajuste.Interface.InterfaceFlags.BackLightMode = (InterfaceFlagsType.BackLightModeEnum)(bitArray[2] ? 1 : 0);
            Ajuste.Interface.InterfaceFlags.WizardExec = bitArray[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bitArray[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bitArray[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bitArray[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bitArray[8];

        }
        #endregion

        #region CanSettings
        /// <summary>
        /// The CAN block is a signed word for the CAN A mode followed by a 2-byte alarm flag word.
        /// It uses the same wrap-and-rethrow handling as InterfaceSetData.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                Ajuste.CanConfig.CanFlags.CAN_A_Mode = Extensions.TryParseEnum(buffer.ToShort(ref idx), Ajuste.CanConfig.CanFlags.CAN_A_Mode);
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            }
            catch (Exception innerException)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append($"{"Interface"}{Environment.NewLine}");
                sb.Append($"#-----------------------------------#-{Environment.NewLine}");
                throw new Exception(sb.ToString(), innerException);
            }
        }
        /// <summary>
        /// Needs at least 16 bits. Only bits 0 to 4 are mapped, one alarm flag each.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bitArray[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bitArray[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bitArray[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bitArray[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bitArray[4];
        }
        #endregion

        #region Datalogger
        /// <summary>
        /// The datalogger block holds 2 flag bytes, four setting words, a frame size word and a
        /// channel count, then two unsigned words per channel (ID and clock divider). Channels is
        /// cleared and rebuilt with exactly ChannelCount entries, so the count read from the buffer
        /// decides how far the cursor travels.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.SampleRate = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The stored word is in hundredths, so a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;
                // frameSize is read so that idx moves past it and ChannelCount comes from the
                // right position. It is not stored.
                int frameSize = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.Channels.Clear();
                for (int k = 0; k < Ajuste.Datalogger.ChannelCount; k++)
                {
                    DataloggerChannelItem dataloggerChannelItem = new DataloggerChannelItem();
                    dataloggerChannelItem.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref idx), dataloggerChannelItem.ChannelID);
                    dataloggerChannelItem.ChannelDivClock = buffer.ToUShort(ref idx);
                    Ajuste.Datalogger.Channels.Add(dataloggerChannelItem);
                }
            }
            catch (Exception innerException)
            {
                StringBuilder sb = new StringBuilder();
                // A StackTrace built from a single StackFrame holds one frame, so the loop prints
                // the file, line and column of this catch site. These come back empty or zero when
                // no debug symbols are available.
                StackTrace stackTrace = new StackTrace(new StackFrame(needFileInfo: true));
                sb.Append($" Stack trace with frame: {"Datalogger"}{Environment.NewLine}");
                for (int i = 0; i < stackTrace.FrameCount; i++)
                {
                    StackFrame frame = stackTrace.GetFrame(i);
                    sb.Append($" File: {frame.GetFileName()}{Environment.NewLine}");
                    sb.Append($" Line Number: {frame.GetFileLineNumber()}{Environment.NewLine}");
                    sb.Append($" Column Number: {frame.GetFileColumnNumber()}{Environment.NewLine}");
                }
                sb.Append($"{Environment.NewLine}");
                sb.Append($"   ... throwing exception to next level ...{Environment.NewLine}");
                sb.Append($"-------------------------------------------------");
                throw new Exception(sb.ToString(), innerException);
            }
        }
        /// <summary>
        /// Needs 16 bits. Bits 0 to 3 are plain switches, and bit 4 picks start reference enum
        /// value 0 or 1.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = bitArray[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitArray[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitArray[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitArray[3];
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(bitArray[4] ? 1 : 0);
        }
        #endregion

        #region EcuTable
        /// <summary>
        /// Fills an EcuTable from the matrix that BufferToMatriz returns. Row 0 from index 1 holds
        /// the column axis, and column 0 from row 1 holds the row axis. The cell at [m][n] is the
        /// value for that row and column. Each group is divided by the factor
        /// EcuTable.FatorConversao gives for its value type, so a raw 1500 with factor 10 becomes
        /// 150. Element [0][0] is never used.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, string name, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double lineFator = EcuTable.FatorConversao(rowType);
                double columnFactor = EcuTable.FatorConversao(colType);
                double valueFactor = EcuTable.FatorConversao(valType);
                double[][] matriz = BufferToMatriz(buffer);
                List<double> colunas = new List<double>();
                // A repeated axis value is kept once, so Colunas can end up shorter than the
                // matrix width even though every cell is still read below.
                for (int k = 1; k < matriz[0].Length; k++)
                {
                    double calc = matriz[0][k] / columnFactor;
                    if (!colunas.Contains(calc))
                        colunas.Add(calc);
                }
                ecuTable.Colunas = colunas;
                List<double> linhas = new List<double>();
                for (int l = 1; l < matriz.Length; l++)
                {
                    double calc2 = matriz[l][0] / lineFator;
                    if (!linhas.Contains(calc2))
                        linhas.Add(calc2);
                }

                ecuTable.Linhas = linhas;
                SerializableDictionary<double, SerializableDictionary<double, double>> tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int m = 1; m < matriz.Length; m++)
                {
                    SerializableDictionary<double, double> serializableDictionary = new SerializableDictionary<double, double>();
                    for (int n = 1; n < matriz[m].Length; n++)
                    {
                        // Each cell is keyed by its own column axis value, and the ContainsKey
                        // check stops Add from throwing on a repeated key.
                        double colKey = matriz[0][n] / columnFactor;
                        if (!serializableDictionary.ContainsKey(colKey))
                            serializableDictionary.Add(colKey, matriz[m][n] / valueFactor);
                    }
                    // The same guard applies to rows: each row is keyed by its own row axis
                    // value, and a repeated value is added only once.
                    double rowKey = matriz[m][0] / lineFator;
                    if (!tabela.ContainsKey(rowKey))
                        tabela.Add(rowKey, serializableDictionary);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception innerException)
            {
                // The name argument labels the message so the table that failed can be told apart.
                // The stack detail is built the same way as in DataloggerSetData.
                StringBuilder sb = new StringBuilder();
                StackTrace stackTrace = new StackTrace(new StackFrame(needFileInfo: true));
                sb.AppendLine($" Stack trace with frame: {name}");
                for (int i = 0; i < stackTrace.FrameCount; i++)
                {
                    StackFrame frame = stackTrace.GetFrame(i);
                    sb.AppendLine($" File: {frame.GetFileName()}");
                    sb.AppendLine($" Line Number: {frame.GetFileLineNumber()}");
                    sb.AppendLine($" Column Number: {frame.GetFileColumnNumber()}");
                }
                sb.AppendLine();
                sb.AppendLine($"   ... throwing exception to next level ...{"{0}"}");
                sb.AppendLine("-------------------------------------------------");
                throw new Exception(sb.ToString(), innerException);
            }
        }
        /// <summary>
        /// Takes the row count from the first byte and the column count from the second. It then
        /// reads (rowCount + 1) × (columnCount + 1) signed words starting at offset 0. Because idx
        /// begins at 0, the first word overlaps the two size bytes and lands in [0][0], the corner
        /// that EcuTableSetData skips. With sizes 2 and 3 the matrix is 3 × 4, which is 12 words.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int rowCount = buffer[0];
            int columnCount = buffer[1];
            int idx = 0;
            // The extra row and column hold the axes, so a count of 0 still gives one row or
            // column of axis data, and the matching axis list comes out empty.
            double[][] array = new double[rowCount + 1][];
            for (int i = 0; i < rowCount + 1; i++)
            {
                array[i] = new double[columnCount + 1];
                for (int j = 0; j < columnCount + 1; j++)
                {
                    double value = buffer.ToShort(ref idx);
                    if (j < columnCount + 1)
                        array[i][j] = value;
                }
            }
            return array;
        }
        #endregion
    }
}
    #endregion
