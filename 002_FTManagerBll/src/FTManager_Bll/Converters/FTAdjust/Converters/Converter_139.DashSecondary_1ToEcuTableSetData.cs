/*
 * Unpacks binary settings blocks into the in-memory adjustment model held by Ajuste: secondary
 * dash item lists, CAN settings, sensor flags, datalogger settings, LED settings and ECU tables.
 * Each top-level method walks its buffer with a local index passed by ref, cutting fixed-size
 * slices for helpers or reading ushort and short fields in place. The order of those calls is the
 * byte layout, so moving a call shifts every later field. Flag words become BitArrays, and
 * multi-bit enum fields are rebuilt from a few selected bits. ECU tables go through BufferToMatriz
 * into a matrix whose first row and column hold the axes, and are then split into axis lists and a
 * nested dictionary.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Sensors;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_139 : IConverter
    {
        /// <summary>
        /// Cuts the buffer into back-to-back slices of InterfaceDashItem.SIZE_BYTES, one per item
        /// of DashItems_Secondary_1, and hands each slice with its item to DashItem_SetData.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int index = 0;
                // The item count comes from the existing array, not from the buffer, so the buffer
                // must hold at least Length times SIZE_BYTES bytes; item i starts at byte i *
                // SIZE_BYTES.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                {
                    DashItem_SetData(this.Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref index, InterfaceDashItem.SIZE_BYTES));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same layout as the first secondary list, applied to DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int index = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref index, InterfaceDashItem.SIZE_BYTES));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same layout as the first secondary list, applied to DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int index = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref index, InterfaceDashItem.SIZE_BYTES));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Expects a 164-byte CAN block: 2 bytes of CAN flags, 2 bytes of alarm flags, 128 bytes of
        /// data ID enable bits, then 16 bytes each for the EGT A and EGT B channel maps.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int index = 0;

                // Each SubArrayFromRefIdx call moves the shared index past its slice, so the alarm
                // flags begin at byte 2, the data IDs at byte 4, EGT A at 132 and EGT B at 148.
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref index, 128));
                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref index, 16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref index, 16));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the 16-bit CAN flag word into enable, broadcast and mode settings for buses A
        /// and B. Bit numbers are positions in the array returned by BitMisc.ToReverseBitArray.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Rejects a slice that yields fewer than 16 bits, because the highest bit read below
            // is 15.
            if (bitArray.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bitArray[3];

            Ajuste.CanConfig.CanFlags.CAN_B_EN = bitArray[4];

            byte[] canBModeValue = new byte[1];

            // The mode is a 3-bit field. Bit 7 is listed first and BitArray.CopyTo puts the first
            // element in the lowest bit of the byte, so bit 7 has weight 1, bit 6 weight 2 and bit
            // 5 weight 4. For example bits 7, 6, 5 = 1, 0, 1 give 5.
            BitArray bits = new BitArray(new bool[] { bitArray.Get(7), bitArray.Get(6), bitArray.Get(5) });

            bits.CopyTo(canBModeValue, 0);

            // The raw number is passed to TryParseEnum together with the current mode value.
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = Extensions.TryParseEnum(canBModeValue[0], Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bitArray[11];

            Ajuste.CanConfig.CanFlags.CAN_A_EN = bitArray[12];

            byte[] canAModeValue = new byte[1];

            // Bus A uses the same 3-bit packing eight positions higher: bit 15 has weight 1, bit
            // 14 weight 2 and bit 13 weight 4.
            BitArray canAModeBits = new BitArray(new bool[] { bitArray.Get(15), bitArray.Get(14), bitArray.Get(13) });

            canAModeBits.CopyTo(canAModeValue, 0);

            Ajuste.CanConfig.CanFlags.CAN_A_Mode = Extensions.TryParseEnum(canAModeValue[0], Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Copies every bit of the 128-byte slice into CanDataID_EN. Unlike the other flag helpers
        /// it uses the plain BitArray constructor, so bit i is bit i % 8 of byte i / 8, least
        /// significant first. For example a first byte of 0x05 enables IDs 0 and 2.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray bitArray = new BitArray(buffer.ToArray());

            // A 128-byte slice yields 1024 bits, and the check requires at least CANDATAID_EN_SIZE
            // of them.
            if (bitArray.Count < CanSettings.CANDATAID_EN_SIZE)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            for (int i = 0; i < bitArray.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bitArray[i];
            }
        }

        /// <summary>
        /// Only the first five positions of the 16-bit alarm word are mapped; the remaining bits
        /// are read but not stored.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            this.Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bitArray[0];
            this.Ajuste.CanConfig.CanAlarmFlags.GearController = bitArray[1];
            this.Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bitArray[2];
            this.Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bitArray[3];
            this.Ajuste.CanConfig.CanAlarmFlags.WBO2 = bitArray[4];
        }

        /// <summary>
        /// Reads eight ushort values through the shared index, 2 bytes each, filling channels 1 to
        /// 8 of bus A in order, so channel n starts at byte 2 * (n - 1).
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            int index = 0;

            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref index), this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref index), this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref index), this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref index), this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref index), this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref index), this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref index), this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref index), this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same 16-byte layout as the bus A map, stored in the bus B channel settings.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int index = 0;

            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref index), this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref index), this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref index), this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref index), this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref index), this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref index), this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref index), this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref index), this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Expects 2 bytes of lambda sensor flags followed by 2 bytes of EGT sensor flags.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int index = 0;

                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps positions 0 to 2 of the 16-bit lambda flag word to cylinder, side and exhaust
        /// sensor enables.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bitArray[0];

            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bitArray[1];

            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bitArray[2];
        }

        /// <summary>
        /// Uses the same three positions as the lambda flags, written to the EGT sensor flags.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bitArray[0];

            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bitArray[1];

            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bitArray[2];
        }

        /// <summary>
        /// Parses the datalogger block: a 2-byte flag word, six ushorts (RPM start, sample rate,
        /// speed start, finish timeout, a start-map word and the channel count), then 4 bytes per
        /// channel. The header therefore takes 14 bytes, and channel i starts at byte 14 + 4 * i.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int index = 0;

                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref index, 2));

                this.Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref index);
                Ajuste.Datalogger.SampleRate = Extensions.TryParseEnum(buffer.ToUShort(ref index), Ajuste.Datalogger.SampleRate);
                this.Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref index);

                // The raw value is in hundredths, so a stored 250 becomes 2.5.
                this.Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref index) * 0.01;

                int channel_start_map = buffer.ToUShort(ref index);
                this.Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref index);

                // Clears the channel list first, so loading again replaces the channels instead of
                // appending to them; ChannelCount sets how many 4-byte records are read.
                this.Ajuste.Datalogger.Channels.Clear();
                for (int i = 0; i < this.Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem item = new DataloggerChannelItem();
                    // Each record is a ushort channel ID passed through TryParseEnum, followed by
                    // a ushort clock divider.
                    item.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref index), item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref index);

                    this.Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the datalogger flag word. Positions 0 to 3 are plain switches, position 4
        /// selects Auto_Reference value 0 or 1, positions 6 and 5 form a 2-bit start mode, and
        /// position 7 is the map export switch.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.Datalogger.DataloggerFlags.Enabled = bitArray[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitArray[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitArray[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitArray[3];
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(bitArray[4] ? 1 : 0);

            byte[] bytes = new byte[1];

            // Position 6 becomes the low bit and position 5 the high bit, so 6 = 1 and 5 = 0 gives
            // 1, while 6 = 0 and 5 = 1 gives 2.
            BitArray bits = new BitArray(new bool[] { bitArray.Get(6), bitArray.Get(5) });

            bits.CopyTo(bytes, 0);

            Ajuste.Datalogger.DataloggerFlags.StartMode = Extensions.TryParseEnum(bytes[0], Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bitArray[7];
        }

        /// <summary>
        /// Rebuilds the FTManager channel list from a ushort count followed by 13-byte records: a
        /// ushort channel ID, a flag byte, three color bytes, then smooth, group and order bytes,
        /// and two shorts for the minimum and maximum.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // A new list is assigned before parsing, so a buffer with a count of zero leaves an
            // empty list.
            this.Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            int index = 0;
            int count = buffer.ToUShort(ref index);
            // Counts above FTMANAGER_SETTINGS_CAPACITY_V1 are clamped, so records past the
            // capacity are never read.
            if (count > FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                count = FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;

            for (int i = 0; i < count; i++)
            {
                FTManagerChannelConfig item = new FTManagerChannelConfig();

                // The channel ID is parsed first because MinValue and MaxValue below are converted
                // according to it.
                item.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref index), item.ChannelID);

                // The flag byte is taken as a 1-byte slice, and positions 0 to 5 of its bit array
                // feed the six switches that follow.
                BitArray bits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref index, 1).ToArray());

                item.Enable = bits[0];
                item.Visible = bits[1];
                item.FixScale = bits[2];
                item.MinAuto = bits[3];
                item.MaxAuto = bits[4];
                item.TimeBased = bits[5];

                // Single bytes are read by position, and index++ moves past each one so the next
                // field starts right after it.
                item.ColorR = buffer[index++];
                item.ColorG = buffer[index++];
                item.ColorB = buffer[index++];

                item.Smooth = buffer[index++];

                item.Group = buffer[index++];
                item.Order = buffer[index++];

                // The raw signed shorts go through MeasureValueUtils.GetMeasureValue with the
                // channel ID, the current adjustment and VERSION to become the stored minimum and
                // maximum.
                item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref index), this.Ajuste, VERSION);
                item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref index), this.Ajuste, VERSION);

                this.Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }

        /// <summary>
        /// Expects a 144-byte LED block: 4 bytes of flags, a short each for day and night
        /// brightness, then four 34-byte side LED records.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int sp_index = 0;

            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref sp_index, 4));

            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref sp_index));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref sp_index));

            // The four side records start at bytes 8, 42, 76 and 110 and are written into
            // SideLed_1 to SideLed_4 in that order.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref sp_index, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref sp_index, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref sp_index, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref sp_index, 34));
        }

        /// <summary>
        /// Decodes the 4-byte LED flag word. Position 0 enables the RPM bar, positions 2 and 1 form
        /// its mode, and positions 4 and 3 form its alert mode.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // A 4-byte slice is required here, so the check is for 32 bits rather than 16.
            if (bitArray.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bitArray[0];

            byte[] bytes = new byte[1];

            // The higher position is listed first and so becomes the low bit: position 2 has
            // weight 1 and position 1 has weight 2.
            BitArray bits = new BitArray(new bool[] { bitArray.Get(2), bitArray.Get(1) });

            bits.CopyTo(bytes, 0);

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = Extensions.TryParseEnum(bytes[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            byte[] ledBarRPMAlertModeValue = new byte[1];

            BitArray ledBarRPMAlertModeBits = new BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3) });

            ledBarRPMAlertModeBits.CopyTo(ledBarRPMAlertModeValue, 0);

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = Extensions.TryParseEnum(ledBarRPMAlertModeValue[0], Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Splits a 34-byte side LED record into a ushort color, a 2-byte flag word and three
        /// 10-byte conditions, writing into the LedsSide object passed in.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int sp_index = 0;

            ledSideConfig.Color = buffer.ToUShort(ref sp_index);

            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref sp_index, 2));

            // The conditions begin at bytes 4, 14 and 24 of the record.
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref sp_index, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref sp_index, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref sp_index, 10));
        }

        /// <summary>
        /// Position 1 is the low bit and position 0 the high bit of the 2-bit color mode, and
        /// position 2 is the enable switch.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            byte[] bytes = new byte[1];

            BitArray bits = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });

            bits.CopyTo(bytes, 0);

            ledSideFlags.ColorMode = Extensions.TryParseEnum(bytes[0], ledSideFlags.ColorMode);

            ledSideFlags.Enabled = bitArray[2];
        }

        /// <summary>
        /// Each 10-byte condition holds three ushorts passed through TryParseEnum (operation,
        /// activation and dash item) and two shorts for the lower and upper values.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int sp_index = 0;

            ledCondition.Operation = Extensions.TryParseEnum(buffer.ToUShort(ref sp_index), ledCondition.Operation);
            ledCondition.Activation = Extensions.TryParseEnum(buffer.ToUShort(ref sp_index), ledCondition.Activation);
            ledCondition.DashItem = Extensions.TryParseEnum(buffer.ToUShort(ref sp_index), ledCondition.DashItem);
            // The limits are read as signed shorts, so values from -32768 to 32767 are stored
            // unchanged.
            ledCondition.ValueInf = buffer.ToShort(ref sp_index);
            ledCondition.ValueSup = buffer.ToShort(ref sp_index);
        }

        /// <summary>
        /// Builds a table from the matrix: row 0 from column 1 onward holds the column axis, column
        /// 0 from row 1 onward holds the row axis, and every other cell is a value. Each part is
        /// divided by the conversion factor of its value type.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, string name, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double factRow = EcuTable.FatorConversao(rowType);
                double factCol = EcuTable.FatorConversao(colType);
                double factVal = EcuTable.FatorConversao(valType);

                // The corner cell matriz[0][0] is the short read from the same two bytes that hold
                // the sizes, so it is not part of either axis and both loops start at 1.
                double[][] matriz = BufferToMatriz(buffer);

                var colunas = new List<double>();
                // Duplicate axis values are kept only once. For example, with a column factor of
                // 10, a header row of [x, 10, 20, 20] gives the columns [1, 2].
                for (int i = 1; i < matriz[0].Length; i++)
                {
                    double val = matriz[0][i] / factCol;
                    if (!colunas.Contains(val))
                        colunas.Add(val);
                }
                ecuTable.Colunas = colunas;
                var linhas = new List<double>();
                // Row values are collected the same way from the first cell of each data row.
                for (int i = 1; i < matriz.Length; i++)
                {
                    double val = matriz[i][0] / factRow;
                    if (!linhas.Contains(val))
                        linhas.Add(val);
                }
                ecuTable.Linhas = linhas;
                var tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int i = 1; i < matriz.Length; i++)
                {
                    var rows = new SerializableDictionary<double, double>();
                    for (int j = 1; j < matriz[i].Length; j++)
                    {
                        // A cell is stored under its own column value, only when that key has
                        // not been filled yet.
                        if (!rows.ContainsKey(matriz[0][j] / factCol))
                            rows.Add(matriz[0][j] / factCol, matriz[i][j] / factVal);
                    }
                    // A row is added only if its row value is not already a key, so a repeated
                    // row value keeps the first row's data.
                    if (!tabela.ContainsKey(matriz[i][0] / factRow))
                        tabela.Add(matriz[i][0] / factRow, rows);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                ecuTable = new EcuTable();
                throw ex;
            }
        }

        /// <summary>
        /// Reads a grid of (tam_V + 1) rows by (tam_H + 1) columns of shorts, row by row. For
        /// example tam_V = 2 and tam_H = 3 give 3 rows of 4 shorts, which is 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // The sizes are single bytes, so each one is between 0 and 255. With tam_V = 0 only
            // the header row is built, and the table ends up with no rows.
            int tam_V = buffer[0];
            int tam_H = buffer[1];
            // Reading starts at byte 0, not at 2, so the first short overlaps the two size bytes.
            int index = 0;

            double[][] matriz = new double[tam_V + 1][];

            for (int iv = 0; iv < tam_V + 1; iv++)
            {
                matriz[iv] = new double[tam_H + 1];

                for (int ih = 0; ih < tam_H + 1; ih++)
                {
                    double val = buffer.ToShort(ref index);
                    if (ih < tam_H + 1)
                        matriz[iv][ih] = val;
                }
            }

            return matriz;
        }
    }
}
