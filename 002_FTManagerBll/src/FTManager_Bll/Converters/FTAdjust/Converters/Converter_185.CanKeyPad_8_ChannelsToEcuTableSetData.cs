/*
 * Decodes raw device buffers into the shared Ajuste settings object: CAN keypad channel
 * assignments, analog sensor flags, datalogger and chart-channel settings, LED bar and side-LED
 * rules, security settings, and lookup tables. Each top-level SetData method starts its own byte
 * index at zero and reads fields strictly in order. It either reads words directly or hands
 * fixed-length slices to helpers, which write straight into Ajuste. Flag words are turned into bit
 * arrays and checked for a minimum bit count, and two-bit fields are rebuilt from pairs of flag
 * bits. EcuTableSetData turns the word grid built by BufferToMatriz into axis lists and a nested
 * value dictionary, and reports failures through OnEcuTableSetDataError.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using static FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {

        #region CanSettings

        /// <summary>
        /// Reads eight consecutive 16-bit words, one per channel, so the buffer must hold at least
        /// 16 bytes. Each word is cast to int and mapped to the channel's enum. The channel's
        /// current value is passed in, which gives TryParseEnum its target enum type.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            int dataIdx = 0;

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Uses the same layout as the 8-channel keypad: eight 16-bit words read back to back into
        /// the 8M keypad's channels.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            int dataIdx = 0;

            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Uses the same word-per-channel layout with five channels, so it reads 10 bytes.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            int dataIdx = 0;

            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Uses the same word-per-channel layout with four channels, so it reads 8 bytes.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            int dataIdx = 0;

            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        #endregion CanSettings

        #region AnalogSensors

        #region SensorsSetting

        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int dataIdx = 0;

                // The buffer holds two 2-byte flag words, lambda first and then EGT. Because the
                // shared dataIdx moves each slice on past the previous one, swapping these two
                // calls would swap the sensor settings.
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            // Both bytes become one bit array, and the check below requires the 16 bits that two
            // bytes give. Only bits 0 to 2 are used.
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (flags.Count < 0x10) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = flags[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = flags[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = flags[2];
        }

        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            // Decoded exactly like the lambda flags, but written to the EGT settings.
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (flags.Count < 0x10) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = flags[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = flags[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = flags[2];
        }

        #endregion SensorsSetting

        #endregion AnalogSensors

        #region Datalogger

        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int dataIdx = 0;

                // The record is laid out as: 2 flag bytes, then five 16-bit words (start RPM,
                // sample rate, start speed, finish timeout, channels size), then the channel
                // count, then one 4-byte entry per channel.
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref dataIdx);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref dataIdx);
                // The raw word is in hundredths. For example, a raw value of 250 stores a timeout
                // of 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref dataIdx) * 0.01;

                int channelsSize = buffer.ToUShort(ref dataIdx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref dataIdx);
                // The list is emptied before it is refilled, so calling this again replaces the
                // channels rather than adding to them.
                Ajuste.Datalogger.Channels.Clear();

                // Exemplo de leitura de qualquer quantidade de canais.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    var item = new DataloggerChannelItem();

                    item.ChannelID = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref dataIdx);

                    Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            // Takes 2 bytes and needs at least 16 bits. Bits 0 to 9 are read; bits 5 and 6
            // together form one field.
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (flags.Count < 0x10) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = flags[0x00];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = flags[0x01];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = flags[0x02];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = flags[0x03];
            // The single bit 4 selects the start-reference enum value: 1 if the bit is set, 0 if
            // it is clear.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(flags[0x04] ? 1 : 0);
            byte[] startMode = new byte[1];
            // BitArray.CopyTo puts element 0 into the lowest bit of the byte, so bit 6 is the low
            // bit and bit 5 the high bit. For example, bit 5 set and bit 6 clear gives 2.
            new BitArray(new bool[] { flags.Get(0x06), flags.Get(0x05) }).CopyTo(startMode, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)startMode[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = flags[0x07];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = flags[0x08];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = flags[0x09];
        }

        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // A new list replaces any earlier one, so the result holds only the channels from this
            // buffer.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            int dataIdx = 0;

            // The two leading words are a settings size and a channel count. Only the count
            // controls how many records are read.
            int settingsSize = buffer.ToUShort(ref dataIdx);
            int channelsSize = buffer.ToUShort(ref dataIdx);

            // The count is capped at the V2 capacity. If the buffer declares more records than
            // that, the extra ones are not read.
            if (channelsSize > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) channelsSize = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            // Each record is 13 bytes: a 2-byte ID, 1 flag byte, six single bytes (RGB colour,
            // smooth, group, order), then two signed 16-bit words for the minimum and maximum.
            for (int i = 0; i < channelsSize; i++)
            {
                FTManagerChannelConfig channel = new FTManagerChannelConfig();

                channel.ChannelID = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(channel.ChannelID);

                // One byte becomes 8 bits, of which bits 0 to 5 are used. This slice has no
                // bit-count check, unlike the 2-byte flag words.
                var channelFlags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref dataIdx, 1).ToArray());
                channel.Enable = channelFlags[0];
                channel.Visible = channelFlags[1];
                channel.FixScale = channelFlags[2];
                channel.MinAuto = channelFlags[3];
                channel.MaxAuto = channelFlags[4];
                channel.TimeBased = channelFlags[5];

                // Each of these six fields is one raw byte, read through the post-incremented
                // index.
                channel.ColorR = buffer[dataIdx++];
                channel.ColorG = buffer[dataIdx++];
                channel.ColorB = buffer[dataIdx++];
                channel.Smooth = buffer[dataIdx++];
                channel.Group = buffer[dataIdx++];
                channel.Order = buffer[dataIdx++];

                // The ID must be read before these two lines, because GetMeasureValue converts the
                // raw signed words according to the channel ID, the current Ajuste and VERSION.
                channel.MinValue = MeasureValueUtils.GetMeasureValue(channel.ChannelID, buffer.ToShort(ref dataIdx), Ajuste, VERSION);
                channel.MaxValue = MeasureValueUtils.GetMeasureValue(channel.ChannelID, buffer.ToShort(ref dataIdx), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(channel);
            }
        }

        #endregion Datalogger

        #region Leds

        private void LedsConfigSetData(ByteArray buffer)
        {
            // The LED block is 144 bytes: 4 flag bytes, the day and night brightness as signed
            // words, then four 34-byte side-LED blocks in order 1 to 4.
            int dataIdx = 0;

            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 4));

            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref dataIdx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref dataIdx));

            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref dataIdx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref dataIdx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref dataIdx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref dataIdx, 34));
        }

        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Takes 4 bytes and needs at least 32 bits. Bit 0 enables the bar, bits 1 and 2 give
            // the mode, and bits 3 and 4 give the alert mode.
            if (flags.Count < 0x20) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = flags[0x00];
            byte[] rpmMode = new byte[1];
            // Bit 2 becomes the low bit and bit 1 the high bit of the mode value. For example,
            // only bit 2 set gives mode 1, and both bits set give 3.
            new BitArray(new bool[] { flags.Get(0x02), flags.Get(0x01) }).CopyTo(rpmMode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)rpmMode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            byte[] rpmAlertMode = new byte[1];
            // Bit 4 becomes the low bit and bit 3 the high bit of the alert mode.
            new BitArray(new bool[] { flags.Get(0x04), flags.Get(0x03) }).CopyTo(rpmAlertMode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)rpmAlertMode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Writes into the LedsSide object passed in rather than into Ajuste directly. The 34 bytes
        /// are a 2-byte colour, a 2-byte flag word, and three 10-byte conditions.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int dataIdx = 0;

            ledSideConfig.Color = buffer.ToUShort(ref dataIdx);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref dataIdx, 2));

            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref dataIdx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref dataIdx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref dataIdx, 10));
        }

        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (flags.Count < 0x10) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] colorMode = new byte[1];
            // Bit 1 becomes the low bit and bit 0 the high bit of the colour mode. For example,
            // only bit 0 set gives 2.
            new BitArray(new bool[] { flags.Get(0x01), flags.Get(0x00) }).CopyTo(colorMode, 0);
            ledSideFlags.ColorMode = ((int)colorMode[0]).TryParseEnum(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = flags[0x02];
        }

        /// <summary>
        /// A condition is three unsigned words mapped to enums (operation, activation, dash item),
        /// followed by the lower and upper limits as signed words, 10 bytes in all.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int dataIdx = 0;

            ledCondition.Operation = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref dataIdx)).TryParseEnum(ledCondition.DashItem);
            // The limits are read as signed values, so a raw word of 0xFFFF stores -1 here.
            ledCondition.ValueInf = buffer.ToShort(ref dataIdx);
            ledCondition.ValueSup = buffer.ToShort(ref dataIdx);
        }

        #endregion Leds

        #region Security

        private void SecurityConfigSetData(ByteArray buffer)
        {
            // The security block is 90 bytes: 4 flag bytes, a 6-byte password field, 64 bytes of
            // protected-item bits, and a 16-byte test block.
            int dataIdx = 0;

            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 4));

            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 64));
            Security_Test_Block_SetData(buffer.SubArrayFromRefIdx(ref dataIdx, 16));
        }

        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Takes 4 bytes and needs at least 32 bits, of which only bits 0 and 1 are read.
            if (flags.Count < 0x20) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = flags[0x00];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = flags[0x01];
        }

        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string password = string.Empty;
            // Bytes are read until the first zero or the end of the 6-byte slice, so a password is
            // at most six characters. Each byte becomes the char with the same code.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0) break;

                password += Convert.ToChar(buffer[i]).ToString();
            }

            // A non-empty password is stored only in its AES256.Encrypt form. An all-zero field
            // stores an empty string.
            if (!string.IsNullOrEmpty(password)) Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(password);
            else Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        private void Security_Test_Block_SetData(ByteArray buffer)
        {
            // The loop length comes from the existing Security_Test_Block array, not from the
            // buffer. Bytes are copied one by one into that array in place.
            for (int i = 0; i < Ajuste.SecurityConfig.Security_Test_Block.Length; i++)
                Ajuste.SecurityConfig.Security_Test_Block[i] = buffer[i];
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // This is a plain BitArray, not the reversed form used for the flags, so item i is bit
            // i % 8 of byte i / 8, counting from the lowest bit. For example, item 10 is bit 2 of
            // byte 1. The 64 bytes give 512 bits, and at least ITEMS_MAX_SIZE bits are required.
            BitArray protectedItems = new BitArray(buffer.ToArray());
            if (protectedItems.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // A new list replaces the previous one, so it reflects only this buffer.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();

            for (int i = 0; i < protectedItems.Count; i++)
            {
                // Only bit positions that are defined values of SecurityItemEnum add an entry.
                // Each entry gets its security type from GetSecurityType, and the bit says whether
                // it is protected.
                if (System.Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum itemEnum = (SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum securityType = SecurityItemMenuList.GetSecurityType(itemEnum);

                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(securityType, itemEnum, protectedItems.Get(i)));
                }
            }
        }

        #endregion Security

        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, ValueTypeEnum rowType, ValueTypeEnum colType, ValueTypeEnum valType)
        {
            try
            {
                // The table's name is recorded before parsing begins, so it is already set if a
                // later step throws.
                lastTable = ecuTable.ToString();

                // The raw words are divided by these factors. For example, with a column factor of
                // 10, a raw axis value of 1500 is stored as 150.
                double fatorLinha = EcuTable.FatorConversao(rowType);
                double fatorColuna = EcuTable.FatorConversao(colType);
                double fatorValor = EcuTable.FatorConversao(valType);

                // Row 0 of the matrix holds the column axis, column 0 holds the row axis, and cell
                // [0][0] is skipped by every loop below.
                double[][] buffer_Para_Matriz = BufferToMatriz(buffer);

                #region Valores Colunas

                List<double> listaColunas = new List<double>();
                // Axis values are collected in buffer order, and a value equal to one already
                // collected is dropped. So the list can be shorter than the raw axis.
                for (int colunas = 1; colunas < buffer_Para_Matriz[0].Length; colunas++)
                {
                    double coluna = buffer_Para_Matriz[0][colunas] / fatorColuna;

                    if (!listaColunas.Contains(coluna))
                        listaColunas.Add(coluna);
                }
                ecuTable.Colunas = listaColunas;

                #endregion Valores Colunas

                #region Valores Linhas

                List<double> listaLinhas = new List<double>();
                // The row axis comes from column 0 of each data row and is deduplicated the same
                // way as the columns.
                for (int linhas = 1; linhas < buffer_Para_Matriz.Length; linhas++)
                {
                    double linha = buffer_Para_Matriz[linhas][0] / fatorLinha;

                    if (!listaLinhas.Contains(linha))
                        listaLinhas.Add(linha);
                }
                ecuTable.Linhas = listaLinhas;

                #endregion Valores Linhas

                #region Valores Tabela

                SerializableDictionary<double, SerializableDictionary<double, double>> valores = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                // Builds a dictionary keyed by row value, where each entry is a dictionary from
                // column value to cell value, all scaled by their factors.
                for (int linha = 1; linha < buffer_Para_Matriz.Length; linha++)
                {
                    SerializableDictionary<double, double> linhas = new SerializableDictionary<double, double>();
                    for (int coluna = 1; coluna < buffer_Para_Matriz[linha].Length; coluna++)
                    {
                        // Cells are matched to their own axis values, and a key already present
                        // keeps its first value.
                        if (!linhas.ContainsKey(buffer_Para_Matriz[0][coluna] / fatorColuna))
                            linhas.Add(buffer_Para_Matriz[0][coluna] / fatorColuna, buffer_Para_Matriz[linha][coluna] / fatorValor);
                    }

                    // If two rows share an axis value, only the first row's cells are kept.
                    if (!valores.ContainsKey(buffer_Para_Matriz[linha][0] / fatorLinha))
                        valores.Add(buffer_Para_Matriz[linha][0] / fatorLinha, linhas);
                }
                ecuTable.Tabela = valores;

                #endregion Valores Tabela
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();

                // Subscribers receive the table and the exception. The exception is rethrown only
                // if args.Cancel is true after the event. Otherwise the error is absorbed, and any
                // Colunas, Linhas or Tabela assigned before the failure stay set on the caller's
                // table.
                EcuTableSetDataErrorEventArgs args = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, args);
                if (args.Cancel) throw ex;
            }
        }

        /// <summary>
        /// Byte 0 is the row count and byte 1 the column count. The result is a (rows+1) by
        /// (columns+1) grid of 16-bit signed words read in row order. For example, 2 rows and 3
        /// columns give a 3 by 4 grid, which is 12 words or 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int row = buffer[0];
            int collumn = buffer[1];

            // The offset starts at 0, so the first word read covers the two count bytes and lands
            // in cell [0][0]. The table parser never uses that cell.
            int offset = 0;

            double[][] matriz;

            matriz = new double[row + 1][];
            for (int i = 0; i < row + 1; i++)
            {
                matriz[i] = new double[collumn + 1];
                for (int j = 0; j < collumn + 1; j++)
                {
                    // Each cell is a signed 16-bit word, so table values range from -32768 to
                    // 32767 before scaling.
                    double value = Convert.ToInt16(buffer.ToShort(ref offset));

                    if (j < collumn + 1)
                        matriz[i][j] = value;
                }
            }
            return matriz;
        }
    }
}
