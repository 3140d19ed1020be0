/*
 * Decodes binary settings blocks into the in-memory settings objects: per-sensor channel flags and
 * linearization tables, display interface settings with dash items, CAN mode and alarm flags,
 * datalogger settings with a channel list, and generic two-axis ECU tables. Each reader keeps an
 * int cursor, idx, and passes it by ref to every read, so the order of the reads is the buffer
 * layout. Flag words are turned into a bit array by BitMisc.ToReverseBitArray, checked for a
 * minimum bit count, and then unpacked into booleans or two-bit enum values. The interface, CAN
 * and datalogger readers first hand a slice to their flag helper and then fill the shared Ajuste
 * object. EcuTableSetData lays out its buffer with BufferToMatriz before it scales the axes and
 * cells.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_128 : IConverter
    {
        /// <summary>
        /// Unpacks a channel flag word into inSensor.ChConfig, and indices 11 and up are not read.
        /// A two-bit field is rebuilt by putting the higher index first in a new BitArray, because
        /// CopyTo fills a byte starting at its lowest bit. With index 0 set and index 1 clear,
        /// {false, true} gives temp 2, and with both set it gives 3.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // At least 16 bits (two bytes) are required even though only indices 0 to 10 are read.
            // A shorter buffer throws before any field is changed.
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            var temp = new byte[1];
            var ba = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            ba.CopyTo(temp, 0);

            inSensor.ChConfig.ChMode = ((int)temp[0]).TryParseEnum(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bitArray[2];
            temp = new byte[1];
            // ChOffSet uses the same rebuild, with index 4 as the low bit and index 3 as the high
            // bit.
            ba = new BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3) });
            ba.CopyTo(temp, 0);
            inSensor.ChConfig.ChOffSet = ((int)temp[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = bitArray[5];
            inSensor.ChConfig.PercentMode = bitArray[6];
            inSensor.ChConfig.PuSel = bitArray[7];
            inSensor.ChConfig.DigitalInverted = bitArray[8];
            inSensor.ChConfig.DigitalFilter_EN = bitArray[9];
            inSensor.ChConfig.Calibrated = bitArray[10];
        }
        /// <summary>
        /// Rebuilds the linearization table from two back-to-back blocks of IN_SENSOR_SIZE 16-bit
        /// values: first all the unsigned axis keys, then all the signed outputs, paired by
        /// position. With an IN_SENSOR_SIZE of N the buffer holds 4N bytes. Because the table is
        /// cleared first, a read that fails partway leaves it partly filled.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            inSensor.LineaTable.Tabela.Clear();
            var idx = 0;
            var colunas = new List<double>();
            for (var idxKey = 0; idxKey < InSensorLineaTable.IN_SENSOR_SIZE; idxKey++)
            {
                // Keys become doubles with no gain applied.
                colunas.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }
            for (var idxKey = 0; idxKey < InSensorLineaTable.IN_SENSOR_SIZE; idxKey++)
            {
                var item = new InSensorLineaItem(colunas[idxKey], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }
        /// <summary>
        /// Fills Ajuste.Interface from one block in this order: 4 flag bytes, ten 16-bit values,
        /// DashItems.Length records of InterfaceDashItem.SIZE_BYTES each, DemoTime, then a 4-byte
        /// text field. Inserting or moving a read shifts every field after it.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;
                // SubArrayFromRefIdx gives the helper its own slice and moves idx past it, so the
                // helper's cursor starts at 0.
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
                // The number of dash records read comes from the length of the existing DashItems
                // array, not from the buffer.
                for (var idxDash = 0; idxDash < Ajuste.Interface.DashItems.Length; idxDash++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[idxDash], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                // The 4-byte unit text is decoded by Util.Strings.GetString, and its NUL padding
                // is removed, so a shorter unit name comes back with no trailing zero characters.
                Ajuste.Interface.FuelFlowUnit = ((Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 4).ToArray())).Replace("\0", ""));
            }
            catch (Exception ex)
            {
                var msgr = new System.Text.StringBuilder();
                msgr.Append(string.Format("{0}{1}", "Interface", Environment.NewLine));
                msgr.Append(string.Format("#-----------------------------------#-{0}", Environment.NewLine));
                // The original exception is kept as the inner exception, and the outer message
                // only labels the block.
                throw new Exception(msgr.ToString(), ex);
            }
        }
        /// <summary>
        /// Reads one dash record from its own slice, starting at offset 0. Enum fields are read
        /// unsigned and cast to int before TryParseEnum, while row, column, display limits, alarm
        /// limits and caution value are read signed.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            var idx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.DashItem);
            var sensType = buffer.ToUShort(ref idx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }
        /// <summary>
        /// Needs 32 bits, which the 4-byte slice from InterfaceSetData supplies. BuzzerMode uses
        /// the same two-bit rebuild, with index 1 as the low bit. BackLightMode is 1 when index 2
        /// is set and 0 otherwise, and indices 4 to 8 map to booleans.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            var temp = new byte[1];
            var ba = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            ba.CopyTo(temp, 0);

            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)temp[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);
            Ajuste.Interface.InterfaceFlags.BackLightMode = bitArray[2] ? (InterfaceFlagsType.BackLightModeEnum)1 : 0;
            Ajuste.Interface.InterfaceFlags.WizardExec = bitArray[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bitArray[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bitArray[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bitArray[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bitArray[8];
        }
        /// <summary>
        /// Reads CAN_A_Mode as a signed 16-bit value, then passes the next two bytes to
        /// CanAlarmFlags_SetData.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;
                Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)buffer.ToShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            }
            catch (Exception ex)
            {
                var msgr = new System.Text.StringBuilder();
                msgr.Append(string.Format("{0}{1}", "Interface", Environment.NewLine));
                msgr.Append(string.Format("#-----------------------------------#-{0}", Environment.NewLine));
                throw new Exception(msgr.ToString(), ex);
            }
        }
        /// <summary>
        /// Those two bytes give the 16 bits required, and only indices 0 to 4 are mapped.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bitArray[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bitArray[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bitArray[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bitArray[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bitArray[4];
        }
        /// <summary>
        /// The layout is 2 flag bytes, then RPM start, sample rate, speed start, finish timeout, a
        /// further 16-bit word, and the channel count. After that come count pairs of channel ID
        /// and clock divider, so the buffer length has to agree with the count read from it.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The timeout is stored in hundredths, so a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;
                var temp = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
                // Clearing first makes each read replace the channel list rather than append to
                // it, and exactly ChannelCount entries are then added.
                Ajuste.Datalogger.Channels.Clear();
                for (var idxChannel = 0; idxChannel < Ajuste.Datalogger.ChannelCount; idxChannel++)
                {
                    var dataloggerChannelItem = new DataloggerChannelItem();
                    dataloggerChannelItem.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum(dataloggerChannelItem.ChannelID);
                    dataloggerChannelItem.ChannelDivClock = buffer.ToUShort(ref idx);
                    Ajuste.Datalogger.Channels.Add(dataloggerChannelItem);
                }
            }
            catch (Exception ex)
            {
                var msgr = new System.Text.StringBuilder();

                // A StackTrace built from a single StackFrame(true) holds only this method's
                // frame, so the loop runs once. File, line and column details depend on debug
                // symbols and come back empty or zero without them.
                StackTrace stackTrace = new StackTrace(new StackFrame(true));
                msgr.Append(string.Format(" Stack trace with frame: {0}{1}", "Datalogger", Environment.NewLine));
                for (int i = 0; i < stackTrace.FrameCount; i++)
                {
                    StackFrame s = stackTrace.GetFrame(i);
                    msgr.Append(string.Format(" File: {0}{1}", s.GetFileName(), Environment.NewLine));
                    msgr.Append(string.Format(" Line Number: {0}{1}", s.GetFileLineNumber(), Environment.NewLine));
                    msgr.Append(string.Format(" Column Number: {0}{1}", s.GetFileColumnNumber(), Environment.NewLine));
                }
                msgr.Append(string.Format("{0}", Environment.NewLine));
                msgr.Append(string.Format("   ... throwing exception to next level ...{0}", Environment.NewLine));
                msgr.Append(string.Format("-------------------------------------------------", Environment.NewLine));

                throw new Exception(msgr.ToString(), ex);
            }
        }
        /// <summary>
        /// Indices 0 to 3 are booleans, and index 4 sets Auto_Reference to 1 or 0. Indices 5 and 6
        /// form StartMode, with index 6 as the low bit.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = bitArray[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitArray[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitArray[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitArray[3];
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = bitArray[4] ? (DataloggerFlagsType.DataloggerStartRefEnum)1 : 0;
            var temp = new byte[1];
            var ba = new BitArray(new bool[] { bitArray.Get(6), bitArray.Get(5) });
            ba.CopyTo(temp, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)temp[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
        }
        /// <summary>
        /// Converts a raw table buffer into ecuTable's row axis, column axis and cell dictionary.
        /// Each raw value is divided by the gain that FatorConversao returns for its value type, so
        /// with a gain of 10 a raw 1000 becomes 100. The name argument is used only in the error
        /// message.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, string name, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                var rowGain = EcuTable.FatorConversao(rowType);
                var colGain = EcuTable.FatorConversao(colType);
                var valGain = EcuTable.FatorConversao(valType);
                var matriz = BufferToMatriz(buffer);
                var colunas = new List<double>();

                // Row 0 from index 1 onward holds the column axis. Cell [0][0] is skipped because
                // it carries the two header bytes (see BufferToMatriz). A repeated axis value is
                // kept once, in first-seen order, and values are compared by exact double
                // equality.
                for (var idxCol = 1; idxCol < matriz[0].Length; idxCol++)
                {
                    var colValue = matriz[0][idxCol] / colGain;
                    if (!colunas.Contains(colValue))
                        colunas.Add(colValue);
                }
                ecuTable.Colunas = colunas;

                var linhas = new List<double>();
                // Column 0 of rows 1 onward holds the row axis and is deduplicated the same way.
                for (var idxLin = 1; idxLin < matriz.Length; idxLin++)
                {
                    var rowValue = matriz[idxLin][0] / rowGain;
                    if (!linhas.Contains(rowValue))
                        linhas.Add(rowValue);
                }
                ecuTable.Linhas = linhas;

                // Tabela is keyed first by row axis value, then by column axis value. If two rows
                // share an axis value, only the first row's cells are kept. When rows is 0 this
                // loop does not run, so Tabela ends up empty while Colunas is still filled.
                var tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (var idxLin = 1; idxLin < matriz.Length; idxLin++)
                {
                    // se tem só eixo y (rpm/map/etc) matriz[idxLin] só vai ter a coluna 0 e a de valores
                    var itemLinha = new SerializableDictionary<double, double>();
                    for (var idxCol = 1; idxCol < matriz[idxLin].Length; idxCol++)
                    {
                        // Each value is keyed by its own column axis value. If a key already
                        // exists, the first value for it is kept.
                        if (!itemLinha.ContainsKey(matriz[0][idxCol] / colGain))
                            itemLinha.Add(matriz[0][idxCol] / colGain, matriz[idxLin][idxCol] / valGain);
                    }

                    if (!tabela.ContainsKey(matriz[idxLin][0] / rowGain))
                        tabela.Add(matriz[idxLin][0] / rowGain, itemLinha);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                // The message names the table and lists the current frame's details, and it is
                // thrown with the original exception as its inner exception.
                var msgr = new System.Text.StringBuilder();

                StackTrace stackTrace = new StackTrace(new StackFrame(true));
                msgr.AppendLine(string.Format(" Stack trace with frame: {0}", name));
                for (int i = 0; i < stackTrace.FrameCount; i++)
                {
                    StackFrame s = stackTrace.GetFrame(i);
                    msgr.AppendLine(string.Format(" File: {0}", s.GetFileName()));
                    msgr.AppendLine(string.Format(" Line Number: {0}", s.GetFileLineNumber()));
                    msgr.AppendLine(string.Format(" Column Number: {0}", s.GetFileColumnNumber()));
                }
                msgr.AppendLine();
                msgr.AppendLine("   ... throwing exception to next level ...{0}");
                msgr.AppendLine($"-------------------------------------------------");

                throw new Exception(msgr.ToString(), ex);
            }
        }
        /// <summary>
        /// Takes the dimensions from bytes 0 and 1, then reads (rows+1)×(columns+1) signed 16-bit
        /// values starting again at offset 0. The first value read therefore covers the two
        /// dimension bytes and lands in [0][0]. With rows 2 and columns 3, the result is a 3×4
        /// matrix built from 12 values, which is 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            var rows = buffer[0];
            var columns = buffer[1];
            var idx = 0;
            var matriz = new double[rows + 1][];
            for (var idxRow = 0; idxRow < rows + 1; idxRow++)
            {
                matriz[idxRow] = new double[columns + 1];
                for (var idxCol = 0; idxCol < columns + 1; idxCol++)
                {
                    var data = Convert.ToDouble(buffer.ToShort(ref idx));
                    if (idxCol < columns + 1)
                        matriz[idxRow][idxCol] = data;
                }
            }

            return matriz;
        }
    }
}
