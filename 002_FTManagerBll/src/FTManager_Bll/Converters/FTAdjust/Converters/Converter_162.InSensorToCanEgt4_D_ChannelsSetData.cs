/*
 * Decodes raw configuration byte blocks into the adjustment model: input sensor records, display
 * interface settings, dashboard item lists and the CAN settings block. Each top-level method walks
 * its buffer with a local index passed by ref, so every read moves a shared cursor, and fields
 * must be read in exactly this order for later offsets to line up. Fixed-size sub-blocks are cut
 * out with SubArrayFromRefIdx and handed to helpers that start their own index at zero. Those
 * helpers either read further scalars or unpack packed flag words through BitArray. Results land
 * either in the InSensor passed in or in the shared Ajuste object.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using CanSettings = FTManager_Bll.FTAdjust.CAN.CanSettings;
using InterfaceDashItem = FTManager_Bll.FTAdjust.Interface.InterfaceDashItem;
using InterfaceFlagsType = FTManager_Bll.FTAdjust.Interface.InterfaceFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_162 : IConverter
    {

        /// <summary>
        /// Fills one InSensor from a sensor record in a fixed field order. Enum fields are read as
        /// unsigned 16-bit values and passed to TryParseEnum together with the property's current
        /// value.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, String name, ByteArray buffer)
        {
            try
            {
                int idx = 0;

                inSensor.SensorType = Extensions.TryParseEnum(buffer.ToUShort(ref idx), inSensor.SensorType);
                inSensor.MeasureType = Extensions.TryParseEnum(buffer.ToUShort(ref idx), inSensor.MeasureType);

                inSensor.OffSet = buffer.ToShort(ref idx);

                // The 2-byte channel configuration word is sliced off here and unpacked bit by bit
                // in ChConfig_SetData, and the slice call also advances idx past those two bytes.
                this.ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));

                inSensor.Maximum = buffer.ToShort(ref idx);
                inSensor.Minimum = buffer.ToShort(ref idx);
                // The linearization block is a 128-byte slice. Its size field comes after the
                // table in the record, so the table is parsed before LineaTableSize is known.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref idx);
                // These two fields are single bytes, so the index is bumped by one instead of
                // going through a 16-bit reader.
                inSensor.AvrgPoints = buffer[idx++];
                inSensor.DeltaPercentSamples = buffer[idx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                inSensor.FreqMult = buffer.ToUShort(ref idx);
                inSensor.FreqDiv = buffer.ToUShort(ref idx);
                inSensor.DigitalConfig = Extensions.TryParseEnum(buffer.ToUShort(ref idx), inSensor.DigitalConfig);
                // Unit, description and short description are fixed-width text of 3, 21 and 8
                // bytes. Replace strips every null character, so padding after a shorter text does
                // not end up in the string.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref idx);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
                // Q is stored in hundredths: a raw value of 150 becomes 1.5, while Fc and the
                // calibration constant are taken as whole numbers.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));
                inSensor.Vago_01 = buffer.ToUShort(ref idx);

                // A stored divider of 0 is saved as 1, so the model never holds a zero divider
                // even though the record may contain one.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Unpacks the channel configuration word. The bit numbering follows the order produced by
        /// BitMisc.ToReverseBitArray, not the raw byte layout.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            // Anything shorter than 16 unpacked bits is rejected with an InvalidOperationException
            // before any ChConfig property is touched.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Byte[] b = new Byte[1];

            // BitArray index 0 becomes the byte's least significant bit, so ChMode = bits[1] + 2 *
            // bits[0]. For example, bits[0] set and bits[1] clear gives 2.
            BitArray lsba = new BitArray(new Boolean[] { bits.Get(1), bits.Get(0) });
            lsba.CopyTo(b, 0);

            inSensor.ChConfig.ChMode = b[0].TryParseEnum(inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = bits[2];

            b[0] = 0;

            // Same two-bit pattern for the offset mode: ChOffSet = bits[4] + 2 * bits[3].
            lsba = new BitArray(new Boolean[] { bits.Get(4), bits.Get(3) });
            lsba.CopyTo(b, 0);

            inSensor.ChConfig.ChOffSet = b[0].TryParseEnum(inSensor.ChConfig.ChOffSet);

            // Bits 5 through 10 are single flags; bits 11 to 15 of the word are not read.
            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];
        }

        /// <summary>
        /// Rebuilds the linearization table from its block. All IN_SENSOR_SIZE unsigned values come
        /// first, followed by the same number of signed values, so the layout is two consecutive
        /// arrays rather than interleaved pairs.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first keeps repeated loads from appending to an existing table.
            inSensor.LineaTable.Tabela.Clear();

            int idx = 0;
            List<Double> valores = new List<Double>();
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                valores.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }

            // Item i pairs the i-th unsigned value from the first pass with the i-th signed value
            // read here, continuing from where the first loop left idx.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                InSensorLineaItem linhaItem = new InSensorLineaItem(valores[i], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(linhaItem);
            }
        }

        /// <summary>
        /// Loads the interface settings into Ajuste.Interface. The order is a 4-byte flag block,
        /// ten signed 16-bit settings, the dashboard items, then demo time, fuel flow unit text,
        /// dashboard quantity and flow unit.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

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

                // The number of dashboard records read is the length of the model's existing
                // DashItems array. If the buffer holds a different count, every field after this
                // loop shifts.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                // The fuel flow unit is 4 bytes of text with null padding removed.
                Ajuste.Interface.FuelFlowUnit = FTManager_Bll.Util.Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref idx);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Decodes one dashboard item from its own SIZE_BYTES slice, so its index starts at zero
        /// regardless of where the item sits in the parent buffer.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;

            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            interfaceDashItem.ComponentType = FTManager_Bll.Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = FTManager_Bll.Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), interfaceDashItem.DashItem);
            // The unit value is read into a local so the index moves past it; the item itself
            // receives no unit from this record.
            int unitMeasure = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmType = FTManager_Bll.Util.Extensions.TryParseEnum(buffer.ToUShort(ref idx), interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// Unpacks the 4-byte interface flag word after bit reordering by ToReverseBitArray. At
        /// least 32 bits are required.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray bits = Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Byte[] b = new Byte[1];

            // BuzzerMode = bits[1] + 2 * bits[0]. Bits 2 and 3 are skipped before the single flags
            // at bits 4 to 8.
            BitArray lsba = new BitArray(new Boolean[] { bits.Get(1), bits.Get(0) });
            lsba.CopyTo(b, 0);

            Ajuste.Interface.InterfaceFlags.BuzzerMode = b[0].TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];

            b[0] = 0;
            // The three-bit backlight mode is BackLightMode = bits[11] + 2 * bits[10] + 4 *
            // bits[9]. For example, only bit 9 set gives 4.
            lsba = new BitArray(new Boolean[] { bits.Get(11), bits.Get(10), bits.Get(9) });
            lsba.CopyTo(b, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = b[0].TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bits[13];
            // The drag game mode uses bits 16, 15 and 14 through BitMisc.BitsToInt instead of the
            // CopyTo pattern. Bits 18 to 31 are not read.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { bits[16], bits[15], bits[14] }),
                                                                                    Ajuste.Interface.InterfaceFlags.DragGame_Mode);
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = bits[17];
        }

        /// <summary>
        /// Fills the first secondary dashboard list from consecutive SIZE_BYTES records, one per
        /// element of the model array. The next two methods repeat this for the second and third
        /// lists.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {

                throw e;
            }
        }
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {

                throw e;
            }
        }
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Loads the CAN settings into Ajuste.CanConfig. The slices taken here total 374 bytes,
        /// plus the 16-bit OEM vehicle value between them, and each slice size must match what its
        /// helper reads.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));
                // The OEM vehicle enum is read straight from the parent buffer between two slices,
                // so it sits at the offset right after the GMLan block.
                Ajuste.CanConfig.CanOemVehicle = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanOemVehicle);

                // The keypad and 4-channel EGT blocks follow: 8, 10 and 16 bytes for the keypads,
                // then 8 bytes for each of EGT4 A to D.
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Unpacks the 2-byte CAN flag word after bit reordering. The CAN B fields occupy bits 2 to
        /// 7 and the CAN A fields bits 10 to 15 in the same shape, eight bits higher; bits 0, 1, 8
        /// and 9 are ignored.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray bits = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = bits[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bits[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bits[4];

            Byte[] b = new Byte[1];

            // CAN_B_Mode = bits[7] + 2 * bits[6] + 4 * bits[5]. For example, bits 5 and 7 set give
            // 5.
            BitArray lsba = new BitArray(new Boolean[] { bits.Get(7), bits.Get(6), bits.Get(5) });
            lsba.CopyTo(b, 0);

            Ajuste.CanConfig.CanFlags.CAN_B_Mode = b[0].TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = bits[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bits[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bits[12];

            b[0] = 0;

            lsba = new BitArray(new Boolean[] { bits.Get(15), bits.Get(14), bits.Get(13) });
            lsba.CopyTo(b, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = b[0].TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Uses a plain BitArray with no reordering, so entry i is bit (i mod 8) of byte i / 8,
        /// least significant bit first. For example, byte 1 equal to 0x01 enables entry 8.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(buffer.ToArray());

            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop runs over every bit in the buffer, not just CANDATAID_EN_SIZE, so the
            // 128-byte slice from the caller writes 1024 entries into CanDataID_EN.
            for (int i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bits[i];
            }
        }

        /// <summary>
        /// Same decoding as CanDataID_EN_SetData, checked against the same CANDATAID_EN_SIZE
        /// constant, but written into CanGMLan_EN.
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
        /// Unpacks the CAN alarm flag word after reordering; only bits 0 to 4 are used, though 16
        /// bits are required.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray bits = FTManager_Bll.Util.BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];
        }

        /// <summary>
        /// Reads eight 16-bit channel selections from the 16-byte slice into CanEgt_A_Channels,
        /// each passed through TryParseEnum with its current value.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Mirror of the A bank for CanEgt_B_Channels, with the same 16-byte, eight-channel layout.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Reads four 16-bit channel selections from an 8-byte slice. The B, C and D methods below
        /// have the same shape and differ only in the target bank.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }

        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }

        /// <summary>
        /// Bank D is the last section of the CAN block; nothing after it is read by
        /// CanSettingsSetData.
        /// </summary>
        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }
    }
}
