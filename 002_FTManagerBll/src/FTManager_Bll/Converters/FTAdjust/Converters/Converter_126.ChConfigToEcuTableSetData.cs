/*
 * Decodes ECU byte buffers into the adjustment model: the flags and linearization table of an
 * input sensor channel, the interface settings with their dash items, the datalogger settings with
 * their channel list, and generic two-axis tables. Every decoder walks its ByteArray with a local
 * idx passed by ref, so fields must be read in exactly the order they appear in the buffer.
 * Sub-buffers cut with SubArrayFromRefIdx go to the flag and item helpers, each of which starts
 * again at index 0. Flag words become a BitArray through BitMisc.ToReverseBitArray, and single
 * bits or two-bit fields are picked out of it. The interface, datalogger and table decoders
 * rethrow any failure as a new Exception whose message names the section, with the original kept
 * as InnerException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System.Collections;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Datalogger;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_126 : IConverter
    {
        #region Sensor Setup
        /// <summary>
        /// Needs at least 16 bits, which is two bytes. Only bits 0 to 10 are read, so any later
        /// bits are ignored.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] data = new byte[1];
            // A two-bit field is rebuilt by putting bits[1] at BitArray index 0. CopyTo writes
            // index 0 to the least significant bit of the byte, so data[0] = bits[1] + 2 *
            // bits[0]. For example, bits[0] = true and bits[1] = false give 2. The existing ChMode
            // is passed to TryParseEnum as its second argument.
            BitArray bitArrayconfig = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            bitArrayconfig.CopyTo(data, 0);
            inSensor.ChConfig.ChMode = Extensions.TryParseEnum<ChConfigFlagsType.ChModeEnum>(data[0], inSensor.ChConfig.ChMode);
            //function EN
            inSensor.ChConfig.LineaTableEnabled = bits[2];

            // A fresh byte is needed here because CopyTo only sets the low two bits and would
            // leave any higher bits from the earlier value in place. The offset field is bits 3
            // and 4, combined the same way as the mode: data[0] = bits[4] + 2 * bits[3].
            data = new byte[1];
            BitArray bitArrayoffset = new BitArray(new bool[] { bits.Get(4), bits.Get(3) });
            bitArrayoffset.CopyTo(data, 0);
            inSensor.ChConfig.ChOffSet = Extensions.TryParseEnum<ChConfigFlagsType.ChOffSetEnum>(data[0], inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];
        }
        /// <summary>
        /// The table is cleared and then rebuilt. The buffer holds IN_SENSOR_SIZE unsigned measures
        /// first and then IN_SENSOR_SIZE signed values, not interleaved pairs. The two runs are
        /// paired by position, so with a size of 3 the fourth read value belongs to the first
        /// measure.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            int idx = 0;
            inSensor.LineaTable.Tabela.Clear();

            List<double> measures = new List<double>();
            // All the measures have to be read first so that idx is already at the start of the
            // value run when the second loop begins.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                measures.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }

            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                InSensorLineaItem item = new InSensorLineaItem(measures[i], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }
        #endregion

        #region Interface Setup
        /// <summary>
        /// The layout is a 4-byte flag block, then ten signed fields, then one
        /// InterfaceDashItem.SIZE_BYTES block per existing DashItems entry. The entries are updated
        /// in place, so the array length fixes how many blocks are read.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            int idx = 0;
            try
            {                
                // Slicing exactly 4 bytes moves idx past the flags even though
                // InterfaceFlags_SetData keeps its own index.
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
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }
            }
            catch (Exception ex)
            {
                // The section name and a separator line form the new message, and the original
                // exception becomes the InnerException.
                StringBuilder str = new StringBuilder();
                str.Append(string.Format("{0}{1}", "Interface", Environment.NewLine));
                str.Append(string.Format("#-----------------------------------#-{0}", Environment.NewLine));
                throw new Exception(str.ToString(), ex);
            }

            return;
        }
        /// <summary>
        /// The field order here must match the bytes of one dash item. Enum fields are read as
        /// unsigned values, and the other fields are read as signed values.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            interfaceDashItem.ComponentType = Extensions.TryParseEnum<InterfaceDashItem.ComponentTypeEnum>(buffer.ToUShort(ref idx), interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = Extensions.TryParseEnum<InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref idx), interfaceDashItem.DashItem);
            // This read advances idx past its word so that ExibMin and the fields after it line
            // up, even though the value is kept only in a local.
            int unitsEnum = buffer.ToUShort(ref idx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmType = Extensions.TryParseEnum<InterfaceDashItem.AlarmTypeEnum>(buffer.ToUShort(ref idx), interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }
        /// <summary>
        /// Needs at least 32 bits, which is four bytes. The buzzer mode is a two-bit field built
        /// from bits 0 and 1 in the same swapped order as the channel mode. Bit 3 and every bit
        /// above 8 are not read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] data = new byte[1];
            BitArray bitArray = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            bitArray.CopyTo(data, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = Extensions.TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(data[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);
            // A set bit 2 selects Night, and a clear bit 2 selects Day.
            Ajuste.Interface.InterfaceFlags.BackLightMode = bits[2] ? InterfaceFlagsType.BackLightModeEnum.Night : InterfaceFlagsType.BackLightModeEnum.Day;
            Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];
        }
        #endregion

        #region Datalogger Setup
        /// <summary>
        /// The layout is 2 flag bytes, then RPM_Start, SampleRate, Speed_Start, the finish timeout,
        /// a channel base address and ChannelCount. After that come ChannelCount pairs of ID and
        /// clock divider, each an unsigned value.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            int idx = 0;
            try
            {
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.SampleRate = Extensions.TryParseEnum<DataloggerSettings.SampleRateEnum>(buffer.ToUShort(ref idx), Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The raw value is scaled by 0.01, so a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = (buffer.ToUShort(ref idx)) * 0.01;
                // Reading this word keeps idx aligned with ChannelCount, even though the value
                // stays in a local.
                int baseAdressChannels = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
                // Channels is rebuilt from scratch to match ChannelCount. A count of 0 leaves the
                // list empty.
                Ajuste.Datalogger.Channels.Clear();
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem dataloggerChannelItem;
                    dataloggerChannelItem = new DataloggerChannelItem();
                    // The default ChannelID of the new item is passed as the second argument.
                    dataloggerChannelItem.ChannelID = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), dataloggerChannelItem.ChannelID);
                    dataloggerChannelItem.ChannelDivClock = buffer.ToUShort(ref idx);
                    Ajuste.Datalogger.Channels.Add(dataloggerChannelItem);
                }
            }
            catch (Exception ex)
            {
                StringBuilder str = new StringBuilder();
                // This StackTrace is built from a single frame for the current method, so the loop
                // adds one file, line and column entry. The location where the failure actually
                // happened is carried in the inner exception.
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                str.Append(string.Format(" Stack trace with frame: {0}{1}", "Datalogger", Environment.NewLine));
                for (int i = 0; i < st.FrameCount; i++)
                {
                    System.Diagnostics.StackFrame sf = st.GetFrame(i);
                    str.Append(string.Format(" File: {0}{1}", sf.GetFileName(), Environment.NewLine));
                    str.Append(string.Format(" Line Number: {0}{1}", sf.GetFileLineNumber(), Environment.NewLine));
                    str.Append(string.Format(" Column Number: {0}{1}", sf.GetFileColumnNumber(), Environment.NewLine));
                }
                str.Append(string.Format("{0}", Environment.NewLine));
                str.Append(string.Format("   ... throwing exception to next level ...{0}", Environment.NewLine));
                str.Append(string.Format("-------------------------------------------------", Environment.NewLine));
                throw new Exception(str.ToString(), ex);
            }
        }
        /// <summary>
        /// Needs at least 16 bits, and only bits 0 to 4 are used. Bit 4 chooses the start
        /// reference: set means Speed and clear means RPM.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Datalogger.DataloggerFlags.Enabled = bits[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bits[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bits[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bits[3];
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = bits[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM;
        }
        #endregion

        #region Generic adjusts
        /// <summary>
        /// The buffer is decoded into a grid whose row 0 (from column 1 on) holds the column
        /// headers, whose column 0 (from row 1 on) holds the row headers, and whose corner cell is
        /// not used. Each raw number is divided by the FatorConversao of its type. For example,
        /// with a factor of 10 a raw 250 becomes 25.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, string name, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double fRowType = EcuTable.FatorConversao(rowType);
                double fColType = EcuTable.FatorConversao(colType);
                double fValType = EcuTable.FatorConversao(valType);

                double[][] valueBuffer = BufferToMatriz(buffer);

                List<double> cols = new List<double>();
                // Starting at index 1 skips the corner cell. Repeated headers are dropped, and the
                // rest keep the order in which they first appear.
                for (int col = 1; col < valueBuffer[0].Length; col++)
                {
                    double value = valueBuffer[0][col] / fColType;
                    if (!cols.Contains(value))
                        cols.Add(value);
                }
                ecuTable.Colunas = cols;

                List<double> rows = new List<double>();
                for (int row = 1; row < valueBuffer.Length; row++)
                {
                    double value = valueBuffer[row][0] / fRowType;
                    if (!rows.Contains(value))
                        rows.Add(value);
                }
                ecuTable.Linhas = rows;

                // Tabela maps each row header to a dictionary from column header to value. All
                // three are scaled values, so lookups have to use the scaled doubles.
                SerializableDictionary<double, SerializableDictionary<double, double>> tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int row = 1; row < valueBuffer.Length; row++)
                {
                    SerializableDictionary<double, double> cels = new SerializableDictionary<double, double>();
                    for (int col = 1; col < valueBuffer[row].Length; col++)
                    {
                        // Each cell is keyed by its own column header.
                        if (!cels.ContainsKey(valueBuffer[0][col] / fColType))
                            cels.Add(valueBuffer[0][col] / fColType, valueBuffer[row][col] / fValType);
                    }
                    // Rows are keyed the same way. A repeated row header keeps the first row's
                    // cells.
                    if (!tabela.ContainsKey(valueBuffer[row][0] / fRowType))
                        tabela.Add(valueBuffer[row][0] / fRowType, cels);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                StringBuilder str = new StringBuilder();
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(new System.Diagnostics.StackFrame(true));
                str.AppendLine(string.Format(" Stack trace with frame: {0}", name));
                for (int i = 0; i < st.FrameCount; i++)
                {
                    System.Diagnostics.StackFrame sf = st.GetFrame(i);
                    str.AppendLine(string.Format(" File: {0}", sf.GetFileName()));
                    str.AppendLine(string.Format(" Line Number: {0}", sf.GetFileLineNumber()));
                    str.AppendLine(string.Format(" Column Number: {0}", sf.GetFileColumnNumber()));
                }
                str.AppendLine();
                str.AppendLine("   ... throwing exception to next level ...{0}");
                str.AppendLine("-------------------------------------------------");
                throw new Exception(str.ToString(), ex);
            }
        }
        /// <summary>
        /// buffer[0] is the row count and buffer[1] is the column count, and the grid gets one
        /// extra row and one extra column for the headers. For example, counts of 2 and 3 give a
        /// 3x4 grid, filled row by row from 12 signed reads.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int row = buffer[0];
            int col = buffer[1];
            // idx starts at 0, so the corner cell is decoded from the same leading bytes that
            // carry the two counts. EcuTableSetData never reads that cell.
            int idx = 0;

            double[][] buf = new double[row + 1][];
            for (int r = 0; r < row + 1; r++)
            {
                buf[r] = new double[col + 1];
                for (int c = 0; c < col + 1; c++)
                {
                    double value = buffer.ToShort(ref idx);
                    if (c < col + 1)
                        buf[r][c] = value;
                }
            }
            return buf;
        }
        #endregion
    }
}
