/*
 * Decodes binary settings buffers into the Ajuste object held by this class: CAN keypad channel
 * assignments, sensor flags, datalogger settings and channel lists, LED bar and side-LED rules,
 * security options, and two-dimensional tables. Each decoder walks its buffer with a local cursor,
 * idx, which the ByteArray readers (ToUShort, ToShort, SubArrayFromRefIdx) advance. The order of
 * reads in the code is therefore the byte order of the data. Composite blocks are cut into
 * fixed-size slices and handed to smaller decoders, and each of those starts again at offset 0 of
 * its own slice. Flag words are expanded into bits, and single bits or 2-bit fields are mapped
 * onto properties.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177 : IConverter
    {
        #region Propriedades

        #endregion

        #region Métodos

        #region CAN

        /// <summary>
        /// Reads eight consecutive unsigned 16-bit words from the start of the buffer, one per
        /// channel in order 1 to 8, so the slice must hold at least 16 bytes. Each word becomes the
        /// channel's enum through TryParseEnum, with the property's present value as the second
        /// argument.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            var idx = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Same layout as the 8-channel decoder: eight words, 16 bytes. The values are written to
        /// the CanKeyPad_8M_Channels group.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            var idx = 0;
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Five words, channels 1 to 5, so 10 bytes are consumed.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            var idx = 0;
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Four words, channels 1 to 4, so 8 bytes are consumed.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            var idx = 0;
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        #endregion

        #region SundaySensors

        /// <summary>
        /// Splits the block into two 2-byte flag words, lambda first and then EGT.
        /// SubArrayFromRefIdx moves idx past the first slice, so the EGT slice starts at offset 2.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Expands the two bytes with BitMisc.ToReverseBitArray. A result shorter than 16 bits
        /// throws before any property is written, so a truncated slice leaves the lambda flags
        /// unchanged. Only bits 0 to 2 are mapped; the rest of the word is ignored.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bits[2];
        }
        /// <summary>
        /// Same bit layout and length check as the lambda flags, written to SensorEgtFlags instead.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bits[2];
        }


        #endregion

        #region Datalogger

        /// <summary>
        /// The buffer holds a 2-byte flag word, then six unsigned 16-bit words: RPM start, sample
        /// rate, speed start, finish timeout, a reserved word and the channel count. After these
        /// come ChannelCount pairs of words, each pair being a channel id and a clock divider.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // The RPM start and speed start words are stored unscaled; only the timeout below
                // is scaled.
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The timeout is stored raw in hundredths, so a word of 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;
                // This word is read only to move idx past the reserved slot. Without it,
                // ChannelCount and every channel entry would be read two bytes early.
                var reservado = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
                // The list is cleared before the loop, so decoding again replaces the channels
                // instead of appending to them. The count word decides how many pairs follow; for
                // example, a ChannelCount of 3 consumes 12 more bytes.
                Ajuste.Datalogger.Channels.Clear();
                for (var idxCH = 0; idxCH < Ajuste.Datalogger.ChannelCount; idxCH++)
                {
                    var item = new DataloggerChannelItem();
                    // A fresh item's ChannelID is passed as the second argument, the same pattern
                    // the other enum reads use with the target property.
                    item.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum(item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref idx);
                    Ajuste.Datalogger.Channels.Add(item);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Needs at least 16 bits. Bits 0 to 4 and 7 to 9 map to single settings, bits 5 and 6 form
        /// the 2-bit StartMode, and bits 10 onward are not read.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Datalogger.DataloggerFlags.Enabled = bits[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bits[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bits[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bits[3];
            // A set bit picks enum value 1 and a clear bit picks 0.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)((bits[4]) ? 1 : 0);
            var _startMode = new byte[1];
            // When a BitArray is copied into a byte, index 0 becomes the low bit. Bit 6 is
            // therefore the low bit and bit 5 the high bit: bit 5 set with bit 6 clear gives 2,
            // and both set gives 3.
            var _startModeBits = new BitArray(new bool[] { bits.Get(6), bits.Get(5) });
            _startModeBits.CopyTo(_startMode, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)_startMode[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bits[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bits[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bits[9];
        }


        /// <summary>
        /// Replaces FTManagerChannels with a new list. It then reads a version word and an item
        /// count, and clamps the count to FTMANAGER_SETTINGS_CAPACITY_V2, so entries beyond the cap
        /// are left unread. Each entry is 13 bytes: a channel id word, one flag byte, six single
        /// bytes, then signed 16-bit minimum and maximum values.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            var idx = 0;
            // The version word is not used further; reading it moves idx to the count word.
            var version = buffer.ToUShort(ref idx);
            int countItems = buffer.ToUShort(ref idx);
            if (countItems > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) countItems = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            for (var idxCH = 0; idxCH < countItems; idxCH++)
            {
                var item = new FTManagerChannelConfig();
                item.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum(item.ChannelID);
                // Expands the single flag byte; bits 0 to 5 feed the six switches. No bit-count
                // check is made here, unlike the word-sized flag decoders.
                var bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 1).ToArray());
                item.Enable = bits[0];
                item.Visible = bits[1];
                item.FixScale = bits[2];
                item.MinAuto = bits[3];
                item.MaxAuto = bits[4];
                item.TimeBased = bits[5];
                // Six bytes are read one at a time, in this order: the red, green and blue color
                // parts, then smoothing, group and order.
                item.ColorR = buffer[idx++];
                item.ColorG = buffer[idx++];
                item.ColorB = buffer[idx++];
                item.Smooth = buffer[idx++];
                item.Group = buffer[idx++];
                item.Order = buffer[idx++];
                // The minimum and maximum are raw signed words. They are converted through
                // MeasureValueUtils, and the result depends on the channel id, the current Ajuste
                // and VERSION.
                item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }

        #endregion

        #region Leds



        /// <summary>
        /// A 144-byte block: a 4-byte flag word, signed 16-bit day and night brightness, then four
        /// 34-byte side-LED blocks in order 1 to 4. The slice size here must match what
        /// LedsSideConfig_SetData reads, or every later block would start at the wrong offset.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            var idx = 0;
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
        }

        /// <summary>
        /// Needs at least 32 bits. Bit 0 enables the bar. Bits 1 and 2 form the bar mode and bits 3
        /// and 4 the alert mode, each built with the higher-numbered bit as the low bit. For the
        /// mode, bit 2 set alone gives 1 and bit 1 set alone gives 2.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bits[0];
            var _LedBarRPM_Mode = new byte[1];
            var _LedBarRPM_ModeBits = new BitArray(new bool[] { bits.Get(2), bits.Get(1) });
            _LedBarRPM_ModeBits.CopyTo(_LedBarRPM_Mode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)_LedBarRPM_Mode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            var _LedBarRPM_Alert_Mode = new byte[1];
            var _LedBarRPM_Alert_ModeBits = new BitArray(new bool[] { bits.Get(4), bits.Get(3) });
            _LedBarRPM_Alert_ModeBits.CopyTo(_LedBarRPM_Alert_Mode, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)_LedBarRPM_Alert_Mode[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Writes into the LedsSide that is passed in. Its 34 bytes are a 2-byte color word, a
        /// 2-byte flag word and three 10-byte conditions (2 + 2 + 30).
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            var idx = 0;
            ledSideConfig.Color = buffer.ToUShort(ref idx);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idx, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idx, 10));
        }

        /// <summary>
        /// ColorMode is a 2-bit field with bit 1 as the low bit and bit 0 as the high bit, so bit 0
        /// set alone gives 2. Bit 2 is the enable switch. Fewer than 16 bits throws.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            var _ColorMode = new byte[1];
            var _ColorModeBits = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            _ColorModeBits.CopyTo(_ColorMode, 0);
            ledSideFlags.ColorMode = ((int)_ColorMode[0]).TryParseEnum(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = bits[2];
        }

        /// <summary>
        /// Ten bytes: three unsigned words mapped to the operation, activation and dash-item enums,
        /// then the signed lower and upper limits, copied without scaling.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            var idx = 0;
            ledCondition.Operation = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref idx);
            ledCondition.ValueSup = buffer.ToShort(ref idx);
        }

        #endregion

        #region Security

        /// <summary>
        /// A 74-byte block: a 4-byte flag word, a 6-byte tuner password and a 64-byte item bitmap,
        /// read in that order.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            var idx = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
        }

        /// <summary>
        /// Needs 32 bits, but only bits 0 and 1 are mapped.
        /// </summary>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bits[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bits[1];
        }

        /// <summary>
        /// Collects bytes as characters up to the first zero or the end of the 6-byte slice, so the
        /// password has at most six characters; for example, bytes 65, 66, 0 give "AB". A non-empty
        /// result is stored only in its AES256.Encrypt form, and an empty one is stored as
        /// string.Empty.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string passwordClear = string.Empty;
            for (var i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0) break;
                passwordClear += Convert.ToChar(buffer[i]).ToString();
            }
            if (!string.IsNullOrEmpty(passwordClear)) Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(passwordClear); else Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        /// <summary>
        /// Uses a plain BitArray rather than ToReverseBitArray, so index i is bit i % 8 of byte i /
        /// 8, least significant bit first; index 10 is bit 2 of byte 1. The 64 bytes give 512 bits,
        /// and the method throws when that is fewer than ITEMS_MAX_SIZE. A new list replaces the
        /// old one.
        /// </summary>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            var bits = new BitArray(buffer.ToArray());
            if (bits.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();

            for (var idx = 0; idx < bits.Count; idx++)
            {
                // Only bit positions that are defined SecurityItemEnum values produce an item, and
                // all other bits are skipped. The list order therefore follows ascending enum
                // values.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), idx))
                {
                    var securityItem = (SecurityItemMenu.SecurityItemEnum)idx;
                    var securityType = SecurityItemMenuList.GetSecurityType(securityItem);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(securityType, securityItem, bits.Get(idx)));
                }
            }
        }

        #endregion

        #region Tabelas

        /// <summary>
        /// Turns a table buffer into axis lists and a value grid. In the matrix, row 0 holds the
        /// column axis from index 1, column 0 holds the row axis from index 1, and cells [r][c]
        /// with r, c ≥ 1 hold the values. Each raw number is divided by the factor FatorConversao
        /// gives for its type; with a factor of 10, raw 25 becomes 2.5.
        /// </summary>
        protected void EcuTableSetData(FTManager_Bll.FTAdjust.Tables.Generic.EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum rowType, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum colType, FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum valType)
        {
            try
            {
                var fatorconversaoRow = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(rowType);
                var fatorConversaoCol = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(colType);
                var fatorConversaoVal = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.FatorConversao(valType);

                var matriz = BufferToMatriz(buffer);

                var _colLIST = new List<double>();
                for (var i = 1; i < matriz[0].Length; i++)
                {
                    var val = matriz[0][i] / fatorConversaoCol;
                    // A repeated axis value is kept once, with the first occurrence winning, so
                    // Colunas can be shorter than the column count in the buffer.
                    if (!_colLIST.Contains(val))
                        _colLIST.Add(val);
                }
                ecuTable.Colunas = _colLIST;

                var _rowLIST = new List<double>();
                for (var i = 1; i < matriz.Length; i++)
                {
                    // The row axis gets the same treatment, so Linhas can be shorter than the row
                    // count in the buffer.
                    var val = matriz[i][0] / fatorconversaoRow;
                    if (!_rowLIST.Contains(val))
                        _rowLIST.Add(val);
                }
                ecuTable.Linhas = _rowLIST;

                // The values go into a nested dictionary keyed first by the scaled row value and
                // then by the scaled column value. When two rows or two columns scale to the same
                // key, only the first one's values are stored.
                var _VAL = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (var r = 1; r < matriz.Length; r++)
                {
                    var _valCOL = new SerializableDictionary<double, double>();
                    for (var c = 1; c < matriz[r].Length; c++)
                    {
                        // Values are keyed by their own axis value.
                        if (!_valCOL.ContainsKey(matriz[0][c] / fatorConversaoCol))
                            _valCOL.Add(matriz[0][c] / fatorConversaoCol, (matriz[r][c] / fatorConversaoVal));
                    }
                    if (!_VAL.ContainsKey(matriz[r][0] / fatorconversaoRow))
                        _VAL.Add(matriz[r][0] / fatorconversaoRow, _valCOL);
                }

                // Colunas, Linhas and Tabela are assigned one after another. A failure while
                // building the values therefore leaves the new axes in place alongside the
                // previous Tabela.
                ecuTable.Tabela = _VAL;

            }
            catch (Exception ex)
            {
                ecuTable = new FTManager_Bll.FTAdjust.Tables.Generic.EcuTable();
                // Reports the failure through OnEcuTableSetDataError with the table id and the
                // exception. If Cancel is true after the handlers run, or as constructed when none
                // are attached, the exception is rethrown; otherwise decoding of the table ends
                // here without an error.
                var args = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, args);
                if (args.Cancel)
                {
                    throw ex;
                }
            }

        }

        /// <summary>
        /// The first byte is the row count and the second the column count. Because the cursor
        /// starts at 0, those two bytes are also read as the first signed word and end up in
        /// matriz[0][0], a cell the axis code never uses. The data is (rows + 1) × (cols + 1)
        /// signed 16-bit words, read row by row: 2 rows and 3 columns mean a 3 × 4 matrix of 12
        /// words, or 24 bytes. With both counts zero, the matrix is 1 × 1 and both axes come out
        /// empty.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            var rowsCount = buffer[0];
            var colsCount = buffer[1];
            int idx = 0;
            var matriz = new double[rowsCount + 1][];
            for (var row = 0; row < (rowsCount + 1); row++)
            {
                matriz[row] = new double[colsCount + 1];
                for (var col = 0; col < (colsCount + 1); col++)
                {
                    var val = buffer.ToShort(ref idx);
                    if (col < (colsCount + 1))
                        matriz[row][col] = val;
                }
            }
            return matriz;
        }

        #endregion
        #endregion
    }
}
