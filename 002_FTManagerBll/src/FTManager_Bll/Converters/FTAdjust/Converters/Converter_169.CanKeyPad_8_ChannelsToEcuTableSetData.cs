/*
 * Decodes raw configuration buffers read from the ECU into the in-memory adjustment object Ajuste.
 * Each *_SetData method walks its buffer with an integer cursor passed by ref to ToUShort, ToShort
 * and SubArrayFromRefIdx, so every read advances the cursor and the field layout is simply the
 * order of the reads. Section decoders slice fixed-size sub-buffers and hand them to smaller
 * decoders for flag words, side LEDs, LED conditions and security items. Flag words are unpacked
 * through ToReverseBitArray after a minimum-bit-count check. Table buffers become a matrix whose
 * first row and column hold the axes, which EcuTableSetData turns into axis lists and a nested
 * dictionary.
 */
using System;

using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using System.Collections.Generic;
using System.Collections;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Datalogger;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{

    public partial class Converter_169 : IConverter
    {

        #region ECU => Ajuste


        /// <summary>
        /// Reads eight consecutive unsigned 16-bit values, one per channel, so Channel_1 comes from
        /// bytes 0-1, Channel_2 from bytes 2-3 and Channel_8 from bytes 14-15. Each raw number is
        /// passed to TryParseEnum together with the property's current value.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {

            // Shared cursor: every ToUShort call moves it past the two bytes it consumed, so
            // swapping two lines would swap the channels they fill.
            int i = 0;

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
        /// Same layout as the 8-channel keypad: eight 16-bit values in channel order, written to
        /// the 8M keypad settings instead.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {

            int i = 0;

            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);

        }


        /// <summary>
        /// Five 16-bit values, 10 bytes in all, in channel order.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {

            int i = 0;

            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);

        }


        /// <summary>
        /// Four 16-bit values, 8 bytes in all, in channel order.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {

            int i = 0;

            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);

        }

        /// <summary>
        /// Splits the sensor section into two 2-byte flag words: the lambda flags come first and
        /// the EGT flags second.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int i = 0;

                // SubArrayFromRefIdx both returns the slice and advances i by its length, so the
                // EGT slice starts at byte 2.
                this.SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                this.SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Needs at least 16 bits, which is two bytes, after reversal, and uses only bits 0 to 2.
        /// The remaining bits are ignored.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray d = buffer.ToArray().ToReverseBitArray();

            if (d.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = d[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = d[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = d[2];
        }

        /// <summary>
        /// Identical bit mapping to the lambda flags, applied to the EGT flag word.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray d = buffer.ToArray().ToReverseBitArray();

            if (d.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = d[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = d[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = d[2];
        }

        /// <summary>
        /// Layout: a 2-byte flag word, then six 16-bit header values (RPM start, sample rate, speed
        /// start, timeout, offset, channel count), which makes a 14-byte header. After it come
        /// channel records of 4 bytes each, so channel j starts at byte 14 + 4j.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int i = 0;

                this.DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref i);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref i)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref i);
                // Raw value is in hundredths, so 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref i) * 0.01;

                // This value must still be read so the cursor moves past it to the channel count.
                int k = buffer.ToUShort(ref i); // Offset

                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref i);
                // The list is rebuilt from scratch, so channels from an earlier load never remain
                // alongside the new ones.
                Ajuste.Datalogger.Channels.Clear();

                // The loop runs exactly ChannelCount times. A count larger than the buffer holds
                // makes ToUShort run past the data, and that exception propagates from the catch.
                for (int j = 0; j < Ajuste.Datalogger.ChannelCount; j++)
                {
                    DataloggerChannelItem dataloggerChannelItem = new DataloggerChannelItem();

                    dataloggerChannelItem.ChannelID = ((int)buffer.ToUShort(ref i)).TryParseEnum(dataloggerChannelItem.ChannelID);
                    dataloggerChannelItem.ChannelDivClock = buffer.ToUShort(ref i);

                    Ajuste.Datalogger.Channels.Add(dataloggerChannelItem);

                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Bits 0-3 are plain booleans and bit 4 is cast to the start-reference enum as 0 or 1.
        /// Bits 5-6 form a two-bit StartMode, and bits 7-9 are further booleans. At least 16 bits
        /// are required.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray d = buffer.ToArray().ToReverseBitArray();

            if (d.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = d[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = d[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = d[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = d[3];
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType.DataloggerStartRefEnum)(d[4] ? 1 : 0);
            byte[] startMode = new byte[1];
            // BitArray.CopyTo places element 0 in the lowest bit, so d[6] becomes bit 0 and d[5]
            // becomes bit 1. For example, d[5]=true and d[6]=false gives 2.
            new BitArray(new Boolean[2] { d.Get(6), d.Get(5) }).CopyTo(startMode, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)startMode[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = d[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = d[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = d[9];
        }

        /// <summary>
        /// Layout: a 16-bit settings offset and a 16-bit channel count, followed by 13-byte channel
        /// records. Each record is an ID (2), a flag byte (1), six single bytes for color,
        /// smoothing, group and order (6), then min and max as signed 16-bit values (4). Record k
        /// therefore starts at byte 4 + 13k. The channel list is always replaced.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            int iOffsetData = 0;
            // OFFSET Settings
            int iOffSetSettings = buffer.ToUShort(ref iOffsetData);

            // COUNT Channel
            int iChannelCount = buffer.ToUShort(ref iOffsetData);
            // Caps the count at the V2 capacity, so any records beyond it are never read.
            if (iChannelCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                iChannelCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

            for (int i = 0; i < iChannelCount; i++)
            {
                FTManagerChannelConfig item = new FTManagerChannelConfig();

                item.ChannelID = ((int)buffer.ToUShort(ref iOffsetData)).TryParseEnum(item.ChannelID);

                // A one-byte slice gives eight bits, of which bits 0-5 are used. The slice call
                // also advances the cursor by one byte.
                BitArray d = buffer.SubArrayFromRefIdx(ref iOffsetData, 1).ToArray().ToReverseBitArray();

                item.Enable = d[0];
                item.Visible = d[1];
                item.FixScale = d[2];
                item.MinAuto = d[3];
                item.MaxAuto = d[4];
                item.TimeBased = d[5];
                // Indexing with a post-increment reads one byte and advances the shared cursor,
                // keeping the following reads aligned.
                item.ColorR = buffer[iOffsetData++];
                item.ColorG = buffer[iOffsetData++];
                item.ColorB = buffer[iOffsetData++];
                item.Smooth = buffer[iOffsetData++];
                item.Group = buffer[iOffsetData++];
                item.Order = buffer[iOffsetData++];

                // Raw signed values are converted through MeasureValueUtils using the channel ID,
                // the adjustment and VERSION, so the scaling depends on the channel's measure.
                item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref iOffsetData), this.Ajuste, VERSION);
                item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref iOffsetData), this.Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }

        /// <summary>
        /// Layout: a 4-byte flag word, two signed 16-bit brightness values, then four 34-byte
        /// side-LED blocks, for 144 bytes in all. The block size matches 2 bytes of color, 2 bytes
        /// of flags and three 10-byte conditions.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int i = 0;

            this.LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));

            this.Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref i));
            this.Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref i));

            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref i, 34));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref i, 34));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref i, 34));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref i, 34));
        }

        /// <summary>
        /// Requires at least 32 bits. Bit 0 enables the RPM bar. Bits 1-2 and bits 3-4 each form a
        /// two-bit enum value, with the lower-numbered bit as the high bit: for example, d[1]=true
        /// and d[2]=true gives mode 3.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray d = buffer.ToArray().ToReverseBitArray();

            if (d.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = d[0];

            byte[] rpmMode = new byte[1];
            new BitArray(new Boolean[2] { d.Get(2), d.Get(1) }).CopyTo(rpmMode, 0);
            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode =
                ((int)rpmMode[0]).TryParseEnum(this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            byte[] rpmAlertMode = new byte[1];
            new BitArray(new Boolean[2] { d.Get(4), d.Get(3) }).CopyTo(rpmAlertMode, 0);
            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode =
                ((int)rpmAlertMode[0]).TryParseEnum(this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Fills the Flags and Condition objects already held by ledSideConfig rather than
        /// assigning new ones. Each slice call advances the local cursor, so the conditions sit at
        /// bytes 4, 14 and 24.
        /// </summary>
        private void LedsSideConfig_SetData(FTManager_Bll.FTAdjust.Leds.LedsSide ledSideConfig, ByteArray buffer)
        {
            int i = 0;

            ledSideConfig.Color = buffer.ToUShort(ref i);
            this.LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref i, 2));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref i, 10));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref i, 10));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref i, 10));
        }

        /// <summary>
        /// Bits 0-1 form the two-bit ColorMode, with d[0] as the high bit: d[0]=true and d[1]=false
        /// gives 2. Bit 2 is the enabled flag.
        /// </summary>
        private void LedsSideFlags_SetData(FTManager_Bll.FTAdjust.Leds.LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray d = buffer.ToArray().ToReverseBitArray();

            if (d.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] colorMode = new byte[1];
            new BitArray(new Boolean[2] { d.Get(1), d.Get(0) }).CopyTo(colorMode, 0);
            ledSideFlags.ColorMode = ((int)colorMode[0]).TryParseEnum(ledSideFlags.ColorMode);

            ledSideFlags.Enabled = d[2];
        }

        /// <summary>
        /// Ten bytes: three unsigned 16-bit enum values (operation, activation, dash item), then
        /// the lower and upper bounds as signed 16-bit values.
        /// </summary>
        private void LedsSideCondition_SetData(FTManager_Bll.FTAdjust.Leds.LedsSideCondition ledCondition, ByteArray buffer)
        {
            int i = 0;

            ledCondition.Operation = ((int)buffer.ToUShort(ref i)).TryParseEnum(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref i)).TryParseEnum(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref i)).TryParseEnum(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref i);
            ledCondition.ValueSup = buffer.ToShort(ref i);
        }

        /// <summary>
        /// Layout: a 4-byte flag word, a 6-byte password field, then 64 bytes of item bits, which
        /// gives 512 bits.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int i = 0;

            this.SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 4));
            this.Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref i, 6));
            this.Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref i, 64));
        }

        /// <summary>
        /// Requires 32 bits but reads only bits 0 and 1.
        /// </summary>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray d = buffer.ToArray().ToReverseBitArray();

            if (d.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = d[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = d[1];
        }

        /// <summary>
        /// Treats the field as a zero-terminated byte string: it stops at the first zero byte, or
        /// at the end of the 6-byte slice if none occurs. Each byte becomes the character with the
        /// same code, so bytes 0x61 0x62 0x00 give "ab". A non-empty result is stored in its
        /// AES256.Encrypt form, and an empty one as string.Empty.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string sp = string.Empty;

            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0)
                {
                    break;
                }
                else
                {
                    sp += Convert.ToChar(buffer[i]).ToString();
                }
            }

            if (!string.IsNullOrEmpty(sp))
                Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(sp);
            else
                Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        /// <summary>
        /// Unlike the flag words, this uses the plain BitArray constructor, so bit i is bit (i mod
        /// 8) of byte i/8, counted from the least significant bit. Index 9, for example, is the
        /// 0x02 bit of byte 1.
        /// </summary>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            BitArray items = new BitArray(buffer.ToArray());


            if (items.Count < FTManager_Bll.FTAdjust.Security.SecurityItemMenuList.ITEMS_MAX_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The item list is replaced on every call, so only items present in this buffer
            // remain.
            Ajuste.SecurityConfig.Security_Tuner_Items = new FTManager_Bll.FTAdjust.Security.SecurityItemMenuList();

            for (int i = 0; i < items.Count; i++)
            {
                // Only bit positions that are defined values of SecurityItemEnum produce an item.
                // Other positions are skipped even when the bit is set.
                if (Enum.IsDefined(typeof(FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum), i))
                {
                    FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum itemType = (FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityItemEnum)i;
                    FTManager_Bll.FTAdjust.Security.SecurityItemMenu.SecurityTypeEnum securityType = FTManager_Bll.FTAdjust.Security.SecurityItemMenuList.GetSecurityType(itemType);

                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new FTManager_Bll.FTAdjust.Security.SecurityItemMenu(securityType, itemType, items.Get(i)));
                }
            }
        }

        /// <summary>
        /// Builds the table from the matrix: row 0 from column 1 onward holds the column axis, and
        /// column 0 from row 1 onward holds the row axis. Each axis and cell value is divided by
        /// the conversion factor for its value type, so with a factor of 10 a raw 250 becomes 25.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, Adjust.RamParameterType table, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double rowConv = EcuTable.FatorConversao(rowType);
                double colConv = EcuTable.FatorConversao(colType);
                double valConv = EcuTable.FatorConversao(valType);

                double[][] matriz = this.BufferToMatriz(buffer);

                // Colunas (X)
                List<double> lsColunas = new List<double>();
                // Duplicate axis values are kept only once, in their first position, so the list
                // can be shorter than the matrix width.
                for (int i = 1; i < matriz[0].Length; i++)
                {
                    double linhaValue = matriz[0][i] / colConv;
                    if (!lsColunas.Contains(linhaValue))
                        lsColunas.Add(linhaValue);
                }
                // Colunas and Linhas are assigned before Tabela is built, so a failure while
                // building the table leaves the new axes in place.
                ecuTable.Colunas = lsColunas;

                // Linhas (Y)
                List<double> lsLinhas = new List<double>();
                for (int i = 1; i < matriz.Length; i++)
                {
                    double linhaValue = matriz[i][0] / rowConv;
                    if (!lsLinhas.Contains(linhaValue))
                        lsLinhas.Add(linhaValue);
                }
                ecuTable.Linhas = lsLinhas;

                // TABELA (MATRIZ)
                SerializableDictionary<double, SerializableDictionary<double, double>> lsTabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int i = 1; i < matriz.Length; i++)
                {
                    SerializableDictionary<double, double> linha = new SerializableDictionary<double, double>();
                    for (int j = 1; j < matriz[i].Length; j++)
                    {
                        // When two columns convert to the same key, the first cell wins and later
                        // ones are dropped. The same first-wins rule applies to repeated row keys
                        // below.
                        if (!linha.ContainsKey(matriz[0][j] / colConv))
                            linha.Add(matriz[0][j] / colConv, matriz[i][j] / valConv);
                    }

                    if (!lsTabela.ContainsKey(matriz[i][0] / rowConv))
                        lsTabela.Add(matriz[i][0] / rowConv, linha);

                }
                ecuTable.Tabela = lsTabela;

            }
            catch (Exception e)
            {
                // After any subscribed handler has run, the exception is rethrown only when
                // args.Cancel is set. Otherwise the method returns normally.
                ecuTable = new EcuTable();

                EcuTableSetDataErrorEventArgs args = new EcuTableSetDataErrorEventArgs(table, e, true);

                if (this.OnEcuTableSetDataError != null)
                    this.OnEcuTableSetDataError(this, args);

                if (args.Cancel)
                    throw e;
            }
        }

        /// <summary>
        /// Byte 0 gives the row count and byte 1 the column count. The method then reads (rows + 1)
        /// × (cols + 1) signed 16-bit values to include the axis row and column, so rows=2 and
        /// cols=3 reads 12 values, or 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {

            int rows = buffer[0];
            int cols = buffer[1];
            // The cursor starts at 0 rather than 2, so the first value read spans the two count
            // bytes and lands in matriz[0][0]. EcuTableSetData never uses that cell.
            int offset = 0;

            double[][] matriz = new double[rows + 1][];

            for (int i = 0; i < rows + 1; i++)
            {
                matriz[i] = new double[cols + 1];
                for (int j = 0; j < cols + 1; j++)
                {
                    double val = buffer.ToShort(ref offset);
                    if (j < cols + 1)
                        matriz[i][j] = val;
                }
            }

            return matriz;
        }

        #endregion


    }
}
