/*
 * Decodes configuration blocks from byte buffers into the Ajuste settings object: CAN keypad
 * channels, sensor flags, datalogger settings and channels, chart channel settings, LED settings,
 * security settings and map tables. Each method keeps its own idx cursor starting at 0, and every
 * read takes it by reference, so the order of the reads is the byte layout. Composite blocks cut
 * fixed-size slices with SubArrayFromRefIdx and pass them to helpers whose cursors start again at
 * 0. Flag words are unpacked with BitMisc.ToReverseBitArray, and two-bit fields are rebuilt into
 * one byte. Map buffers go through BufferToMatriz to build row keys, column keys and a nested
 * dictionary of points, and failures are reported through OnEcuTableSetDataError.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Sensors;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {
        #region Propriedades

        #endregion

        #region Métodos

        /// <summary>
        /// Configurações Can Keypad
        /// </summary>
        /// <param name="buffer"></param>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            //Número de bytes indicados na configuração = 8 bytes 

            int idx = 0;

            // Four consecutive 16-bit words, one per keypad channel, fill the 8-byte block; the
            // channel's current value is passed as the second argument of each parse.
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        /// <summary>
        /// Configurações de sensores
        /// </summary>
        /// <param name="buffer"></param>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            //Número de bytes indicados na configuração = 2 bytes (x8)

            try
            {
                // The cursor is shared by both slice calls, so the lambda flags come from bytes
                // 0–1 and the EGT flags from bytes 2–3.
                int idx = 0;

                // Each helper gets its own two-byte slice and checks that it holds at least 16
                // bits.
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Configurações Sensores Lambda
        /// </summary>
        /// <param name="buffer"></param>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            //Número de bytes indicados na configuração = 2 bytes (x8)
            BitArray buffer_bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Two bytes give 16 bits, so a slice shorter than two bytes is rejected here, before
            // any flag is assigned; only bits 0 to 2 are used.
            if (buffer_bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = buffer_bits[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = buffer_bits[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = buffer_bits[2];
        }

        /// <summary>
        /// Configurações Temperatura dos Gases de escape
        /// </summary>
        /// <param name="buffer"></param>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            //Número de bytes indicados na configuração = 2 bytes (x8)
            BitArray buffer_bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Same layout and size rule as the lambda flags: at least 16 bits, and bits 0, 1 and 2
            // map to the cylinder, side and exhaust sensor flags.
            if (buffer_bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = buffer_bits[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = buffer_bits[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = buffer_bits[2];
        }

        /// <summary>
        /// Configurações Datalogger
        /// </summary>
        /// <param name="buffer"></param>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                // Layout: 2 flag bytes, then six 16-bit words (RPM start, sample rate, speed
                // start, timeout, channel map size, channel count), then 4 bytes per channel.
                int idx = 0;

                // The flags slice moves idx to 2, so the first word after it is read from offset
                // 2.
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.SampleRate = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The raw word is in hundredths, so for example 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01D;

                // This word is read so that the cursor moves past it before the channel count is
                // read.
                int internal_channel_map_size = buffer.ToUShort(ref idx);
                // ChannelCount read from the buffer sets how many 4-byte channel entries the loop
                // below expects after offset 14.
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);

                // The list is cleared first, so loading the block again replaces the channels
                // instead of appending to them.
                Ajuste.Datalogger.Channels.Clear();
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    var dl = new DataloggerChannelItem();
                    // Each channel is a 16-bit ID followed by a 16-bit clock divider, in that
                    // order.
                    dl.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref idx), dl.ChannelID);
                    dl.ChannelDivClock = buffer.ToUShort(ref idx);

                    Ajuste.Datalogger.Channels.Add(dl);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Configurações Datalogger Flags
        /// </summary>
        /// <param name="buffer"></param>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            // Flag word for the datalogger: bits 0–4 and 7–9 are single flags and bits 5–6 form
            // the start mode.
            BitArray buffer_bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (buffer_bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = buffer_bits[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = buffer_bits[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = buffer_bits[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = buffer_bits[3];
            // Bit 4 becomes enum value 1 when set and 0 when clear.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(buffer_bits[4] ? 1 : 0);

            byte[] startModeValue = new byte[1];
            // BitArray.CopyTo puts element 0 in the lowest bit of the byte, so bit 6 gives value 1
            // and bit 5 gives value 2; for example bit 5 set and bit 6 clear yields 2.
            new BitArray(new bool[] { buffer_bits.Get(6), buffer_bits.Get(5) }).CopyTo(startModeValue, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = Extensions.TryParseEnum(startModeValue[0], Ajuste.Datalogger.DataloggerFlags.StartMode);

            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = buffer_bits[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = buffer_bits[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = buffer_bits[9];
        }

        /// <summary>
        /// Configurações FTManager Settings
        /// </summary>
        /// <param name="buffer"></param>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // A new list is created on each call, so entries from a previous load are dropped.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            int idx = 0;

            // The leading 16-bit flags word is read so that the cursor is past it before the
            // count.
            var flags = buffer.ToUShort(ref idx); //Flags

            int count = buffer.ToUShort(ref idx);
            // The count from the buffer is capped, so a larger value reads only that many entries
            // and leaves the rest of the buffer unread.
            if (count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                count = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

            for (int i = 0; i < count; i++)
            {
                // Each entry is 13 bytes: 2 for the ID, 1 flag byte, 6 single bytes (RGB colour,
                // smooth, group, order), and two 16-bit signed limits.
                FTManagerChannelConfig item = new FTManagerChannelConfig();

                item.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref idx), item.ChannelID);

                // A one-byte slice holds six flags in bits 0–5; SubArrayFromRefIdx moves the
                // shared cursor past it.
                BitArray buffer_bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 1).ToArray());

                item.Enable = buffer_bits[0];
                item.Visible = buffer_bits[1];
                item.FixScale = buffer_bits[2];
                item.MinAuto = buffer_bits[3];
                item.MaxAuto = buffer_bits[4];
                item.TimeBased = buffer_bits[5];

                // Single-byte reads use idx++ on the same cursor as the word reads, so the byte
                // order here must match the entry layout exactly.
                item.ColorR = buffer[idx++];
                item.ColorG = buffer[idx++];
                item.ColorB = buffer[idx++];
                item.Smooth = buffer[idx++];

                item.Group = buffer[idx++];
                item.Order = buffer[idx++];

                // ChannelID must already be set, because the raw signed limit is converted to a
                // measured value according to that channel and this converter's VERSION.
                item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref idx), Ajuste, Converter_179.VERSION);
                item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref idx), Ajuste, Converter_179.VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }

        /// <summary>
        /// Configurações Leds Settings
        /// </summary>
        /// <param name="buffer"></param>
        private void LedsConfigSetData(ByteArray buffer)
        {
            // Layout: 4 flag bytes, two 16-bit brightness values, then four 34-byte side LED
            // blocks, for 144 bytes in all.
            int idx = 0;

            // The 4-byte flags slice is required to hold at least 32 bits.
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));

            // Each 34-byte block is 2 bytes of colour, 2 flag bytes and three 10-byte conditions;
            // the block's fields are written into the side object passed in.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
        }

        /// <summary>
        /// Configurações Leds Settings
        /// </summary>
        /// <param name="buffer"></param>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray buffer_bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (buffer_bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = buffer_bits[0];

            byte[] ledBarRPMModeValue = new byte[1];
            // Bit 2 becomes the low bit and bit 1 the high bit of the RPM bar mode, by the same
            // CopyTo rule used for the datalogger start mode.
            new BitArray(new bool[] { buffer_bits.Get(2), buffer_bits.Get(1) }).CopyTo(ledBarRPMModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = Extensions.TryParseEnum(ledBarRPMModeValue[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            byte[] ledBarRPMAlertModeValue = new byte[1];
            // Bits 3 and 4 form the alert mode in the same way: bit 4 gives 1 and bit 3 gives 2.
            new BitArray(new bool[] { buffer_bits.Get(4), buffer_bits.Get(3) }).CopyTo(ledBarRPMAlertModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = Extensions.TryParseEnum(ledBarRPMAlertModeValue[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Configurações Leds (Side's)
        /// </summary>
        /// <param name="buffer"></param>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            // Offsets in the 34-byte slice: colour at 0, flags at 2, conditions at 4, 14 and 24.
            int idx = 0;

            ledSideConfig.Color = buffer.ToUShort(ref idx);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idx, 2));

            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idx, 10));
        }

        /// <summary>
        /// Configurações Leds (Side's) FLAGS
        /// </summary>
        /// <param name="buffer"></param>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray buffer_bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The two flag bytes must give at least 16 bits; only bits 0–2 are used.
            if (buffer_bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] colorModeValue = new byte[1];
            // Bit 1 supplies the low bit and bit 0 the high bit of the colour mode; with only bit
            // 0 set, the mode value is 2.
            new BitArray(new bool[] { buffer_bits.Get(1), buffer_bits.Get(0) }).CopyTo(colorModeValue, 0);
            ledSideFlags.ColorMode = Extensions.TryParseEnum(colorModeValue[0], ledSideFlags.ColorMode);

            ledSideFlags.Enabled = buffer_bits[2];
        }

        /// <summary>
        /// Configurações Leds (Side's)
        /// </summary>
        /// <param name="buffer"></param>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int idx = 0;

            // A 10-byte condition is three 16-bit enum words (operation, activation, dash item)
            // followed by the lower and upper limits as signed 16-bit values.
            ledCondition.Operation = Extensions.TryParseEnum(buffer.ToUShort(ref idx), ledCondition.Operation);
            ledCondition.Activation = Extensions.TryParseEnum(buffer.ToUShort(ref idx), ledCondition.Activation);
            ledCondition.DashItem = Extensions.TryParseEnum(buffer.ToUShort(ref idx), ledCondition.DashItem);

            ledCondition.ValueInf = buffer.ToShort(ref idx);
            ledCondition.ValueSup = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// Configurações Configurações de segurança
        /// </summary>
        /// <param name="buffer"></param>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            // Layout: 4 flag bytes, a 6-byte password field and 64 bytes of item bits, 74 bytes in
            // total.
            int idx = 0;

            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
        }

        /// <summary>
        /// Configurações Security Flags
        /// </summary>
        /// <param name="buffer"></param>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray buffer_bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Four bytes must give at least 32 bits; only bits 0 and 1 are used.
            if (buffer_bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = buffer_bits[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = buffer_bits[1];
        }

        /// <summary>
        /// Configurações Security Tuner Password
        /// </summary>
        /// <param name="buffer"></param>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string charBand = string.Empty;

            // Characters are read until the first zero byte or the end of the 6-byte slice, so a
            // full password has six characters and no terminator.
            for (int pos = 0; pos < buffer.Count; pos++)
            {
                if (buffer[pos] == 0)
                    break;

                // Convert.ToChar maps each byte to the character with the same code, 0 to 255.
                charBand += Convert.ToChar(buffer[pos]);
            }

            // A non-empty password is stored encrypted with AES256.Encrypt; if the first byte is
            // zero, an empty string is stored instead.
            Ajuste.SecurityConfig.Security_Tuner_Password = (!string.IsNullOrEmpty(charBand) ? AES256.Encrypt(charBand) : string.Empty);
        }

        /// <summary>
        /// Configurações Security Tuner Items
        /// </summary>
        /// <param name="buffer"></param>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // A plain BitArray is used here, not the reversed one, so item i is bit i % 8 of byte
            // i / 8, counted from the lowest bit; for example item 9 is the 0x02 bit of byte 1.
            BitArray buffer_bits = new System.Collections.BitArray(buffer.ToArray());

            // The 64-byte slice gives 512 bits, which must cover at least ITEMS_MAX_SIZE.
            if (buffer_bits.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A new list replaces the previous one, so only items from this buffer remain.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();

            for (int i = 0; i < buffer_bits.Count; i++)
            {
                // Bit positions that have no SecurityItemEnum value are skipped, so the list holds
                // only defined items, in bit order.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum it = (SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum type = SecurityItemMenuList.GetSecurityType(it);

                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(type, it, buffer_bits.Get(i)));
                }
            }
        }

        /// <summary>
        /// Configurações mapas
        /// </summary>
        /// <param name="ecuTable"></param>
        /// <param name="table"></param>
        /// <param name="buffer"></param>
        /// <param name="rowType"></param>
        /// <param name="colType"></param>
        /// <param name="valType"></param>
        protected void EcuTableSetData(EcuTable ecuTable, FTManager_Bll.FTAdjust.Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                #region Converte valores para o ajuste 

                // Each raw axis or cell value is divided by the factor for its value type; for
                // example a raw 1500 with factor 10 becomes 150.
                double fatorLinha = EcuTable.FatorConversao(rowType);
                double fatorColuna = EcuTable.FatorConversao(colType);
                double fatorValor = EcuTable.FatorConversao(valType);

                // In the matrix, row 0 holds the column keys from index 1, column 0 holds the row
                // keys from index 1, and the corner cell [0][0] is not used.
                double[][] matriz = BufferToMatriz(buffer);

                #endregion

                #region Colunas da tabela map

                List<double> colunas = new List<double>();
                for (int col = 1; col < matriz[0].Length; col++)
                {
                    double tabelaKey = matriz[0][col] / fatorColuna;
                    // Repeated column keys are kept only once, in the order they first appear.
                    if (!colunas.Contains(tabelaKey))
                        colunas.Add(tabelaKey);
                }
                ecuTable.Colunas = colunas;

                #endregion

                #region Linhas da tabela map

                List<double> linhas = new List<double>();
                for (int line = 1; line < matriz.Length; line++)
                {
                    double tabelaKey = matriz[line][0] / fatorLinha;
                    // Repeated row keys are likewise kept once, in the order they first appear.
                    if (!linhas.Contains(tabelaKey))
                        linhas.Add(tabelaKey);
                }
                ecuTable.Linhas = linhas;

                #endregion

                #region Pontos da tabela

                // Points are indexed by row key and then by column key, with the values already
                // divided by the value factor.
                SerializableDictionary<double, SerializableDictionary<double, double>> pontos = new SerializableDictionary<double, SerializableDictionary<double, double>>();

                for (int l = 1; l < matriz.Length; l++)
                {
                    SerializableDictionary<double, double> col = new SerializableDictionary<double, double>();
                    for (int c = 1; c < matriz[l].Length; c++)
                    {
                        // Each cell is stored under the key in its own column of row 0, and a key
                        // already present keeps its first value.
                        double colKey = matriz[0][c] / fatorColuna;
                        if (!col.ContainsKey(colKey))
                            col.Add(colKey, matriz[l][c] / fatorValor);
                    }

                    // A row is stored under the key in its own column 0, and is added only when
                    // that key is not already present.
                    double linhaKey = matriz[l][0] / fatorLinha;
                    // A row whose key repeats an earlier row is left out, along with all its
                    // cells.
                    if (!pontos.ContainsKey(linhaKey))
                        pontos.Add(linhaKey, col);
                }

                ecuTable.Tabela = pontos;

                #endregion
            }
            catch (Exception ex)
            {
                // Columns or rows assigned before the exception remain on the table that was
                // passed in.
                ecuTable = new EcuTable();

                // Handlers get the table identifier and the exception; if Cancel is still true
                // after they run, the exception is rethrown, and otherwise the failure is
                // swallowed and the caller goes on.
                EcuTableSetDataErrorEventArgs e = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, e);

                if (e.Cancel)
                    throw ex;
            }
        }

        /// <summary>
        /// Returns a jagged matrix of (rows + 1) × (columns + 1) signed 16-bit values; for example
        /// 2 rows and 3 columns read 12 values from 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            //N° de linhas e colunas
            int linhas = buffer[0];
            // Row and column counts are single bytes, so each is 0 to 255; with zero rows the
            // matrix holds only row 0.
            int colunas = buffer[1];

            //Posição inicial do buffer
            int posBf = 0;

            // The extra row and column hold the axis keys that EcuTableSetData reads from row 0
            // and column 0.
            double[][] matriz = new double[linhas + 1][];

            for (int l = 0; l < linhas + 1; l++)
            {
                matriz[l] = new double[colunas + 1];

                for (int c = 0; c < colunas + 1; c++)
                {
                    // The cursor starts at 0, so the first 16-bit read covers the two count bytes
                    // again and stores them in matriz[0][0], the corner cell the caller ignores.
                    double valorTmp = buffer.ToShort(ref posBf);
                    if (c < colunas + 1)
                        matriz[l][c] = valorTmp;
                }
            }

            return matriz;
        }

        #endregion
    }
}
