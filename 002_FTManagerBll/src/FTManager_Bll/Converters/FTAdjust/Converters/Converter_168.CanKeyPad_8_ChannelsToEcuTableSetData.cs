/*
 * Decodes byte buffers for several configuration blocks into the shared Ajuste model: CAN keypad
 * channels, sensor and datalogger flags, datalogger channel lists, LED settings, security settings
 * and variable-size ECU tables. Each SetData method walks its buffer with a local index passed by
 * ref to the ByteArray readers, so fields must be read in the exact order of the byte layout.
 * Parent methods cut fixed-length sub-buffers and hand them to child methods, which restart at
 * offset 0. Packed flag words become BitArrays read by position, and multi-bit fields are rebuilt
 * into small integers before enum conversion. Where a block carries a list, the list on Ajuste is
 * replaced rather than appended to.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.Converters.FTAdjust.Converters;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    ///<summary>
    ///***** Conversor de Ajuste para Plataforma M       *****
    ///</summary>
    public partial class Converter_168 : IConverter
    {
        #region "CanConfig"

        /// <summary>
        /// Reads eight consecutive 16-bit values from offset 0, one for each of channels 1 to 8 in
        /// order, so the buffer needs at least 16 bytes. Each raw value goes to
        /// Extensions.TryParseEnum together with the channel's current value.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            // This is the shared cursor that every ToUShort call takes by ref, so swapping two
            // lines would give each of those channels the other's bytes.
            int tmp_index = 0;
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Uses the same layout as the eight-channel keypad, with channels 1 to 8 at byte offsets
        /// 0, 2, ..., 14, but writes into CanKeyPad_8M_Channels.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            int tmp_index = 0;
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Reads five 16-bit channel values at offsets 0 to 8, ten bytes in all.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            int tmp_index = 0;
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Reads four 16-bit channel values at offsets 0 to 6, eight bytes in all.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            int tmp_index = 0;
            this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        #endregion

        #region "SensorsConfig"

        /// <summary>
        /// Splits a four-byte block: bytes 0-1 go to the lambda flags and bytes 2-3 to the EGT
        /// flags. The order matters because both slices advance the same index.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int tmp_index = 0;
                this.SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref tmp_index, 2));
                this.SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref tmp_index, 2));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Expects a two-byte slice. The length check runs on the converted BitArray, so a shorter
        /// slice is rejected before any flag is written. Only positions 0 to 2 are read and the
        /// rest of the word is ignored.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            this.Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bits[0];
            this.Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bits[1];
            this.Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bits[2];
        }

        /// <summary>
        /// Uses the same two-byte layout and length check as the lambda flags, but writes into
        /// SensorEgtFlags.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            this.Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bits[0];
            this.Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bits[1];
            this.Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bits[2];
        }

        #endregion

        #region "Datalogger Settings"

        /// <summary>
        /// The cursor traces this layout: flags at bytes 0-1, RPM_Start 2-3, SampleRate 4-5,
        /// Speed_Start 6-7, TimeOut_Finish 8-9, an ignored word at 10-11, ChannelCount 12-13, then
        /// four bytes per channel from byte 14. With ChannelCount 3 the block uses 14 + 3 × 4 = 26
        /// bytes.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int tmp_index = 0;
                this.DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref tmp_index, 2));
                this.Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref tmp_index);
                this.Ajuste.Datalogger.SampleRate = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), this.Ajuste.Datalogger.SampleRate);
                this.Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref tmp_index);
                // The raw word is in hundredths, so a stored 250 becomes 2.5.
                this.Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref tmp_index) * 0.01;
                // This word is read only to move the cursor past it, and its value is not stored.
                int old = buffer.ToUShort(ref tmp_index);
                this.Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref tmp_index);
                // Channels is cleared first so that a reload replaces entries instead of appending
                // to those from an earlier load.
                this.Ajuste.Datalogger.Channels.Clear();
                for (int i = 0; i < this.Ajuste.Datalogger.ChannelCount; i++)
                {
                    // Each channel record is two words, the ChannelID followed by the
                    // ChannelDivClock value, and each gets a new item.
                    DataloggerChannelItem item = new DataloggerChannelItem();
                    item.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref tmp_index);
                    this.Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Bit positions: 0 Enabled, 1 Auto_Start, 2 Dash_Button, 3 Auto_Finish, 4 start reference
        /// (set means Speed, clear means RPM), 5-6 StartMode, 7 ExportMap_EN, 8 SwitchInv, 9
        /// AutoErase_EN.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            this.Ajuste.Datalogger.DataloggerFlags.Enabled = bits[0];
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Start = bits[1];
            this.Ajuste.Datalogger.DataloggerFlags.Dash_Button = bits[2];
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bits[3];
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (bits[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM);
            byte[] startModeValue = new byte[1];
            // Builds the two-bit StartMode. BitArray.CopyTo puts element 0 into the lowest bit, so
            // bits[6] is the low bit and bits[5] the high one. bits[5] set with bits[6] clear
            // gives 2, and both set give 3.
            BitArray startModeBits = new BitArray(new bool[] { bits[6], bits[5] });
            startModeBits.CopyTo(startModeValue, 0);
            this.Ajuste.Datalogger.DataloggerFlags.StartMode = Extensions.TryParseEnum((int)startModeValue[0], this.Ajuste.Datalogger.DataloggerFlags.StartMode);
            this.Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bits[7];
            this.Ajuste.Datalogger.DataloggerFlags.SwitchInv = bits[8];
            this.Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bits[9];
        }

        #endregion

        #region "Datalogger V2.0"

        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // A fresh list replaces FTManagerChannels on every call, so earlier entries are
            // discarded even when the buffer holds no records.
            this.Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            int tmp_index = 0;
            // The first word is skipped, and the second word is the record count.
            int old = buffer.ToUShort(ref tmp_index);
            int count_default = buffer.ToUShort(ref tmp_index);
            // The count is capped at FTMANAGER_SETTINGS_CAPACITY_V2, and any records beyond the
            // cap are left unread.
            if (count_default > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                count_default = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            // Each record is 13 bytes: a ChannelID word, one flags byte, six single bytes (R, G,
            // B, Smooth, Group, Order), then signed min and max words. Record i starts at byte 4 +
            // 13 × i, so record 2 starts at byte 30.
            for (int i = 0; i < count_default; i++)
            {
                FTManagerChannelConfig dch = new FTManagerChannelConfig();

                dch.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), dch.ChannelID);

                // Only one byte is sliced here, giving eight bits of which positions 0 to 5 are
                // used. There is no length check as in the other flag readers.
                BitArray tmpFlags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref tmp_index, 1).ToArray());
                dch.Enable = tmpFlags[0];
                dch.Visible = tmpFlags[1];
                dch.FixScale = tmpFlags[2];
                dch.MinAuto = tmpFlags[3];
                dch.MaxAuto = tmpFlags[4];
                dch.TimeBased = tmpFlags[5];

                // The post-increment reads the byte at the cursor and moves past it, which keeps
                // these six reads in the record's byte order.
                dch.ColorR = buffer[tmp_index++];
                dch.ColorG = buffer[tmp_index++];
                dch.ColorB = buffer[tmp_index++];
                dch.Smooth = buffer[tmp_index++];
                dch.Group = buffer[tmp_index++];
                dch.Order = buffer[tmp_index++];
                // ChannelID must be set before these calls because GetMeasureValue receives it,
                // along with Ajuste and VERSION, to turn each raw signed word into MinValue or
                // MaxValue.
                dch.MinValue = MeasureValueUtils.GetMeasureValue(dch.ChannelID, buffer.ToShort(ref tmp_index), this.Ajuste, VERSION);
                dch.MaxValue = MeasureValueUtils.GetMeasureValue(dch.ChannelID, buffer.ToShort(ref tmp_index), this.Ajuste, VERSION);

                this.Ajuste.Datalogger.FTManagerChannels.Add(dch);
            }
        }

        #endregion

        #region "LedsConfig"

        /// <summary>
        /// Block layout: four flag bytes, then Brightness_Day and Brightness_Night as signed words,
        /// then four 34-byte side LED blocks for SideLed_1 to SideLed_4, 144 bytes in all.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int tmp_index = 0;
            this.LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref tmp_index, 4));
            this.Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref tmp_index));
            this.Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref tmp_index));
            // The side LED objects are filled in place, so SideLed_1 to SideLed_4 must already
            // exist on LedsConfig.
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref tmp_index, 34));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref tmp_index, 34));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref tmp_index, 34));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref tmp_index, 34));
        }

        /// <summary>
        /// Needs four bytes (32 bits), but only positions 0 to 4 are read: 0 enables the RPM bar,
        /// 1-2 hold its mode and 3-4 its alert mode.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bits[0];
            byte[] ledBarRPMModeValue = new byte[1];
            // As with the datalogger StartMode, the later position is the low bit: bits[2] adds 1
            // and bits[1] adds 2, so bits[1] alone yields mode 2.
            BitArray ledBarRPMModeBits = new BitArray(new bool[] { bits[2], bits[1] });
            ledBarRPMModeBits.CopyTo(ledBarRPMModeValue, 0);
            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = Extensions.TryParseEnum((int)ledBarRPMModeValue[0], this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);
            byte[] ledBarRPMAlertModeValue = new byte[1];
            // The alert mode uses the same pairing, with bits[4] as the low bit and bits[3] as the
            // high bit.
            BitArray ledBarRPMAlertModeBits = new BitArray(new bool[] { bits[4], bits[3] });
            ledBarRPMAlertModeBits.CopyTo(ledBarRPMAlertModeValue, 0);
            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = Extensions.TryParseEnum((int)ledBarRPMAlertModeValue[0], this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// The 34-byte layout is a Color word at 0-1, flags at 2-3, then three 10-byte conditions
        /// at offsets 4, 14 and 24.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int tmp_index = 0;
            ledSideConfig.Color = buffer.ToUShort(ref tmp_index);
            this.LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref tmp_index, 2));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref tmp_index, 10));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref tmp_index, 10));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref tmp_index, 10));
        }

        /// <summary>
        /// Bits 0-1 form ColorMode with bits[1] as the low bit and bits[0] as the high bit, so
        /// bits[0] alone gives 2. Bit 2 is Enabled.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            byte[] colorModeValue = new byte[1];
            BitArray colorModeBits = new BitArray(new bool[] { bits[1], bits[0] });
            colorModeBits.CopyTo(colorModeValue, 0);
            ledSideFlags.ColorMode = Extensions.TryParseEnum((int)colorModeValue[0], ledSideFlags.ColorMode);
            ledSideFlags.Enabled = bits[2];
        }

        /// <summary>
        /// Reads ten bytes: Operation, Activation and DashItem as unsigned words, then ValueInf and
        /// ValueSup as signed words, so thresholds below zero are kept.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int tmp_index = 0;
            ledCondition.Operation = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), ledCondition.Operation);
            ledCondition.Activation = Extensions.TryParseEnum(buffer.ToUShort(ref tmp_index), ledCondition.Activation);
            ledCondition.DashItem = Extensions.TryParseEnum<InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref tmp_index), ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref tmp_index);
            ledCondition.ValueSup = buffer.ToShort(ref tmp_index);
        }
        #endregion

        #region "SecurityConfig"

        /// <summary>
        /// The 74-byte block holds four flag bytes, a six-byte password field and a 64-byte item
        /// bitmap, read in that order.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int tmp_index = 0;
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref tmp_index, 4));
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref tmp_index, 6));
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref tmp_index, 64));
        }

        /// <summary>
        /// Needs 32 bits, but only position 0 (SerialNr_Lock) and position 1 (Tuner_Enabled) are
        /// used.
        /// </summary>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            this.Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bits[0];
            this.Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bits[1];
        }

        /// <summary>
        /// Takes bytes up to the first zero or the end of the slice and turns each byte into the
        /// char with the same code. So 0x41 0x42 0x00 gives "AB", and a slice with no zero gives up
        /// to six characters.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string new_val = String.Empty;
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0)
                {
                    break; //null terminator reached
                }
                else
                    new_val += Convert.ToChar(buffer[i]).ToString();
            }
            // A non-empty password is stored as the output of AES256.Encrypt. A slice that starts
            // with zero sets the stored password to an empty string.
            if (!String.IsNullOrEmpty(new_val))
                this.Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(new_val);
            else
                this.Ajuste.SecurityConfig.Security_Tuner_Password = String.Empty;
        }

        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            // Unlike the other flag readers, this uses the plain BitArray constructor, so position
            // i is bit i % 8 of byte i / 8, lowest bit first. The 64 bytes give 512 positions.
            BitArray bits = new BitArray(buffer.ToArray());
            if (bits.Count < SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new System.InvalidOperationException("Buffer de tamanho inválido.");
            // The item list is rebuilt from scratch, so earlier entries are not kept.
            this.Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < bits.Count; i++)
            {
                // Each bit position is tried as an enum code, and positions that are not defined
                // SecurityItemEnum values are skipped. Each defined one adds an item whose state
                // is that bit and whose type comes from GetSecurityType.
                if (Enum.IsDefined(typeof(FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum itemCode = (FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum itemType = SecurityItemMenuList.GetSecurityType(itemCode);
                    this.Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(itemType, itemCode, bits[i]));
                }
            }
        }
        #endregion

        #region "EcuTables [ variable sizes ]"
        /// <summary>
        /// Fills ecuTable from a raw matrix. Row 0 (from column 1) holds column keys, column 0
        /// (from row 1) holds row keys, and the other cells hold values. Each part is divided by
        /// the conversion factor of its own value type, so with a column factor of 10 a raw key of
        /// 25 becomes 2.5.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double rowFactor = EcuTable.FatorConversao(rowType);
                double colFactor = EcuTable.FatorConversao(colType);
                double valFactor = EcuTable.FatorConversao(valType);

                double[][] buffer_int = BufferToMatriz(buffer);

                // keys
                List<double> new_cols = new List<double>();
                for (int i = 1; i < buffer_int[0].Length; i++)
                {
                    double val = buffer_int[0][i] / colFactor;
                    // A duplicate key keeps only its first position, so Colunas can hold fewer
                    // entries than the raw column count.
                    if (!new_cols.Contains(val)) new_cols.Add(val);
                }
                // Colunas is assigned before the rows are read, so if a later step throws, the
                // table already holds the new columns alongside its older rows and values.
                ecuTable.Colunas = new_cols;
                List<double> new_rows = new List<double>();
                for (int i = 1; i < buffer_int.Length; i++)
                {
                    double val = buffer_int[i][0] / rowFactor;
                    if (!new_rows.Contains(val)) new_rows.Add(val);
                }
                ecuTable.Linhas = new_rows;

                // values
                SerializableDictionary<double, SerializableDictionary<double, double>> dic_rows = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int i = 1; i < buffer_int.Length; i++)
                {
                    SerializableDictionary<double, double> dic_cols = new SerializableDictionary<double, double>();
                    for (int j = 1; j < buffer_int[i].Length; j++)
                    {
                        // Values are keyed by their own column value. Cells whose key is already
                        // present are dropped.
                        if (!dic_cols.ContainsKey(buffer_int[0][j] / colFactor))
                            dic_cols.Add(buffer_int[0][j] / colFactor, buffer_int[i][j] / valFactor);
                    }
                    // A row whose key repeats an earlier row is dropped together with its values,
                    // which matches the duplicate handling in Linhas.
                    if (!dic_rows.ContainsKey(buffer_int[i][0] / rowFactor))
                        dic_rows.Add(buffer_int[i][0] / rowFactor, dic_cols);
                }
                ecuTable.Tabela = dic_rows;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();
                // A failure is reported through OnEcuTableSetDataError with the table id and the
                // exception. It is rethrown only when the event args' Cancel is true after
                // handlers run.
                EcuTableSetDataErrorEventArgs eventArgs = new EcuTableSetDataErrorEventArgs(table, ex, true);
                if (OnEcuTableSetDataError != null) OnEcuTableSetDataError(this, eventArgs);
                if (eventArgs.Cancel) throw ex;
            }
        }
        /// <summary>
        /// Reads the row count from byte 0 and the column count from byte 1, then fills a (rows +
        /// 1) by (cols + 1) matrix of signed words starting at offset 0.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int rows_count = buffer[0];
            int cols_count = buffer[1];
            // The cursor starts at 0, so the first word read spans the two count bytes and lands
            // in matriz[0][0], a cell EcuTableSetData never uses.
            int idx = 0;
            // For example, 2 rows and 3 columns give a 3 by 4 matrix of 12 words, 24 bytes
            // including the counts. The counts are single bytes, so each is at most 255.
            double[][] matriz = new double[rows_count + 1][];
            for (int i = 0; i < rows_count + 1; i++)
            {
                matriz[i] = new double[cols_count + 1];
                for (int j = 0; j < cols_count + 1; j++)
                {
                    double val = buffer.ToShort(ref idx);
                    if (j < cols_count + 1) matriz[i][j] = val;
                }
            }
            return matriz;
        }

        #endregion
    }
}
