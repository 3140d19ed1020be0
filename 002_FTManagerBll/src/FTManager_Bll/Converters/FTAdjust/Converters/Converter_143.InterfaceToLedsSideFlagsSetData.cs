/*
 * Decodes binary settings blocks into the properties of the Ajuste object: dashboard and
 * interface, the three secondary dash pages, CAN, sensor, datalogger, FTManager channel display
 * and LED settings. Each block reader walks a ByteArray in a fixed field order with a local
 * idxValue passed by ref, so the position of every field follows only from the order and size of
 * the reads before it. Fixed-length sub-slices go to helper methods, which restart their own index
 * at 0. Packed flag words become a BitArray; single bits are stored as booleans, and multi-bit
 * fields are rebuilt into one byte and handed to TryParseEnum. Nothing is returned, and reordering
 * any read shifts every later field.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_143 : IConverter
    {

        /// <summary>
        /// Reads the main interface block: a 4-byte flag word, ten 16-bit settings, one fixed-size
        /// record per existing dash item, then demo time, a 4-byte text field and the dash
        /// quantity.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int idxValue = 0;
                // The slice advances idxValue by 4, so the first short below starts right after
                // the flag word.
                this.InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref idxValue, 4));

                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref idxValue);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref idxValue);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref idxValue);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref idxValue);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref idxValue);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref idxValue);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref idxValue);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref idxValue);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref idxValue);

                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref idxValue);

                // The number of dash records read comes from the length of the model's DashItems
                // array, not from the buffer, so the block is only decoded correctly when that
                // length matches the layout of the data.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    this.DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idxValue, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref idxValue);
                // The 4 bytes are turned into text and every NUL character is stripped, so a
                // three-character unit padded with one NUL comes out as three characters.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idxValue, 4).ToArray()).Replace("\0", "");
                // Dash_Qtty is read after the dash records and does not control how many records
                // were read above.
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idxValue);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Decodes one dash item record from its own slice: eleven 16-bit reads in a fixed order,
        /// starting at index 0 of that slice.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idxValue = 0;
            interfaceDashItem.Row = buffer.ToShort(ref idxValue);
            interfaceDashItem.Column = buffer.ToShort(ref idxValue);
            // Enum fields are read unsigned, widened to int and passed to TryParseEnum together
            // with the property's current value.
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(interfaceDashItem.DashItem);

            // The width value has to be read so that ExibMin and the fields after it start at the
            // correct offset.
            int widthTemp = buffer.ToShort(ref idxValue);

            interfaceDashItem.ExibMin = buffer.ToShort(ref idxValue);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idxValue);

            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idxValue);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idxValue);

            interfaceDashItem.CautionValue = buffer.ToShort(ref idxValue);
        }

        /// <summary>
        /// Expands the 4-byte interface flag word and maps its positions to the InterfaceFlags
        /// properties; positions 2, 3 and 14 and above are not read here.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray bitsValue = buffer.ToArray().ToReverseBitArray();
            // Fewer than 32 bits means the slice is shorter than 4 bytes, and the method stops
            // before touching any property.
            if (bitsValue.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] bufferValue;
            BitArray bitsTemp;

			// The bools are listed high index first because BitArray.CopyTo puts element 0 into
			// the lowest bit of the byte; with position 0 true and position 1 false the byte is 2,
			// so position 0 is the high bit of this 2-bit field.
			bufferValue = new byte[sizeof(byte)];
			bitsTemp = new BitArray(new bool[2] { bitsValue.Get(1), bitsValue.Get(0) });
			bitsTemp.CopyTo(bufferValue, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)bufferValue[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            // Positions 4 to 8 are independent booleans copied directly.
            Ajuste.Interface.InterfaceFlags.WizardExec = bitsValue[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bitsValue[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bitsValue[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bitsValue[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bitsValue[8];

			// Three-bit field over positions 9 to 11 with position 9 as the high bit: positions 9,
			// 10, 11 = true, false, true give 4 + 0 + 1 = 5.
			bufferValue = new byte[sizeof(byte)];
			bitsTemp = new BitArray(new bool[3] { bitsValue.Get(11), bitsValue.Get(10), bitsValue.Get(9) });
			bitsTemp.CopyTo(bufferValue, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)bufferValue[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);

            // Positions 12 and 13 are the last flags used in the word.
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bitsValue[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bitsValue[13];
        }

        /// <summary>
        /// Fills the first secondary dash page with consecutive records of
        /// InterfaceDashItem.SIZE_BYTES each, one per element already in DashItems_Secondary_1.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int idxValue = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    this.DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref idxValue, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same layout as the first secondary page, filling DashItems_Secondary_2; its record count
        /// comes from that array's length.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int idxValue = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    this.DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref idxValue, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same layout again for DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int idxValue = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    this.DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref idxValue, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads the CAN block as seven consecutive slices totalling 308 bytes: two 2-byte flag
        /// words, a 128-byte enable map, three 16-byte channel tables and a second 128-byte enable
        /// map.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idxValue = 0;
                this.CanFlags_SetData(buffer.SubArrayFromRefIdx(ref idxValue, 2));
                this.CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idxValue, 2));
                this.CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idxValue, 128));
                this.CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxValue, 16));
                this.CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxValue, 16));
                this.CanKeyPadChannels_SetData(buffer.SubArrayFromRefIdx(ref idxValue, 16));
                this.CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref idxValue, 128));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Expands the 2-byte CAN flag word; the bus B fields use positions 3 to 7 and the matching
        /// bus A fields sit exactly 8 positions later, at 11 to 15.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray bitsValue = buffer.ToArray().ToReverseBitArray();
            if (bitsValue.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bitsValue[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bitsValue[4];

            byte[] bufferValue;
            BitArray bitsTemp;

			bufferValue = new byte[sizeof(byte)];
			// Positions 5, 6, 7 form the bus B mode with position 5 as the high bit: false, true,
			// true give 0 + 2 + 1 = 3.
			bitsTemp = new BitArray(new bool[3] { bitsValue.Get(7), bitsValue.Get(6), bitsValue.Get(5) });
			bitsTemp.CopyTo(bufferValue, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)bufferValue[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bitsValue[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bitsValue[12];

			bufferValue = new byte[sizeof(byte)];
			// Same 3-bit decoding for bus A over positions 13 to 15.
			bitsTemp = new BitArray(new bool[3] { bitsValue.Get(15), bitsValue.Get(14), bitsValue.Get(13) });
			bitsTemp.CopyTo(bufferValue, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)bufferValue[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Unlike the flag words, this map uses BitArray's own byte order, so bit b of byte n lands
        /// at index n * 8 + b; for example, bit 2 of byte 1 maps to index 10.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray bitsValue = new BitArray(buffer.ToArray());
            if (bitsValue.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop copies every bit in the slice, 1024 for a 128-byte slice, so CanDataID_EN
            // must hold at least that many entries.
            for (int i = 0; i < bitsValue.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bitsValue[i];
            }
        }
        /// <summary>
        /// Same plain bit order and copy loop as the data ID map, writing into CanGMLan_EN.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray bitsValue = new BitArray(buffer.ToArray());
            if (bitsValue.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < bitsValue.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = bitsValue[i];
            }
        }

        /// <summary>
        /// Only positions 0 to 4 of the 16-bit alarm word are mapped, one boolean each.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray bitsValue = buffer.ToArray().ToReverseBitArray();
            if (bitsValue.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");


            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bitsValue[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bitsValue[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bitsValue[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bitsValue[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bitsValue[4];
        }

        /// <summary>
        /// Eight 16-bit channel values are read in order, 16 bytes in total, which matches the
        /// slice size passed by CanSettingsSetData.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            int idxValue = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }
        /// <summary>
        /// Same 8 × 2-byte layout as the EGT A table, stored in the EGT B channels.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int idxValue = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Same 8 × 2-byte layout, stored in the 8-channel keypad table.
        /// </summary>
        private void CanKeyPadChannels_SetData(ByteArray buffer)
        {
            int idxValue = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// The sensor block holds two 2-byte flag words, lambda first and then EGT.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idxValue = 0;
                this.SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idxValue, 2));
                this.SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idxValue, 2));

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Positions 0 to 2 of the lambda word map to the cylinder, side and exhaust sensor flags.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray bitsValue = buffer.ToArray().ToReverseBitArray();
            if (bitsValue.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bitsValue[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bitsValue[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bitsValue[2];
        }

        /// <summary>
        /// Uses the same three positions as the lambda word, applied to the EGT sensor flags.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray bitsValue = buffer.ToArray().ToReverseBitArray();
            if (bitsValue.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bitsValue[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bitsValue[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bitsValue[2];
        }

        /// <summary>
        /// Reads the datalogger block: a 2-byte flag word, five 16-bit settings, a 16-bit size, a
        /// 16-bit channel count, then that many 4-byte channel entries.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int idxValue = 0;
                this.DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idxValue, 2));

                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idxValue);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idxValue);

                // The raw value is in hundredths, so a stored 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idxValue) * 0.01;

                // The size field is consumed so that ChannelCount is read from the following two
                // bytes.
                int dataSizeTemp = buffer.ToUShort(ref idxValue);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idxValue);

                // The list is emptied first, so decoding the same block twice replaces the
                // channels instead of appending to them.
                Ajuste.Datalogger.Channels.Clear();
                // ChannelCount drives the loop, so a count of 3 reads 12 more bytes (ID and clock
                // divider for each channel).
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem item = new DataloggerChannelItem();
                    item.ChannelID = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref idxValue);

                    Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Expands the datalogger flag word: positions 0 to 4 and 7 to 8 are single flags, and
        /// positions 5 to 6 form a 2-bit start mode.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bitsValue = buffer.ToArray().ToReverseBitArray();
            if (bitsValue.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = bitsValue[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitsValue[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitsValue[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitsValue[3];
            // Convert.ToInt32 turns the bit into 0 or 1, which is cast directly to the
            // start-reference enum without TryParseEnum.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)Convert.ToInt32(bitsValue[4]);

            byte[] bufferValue;
            BitArray bitsTemp;

			bufferValue = new byte[sizeof(byte)];
			// Position 5 is the high bit of StartMode: position 5 true and position 6 false give
			// 2.
			bitsTemp = new BitArray(new bool[2] { bitsValue.Get(6), bitsValue.Get(5) });
			bitsTemp.CopyTo(bufferValue, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)bufferValue[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);

            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bitsValue[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bitsValue[8];
        }

        /// <summary>
        /// Rebuilds the FTManager channel list from a 16-bit record count followed by 13-byte
        /// records: 2-byte ID, flag byte, three colour bytes, smooth, group, order and two 16-bit
        /// limits.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // A new list replaces the old one, so earlier entries never survive a reload, even
            // when the count is 0.
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            int idxValue = 0;
            int dataQuantity = buffer.ToUShort(ref idxValue);
            // Counts above FTMANAGER_SETTINGS_CAPACITY_V1 are clamped, so only the first records
            // up to that capacity are read and any later bytes are left untouched.
            if (dataQuantity > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                dataQuantity = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;

            for (int i = 0; i < dataQuantity; i++)
            {
                FTManagerChannelConfig item = new FTManagerChannelConfig();
                item.ChannelID = ((int)buffer.ToUShort(ref idxValue)).TryParseEnum(item.ChannelID);

                // A single flag byte is expanded and positions 0 to 5 are used as booleans.
                var flagsBitsArray = buffer.SubArrayFromRefIdx(ref idxValue, 1).ToArray().ToReverseBitArray();
                item.Enable = flagsBitsArray[0];
                item.Visible = flagsBitsArray[1];
                item.FixScale = flagsBitsArray[2];
                item.MinAuto = flagsBitsArray[3];
                item.MaxAuto = flagsBitsArray[4];
                item.TimeBased = flagsBitsArray[5];

                // The indexer reads one raw byte, and the post-increment moves past it for the
                // next field.
                item.ColorR = buffer[idxValue++];
                item.ColorG = buffer[idxValue++];
                item.ColorB = buffer[idxValue++];

                item.Smooth = buffer[idxValue++];

                item.Group = buffer[idxValue++];
                item.Order = buffer[idxValue++];

                // The signed 16-bit limits are not stored raw; each goes through
                // MeasureValueUtils.GetMeasureValue together with the channel ID, the Ajuste
                // object and VERSION.
                item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref idxValue), Ajuste, VERSION);
                item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref idxValue), Ajuste, VERSION);

                Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }

        /// <summary>
        /// Reads the LED block, 144 bytes in total: a 4-byte flag word, day and night brightness as
        /// 16-bit values, then four 34-byte side-LED records.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int idxValue = 0;

            this.LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idxValue, 4));

            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idxValue));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idxValue));

            // Each side record is handed over as its own 34-byte slice, so the four sides must
            // appear in this order in the buffer.
            this.LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idxValue, 34));
            this.LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idxValue, 34));
            this.LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idxValue, 34));
            this.LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idxValue, 34));
        }

        /// <summary>
        /// Expands the 4-byte LED flag word; position 0 is the RPM bar enable, and two 2-bit fields
        /// follow.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bitsValue = buffer.ToArray().ToReverseBitArray();
            if (bitsValue.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bitsValue[0];

            byte[] bufferValue;
            BitArray bitsTemp;

			bufferValue = new byte[sizeof(byte)];
			// Positions 1 and 2 give the RPM bar mode with position 1 as the high bit: true, true
			// gives 3.
			bitsTemp = new BitArray(new bool[2] { bitsValue.Get(2), bitsValue.Get(1) });
			bitsTemp.CopyTo(bufferValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)bufferValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

			bufferValue = new byte[sizeof(byte)];
			// Positions 3 and 4 give the alert mode in the same way.
			bitsTemp = new BitArray(new bool[2] { bitsValue.Get(4), bitsValue.Get(3) });
			bitsTemp.CopyTo(bufferValue, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)bufferValue[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// One 34-byte side record: a 2-byte colour, a 2-byte flag word and three 10-byte condition
        /// slices (2 + 2 + 30 = 34).
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int idxValue = 0;

            ledSideConfig.Color = buffer.ToUShort(ref idxValue);

            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idxValue, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idxValue, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idxValue, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idxValue, 10));
        }

        /// <summary>
        /// Expands the 2-byte side flag word; positions 0 and 1 hold the colour mode and position 2
        /// holds the enable flag.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bitsValue = buffer.ToArray().ToReverseBitArray();
            if (bitsValue.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] bufferValue;
            BitArray bitsTemp;

			bufferValue = new byte[sizeof(byte)];
			// Position 0 is the high bit: position 0 false and position 1 true give a colour mode
			// value of 1.
			bitsTemp = new BitArray(new bool[2] { bitsValue.Get(1), bitsValue.Get(0) });
			bitsTemp.CopyTo(bufferValue, 0);
            ledSideFlags.ColorMode = ((int)bufferValue[0]).TryParseEnum(ledSideFlags.ColorMode);

            ledSideFlags.Enabled = bitsValue[2];
        }
    }
}
