/*
 * Decodes binary configuration blocks into the Ajuste settings model. The blocks cover CAN keypad
 * channel assignments, sensor flags, datalogger settings and channels, LED settings, security
 * settings and ECU lookup tables. Each method walks its buffer with a local cursor, refIdx, which
 * the ByteArray read helpers advance. Composite sections cut fixed-size sub-arrays with
 * SubArrayFromRefIdx and pass them to field parsers, so those sizes must match what the parsers
 * consume. Flag words become bit arrays read by index, and two-bit fields are rebuilt from pairs
 * of bits. Tables go through an intermediate matrix, and failures are reported through
 * OnEcuTableSetDataError.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using static FTManager_Bll.FTAdjust.Adjust;
using Datalogger = FTManager_Bll.FTAdjust.Datalogger;
using Leds = FTManager_Bll.FTAdjust.Leds;
using Security = FTManager_Bll.FTAdjust.Security;
using Tables = FTManager_Bll.FTAdjust.Tables;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_167 : IConverter
    {
        #region StartCAN

        /// <summary>
        /// Reads eight consecutive 16-bit values from offset 0, one per channel, so the buffer must
        /// hold at least 16 bytes. Each read advances refIdx by two, so the order of these lines is
        /// the wire order: Channel_1 is at offsets 0-1 and Channel_8 at 14-15. Each raw number is
        /// cast to int and mapped through TryParseEnum together with the channel's current value.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            var refIdx = 0;

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Same layout as the 8-channel keypad (eight 16-bit channel codes back to back, 16 bytes),
        /// written into the CanKeyPad_8M_Channels section instead.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            var refIdx = 0;

            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Five 16-bit channel codes, 10 bytes in all, with Channel_5 read from offsets 8-9.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            var refIdx = 0;

            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Four 16-bit channel codes, 8 bytes in all.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            var refIdx = 0;

            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        #endregion StartCAN

        #region SensorsSettings

        /// <summary>
        /// The layout is two 2-byte flag words: lambda flags at offsets 0-1, then EGT flags at 2-3.
        /// SubArrayFromRefIdx moves refIdx past each slice, so the second call starts where the
        /// first ended.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int refIdx = 0;
                this.SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                this.SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The two bytes are expanded with BitMisc.ToReverseBitArray and indexed from 0. Only bits
        /// 0 to 2 are used, but anything under 16 bits is rejected with an
        /// InvalidOperationException.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bits[2];
        }

        /// <summary>
        /// Same bit layout as the lambda flags, applied to the EGT flag set: bit 0 cylinder
        /// sensors, bit 1 side sensors, bit 2 exhaust sensor.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bits[2];
        }


        #endregion

        #region Datalogger

        /// <summary>
        /// Header layout by offset: 0-1 flags, 2-3 RPM_Start, 4-5 SampleRate, 6-7 Speed_Start, 8-9
        /// TimeOut_Finish, 10-11 reserved, 12-13 ChannelCount. One 4-byte entry per channel follows
        /// from offset 14, so a ChannelCount of 3 needs 14 + 3 × 4 = 26 bytes.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int refIdx = 0;
                this.DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref refIdx);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref refIdx);
                // The raw value is in hundredths, so a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref refIdx) * 0.01;
                // The reserved word is read only to move refIdx past it. Without this read every
                // later field would shift by two bytes.
                var tmp = buffer.ToUShort(ref refIdx);//Reserved
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref refIdx);
                // Cleared before refilling, so a second call replaces the channel list instead of
                // appending to it.
                Ajuste.Datalogger.Channels.Clear();
                // The loop bound is the count just read from the buffer, with no cap, so the
                // buffer must be long enough for every entry it announces.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    Datalogger.DataloggerChannelItem channelTemp = new Datalogger.DataloggerChannelItem();
                    // Each entry is a 16-bit channel ID followed by a 16-bit clock divider.
                    channelTemp.ChannelID = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(channelTemp.ChannelID);
                    channelTemp.ChannelDivClock = buffer.ToUShort(ref refIdx);
                    Ajuste.Datalogger.Channels.Add(channelTemp);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bits 0 to 4 and 7 to 9 map to single settings, and bits 5 and 6 together form the
        /// two-bit StartMode. Bits 10 to 15 are not read.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.Datalogger.DataloggerFlags.Enabled = bits[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bits[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bits[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bits[3];
            // A set bit gives enum value 1 and a clear bit gives 0.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (Datalogger.DataloggerFlagsType.DataloggerStartRefEnum)(bits[4] ? 1 : 0);
            byte[] startModeValue = new byte[1];
            // BitArray.CopyTo puts element 0 in the lowest bit of the byte, so bit 6 becomes the
            // low bit and bit 5 the high bit. Bit 5 set with bit 6 clear gives 2, bit 6 alone
            // gives 1, and both give 3.
            BitArray startModeBits = new BitArray(new bool[] { bits.Get(6), bits.Get(5) });
            startModeBits.CopyTo(startModeValue, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)startModeValue[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bits[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bits[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bits[9];
        }

        /// <summary>
        /// Replaces FTManagerChannels with a new list on each call. Layout: a reserved 16-bit word,
        /// a 16-bit channel count, then 13 bytes per channel. Each channel is a 2-byte ID, one flag
        /// byte, six single bytes (red, green, blue, smooth, group, order) and two 16-bit limits.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new System.Collections.Generic.List<Datalogger.FTManagerChannelConfig>();
            int refIdx = 0;
            var tmp = buffer.ToUShort(ref refIdx);//Reserved
            var qtdChannels = buffer.ToUShort(ref refIdx);
            // For example, with a capacity of 10 and a stored count of 12, only the first 10
            // entries are read and the rest of the buffer is ignored.
            if (qtdChannels > Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) qtdChannels = (ushort)Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2; //garante que no máximo a quantidade prevista será lida.

            for (int i = 0; i < qtdChannels; i++)
            {
                Datalogger.FTManagerChannelConfig channelTemp = new Datalogger.FTManagerChannelConfig();
                channelTemp.ChannelID = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(channelTemp.ChannelID);
                // One byte is sliced off and bit-expanded into eight bits, of which bits 0 to 5
                // hold the flags. Unlike the 16-bit flag parsers, there is no length check here.
                BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref refIdx, 1).ToArray());
                channelTemp.Enable = bits[0];
                channelTemp.Visible = bits[1];
                channelTemp.FixScale = bits[2];
                channelTemp.MinAuto = bits[3];
                channelTemp.MaxAuto = bits[4];
                channelTemp.TimeBased = bits[5];
                // Indexing with refIdx++ reads a single byte and moves the cursor by one, while
                // the 16-bit helpers move it by two.
                channelTemp.ColorR = buffer[refIdx++];
                channelTemp.ColorG = buffer[refIdx++];
                channelTemp.ColorB = buffer[refIdx++];
                channelTemp.Smooth = buffer[refIdx++];
                channelTemp.Group = buffer[refIdx++];
                channelTemp.Order = buffer[refIdx++];
                // The raw limits go through MeasureValueUtils.GetMeasureValue with the channel ID
                // parsed above, the Ajuste model and VERSION. ChannelID must therefore be assigned
                // before these two lines.
                channelTemp.MinValue = MeasureValueUtils.GetMeasureValue(channelTemp.ChannelID, buffer.ToShort(ref refIdx), Ajuste, VERSION);
                channelTemp.MaxValue = MeasureValueUtils.GetMeasureValue(channelTemp.ChannelID, buffer.ToShort(ref refIdx), Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(channelTemp);
            }
        }

        #endregion

        #region Leds

        /// <summary>
        /// Layout: a 4-byte flag block, two 16-bit brightness values, then four 34-byte side LED
        /// blocks, 144 bytes in all. The side LED objects already in LedsConfig are filled in place
        /// rather than replaced.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int refIdx = 0;

            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref refIdx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref refIdx));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref refIdx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref refIdx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref refIdx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref refIdx, 34));
        }

        /// <summary>
        /// Needs 32 bits. Bit 0 is the bar enable flag, bits 1-2 form LedBarRPM_Mode and bits 3-4
        /// form LedBarRPM_Alert_Mode, and in each pair the higher-numbered bit is the low bit of
        /// the value.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bits[0];
            byte[] ledBarRPMModeValue = new byte[1];
            // For example, bit 1 set with bit 2 clear yields mode 2, and bit 2 set alone yields 1.
            BitArray ledBarRPMModeBits = new BitArray(new bool[] { bits.Get(2), bits.Get(1) });
            ledBarRPMModeBits.CopyTo(ledBarRPMModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)ledBarRPMModeValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            byte[] ledBarRPMAlertModeValue = new byte[1];
            BitArray ledBarRPMAlertModeBits = new BitArray(new bool[] { bits.Get(4), bits.Get(3) });
            ledBarRPMAlertModeBits.CopyTo(ledBarRPMAlertModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)ledBarRPMAlertModeValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Each 34-byte block is a 16-bit color, a 2-byte flag word and three 10-byte conditions (2
        /// + 2 + 30), read in that order into the objects passed in.
        /// </summary>
        private void LedsSideConfig_SetData(Leds.LedsSide ledSideConfig, ByteArray buffer)
        {
            int refIdx = 0;
            ledSideConfig.Color = buffer.ToUShort(ref refIdx);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref refIdx, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref refIdx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref refIdx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref refIdx, 10));
        }

        /// <summary>
        /// Bits 0 and 1 form the two-bit ColorMode with bit 1 as the low bit, so bit 0 set alone
        /// gives 2. Bit 2 is the enabled flag.
        /// </summary>
        private void LedsSideFlags_SetData(Leds.LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            byte[] colorModeValue = new byte[1];
            BitArray colorModeBits = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            colorModeBits.CopyTo(colorModeValue, 0);
            ledSideFlags.ColorMode = ((int)colorModeValue[0]).TryParseEnum(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = bits[2];
        }

        /// <summary>
        /// Ten bytes: three 16-bit codes mapped to enums (operation, activation, dash item), then
        /// the lower and upper values read with ToShort rather than ToUShort.
        /// </summary>
        private void LedsSideCondition_SetData(Leds.LedsSideCondition ledCondition, ByteArray buffer)
        {
            int refIdx = 0;
            ledCondition.Operation = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref refIdx);
            ledCondition.ValueSup = buffer.ToShort(ref refIdx);
        }

        #endregion

        #region SecurityConfig

        /// <summary>
        /// Layout: a 4-byte flag block, a 6-byte tuner password field and a 64-byte item bitmap, 74
        /// bytes in all.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int refIdx = 0;

            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 64));
        }

        /// <summary>
        /// The full 32 bits are required even though only bits 0 and 1 are read.
        /// </summary>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bits[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bits[1];
        }

        /// <summary>
        /// Treats the 6-byte field as a zero-terminated byte string. One character is taken per
        /// byte until the first zero byte or the end of the field, so the password can be at most
        /// six characters.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string _password = string.Empty;

            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0x00)
                {
                    //chegou no fim da string, não precisa continuar
                    break;
                }
                _password += Convert.ToChar(buffer[i]).ToString();
            }

            // A non-empty password is stored only in its AES256.Encrypt form. An empty field,
            // including one whose first byte is zero, clears the stored password.
            if (!string.IsNullOrEmpty(_password))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(_password);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // Unlike the flag parsers, this uses the plain BitArray constructor, so bit i is bit
            // (i mod 8) of byte (i / 8), counted from the least significant bit. The 64 bytes give
            // 512 bits.
            BitArray bits = new BitArray(buffer.ToArray());
            if (bits.Count < Security.SecurityItemMenuList.ITEMS_MAX_SIZE) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            // The item list is rebuilt from scratch on each call.
            Ajuste.SecurityConfig.Security_Tuner_Items = new Security.SecurityItemMenuList();
            for (int i = 0; i < bits.Count; i++)
            {
                // Bit positions with no matching SecurityItemEnum value are skipped. Each defined
                // position adds one entry, with its type from GetSecurityType and its enabled
                // state from the bit.
                if (Enum.IsDefined(typeof(Security.SecurityItemMenu.SecurityItemEnum), i))
                {
                    Security.SecurityItemMenu.SecurityItemEnum item = (Security.SecurityItemMenu.SecurityItemEnum)i;
                    Security.SecurityItemMenu.SecurityTypeEnum type = Security.SecurityItemMenuList.GetSecurityType(item);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new Security.SecurityItemMenu(type, item, bits.Get(i)));                    
                }
            }
        }

        #endregion

        #region Tables

        /// <summary>
        /// Builds ecuTable from a table buffer. Row 0 of the matrix holds the column headers,
        /// column 0 holds the row headers, and the corner cell is unused. Headers are divided by
        /// their axis conversion factor and cells by the value factor, so with a column factor of
        /// 10 a raw header of 1500 becomes 150. Tabela is keyed first by row header, then by column
        /// header.
        /// </summary>
        protected void EcuTableSetData(Tables.Generic.EcuTable ecuTable, RamParameterType table, ByteArray buffer, Tables.Generic.EcuTable.ValueTypeEnum rowType, Tables.Generic.EcuTable.ValueTypeEnum colType, Tables.Generic.EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double rowConversao = Tables.Generic.EcuTable.FatorConversao(rowType);
                double colConversao = Tables.Generic.EcuTable.FatorConversao(colType);
                double valConversao = Tables.Generic.EcuTable.FatorConversao(valType);


                double[][] matriz = BufferToMatriz(buffer);

                var colunas = new System.Collections.Generic.List<double>();
                for (int i = 1; i < matriz[0].Length; i++)
                {
                    double header = matriz[0][i] / colConversao;
                    // Column headers that are equal after conversion are kept once, in first-seen
                    // order.
                    if (!colunas.Contains(header))
                        colunas.Add(header);
                }
                ecuTable.Colunas = colunas;

                var linhas = new System.Collections.Generic.List<double>();
                for (int i = 1; i < matriz.Length; i++)
                {
                    double header = matriz[i][0] / rowConversao;
                    if (!linhas.Contains(header))
                        linhas.Add(header);
                }
                ecuTable.Linhas = linhas;

                var tabela = new Util.SerializableDictionary<double, Util.SerializableDictionary<double, double>>();
                for (int row = 1; row < matriz.Length; row++)
                {
                    var valores = new Util.SerializableDictionary<double, double>();
                    for (int col = 1; col < matriz[row].Length; col++)
                    {
                        // Cells are matched to their own headers. A cell whose header is already
                        // present in the row is dropped.
                        if (!valores.ContainsKey(matriz[0][col] / colConversao))
                            valores.Add(matriz[0][col] / colConversao, matriz[row][col] / valConversao);
                    }

                    // When two rows share a header, only the first row's values are kept.
                    if (!tabela.ContainsKey(matriz[row][0] / rowConversao))
                        tabela.Add(matriz[row][0] / rowConversao, valores);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                ecuTable = new Tables.Generic.EcuTable();
                // The failure is reported through OnEcuTableSetDataError with the table identifier
                // and the exception. It is rethrown only if the event args' Cancel is set after
                // handlers run. Otherwise parsing just stops, and any of Colunas, Linhas or Tabela
                // already assigned stay on the table.
                EcuTableSetDataErrorEventArgs eventArgs = new EcuTableSetDataErrorEventArgs(table, ex, true);
                this.OnEcuTableSetDataError?.Invoke(this, eventArgs);
                if (eventArgs.Cancel) { throw ex; }
            }
        }

        /// <summary>
        /// Byte 0 gives the row count and byte 1 the column count, and the matrix has one extra row
        /// and one extra column for headers. For example, 2 rows and 3 columns give a 3 × 4 matrix
        /// of 12 values, which is 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int maxR = buffer[0];//Rows
            int maxC = buffer[1];//Cols
            // Reading starts at offset 0, so the first 16-bit value, stored in matriz[0][0], is
            // built from the two count bytes. That is the corner cell EcuTableSetData never reads.
            int refIdx = 0;
            double[][] matriz = new double[maxR + 1][];

            for (int r = 0; r < maxR + 1; r++)
            {
                matriz[r] = new double[maxC + 1];
                for (int c = 0; c < maxC + 1; c++)
                {
                    // Values are read row by row with ToShort and widened to double unchanged;
                    // scaling happens later in EcuTableSetData.
                    var value = (double)buffer.ToShort(ref refIdx);
                    if (c < (maxC + 1))
                        matriz[r][c] = value;
                }
            }
            return matriz;
        }

        #endregion
    }
}
