/*
 * Serializes the Ajuste settings object into ByteArray buffers: CAN EGT channel numbers, CAN alarm
 * flags, lambda and EGT sensor flags, the datalogger setup and channel list, the datalogger
 * channel display settings, and ECU lookup tables. Each GetBuffer method starts a new ByteArray
 * and appends fields in a fixed order, so that order is the byte layout and moving any Add call
 * changes the output. The composite builders append the buffers of their helper methods first.
 * Boolean groups are set by bit index in a BitArray and turned into a value by
 * BitMisc.FromReverseBitArray. Ajuste is the only state shared between calls, and
 * DataloggerFTManagerSettingsGetBuffer changes it by pruning its channel list.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversor para o FTManager
    /// </summary>
    public partial class Converter_133 : IConverter
    {
        /// <summary>
        /// Version number passed to MeasureValueUtils.GetMeasureValue when scaling datalogger
        /// channel limits.
        /// </summary>
        private static readonly int VERSION = 133;



        //########################################################################################
        /// <summary>
        /// Gera o buffer para as configurações de entrada auxiliares da EGT
        /// </summary>
        /// <returns>Buffer</returns>
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            // The layout is eight UInt16 values, Channel_1 through Channel_8 in that order.
            // Convert.ToUInt16 throws OverflowException for a negative value or one above 65535.
            ByteArray buffer = new ByteArray();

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

        //########################################################################################
        /// <summary>
        /// Gera o buffer para as configurações de flags de alarme do can
        /// </summary>
        /// <returns>Buffer</returns>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            //BitField[0]
            BitArray CanAlarmFlags_BitField = new BitArray(16, false); //Reverse(Order) das FTAdjust.CanAlarm.CanAlarmBitsOfCanAlarmFlagsEnum
            // Only bits 0 to 4 are used. The other eleven of the 16 bits stay false.
            CanAlarmFlags_BitField.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            CanAlarmFlags_BitField.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            CanAlarmFlags_BitField.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            CanAlarmFlags_BitField.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            CanAlarmFlags_BitField.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            buffer.Add(BitMisc.FromReverseBitArray(CanAlarmFlags_BitField));

            return buffer;
        }
        //########################################################################################
        /// <summary>
        /// Gera o buffer para a configuração dos sensores
        /// </summary>
        /// <returns>Buffer</returns>
        private ByteArray SensorsSettingsGetBuffer()
        {
            //Buffer principal
            ByteArray buffer = new ByteArray();

            try
            {
                // Lambda flags come first and EGT flags second. Swapping these two calls swaps the
                // two fields in the output.
                buffer.Add(SensorLambdaFlags_GetBuffer());
                buffer.Add(SensorEgtFlags_GetBuffer());
            }
            catch (Exception e)
            {
                throw e;
            }
            return buffer;
        }
        //########################################################################################
        /// <summary>
        /// Gera o buffer para as configurações de monitoramento do sensores lambda
        /// </summary>
        /// <returns>Buffer</returns>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();


            //BitField[0]
            BitArray SensorLambda_Flags_BitField = new BitArray(16, false); //Reverse(Order) das FTAdjust.SensorsConfig.SensorsBitsOfSensorLambdaFlagsEnum
            // Bits 0 to 2 hold cylinder, side and exhaust sensors, and the rest of the 16 bits
            // stay clear. SensorEgtFlags_GetBuffer uses the same bit order.
            SensorLambda_Flags_BitField.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            SensorLambda_Flags_BitField.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            SensorLambda_Flags_BitField.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            buffer.Add(BitMisc.FromReverseBitArray(SensorLambda_Flags_BitField));

            return buffer;
        }
        //########################################################################################
        /// <summary>
        /// Gera o buffer para as configurações de monitoramento do sensores EGT
        /// </summary>
        /// <returns>Buffer</returns>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();


            //BitField[0]
            BitArray SensorEgt_Flags_BitField = new BitArray(16, false); //Reverse(Order) das FTAdjust.SensorsConfig.SensorsBitsOfSensorEgtFlagsEnum
            SensorEgt_Flags_BitField.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            SensorEgt_Flags_BitField.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            SensorEgt_Flags_BitField.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            buffer.Add(BitMisc.FromReverseBitArray(SensorEgt_Flags_BitField));

            return buffer;
        }

        //########################################################################################
        /// <summary>
        /// Gera o buffer para as configurações do datalogger
        /// </summary>
        /// <returns>Buffer</returns>
        private ByteArray DataloggerGetBuffer()
        {
            //Buffer principal
            ByteArray buffer = new ByteArray();

            try
            {
                // The layout is the flag field, then six UInt16 words, then one ChannelID and
                // ChannelDivClock pair for each channel slot.
                buffer.Add(DataloggerFlags_GetBuffer());
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
                // Stored in steps of 0.01. For example, 2.5 becomes 250. Convert.ToUInt16 rounds
                // to the nearest even value and throws if the result falls outside 0 to 65535.
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
                // A fixed zero word keeps the following fields at their positions.
                buffer.Add(Convert.ToUInt16(0));
                // The count comes from the ChannelCount property, not from Channels.Count. The
                // loop below writes one pair for every entry in the list, whatever this count
                // says.
                buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

                for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
                {
                    buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                    buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
                }

                // Pads the slots up to DATALOGGER_CHANNELS_CAPACITY_128 with the default values of
                // a new DataloggerChannelItem, so the buffer size does not depend on how many
                // channels are configured. If the list already holds more than the capacity, the
                // difference is negative and no padding is added.
                for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count; i++)
                {
                    buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                    buffer.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return buffer;
        }
        //########################################################################################
        /// <summary>
        /// Gera o buffer para as configurações de flags do datalogger
        /// </summary>
        /// <returns>Buffer</returns>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray buffer = new ByteArray();

            //BitField[0]
            BitArray datalogger_BitField = new BitArray(16, false); //Reverse(Order) das FTAdjust.BitsOfdatalogger_FlagsEnum
            datalogger_BitField.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            datalogger_BitField.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            datalogger_BitField.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            datalogger_BitField.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Bit 4 is set only when the auto reference is Speed. Any other reference leaves it
            // clear.
            datalogger_BitField.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            // The BitArray built from an int holds its low bit at index 0. Bit 1 of StartMode goes
            // to position 5 and bit 0 to position 6. For example, StartMode 2 (binary 10) sets bit
            // 5 and clears bit 6. Bits of StartMode above bit 1 are dropped.
            BitArray start_mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            datalogger_BitField.Set(5, start_mode[1]);
            datalogger_BitField.Set(6, start_mode[0]);

            buffer.Add(BitMisc.FromReverseBitArray(datalogger_BitField));

            return buffer;
        }
        //########################################################################################
        /// <summary>
        /// Gera o buffer para o envio das configurações main do datalogger (que serão enviadas ao FTManager)
        /// </summary>
        /// <returns>Buffer</returns>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            //Buffer principal
            ByteArray buffer = new ByteArray();

            //Removendo os canais que possuem a flag NotImplemented
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            // These RemoveAll calls and the RemoveRange below change
            // Ajuste.Datalogger.FTManagerChannels in place. The pruned list stays in the settings
            // object after this method returns.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);

            // Keeps the list within FTMANAGER_SETTINGS_CAPACITY_V1 by removing Count - capacity
            // entries starting at index capacity. The entries past the limit go, so the list ends
            // up holding exactly the capacity.
            if (Ajuste.Datalogger.FTManagerChannels.Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, Ajuste.Datalogger.FTManagerChannels.Count - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);

            //Escrevendo o tamanho da lista
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));

            //Escrevendo a lista
            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                // Each entry is written as ChannelID (UInt16), then a flag field, then R, G and B,
                // smoothing, group and order as single bytes, then the Int16 minimum and maximum.
                FTManagerChannelConfig channel = Ajuste.Datalogger.FTManagerChannels[i];

                //ChannelID
                buffer.Add(Convert.ToUInt16(channel.ChannelID));

                //Flags
                BitArray dataloggerFTManager_Flags_BitField = new BitArray(8, false);
                // Six flags take bits 0 to 5 of an 8-bit field. Bits 6 and 7 stay clear.
                dataloggerFTManager_Flags_BitField.Set(0, channel.Enable);
                dataloggerFTManager_Flags_BitField.Set(1, channel.Visible);
                dataloggerFTManager_Flags_BitField.Set(2, channel.FixScale);
                dataloggerFTManager_Flags_BitField.Set(3, channel.MinAuto);
                dataloggerFTManager_Flags_BitField.Set(4, channel.MaxAuto);
                dataloggerFTManager_Flags_BitField.Set(5, channel.TimeBased);
                buffer.Add(BitMisc.FromReverseBitArray(dataloggerFTManager_Flags_BitField));

                //Cor
                buffer.Add(Convert.ToByte(channel.ColorR));
                // Convert.ToByte throws OverflowException for a value outside 0 to 255. This holds
                // for the colour, smoothing, group and order fields alike.
                buffer.Add(Convert.ToByte(channel.ColorG));
                buffer.Add(Convert.ToByte(channel.ColorB));

                //Suavização
                buffer.Add(Convert.ToByte(channel.Smooth));

                //Grupo
                buffer.Add(Convert.ToByte(channel.Group));

                //Ordem
                buffer.Add(Convert.ToByte(channel.Order));

                //A escala será enviada em Int16, então, deve ter um 'fator' para fazer essa conversao
                double fatorconversao = MeasureValueUtils.GetMeasureValue(channel.ChannelID, 1, this.Ajuste, VERSION);
                // Dividing by the factor puts the limits in the scaled units that are sent. For
                // example, with a factor of 0.1, a MinValue of 12.5 becomes 125.
                double minval = channel.MinValue / fatorconversao;
                double maxval = channel.MaxValue / fatorconversao;

                //Limitando a faixa do valor
                if (double.IsNaN(minval)) minval = 0;
                // A factor of zero gives NaN for 0/0, which is set to 0 here. It gives positive or
                // negative Infinity for other values, and the clamps below cut those to the Int16
                // limits.
                if (double.IsNaN(maxval)) maxval = 0;
                // After clamping, Convert.ToInt16 cannot overflow. It still rounds halves to the
                // nearest even value, so 12.5 becomes 12.
                if (minval < -32768) minval = -32768;
                if (minval > 32767) minval = 32767;
                if (maxval < -32768) maxval = -32768;
                if (maxval > 32767) maxval = 32767;

                //MinValue
                buffer.Add(Convert.ToInt16(minval));
                //MaxValue
                buffer.Add(Convert.ToInt16(maxval));
            }

            //Copiando o buffer que foi gerado para o buffer de tamanho padrão do FTManager
            ByteArray temp = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);

            // The output always has exactly FTMANAGER_SETTINGS_BUFFER_SIZE_V1 bytes. Bytes past
            // that size are dropped, and a shorter result is left padded with the zero bytes of
            // the new array.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (i < temp.Count)
                    temp[i] = buffer[i];
            }

            return temp;
        }
        //########################################################################################
        /// <summary>
        /// Gera o buffer para um eculautotable
        /// </summary>
        /// <returns>Buffer</returns>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Passes the actual table size plus one for each axis. After the decrement in the
            // other overload, the axes are written without padding.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType, ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }
        //########################################################################################
        /// <summary>
        /// Gera o buffer para um eculautotable
        /// </summary>
        /// <returns>Buffer</returns>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType, int rows, int cols)
        {
            //Buffer principal
            ByteArray buffer = new ByteArray();

            // rows and cols include one reserved position each, which is removed first. For
            // example, passing rows 5 and cols 5 for a 2x3 table writes 4 column values and 4 row
            // records, each with 1 axis value and 4 cell values.
            try
            {
                //Descontando a posição reservada das dimensões
                rows--;
                cols--;

                //Fator de conversão
                double rowFactor = EcuTable.FatorConversao(rowType);
                double colFactor = EcuTable.FatorConversao(colType);
                // Each value is multiplied by its factor and converted with Convert.ToInt16. A
                // product outside -32768 to 32767 throws OverflowException, which is rethrown by
                // the catch.
                double valFactor = EcuTable.FatorConversao(valType);

                //Header: Size x, y
                buffer.Add(Convert.ToByte(ecuTable.Linhas.Count));
                buffer.Add(Convert.ToByte(ecuTable.Colunas.Count));

                //Cols
                double col = 0;

                // Writes cols column axis values. Positions beyond the table's columns are written
                // as 0.
                for (int x = 0; x < cols; x++)
                {
                    if (x < ecuTable.Colunas.Count)
                        col = ecuTable.Colunas[x];
                    else
                        col = 0;

                    // For example, a column value of 2500 with a factor of 0.1 is written as 250.
                    buffer.Add(Convert.ToInt16(col * colFactor));
                }

                //Linhas e tabela
                double row = 0;
                // If rows or cols are smaller than the table, the extra rows and columns are left
                // out while the header still reports the full counts.
                for (int y = 0; y < rows; y++)
                {
                    if (y < ecuTable.Linhas.Count)
                    {
                        row = ecuTable.Linhas[y];
                        buffer.Add(Convert.ToInt16(row * rowFactor));

                        double val = 0;
                        for (int x = 0; x < cols; x++)
                        {
                            if (x < ecuTable.Colunas.Count)
                                val = ecuTable.Tabela[row][ecuTable.Colunas[x]];
                            else
                                val = 0;
                            buffer.Add(Convert.ToInt16(val * valFactor));
                        }
                    }
                    else
                    {
                        // Padding rows have a zero axis value and cols zero cells, so every row
                        // record has the same length, 1 + cols.
                        row = 0;
                        buffer.Add(Convert.ToInt16(row * rowFactor));

                        double val = 0;
                        for (int x = 0; x < cols; x++)
                        {
                            buffer.Add(Convert.ToInt16(val * valFactor));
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
