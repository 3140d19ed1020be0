/*
 * Turns parts of the Ajuste configuration into ByteArray buffers for converter version 131. Plain
 * values are written as UInt16. Flag groups are set into a 16-bit BitArray and packed by
 * BitMisc.FromReverseBitArray. The datalogger block is padded to a fixed channel capacity, and ECU
 * tables are written as counts, then the column axis, then one row axis value plus its cells per
 * row, all scaled by per-type factors. The composite builders call the flag builders in a fixed
 * order, so the buffer layout follows the call order. The shown code only reads Ajuste and never
 * writes to it.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

using System;
using System.Collections;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_131 : IConverter
    {
        private static readonly int VERSION = 131;


        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Channels 1 to 8 are written in order, one UInt16 each. Convert.ToUInt16 throws
            // OverflowException for a value outside 0..65535.
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            buffer.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return buffer;
        }

        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // Only bits 0 to 4 are set here and the rest stay false. The packed bit order is
            // whatever BitMisc.FromReverseBitArray produces.
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bits.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bits.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bits.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bits.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);
            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }

        private ByteArray SensorsSettingsGetBuffer()
        {
            var buffer = new ByteArray();
            try
            {
                // The lambda flag word goes before the EGT flag word.
                buffer.Add(SensorLambdaFlags_GetBuffer());
                buffer.Add(SensorEgtFlags_GetBuffer());
            }
            catch (Exception e)
            {
                throw e;
            }
            return buffer;
        }

        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(16, false);

            // Bits 0 to 2 use the same sensor order as SensorEgtFlags_GetBuffer, so both words
            // share one layout.
            bits.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);
            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }

        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);
            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }

        private ByteArray DataloggerGetBuffer()
        {
            ByteArray buffer = new ByteArray();
            try
            {
                buffer.Add(DataloggerFlags_GetBuffer());
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
                // Dividing by 0.01 stores the timeout in hundredths. For example, 2.5 becomes 250.
                // A result above 65535, which is any timeout above 655.35, throws
                // OverflowException.
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
                buffer.Add(Convert.ToUInt16(0)); // Dummy Frame para alinhar estrutura.

                // The count field comes from ChannelCount, while the entries written below come
                // from the Channels list.
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));
                // Each channel is written as an ID followed by its divider clock, two UInt16
                // values.
                for (int dataItem = 0; dataItem < Ajuste.Datalogger.Channels.Count; dataItem++)
                {
                    buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[dataItem].ChannelID));
                    buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[dataItem].ChannelDivClock));
                }

                // Default DataloggerChannelItem pairs fill the block up to
                // DATALOGGER_CHANNELS_CAPACITY_128 pairs. For example, 10 channels get 118 default
                // pairs. When Channels.Count is at or above the capacity, this loop adds nothing.
                for (int i = 0; i < FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count; i++)
                {
                    buffer.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelID));
                    buffer.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelDivClock));
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return buffer;
        }

        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();
            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bits.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bits.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bits.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Bit 4 is true only when the start reference is Speed. Any other reference clears it.
            bits.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            // StartMode is expanded into a 32-bit BitArray, and only its two low bits are used, in
            // swapped order. For example, StartMode 2 (binary 10) sets bit 5 and clears bit 6.
            BitArray bitsStartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bits.Set(5, bitsStartMode[1]);
            bits.Set(6, bitsStartMode[0]);
            buffer.Add(BitMisc.FromReverseBitArray(bits));
            return buffer;
        }

        /// <summary>
        /// The counts are passed plus one because the full overload subtracts one, so the table is
        /// written at exactly its own size.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name,
           EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        /// <summary>
        /// After the decrement, rows and cols give how many axis entries and cells are written.
        /// Entries past the table's own size are written as zero, and table entries past rows or
        /// cols are dropped. The header bytes still carry the table's real counts.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name,
            EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            ByteArray buffer = new ByteArray();
            try
            {
                rows = rows - 1;
                cols = cols - 1;
                double rowFactor = EcuTable.FatorConversao(rowType);
                double colFactor = EcuTable.FatorConversao(colType);
                double valFactor = EcuTable.FatorConversao(valType);

                // Convert.ToByte throws OverflowException when either axis has more than 255
                // entries.
                buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
                buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

                double rowValue = 0;
                double colValue;

                // For example, a table with 3 columns and cols passed as 5 (4 after the decrement)
                // writes 3 real column values and one 0.
                for (int indCol = 0; indCol < cols; indCol++)
                {
                    if (indCol < ecuTable.Colunas.Count)
                        colValue = ecuTable.Colunas[indCol];
                    else
                        colValue = 0;
                    // Each value is multiplied by its type factor and written as Int16.
                    // Convert.ToInt16 rounds a double to the nearest integer and throws when the
                    // result falls outside -32768..32767.
                    buffer.Add(Convert.ToInt16(colValue * colFactor));
                }

                colValue = 0;

                for (int indRow = 0; indRow < rows; indRow++)
                {
                    if (indRow < ecuTable.Linhas.Count)
                    {
                        rowValue = ecuTable.Linhas[indRow];
                        buffer.Add(Convert.ToInt16(rowValue * rowFactor));
                        double value = 0;
                        for (int indCol = 0; indCol < cols; indCol++)
                        {
                            // Tabela is looked up by the row and column axis values, not by their
                            // positions, so two equal axis values reach the same cell.
                            if (indCol < ecuTable.Colunas.Count)
                                value = ecuTable.Tabela[rowValue][ecuTable.Colunas[indCol]];
                            else
                                value = 0;
                            buffer.Add(Convert.ToInt16(value * valFactor));
                        }
                    }
                    else
                    {
                        // A padding row gets a zero axis value and cols zero cells, so every row
                        // has the same length.
                        rowValue = 0;
                        buffer.Add(Convert.ToInt16(rowValue * rowFactor));
                        double value = 0;
                        for (int indCol = 0; indCol < cols; indCol++)
                        {
                            buffer.Add(Convert.ToInt16(value * valFactor));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return buffer;
        }
    }
}
