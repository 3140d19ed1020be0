/*
 * Decodes the raw byte blocks of a settings image into the Ajuste model: an input sensor's
 * linearization table, the interface and dash screens, and the CAN, sensor, datalogger and LED
 * settings. Each block decoder walks its buffer with a local index passed by ref to the ByteArray
 * readers, so the order of the reads is the byte layout. Larger blocks cut fixed-size slices, and
 * the nested decoder reads each slice from index zero. Flag words go through
 * BitMisc.ToReverseBitArray and are read by bit position; multi-bit fields are rebuilt by copying
 * a few of those bits, in reversed order, into one byte. Enum fields pass the raw value and the
 * property's current value to TryParseEnum.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using FTManager_Bll.FTAdjust;
using System.Xml.Serialization;
using FTManager_Bll.Util;
using System.Drawing;
using IOSensors = FTManager_Bll.FTAdjust.IOSensors;
using Interface = FTManager_Bll.FTAdjust.Interface;
using Leds = FTManager_Bll.FTAdjust.Leds;
using CAN = FTManager_Bll.FTAdjust.CAN;
using Datalogger = FTManager_Bll.FTAdjust.Datalogger;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_145 : IConverter
    {

        /// <summary>
        /// Rebuilds the sensor's linearization table from a block that holds all the unsigned
        /// 16-bit keys first and then all the signed 16-bit values, IN_SENSOR_SIZE of each. Entry i
        /// pairs keys[i] with the i-th value.
        /// </summary>
        private void LineaTable_SetData(IOSensors.IN.InSensor inSensor, ByteArray buffer)
        {
            // Clearing first makes a reload replace the table instead of appending a second set of
            // entries.
            inSensor.LineaTable.Tabela.Clear();

            // One index serves both loops, so the value loop starts where the key loop stopped, at
            // byte 2 × IN_SENSOR_SIZE.
            int idxKey = 0;
            List<double> keys = new List<double>();

            for (int i = 0; i < IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Keys are collected into a list first because the values come after the whole key
                // block and are not interleaved with it.
                keys.Add(buffer.ToUShort(ref idxKey));
            }

            for (int i = 0; i < IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Keys are read as unsigned and values as signed. Two 0xFF bytes therefore give a
                // key of 65535 but a value of -1.
                var lineaItem = new IOSensors.IN.InSensorLineaItem(keys[i], buffer.ToShort(ref idxKey));
                inSensor.LineaTable.Tabela.Add(lineaItem);
            }
        }

        /// <summary>
        /// Decodes the main interface block in a fixed order: a 4-byte flag word, ten 16-bit
        /// settings from BuzzerVolume_Interface to DashRPM_BarLimit, one slice per main dash item,
        /// DemoTime, a 4-byte text unit and Dash_Qtty.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                // The flag word takes bytes 0 to 3, so the first 16-bit setting starts at byte 4
                // and the ten settings end at byte 23.
                this.InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                this.Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref idx);
                this.Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref idx);
                this.Ajuste.Interface.BackLight_Day = buffer.ToShort(ref idx);
                this.Ajuste.Interface.BackLight_Night = buffer.ToShort(ref idx);
                this.Ajuste.Interface.UnitPress = buffer.ToShort(ref idx);
                this.Ajuste.Interface.UnitTemp = buffer.ToShort(ref idx);
                this.Ajuste.Interface.UnitLambda = buffer.ToShort(ref idx);
                this.Ajuste.Interface.UnitSpeed = buffer.ToShort(ref idx);
                this.Ajuste.Interface.StartScreen = buffer.ToShort(ref idx);
                this.Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref idx);

                // The number of dash slices comes from the length of the model's DashItems array,
                // not from the buffer. Dash_Qtty, read at the end, does not change how many items
                // are decoded, and the array length fixes where DemoTime sits.
                for (int i = 0; i < this.Ajuste.Interface.DashItems.Length; i++)
                {
                    this.DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, Interface.InterfaceDashItem.SIZE_BYTES));
                }

                this.Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                // The four bytes are turned into text and every NUL character is removed, so a
                // unit shorter than four characters loses its zero padding.
                this.Ajuste.Interface.FuelFlowUnit = Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, sizeof(UInt32)).ToArray()).Replace("\0", "");

                this.Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills one dash item from a slice of eleven 16-bit fields, read from zero because the
        /// caller hands over exactly InterfaceDashItem.SIZE_BYTES. The main dash and the three
        /// secondary dashes all use this layout.
        /// </summary>
        private void DashItem_SetData(Interface.InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            // Enum fields are read unsigned and widened to int before TryParseEnum, which also
            // receives the item's current value.
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<Interface.InterfaceDashItem.ComponentTypeEnum>(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum<Interface.InterfaceDashItem.DashItemsEnum>(interfaceDashItem.DashItem);
            // The fifth field is read into a local so that idx moves past it. Without this read,
            // ExibMin and every later field would shift by two bytes.
            int measType = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<Interface.InterfaceDashItem.AlarmTypeEnum>(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// Unpacks the interface flag word, which must give at least 32 bits. Bits 2 and 3, and
        /// every bit above 13, are not read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitBuffer.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // BuzzerMode is rebuilt with bit 1 as the low bit and bit 0 as the high bit, because
            // BitArray.CopyTo puts element 0 in the lowest bit of the byte. Bit 0 set with bit 1
            // clear gives 2.
            byte[] BuzzerVal = new byte[1];
            BitArray BuzzerArrayVal = new BitArray(new bool[] { bitBuffer.Get(1), bitBuffer.Get(0) });
            BuzzerArrayVal.CopyTo(BuzzerVal, 0);

            this.Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)BuzzerVal[0]).TryParseEnum<Interface.InterfaceFlagsType.BuzzerModeEnum>(this.Ajuste.Interface.InterfaceFlags.BuzzerMode);
            this.Ajuste.Interface.InterfaceFlags.WizardExec = bitBuffer[4];
            this.Ajuste.Interface.InterfaceFlags.TpsCalExec = bitBuffer[5];
            this.Ajuste.Interface.InterfaceFlags.Demo_EN = bitBuffer[6];
            this.Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bitBuffer[7];
            this.Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bitBuffer[8];

            // BackLightMode uses bits 11, 10 and 9 with weights 1, 2 and 4. Only bit 9 set gives
            // 4, and bits 9 and 11 set give 5.
            byte[] BackLightVal = new byte[1];
            BitArray BackLightArrayVal = new BitArray(new bool[] { bitBuffer.Get(11), bitBuffer.Get(10), bitBuffer.Get(9) });
            BackLightArrayVal.CopyTo(BackLightVal, 0);

            this.Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)BackLightVal[0]).TryParseEnum<Interface.InterfaceFlagsType.BackLightModeEnum>(this.Ajuste.Interface.InterfaceFlags.BackLightMode);
            this.Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bitBuffer[12];
            this.Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bitBuffer[13];
        }

        /// <summary>
        /// Decodes the first secondary dash as back-to-back item slices, one per entry of
        /// DashItems_Secondary_1. The buffer must hold that many times SIZE_BYTES.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref idx, Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same slice layout as DashSecondary_1_SetData and fills DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref idx, Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same slice layout as DashSecondary_1_SetData and fills DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref idx, Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the CAN block by cutting seven fixed slices of 2, 2, 128, 16, 16, 16 and 128
        /// bytes, 308 bytes in all. CanOemVehicle is then read as the 16-bit value at bytes 308 and
        /// 309.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                this.CanFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                this.CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // Each 128-byte slice carries one bit per entry, 1024 bits, for the data ID and
                // GMLan enable arrays.
                this.CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));
                this.CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                this.CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                this.CanKeyPadChannels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                this.CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));

                this.Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref idx)).TryParseEnum<CAN.CanSettings.CanOemVehicleEnum>(this.Ajuste.CanConfig.CanOemVehicle);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unpacks the 16-bit CAN flag word. Channel B uses bits 3 to 7, and channel A uses the
        /// same pattern shifted by eight, bits 11 to 15.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitBuffer.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bitBuffer[3];
            this.Ajuste.CanConfig.CanFlags.CAN_B_EN = bitBuffer[4];
            // The 3-bit mode takes bit 7 as the low bit and bit 5 as the high bit. Bits 5 and 7
            // set give 5, and only bit 6 set gives 2; channel A repeats this with bits 15, 14 and
            // 13.
            byte[] BBinary = new byte[1];
            BitArray BBinaryArray = new BitArray(new bool[] { bitBuffer.Get(7), bitBuffer.Get(6), bitBuffer.Get(5) });
            BBinaryArray.CopyTo(BBinary, 0);
            this.Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)BBinary[0]).TryParseEnum<CAN.CanSettings.CanOperationModeEnum>(this.Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            this.Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bitBuffer[11];
            this.Ajuste.CanConfig.CanFlags.CAN_A_EN = bitBuffer[12];
            byte[] ABinary = new byte[1];
            BitArray ABinaryArray = new BitArray(new bool[] { bitBuffer.Get(15), bitBuffer.Get(14), bitBuffer.Get(13) });
            ABinaryArray.CopyTo(ABinary, 0);
            this.Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)ABinary[0]).TryParseEnum<CAN.CanSettings.CanOperationModeEnum>(this.Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Unlike the flag decoders, this uses the plain BitArray order with bit 0 of byte 0 first.
        /// Entry i comes from bit i mod 8 of byte i / 8, so entry 10 is bit 2 of byte 1.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray bitBuffer = new BitArray(buffer.ToArray());
            if (bitBuffer.Count < CAN.CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // Every bit in the buffer is copied, not only CANDATAID_EN_SIZE of them. CanDataID_EN
            // must therefore have at least as many entries as the buffer has bits.
            for (int i = 0; i < bitBuffer.Count; i++)
            {
                this.Ajuste.CanConfig.CanDataID_EN[i] = bitBuffer[i];
            }
        }

        /// <summary>
        /// Uses the same plain bit order and full copy as CanDataID_EN_SetData, into CanGMLan_EN,
        /// and checks the minimum size against CANDATAID_EN_SIZE.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray bitBuffer = new BitArray(buffer.ToArray());
            if (bitBuffer.Count < CAN.CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            for (int i = 0; i < bitBuffer.Count; i++)
            {
                this.Ajuste.CanConfig.CanGMLan_EN[i] = bitBuffer[i];
            }
        }

        /// <summary>
        /// Only the first five bits of the 16-bit alarm word are mapped, each to one alarm flag.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitBuffer.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bitBuffer[0];
            this.Ajuste.CanConfig.CanAlarmFlags.GearController = bitBuffer[1];
            this.Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bitBuffer[2];
            this.Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bitBuffer[3];
            this.Ajuste.CanConfig.CanAlarmFlags.WBO2 = bitBuffer[4];
        }

        /// <summary>
        /// Reads eight unsigned 16-bit measure types in channel order, which fills exactly the
        /// 16-byte slice that CanSettingsSetData cuts for it.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Uses the same eight-channel layout as the EGT A decoder, for the EGT B channels.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Uses the same eight-channel layout as the EGT decoders, for the keypad channels.
        /// </summary>
        private void CanKeyPadChannels_SetData(ByteArray buffer)
        {
            int idx = 0;

            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Splits the sensors block into two 2-byte flag words, lambda first and EGT second.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                this.SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                this.SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bits 0, 1 and 2 of the lambda word select the cylinder, side and exhaust sensors; the
        /// other bits of the 16 are not read.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitBuffer.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bitBuffer[0];
            this.Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bitBuffer[1];
            this.Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bitBuffer[2];
        }

        /// <summary>
        /// Uses the same bit positions as the lambda word, this time for the EGT sensors.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitBuffer.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bitBuffer[0];
            this.Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bitBuffer[1];
            this.Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bitBuffer[2];
        }

        /// <summary>
        /// Decodes the datalogger block: a 2-byte flag word, five 16-bit settings, the channel
        /// count, then four bytes per channel. With two bytes per 16-bit read, channel entries
        /// start at byte 14, so the third channel (i = 2) sits at bytes 22 to 25.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {

            try
            {
                int idx = 0;

                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                this.Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                this.Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref idx)).TryParseEnum<Datalogger.DataloggerSettings.SampleRateEnum>(this.Ajuste.Datalogger.SampleRate);
                this.Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The raw value is in hundredths, so 250 becomes 2.5.
                this.Ajuste.Datalogger.TimeOut_Finish = (double)(buffer.ToUShort(ref idx) * 0.01);

                // This count is read into a local so that idx moves past it. The channel loop is
                // driven by ChannelCount, which is read next.
                int dataloggerItemsCount = buffer.ToUShort(ref idx);

                this.Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
                // Clearing before the loop makes the list hold exactly the ChannelCount entries
                // from this buffer.
                this.Ajuste.Datalogger.Channels.Clear();

                // ChannelCount comes from the buffer itself, so the buffer must hold at least 14 +
                // 4 × ChannelCount bytes for every channel to be read.
                for (int i = 0; i < this.Ajuste.Datalogger.ChannelCount; i++)
                {
                    var item = new Datalogger.DataloggerChannelItem();
                    item.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref idx);

                    this.Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Unpacks the datalogger flag word. Bits 0 to 3 are plain switches, bit 4 picks the start
        /// reference, bits 5 and 6 give the start mode, and bits 7 and 8 are two more switches.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitBuffer.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.Datalogger.DataloggerFlags.Enabled = bitBuffer[0];
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitBuffer[1];
            this.Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitBuffer[2];
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitBuffer[3];
            // A set bit 4 means Speed and a clear one means RPM; this field needs no enum parsing.
            this.Ajuste.Datalogger.DataloggerFlags.Auto_Reference = bitBuffer[4] ? Datalogger.DataloggerFlagsType.DataloggerStartRefEnum.Speed : Datalogger.DataloggerFlagsType.DataloggerStartRefEnum.RPM;

            // StartMode takes bit 6 as the low bit and bit 5 as the high bit. Only bit 5 set gives
            // 2, and both set give 3.
            byte[] StartModeBinary = new byte[1];
            BitArray StartModeBinaryArray = new BitArray(new bool[] { bitBuffer.Get(6), bitBuffer.Get(5) });
            StartModeBinaryArray.CopyTo(StartModeBinary, 0);

            this.Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)StartModeBinary[0]).TryParseEnum<Datalogger.DataloggerFlagsType.DataloggerStartModeEnum>(this.Ajuste.Datalogger.DataloggerFlags.StartMode);
            this.Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bitBuffer[7];
            this.Ajuste.Datalogger.DataloggerFlags.SwitchInv = bitBuffer[8];
        }

        /// <summary>
        /// Rebuilds the FTManager channel list from a 16-bit count followed by 13-byte entries.
        /// Each entry holds a 16-bit channel ID, one flag byte, six single bytes and two signed
        /// 16-bit limits, and the first entry starts at byte 2.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            // A new list is assigned rather than the old one cleared, so any reference still held
            // to the old list keeps its entries.
            this.Ajuste.Datalogger.FTManagerChannels = new List<Datalogger.FTManagerChannelConfig>();

            int idx = 0;
            int dataloggerItems = buffer.ToUShort(ref idx);

            // Counts above FTMANAGER_SETTINGS_CAPACITY_V1 are cut down to it, and entries past the
            // capacity are left unread.
            if (dataloggerItems > Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                dataloggerItems = Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;

            for (int i = 0; i < dataloggerItems; i++)
            {
                var item = new Datalogger.FTManagerChannelConfig();
                item.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum<IOSensors.IN.InSensor.MeasureTypeEnum>(item.ChannelID);
                // The single flag byte goes through the same reversed bit order as the flag words,
                // and bits 0 to 5 are used.
                BitArray itemBits = BitMisc.ToReverseBitArray(buffer.SubArrayFromRefIdx(ref idx, 1).ToArray());
                item.Enable = itemBits[0];
                item.Visible = itemBits[1];
                item.FixScale = itemBits[2];
                item.MinAuto = itemBits[3];
                item.MaxAuto = itemBits[4];
                item.TimeBased = itemBits[5];
                // Colour, smoothing, group and order are raw bytes read through the indexer, and
                // each read advances idx by one.
                item.ColorR = buffer[idx++];
                item.ColorG = buffer[idx++];
                item.ColorB = buffer[idx++];
                item.Smooth = buffer[idx++];
                item.Group = buffer[idx++];
                item.Order = buffer[idx++];

                // ChannelID must be parsed before the limits, because the conversion receives it
                // together with the whole Ajuste and VERSION.
                item.MinValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref idx), this.Ajuste, VERSION);
                item.MaxValue = MeasureValueUtils.GetMeasureValue(item.ChannelID, buffer.ToShort(ref idx), this.Ajuste, VERSION);

                this.Ajuste.Datalogger.FTManagerChannels.Add(item);
            }
        }

        /// <summary>
        /// Decodes the LED block: a 4-byte flag word, day and night brightness as signed 16-bit
        /// values, then four 34-byte side LED slices, 144 bytes in all.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int idx = 0;

            this.LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
            // Convert.ToInt32 widens the signed value, so a raw -1 stays -1.
            this.Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref idx));
            this.Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref idx));

            // Side LED slices start at byte 8 and follow each other every 34 bytes, so SideLed_4
            // starts at byte 110.
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref idx, 34));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref idx, 34));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref idx, 34));
            this.LedsSideConfig_SetData(this.Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref idx, 34));
        }

        /// <summary>
        /// Unpacks the LED flag word, which must give at least 32 bits; only bits 0 to 4 are read.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bitBuffer = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitBuffer.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bitBuffer[0];

            // The bar mode uses bits 2 and 1, with bit 2 as the low bit, so only bit 1 set gives
            // 2.
            byte[] bar_mode = new byte[1];
            BitArray bit_bar_mode = new BitArray(new bool[] { bitBuffer.Get(2), bitBuffer.Get(1) });
            bit_bar_mode.CopyTo(bar_mode, 0);

            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)bar_mode[0]).TryParseEnum<Leds.LedsFlagsType.LedBarRpmModeEnum>(this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            // The alert mode uses bits 4 and 3 in the same way, with bit 4 as the low bit and bit
            // 3 as the high bit.
            byte[] bar_alert_mode = new byte[1];
            BitArray bit_bar_alert_mode = new BitArray(new bool[] { bitBuffer.Get(4), bitBuffer.Get(3) });
            bit_bar_alert_mode.CopyTo(bar_alert_mode, 0);

            this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)bar_alert_mode[0]).TryParseEnum<Leds.LedsFlagsType.LedBarRpmAlertModeEnum>(this.Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Fills one side LED from its 34-byte slice: a 16-bit colour at bytes 0 and 1, a 2-byte
        /// flag word at bytes 2 and 3, and three 10-byte conditions starting at bytes 4, 14 and 24.
        /// </summary>
        private void LedsSideConfig_SetData(Leds.LedsSide ledSideConfig, ByteArray buffer)
        {
            int idx = 0;

            ledSideConfig.Color = buffer.ToUShort(ref idx);
            this.LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref idx, 2));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref idx, 10));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref idx, 10));
            this.LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref idx, 10));
        }
    }
}
