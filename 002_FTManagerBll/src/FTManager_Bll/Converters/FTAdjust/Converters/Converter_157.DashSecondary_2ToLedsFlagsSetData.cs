/*
 * Decodes byte buffers into the configuration held in Ajuste: secondary dash items, CAN settings,
 * lambda and EGT sensor flags, datalogger settings, FTManager channel settings and LED settings.
 * Each block-level method keeps a local cursor, start, passed by ref to ByteArray helpers, and
 * either reads ushorts in place or cuts fixed-size slices that it hands to per-section helpers
 * with their own cursor at zero. The order of these reads is the byte layout, so moving, adding or
 * removing one read shifts every field after it. Flag words become BitArrays whose single bits set
 * bool fields, and multi-bit modes are rebuilt into a byte and parsed into enums. Values are
 * written into Ajuste as they are decoded, so an exception midway leaves the earlier fields
 * already changed.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.IOSensors.IN;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_157 : IConverter
    {
        #region PRIVATE METHODS

        /// <summary>
        /// Walks DashItems_Secondary_2 in index order and gives each item the next
        /// InterfaceDashItem.SIZE_BYTES bytes, so the buffer must hold at least Length times
        /// SIZE_BYTES bytes; item i reads from offset i × SIZE_BYTES.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                var start = 0;  //posição inicial.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref start, InterfaceDashItem.SIZE_BYTES));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same slicing as DashSecondary_2_SetData, applied to DashItems_Secondary_3; the two
        /// methods differ only in the target array.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                var start = 0;  //posição inicial.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref start, InterfaceDashItem.SIZE_BYTES));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Reads the CAN block in a fixed order that adds up to 344 bytes: 2 flags, 2 alarm flags,
        /// 128 data-ID enables, 16 each for EGT A, EGT B and keypad 8, 128 GMLan enables, 2 for the
        /// OEM vehicle, then 8, 10 and 16 for keypads 4, 5 and 8M.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                var start = 0;  //posição inicial.
                // Each slice is sized to the byte count its helper decodes: for example 16 bytes
                // hold eight ushort channel values.
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref start, sizeof(ushort)));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref start, sizeof(ushort)));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref start, 128));
                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref start, 16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref start, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref start, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref start, 128));
                // Unlike the other entries, the OEM vehicle is read straight from this buffer, and
                // this read moves start on by two bytes before the keypad 4 slice is cut.
                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref start, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref start, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref start, 16));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps a two-byte flag word to the CAN A and CAN B settings; bits 0, 1, 8 and 9 are not
        /// read.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            // ToReverseBitArray sets the bit order used by every index below, so all the bit
            // positions in this method depend on it.
            BitArray arr = buffer.ToArray().ToReverseBitArray();

            // Throws before any field is written, so a short slice leaves CanFlags as it was.
            if (arr.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //BLOCO 3              
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = arr[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = arr[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = arr[4];

            //Pegar os 3 bits para compor o campo Mode
            byte[] canBModeValue = new byte[1];
            // The BitArray built from bools puts its first element in the lowest bit of the copied
            // byte, so bit 7 becomes value bit 0 and bit 5 value bit 2; with bits 5 and 7 set and
            // bit 6 clear the mode value is 1 + 4 = 5.
            BitArray canBModeBits = new BitArray(new Boolean[] { arr.Get(7), arr.Get(6), arr.Get(5) });
            canBModeBits.CopyTo(canBModeValue, 0);
            // The three-bit value, 0 to 7, is parsed into CanOperationModeEnum, and the current
            // CAN_B_Mode is handed in with it.
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)canBModeValue[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            //BLOCO 4                          
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = arr[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = arr[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = arr[12];

            //Pegar os 3 bits para compor o campo Mode
            byte[] canAModeValue = new byte[1];
            // Same packing for CAN A using bits 13 to 15, with bit 15 as the lowest bit of the
            // mode value.
            BitArray canAModeBits = new BitArray(new Boolean[] { arr.Get(15), arr.Get(14), arr.Get(13) });
            canAModeBits.CopyTo(canAModeValue, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)canAModeValue[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Uses the standard BitArray byte constructor rather than ToReverseBitArray, so bit i is
        /// bit (i mod 8) of byte i / 8, counting from the least significant bit; the 128-byte slice
        /// yields 1024 flags.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray arr = new BitArray(buffer.ToArray());

            // The check sets only a lower bound; a slice with fewer bits than CANDATAID_EN_SIZE
            // throws before any flag is copied.
            if (arr.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop runs over every bit of the buffer, not over CANDATAID_EN_SIZE, so
            // CanDataID_EN must have at least arr.Count entries or the indexer fails partway
            // through the copy.
            for (int i = 0; i < arr.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = arr[i];
            }
        }

        /// <summary>
        /// Decodes the GMLan enable bits the same way as CanDataID_EN_SetData and uses the same
        /// CANDATAID_EN_SIZE bound, with the same 128-byte slice.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray arr = new BitArray(buffer.ToArray());

            if (arr.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < arr.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = arr[i];
            }
        }

        /// <summary>
        /// Only the low five positions of the reversed 16-bit word carry alarm flags; the remaining
        /// eleven are not read.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray arr = buffer.ToArray().ToReverseBitArray();

            if (arr.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = arr[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = arr[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = arr[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = arr[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = arr[4];
        }

        /// <summary>
        /// Reads eight consecutive ushorts, two bytes each, from a 16-byte slice; each one is
        /// widened to int and parsed into the matching channel's enum type together with that
        /// channel's current value.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            var start = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same layout as the EGT A channels, written to CanEgt_B_Channels.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            var start = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Eight ushort channel codes from a 16-byte slice, assigned to Channel_1 through Channel_8
        /// in order.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            var start = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Same eight-channel layout as keypad 8, from the last 16-byte slice of the CAN block.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            var start = 0;
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Five ushorts, matching the 10-byte slice that CanSettingsSetData cuts for this keypad.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            var start = 0;
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Four ushorts, matching the 8-byte slice cut for this keypad.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            var start = 0;
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        /// <summary>
        /// The sensor block is 4 bytes: a two-byte lambda flag word followed by a two-byte EGT flag
        /// word.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                var start = 0;  //posição inicial.
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref start, sizeof(ushort)));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref start, sizeof(ushort)));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reversed bits 0, 1 and 2 set the cylinder, side and exhaust lambda flags; a word with
        /// fewer than 16 bits throws before any flag changes.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray arr = buffer.ToArray().ToReverseBitArray();

            if (arr.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = arr[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = arr[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = arr[2];
        }

        /// <summary>
        /// Same bit positions as the lambda flags, written to the EGT flag set.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray arr = buffer.ToArray().ToReverseBitArray();

            if (arr.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = arr[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = arr[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = arr[2];
        }
        /// <summary>
        /// Layout: a 2-byte flag word, six ushorts (RPM start, sample rate, speed start, timeout,
        /// sensor capacity, channel count) making a 14-byte header, then 4 bytes per channel.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                var start = 0;  //posição inicial.
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref start, sizeof(ushort)));
                // ToUShort with ref start reads a value and moves the cursor, so each of these
                // assignments consumes the next two bytes.
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref start);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref start)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref start);
                // The raw value is in hundredths: a stored 250 gives a TimeOut_Finish of 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref start) * 0.01;
                // This value is read only so that start moves past it; the channel count follows
                // directly after.
                int Datalogger_InSensorCapacity = buffer.ToUShort(ref start);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref start);
                // Clearing first means the list ends up holding exactly the ChannelCount entries
                // decoded below, not appended to an older set.
                Ajuste.Datalogger.Channels.Clear();

                // Each channel takes two ushorts, ID then clock divider; a count of 3 consumes 12
                // bytes after the 14-byte header.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem DataloggerChanelItem = new DataloggerChannelItem();
                    // The new item's default ChannelID is what TryParseEnum receives together with
                    // the raw code.
                    DataloggerChanelItem.ChannelID = ((int)buffer.ToUShort(ref start)).TryParseEnum(DataloggerChanelItem.ChannelID);
                    DataloggerChanelItem.ChannelDivClock = buffer.ToUShort(ref start);
                    Ajuste.Datalogger.Channels.Add(DataloggerChanelItem);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Bits 0 to 3 and 7 to 9 map directly to bools, bit 4 chooses the start-reference enum
        /// value 0 or 1, and bits 5 to 6 form the two-bit start mode.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray arr = buffer.ToArray().ToReverseBitArray();

            if (arr.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            //BLOCO 2
            Ajuste.Datalogger.DataloggerFlags.Enabled = arr[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = arr[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = arr[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = arr[3];
            // The flag is cast straight to DataloggerStartRefEnum as 1 when set and 0 when clear,
            // without going through TryParseEnum.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(arr[4] ? 1 : 0);
            byte[] startModeValue = new byte[1];
            // Bit 6 becomes value bit 0 and bit 5 value bit 1: with bit 5 set and bit 6 clear the
            // start mode value is 2.
            BitArray startModeBits = new BitArray(new Boolean[] { arr.Get(6), arr.Get(5) });
            startModeBits.CopyTo(startModeValue, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)startModeValue[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = arr[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = arr[8];
            Ajuste.Datalogger.DataloggerFlags.AutoErase_EN = arr[9];
        }
        /// <summary>
        /// Replaces FTManagerChannels with a new list, then reads a capacity ushort, a count ushort
        /// and that many 13-byte entries: 2 ID bytes, 1 flag byte, 6 single-byte fields, and two
        /// 2-byte signed limits.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            int start = 0;

            // The capacity is read to step the cursor past it and does not bound the loop.
            int loadedCapacity = buffer.ToUShort(ref start);
            int Count = buffer.ToUShort(ref start);
            // Counts above FTMANAGER_SETTINGS_CAPACITY_V2 are cut down to it, so any entries after
            // that many are not decoded.
            if (Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) Count = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            for (int i = 0; i < Count; i++)
            {
                FTManagerChannelConfig FTManagerChannel = new FTManagerChannelConfig();
                // ChannelID is set before the limits are read because MeasureValueUtils converts
                // MinValue and MaxValue according to this ID.
                FTManagerChannel.ChannelID = ((int)buffer.ToUShort(ref start)).TryParseEnum(FTManagerChannel.ChannelID);
                // A one-byte slice holds the six per-channel flags; the indexes 0 to 5 below
                // follow the order from ToReverseBitArray.
                var BitArrayFlags = buffer.SubArrayFromRefIdx(ref start, 1).ToArray().ToReverseBitArray();
                FTManagerChannel.Enable = BitArrayFlags[0];
                FTManagerChannel.Visible = BitArrayFlags[1];
                FTManagerChannel.FixScale = BitArrayFlags[2];
                FTManagerChannel.MinAuto = BitArrayFlags[3];
                FTManagerChannel.MaxAuto = BitArrayFlags[4];
                FTManagerChannel.TimeBased = BitArrayFlags[5];
                // Each indexer read uses start and then increments it, so these six fields take
                // consecutive single bytes right after the flag byte.
                FTManagerChannel.ColorR = buffer[start++];
                FTManagerChannel.ColorG = buffer[start++];
                FTManagerChannel.ColorB = buffer[start++];
                FTManagerChannel.Smooth = buffer[start++];
                FTManagerChannel.Group = buffer[start++];
                FTManagerChannel.Order = buffer[start++];
                // Limits are stored as signed shorts and turned into measurement values using the
                // channel ID, the Ajuste model and VERSION.
                FTManagerChannel.MinValue = MeasureValueUtils.GetMeasureValue(FTManagerChannel.ChannelID, buffer.ToShort(ref start), Ajuste, VERSION);
                FTManagerChannel.MaxValue = MeasureValueUtils.GetMeasureValue(FTManagerChannel.ChannelID, buffer.ToShort(ref start), Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(FTManagerChannel);
            }
        }

        /// <summary>
        /// The LED block is 144 bytes: a 4-byte flag word, day and night brightness as 2-byte
        /// signed values, then four 34-byte side LED sections in order 1 to 4.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            var start = 0;  //posição inicial.
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref start, sizeof(uint)));
            // The brightness is read as a signed short and widened to int, so a stored value above
            // 32767 shows up here as a negative number.
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref start));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref start));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref start, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref start, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref start, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref start, 34));
        }

        /// <summary>
        /// Expects a 32-bit flag word: bit 0 enables the RPM LED bar, bits 1 to 2 hold its mode and
        /// bits 3 to 4 its alert mode.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray arr = buffer.ToArray().ToReverseBitArray();

            if (arr.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            //Block 1
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = arr[0];

            //Block 2
            //Bits 1-2
            byte[] ledBarRPMModeValue = new byte[1];
            // Bit 2 becomes value bit 0 and bit 1 value bit 1, so bit 1 set with bit 2 clear gives
            // mode 2.
            BitArray ledBarRPMModeBits = new BitArray(new Boolean[] { arr.Get(2), arr.Get(1) });
            ledBarRPMModeBits.CopyTo(ledBarRPMModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)ledBarRPMModeValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            //Block 2
            //Bits 3-4
            byte[] ledBarRPMAlertModeValue = new byte[1];
            // Same two-bit packing for the alert mode, with bit 4 as value bit 0 and bit 3 as
            // value bit 1.
            BitArray ledBarRPMAlertModeBits = new BitArray(new Boolean[] { arr.Get(4), arr.Get(3) });
            ledBarRPMAlertModeBits.CopyTo(ledBarRPMAlertModeValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)ledBarRPMAlertModeValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        #endregion //PRIVATE METHODS
    }
}
