/*
 * Decodes fixed-layout binary blocks into the Ajuste settings object: CAN keypad channel
 * assignments, sensor flags, datalogger setup, LED rules, security settings and ECU lookup tables.
 * Each block method keeps its own byte index starting at zero and passes it by reference to the
 * ByteArray readers, so consecutive reads walk the buffer in order. Nested parts are cut out with
 * SubArrayFromRefIdx, so each helper also indexes its slice from zero. Packed flag words are
 * expanded into bit arrays, and two-bit fields are rebuilt from pairs of bits. ECU tables are
 * decoded from a header-led grid of 16-bit words, and decoding failures are reported through an
 * event.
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
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_166 : IConverter
    {
        #region CanConfig

        /// <summary>
        /// Reads eight consecutive 16-bit words, 16 bytes in all, and turns each into a measure
        /// type; Channel_n comes from byte offset 2*(n-1), so the order of these lines is the wire
        /// order. Each property's current value is passed as the second argument to TryParseEnum.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            int buffIndex = 0;

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Same 16-byte, eight-word layout as the 8-channel keypad, written to the
        /// CanKeyPad_8M_Channels group instead.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            int buffIndex = 0;

            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Five words, so this block needs at least 10 bytes.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            int buffIndex = 0;

            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Four words, so this block needs at least 8 bytes.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            int buffIndex = 0;

            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        #endregion

        #region SensorsConfig

        /// <summary>
        /// The block is two 2-byte flag words back to back: lambda flags at offset 0 and EGT flags
        /// at offset 2.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int buffIndex = 0;

                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIndex, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIndex, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only bits 0 to 2 of the 16-bit word are used; the rest of the word is read but ignored.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // A 2-byte slice gives exactly 16 bits, so a slice cut short by the end of the buffer
            // fails here before any flag is assigned.
            if (flags.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = flags[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = flags[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = flags[2];
        }

        /// <summary>
        /// Same bit layout as the lambda flags, applied to the EGT settings.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = flags[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = flags[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = flags[2];
        }

        #endregion

        #region Datalogger

        /// <summary>
        /// The layout is a 2-byte flag word, then six 16-bit words (RPM start, sample rate, speed
        /// start, timeout, an unused word and the channel count), then four bytes per channel. With
        /// 3 channels that is 14 + 12 = 26 bytes.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int buffIndex = 0;

                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIndex, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref buffIndex);
                Ajuste.Datalogger.SampleRate = Extensions.TryParseEnum<DataloggerSettings.SampleRateEnum>(buffer.ToUShort(ref buffIndex), Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref buffIndex);
                // The raw word is stored in hundredths, so a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref buffIndex) * 0.01;
                // The word is read only to move the index past it; its value is not stored.
                int reserved = buffer.ToUShort(ref buffIndex);
                // The stored count also drives the loop below, so the buffer must hold
                // ChannelCount pairs of words after the header.
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref buffIndex);

                // The list is emptied first so that decoding replaces earlier channels instead of
                // appending to them.
                Ajuste.Datalogger.Channels.Clear();

                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem item = new DataloggerChannelItem();

                    // The new item's default ChannelID is passed as the second argument to
                    // TryParseEnum.
                    item.ChannelID = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref buffIndex);

                    Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The flag word carries single-bit switches at bits 0 to 4 and 7 to 9, and a two-bit start
        /// mode at bits 5 and 6.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.Datalogger.DataloggerFlags.Enabled = flags[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = flags[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = flags[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = flags[3];
            // A set bit 4 selects Speed as the start reference; a clear bit selects RPM.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = flags[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM;
            byte[] b = new byte[1];
            // BitArray.CopyTo puts element 0 in the lowest bit of the byte, so b[0] = bit6 +
            // 2*bit5. For example, bit5 set and bit6 clear gives 2.
            BitArray bits = new BitArray(new bool[] { flags.Get(6), flags.Get(5) });
            bits.CopyTo(b, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = Extensions.TryParseEnum<DataloggerFlagsType.DataloggerStartModeEnum>(b[0], Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = flags[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = flags[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = flags[9];
        }

        /// <summary>
        /// The layout is a 16-bit word that is read but not stored, a 16-bit count, then 13 bytes
        /// per channel: a 2-byte ID, a flag byte, six single bytes, and two signed 16-bit limits.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // A fresh list is assigned, so any earlier channel configuration is discarded before
            // reading.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            int buffIndex = 0;

            int current;

            current = buffer.ToUShort(ref buffIndex);

            int count;

            count = buffer.ToUShort(ref buffIndex);

            // A count larger than the V2 capacity is cut down to that capacity, and the entries
            // beyond it are left unread.
            if (count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) { count = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2; }

            for (int i = 0; i < count; i++)
            {
                FTManagerChannelConfig item = new FTManagerChannelConfig();

                item.ChannelID = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref buffIndex), item.ChannelID);

                // A one-byte slice gives 8 bits; bits 0 to 5 are the six switches, and the index
                // moves on by one byte.
                BitArray config1 = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref buffIndex, 1).ToArray());

                item.Enable = config1[0];
                item.Visible = config1[1];
                item.FixScale = config1[2];
                item.MinAuto = config1[3];
                item.MaxAuto = config1[4];
                item.TimeBased = config1[5];
                // The indexer reads a single byte, and the post-increment advances the index.
                // These six reads must stay in the order R, G, B, smooth, group, order.
                item.ColorR = buffer[buffIndex++];
                item.ColorG = buffer[buffIndex++];
                item.ColorB = buffer[buffIndex++];
                item.Smooth = buffer[buffIndex++];
                item.Group = buffer[buffIndex++];
                item.Order = buffer[buffIndex++];
                // The raw signed word is converted according to the channel's measure type, the
                // whole Ajuste object and VERSION. Because of this, ChannelID must be decoded
                // before the limits.
                item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref buffIndex), Ajuste, VERSION);
                item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref buffIndex), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }

        #endregion

        #region LedsConfig

        /// <summary>
        /// The layout is a 4-byte flag block, two signed 16-bit brightness words, then four 34-byte
        /// side-LED records: 4 + 4 + 136 = 144 bytes.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int buffIndex = 0;

            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIndex, 4));
            // The signed 16-bit value is widened to int, so negative raw values stay negative.
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref buffIndex));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref buffIndex));

            // Each side LED takes its own 34-byte slice, so LedsSideConfig_SetData always starts
            // its reads at offset zero.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref buffIndex, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref buffIndex, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref buffIndex, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref buffIndex, 34));
        }

        /// <summary>
        /// All 32 bits are checked, but only bits 0 to 4 are decoded: an enable bit and two two-bit
        /// mode fields.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 32) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = flags[0];
            byte[] tempByteArray1 = new byte[1];
            // Element 0 becomes the low bit, so the mode value is bit2 + 2*bit1. For example, bit1
            // and bit2 both set give 3.
            BitArray bitLedBarRpmMode = new BitArray(new bool[] { flags.Get(2), flags.Get(1) });
            bitLedBarRpmMode.CopyTo(tempByteArray1, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = Extensions.TryParseEnum<LedsFlagsType.LedBarRpmModeEnum>(tempByteArray1[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            byte[] tempByteArray2 = new byte[1];
            // The alert mode is packed the same way: its value is bit4 + 2*bit3.
            BitArray bitLedBarRpmAlertMode = new BitArray(new bool[] { flags.Get(4), flags.Get(3) });
            bitLedBarRpmAlertMode.CopyTo(tempByteArray2, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = Extensions.TryParseEnum<LedsFlagsType.LedBarRpmAlertModeEnum>(tempByteArray2[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// One record is 34 bytes: a 2-byte color, a 2-byte flag word, then three 10-byte
        /// conditions (2 + 2 + 30). The parsed values are written into the LedsSide object passed
        /// in.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int buffIndex = 0;

            ledSideConfig.Color = buffer.ToUShort(ref buffIndex);

            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref buffIndex, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref buffIndex, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref buffIndex, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref buffIndex, 10));
        }

        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (flags.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            byte[] tempByteArray1 = new byte[1];
            // The color mode is the two lowest bits, with bit 1 as the low bit of the value:
            // ColorMode = bit1 + 2*bit0.
            BitArray bitColorType = new BitArray(new bool[] { flags.Get(1), flags.Get(0) });
            bitColorType.CopyTo(tempByteArray1, 0);
            ledSideFlags.ColorMode = Extensions.TryParseEnum<LedsSideFlagsType.ColorModeEnum>(tempByteArray1[0], ledSideFlags.ColorMode);
            ledSideFlags.Enabled = flags[2];
        }

        /// <summary>
        /// A condition is 10 bytes: three unsigned words (operation, activation and dash item)
        /// followed by signed lower and upper values.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int buffIndex = 0;

            ledCondition.Operation = Extensions.TryParseEnum<LedsSideCondition.OperationEnum>(buffer.ToUShort(ref buffIndex), ledCondition.Operation);
            ledCondition.Activation = Extensions.TryParseEnum<LedsSideCondition.ActivationEnum>(buffer.ToUShort(ref buffIndex), ledCondition.Activation);
            ledCondition.DashItem = Extensions.TryParseEnum<InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref buffIndex), ledCondition.DashItem);
            // The bounds are read as signed words, unlike the three enum fields before them.
            ledCondition.ValueInf = buffer.ToShort(ref buffIndex);
            ledCondition.ValueSup = buffer.ToShort(ref buffIndex);
        }

        #endregion

        #region SecurityConfig

        /// <summary>
        /// The layout is 4 flag bytes, a 6-byte password field, then 64 bytes of item bits: 74
        /// bytes in all.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int buffIndex = 0;

            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref buffIndex, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref buffIndex, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref buffIndex, 64));
        }

        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray flags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // All 32 bits are checked, but only bits 0 and 1 are used.
            if (flags.Count < 32) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = flags[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = flags[1];
        }

        /// <summary>
        /// Builds a string from the password bytes, one character per byte, stopping at the first
        /// zero byte or at the end of the 6-byte slice. For example, bytes 'a', 'b', 0 give "ab".
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string decrypyted = string.Empty;

            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0x00)
                {
                    break;
                }

                decrypyted += Convert.ToChar(buffer[i]).ToString();
            }

            // Non-empty text is passed through AES256.Encrypt before it is stored; an empty field,
            // including one that starts with a zero byte, is stored as an empty string.
            if (!string.IsNullOrEmpty(decrypyted))
                 Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(decrypyted);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // This BitArray is built straight from the bytes, without the reversal used by the
            // flag blocks. Bit i therefore comes from byte i/8, bit i%8, counted from the least
            // significant bit.
            BitArray flags = new BitArray(buffer.ToArray());

            // The 64-byte slice yields 512 bits, and this check needs at least ITEMS_MAX_SIZE of
            // them.
            if (flags.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            // The list is replaced, not merged, so only items decoded from this buffer remain.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < flags.Count; i++)
            {
                // Only bit positions that match a defined SecurityItemEnum value create a menu
                // item; the other bits are skipped. For example, item 10 reads byte 1, bit 2.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum itemEnum = (SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum type = SecurityItemMenuList.GetSecurityType(itemEnum);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(type, itemEnum, flags.Get(i)));
                }
            }
        }

        #endregion

        #region EcuTable

        /// <summary>
        /// Converts the word grid from BufferToMatriz into a lookup table. Row 0 holds column
        /// headers, column 0 holds row headers, and each header and cell is divided by the
        /// conversion factor for its value type; for example, a raw 1500 with factor 10 becomes
        /// 150.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double fatorRow = EcuTable.FatorConversao(rowType);
                double fatorCol = EcuTable.FatorConversao(colType);
                double fatorVal = EcuTable.FatorConversao(valType);
                double[][] matriz = BufferToMatriz(buffer);

                List<double> lCol = new List<double>();
                // Column headers start at index 1 because cell [0][0] is the corner and not a
                // header. Repeated header values are kept only once.
                for (int iCol = 1; iCol < matriz[0].Length; iCol++)
                {
                    double col = matriz[0][iCol] / fatorCol;
                    if (!lCol.Contains(col)) lCol.Add(col);
                }
                ecuTable.Colunas = lCol;

                List<double> lRow = new List<double>();
                // Row headers are taken from column 0 of rows 1 onward, with duplicates dropped
                // the same way.
                for (int iRow = 1; iRow < matriz.Length; iRow++)
                {
                    double row = matriz[iRow][0] / fatorRow;
                    if (!lRow.Contains(row)) lRow.Add(row);
                }
                ecuTable.Linhas = lRow;

                SerializableDictionary<double, SerializableDictionary<double, double>> dicVal = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                // The table is keyed first by row header and then by column header, each already
                // divided by its factor.
                for (int iRow = 1; iRow < matriz.Length; iRow++)
                {
                    SerializableDictionary<double, double> dic = new SerializableDictionary<double, double>();
                    for (int iCol = 1; iCol < matriz[iRow].Length; iCol++)
                    {
                        // Each cell is keyed by its own column value, and the key check keeps
                        // only the first cell for a repeated column value.
                        if (!dic.ContainsKey(matriz[0][iCol] / fatorCol)) dic.Add(matriz[0][iCol] / fatorCol, matriz[iRow][iCol] / fatorVal);
                    }
                    // When two rows share a header value, only the first row's cells are kept.
                    if (!dicVal.ContainsKey(matriz[iRow][0] / fatorRow)) dicVal.Add(matriz[iRow][0] / fatorRow, dic);
                }
                ecuTable.Tabela = dicVal;
            }
            catch (Exception ex)
            {
                // A new EcuTable is assigned to the local parameter only.
                ecuTable = new EcuTable();

                EcuTableSetDataErrorEventArgs eventArgs = new EcuTableSetDataErrorEventArgs(table, ex, true);

                // Any exception is reported to subscribers together with the table identifier
                // before it is decided whether to rethrow.
                OnEcuTableSetDataError?.Invoke(this, eventArgs);

                // After the handlers run, the exception is rethrown only if Cancel is still set. A
                // handler that clears Cancel lets the caller continue after the failed table.
                if (eventArgs.Cancel) { throw ex; }
            }
        }

        /// <summary>
        /// Builds a (rows+1) by (cols+1) grid from byte 0 (the row count) and byte 1 (the column
        /// count). It then reads that many signed 16-bit words from the start of the buffer.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int rows = buffer[0];
            int cols = buffer[1];
            // Reading starts at 0, not 2, so the first word read is the two count bytes
            // themselves. That word lands in corner cell [0][0], which EcuTableSetData never uses.
            int iBuffer = 0;
            double[][] matriz;

            // The extra row and column hold the headers. With rows = 2 and cols = 3, the grid is 3
            // by 4, which is 12 words or 24 bytes of buffer.
            matriz = new double[rows + 1][];

            for (int row = 0; row < rows + 1; row++)
            {
                matriz[row] = new double[cols + 1];
                for (int col = 0; col < cols + 1; col++)
                {
                    double fWord = buffer.ToShort(ref iBuffer);

                    if (col < cols + 1)
                        matriz[row][col] = fWord;
                }
            }

            return matriz;
        }

        #endregion
    }
}
