/*
 * Unpacks binary configuration blocks into the shared Ajuste settings object: CAN keypad channels,
 * lambda and EGT sensor flags, datalogger and FTManager channel settings, LED bar and side LEDs,
 * security options, and generic ECU tables. Most methods walk their ByteArray with a local idx
 * that each read moves forward. They cut fixed-size sub-blocks with SubArrayFromRefIdx and hand
 * them to smaller methods, which start again at 0, so the block sizes passed must match the field
 * order. Flag words become bit arrays, and two-bit fields are rebuilt through BitArray.CopyTo.
 * Tables go through BufferToMatriz and then EcuTableSetData, which reports failures through
 * OnEcuTableSetDataError.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_175 : IConverter
    {

        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            // Four consecutive 16-bit values, 8 bytes in all, map in order to channels 1 to 4;
            // each is cast to int and converted with TryParseEnum, which also receives the
            // channel's current value.
            var idx = 0;
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;
                // The block is two 2-byte flag words, lambda first and EGT second; the shared idx
                // makes the second sub-array start at byte 2.
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            // Two bytes give 16 bits, and the count check rejects a shorter block; only bits 0 to
            // 2 are used.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bits[2];
        }

        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            // Same layout as the lambda flags: 16 bits are required, and bits 0 to 2 set the
            // cylinder, side and exhaust options.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bits[2];
        }
        
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;
                // Layout: 2 flag bytes, then six 16-bit fields (RPM start, sample rate, speed
                // start, finish timeout, the clock divider, channel count), then one 4-byte record
                // per channel.
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The raw value is in hundredths, so a stored 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * .01;
                var divclock = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
                
                // Clearing first makes the decoded list replace the current channels instead of
                // adding to them.
                Ajuste.Datalogger.Channels.Clear();
                // ChannelCount drives the loop, so a count of 3 reads 3 × 4 = 12 more bytes after
                // the 14-byte header.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    var channelItem = new DataloggerChannelItem();
                    channelItem.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum(channelItem.ChannelID);
                    channelItem.ChannelDivClock = buffer.ToUShort(ref idx);
                    Ajuste.Datalogger.Channels.Add(channelItem);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            // Bits 0 to 4 and 7 to 9 are single options, and bits 5 and 6 together form the start
            // mode.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = bits[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bits[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bits[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bits[3];
            // A set bit 4 selects Speed as the auto reference; a clear bit selects RPM.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (bits[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM);
            // BitArray.CopyTo puts element 0 in the low bit, so bits[6] weighs 1 and bits[5]
            // weighs 2; bits[5] set and bits[6] clear gives 2.
            var bitStartMode = new BitArray(new[] { bits[6], bits[5] });
            var bytes = new byte[1];
            bitStartMode.CopyTo(bytes, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)bytes[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bits[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bits[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bits[9];
        }

        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // A new list replaces the old one, so channels from an earlier load are dropped.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            var idx = 0;
            var size = buffer.ToUShort(ref idx);
            // The count is capped at FTMANAGER_SETTINGS_CAPACITY_V2, and records beyond the cap
            // are not read.
            int count = buffer.ToUShort(ref idx);
            if (count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                count = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

            // Each record is 13 bytes: 2 for the channel ID, 1 flag byte, 6 single bytes (RGB
            // color, smooth, group, order), then two signed 16-bit limits.
            for (int i = 0; i < count; i++)
            {
                var ftManagerChannelConfig = new FTManagerChannelConfig();
                ftManagerChannelConfig.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ftManagerChannelConfig.ChannelID);
                // A single byte yields the eight flag bits, of which bits 0 to 5 are used.
                var bits2 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 1).ToArray());
                ftManagerChannelConfig.Enable = bits2[0];
                ftManagerChannelConfig.Visible = bits2[1];
                ftManagerChannelConfig.FixScale = bits2[2];
                ftManagerChannelConfig.MinAuto = bits2[3];
                ftManagerChannelConfig.MaxAuto = bits2[4];
                ftManagerChannelConfig.TimeBased = bits2[5];

                ftManagerChannelConfig.ColorR = buffer[idx++];
                ftManagerChannelConfig.ColorG = buffer[idx++];
                ftManagerChannelConfig.ColorB = buffer[idx++];
                ftManagerChannelConfig.Smooth = buffer[idx++];
                ftManagerChannelConfig.Group = buffer[idx++];
                ftManagerChannelConfig.Order = buffer[idx++];

                // ChannelID is set before this line because the raw limit is converted according
                // to the channel, together with Ajuste and VERSION.
                ftManagerChannelConfig.MinValue = MeasureValueUtils.GetMeasureValue(ftManagerChannelConfig.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                ftManagerChannelConfig.MaxValue = MeasureValueUtils.GetMeasureValue(ftManagerChannelConfig.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(ftManagerChannelConfig);
            }
        }

        private void LedsConfigSetData(ByteArray buffer)
        {
            var idx = 0;
            // Layout: 4 flag bytes, two signed 16-bit brightness values, then four 34-byte side
            // LED blocks, 144 bytes in all.
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));

            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
        }

        private void LedsFlags_SetData(ByteArray buffer)
        {
            // Four bytes give 32 bits; bit 0 enables the RPM bar, bits 1 and 2 give its mode and
            // bits 3 and 4 its alert mode.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bits[0];
            // As in the datalogger start mode, the higher-index bit is the low bit, so bits[2] set
            // and bits[1] clear gives mode 1.
            var ledBarRpmMode = new BitArray(new[] { bits[2], bits[1] });
            var bytes1 = new byte[1];
            ledBarRpmMode.CopyTo(bytes1, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)bytes1[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            var ledBarRpmAlertMode = new BitArray(new[] { bits[4], bits[3] });
            var bytes2 = new byte[1];
            ledBarRpmAlertMode.CopyTo(bytes2, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)bytes2[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            var idx = 0;
            // A 34-byte block holds a 2-byte color, a 2-byte flag word, and three 10-byte
            // conditions.
            ledSideConfig.Color = buffer.ToUShort(ref idx);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idx, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idx, 10));
        }

        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // Bits 0 and 1 form the color mode, with bits[1] as the low bit, and bit 2 is the
            // enable flag.
            var colorMode = new BitArray(new[] { bits[1], bits[0] });
            var bytes = new byte[1];
            colorMode.CopyTo(bytes, 0);
            ledSideFlags.ColorMode = ((int)bytes[0]).TryParseEnum(ledSideFlags.ColorMode); ledSideFlags.Enabled = bits[2];
        }

        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            var idx = 0;
            // Each 10-byte condition holds three 16-bit enum codes followed by signed lower and
            // upper limits.
            ledCondition.Operation = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref idx);
            ledCondition.ValueSup = buffer.ToShort(ref idx);
        }

        private void SecurityConfigSetData(ByteArray buffer)
        {
            var idx = 0;
            // Layout: 4 flag bytes, a 6-byte password field, and a 64-byte item bitmap, 74 bytes
            // in all.
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
        }

        private void SecurityFlags_SetData(ByteArray buffer)
        {
            // 32 bits are required even though only bit 0 (serial number lock) and bit 1 (tuner
            // enabled) are read.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bits[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bits[1];
        }

        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            var psw = string.Empty;

            // Characters are read up to the first zero byte or the end of the 6-byte field, so a
            // full field gives six characters with no terminator.
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0x00)
                {
                    break;
                }
                psw += Convert.ToChar(buffer[i]);
            }

            // A non-empty password is stored through AES256.Encrypt; a field whose first byte is
            // zero leaves an empty string.
            if (!string.IsNullOrEmpty(psw))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(psw);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // Unlike the flag words, this uses a plain BitArray, so bit i is bit i % 8 of byte i /
            // 8 counting from the low bit; item 9 is the 2-valued bit of byte 1.
            var bits = new BitArray(buffer.ToArray());

            if (bits.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // The list is rebuilt each time, holding one entry for each bit index that
            // SecurityItemEnum defines, and the bit gives the entry's state.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();

            //Lista de Items de Menu
            for (int i = 0; i < bits.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    var securityItemEnum = (SecurityItemMenu.SecurityItemEnum)i;
                    var securityTypeEnum = SecurityItemMenuList.GetSecurityType(securityItemEnum);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(securityTypeEnum, securityItemEnum, bits.Get(i)));
                }
            }
        }

        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // Raw axis and cell values are divided by these factors, so a raw column value of
                // 1000 with a factor of 10 becomes 100.
                var fatorRowType = EcuTable.FatorConversao(rowType);
                var fatorColType = EcuTable.FatorConversao(colType);
                var fatorValType = EcuTable.FatorConversao(valType);

                var matriz = BufferToMatriz(buffer);

                var s = new List<double>();

                // Row 0 holds the column axis and column 0 holds the row axis; the corner cell is
                // skipped, and a repeated axis value is kept once, in first-seen order.
                for (int x = 1; x < matriz[0].Length; x++)
                {
                    var cVal = matriz[0][x] / fatorColType;
                    if (!s.Contains(cVal))
                        s.Add(cVal);
                }
                ecuTable.Colunas = s;

                var rows = new List<double>();

                for (int y = 1; y < matriz.Length; y++)
                {
                    var cVal = matriz[y][0] / fatorRowType;
                    if (!rows.Contains(cVal))
                        rows.Add(cVal);
                }
                ecuTable.Linhas = rows;

                var lst = new SerializableDictionary<double, SerializableDictionary<double, double>>();

                for (int y = 1; y < matriz.Length; y++)
                {
                    var lstInner = new SerializableDictionary<double, double>();

                    // Cells are keyed by their own axis value, and a key that is already present
                    // keeps its first value.
                    for (int x = 1; x < matriz[y].Length; x++)
                    {
                        if (!lstInner.ContainsKey(matriz[0][x] / fatorColType))
                            lstInner.Add(matriz[0][x] / fatorColType, matriz[y][x] / fatorValType);
                    }

                    if (!lst.ContainsKey(matriz[y][0] / fatorRowType))
                        lst.Add(matriz[y][0] / fatorRowType, lstInner);
                }

                ecuTable.Tabela = lst;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();
                var e = new EcuTableSetDataErrorEventArgs(table, ex, true);
                // When an exception occurs the caller's table keeps any axes assigned before the
                // failure; the exception is thrown again only if Cancel is still true after the
                // handlers run.
                OnEcuTableSetDataError?.Invoke(this, e);

                if (e.Cancel)
                    throw ex;
            }
        }

        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // The first byte is the row count and the second the column count, so each can be 0 to
            // 255.
            var size1 = buffer[0];//rows
            var size2 = buffer[1];//cols

            int idx = 0;

            // One extra row and column hold the axes; 2 rows and 3 columns give a 3 × 4 matrix of
            // 12 signed values, 24 bytes.
            var matriz = new double[size1 + 1][];

            for (int y = 0; y < size1 + 1; y++)
            {
                matriz[y] = new double[size2 + 1];

                for (int x = 0; x < size2 + 1; x++)
                {
                    // Reading starts at index 0, so the first value covers the two size bytes and
                    // lands in the corner cell, which EcuTableSetData does not use.
                    var val = buffer.ToShort(ref idx);//signed
                    if (x < size2 + 1) matriz[y][x] = val;
                }
            }

            return matriz;
        }
    }
}
