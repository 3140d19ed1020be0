/*
 * Decodes configuration buffers read from the device into the Ajuste object: CAN keypad channel
 * assignments, lambda and EGT sensor flags, datalogger settings and channels, FTManager chart
 * channels, LED bar and side-LED rules, security settings and two-axis ECU tables. Every decoder
 * keeps a local idx cursor that ToUShort, ToShort and SubArrayFromRefIdx advance, so the order of
 * the reads is the byte layout and must not change. Composite blocks are cut into fixed-size
 * slices and passed to smaller decoders that each restart at index 0. Enum fields go through
 * TryParseEnum, and flag words are unpacked with BitMisc.ToReverseBitArray.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using EcuTable = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;

#endregion

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_170 : IConverter
    {
        #region IConverter Members

        #endregion

        #region CAN Decode

        /// <summary>
        /// Reads eight consecutive ushort values from the start of the buffer, one per keypad
        /// channel, in order Channel_1 to Channel_8. Each value is cast to int and passed to
        /// TryParseEnum with the channel's current value, which also fixes the enum type of the
        /// generic call.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            var idx = 0;

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Same layout as the 8-channel keypad: eight ushort values in channel order, written to
        /// the CanKeyPad_8M_Channels block instead.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            var idx = 0;

            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Five ushort values in channel order, so only the first five values of the buffer are
        /// used.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            var idx = 0;

            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Four ushort values in channel order for the 4-channel keypad.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        #endregion

        #region Sensor's Config

        /// <summary>
        /// The buffer holds two 2-byte flag words back to back: lambda flags first, then EGT flags.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                // Each SubArrayFromRefIdx call moves idx past its slice, so the EGT slice starts
                // right after the lambda slice.
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Needs at least 16 bits, which is what the 2-byte slice from SensorsSettingsSetData
        /// supplies; a shorter buffer throws. Only bits 0 to 2 of the unpacked array are used.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = flags[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = flags[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = flags[2];
        }

        /// <summary>
        /// Same 16-bit check and the same three bit positions as the lambda flags, written to the
        /// EGT flag set.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = flags[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = flags[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = flags[2];
        }
        #endregion

        #region Datalogger

        /// <summary>
        /// Layout in read order: 2-byte flag word, RPM start, sample rate, speed start, finish
        /// timeout, a size field, channel count, then a (ID, clock divider) ushort pair for each
        /// channel.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.SampleRate =
                    ((int) buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The raw value is in hundredths, so a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;

                int sizeByyes = buffer.ToUShort(ref idx);

                // The count read here bounds the loop below; with a count of 0 the channel list is
                // left empty.
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
                // Clearing first keeps a second decode from appending to channels from an earlier
                // one.
                Ajuste.Datalogger.Channels.Clear();
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem dataloggerChannelItem = new DataloggerChannelItem();
                    // The explicit type argument makes the ushort decode as an
                    // InSensor.MeasureTypeEnum; the new item's default ChannelID is passed as the
                    // second argument.
                    dataloggerChannelItem.ChannelID =
                        ((int) buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(dataloggerChannelItem
                            .ChannelID);
                    dataloggerChannelItem.ChannelDivClock = buffer.ToUShort(ref idx);
                    Ajuste.Datalogger.Channels.Add(dataloggerChannelItem);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Requires 16 bits. Bits 0 to 4 and 7 to 9 map to single settings, and bits 5 and 6
        /// together form the start mode.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = flags[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = flags[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = flags[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = flags[3];
            // Bit 4 selects the start reference enum value 1 when set and 0 when clear.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum) (flags[4] ? 1 : 0);
            var bytes = new byte[1];
            // A BitArray built from bools puts element 0 in the lowest bit on CopyTo, so bit 6
            // becomes weight 1 and bit 5 weight 2; bit 5 set and bit 6 clear gives StartMode 2.
            var dataloggerStartModeEnumFlags = new BitArray(new[] {flags.Get(6), flags.Get(5)});
            dataloggerStartModeEnumFlags.CopyTo(bytes, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode =
                ((int) bytes[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = flags[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = flags[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = flags[9];

        }

        /// <summary>
        /// Replaces the FTManager channel list with a new one, then reads a total-length field, an
        /// item count and a fixed-size record for each item.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            var idx = 0;

            int totalLenghtBytes = buffer.ToUShort(ref idx);
            int itemCount = buffer.ToUShort(ref idx);
            // Counts above FTMANAGER_SETTINGS_CAPACITY_V2 are cut to that capacity, so records
            // past it are never read.
            if (itemCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) itemCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            for (int i = 0; i < itemCount; i++)
            {
                FTManagerChannelConfig channelConfig = new FTManagerChannelConfig();

                // ChannelID has to be decoded before MinValue and MaxValue, because both
                // conversions below take it as input.
                channelConfig.ChannelID =
                    ((int) buffer.ToUShort(ref idx)).TryParseEnum(channelConfig.ChannelID);
                // Takes one byte for the flags, so the unpacked array has eight bits and bits 0 to
                // 5 are used.
                var bitFlags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 1).ToArray());
                channelConfig.Enable = bitFlags[0];
                channelConfig.Visible = bitFlags[1];
                channelConfig.FixScale = bitFlags[2];
                channelConfig.MinAuto = bitFlags[3];
                channelConfig.MaxAuto = bitFlags[4];
                channelConfig.TimeBased = bitFlags[5];
                // Six single bytes follow, each read straight from the buffer with idx++ and not
                // through ToUShort.
                channelConfig.ColorR = buffer[idx++];
                channelConfig.ColorG = buffer[idx++];
                channelConfig.ColorB = buffer[idx++];
                channelConfig.Smooth = buffer[idx++];
                channelConfig.Group = buffer[idx++];
                channelConfig.Order = buffer[idx++];
                // Min and max arrive as signed shorts, and MeasureValueUtils turns them into
                // values for this channel, given the adjustment and VERSION.
                channelConfig.MinValue = MeasureValueUtils.GetMeasureValue(channelConfig.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                channelConfig.MaxValue = MeasureValueUtils.GetMeasureValue(channelConfig.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(channelConfig);
            }
        }

        #endregion

        #region Leds

        /// <summary>
        /// Layout: 4-byte flag word, day brightness, night brightness, then four 34-byte side-LED
        /// blocks in SideLed_1 to SideLed_4 order, so the shown reads cover 4 + 2 + 2 + 4×34 = 144
        /// bytes.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int idx = 0;

            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));

            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
        }

        /// <summary>
        /// Requires 32 bits, matching the 4-byte slice; bit 0 is the enable flag and bits 1 to 4
        /// form two 2-bit modes.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (flags.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = flags[0];
            var bytesGrid1X = new byte[1];
            // Bit 2 becomes weight 1 and bit 1 weight 2, so bit 1 set and bit 2 clear gives mode
            // 2.
            var corGridFlags1X = new BitArray(new[] {flags.Get(2), flags.Get(1)});
            corGridFlags1X.CopyTo(bytesGrid1X, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode =
                ((int) bytesGrid1X[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            var bytes = new byte[1];
            // Same two-bit pattern on bits 3 and 4: bit 4 is weight 1 and bit 3 weight 2.
            var corGridFlags1 = new BitArray(new[] {flags.Get(4), flags.Get(3)});
            corGridFlags1.CopyTo(bytes, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode =
                ((int) bytes[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// A 34-byte block: 2-byte color, 2-byte flag word, then three 10-byte conditions, 2 + 2 +
        /// 3×10 = 34. The parsed values are written into the LedsSide object passed in, not into a
        /// new one.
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
        /// Requires 16 bits. Bit 1 becomes weight 1 and bit 0 weight 2 of the color mode, so bit 0
        /// set and bit 1 clear gives 2; bit 2 is the enable flag.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (flags.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            var bytes = new byte[1];
            var corGridFlags1 = new BitArray(new[] {flags.Get(1), flags.Get(0)});
            corGridFlags1.CopyTo(bytes, 0);
            ledSideFlags.ColorMode = ((int) bytes[0]).TryParseEnum(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = flags[2];
        }

        /// <summary>
        /// Three ushort enum fields then two signed shorts, five 16-bit values that fill the
        /// 10-byte slice.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int idx = 0;

            ledCondition.Operation =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem =
                ((int) buffer.ToUShort(ref idx)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref idx);
            ledCondition.ValueSup = buffer.ToShort(ref idx);
        }

        #endregion

        #region Security

        /// <summary>
        /// Layout: 4-byte flag word, 6-byte password field, 64-byte item bitmap, 74 bytes in all.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int idx = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref idx, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref idx, 64));
        }

        /// <summary>
        /// Requires 32 bits; only bits 0 and 1 are used.
        /// </summary>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            var flags = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (flags.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = flags[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = flags[1];
        }

        /// <summary>
        /// Builds the password one character per byte and stops at the first zero byte or at the
        /// end of the 6-byte slice, so three non-zero bytes followed by a zero give a
        /// three-character string.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            var senha = string.Empty;
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0) break;

                senha += Convert.ToChar(buffer[i]);
            }

            // A non-empty password is stored only in its AES256.Encrypt form; an empty one is
            // stored as an empty string without encryption.
            if (!string.IsNullOrEmpty(senha))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(senha);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        /// <summary>
        /// Uses a plain BitArray, not the reversed one, so bit i is bit i % 8 of byte i / 8
        /// counting from the lowest bit; the 64-byte slice gives 512 bits.
        /// </summary>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            var flags = new BitArray(buffer.ToArray());
            // Throws when the bitmap has fewer bits than ITEMS_MAX_SIZE.
            if (flags.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();

            for (int i = 0; i < flags.Count; i++)
            {
                // Every bit index is tested, but only indexes that are defined SecurityItemEnum
                // values become list entries, each holding its bit as its state.
                if (Enum.IsDefined(typeof (SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum item = (SecurityItemMenu.SecurityItemEnum) i;
                    var typeItem = SecurityItemMenuList.GetSecurityType(item);
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(
                        new SecurityItemMenu(typeItem, item, flags.Get(i)));
                }
            }
        }

        #endregion

        /// <summary>
        /// Fills an EcuTable from a matrix whose row 0 holds column keys and whose column 0 holds
        /// row keys. Each raw value is divided by the conversion factor for its type, so a factor
        /// of 10 turns a raw 250 into 25.
        /// </summary>
        protected void EcuTableSetData(
            EcuTable ecuTable,
            Adjust.RamParameterType table,
            ByteArray buffer,
            EcuTable.ValueTypeEnum rowType,
            EcuTable.ValueTypeEnum colType,
            EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double linFator = EcuTable.FatorConversao(rowType);
                double colFator = EcuTable.FatorConversao(colType);
                double valFator = EcuTable.FatorConversao(valType);

                // The matrix has yQtd + 1 rows of xQtd + 1 cells; cell [0][0] is not used as a key
                // or value.
                double[][] matriz = BufferToMatriz(buffer);

                var colunas = new List<double>();
                // Column keys start at index 1. A duplicate key after scaling is kept only once,
                // so Colunas can be shorter than the matrix width.
                for (int col = 1; col < matriz[0].Length; col++)
                {
                    var chave = matriz[0][col]/colFator;
                    if (!colunas.Contains(chave))
                        colunas.Add(chave);
                }
                ecuTable.Colunas = colunas;

                // Row keys come from column 0 of rows 1 and up, deduplicated the same way.
                var linhas = new List<double>();
                for (int lin = 1; lin < matriz.Length; lin++)
                {
                    var chave = matriz[lin][0]/linFator;
                    if (!linhas.Contains(chave))
                        linhas.Add(chave);
                }
                ecuTable.Linhas = linhas;

                SerializableDictionary<double, SerializableDictionary<double, double>> tabela =
                    new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int lin = 1; lin < matriz.Length; lin++)
                {
                    SerializableDictionary<double, double> row = new SerializableDictionary<double, double>();
                    for (int col = 1; col < matriz[lin].Length; col++)
                    {
                        // Each cell is stored under its own column key from row 0, and a key
                        // already in the row is not added again.
                        var chaveCol = matriz[0][col]/colFator;
                        if (!row.ContainsKey(chaveCol))
                            row.Add(chaveCol, matriz[lin][col]/valFator);
                    }
                    // When two rows scale to the same key, only the first row is kept in Tabela.
                    var chaveLin = matriz[lin][0]/linFator;
                    if (!tabela.ContainsKey(chaveLin))
                        tabela.Add(chaveLin, row);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();
                // Failures are reported through OnEcuTableSetDataError when a handler is attached.
                // The exception is thrown again only if the event args have Cancel set after the
                // handlers run.
                var ae = new EcuTableSetDataErrorEventArgs(table, ex, true);
                if (OnEcuTableSetDataError != null)
                    OnEcuTableSetDataError(this, ae);
                if (ae.Cancel) throw ex;
            }
        }

        /// <summary>
        /// Reads the row count from byte 0 and the column count from byte 1, then reads (yQtd + 1)
        /// × (xQtd + 1) signed shorts row by row; 2 rows and 3 columns give 3 × 4 = 12 values.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int yQtd = buffer[0];
            int xQtd = buffer[1];

            // idx starts at 0, so the two count bytes are also read as the first short, which
            // lands in result[0][0], the corner cell that EcuTableSetData skips.
            int idx = 0;

            // The extra row and column hold the axis keys: row 0 holds the column keys and column
            // 0 of each later row holds that row's key.
            var result = new double[yQtd + 1][];
            for (int yCount = 0; yCount < yQtd + 1; yCount++)
            {
                result[yCount] = new double[xQtd + 1];
                for (int xCount = 0; xCount < xQtd + 1; xCount++)
                {
                    var valor = buffer.ToShort(ref idx);
                    if (xCount < xQtd + 1) result[yCount][xCount] = valor;
                }
            }

            return result;
        }
    }
}
