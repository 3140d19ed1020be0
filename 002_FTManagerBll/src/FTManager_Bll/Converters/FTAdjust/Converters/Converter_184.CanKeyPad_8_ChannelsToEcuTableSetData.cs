/*
 * Decodes raw configuration buffers into the shared Ajuste object: CAN keypad channel assignments,
 * lambda and EGT sensor flags, datalogger settings and channel lists, LED bar and side LED
 * settings, security settings and two-axis ECU tables. Each decoder keeps its own cursor idx,
 * starting at 0, which ToUShort, ToShort and SubArrayFromRefIdx advance through ref. Composite
 * sections cut fixed-size slices and pass them to smaller decoders, so the order and sizes of the
 * reads must match the buffer layout exactly. Flag words are read as bit arrays, and two-bit
 * fields are rebuilt into a byte before enum parsing. Table decoding errors are raised through
 * OnEcuTableSetDataError instead of always propagating.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {

        #region CAN
        /// <summary>
        /// Reads eight consecutive 16-bit values, one per channel in order 1 to 8, so the buffer
        /// layout is 16 bytes; each value is parsed by TryParseEnum with the channel's current
        /// value passed as the second argument.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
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
        /// Same 16-byte, eight-word layout as the 8-channel keypad, but it writes into the
        /// CanKeyPad_8M_Channels block.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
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
        /// Five 16-bit channel words, 10 bytes, read in channel order.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Four 16-bit channel words, 8 bytes, read in channel order.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }
        #endregion

        #region Sensors
        /// <summary>
        /// Layout is two 2-byte flag words: lambda flags at bytes 0-1, then EGT flags at bytes 2-3.
        /// The shared cursor makes the second slice start where the first ended.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only the first three bits of the 16 are mapped, with bit order as produced by
        /// BitMisc.ToReverseBitArray. The count check rejects slices shorter than 2 bytes.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bitfield = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitfield.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bitfield[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bitfield[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bitfield[2];
        }

        /// <summary>
        /// Same 16-bit flag layout as the lambda flags: cylinder, side and exhaust in bits 0, 1 and
        /// 2.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bitfield = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitfield.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bitfield[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bitfield[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bitfield[2];
        }
        #endregion

        #region Datalogger
        /// <summary>
        /// Header layout: 2 flag bytes, then six 16-bit words (RPM start, sample rate, speed start,
        /// finish timeout, a selection word, channel count). That is 14 bytes, after which
        /// ChannelCount entries of 4 bytes each follow, so 3 channels need 14 + 12 = 26 bytes.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The raw word is in hundredths, so a raw 250 becomes a timeout of 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;
                // Reading this word moves the cursor past it; without the read, ChannelCount and
                // every channel entry would be taken from an offset 2 bytes too early.
                int selectedOrIntervalConfigFlags = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
                // Clearing first makes each call replace the channel list instead of appending to
                // the previous decode.
                Ajuste.Datalogger.Channels.Clear();
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem ch = new DataloggerChannelItem();
                    // Each entry is a channel ID word followed by a clock divider word, read in
                    // that order.
                    ch.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ch.ChannelID);
                    ch.ChannelDivClock = buffer.ToUShort(ref idx);
                    Ajuste.Datalogger.Channels.Add(ch);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps the 16-bit datalogger flag word. Bits 0 to 9 are used and bits 10 to 15 are
        /// ignored.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bitfield = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitfield.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Datalogger.DataloggerFlags.Enabled = bitfield[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitfield[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitfield[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitfield[3];
            // A single bit selects the reference enum value directly: set gives 1, clear gives 0.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(bitfield[4] ? 1 : 0);
            byte[] startModeValue = new byte[1];
            // The new BitArray has bit 6 at index 0 and bit 5 at index 1. CopyTo puts index 0 in
            // the byte's least significant bit, so the start mode is bit6 + 2 × bit5. For example,
            // bit 5 set and bit 6 clear gives 2.
            System.Collections.BitArray startModeBits = new System.Collections.BitArray(new bool[] { bitfield.Get(6), bitfield.Get(5) });
            startModeBits.CopyTo(startModeValue, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)startModeValue[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bitfield[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bitfield[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bitfield[9];
        }

        /// <summary>
        /// Builds a new channel list on each call. The layout is a flags word, a count word, then
        /// count entries of 13 bytes each: a 2-byte ID, 1 flag byte, six single bytes, and two
        /// 16-bit signed bounds.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new System.Collections.Generic.List<FTManagerChannelConfig>();

            int idx = 0;
            // Read to advance the cursor past the leading word so the count is taken from bytes
            // 2-3.
            int selectedChannelsFlags = buffer.ToUShort(ref idx);
            int config_len = buffer.ToUShort(ref idx);
            // Entries beyond FTMANAGER_SETTINGS_CAPACITY_V2 are not decoded, even if the buffer
            // declares more.
            if (config_len > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                config_len = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            for (int i = 0; i < config_len; i++)
            {
                FTManagerChannelConfig ch = new FTManagerChannelConfig();
                ch.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ch.ChannelID);
                // A one-byte slice gives 8 bits, of which only bits 0 to 5 are mapped.
                System.Collections.BitArray bitfield = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 1).ToArray());
                ch.Enable = bitfield[0]; //bit 0
                ch.Visible = bitfield[1]; //bit 1
                ch.FixScale = bitfield[2]; //bit 2
                ch.MinAuto = bitfield[3]; //bit 3
                ch.MaxAuto = bitfield[4]; //bit 4
                ch.TimeBased = bitfield[5]; //bit 5
                // Colour, smoothing, group and order each take one raw byte, with the cursor
                // incremented after each read.
                ch.ColorR = buffer[idx++];
                ch.ColorG = buffer[idx++];
                ch.ColorB = buffer[idx++];
                ch.Smooth = buffer[idx++];
                ch.Group = buffer[idx++];
                ch.Order = buffer[idx++];
                // The min and max conversion depends on ChannelID, Ajuste and VERSION, so the ID
                // must already be parsed before these reads.
                ch.MinValue = MeasureValueUtils.GetMeasureValue(ch.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                ch.MaxValue = MeasureValueUtils.GetMeasureValue(ch.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(ch);
            }
        }
        #endregion

        #region Leds
        /// <summary>
        /// Layout: 4 flag bytes, two 16-bit brightness values, then four 34-byte side LED blocks in
        /// order 1 to 4, for a total of 144 bytes.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int idx = 0;
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));
            // Each side block is decoded into the existing SideLed object in place rather than a
            // new instance.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
        }

        /// <summary>
        /// Requires a 32-bit flag word, but only bits 0 to 4 are mapped.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bitfield = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitfield.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bitfield[0]; //	Flag: 0 (LSB)   [LedBarRPM Enable]
            byte[] ledBarRPMModeValue = new byte[1];
            // Index 0 holds bit 2 and becomes the least significant bit, so the mode is bit2 + 2 ×
            // bit1. For example, bit 1 set and bit 2 clear gives 2.
            System.Collections.BitArray ledBarRPMModeBits = new System.Collections.BitArray(new bool[] { bitfield.Get(2), bitfield.Get(1) });
            ledBarRPMModeBits.CopyTo(ledBarRPMModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)ledBarRPMModeValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            byte[] ledBarRPMAlertModeValue = new byte[1];
            // The same packing for the alert mode gives bit4 + 2 × bit3.
            System.Collections.BitArray ledBarRPMAlertModeBits = new System.Collections.BitArray(new bool[] { bitfield.Get(4), bitfield.Get(3) });
            ledBarRPMAlertModeBits.CopyTo(ledBarRPMAlertModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)ledBarRPMAlertModeValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// A 34-byte block: a 2-byte colour, a 2-byte flag word, then three 10-byte conditions (2 +
        /// 2 + 30 = 34).
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int idx = 0;
            ledSideConfig.Color = buffer.ToUShort(ref idx);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idx, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idx, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idx, 10));
        }

        /// <summary>
        /// Fills the flags object passed in, rather than a member of Ajuste.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            //Side LED Flags
            System.Collections.BitArray bitfield = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitfield.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] colorModeValue = new byte[1];
            // The colour mode is bit1 + 2 × bit0, because bit 1 is placed at the least significant
            // position.
            System.Collections.BitArray colorModeBits = new System.Collections.BitArray(new bool[] { bitfield.Get(1), bitfield.Get(0) });
            colorModeBits.CopyTo(colorModeValue, 0);
            ledSideFlags.ColorMode = ((int)colorModeValue[0]).TryParseEnum(ledSideFlags.ColorMode);

            ledSideFlags.Enabled = bitfield[2];
        }

        /// <summary>
        /// A 10-byte condition: three enum words (operation, activation, dash item), then signed
        /// lower and upper values.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int idx = 0;
            ledCondition.Operation = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref idx);
            ledCondition.ValueSup = buffer.ToShort(ref idx);
        }
        #endregion

        #region Security
        /// <summary>
        /// Layout: 4 flag bytes, a 6-byte password, 64 bytes of item bits, then a 16-byte test
        /// block, for 90 bytes in total.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int idx = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
            Security_Test_Block_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
        }

        /// <summary>
        /// Requires 32 bits, and only bits 0 and 1 are mapped.
        /// </summary>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bitfield = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitfield.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bitfield[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bitfield[1];
        }

        /// <summary>
        /// Builds the password from the 6-byte slice, one character per byte, stopping at the first
        /// zero byte or at the end of the slice, so it holds at most 6 characters.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string s = string.Empty;
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0)
                {
                    break;
                }
                else
                {
                    s += Convert.ToChar(buffer[i]).ToString();
                }
            }
            // A non-empty password is stored as the result of AES256.Encrypt. An empty result,
            // including a slice whose first byte is zero, stores string.Empty.
            if (!string.IsNullOrEmpty(s))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(s);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        /// <summary>
        /// The length of the destination array drives the loop, so that array must not be longer
        /// than the 16-byte slice passed in by SecurityConfigSetData.
        /// </summary>
        private void Security_Test_Block_SetData(ByteArray buffer)
        {
            for (int i = 0; i < Ajuste.SecurityConfig.Security_Test_Block.Length; i++)
                Ajuste.SecurityConfig.Security_Test_Block[i] = buffer[i];
        }

        /// <summary>
        /// Uses the standard BitArray constructor without reversal, so bit i is bit i % 8 of byte i
        /// / 8, counted from the least significant bit. For example, item 10 is 0x04 in byte 1. The
        /// 64 bytes give 512 bits.
        /// </summary>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            System.Collections.BitArray bitfield = new System.Collections.BitArray(buffer.ToArray());
            if (bitfield.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // The item list is replaced on each call. Items are added in ascending bit index, and
            // only for indices defined in SecurityItemEnum; other bits are skipped.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < bitfield.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum ei = (SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum type = SecurityItemMenuList.GetSecurityType(ei);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(type, ei, bitfield[i]));
                }
            }
        }
        #endregion

        #region Tables
        /// <summary>
        /// Converts the matrix from BufferToMatriz into axis lists and a nested dictionary keyed by
        /// row value, then column value, with raw numbers divided by the conversion factor for each
        /// value type.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // Recorded before decoding starts, so it names the table that was in progress if
                // anything below throws.
                lastTable = ecuTable.ToString();
                double rowFator = EcuTable.FatorConversao(rowType);
                double colFator = EcuTable.FatorConversao(colType);
                double valFator = EcuTable.FatorConversao(valType);

                double[][] buff = BufferToMatriz(buffer);
                System.Collections.Generic.List<double> cols = new System.Collections.Generic.List<double>();
                // The first array, from index 1 on, holds the column axis. A duplicate axis value
                // after scaling is kept only once, at its first position. For example, a raw 250
                // with a factor of 10 becomes 25.
                for (int i = 1; i < buff[0].Length; i++)
                {
                    double d = buff[0][i] / colFator;
                    if (!cols.Contains(d)) cols.Add(d);
                }
                ecuTable.Colunas = cols;

                System.Collections.Generic.List<double> rows = new System.Collections.Generic.List<double>();
                // Index 0 of each later array holds the row axis value, scaled by the row factor.
                for (int i = 1; i < buff.Length; i++)
                {
                    double d = buff[i][0] / rowFator;
                    if (!rows.Contains(d)) rows.Add(d);
                }
                ecuTable.Linhas = rows;

                SerializableDictionary<double, SerializableDictionary<double, double>> map = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int i = 1; i < buff.Length; i++)
                {
                    SerializableDictionary<double, double> row = new SerializableDictionary<double, double>();
                    for (int j = 1; j < buff[i].Length; j++)
                    {
                        // Cells are keyed by the same scaled column values as the axis, so a
                        // repeated column value keeps only its first cell, and a repeated row
                        // value keeps only its first row.
                        if (!row.ContainsKey(buff[0][j] / colFator)) row.Add(buff[0][j] / colFator, buff[i][j] / valFator);
                    }
                    if (!map.ContainsKey(buff[i][0] / rowFator)) map.Add(buff[i][0] / rowFator, row);
                }
                ecuTable.Tabela = map;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();
                // Errors are reported through OnEcuTableSetDataError with the table identifier.
                // The exception is rethrown only if the event args' Cancel is true after the event
                // is raised; otherwise decoding continues without the table.
                EcuTableSetDataErrorEventArgs e = new EcuTableSetDataErrorEventArgs(table, ex, true);
                if (OnEcuTableSetDataError != null) OnEcuTableSetDataError(this, e);
                if (e.Cancel) throw ex;
            }
        }

        /// <summary>
        /// The first two bytes give the outer and inner dimensions. The result has buffer[0] + 1
        /// arrays of buffer[1] + 1 signed 16-bit values, read sequentially, so 2 and 3 give 3
        /// arrays of 4 values, which is 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int colCount = buffer[0];
            int rowCount = buffer[1];
            // The cursor starts at 0, so the first value read includes the two count bytes and
            // lands at [0][0]. EcuTableSetData skips index 0 on both axes, so that corner value is
            // never used.
            int idx = 0;
            double[][] ret = new double[colCount + 1][];
            for (int i = 0; i < colCount + 1; i++)
            {
                ret[i] = new double[rowCount + 1];
                for (int j = 0; j < rowCount + 1; j++)
                {
                    double val = buffer.ToShort(ref idx);
                    if (j < rowCount + 1)
                        ret[i][j] = val;
                }
            }
            return ret;
        }
        #endregion
    }
}
