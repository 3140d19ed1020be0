/*
 * Decodes binary configuration blocks into the settings held by Ajuste: secondary dash pages, CAN
 * options, sensor flags, datalogger setup, per-channel chart settings, LED configuration and ECU
 * lookup tables. Each block reader keeps a running offset, cuts fixed-length slices from its
 * buffer and hands them to smaller readers, so the read order must match the byte layout exactly.
 * Flag words become bit arrays whose bits set booleans, and groups of two or three bits are packed
 * into a small integer that TryParseEnum maps onto an enum. The readers write straight into the
 * shared Ajuste object; EcuTableSetData builds a table through BufferToMatriz.
 */
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.Leds;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_138 : IConverter
    {
        /// <summary>
        /// Splits the buffer into consecutive slices of InterfaceDashItem.SIZE_BYTES, one per entry
        /// of DashItems_Secondary_1, and decodes each slice into that entry in array order. The
        /// buffer must hold at least Length × SIZE_BYTES bytes.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;

                // offset is passed by ref, so each SubArrayFromRefIdx call starts where the
                // previous slice ended; declaring it inside the loop would decode every item from
                // the first slice.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref offset, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same slicing as DashSecondary_1_SetData, applied to DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref offset, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same slicing as DashSecondary_1_SetData, applied to DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref offset, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the CAN block as fixed slices in this order: 2 bytes of CAN flags, 2 bytes of
        /// alarm flags, 128 bytes of data ID enable bits and two 16-byte EGT channel lists, 164
        /// bytes in all. Swapping two calls would shift every later field.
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
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void CanFlags_SetData(ByteArray buffer)
        {
            // Bit indices below refer to the array produced by BitMisc.ToReverseBitArray, so they
            // do not follow the plain BitArray numbering used in CanDataID_EN_SetData.
            BitArray canFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Two bytes yield 16 bits; a shorter slice is rejected before any setting is changed.
            if (canFlags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = canFlags[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = canFlags[4];
            
            byte[] temp = new byte[1];
            // BitArray.CopyTo puts element 0 into the lowest bit of the byte, so the mode is
            // flags[7] + 2×flags[6] + 4×flags[5]; with bits 7 and 5 set and bit 6 clear the value
            // is 1 + 4 = 5.
            BitArray canBModeBits = new BitArray(new bool[] { canFlags[7], canFlags[6],  canFlags[5] });
            canBModeBits.CopyTo(temp, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)temp[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = canFlags[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = canFlags[12];
            
            byte[] canAModeValue = new byte[1];
            // Same three-bit packing as CAN B, one byte group higher: bit 15 is the lowest bit of
            // the mode and bit 13 the highest.
            BitArray canAModeBits = new BitArray(new bool[] { canFlags[15], canFlags[14], canFlags[13] });
            canAModeBits.CopyTo(canAModeValue, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)canAModeValue[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            // Plain BitArray numbering: bit i is bit i mod 8 of byte i / 8, lowest bit first, so a
            // first byte of 0x05 enables IDs 0 and 2. The 128-byte slice gives 1024 bits.
            BitArray bstream = new BitArray(buffer.ToArray());

            // Only a lower bound is checked; the loop then writes every bit of the slice into
            // CanDataID_EN.
            if (bstream.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < bstream.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bstream[i];
            }
        }

        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray canAlarmFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (canAlarmFlags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Only bits 0 to 4 are used; the remaining bits of the 16-bit word are ignored.
            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = canAlarmFlags[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = canAlarmFlags[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = canAlarmFlags[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = canAlarmFlags[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = canAlarmFlags[4];
        }

        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            // The 16-byte slice holds eight 16-bit values, one per channel in order 1 to 8, each
            // turned into a MeasureTypeEnum.
            int offset = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            // Same eight-value layout as CanEgt_A_Channels_SetData, for the B list.
            int offset = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Two 2-byte flag words: lambda sensor flags first, then EGT sensor flags.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;

                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));

                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray sensorLambdaFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (sensorLambdaFlags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            
            // Bits 0, 1 and 2 select cylinder, side and exhaust sensors; the other 13 bits are
            // ignored.
            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = sensorLambdaFlags[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = sensorLambdaFlags[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = sensorLambdaFlags[2];
        }

        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray sensorEgtFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (sensorEgtFlags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Same bit layout as the lambda flags.
            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = sensorEgtFlags[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = sensorEgtFlags[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = sensorEgtFlags[2];
        }

        /// <summary>
        /// Layout: 2 bytes of flags, then 16-bit RPM start, sample rate, speed start, timeout, a
        /// capacity field and channel count, then four bytes per channel (ID, then clock divider).
        /// With a count of 3 the channel records take 12 bytes after the 14-byte header.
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
                // The raw value is in hundredths: 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref offset) * 0.01;

                int buffer_capacity_kb = buffer.ToUShort(ref offset);

                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref offset);

                // The list is emptied first, so reloading a buffer replaces the channels instead
                // of appending to them.
                Ajuste.Datalogger.Channels.Clear();

                // ChannelCount comes from the buffer itself and decides how many 4-byte records
                // are read.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem channel = new DataloggerChannelItem();

                    channel.ChannelID = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(channel.ChannelID);
                    channel.ChannelDivClock = buffer.ToUShort(ref offset);
                    
                    Ajuste.Datalogger.Channels.Add(channel);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray dataloggerFlags = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (dataloggerFlags.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = dataloggerFlags[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = dataloggerFlags[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = dataloggerFlags[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = dataloggerFlags[3];
            // Bit 4 picks the start reference: set gives enum value 1, clear gives 0.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(dataloggerFlags[4] ? 1 : 0);

            byte[] temp = new byte[1];
            // Start mode is flags[6] + 2×flags[5]; with only bit 5 set it is 2.
            BitArray a = new BitArray(new bool[] { dataloggerFlags[6], dataloggerFlags[5] });
            a.CopyTo(temp, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)temp[0]).TryParseEnum<DataloggerFlagsType.DataloggerStartModeEnum>(Ajuste.Datalogger.DataloggerFlags.StartMode);
           
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = dataloggerFlags[7];
        }


        /// <summary>
        /// Replaces FTManagerChannels with a new list built from 13-byte records: 2-byte ID, 1 flag
        /// byte, colour R, G and B, smooth, group and order bytes, then signed 16-bit minimum and
        /// maximum.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();

            int offset = 0;
            
            int channelCount = buffer.ToUShort(ref offset);

            // The count from the buffer is clamped to FTMANAGER_SETTINGS_CAPACITY_V1, so records
            // past that capacity are never read.
            if (channelCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                channelCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;

            for (int i = 0; i < channelCount; i++)
            {
                FTManagerChannelConfig cfg = new FTManagerChannelConfig();

                // ChannelID must be set before the minimum and maximum, because GetMeasureValue
                // receives it to convert those raw values.
                cfg.ChannelID = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(cfg.ChannelID);

                // A single flag byte gives eight bits; bits 0 to 5 are used and no length check is
                // made here.
                BitArray flags = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref offset, 1).ToArray());

                cfg.Enable = flags[0];
                cfg.Visible = flags[1];
                cfg.FixScale = flags[2];
                cfg.MinAuto = flags[3];
                cfg.MaxAuto = flags[4];
                cfg.TimeBased = flags[5];
                
                // Each index is post-incremented, so the six bytes are taken in the order R, G, B,
                // smooth, group, order.
                cfg.ColorR = buffer[offset++];
                cfg.ColorG = buffer[offset++];
                cfg.ColorB = buffer[offset++];
                cfg.Smooth = buffer[offset++];
                cfg.Group = buffer[offset++];
                cfg.Order = buffer[offset++];
                // The limits are read as raw signed values and converted through MeasureValueUtils
                // using the channel type, the current Ajuste and VERSION.
                cfg.MinValue = MeasureValueUtils.GetMeasureValue(cfg.ChannelID, buffer.ToShort(ref offset), Ajuste, VERSION);
                cfg.MaxValue = MeasureValueUtils.GetMeasureValue(cfg.ChannelID, buffer.ToShort(ref offset), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(cfg);
            }
        }

        /// <summary>
        /// Layout: 4 bytes of flags, signed 16-bit day and night brightness, then four 34-byte side
        /// blocks, 144 bytes in all.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int offset = 0;
            
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));

            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref offset));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref offset));

            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref offset, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref offset, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref offset, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref offset, 34));
        }

        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bitstream = BitMisc.ToReverseBitArray(buffer.ToArray());

            // Four bytes give 32 bits; only bits 0 to 4 are used.
            if (bitstream.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bitstream[0];

            byte[] temp = new byte[1];
            // Mode is bit 2 + 2×bit 1; the alert mode below is bit 4 + 2×bit 3. With bits 1 and 4
            // set, mode is 2 and alert mode is 1.
            BitArray a = new BitArray(new bool[] { bitstream[2], bitstream[1] });
            a.CopyTo(temp, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)temp[0]).TryParseEnum<LedsFlagsType.LedBarRpmModeEnum>(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            byte[] temp2 = new byte[1];
            BitArray b = new BitArray(new bool[] { bitstream[4], bitstream[3] });
            b.CopyTo(temp2, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)temp2[0]).TryParseEnum<LedsFlagsType.LedBarRpmAlertModeEnum>(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// A 34-byte side block: 2-byte colour, 2 bytes of flags and three 10-byte conditions (2 +
        /// 2 + 3 × 10 = 34).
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

        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bitstream = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitstream.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] temp = new byte[1];
            // Colour mode is bit 1 + 2×bit 0; bit 2 is the enable flag.
            BitArray colorModeBits = new BitArray(new bool[] { bitstream[1], bitstream[0] });
            colorModeBits.CopyTo(temp, 0);
            ledSideFlags.ColorMode = ((int)temp[0]).TryParseEnum<LedsSideFlagsType.ColorModeEnum>(ledSideFlags.ColorMode);

            ledSideFlags.Enabled = bitstream[2];
        }

        /// <summary>
        /// A 10-byte condition: three unsigned 16-bit enum codes (operation, activation, dash item)
        /// followed by signed 16-bit lower and upper values.
        /// </summary>
        private void LedsSideCondition_SetData(LedsSideCondition ledCondition, ByteArray buffer)
        {
            int offset = 0;

            ledCondition.Operation = ((int)buffer.ToUShort(ref offset)).TryParseEnum<LedsSideCondition.OperationEnum>(ledCondition.Operation);
            ledCondition.Activation = ((int)buffer.ToUShort(ref offset)).TryParseEnum<LedsSideCondition.ActivationEnum>(ledCondition.Activation);
            ledCondition.DashItem = ((int)buffer.ToUShort(ref offset)).TryParseEnum<FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.DashItemsEnum>(ledCondition.DashItem);
            ledCondition.ValueInf = buffer.ToShort(ref offset);
            ledCondition.ValueSup = buffer.ToShort(ref offset);
        }


        /// <summary>
        /// Builds an EcuTable from a matrix whose row 0 holds the column axis and whose column 0
        /// holds the row axis; the corner cell is skipped. Axis values are divided by the
        /// conversion factors for rowType and colType, and cell values by the factor for valType.
        /// Example: with a column factor of 10, raw column values 1000 and 2000 become axis points
        /// 100 and 200.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, string name, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                double fator1 = EcuTable.FatorConversao(rowType);
                double fator2 = EcuTable.FatorConversao(colType);
                double fator3 = EcuTable.FatorConversao(valType);

                double[][] matriz = BufferToMatriz(buffer);

                var coluna = new List<double>();
                // Starts at 1 to skip the corner; a value that repeats after scaling is kept once,
                // so Colunas can be shorter than the matrix width.
                for (int v = 1; v < matriz[0].Length; v++)
                {
                    var val = matriz[0][v] / fator2;
                    if (!coluna.Contains(val))
                        coluna.Add(val);
                }
                ecuTable.Colunas = coluna;

                var linha = new List<double>();
                // Same for the row axis, read down column 0.
                for (int v = 1; v < matriz.Length; v++)
                {
                    var val = matriz[v][0] / fator1;
                    if (!linha.Contains(val))
                        linha.Add(val);
                }
                ecuTable.Linhas = linha;

                var tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int x = 1; x < matriz.Length; x++)
                {
                    SerializableDictionary<double, double> val_x = new SerializableDictionary<double, double>();

                    for (int y = 1; y < matriz[x].Length; y++)
                    {
                        // Cells are keyed by their own column axis value. A key that is already
                        // present is skipped.
                        if (!val_x.ContainsKey(matriz[0][y] / fator2))
                            val_x.Add(matriz[0][y] / fator2, matriz[x][y] / fator3);
                    }

                    // A row is added only while its key is not already in the table.
                    if (!tabela.ContainsKey(matriz[x][0] / fator1))
                        tabela.Add(matriz[x][0] / fator1, val_x);
                }
                // Colunas and Linhas are assigned before this point, so an exception raised after
                // them leaves the new axes in place while Tabela keeps its earlier value.
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                // The message carries the table name, and the original exception is kept as the
                // inner exception.
                var exception = new Exception("read_error_" + name, ex);
                ecuTable = new EcuTable();
                throw exception;
            }
        }

        /// <summary>
        /// The first two bytes give the row and column counts of the data; the matrix gets one
        /// extra row and column for the axes. Values are read as signed 16-bit numbers starting at
        /// offset 0, so matriz[0][0] is made from the two size bytes, which is why EcuTableSetData
        /// never uses the corner. Example: rowLen 2 and colLen 3 give a 3 × 4 matrix of 12 values,
        /// 24 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int rowLen = buffer[0];
            int colLen = buffer[1];

            int offset = 0;

            double[][] matriz = new double[(rowLen + 1)][];

            for (int v = 0; v < (rowLen + 1); v++)
            {
                matriz[v] = new double[(colLen + 1)];
                for (int d = 0; d < (colLen + 1); d++)
                {
                    double temp = buffer.ToShort(ref offset);

                    if (d < (colLen + 1))
                        matriz[v][d] = temp;
                }
            }
            // Values are returned unscaled; EcuTableSetData applies the conversion factors.
            return matriz;
        }
    }
}
