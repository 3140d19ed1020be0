/*
 * Decodes binary settings blocks into the Ajuste model: CAN enable bitmaps and alarm flags, EGT
 * and keypad channel assignments, sensor flags, datalogger settings and channel lists, and LED
 * settings. Each method takes one block as a ByteArray and handles it in one of two ways. Flag
 * blocks are expanded into bits and read at fixed indices. Record blocks are walked with a cursor
 * passed by ref to ToUShort, ToShort and SubArrayFromRefIdx, so fields must be read in exactly the
 * order they are stored. Composite blocks cut fixed-size slices and pass them to the flag
 * decoders. Results overwrite the current Ajuste values, and the datalogger lists are cleared or
 * replaced before they are filled.
 */
using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Represents a Converter object for the Adjust class.
    /// </summary>
    public partial class Converter_172 : IConverter
    {

        /// <summary>
        /// Sets the CAN Data Enable settings data with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void CanDataID_EN_SetData(ByteArray buffer)
        {
            //Converte o buffer De "Bytes" para "Bits"
            BitArray bits = new BitArray(buffer.ToArray());
            // The BitArray constructor gives eight bits per byte, with bit 0 of byte 0 at index 0;
            // a first byte of 0x05, for example, sets entries 0 and 2. A buffer with fewer than
            // CANDATAID_EN_SIZE bits is rejected before anything is written.
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // The loop runs to bits.Count, not to CANDATAID_EN_SIZE, so every bit the buffer
            // supplies is written to the same index of CanDataID_EN.
            for (int i = 0; i < bits.Count; i++)
            {
                // Bit i of the buffer maps directly to entry i, so the byte order of the buffer
                // decides which IDs are enabled.
                Ajuste.CanConfig.CanDataID_EN[i] = bits[i];
            }
        }

        /// <summary>
        /// Sets the CAN GMLan Enable settings data with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void CanGMLan_EN_SetData(ByteArray buffer)
        {
            //Converte o buffer De "Bytes" para "Bits"
            BitArray bits = new BitArray(buffer.ToArray());
            // This check reuses CANDATAID_EN_SIZE, so the GMLan bitmap must be at least as long as
            // the data-ID bitmap; bit ordering is the same as in the method above.
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");
            for (int i = 0; i < bits.Count; i++)
            {
                // As above, every buffer bit is copied to the same index of CanGMLan_EN.
                Ajuste.CanConfig.CanGMLan_EN[i] = bits[i];
            }
        }

        /// <summary>
        /// Sets the CAn Flags Alarms settings data with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void CanAlarmFlags_SetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            //Converte o buffer De "Bytes" para "Bits"
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            // These bits come from ToReverseBitArray rather than the BitArray constructor, so
            // index numbering follows that helper. At least 16 bits are required, although only
            // indices 0 to 4 are read here.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Each alarm flag sits at a fixed bit index, so reordering these assignments changes
            // which device each bit controls.
            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];
        }

        /// <summary>
        /// Sets the CAN EGT8's A channels with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void CanEgt8_A_Channels_SetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            // iRef is the read cursor. Each ToUShort call receives it by ref, so the eight
            // channels are taken from consecutive 16-bit values, with Channel_1 first.
            int iRef = 0;
            // The ushort is widened to int for TryParseEnum, and the channel's current value is
            // passed in alongside the number.
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Sets the CAN EGT8's B channels with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void CanEgt8_B_Channels_SetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            // The layout matches the A block: eight consecutive 16-bit values, Channel_1 to
            // Channel_8, read with a cursor starting at 0.
            int iRef = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Sets the CAN EGT4's A channels with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void CanEgt4_A_Channels_SetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            // EGT4 blocks hold four 16-bit channel values instead of eight, read in channel order
            // from offset 0.
            int iRef = 0;
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        /// <summary>
        /// Sets the CAN EGT4's B channels with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void CanEgt4_B_Channels_SetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            // The layout matches the EGT4 A block: four consecutive 16-bit channel values.
            int iRef = 0;
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }

        /// <summary>
        /// Sets the CAN EGT4's C channels with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void CanEgt4_C_Channels_SetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            // The layout matches the other EGT4 blocks, written to the C channel set.
            int iRef = 0;
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }

        /// <summary>
        /// Sets the CAN EGT4's D channels with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void CanEgt4_D_Channels_SetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            // The layout matches the other EGT4 blocks, written to the D channel set.
            int iRef = 0;
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }

        /// <summary>
        /// Sets the KeyPad Mcc's 8 channels with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void CanKeyPad_8_Channels_SetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            // Eight consecutive 16-bit values are read in channel order, each converted to the
            // channel's enum with its current value passed along.
            int iRef = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Sets the KeyPad Mcc 4M's 8 channels with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void CanKeyPad_8M_Channels_SetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            // The layout matches the 8-channel keypad block but is written to the 8M channel set.
            int iRef = 0;
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Sets the KeyPad Mcc's 5 channels with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void CanKeyPad_5_Channels_SetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            // This keypad block has five 16-bit channel values, Channel_1 to Channel_5.
            int iRef = 0;
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Sets the KeyPad Mcc's 4 channels with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void CanKeyPad_4_Channels_SetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            // This keypad block has four 16-bit channel values, read from offset 0.
            int iRef = 0;
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        /// <summary>
        /// Sets the low block sensors settings data with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                // The block holds two 2-byte flag slices back to back: lambda flags at offset 0
                // and EGT flags at offset 2. SubArrayFromRefIdx advances iPos past each slice, so
                // the call order fixes which slice goes to which decoder.
                int iPos = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref iPos, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref iPos, 2));

            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Sets the Sensor Lamba Flags with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void SensorLambdaFlags_SetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            //Converte o buffer De "Bytes" para "Bits"
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            // At least 16 bits are required; only indices 0 to 2 are read, for cylinder, side and
            // exhaust sensors.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bits[2];
        }

        /// <summary>
        /// Sets de Sensor EGT Flags with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void SensorEgtFlags_SetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            //Converte o buffer De "Bytes" para "Bits"
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            // The layout matches the lambda flags, with the same three bit indices written to the
            // EGT flag set.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bits[2];
        }

        /// <summary>
        /// Sets the Datalogger settings data with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void DataloggerSetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            try
            {
                // Fields are read in this order from iRef: a 2-byte flag slice, RPM start, sample
                // rate, speed start, finish timeout, a further 16-bit word, the channel count, and
                // then the channel entries.
                int iRef = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref iRef, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref iRef);
                Ajuste.Datalogger.SampleRate =

                    ((int)buffer.ToUShort(ref iRef)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref iRef);
                // The stored value is in hundredths, so a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref iRef) * 0.01;
                int channelsSize = buffer.ToUShort(ref iRef);
                // The channel count taken from the buffer sets how many entries the loop below
                // reads.
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref iRef);
                // Clearing first makes a repeated decode replace the channel list instead of
                // appending to it.
                Ajuste.Datalogger.Channels.Clear();
                // Each entry takes two 16-bit values, the channel ID and then its clock divider,
                // so a count of 3 reads six values after the count.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    var ch = new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem();
                    ch.ChannelID = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(ch.ChannelID);
                    ch.ChannelDivClock = buffer.ToUShort(ref iRef);
                    Ajuste.Datalogger.Channels.Add(ch);
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Sets the Datalogger's Setting Flags with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void DataloggerFlags_SetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            //Converte o buffer De "Bytes" para "Bits"
            BitArray bits = buffer.ToArray().ToReverseBitArray();
            // At least 16 bits are required; indices 0 to 9 are read below.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.Datalogger.DataloggerFlags.Enabled = bits[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bits[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bits[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bits[3];
            // Bit 4 maps to enum value 1 when set and 0 when clear.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType.DataloggerStartRefEnum)(bits[4] ? 1 : 0);
            byte[] _b = new byte[1];
            // Start mode is a two-bit field made from bits 5 and 6. The new BitArray puts bit 6 at
            // index 0 and bit 5 at index 1, and CopyTo packs index 0 into the lowest bit of _b[0].
            // So bit 6 alone gives 1, bit 5 alone gives 2, both give 3 and neither gives 0.
            BitArray _bits = new BitArray(new bool[2] { bits.Get(6), bits.Get(5) });
            _bits.CopyTo(_b, 0);
            // The packed number, 0 to 3, is converted to the StartMode enum with its current value
            // passed along.
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)_b[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            // Bits 7 to 9 are independent switches that follow the two-bit start-mode field.
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bits[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bits[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = bits[9];
        }

        /// <summary>
        /// Sets the Datalogger FTManager's settings data with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void DataloggerFTManagerSettingsSetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            // A new list is assigned before reading, so previously decoded FTManager channels are
            // discarded even when the buffer declares zero entries.
            Ajuste.Datalogger.FTManagerChannels = new System.Collections.Generic.List<FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig>();
            int iRef = 0;
            // The block begins with two 16-bit words: the first goes into ftManagerSize and the
            // second is the entry count.
            int ftManagerSize = buffer.ToUShort(ref iRef);
            int FTManagerChannelsCount = buffer.ToUShort(ref iRef);
            // The count is clamped to FTMANAGER_SETTINGS_CAPACITY_V2. If the buffer declares more
            // entries, only that many are decoded and the bytes after them are not read.
            if (FTManagerChannelsCount > FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) FTManagerChannelsCount = FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            for (int i = 0; i < FTManagerChannelsCount; i++)
            {
                var ch = new FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig();
                // Each entry holds a 16-bit channel ID, one flag byte, six single bytes (red,
                // green, blue, smooth, group, order), and then signed 16-bit minimum and maximum
                // values.
                ch.ChannelID = ((int)buffer.ToUShort(ref iRef)).TryParseEnum(ch.ChannelID);
                //Converte o buffer De "Bytes" para "Bits"
                BitArray bits = buffer.SubArrayFromRefIdx(ref iRef, 1).ToArray().ToReverseBitArray();
                ch.Enable = bits[0];
                ch.Visible = bits[1];
                ch.FixScale = bits[2];
                ch.MinAuto = bits[3];
                ch.MaxAuto = bits[4];
                ch.TimeBased = bits[5];
                // buffer[iRef++] reads one byte and moves the cursor by one, which keeps it in
                // step with the multi-byte reads around it.
                ch.ColorR = buffer[iRef++];
                ch.ColorG = buffer[iRef++];
                ch.ColorB = buffer[iRef++];
                ch.Smooth = buffer[iRef++];
                ch.Group = buffer[iRef++];
                ch.Order = buffer[iRef++];
                // Minimum and maximum are raw signed values that GetMeasureValue converts using
                // the channel ID decoded above, the whole Ajuste and VERSION, so ChannelID must be
                // set before these two reads.
                ch.MinValue = MeasureValueUtils.GetMeasureValue(ch.ChannelID, buffer.ToShort(ref iRef), Ajuste, VERSION);
                ch.MaxValue = MeasureValueUtils.GetMeasureValue(ch.ChannelID, buffer.ToShort(ref iRef), Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(ch);
            }
        }

        /// <summary>
        /// Sets the LED settings data with the given byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        void LedsConfigSetData(ByteArray buffer) //Compatível 0.0.0.0
        {
            // The layout is a 4-byte flag slice, day and night brightness as signed 16-bit values,
            // and then four 34-byte side LED blocks, 144 bytes in all.
            int iRef = 0;
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref iRef, 4));
            // The signed short is widened to int, so a negative raw value stays negative.
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref iRef));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref iRef));
            // Each 34-byte slice is passed to LedsSideConfig_SetData together with its target
            // object; SideLed_1 to SideLed_4 follow the order of the slices in the buffer.
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref iRef, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref iRef, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref iRef, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref iRef, 34));
        }
    }
}
