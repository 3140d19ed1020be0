/*
 * Decodes fixed-layout byte blocks into the shared Ajuste settings model: interface flags,
 * dashboard item lists, CAN, sensor, datalogger, LED and security settings, and generic lookup
 * tables. Block readers walk their buffer with one local offset that SubArrayFromRefIdx or
 * ToUShort/ToShort move forward, and hand each slice to a field reader, so the call order is the
 * byte layout. Flag words go through BitMisc.ToReverseBitArray; single bits become booleans and
 * runs of bits are packed back into a small integer and parsed into an enum. TryParseEnum always
 * receives the property's current value as its argument. Every reader writes into Ajuste or an
 * object passed in, and none returns data except BufferToMatriz.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_141 : IConverter
    {

        /// <summary>
        /// Reads a 4-byte interface flag word. Only bits 0 to 13 are read. The size check only
        /// rejects fewer than 32 bits, so a longer buffer is accepted.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] bytes = new byte[1];

            // BitArray.CopyTo puts element 0 in the byte's least significant bit, so bit 1 becomes
            // value bit 0 and bit 0 becomes value bit 1. For example, bit 0 set and bit 1 clear
            // gives 2 before BuzzerModeEnum parsing.
            BitArray ba = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) }); ba.CopyTo(bytes, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)bytes[0]).TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            Ajuste.Interface.InterfaceFlags.WizardExec = bitArray[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bitArray[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bitArray[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bitArray[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bitArray[8];

            // Same packing over three bits, with bit 9 as the most significant: bits 9, 10, 11 =
            // set, clear, set gives 4 + 0 + 1 = 5. The one-byte scratch array from the buzzer
            // field is reused.
            ba = new BitArray(new bool[] { bitArray.Get(11), bitArray.Get(10), bitArray.Get(9) }); ba.CopyTo(bytes, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)bytes[0]).TryParseEnum<InterfaceFlagsType.BackLightModeEnum>(Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bitArray[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bitArray[13];
        }

        /// <summary>
        /// Cuts consecutive InterfaceDashItem.SIZE_BYTES slices, one per existing entry of
        /// DashItems_Secondary_1, and DashItem_SetData fills each entry in place. The array length,
        /// not the buffer length, decides how many slices are taken, so Length times SIZE_BYTES
        /// bytes are consumed.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref offset, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        /// <summary>
        /// Same slicing as the first secondary list, applied to DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref offset, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        /// <summary>
        /// Same slicing as the first secondary list, applied to DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref offset, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        /// <summary>
        /// Walks a 164-byte block in this fixed order: 2 bytes of CAN flags, 2 bytes of alarm
        /// flags, 128 bytes of data-ID enables, then two 16-byte EGT channel lists. All slices
        /// share one offset, so reordering these calls shifts every later slice.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref offset, 128));
                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 16));

            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        /// <summary>
        /// Reads a 2-byte CAN word. Bus B uses bits 3 to 7, and bus A uses the same layout eight
        /// positions higher, in bits 11 to 15. The lower bits of each half are not read.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bitArray[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bitArray[4];

            byte[] bytes = new byte[1];
            // Bits 5 to 7 form the bus B mode, with bit 5 as the most significant: bits 5, 6, 7 =
            // set, clear, set gives 5.
            BitArray ba = new BitArray(new bool[] { bitArray.Get(7), bitArray.Get(6), bitArray.Get(5) }); ba.CopyTo(bytes, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)bytes[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bitArray[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bitArray[12];

            // Same three-bit packing for bus A, with bit 13 as the most significant.
            ba = new BitArray(new bool[] { bitArray.Get(15), bitArray.Get(14), bitArray.Get(13) }); ba.CopyTo(bytes, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)bytes[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Unlike the flag words, this uses a plain BitArray, so index i is bit i % 8 (least
        /// significant first) of byte i / 8. Every bit in the slice is copied, 1024 for a 128-byte
        /// slice, so CanDataID_EN must hold at least bitArray.Count entries. The check only rejects
        /// too few bits.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray bitArray = new BitArray(buffer.ToArray());
            if (bitArray.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < bitArray.Count; i++)
                Ajuste.CanConfig.CanDataID_EN[i] = bitArray[i];
        }

        /// <summary>
        /// Only bits 0 to 4 of the 2-byte alarm word are read.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bitArray[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bitArray[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bitArray[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bitArray[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bitArray[4];
        }

        /// <summary>
        /// Reads eight consecutive unsigned 16-bit measure codes, one per channel, 16 bytes in all.
        /// Each ToUShort call moves the offset forward by one value.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            int offset = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = 
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same 16-byte layout as the A list, written to the B channels.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int offset = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Reads two 2-byte words, lambda flags first and EGT flags second, each using bits 0 to 2
        /// for the same three settings.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bitArray[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bitArray[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bitArray[2];

        }
        /// <summary>
        /// Same bit layout as the lambda word, applied to the EGT flags.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bitArray[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bitArray[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bitArray[2];
        }

        /// <summary>
        /// The header is 14 bytes: 2 flag bytes, then six 16-bit words (start RPM, sample rate,
        /// start speed, finish timeout, capacity, channel count). ChannelCount records of 4 bytes
        /// each follow, so 3 channels make a 26-byte block.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref offset);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref offset)).TryParseEnum<DataloggerSettings.SampleRateEnum>(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref offset);
                // The timeout is stored in hundredths: a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref offset) * 0.01;
                
                int channelsCapacity = buffer.ToUShort(ref offset);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref offset);

                // The list is cleared and rebuilt, so channels from an earlier load do not remain.
                // The count read just above decides how many records are read.
                Ajuste.Datalogger.Channels.Clear();
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem channelItem = new DataloggerChannelItem();
                    // Each record is a 16-bit measure code followed by a 16-bit clock divider.
                    // Because the item is new, TryParseEnum receives that item's initial
                    // ChannelID.
                    channelItem.ChannelID = ((int)buffer.ToUShort(ref offset)).TryParseEnum<InSensor.MeasureTypeEnum>(channelItem.ChannelID);
                    channelItem.ChannelDivClock = buffer.ToUShort(ref offset);
                    Ajuste.Datalogger.Channels.Add(channelItem);
                }
            }
            catch (Exception erro)
            {
                throw erro;
            }
        }

        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = bitArray[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitArray[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitArray[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitArray[3];
            // When bit 4 is set the reference is Speed; when it is clear the reference is RPM.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = 
                (bitArray[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM);

            byte[] bytes = new byte[1];
            // Bits 5 and 6 form StartMode, with bit 5 as the most significant, so bit 5 set and
            // bit 6 clear gives 2.
            BitArray ba = new BitArray(new bool[] { bitArray.Get(6), bitArray.Get(5) }); ba.CopyTo(bytes, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)bytes[0]).TryParseEnum<DataloggerFlagsType.DataloggerStartModeEnum>(Ajuste.Datalogger.DataloggerFlags.StartMode);

            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bitArray[7];
        }

        /// <summary>
        /// Replaces the channel list, then reads a 16-bit record count capped at
        /// FTMANAGER_SETTINGS_CAPACITY_V1. Each record is 13 bytes: a 2-byte ID, 1 flag byte, six
        /// single-byte settings and two signed 16-bit limits. With a count above the cap, only the
        /// capped number of records is read.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            int offset = 0;
            int FTManagerChannelsCapacity = buffer.ToUShort(ref offset);
            if (FTManagerChannelsCapacity > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                FTManagerChannelsCapacity = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;
            for (int i = 0; i < FTManagerChannelsCapacity; i++)
            {
                FTManagerChannelConfig channelConfig = new FTManagerChannelConfig();

                // ChannelID has to be set before the limits below, because GetMeasureValue
                // receives it to convert the raw values.
                channelConfig.ChannelID = ((int)buffer.ToUShort(ref offset)).TryParseEnum(channelConfig.ChannelID);

                // One flag byte yields eight bits, of which bits 0 to 5 are used. This reader
                // makes no size check.
                BitArray bitArray = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref offset, 1).ToArray());

                channelConfig.Enable = bitArray[0];
                channelConfig.Visible = bitArray[1];
                channelConfig.FixScale = bitArray[2];
                channelConfig.MinAuto = bitArray[3];
                channelConfig.MaxAuto = bitArray[4];
                channelConfig.TimeBased = bitArray[5];

                // buffer[offset++] reads one byte and steps past it, which keeps the shared offset
                // aligned for the two limits that follow.
                channelConfig.ColorR = buffer[offset++];
                channelConfig.ColorG = buffer[offset++];
                channelConfig.ColorB = buffer[offset++];
                channelConfig.Smooth = buffer[offset++];
                channelConfig.Group = buffer[offset++];
                channelConfig.Order = buffer[offset++];

                // Both limits are signed raw values. MeasureValueUtils converts them per channel,
                // using the whole Ajuste and this converter's VERSION.
                channelConfig.MinValue = MeasureValueUtils.GetMeasureValue(channelConfig.ChannelID, buffer.ToShort(ref offset), Ajuste, VERSION);
                channelConfig.MaxValue = MeasureValueUtils.GetMeasureValue(channelConfig.ChannelID, buffer.ToShort(ref offset), Ajuste, VERSION);


                Ajuste.Datalogger.FTManagerChannels.Add(channelConfig);
            }
        }


        /// <summary>
        /// A 144-byte block: 4 flag bytes, two signed 16-bit brightness values, then four 34-byte
        /// side LED blocks. The side blocks fill SideLed_1 to SideLed_4 in place, in that order.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int offset = 0;
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));
            // Convert.ToInt32 widens the signed short, so a negative raw value stays negative.
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref offset));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref offset));

            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref offset, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref offset, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref offset, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref offset, 34));
        }

        /// <summary>
        /// Bit 0 enables the RPM bar. Bits 1-2 and bits 3-4 are two-bit fields with the lower index
        /// as the most significant, so bits 3, 4 = set, clear gives alert mode 2.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bitArray[0];

            byte[] bytes = new byte[1];
            BitArray ba = new BitArray(new bool[] { bitArray.Get(2), bitArray.Get(1) }); ba.CopyTo(bytes, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)bytes[0]).TryParseEnum<LedsFlagsType.LedBarRpmModeEnum>(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            // The same scratch byte receives the second field after the mode value has already
            // been parsed.
            ba = new BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3) }); ba.CopyTo(bytes, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)bytes[0]).TryParseEnum<LedsFlagsType.LedBarRpmAlertModeEnum>(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);

        }

        /// <summary>
        /// A 34-byte side block: a 16-bit color, a 2-byte flag word, then three 10-byte conditions.
        /// The LedsSide passed in and its child objects are updated in place.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int offset = 0;
            ledSideConfig.Color = buffer.ToUShort(ref offset);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref offset, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref offset, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref offset, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref offset, 10));
        }

        /// <summary>
        /// Bits 0 and 1 form the color mode, with bit 0 as the most significant, and bit 2 is the
        /// enable flag. The result is written into the flags object passed in.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] bytes = new byte[1];
            BitArray ba = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) }); ba.CopyTo(bytes, 0);
            ledSideFlags.ColorMode = ((int)bytes[0]).TryParseEnum<LedsSideFlagsType.ColorModeEnum>(ledSideFlags.ColorMode);

            ledSideFlags.Enabled = bitArray[2];
        }

        /// <summary>
        /// Ten bytes: three unsigned 16-bit enum codes (operation, activation, dash item), then two
        /// signed 16-bit values, ValueInf first and ValueSup second.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int offset = 0;
            ledCondition.Operation =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<LedsSideCondition.OperationEnum>(ledCondition.Operation);
            ledCondition.Activation =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<LedsSideCondition.ActivationEnum>(ledCondition.Activation);
            ledCondition.DashItem =
                ((int)buffer.ToUShort(ref offset)).TryParseEnum<InterfaceDashItem.DashItemsEnum>(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref offset);
            ledCondition.ValueSup = buffer.ToShort(ref offset);
        }

        /// <summary>
        /// A 74-byte block, read in order: 4 flag bytes, a 6-byte password field, then a 64-byte
        /// item bit set.
        /// </summary>
        private void SecurityConfigSetData(ByteArray buffer)
        {
            int offset = 0;
            // flags
            SecurityFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));
            // password
            Security_Tuner_Password_SetData(buffer.SubArrayFromRefIdx(ref offset, 6));
            // items bloqueados
            Security_Tuner_Items_SetData(buffer.SubArrayFromRefIdx(ref offset, 64));
        }

        /// <summary>
        /// Only bits 0 and 1 of the 32-bit flag word are read.
        /// </summary>
        private void SecurityFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock = bitArray[0];
            Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled = bitArray[1];
        }

        /// <summary>
        /// Bytes are taken as characters until the first zero byte or the end of the 6-byte field,
        /// so the text has at most six characters. For example, bytes 'a', 'b', 'c', 0 give "abc".
        /// Convert.ToChar maps each byte to the character with that code.
        /// </summary>
        private void Security_Tuner_Password_SetData(ByteArray buffer)
        {
            string password = string.Empty;
            for (int i = 0; i < buffer.Count; i++)
            {
                if (buffer[i] == 0x00) break;

                password += Convert.ToChar(buffer[i]).ToString();
            }
            
            // A non-empty result is stored as the output of AES256.Encrypt. A field whose first
            // byte is zero stores string.Empty.
            if (!string.IsNullOrEmpty(password)) Ajuste.SecurityConfig.Security_Tuner_Password = AES256.Encrypt(password);
            else Ajuste.SecurityConfig.Security_Tuner_Password = string.Empty;
        }

        /// <summary>
        /// Uses a plain BitArray, so item i is bit i % 8 of byte i / 8, least significant first. A
        /// 64-byte slice gives 512 candidate indexes.
        /// </summary>
        private void Security_Tuner_Items_SetData(ByteArray buffer)
        {
            BitArray bitArray = new BitArray(buffer.ToArray());
            if (bitArray.Count < SecurityItemMenuList.ITEMS_MAX_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The list is replaced, so items from an earlier load are dropped.
            Ajuste.SecurityConfig.Security_Tuner_Items = new SecurityItemMenuList();
            for (int i = 0; i < bitArray.Count; i++)
            {
                // Only indexes that are defined members of SecurityItemEnum produce entries. Each
                // entry takes its type from GetSecurityType and its state from the matching bit.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum item = (SecurityItemMenu.SecurityItemEnum)i;
                    SecurityItemMenu.SecurityTypeEnum type = SecurityItemMenuList.GetSecurityType(item);
                        
                    Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Add(new SecurityItemMenu(type, item, bitArray.Get(i)));
                }
            }

        }

        /// <summary>
        /// Builds a table from a matrix of signed 16-bit values. Row 0 after its first cell is the
        /// column axis, column 0 after its first cell is the row axis, and the rest are cells. Each
        /// value is divided by the factor for its value type, so with a factor of 10 a raw 250
        /// becomes 25.0.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, string name, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double fatorRow = EcuTable.FatorConversao(rowType);
                double fatorCol = EcuTable.FatorConversao(colType);
                double fatorVal = EcuTable.FatorConversao(valType);

                double[][] matrix = BufferToMatriz(buffer);

                //-- Pega os titulos das colunas
                List<double> Colunas = new List<double>();
                // A repeated axis value keeps only its first occurrence, so duplicates make
                // Colunas shorter than the matrix row.
                for (int j = 1; j < matrix[0].Length; j++)
                {
                    double val = matrix[0][j] / fatorCol;
                    if(!Colunas.Contains(val)) Colunas.Add(val);
                }
                ecuTable.Colunas = Colunas;
                //--

                //-- Pega os titulos das linhas
                List<double> Linhas = new List<double>();
                for (int i = 1; i < matrix.Length; i++)
                {
                    double val = matrix[i][0] / fatorRow;
                    if (!Linhas.Contains(val)) Linhas.Add(val);
                }
                ecuTable.Linhas = Linhas;
                //--

                //-- Pega os valores da tabela
                var valores = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int i = 1; i < matrix.Length; i++)
                {
                    var colunaValores = new SerializableDictionary<double, double>();
                    for (int j = 1; j < matrix[i].Length; j++)
                    {
                        // Each cell is keyed by the axis value read from the matrix itself, so a
                        // shortened axis never shifts cells onto other keys.
                        double col = matrix[0][j] / fatorCol;
                        // When two columns convert to the same value, only the first column's cell
                        // is kept.
                        if (!colunaValores.ContainsKey(col)) colunaValores.Add(col, matrix[i][j] / fatorVal);
                    }

                    double row = matrix[i][0] / fatorRow;
                    // A repeated row value keeps the first row's cells and drops the later row.
                    if (!valores.ContainsKey(row)) valores.Add(row, colunaValores);
                }
                ecuTable.Tabela = valores;
            }
            catch (Exception erro)
            {
                ecuTable = new EcuTable();
                throw erro;
            }
        }

        /// <summary>
        /// Takes the two counts from bytes 0 and 1, each 0 to 255. It then reads (buffer[0] + 1) *
        /// (buffer[1] + 1) signed 16-bit values from offset 0. Counts 2 and 3 give 3 arrays of 4,
        /// which is 12 values or 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int colCount = buffer[0];
            int rowCount = buffer[1];
            // Starting at 0 means the first value read is built from the two count bytes and lands
            // in matrix[0][0], a corner cell that EcuTableSetData never reads.
            int offset = 0;

            double[][] matrix = new double[colCount + 1][];
            for (int i = 0; i < colCount + 1; i++)
            {
                matrix[i] = new double[rowCount + 1];
                for (int j = 0; j < rowCount + 1; j++)
                {
                    double value = buffer.ToShort(ref offset);

                    if (j < rowCount + 1)
                        matrix[i][j] = value;
                }
            }

            return matrix;
        }
    }
}
