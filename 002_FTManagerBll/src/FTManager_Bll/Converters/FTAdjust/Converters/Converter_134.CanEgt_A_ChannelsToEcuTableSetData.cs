/*
 * Decodes binary configuration blocks into the shared Ajuste settings object: CAN EGT channel
 * assignments, lambda and EGT sensor flags, datalogger setup, per-channel chart settings, LED
 * behaviour, and generic ECU tables. Each decoder keeps its own local refIndex cursor that every
 * read advances, so the order of statements is the byte layout of the block. Larger blocks cut
 * fixed-length slices with SubArrayFromRefIdx and pass them to smaller decoders, which again start
 * at offset 0. Flag words become bit arrays, and some two-bit fields are packed into small
 * integers before enum conversion. EcuTableSetData builds its axes and cells from the matrix
 * returned by BufferToMatriz.
 */
using FTManager_Bll.FTAdjust;
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.Datalogger;
using static FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings;
using static FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Tables.Generic;
using static FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_134 : IConverter
    {
      

        /// <summary>
        /// Reads eight consecutive 16-bit words (16 bytes) from the start of the buffer, one per
        /// channel of the A group. Each word is converted with TryParseEnum, which is given the
        /// channel's current value.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            int refIndex = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same 16-byte layout as the A group: eight 16-bit words in channel order, written into
        /// the B group.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int refIndex = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Splits the block into two 2-byte flag words, lambda first and EGT second. The cursor
        /// moves past the first slice before the second is cut, so swapping the two calls would
        /// swap the sensors' flags.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int refIndex = 00;
                this.SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref refIndex, 0x02));
                this.SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref refIndex, 0x02));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Expands the 2-byte slice into a bit array and rejects it if it holds fewer than 16 bits.
        /// Only bits 0 to 2 are used: per-cylinder, per-side and exhaust sensors.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();

            if (flags.Count < 0x10) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = flags[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = flags[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = flags[2];
        }

        /// <summary>
        /// Same layout and 16-bit length check as the lambda flags, written to the EGT flags.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();

            if (flags.Count < 0x10) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = flags[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = flags[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = flags[2];
        }

        /// <summary>
        /// Block layout is a 2-byte flag word, six 16-bit words, then ChannelCount records of two
        /// words each, so the size is 14 + 4 × ChannelCount bytes. For example, 3 channels need 26
        /// bytes.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int refIndex = 0;

                this.DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref refIndex, 0x02));

                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref refIndex);

                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(Ajuste.Datalogger.SampleRate);

                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref refIndex);
                // The raw word is scaled by 0.01, so 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref refIndex) * 0.01;

                // This word sits between Speed_Start and ChannelCount, and reading it keeps
                // refIndex aligned for the count that follows.
                int thresholdSpeed = buffer.ToUShort(ref refIndex);

                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref refIndex);

                // Clearing first means the list holds exactly ChannelCount entries from this
                // buffer. No entries from earlier loads are kept.
                Ajuste.Datalogger.Channels.Clear();
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    var newChannel = new DataloggerChannelItem();

                    newChannel.ChannelID = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(newChannel.ChannelID);
                    newChannel.ChannelDivClock = buffer.ToUShort(ref refIndex);

                    Ajuste.Datalogger.Channels.Add(newChannel);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Needs at least 16 bits. Bits 0 to 3 are plain booleans, and bit 4 selects the start
        /// reference: Speed when set, RPM when clear.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();

            if (flags.Count < 0x10) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = flags[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = flags[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = flags[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = flags[3];
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = flags[4] ? DataloggerStartRefEnum.Speed : DataloggerStartRefEnum.RPM;

            //DataloggerStartModes
            byte[] startModeValue = new byte[1];
            // BitArray.CopyTo fills each byte from its least significant bit, so element 0 (bit 6)
            // becomes value 1 and element 1 (bit 5) becomes value 2. For example, bit 5 set and
            // bit 6 clear gives StartMode 2.
            BitArray startModeBits = new BitArray(new bool[] { flags.Get(6), flags.Get(5) });
            startModeBits.CopyTo(startModeValue, 0);

            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)startModeValue[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);

            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = flags[7];
        }

        /// <summary>
        /// Replaces the channel list with a new one on every call. The block starts with a 16-bit
        /// record count. Each record is 13 bytes: a 2-byte ID, a 1-byte flag field, six single
        /// bytes, and two signed 16-bit limits.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            int refIndex = 0;
            int channelCount = buffer.ToUShort(ref refIndex);
            // The count is capped at FTMANAGER_SETTINGS_CAPACITY_V1, so any records past the cap
            // are never read.
            if (channelCount > FTMANAGER_SETTINGS_CAPACITY_V1)
                channelCount = FTMANAGER_SETTINGS_CAPACITY_V1;

            for (int i = 0; i < channelCount; i++)
            {
                var tmp = new FTManagerChannelConfig();

                tmp.ChannelID = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(tmp.ChannelID);

                //Flags
                var bits = buffer.SubArrayFromRefIdx(ref refIndex, 1).ToArray().ToReverseBitArray();
                // The flag field is a single byte, and only bits 0 to 5 are used.
                tmp.Enable = bits[0];
                tmp.Visible = bits[1];
                tmp.FixScale = bits[2];
                tmp.MinAuto = bits[3];
                tmp.MaxAuto = bits[4];
                tmp.TimeBased = bits[5];

                //Color
                tmp.ColorR = buffer[refIndex++];
                tmp.ColorG = buffer[refIndex++];
                tmp.ColorB = buffer[refIndex++];

                //Smooth
                tmp.Smooth = buffer[refIndex++];

                //Group
                tmp.Group = buffer[refIndex++];

                //Order
                tmp.Order = buffer[refIndex++];

                // The raw signed words for the minimum and maximum are converted by
                // GetMeasureValue. Because the conversion depends on ChannelID, the ID must be
                // decoded before these two reads.
                tmp.MinValue = MeasureValueUtils.GetMeasureValue(tmp.ChannelID, buffer.ToShort(ref refIndex), Ajuste, VERSION);
                tmp.MaxValue = MeasureValueUtils.GetMeasureValue(tmp.ChannelID, buffer.ToShort(ref refIndex), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(tmp);
            }
        }

        /// <summary>
        /// Layout is 4 flag bytes, two signed 16-bit brightness words, then four 34-byte (0x22)
        /// side-LED blocks, for 144 bytes in total.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int refIndex = 0;

            // Matriz de LEDs Frontais
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref refIndex, 4));

            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref refIndex));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref refIndex));


            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref refIndex, 0x22));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref refIndex, 0x22));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref refIndex, 0x22));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref refIndex, 0x22));
        }

        /// <summary>
        /// Requires at least 32 bits, which a 4-byte slice supplies. Bit 0 is the enable flag, and
        /// bits 1 to 4 carry two 2-bit modes.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();

            if (flags.Count < 0x20) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = flags[0];

            //LedBarRpmModes
            byte[] b = new byte[1];
            // The mode value is bit 2 times 1 plus bit 1 times 2. For example, only bit 1 set
            // gives 2, and only bit 2 set gives 1.
            BitArray ba1 = new BitArray(new bool[] { flags.Get(2), flags.Get(1) });
            ba1.CopyTo(b, 0);

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)b[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            //LedBarRpmAlertModes
            b = new byte[1];
            // Same packing for the alert mode: bit 4 is worth 1 and bit 3 is worth 2.
            BitArray ba0 = new BitArray(new bool[] { flags.Get(4), flags.Get(3) });
            ba0.CopyTo(b, 0);

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)b[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Decodes one 34-byte side-LED block in place: a 2-byte colour, a 2-byte flag word, and
        /// three 10-byte conditions (2 + 2 + 30 = 34). It writes into the passed LedsSide object
        /// rather than returning a new one.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int refIndex = 0;

            ledSideConfig.Color = buffer.ToUShort(ref refIndex);

            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref refIndex, 0x02));

            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref refIndex, 0x0A));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref refIndex, 0x0A));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref refIndex, 0x0A));
        }

        /// <summary>
        /// Requires 16 bits. ColorMode is bit 1 times 1 plus bit 0 times 2, and bit 2 is the enable
        /// flag.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            var flags = buffer.ToArray().ToReverseBitArray();

            if (flags.Count < 0x10) throw new InvalidOperationException("Buffer de tamanho inválido.");

            //ColorModes
            byte[] colorModeValue = new byte[1];
            BitArray colorModeBits = new BitArray(new bool[] { flags.Get(1), flags.Get(0) });
            colorModeBits.CopyTo(colorModeValue, 0);

            ledSideFlags.ColorMode = ((int)colorModeValue[0]).TryParseEnum(ledSideFlags.ColorMode);

            ledSideFlags.Enabled = flags[2];
        }

        /// <summary>
        /// Each 10-byte condition holds three 16-bit enum words (operation, activation, dash item),
        /// followed by signed lower and upper limits.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int refIndex = 0;

            ledCondition.Operation = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(ledCondition.Activation);

            ledCondition.DashItem = ((int)buffer.ToUShort(ref refIndex)).TryParseEnum(ledCondition.DashItem);

            ledCondition.ValueInf = buffer.ToShort(ref refIndex);
            ledCondition.ValueSup = buffer.ToShort(ref refIndex);
        }

        /// <summary>
        /// Builds the table from the matrix given by BufferToMatriz. Row 0, from index 1 on, holds
        /// the column axis, and column 0 of each later row holds that row's axis value. Cell [0][0]
        /// is never read. Axis values and cells are each divided by the factor for their own type.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, string name, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double fatorConversaoLinhas = FatorConversao(rowType);
                double fatorConversaoColunas = FatorConversao(colType);
                double fatorConversaoValores = FatorConversao(valType);
                double[][] matriz = BufferToMatriz(buffer);

                // Prenche as Colunas
                List<double> cols = new List<double>();
                for (int i = 1; i < matriz[0].Length; i++)
                {
                    // With a column factor of 10, a raw 1500 becomes 150. Repeated column values
                    // keep only their first position, so Colunas can be shorter than the matrix
                    // width.
                    double coluna = matriz[0][i] / fatorConversaoColunas;
                    if (!cols.Contains(coluna)) cols.Add(coluna);
                }
                ecuTable.Colunas = cols;

                //Preenche as Linhas
                List<double> lins = new List<double>();
                for (int i = 1; i < matriz.Length; i++)
                {
                    double linha = matriz[i][0] / fatorConversaoLinhas;
                    // Rows are deduplicated the same way, so a repeated row axis value appears
                    // once in Linhas.
                    if (!lins.Contains(linha)) lins.Add(linha);
                }
                ecuTable.Linhas = lins;

                //Preenche a Tabela
                SerializableDictionary<double, SerializableDictionary<double, double>> valores = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int i = 1; i < matriz.Length; i++)
                {
                    SerializableDictionary<double, double> linhas = new SerializableDictionary<double, double>();
                    for (int j = 1; j < matriz[i].Length; j++)
                    {
                        // A cell is stored under its own column key. It is dropped if the key is
                        // already present in this row.
                        if (!linhas.ContainsKey(matriz[0][j] / fatorConversaoColunas))
                            linhas.Add(matriz[0][j] / fatorConversaoColunas, matriz[i][j] / fatorConversaoValores);
                    }
                    // A row is added only if its key is not already in the table.
                    if (!valores.ContainsKey(matriz[i][0] / fatorConversaoLinhas))
                        valores.Add(matriz[i][0] / fatorConversaoLinhas, linhas);
                }
                ecuTable.Tabela = valores;
            }
            catch (Exception e)
            {
                // Reassigning the parameter does not change the caller's reference. Colunas or
                // Linhas may already have been set on the caller's table when the exception is
                // rethrown.
                Console.WriteLine(e.ToString());
                ecuTable = new EcuTable();
                throw e;
            }
        }

        /// <summary>
        /// The first two bytes give the row and column counts. The matrix is (lines + 1) × (cols +
        /// 1) signed 16-bit words read row by row.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            var lines = buffer[0];
            var cols = buffer[1];
            int j = 00;

            var matriz = new double[(lines + 1)][];
            for (int i = 0; i < (lines + 1); i++)
            {
                matriz[i] = new double[(cols + 1)];
                for (int k = 0; k < (cols + 1); k++)
                {
                    var value = buffer.ToShort(ref j);
                    if (k < (cols + 1)) matriz[i][k] = value;
                }
            }

            return matriz;
        }
    }
}
