/*
 * Decodes binary settings buffers into the in-memory adjustment model `Ajuste`, covering CAN
 * options, sensor flags, datalogger settings, FTManager chart channels and LED settings. Each
 * method receives a `ByteArray`, reads it front to back through a local offset `at` passed by
 * `ref`, and writes the decoded values straight into `Ajuste`. The composite readers cut
 * fixed-size slices with `SubArrayFromRefIdx` and pass them to the flag decoders, so the order of
 * reads matches the buffer layout and must not be changed. Enum fields go through
 * `Extensions.TryParseEnum`, with the field's current value as the second argument.
 */
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Sensors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_173 : IConverter
    {
        /// <summary>
        /// Copies every bit of the buffer into `CanDataID_EN`, in the order the `BitArray` byte
        /// constructor gives: bit i is bit (i % 8) of byte i / 8, least significant first. For
        /// example, a first byte of 0x05 sets entries 0 and 2 to true and entry 1 to false.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            var b = new BitArray(buffer.ToArray());
            // The buffer must hold at least `CANDATAID_EN_SIZE` bits, which is eight per byte. A
            // shorter buffer throws before any entry is written.
            if (b.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < b.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = b[i];
            }
        }
        /// <summary>
        /// Decodes the same way as `CanDataID_EN_SetData`, with the same `CANDATAID_EN_SIZE`
        /// minimum, but writes into `CanGMLan_EN`.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            var b = new BitArray(buffer.ToArray());
            if (b.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < b.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = b[i];
            }
        }
        /// <summary>
        /// Unlike the two methods above, this uses `BitMisc.ToReverseBitArray`, so the bit
        /// numbering follows that helper rather than the `BitArray` constructor. Two bytes (16
        /// bits) are required, but only bits 0 to 4 are read.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            var b = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = b[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = b[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = b[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = b[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = b[4];
        }
        /// <summary>
        /// Reads eight consecutive unsigned 16-bit values, one for each channel from 1 to 8.
        /// Because `at` moves forward on each read, the assignment order sets which buffer position
        /// feeds which channel.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            int at = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }
        /// <summary>
        /// The layout is the same as the A group, eight 16-bit channel values in order, stored into
        /// the B group.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            int at = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }
        /// <summary>
        /// Reads four consecutive 16-bit channel values, not eight as the 8-channel groups do.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            int at = 0;
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }
        /// <summary>
        /// Same four-value layout as the other 4-channel groups, stored into group B.
        /// </summary>
        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            int at = 0;
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }
        /// <summary>
        /// Same four-value layout, stored into group C.
        /// </summary>
        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            int at = 0;
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }
        /// <summary>
        /// Same four-value layout, stored into group D.
        /// </summary>
        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            int at = 0;
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }
        /// <summary>
        /// Reads eight consecutive 16-bit values into the 8-channel keypad mapping, in channel
        /// order.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            int at = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }
        /// <summary>
        /// Same eight-value layout as `CanKeyPad_8_Channels_SetData`, stored into the 8M keypad.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            int at = 0;
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }
        /// <summary>
        /// Reads five consecutive 16-bit values; any further bytes in the buffer are ignored.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            int at = 0;
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }
        /// <summary>
        /// Reads four consecutive 16-bit values for the 4-channel keypad.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            int at = 0;
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }
        /// <summary>
        /// The buffer holds two 2-byte flag words, lambda first and EGT second.
        /// `SubArrayFromRefIdx` slices each word and moves `at` forward, so the second slice starts
        /// where the first one ends.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int at = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref at, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref at, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Needs at least 16 reversed bits, which is the 2-byte slice from
        /// `SensorsSettingsSetData`. Only bits 0 to 2 are read.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            var b = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = b[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = b[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = b[2];
        }
        /// <summary>
        /// Same layout and size rule as the lambda flags: three bits taken from a 2-byte word.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            var b = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = b[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = b[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = b[2];
        }
        /// <summary>
        /// Layout in order: a 2-byte flag word, then 16-bit RPM start, sample rate, speed start,
        /// timeout, a skipped count, the channel count, and finally 4 bytes per channel. Each
        /// field's position depends on every read before it.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int at = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref at, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref at);
                Ajuste.Datalogger.SampleRate = Extensions.TryParseEnum(buffer.ToUShort(ref at), Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref at);
                // The raw value is in hundredths, so a stored 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref at) * 0.01;
                // `count` is read only to step the offset past this field; the loop below uses
                // `ChannelCount` instead.
                int count = buffer.ToUShort(ref at);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref at);
                // Clears the list first so that repeated decoding replaces the channels instead of
                // appending them.
                Ajuste.Datalogger.Channels.Clear();
                // Reads `ChannelCount` entries of two 16-bit values each. For example, a count of
                // 3 consumes 12 bytes after the header.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    var item = new DataloggerChannelItem();
                    item.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref at), item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref at);
                    Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Needs at least 16 reversed bits. Bits 0 to 9 are read; bits 5 and 6 together form a
        /// 2-bit start mode.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            var b = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (b.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = b[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = b[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = b[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = b[3];
            // If bit 4 is set the reference is `Speed`; if it is clear the reference is `RPM`.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = b[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM;
            var b56 = new byte[1];
            // Packs two flags into one small number. `CopyTo` puts element 0 in the least
            // significant bit, so b[6] becomes bit 0 and b[5] becomes bit 1. Traced: b[5]=true
            // with b[6]=false gives 2, b[5]=false with b[6]=true gives 1, and both set gives 3.
            var bx = new BitArray(new bool[2] { b[6], b[5] });
            bx.CopyTo(b56, 0);
            // The 0 to 3 value from the two bits is passed to `TryParseEnum` as an `int`, with the
            // current `StartMode` as the second argument.
            Ajuste.Datalogger.DataloggerFlags.StartMode = Extensions.TryParseEnum((int)b56[0], Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = b[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = b[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = b[9];
        }
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // A new list replaces the previous one, so channels from an earlier decode do not
            // remain.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            int at = 0;
            // The channel count is read only to move the offset forward. The number of records
            // comes from the next field and is capped at FTMANAGER_SETTINGS_CAPACITY_V2, so a
            // larger value in the file never reads more entries than that capacity.
            int channelsCount = buffer.ToUShort(ref at);
            int channelRecords = buffer.ToUShort(ref at);

            if (channelRecords > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
                channelRecords = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;

            // Each record reads a 16-bit ID, a flag byte, six single bytes, then two signed 16-bit
            // limits. Traced with 2-byte reads, that is 2 + 1 + 6 + 2 + 2 = 13 bytes per record.
            for (int i = 0; i < channelRecords; i++)
            {
                var item = new FTManagerChannelConfig();
                // `ChannelID` must be set before `MinValue` and `MaxValue`, because the conversion
                // below takes it as an input.
                item.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref at), item.ChannelID);
                // A 1-byte slice is expanded with the reversed bit order, and its first six bits
                // become the channel's display flags.
                var vz = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref at, 1).ToArray());
                item.Enable = vz[0];
                item.Visible = vz[1];
                item.FixScale = vz[2];
                item.MinAuto = vz[3];
                item.MaxAuto = vz[4];
                item.TimeBased = vz[5];
                // Each `buffer[at++]` reads one byte and moves past it. The colour, smoothing,
                // group and order fields are therefore one byte each, in exactly this order.
                item.ColorR = buffer[at++];
                item.ColorG = buffer[at++];
                item.ColorB = buffer[at++];
                item.Smooth = buffer[at++];
                item.Group = buffer[at++];
                item.Order = buffer[at++];
                // The raw limit is a signed 16-bit value. `GetMeasureValue` converts it using the
                // channel ID, the whole `Ajuste` and `VERSION`, so the same raw number can produce
                // different values for different channels.
                item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref at), Ajuste, VERSION);
                item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref at), Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }
        /// <summary>
        /// Layout: a 4-byte flag block, day and night brightness as signed 16-bit values, then four
        /// 34-byte side LED blocks. With 2-byte shorts that totals 4 + 2 + 2 + 4 × 34 = 144 bytes.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int at = 0;
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref at, 4));
            // The signed 16-bit reading is widened to `int` for the property; a raw -1 stays -1.
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref at));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref at));
            // Each side LED is filled in place from its own 34-byte slice. The slices are
            // consecutive, so `SideLed_1` takes the first one after the brightness fields.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref at, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref at, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref at, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref at, 34));
        }
    }
}
