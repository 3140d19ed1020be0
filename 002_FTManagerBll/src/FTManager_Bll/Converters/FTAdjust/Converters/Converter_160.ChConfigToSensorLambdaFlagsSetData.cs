/*
 * Decodes binary configuration blocks into the settings model: input-sensor channel config and
 * linearization tables, display interface settings and dashboard items, CAN settings, and sensor
 * flags. Each block parser keeps a local cursor idx that the ByteArray read helpers take by ref,
 * so the order of the read statements is the byte layout of the block. Composite parsers cut
 * fixed-length slices with SubArrayFromRefIdx and hand each slice to a smaller parser that starts
 * again at offset 0. Flag words are turned into bit arrays with BitMisc.ToReverseBitArray, single
 * flags are taken by index, and multi-bit fields are rebuilt into small integers and mapped to
 * enums with TryParseEnum. Apart from the InSensor arguments, results are written into the members
 * of this.Ajuste, which must already exist when these methods run.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_160 : IConverter
    {
        /// <summary>
        /// Decodes a channel configuration word of at least 16 bits into inSensor.ChConfig; bits 11
        /// and up are not read.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Fewer than 16 bits means fewer than two bytes came in, so the whole word is rejected
            // before any field is changed.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] b8 = new byte[1] { 0 };
            // BitArray.CopyTo puts element 0 in the lowest bit of the byte, so listing bit 1
            // before bit 0 gives ChMode = bits[0]*2 + bits[1]; for example bits[0] true and
            // bits[1] false give 2.
            BitArray bitsIO = new BitArray(new bool[2] { bits.Get(1), bits.Get(0) });
            bitsIO.CopyTo(b8, 0);
            // The int is mapped to the ChMode enum by TryParseEnum, which is also given the
            // current ChMode value.
            inSensor.ChConfig.ChMode = ((int)b8[0]).TryParseEnum(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bits[2];
            // The same one-byte buffer is reused: CopyTo overwrites bits 0 and 1 of b8, and bits 2
            // to 7 are still 0, so ChOffSet = bits[3]*2 + bits[4].
            bitsIO = new BitArray(new bool[2] { bits.Get(4), bits.Get(3) });
            bitsIO.CopyTo(b8, 0);
            inSensor.ChConfig.ChOffSet = ((int)b8[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];
        }

        /// <summary>
        /// Rebuilds inSensor.LineaTable from scratch: first IN_SENSOR_SIZE unsigned values, then
        /// IN_SENSOR_SIZE signed values, with the i-th value of each run paired into one item.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first means a second call replaces the table instead of appending to it.
            inSensor.LineaTable.Tabela.Clear();

            int idx = 0;
            List<double> l = new List<double>();
            // The unsigned values come as one run and not interleaved with the signed ones, so
            // they are kept in l until the second loop can pair them.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                l.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // idx has already moved past all unsigned values, so this reads the second run;
                // item i gets l[i] and the i-th signed value.
                InSensorLineaItem item = new InSensorLineaItem(l[i], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(item);
            }

        }

        /// <summary>
        /// Decodes the interface block: a 4-byte flag word, ten 16-bit settings, one fixed-size
        /// slice per entry of DashItems, then demo time, a 4-byte text unit, dash quantity and flow
        /// unit.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                // The flag word must come first because every later field is read at an offset
                // counted from the end of these 4 bytes.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 4));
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
                // The number of dash items read is set by the length of the existing DashItems
                // array, not by the buffer, so that array must be sized before this runs.
                for (int i = 0; i < this.Ajuste.Interface.DashItems.Length; i++)
                {
                    // Each item gets its own slice of InterfaceDashItem.SIZE_BYTES bytes, so
                    // DashItem_SetData can start at offset 0 whatever its position in the block.
                    DashItem_SetData(this.Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }
                this.Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                // The 4 bytes are decoded by Strings.GetString and every NUL is removed, so a unit
                // shorter than 4 characters and padded with zero bytes gives a shorter string.
                this.Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 4).ToArray()).Replace("\0", "");
                this.Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idx);
                this.Ajuste.Interface.UnitFlow = buffer.ToShort(ref idx);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Decodes one dash item from its own slice in a fixed order: row, column, component type,
        /// item, a reference value, display min and max, alarm type, alarm min and max, and caution
        /// value.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            // Enum fields are read unsigned, widened to int, and mapped by TryParseEnum together
            // with the item's current value.
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.DashItem);
            // This value is only read to move idx past it, so ExibMin and the fields after it are
            // taken from their own offsets.
            var refVal = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }
        /// <summary>
        /// Decodes the 32-bit interface flag word; bits 2, 3 and 18 to 31 are not read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] b8 = new byte[1] { 0 };
            // BuzzerMode = bits[0]*2 + bits[1], the same two-bit rule as ChMode.
            BitArray bitsIO = new BitArray(new bool[2] { bits.Get(1), bits.Get(0) });
            bitsIO.CopyTo(b8, 0);
            this.Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)b8[0]).TryParseEnum(this.Ajuste.Interface.InterfaceFlags.BuzzerMode);
            this.Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];
            this.Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];
            this.Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];
            this.Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];
            this.Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];
            // Three bits in reverse order give BackLightMode = bits[9]*4 + bits[10]*2 + bits[11];
            // for example bits 9 and 11 set give 5. b8 is reused, and CopyTo overwrites its low
            // three bits.
            bitsIO = new BitArray(new bool[3] { bits.Get(11), bits.Get(10), bits.Get(9) });
            bitsIO.CopyTo(b8, 0);
            this.Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)b8[0]).TryParseEnum(this.Ajuste.Interface.InterfaceFlags.BackLightMode);
            this.Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];
            this.Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bits[13];
            // DragGame_Mode is built from bits 14 to 16 by BitMisc.BitsToInt instead of the CopyTo
            // pattern used above.
            this.Ajuste.Interface.InterfaceFlags.DragGame_Mode = BitMisc.BitsToInt(new bool[] { bits[16], bits[15], bits[14] }).TryParseEnum(this.Ajuste.Interface.InterfaceFlags.DragGame_Mode);
            this.Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = bits[17];
        }
        /// <summary>
        /// Fills DashItems_Secondary_1 from consecutive slices of SIZE_BYTES bytes each; the item
        /// count comes from the array length.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(this.Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Same as the first secondary dash, for DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(this.Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Same as the first secondary dash, for DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < this.Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(this.Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Decodes the CAN settings block of 344 bytes: 2 + 2 flag bytes, 128 bytes of data-ID
        /// enables, three 16-byte channel sets, 128 bytes of GMLan enables, a 16-bit OEM vehicle
        /// value at offset 308, then keypad sets of 8, 10 and 16 bytes.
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
                // This value sits between two slices, so it is read straight from the outer
                // buffer, and idx moves on to the 4-key keypad slice.
                this.Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanOemVehicle);
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Decodes the 16-bit CAN flag word; bits 2 to 7 hold CAN B settings and bits 10 to 15 the
        /// same settings for CAN A, while bits 0, 1, 8 and 9 are not read.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = bits[2];
            this.Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bits[3];
            this.Ajuste.CanConfig.CanFlags.CAN_B_EN = bits[4];
            byte[] b8 = new byte[1] { 0 };
            // CAN_B_Mode = bits[5]*4 + bits[6]*2 + bits[7]; for example only bit 5 set gives 4.
            BitArray bitsIO = new BitArray(new bool[3] { bits.Get(7), bits.Get(6), bits.Get(5) });
            bitsIO.CopyTo(b8, 0);
            this.Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)b8[0]).TryParseEnum(this.Ajuste.CanConfig.CanFlags.CAN_B_Mode);
            this.Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = bits[10];
            this.Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bits[11];
            this.Ajuste.CanConfig.CanFlags.CAN_A_EN = bits[12];
            // The layout repeats 8 bits higher for CAN A: CAN_A_Mode = bits[13]*4 + bits[14]*2 +
            // bits[15].
            bitsIO = new BitArray(new bool[3] { bits.Get(15), bits.Get(14), bits.Get(13) });
            bitsIO.CopyTo(b8, 0);
            this.Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)b8[0]).TryParseEnum(this.Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }
        /// <summary>
        /// Copies one enable bit per CAN data ID into CanDataID_EN.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            // A plain BitArray is used here, not the reversed helper, so bit i is bit i % 8 of
            // byte i / 8, with the lowest bit first; 128 bytes give 1024 bits.
            var bits = new BitArray(buffer.ToArray());
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop runs over all bits in the buffer, not only CANDATAID_EN_SIZE, so
            // CanDataID_EN must hold at least bits.Count entries.
            for (int i = 0; i < bits.Count; i++)
            {
                this.Ajuste.CanConfig.CanDataID_EN[i] = bits[i];
            }
        }
        /// <summary>
        /// Same decoding as the data-ID enables, into CanGMLan_EN, and checked against the same
        /// CANDATAID_EN_SIZE limit.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            var bits = new BitArray(buffer.ToArray());
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // As above, CanGMLan_EN must be at least as long as the bit count of the slice.
            for (int i = 0; i < bits.Count; i++)
            {
                this.Ajuste.CanConfig.CanGMLan_EN[i] = bits[i];
            }
        }
        /// <summary>
        /// Decodes the 16-bit CAN alarm flag word; only bits 0 to 4 are mapped, one flag each.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
            this.Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
            this.Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
            this.Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
            this.Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];
        }
        /// <summary>
        /// Reads eight unsigned 16-bit values in order into Channel_1 to Channel_8 of the CAN EGT A
        /// set, each mapped to an enum by TryParseEnum.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }
        /// <summary>
        /// Same layout as the EGT A set, written into CanEgt_B_Channels.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }
        /// <summary>
        /// Eight 16-bit channel values for the 8-key keypad, filling its 16-byte slice.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }
        /// <summary>
        /// Eight 16-bit channel values for the 8M keypad, read in the same way.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }
        /// <summary>
        /// Five 16-bit channel values, filling the 10-byte slice passed by CanSettingsSetData.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }
        /// <summary>
        /// Four 16-bit channel values, filling the 8-byte slice.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(this.Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        /// <summary>
        /// Splits the sensor settings block into two 16-bit flag words, lambda first and then EGT.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                // Math.Ceiling(16 / 8.0) = 2, so each flag word is 2 bytes, and the EGT word
                // starts at offset 2.
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, (int)Math.Ceiling((double)16 / 8)));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, (int)Math.Ceiling((double)16 / 8)));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Decodes the 16-bit lambda sensor flag word; only bits 0 to 2 are mapped, and a word
        /// shorter than 16 bits throws before any flag is changed.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            this.Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bits[0];
            this.Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bits[1];
            this.Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bits[2];
        }
    }
}
