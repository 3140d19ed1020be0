/*
 * Decodes fixed-layout binary buffers into the adjustment model: the settings of one input sensor,
 * the interface and dashboard settings, three secondary dashboard pages, and the CAN settings.
 * Each top-level decoder walks its buffer with a running idx and hands fixed-size slices to helper
 * decoders, which restart their own idx at zero. Sensor data goes into the InSensor passed in, and
 * every other decoder writes into the shared Ajuste object. The reads follow the buffer layout in
 * sequence, so reordering, adding or removing any read shifts every field after it.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_167 : IConverter
    {
        ////////////////////////////////////////////////////////////////////////////////////
        /// INSENSOR
        ////////////////////////////////////////////////////////////////////////////////////

        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                // idx is passed by ref to every read, so it always holds the offset of the next
                // unread byte and the order of the statements below is the wire layout.
                int idx = 0;

                // Each enum field is read as an unsigned 16-bit code, widened to int, and handed
                // to TryParseEnum together with the property's present value.
                inSensor.SensorType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.SensorTypeEnum>(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref idx);
                // The channel configuration is a 2-byte bit field; ChConfig_SetData decodes it
                // from its own slice, and taking the slice moves idx past both bytes.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));
                inSensor.Maximum = buffer.ToShort(ref idx);
                inSensor.Minimum = buffer.ToShort(ref idx);
                // The linearisation table occupies a fixed 64 * 2 = 128-byte block whatever
                // LineaTableSize says, so the next field always starts 128 bytes later.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 64 * 2));
                inSensor.LineaTableSize = buffer.ToShort(ref idx);
                // These two settings take one byte each, read directly with a post-increment of
                // idx.
                inSensor.AvrgPoints = buffer[idx++];
                inSensor.DeltaPercentSamples = buffer[idx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                inSensor.FreqMult = buffer.ToUShort(ref idx);
                inSensor.FreqDiv = buffer.ToUShort(ref idx);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.DigitalConfigEnum>(inSensor.DigitalConfig);
                // Text fields have fixed widths (3, 21 and 8 bytes). Every NUL character is
                // removed, so padding disappears and a field made only of NULs becomes an empty
                // string.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref idx);

                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
                // The Q value is stored as hundredths: a raw 150 becomes 1.5, and a raw -25
                // becomes -0.25.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));

                inSensor.Vago_01 = buffer.ToUShort(ref idx);

                // Keeps the divider nonzero after decoding: a raw 0 is stored as 1, while a raw 4
                // stays 4.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                // Any failed read leaves the sensor partly updated, because each property is
                // assigned as soon as it is read.
                throw ex;
            }
        }

        /// <summary>
        /// Decodes a 16-bit channel configuration word. Bit indexes refer to the order produced by
        /// BitMisc.ToReverseBitArray. Multi-bit fields are rebuilt with BitArray, whose first bool
        /// becomes the lowest bit of the output byte.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // A slice shorter than 2 bytes is rejected before any property changes.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var byte1 = new byte[1];
            // The mode is two bits with bits[0] as the high bit: bits[0]=true and bits[1]=false
            // give 2, and bits[0]=false with bits[1]=true give 1.
            new BitArray(new bool[] { bits.Get(1), bits.Get(0) }).CopyTo(byte1, 0);
            inSensor.ChConfig.ChMode = ((int)byte1[0]).TryParseEnum<ChConfigFlagsType.ChModeEnum>(inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = bits[2];

            var byte2 = new byte[1];
            // Same two-bit packing for the offset: value = bits[4] + 2 * bits[3], so bits[3]=true
            // and bits[4]=true give 3.
            new BitArray(new bool[] { bits.Get(4), bits.Get(3) }).CopyTo(byte2, 0);
            inSensor.ChConfig.ChOffSet = ((int)byte2[0]).TryParseEnum<ChConfigFlagsType.ChOffSetEnum>(inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];
        }

        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // The list is cleared first, so decoding the same sensor again replaces the table
            // instead of appending to it.
            inSensor.LineaTable.Tabela.Clear();

            int idx = 0;
            // Monta lista de RawData
            List<double> rawData = new List<double>();
            // First pass: the block starts with IN_SENSOR_SIZE unsigned raw values, all stored
            // ahead of the signed values.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                rawData.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }


            // Monta Lista em ordem , Ordem com RawData e SensorData
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Second pass: item i pairs the i-th raw value with the i-th signed value read
                // after the whole raw block, e.g. item 0 combines the first unsigned word with the
                // first signed word that follows the raw section.
                InSensorLineaItem lineaItem = new InSensorLineaItem(rawData[i], buffer.ToShort(ref idx));

                // The table always receives IN_SENSOR_SIZE items; LineaTableSize is read
                // separately by the caller and does not limit this loop.
                inSensor.LineaTable.Tabela.Add(lineaItem);
            }
        }

        ////////////////////////////////////////////////////////////////////////////////////
        /// INTERFACE
        ////////////////////////////////////////////////////////////////////////////////////

        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                // Decodes the interface block into Ajuste.Interface, starting with a 4-byte flag
                // word.
                int idx = 0;

                // Flags occupy exactly 4 bytes; InterfaceFlags_SetData needs all 32 bits.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));

                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref idx);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref idx);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref idx);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref idx);

                Ajuste.Interface.StartScreen = buffer.ToShort(ref idx);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref idx);

                // The number of dash items comes from the model's DashItems array length, not from
                // the buffer. Each item consumes InterfaceDashItem.SIZE_BYTES bytes, so the buffer
                // must hold Length * SIZE_BYTES bytes here. Dash_Qtty, read further down, does not
                // affect this loop.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                // Fixed 4-byte text field with NUL padding removed, as for the sensor strings.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 4).ToArray()).Replace("\0", "");

                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idx);

                Ajuste.Interface.UnitFlow = buffer.ToShort(ref idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes one dashboard item from its own slice, starting at offset zero; all its fields
        /// are 16-bit values read in this order.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;

            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            // Component type, dash item and alarm type are unsigned codes converted through
            // TryParseEnum with the item's present value.
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.ComponentTypeEnum>(interfaceDashItem.ComponentType);

            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.DashItemsEnum>(interfaceDashItem.DashItem);
            int internalGaugeValue = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);

            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.AlarmTypeEnum>(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }

        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            // Decodes the 32-bit interface flag word. Bit positions follow
            // BitMisc.ToReverseBitArray ordering.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Fewer than 32 bits means the 4-byte slice was short, and nothing is assigned.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var byte1 = new byte[1];
            // Buzzer mode uses two bits with bits[0] high: value = bits[1] + 2 * bits[0].
            new BitArray(new bool[] { bits.Get(1), bits.Get(0) }).CopyTo(byte1, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)byte1[0]).TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];

            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];

            var byte2 = new byte[1];
            // Backlight mode is three bits with bits[9] as the highest: value = bits[11] + 2 *
            // bits[10] + 4 * bits[9], so bits 9 and 11 set with bit 10 clear give 5.
            new BitArray(new bool[] { bits.Get(11), bits.Get(10), bits.Get(9) }).CopyTo(byte2, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)byte2[0]).TryParseEnum<InterfaceFlagsType.BackLightModeEnum>(Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];

            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bits[13];

            // The drag game mode combines bits 14 to 16, listed from 16 down to 14, through
            // BitMisc.BitsToInt rather than BitArray.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = BitMisc.BitsToInt(new bool[] { bits[16], bits[15], bits[14] }).TryParseEnum<InterfaceFlagsType.DragGameModeEnum>(Ajuste.Interface.InterfaceFlags.DragGame_Mode);

            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = bits[17];
        }

        /// <summary>
        /// Fills the first secondary dashboard page; the buffer is a run of equal SIZE_BYTES
        /// slices, one per array element.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same layout as the first secondary page, written into DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same layout again, written into DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                // Byte offsets from the slice sizes: flags 0–1, alarm flags 2–3, data ID bits
                // 4–131, EGT8 A 132–147, EGT8 B 148–163, KeyPad 8 164–179, GMLan bits 180–307. The
                // OEM vehicle code starts at 308 and the remaining slices follow it.
                int idx = 0;

                // Flags
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                // Alarm Flags
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                // DataID
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));

                // Canais de Entrada do Mótulo EGT8
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));

                // Each 16-byte EGT8 slice holds eight 16-bit channel codes.
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));

                // Canais de Entrada do Mótulo KeyPad
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));

                // GMLan
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));

                // The OEM vehicle code is the only field read inline here; it sits between the
                // GMLan block and the later KeyPad blocks.
                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref idx)).TryParseEnum<CanSettings.CanOemVehicleEnum>(Ajuste.CanConfig.CanOemVehicle);

                // Canais de Entrada do Mótulo KeyPad
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // The KeyPad slices have different widths (8, 10 and 16 bytes), so their order
                // must match the buffer exactly.
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));

                // Canais de Entrada do Mótulo EGT4
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                // Each 8-byte EGT4 slice holds four 16-bit channel codes, so the four EGT4 modules
                // take 32 bytes in total at the end of the block.
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void CanFlags_SetData(ByteArray buffer)
        {
            // Decodes the 16-bit CAN flag word. The CAN B fields sit in bits 2–7 and the CAN A
            // fields repeat the same pattern 8 positions higher, in bits 10–15.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = bits[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bits[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bits[4];
            var byte1 = new byte[1];
            // CAN B mode is three bits with bits[5] high: value = bits[7] + 2 * bits[6] + 4 *
            // bits[5], so only bit 6 set gives 2.
            new BitArray(new bool[] { bits.Get(7), bits.Get(6), bits.Get(5) }).CopyTo(byte1, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)byte1[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_B_Mode);


            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = bits[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bits[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bits[12];
            var byte2 = new byte[1];
            // CAN A mode uses the same packing shifted by 8: value = bits[15] + 2 * bits[14] + 4 *
            // bits[13].
            new BitArray(new bool[] { bits.Get(15), bits.Get(14), bits.Get(13) }).CopyTo(byte2, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)byte2[0]).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            // Uses a plain BitArray instead of the reversed order, so index i is bit i % 8 of byte
            // i / 8, least significant bit first. Byte 0 = 0x01 sets only entry 0, and byte 1 =
            // 0x80 sets entry 15.
            var bits = new BitArray(buffer.ToArray());
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // One entry is written per bit of the buffer: the 128-byte slice gives 1024 writes.
            // The size check above only enforces a minimum.
            for (int i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bits[i];
            }
        }

        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            // Same least-significant-bit-first mapping as the data ID flags, applied to the
            // 128-byte GMLan slice.
            var bits = new BitArray(buffer.ToArray());
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = bits[i];
            }
        }

        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            // Only the first five bits of the 2-byte alarm word are decoded, in ToReverseBitArray
            // order.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];
        }

        /// <summary>
        /// Each channel is a 16-bit measure-type code converted through TryParseEnum with the
        /// channel's present value; channels 1 to 8 take consecutive 2-byte words.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same eight-word layout as module A, written into CanEgt_B_Channels.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// EGT4 modules carry four consecutive 2-byte channel codes using the same conversion as
        /// the EGT8 channels.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-word layout, written into CanEgt4_B_Channels.
        /// </summary>
        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-word layout, written into CanEgt4_C_Channels.
        /// </summary>
        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }

        /// <summary>
        /// Last slice of the CAN settings block; same four-word layout, written into
        /// CanEgt4_D_Channels.
        /// </summary>
        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }
    }
}
