/*
 * Decodes binary configuration blocks into the CAN, sensor, datalogger and LED settings held on
 * the shared Ajuste object of this partial converter. Each method takes a ByteArray, walks it with
 * a local index that starts at zero, and writes the decoded values straight into Ajuste
 * properties. Flag blocks are expanded into BitArray instances and read bit by bit. Channel and ID
 * fields are unsigned 16-bit values passed through TryParseEnum together with the property's
 * current value. The composite methods cut sub-arrays with SubArrayFromRefIdx and hand them to the
 * flag decoders, so the order of reads in each method is the byte layout of its block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_171 : IConverter
    {

        /// <summary>
        /// Copies every bit of the buffer into CanDataID_EN using the standard BitArray byte order,
        /// where bit 0 of byte 0 lands at index 0 and bit 0 of byte 1 at index 8. For example,
        /// bytes { 0x05, 0x01 } set indexes 0, 2 and 8 to true. The size check sets only a lower
        /// bound; a buffer with more bits than that still has all of its bits copied.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(buffer.ToArray());
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            for (int i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bits[i];
            }
        }

        /// <summary>
        /// Same decoding as CanDataID_EN_SetData, but it fills CanGMLan_EN. The minimum length is
        /// taken from the same CANDATAID_EN_SIZE constant, so both blocks must carry at least that
        /// many bits.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(buffer.ToArray());
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            for (int i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = bits[i];
            }
        }

        /// <summary>
        /// Requires a 2-byte (16-bit) block, but only the first five bits of the reversed array are
        /// read, each into one alarm flag. The remaining eleven bits are ignored.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            // inverte a leitura do byte para ficar compativel com a Struct ccBitField_t
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // With a 1-byte buffer, bits.Count would be 8, so this throws before any flag is
            // written. The flags are therefore never left partly updated by a short buffer.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];
        }

        /// <summary>
        /// Reads eight consecutive unsigned 16-bit fields, 16 bytes in all, into channels 1 to 8 in
        /// that order. Each ToUShort call reads the next field and moves Idx past it. The same
        /// pattern is used by all the channel decoders that follow; only the target group and the
        /// channel count differ.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            var Idx = 0;
            // The raw value is widened to Int32 before TryParseEnum, and the channel's current
            // value is passed as the argument. A code that does not map to a member is therefore
            // resolved by TryParseEnum with the existing setting in hand.
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same 16-byte, eight-field layout as the A group, written to CanEgt_B_Channels.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            var Idx = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Four 16-bit fields, 8 bytes, decoded into the four channels of the first 4-channel
        /// group.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            var Idx = 0;
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        /// <summary>
        /// Same 8-byte layout as CanEgt4_A_Channels_SetData, targeting the B group.
        /// </summary>
        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            var Idx = 0;
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }

        /// <summary>
        /// Same 8-byte layout, targeting the C group.
        /// </summary>
        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            var Idx = 0;
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }

        /// <summary>
        /// Same 8-byte layout, targeting the D group.
        /// </summary>
        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            var Idx = 0;
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }

        /// <summary>
        /// Eight 16-bit fields, 16 bytes, mapped to keypad channels 1 to 8.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            var Idx = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Same 16-byte layout as the 8-channel keypad, written to the 8M group.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            var Idx = 0;
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Five 16-bit fields, 10 bytes, one per keypad channel.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            var Idx = 0;
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Four 16-bit fields, 8 bytes, one per keypad channel.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            var Idx = 0;
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((Int32)buffer.ToUShort(ref Idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        /// <summary>
        /// Converte um <see cref="ByteArray"/> em uma instância de <see cref="SensorsSettings"/>.
        /// </summary>
        /// <param name="buffer"><see cref="ByteArray"/> que será convertedo em <see cref="SensorsSettings"/>.</param>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            // The block is 4 bytes long: lambda flags in bytes 0–1, then EGT flags in bytes 2–3.
            // Each flag decoder receives its own 2-byte slice, so its bit indexes start at zero.
            try
            {
                var idx = 0;
                // Must run before the EGT read, because SubArrayFromRefIdx moves idx forward by 2,
                // placing it at the start of the EGT flags.
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            }
            catch (Exception ex)
            {
                // Any exception from slicing or from the 16-bit length checks is rethrown, not
                // swallowed. If the lambda flags were already written when the EGT step fails,
                // they keep their new values.
                throw ex;
            }
        }

        /// <summary>
        /// Only bits 0–2 of the 16-bit block are used: per-cylinder, per-side and exhaust sensor
        /// selection. The other bits are ignored.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            // inverte a leitura do byte para ficar compativel com a Struct ccBitField_t
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bits[2];
        }

        /// <summary>
        /// Same 2-byte layout and bit positions as the lambda flags, but written to the EGT flag
        /// set.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            // inverte a leitura do byte para ficar compativel com a Struct ccBitField_t
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bits[2];
        }

        /// <summary>
        /// Converte um <see cref="ByteArray"/> em uma instância de <see cref="DataloggerSettings"/>.
        /// </summary>
        /// <param name="buffer"><see cref="ByteArray"/> que será convertedo em <see cref="DataloggerSettings"/>.</param>
        private void DataloggerSetData(ByteArray buffer)
        {
            // Layout: 2 flag bytes, then six unsigned 16-bit fields, then ChannelCount records of
            // 4 bytes each. The six fields are RPM start, sample rate, speed start, timeout, one
            // further field and the channel count. The block length is therefore 14 + 4 ×
            // ChannelCount, so 3 channels need 26 bytes.
            try
            {
                var idx = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // ToUShort continues from idx = 2, which the flag slice left behind. Reordering
                // these reads would shift every later field.
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.SampleRate = ((Int32)buffer.ToUShort(ref idx)).TryParseEnum<DataloggerSettings.SampleRateEnum>(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The raw value is stored in hundredths, so a raw 250 becomes a timeout of 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;
                // This field must still be read so that idx advances past it onto ChannelCount;
                // the count of entries actually decoded comes only from the next field.
                var Channels = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
                // The list is cleared before refilling, so channels from a previous decode do not
                // survive. A ChannelCount of 0 leaves it empty.
                Ajuste.Datalogger.Channels.Clear();
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    // Each record is a 16-bit channel ID followed by a 16-bit clock divider. A new
                    // item is created per record, and TryParseEnum receives that item's starting
                    // ChannelID.
                    DataloggerChannelItem tmpChannel = new DataloggerChannelItem();
                    tmpChannel.ChannelID = ((Int32)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(tmpChannel.ChannelID);
                    tmpChannel.ChannelDivClock = buffer.ToUShort(ref idx);
                    Ajuste.Datalogger.Channels.Add(tmpChannel);
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Decodes a 16-bit flag word. Bits 0–3 are plain booleans, and bit 4 selects the start
        /// reference. Bits 5 and 6 form a two-bit start mode, and bits 7–9 are further booleans;
        /// bits 10–15 are not read.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            // inverte a leitura do byte para ficar compativel com a Struct ccBitField_t
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = bits[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bits[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bits[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bits[3];
            // A set bit selects Speed and a clear bit selects RPM.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = bits[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM;
            var tmpBitField = new byte[1];
            // The two mode bits are placed with bit 6 at position 0 and bit 5 at position 1, then
            // packed into one byte. The mode value is therefore bit6 × 1 + bit5 × 2. For example,
            // bit 5 set and bit 6 clear gives 2, and both set gives 3.
            BitArray tmpBitArray = new BitArray(new bool[] { bits.Get(6), bits.Get(5) });
            // BitArray.CopyTo writes the bits least significant first into the byte array, so
            // tmpBitField[0] holds a value from 0 to 3.
            tmpBitArray.CopyTo(tmpBitField, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((Int32)tmpBitField[0]).TryParseEnum<DataloggerFlagsType.DataloggerStartModeEnum>(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bits[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bits[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bits[9];
        }

        /// <summary>
        /// Replaces the FTManager channel list with a fresh one, then reads two 16-bit counts
        /// followed by configCount records of 13 bytes each. For example, configCount 2 needs 4 +
        /// 26 = 30 bytes. The new list is assigned before any record is read, so a failure
        /// mid-buffer leaves a partly filled list.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            var idx = 0;
            // The first count is read so that idx moves on to the configuration count, which alone
            // drives the loop.
            int channelCount = buffer.ToUShort(ref idx);
            int configCount = buffer.ToUShort(ref idx);

            // Limita a quantidade de configurações à capacidade suportada.
            if (configCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            { 
                // When the buffer declares more records than the capacity allows, only the first
                // FTMANAGER_SETTINGS_CAPACITY_V2 records are decoded. Any bytes after them are not
                // read.
                configCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }

            for (int i = 0; i < configCount; i++)
            {
                FTManagerChannelConfig tmpConfig = new FTManagerChannelConfig();
                // ChannelID has to be decoded first, because the min and max conversions below
                // depend on it.
                tmpConfig.ChannelID = ((Int32)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(tmpConfig.ChannelID);
                // One flag byte per record; only bits 0–5 of the reversed array are used.
                BitArray tempBitArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 1).ToArray());
                tmpConfig.Enable = tempBitArray[0];
                tmpConfig.Visible = tempBitArray[1];
                tmpConfig.FixScale = tempBitArray[2];
                tmpConfig.MinAuto = tempBitArray[3];
                tmpConfig.MaxAuto = tempBitArray[4];
                tmpConfig.TimeBased = tempBitArray[5];
                // The colour components, smoothing, group and order are single raw bytes, read
                // with idx++ so each advances the position by exactly one.
                tmpConfig.ColorR = buffer[idx++];
                tmpConfig.ColorG = buffer[idx++];
                tmpConfig.ColorB = buffer[idx++];
                tmpConfig.Smooth = buffer[idx++];
                tmpConfig.Group = buffer[idx++];
                tmpConfig.Order = buffer[idx++];
                // Min and max are signed 16-bit raw values. MeasureValueUtils turns each into a
                // measure value using the channel type, the current Ajuste and VERSION.
                tmpConfig.MinValue = MeasureValueUtils.GetMeasureValue(tmpConfig.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);
                tmpConfig.MaxValue = MeasureValueUtils.GetMeasureValue(tmpConfig.ChannelID, buffer.ToShort(ref idx), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(tmpConfig);
            }
        }

        /// <summary>
        /// Layout: 4 flag bytes, then two signed 16-bit brightness values, then four 34-byte
        /// side-LED blocks, for 144 bytes in all.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            var Idx = 0;
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref Idx, 4));
            // The raw value is signed, so it is read with ToShort rather than ToUShort and then
            // widened to Int32.
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref Idx));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref Idx));
            // Each side-LED object is passed as the target together with its own 34-byte slice.
            // The four slices must be taken in this order, because Idx advances by 34 per call.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref Idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref Idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref Idx, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref Idx, 34));
        }

    }
}
