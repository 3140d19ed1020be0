/*
 * Unpacks binary configuration blocks into the Ajuste settings model: CAN keypad channel
 * assignments, lambda and EGT sensor flags, datalogger settings and channels, LED bar and side LED
 * setup, security options, and calibration tables. Each SetData method starts a local index at
 * zero on the buffer it is given and reads fixed-width fields in order, so the order of the code
 * is the layout of the block. Larger blocks cut fixed-size slices with SubArrayFromRefIdx and pass
 * them to smaller SetData helpers, which decode packed flag words by bit position. Tables go
 * through BufferToMatriz into a matrix of doubles, and EcuTableSetData then scales it into axis
 * lists and a nested dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_161 : IConverter
    {
        #region Propriedades

        #endregion

        #region CAN SETTINGS

        /// <summary>
        /// Reads eight 16-bit channel codes in channel order. The ref index carries the read
        /// position from one call to the next, so a 16-byte block maps to channels 1 to 8. Each raw
        /// value goes to TryParseEnum together with the channel's current value.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            var bufferIndex = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Uses the same eight-field, 16-byte layout as the 8-channel keypad, but stores the codes
        /// in the CanKeyPad_8M_Channels settings.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            var bufferIndex = 0;
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Reads five 16-bit channel codes (10 bytes), decoded the same way as the eight-channel
        /// keypads.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            var bufferIndex = 0;

            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Reads four 16-bit channel codes (8 bytes).
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            var bufferIndex = 0;

            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        #endregion

        #region Sensors

        /// <summary>
        /// The block holds two 2-byte flag words back to back: bytes 0-1 are the lambda flags and
        /// bytes 2-3 are the EGT flags. SubArrayFromRefIdx cuts each slice and moves the index past
        /// it.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int bufferIndex = 0;

                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bit of each sensor group in the lambda and EGT sensor flag words.
        /// </summary>
        private enum SensorsType { Cyl_Sensors = 0, Side_Sensors = 1, Exaust_Sensor = 2 }

        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            var tmpBits = BitMisc.ToReverseBitArray(buffer.ToArray());//each buffer type has a different bit mapping

            // The flag word needs at least 16 bits, so a shorter slice throws before any lambda
            // flag is written.
            if (tmpBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Only bits 0, 1 and 2 are read, at the positions given by SensorsType; the other bits
            // of the word are ignored.
            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = tmpBits[(int)SensorsType.Cyl_Sensors];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = tmpBits[(int)SensorsType.Side_Sensors];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = tmpBits[(int)SensorsType.Exaust_Sensor];
        }

        /// <summary>
        /// Uses the same length check and bit positions as the lambda flags, but writes to the EGT
        /// flag set.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            var tmpBits = BitMisc.ToReverseBitArray(buffer.ToArray());//each buffer type has a different bit mapping

            if (tmpBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = tmpBits[(int)SensorsType.Cyl_Sensors];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = tmpBits[(int)SensorsType.Side_Sensors];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = tmpBits[(int)SensorsType.Exaust_Sensor];
        }

        #endregion

        #region Datalogger

        /// <summary>
        /// Layout: a 2-byte flag word; then RPM start, sample rate, speed start, finish timeout,
        /// map index and channel count as 16-bit fields; then ChannelCount records of two 16-bit
        /// fields each (channel ID and clock divider).
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int bufferIndex = 0;

                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref bufferIndex);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref bufferIndex);
                // The raw value is in hundredths, so a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref bufferIndex) * 0.01;
                // The map index is read so that the position moves past it; the channel count and
                // channel records after it depend on that alignment.
                int mapIndex = buffer.ToUShort(ref bufferIndex);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref bufferIndex);

                // The channel list is rebuilt from scratch, so channels from an earlier load never
                // mix with these. A count of zero leaves the list empty.
                Ajuste.Datalogger.Channels.Clear();

                // The loop bound is the count read from the buffer. With 3 channels the loop reads
                // 12 more bytes, 4 per channel.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    var datalogChannel = new DataloggerChannelItem();
                    datalogChannel.ChannelID = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(datalogChannel.ChannelID);
                    datalogChannel.ChannelDivClock = buffer.ToUShort(ref bufferIndex);

                    Ajuste.Datalogger.Channels.Add(datalogChannel);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            var tmpBits = BitMisc.ToReverseBitArray(buffer.ToArray());//each buffer type has a different bit mapping

            if (tmpBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = tmpBits[(int)DataloggerFlagsType.DataFlags.EN]; // bit 0
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = tmpBits[(int)DataloggerFlagsType.DataFlags.Auto_Start]; // bit 1
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = tmpBits[(int)DataloggerFlagsType.DataFlags.Dash_Button]; // bit 2
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = tmpBits[(int)DataloggerFlagsType.DataFlags.Auto_Finish]; // bit 3
            // Auto_Reference is a single bit cast to the start-reference enum: a clear bit gives
            // value 0 and a set bit gives value 1.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(tmpBits[(int)DataloggerFlagsType.DataFlags.Auto_Reference] ? 1 : 0); // bit 4
            //Modo de inicio do datalogger - bit 5 e 6
            byte[] startModeValue = new byte[1];
            // A BitArray built from {HighBit, LowBit} puts the HighBit flag at index 0, and CopyTo
            // packs index 0 into the least significant bit. So HighBit set alone gives 1, LowBit
            // set alone gives 2, and both set give 3.
            var startModeBits = new BitArray(new[] { tmpBits.Get((int)DataloggerFlagsType.DataFlags.DataloggerButton_Settings_HighBit), tmpBits.Get((int)DataloggerFlagsType.DataFlags.DataloggerButton_Settings_LowBit) });
            startModeBits.CopyTo(startModeValue, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)startModeValue[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = tmpBits[(int)DataloggerFlagsType.DataFlags.DataloggerMap_Export]; // bit 7
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = tmpBits[(int)DataloggerFlagsType.DataFlags.DataloggerSwitch_Inv]; // bit 8
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = tmpBits[(int)DataloggerFlagsType.DataFlags.DataloggerAutoErase]; // bit 9
        }

        /// <summary>
        /// After two leading 16-bit words (current index, then enabled count), each channel is a
        /// 13-byte record: a 16-bit channel ID, one flag byte, six single-byte fields (RGB colour,
        /// smoothing, group, order), then signed 16-bit minimum and maximum values.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // A new list replaces the old one, so the result holds only the records from this
            // buffer.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            int bufferIndex = 0;
            int currentIndex = buffer.ToUShort(ref bufferIndex);
            int totalEnable = buffer.ToUShort(ref bufferIndex);

            // The count is clamped to the V2 capacity, and records past that point are not read.
            if (totalEnable > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) totalEnable = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

            for (int i = 0; i < totalEnable; i++)
            {
                var ftmChannel = new FTManagerChannelConfig();
                ftmChannel.ChannelID = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(ftmChannel.ChannelID);

                // Each record has one flag byte, which gives eight bit positions looked up through
                // ConfigFlags.
                var tmpBits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref bufferIndex, 1).ToArray());//each buffer type has a different bit mapping
                ftmChannel.Enable = tmpBits[(int)FTManagerChannelConfig.ConfigFlags.Enable];
                ftmChannel.Visible = tmpBits[(int)FTManagerChannelConfig.ConfigFlags.Visible];
                ftmChannel.FixScale = tmpBits[(int)FTManagerChannelConfig.ConfigFlags.FixScale];
                ftmChannel.MinAuto = tmpBits[(int)FTManagerChannelConfig.ConfigFlags.MinAuto];
                ftmChannel.MaxAuto = tmpBits[(int)FTManagerChannelConfig.ConfigFlags.MaxAuto];
                ftmChannel.TimeBased = tmpBits[(int)FTManagerChannelConfig.ConfigFlags.TimeBased];

                // Post-increment reads the byte at the current position and then moves forward by
                // one, so these six reads take consecutive bytes in this exact order.
                ftmChannel.ColorR = buffer[bufferIndex++];
                ftmChannel.ColorG = buffer[bufferIndex++];
                ftmChannel.ColorB = buffer[bufferIndex++];
                ftmChannel.Smooth = buffer[bufferIndex++];
                ftmChannel.Group = buffer[bufferIndex++];
                ftmChannel.Order = buffer[bufferIndex++];

                // Min and max are read as signed 16-bit raw values and converted by
                // MeasureValueUtils. The conversion uses the channel ID decoded above, the current
                // Ajuste and VERSION, so ChannelID must be set before these lines.
                ftmChannel.MinValue = MeasureValueUtils.GetMeasureValue(ftmChannel.ChannelID, buffer.ToShort(ref bufferIndex), Ajuste, VERSION);
                ftmChannel.MaxValue = MeasureValueUtils.GetMeasureValue(ftmChannel.ChannelID, buffer.ToShort(ref bufferIndex), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(ftmChannel);
            }
        }

        #endregion

        #region Leds

        /// <summary>
        /// Layout: a 4-byte flag word, day and night brightness as signed 16-bit fields, then four
        /// 34-byte side LED blocks for SideLed_1 to SideLed_4, 144 bytes in all.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int bufferIndex = 0;

            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref bufferIndex));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref bufferIndex));
            // Each side block is written into the existing SideLed object on LedsConfig, so that
            // object must exist before this call.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref bufferIndex, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref bufferIndex, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref bufferIndex, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref bufferIndex, 34));
        }

        private void LedsFlags_SetData(ByteArray buffer)
        {
            var tmpBits = BitMisc.ToReverseBitArray(buffer.ToArray());//each buffer type has a different bit mapping

            // The LED flags need a full 32-bit word.
            if (tmpBits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = tmpBits[(int)LedsFlagsType.LedFlags.EN]; // bit 0

            byte[] ledBarRPMModeValue = new byte[1];
            // Uses the same two-bit packing as the datalogger start mode: the HighBit flag lands
            // in bit 0 of the value and the LowBit flag in bit 1.
            var ledBarRPMModeBits = new BitArray(new[] { tmpBits.Get((int)LedsFlagsType.LedFlags.Mode_HighBit), tmpBits.Get((int)LedsFlagsType.LedFlags.Mode_LowBit) });
            ledBarRPMModeBits.CopyTo(ledBarRPMModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)ledBarRPMModeValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            byte[] ledBarRPMAlertModeValue = new byte[1];
            var ledBarRPMAlertModeBits = new BitArray(new[] { tmpBits.Get((int)LedsFlagsType.LedFlags.Alert_Mode_HighBit), tmpBits.Get((int)LedsFlagsType.LedFlags.Alert_Mode_LowBit) });
            ledBarRPMAlertModeBits.CopyTo(ledBarRPMAlertModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)ledBarRPMAlertModeValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Reads 34 bytes: a 16-bit colour, a 2-byte flag word, then three 10-byte condition blocks
        /// (2 + 2 + 30).
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int bufferIndex = 0;

            ledSideConfig.Color = buffer.ToUShort(ref bufferIndex);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref bufferIndex, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref bufferIndex, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref bufferIndex, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref bufferIndex, 10));
        }

        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            var tmpBits = BitMisc.ToReverseBitArray(buffer.ToArray());//each buffer type has a different bit mapping

            if (tmpBits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] colorModeValue = new byte[1];
            // The colour mode bits are packed the same way: ColorMode_HighBit set alone gives 1,
            // and ColorMode_LowBit set alone gives 2.
            var colorModeBits = new BitArray(new[] { tmpBits.Get((int)LedsSideFlagsType.SideFlags.ColorMode_HighBit), tmpBits.Get((int)LedsSideFlagsType.SideFlags.ColorMode_LowBit) });
            colorModeBits.CopyTo(colorModeValue, 0);
            ledSideFlags.ColorMode = ((int)colorModeValue[0]).TryParseEnum(ledSideFlags.ColorMode);
            ledSideFlags.Enabled = tmpBits[(int)LedsSideFlagsType.SideFlags.En]; // bit 2
        }

        /// <summary>
        /// Reads 10 bytes: operation, activation and dash item as unsigned 16-bit codes, then the
        /// lower and upper limits as signed 16-bit values, so limits below zero are kept.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int bufferIndex = 0;
            ledCondition.Operation = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref bufferIndex)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref bufferIndex);
            ledCondition.ValueSup = buffer.ToShort(ref bufferIndex);
        }

        #endregion

        #region Security

        /// <summary>
        /// Layout: a 4-byte flag word, a 6-byte password field and a 64-byte menu item bitmap, 74
        /// bytes in all.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int bufferIndex = 0;

            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref bufferIndex, 64));
        }

        private void SecurityFlags_SetData(ByteArray buffer)
        {
            var tmpBits = BitMisc.ToReverseBitArray(buffer.ToArray());//each buffer type has a different bit mapping

            if (tmpBits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Only bits 0 and 1 of the 32-bit word are used.
            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = tmpBits[(int)SecurityFlagsType.SecurityFlags.SerialNr_Lock]; // bit 0
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = tmpBits[(int)SecurityFlagsType.SecurityFlags.Tuner_Enabled]; // bit 1
        }

        /// <summary>
        /// Builds the password one character per byte until the first zero byte or the end of the
        /// 6-byte slice. For example, bytes 'A', 'B', 'C', 0x00 give "ABC".
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string tmpPass = string.Empty;

            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0x00)
                {
                    break;
                }
                else
                {
                    tmpPass += Convert.ToChar(buffer[i]);
                }
            }

            // A non-empty password is stored as the output of AES256.Encrypt. A field whose first
            // byte is zero stores an empty string and is not encrypted.
            if (!string.IsNullOrEmpty(tmpPass))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(tmpPass);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // The standard BitArray is used directly here: bit i is bit (i mod 8) of byte i / 8,
            // least significant bit first, so 64 bytes give 512 bits.
            var tmpBitList = new BitArray(buffer.ToArray());

            if (tmpBitList.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The item list is replaced, not merged with earlier items.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();

            for (int i = 0; i < tmpBitList.Count; i++)
            {
                // Only bit positions that are defined SecurityItemEnum values become menu items;
                // other bits are skipped, so the list follows ascending enum value.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    var menuItem = (SecurityItemMenu.SecurityItemEnum)i;
                    var menuType = SecurityItemMenuList.GetSecurityType(menuItem);

                    // Each item takes its type from GetSecurityType and its on/off state from the
                    // bit at its enum position.
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(menuType, menuItem, tmpBitList.Get(i)));
                }
            }
        }

        #endregion

        #region Tabelas

        // Converte um arquivo de Bytes para Double e cria estruturas para os dados da Tabela:
        // buffer = Buffer em bytes que contém os dados da Tabela (todos símbolos indicados no .h)
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // Each axis value and cell value is divided by the factor for its value type. For
                // example, a raw 1500 with a factor of 10 becomes 150.
                double rowTypeFactor = EcuTable.FatorConversao(rowType);
                double colTypeFactor = EcuTable.FatorConversao(colType);
                double valTypeFactor = EcuTable.FatorConversao(valType);

                double[][] tmpMatriz = BufferToMatriz(buffer);

                //Linha 0 da Matriz é Colunas
                var tmpColList = new List<double>();
                // Starts at column 1 because cell [0][0] is not an axis value. A column value that
                // repeats after scaling appears once in Colunas, in the order first seen.
                for (int column = 1; column < tmpMatriz[0].Length; column++)
                {
                    var tmpColItem = (tmpMatriz[0][column] / colTypeFactor);

                    if (!tmpColList.Contains(tmpColItem))
                        tmpColList.Add(tmpColItem);
                }
                ecuTable.Colunas = tmpColList;

                //Coluna 0 da Matriz é Linhas
                var tmpLinhaList = new List<double>();
                // Builds the row axis the same way, from column 0 of rows 1 onward.
                for (int line = 1; line < tmpMatriz.Length; line++)
                {
                    var tmpLinhaItem = (tmpMatriz[line][0] / rowTypeFactor);

                    if (!tmpLinhaList.Contains(tmpLinhaItem))
                        tmpLinhaList.Add(tmpLinhaItem);
                }
                ecuTable.Linhas = tmpLinhaList;

                //Os valores da Matriz são os Valores da Tabela
                var tmpTableDic = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                // Cells are keyed first by the scaled row value and then by the scaled column
                // value, so a cell is looked up as Tabela[row axis][column axis].
                for (int line = 1; line < tmpMatriz.Length; line++)
                {
                    var tmpColDic = new SerializableDictionary<double, double>();

                    for (int column = 1; column < tmpMatriz[line].Length; column++)
                    {
                        // A cell is keyed by its own column axis value, and a repeated key keeps
                        // its first value.
                        if (!tmpColDic.ContainsKey(tmpMatriz[0][column] / colTypeFactor))
                            tmpColDic.Add(tmpMatriz[0][column] / colTypeFactor, tmpMatriz[line][column] / valTypeFactor);
                    }

                    // A row whose scaled axis value repeats an earlier row is dropped, and the
                    // first row with that key is kept.
                    if (!tmpTableDic.ContainsKey(tmpMatriz[line][0] / rowTypeFactor))
                        tmpTableDic.Add(tmpMatriz[line][0] / rowTypeFactor, tmpColDic);
                }
                ecuTable.Tabela = tmpTableDic;
            }
            catch (Exception ex) //CASO TENHA ALGUM ERRO, JOGA UM EVENTO LIBERANDO CORRIGIR O ERRO DE FORMA CUSTOMIZADA
            {
                ecuTable = new EcuTable();
                // Handlers get the table parameter, the exception and true as the third argument.
                // If Cancel is set after they run, the exception is rethrown. Otherwise loading
                // goes on, and Colunas or Linhas may already hold values assigned before the
                // failure.
                var eventArgs = new EcuTableSetDataErrorEventArgs(table, ex, true);
                OnEcuTableSetDataError?.Invoke(this, eventArgs);

                if (eventArgs.Cancel)
                    throw ex;
            }
        }

        // Recebe um buffer no formato de uma tabela, separa em uma Matriz tipada sendo que o primeiro número é o tamanho da tabela
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // Calcula dimensões da Matriz!
            int row = buffer[0];
            // The first two bytes give the data size, row count then column count. The matrix gets
            // one extra row and one extra column to hold the axes.
            int column = buffer[1];
            // Reading starts at byte 0, so the two size bytes are read as the first 16-bit value,
            // cell [0][0], which EcuTableSetData skips.
            int bufferIndex = 0;

            // Matriz que irá armazenar os dados do buffer
            double[][] tableArray = new double[row + 1][];

            // Reads (row + 1) × (column + 1) signed 16-bit values, row by row. For example, row 3
            // and column 2 give a 4 × 3 matrix built from 12 values, 24 bytes.
            for (int i = 0; i < (row + 1); i++)
            {
                tableArray[i] = new double[column + 1];
                for (int j = 0; j < (column + 1); j++)
                {
                    double tableValue = buffer.ToShort(ref bufferIndex);

                    if (j < (column + 1))
                        tableArray[i][j] = tableValue;
                }
            }

            // Every row array has the same length, column + 1, so the row 0 length and each row's
            // length agree in EcuTableSetData.
            return tableArray;
        }

        #endregion

    }
}
