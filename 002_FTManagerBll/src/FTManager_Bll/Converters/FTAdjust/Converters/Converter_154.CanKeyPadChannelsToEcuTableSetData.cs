/*
 * Decodes fixed-layout byte buffers into the Ajuste settings object: CAN keypad channels, sensor
 * fault flags, datalogger settings and channel lists, LED settings, security settings and ECU
 * tables. Each method walks its buffer with a local index passed by ref, so every read consumes
 * bytes in field order. Top-level methods cut fixed-size slices with SubArrayFromRefIdx and hand
 * them to helpers that turn flag words into bits through BitMisc.ToReverseBitArray. Flag helpers
 * throw InvalidOperationException when the slice has too few bits. ECU tables go through
 * BufferToMatriz first, and their failures are reported through OnEcuTableSetDataError.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{

    public partial class Converter_154 : IConverter
    {


        /// <summary>
        /// Reads eight consecutive ushorts, one per keypad channel, so the block spans 16 bytes in
        /// channel order 1 to 8.
        /// </summary>
        private void CanKeyPadChannels_SetData(ByteArray buffer)
        {
            int i = 0;

            // The current property value is passed so that TryParseEnum takes its enum type from
            // it.
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Splits the buffer into two 2-byte flag words, lambda first and then EGT, so the buffer
        /// spans 4 bytes.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int index = 0;

                // Sensor Lambdas - Fault Flags
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));

                // Sensor EGTs - Fault Flags
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region SensorLambdaFlags

        /// <summary>
        /// The slice must give at least 16 bits; only bits 0 to 2 are read, with bit numbering as
        /// BitMisc.ToReverseBitArray produces it.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bits[2];
        }
        #endregion

        #region SensorEgtFlags

        /// <summary>
        /// Same layout and bit positions as the lambda flags, but written to SensorEgtFlags.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bits[2];
        }
        #endregion



        /// <summary>
        /// Layout: flags at bytes 0-1, RPM_Start 2-3, SampleRate 4-5, Speed_Start 6-7,
        /// TimeOut_Finish 8-9, two skipped bytes, ChannelCount 12-13, then one 4-byte record per
        /// channel from byte 14.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int index = 0;

                // Flags
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));

                // Datalogger Settings
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref index);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref index)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref index);
                // The raw value is in hundredths, so a raw 250 gives 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref index) * 0.01;
                // Steps past bytes 10-11 without reading them, so ChannelCount comes from bytes
                // 12-13.
                index += 2;
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref index);

                // Lista de colunas ativas de dados datalogger
                Ajuste.Datalogger.Channels.Clear();
                // The list is cleared first so a repeated load replaces the channels rather than
                // appending; the count comes from the buffer, and each pass reads a channel ID
                // then a clock divider.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem chItem = new DataloggerChannelItem();
                    chItem.ChannelID = ((int)buffer.ToUShort(ref index)).TryParseEnum(chItem.ChannelID);
                    chItem.ChannelDivClock = buffer.ToUShort(ref index);
                    Ajuste.Datalogger.Channels.Add(chItem);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Needs at least 16 bits and reads bits 0 to 9; bit 4 becomes 0 or 1 through
        /// Convert.ToByte before the cast to the start-reference enum.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");


            Ajuste.Datalogger.DataloggerFlags.Enabled = bits[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bits[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bits[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bits[3];
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)Convert.ToByte(bits[4]);

            Byte[] bytes = new Byte[1];
            // BitArray.CopyTo puts element 0 in the lowest bit of the byte, so StartMode = bit 6 +
            // 2 × bit 5; with bit 5 set and bit 6 clear the value is 2.
            BitArray bi = new BitArray(new bool[] { bits.Get(6), bits.Get(5) });
            bi.CopyTo(bytes, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)bytes[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);

            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bits[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bits[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bits[9];
        }

        /// <summary>
        /// Replaces the FTManager channel list on every call; records are 13 bytes each: ID (2),
        /// flags (1), six single bytes, then minimum and maximum as signed shorts.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            int index = 0;

            // Qtd de canais ativos do FTManager
            int channelCount = buffer.ToUShort(ref index);
            // The loop count is the second ushort, capped at FTMANAGER_SETTINGS_CAPACITY_V2, so a
            // larger stored count reads only that many records; the first ushort just moves the
            // index forward.
            int maxCount = Math.Min(buffer.ToUShort(ref index), DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2);

            for (int i = 0; i < maxCount; i++)
            {
                FTManagerChannelConfig ftmData = new FTManagerChannelConfig();
                ftmData.ChannelID = ((int)buffer.ToUShort(ref index)).TryParseEnum(ftmData.ChannelID);

                // Flags
                BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, 1).ToArray());
                // One flag byte gives 8 bits, of which bits 0 to 5 are used.
                ftmData.Enable = bits[0];
                ftmData.Visible = bits[1];
                ftmData.FixScale = bits[2];
                ftmData.MinAuto = bits[3];
                ftmData.MaxAuto = bits[4];
                ftmData.TimeBased = bits[5];

                // Each post-increment consumes one byte, so the colour, smoothing, group and order
                // fields take six bytes in this order.
                ftmData.ColorR = buffer[index++];
                ftmData.ColorG = buffer[index++];
                ftmData.ColorB = buffer[index++];
                ftmData.Smooth = buffer[index++];
                ftmData.Group = buffer[index++];
                ftmData.Order = buffer[index++];

                // Raw limits go through MeasureValueUtils with the channel ID, so the same raw
                // short can scale differently per channel; ChannelID must be parsed before these
                // two lines.
                ftmData.MinValue = MeasureValueUtils.GetMeasureValue(ftmData.ChannelID, buffer.ToShort(ref index), this.Ajuste, VERSION);
                ftmData.MaxValue = MeasureValueUtils.GetMeasureValue(ftmData.ChannelID, buffer.ToShort(ref index), this.Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(ftmData);
            }
        }



        /// <summary>
        /// Layout: 4-byte flag word, day and night brightness as signed shorts, then four 34-byte
        /// side blocks, 144 bytes in all.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int index = 0;

            // Leds Flags
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));

            // Brilho
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref index));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref index));

            // Leds Side 1
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref index, 34));

            // Leds Side 2
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref index, 34));

            // Leds Side 3
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref index, 34));

            // Leds Side 4
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref index, 34));
        }

        /// <summary>
        /// Needs 32 bits; bit 0 enables the RPM bar, and each two-bit mode is built with
        /// BitArray.CopyTo, so LedBarRPM_Mode = bit 2 + 2 × bit 1.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bits[0];

            Byte[] bytesLedBarRpmMode = new Byte[1];
            BitArray biLedBarRpmMode = new BitArray(new bool[] { bits.Get(2), bits.Get(1) });
            biLedBarRpmMode.CopyTo(bytesLedBarRpmMode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)bytesLedBarRpmMode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            Byte[] bytesLedBarRpmAlertMode = new Byte[1];
            // Same packing for the alert mode: value = bit 4 + 2 × bit 3, so bit 3 alone gives 2.
            BitArray biLedBarRpmAlertMode = new BitArray(new bool[] { bits.Get(4), bits.Get(3) });
            biLedBarRpmAlertMode.CopyTo(bytesLedBarRpmAlertMode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)bytesLedBarRpmAlertMode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
            
        }

        /// <summary>
        /// Colour (2) + flags (2) + three conditions of 10 bytes sums to 34, the slice size
        /// LedsConfigSetData cuts per side; the helpers fill the objects passed in.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int index = 0;

            // Leds Side Color
            ledSideConfig.Color = buffer.ToUShort(ref index);

            // Leds Side Flags
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref index, 2));

            // Leds Side Conditions
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref index, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref index, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref index, 10));
        }

        /// <summary>
        /// Needs 16 bits; ColorMode = bit 1 + 2 × bit 0, so bit 0 alone gives 2, and bit 2 is the
        /// enabled flag.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Byte[] bytesLedsMode = new Byte[1];
            BitArray biLedsMode = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            biLedsMode.CopyTo(bytesLedsMode, 0);
            ledSideFlags.ColorMode = ((int)bytesLedsMode[0]).TryParseEnum(ledSideFlags.ColorMode);

            ledSideFlags.Enabled = bits[2];
        }

        /// <summary>
        /// Three ushort enum codes followed by two signed shorts make the 10-byte condition record.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int index = 0;

            ledCondition.Operation = ((int)buffer.ToUShort(ref index)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref index)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref index)).TryParseEnum(ledCondition.DashItem);
            // ToShort keeps the sign, so the lower and upper limits can be negative.
            ledCondition.ValueInf = buffer.ToShort(ref index);
            ledCondition.ValueSup = buffer.ToShort(ref index);
        }



        /// <summary>
        /// Layout: 4-byte flag word, 6-byte password field, 64-byte item bitmap, 74 bytes in all.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int index = 0;

            // Security Flags
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 4));

            // Palavra-chave para modo Tuner
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref index, 6));

            // Itens liberados modo Tuner
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref index, 64));
        }

        /// <summary>
        /// Needs 32 bits, though only bits 0 and 1 are read.
        /// </summary>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bits[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bits[1];
        }

        /// <summary>
        /// Collects bytes up to the first zero or the end of the 6-byte slice; a zero at index 3
        /// gives a three-character password.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string pw = string.Empty;

            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0)
                {
                    break;
                }

                // Convert.ToChar maps each byte to the character with the same code, 0 to 255.
                pw += Convert.ToChar(buffer[i]);
            }

            // A non-empty password is stored only in AES256-encrypted form; an empty field stores
            // an empty string.
            if (!string.IsNullOrEmpty(pw))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(pw);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        /// <summary>
        /// Unlike the other flag blocks this uses the plain BitArray constructor, so bit i is bit i
        /// % 8, counted from the least significant end, of byte i / 8; bit 10 is mask 0x04 of byte
        /// 1.
        /// </summary>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(buffer.ToArray());

            // 64 bytes give 512 bits, which must reach ITEMS_MAX_SIZE.
            if (bits.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();

            for (int i = 0; i < bits.Count; i++)
            {
                // Only bit positions that are defined SecurityItemEnum values become items, so the
                // new list is in ascending enum order and undefined positions are skipped.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum item = (SecurityItemMenu.SecurityItemEnum)i;

                    SecurityItemMenu.SecurityTypeEnum securityType = SecurityItemMenuList.GetSecurityType(item);

                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(securityType, item, bits.Get(i)));
                }
            }
        }



        /// <summary>
        /// Decodes a matrix whose first row holds column axis values and whose first column holds
        /// row axis values, each divided by its type's conversion factor, with cells divided by the
        /// value factor.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double rowFactor = EcuTable.FatorConversao(rowType);
                double colFactor = EcuTable.FatorConversao(colType);
                double valFactor = EcuTable.FatorConversao(valType);

                // Cell [0][0] of the matrix holds the dimension header and is never read as axis
                // or cell data.
                double[][] matriz = BufferToMatriz(buffer);

                List<double> columns = new List<double>();
                // Duplicate column axis values are kept once, in first-seen order, and the same
                // holds for rows below.
                for (int c = 1; c < matriz[0].Length; c++)
                {
                    double col = matriz[0][c] / colFactor;
                    if (!columns.Contains(col)) columns.Add(col);
                }
                ecuTable.Colunas = columns;

                List<double> rows = new List<double>();
                for (int r = 1; r < matriz.Length; r++)
                {
                    double row = matriz[r][0] / rowFactor;
                    if (!rows.Contains(row)) rows.Add(row);
                }
                ecuTable.Linhas = rows;

                SerializableDictionary<double, SerializableDictionary<double, double>> tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int r = 1; r < matriz.Length; r++)
                {
                    SerializableDictionary<double, double> cols = new SerializableDictionary<double, double>();

                    for (int c = 1; c < matriz[r].Length; c++)
                    {
                        // Cells are keyed by their own column axis value, and a repeated key keeps
                        // its first value.
                        if (!cols.ContainsKey(matriz[0][c] / colFactor)) cols.Add(matriz[0][c] / colFactor, matriz[r][c] / valFactor);
                    }

                    // A repeated row axis value keeps the first row's cells and drops the later
                    // row.
                    if (!tabela.ContainsKey(matriz[r][0] / rowFactor)) tabela.Add(matriz[r][0] / rowFactor, cols);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();
                // Properties already assigned before the failure, such as Colunas, stay on the
                // caller's table.
                EcuTableSetDataErrorEventArgs e = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, e);
                // The exception propagates only if e.Cancel is true after any handlers run;
                // otherwise it is swallowed and decoding goes on.
                if (e.Cancel) throw ex;
            }
        }

        /// <summary>
        /// Byte 0 gives the row count and byte 1 the column count, each 0 to 255, and the matrix
        /// gets one extra row and column for the axes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int rows = buffer[0];
            int cols = buffer[1];
            // The index starts at 0, so the first short read is made of the two dimension bytes
            // and becomes the header cell [0][0].
            int index = 0;

            double[][] matriz = new double[rows + 1][];

            for (int r = 0; r < rows + 1; r++)
            {
                matriz[r] = new double[cols + 1];

                for (int c = 0; c < cols + 1; c++)
                {
                    // Every cell is a signed 16-bit value; rows = 2 and cols = 3 give a 3 × 4
                    // matrix read from 12 shorts, 24 bytes.
                    double val = buffer.ToShort(ref index);
                    if (c < cols + 1) matriz[r][c] = val;
                }
            }

            return matriz;
        }

    }
}
