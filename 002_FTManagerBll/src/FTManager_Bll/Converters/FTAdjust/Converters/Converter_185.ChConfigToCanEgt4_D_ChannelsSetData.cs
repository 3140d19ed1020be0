/*
 * Decodes raw byte buffers into the Ajuste settings model and into InSensor objects. Each method
 * walks its ByteArray with a local cursor i passed by ref, so the order of the reads is the byte
 * layout and must match the sender field for field. InterfaceSetData and CanSettingsSetData cut
 * fixed-size slices with SubArrayFromRefIdx and hand each slice to a smaller decoder, which starts
 * its own cursor at zero. Flag words are unpacked entry by entry, and multi-bit fields are rebuilt
 * through BitArray.CopyTo or BitMisc.BitsToInt. Enum fields go through Extensions.TryParseEnum
 * with the field's current value as the second argument, and every bit-field decoder throws
 * InvalidOperationException when its buffer yields fewer bits than it checks for.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {

        //--------------------------------------------------------------------
        // InSensors.ChConfig (Map of ECU)
        //--------------------------------------------------------------------
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            // The length check below runs on this array, so the flag word must yield at least 16
            // entries; only entries 0 to 10 are read.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            var b = new byte[1];
            // ChMode is two bits with entry 0 as the high bit: BitArray.CopyTo puts its element 0
            // in the least significant bit of the byte, so listing entry 1 first gives, for entry
            // 0 = true and entry 1 = false, the byte 2.
            var ba = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            ba.CopyTo(b, 0);
            inSensor.ChConfig.ChMode = Extensions.TryParseEnum<ChConfigFlagsType.ChModeEnum>(b[0], inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = bits[2];

            var c = new byte[1];
            // ChOffSet uses the same two-bit packing on entries 3 and 4, with entry 3 as the high
            // bit; entries 3 = true and 4 = true give the byte 3.
            var bc = new BitArray(new bool[] { bits.Get(4), bits.Get(3) });
            bc.CopyTo(c, 0);
            inSensor.ChConfig.ChOffSet = Extensions.TryParseEnum<ChConfigFlagsType.ChOffSetEnum>(c[0], inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];
        }

        //--------------------------------------------------------------------
        // InSensors.
        //--------------------------------------------------------------------
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Haverá situações que os pontos conterão valores neste formato:
            //
            // [0,0]
            // [18,21]
            // [18,63]
            // [25,0]
            // [25,75]
            //
            //
            // Percebe-se que a tabela omitirá parte do primeiro ponto, 
            // assim a tabela poderá ser utilizada acima de [0,...] e somente quando o percentual 
            // de ReferenceLine (Luz de Referência) for maior de 18%
            //
            // Portanto, é necessário convertermos este valores pois mudarão o seu comportamento
            inSensor.LineaTable.Tabela.Clear();

            // One cursor runs through both loops, so the second loop starts reading values exactly
            // where the last index ended; the layout is all indexes first, then all values, not
            // interleaved pairs.
            var i = 0;
            var indexes = new List<double>();
            for (int idx = 0; idx < InSensorLineaTable.IN_SENSOR_SIZE; idx++)
            {
                // Indexes are read unsigned and widened to double, while the paired values in the
                // next loop are read signed.
                indexes.Add(buffer.ToUShort(ref i));
            }

            for (int idx = 0; idx < InSensorLineaTable.IN_SENSOR_SIZE; idx++)
            {
                // Pairs are rebuilt by position, so value k goes with index k; because Tabela was
                // cleared first, it ends with one item per slot, including leading points such as
                // [0,0].
                var linea_item = new InSensorLineaItem(indexes[idx], buffer.ToShort(ref i));
                inSensor.LineaTable.Tabela.Add(linea_item);
            }
        }

        //------------------------------------------------------------------------------------------
        // InterfaceSettings (Dash)
        //------------------------------------------------------------------------------------------
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                // Every read below shares this cursor, so the statements follow the buffer layout;
                // moving, adding or removing one shifts every later field.
                int i = 0;

                // The first four bytes hold the 32-bit flag word, which InterfaceFlags_SetData
                // checks for at least 32 bits.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 0x00000004));
                // From here each scalar setting is one short read at the cursor, in this exact
                // order.
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref i);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref i);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref i);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref i);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref i);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref i);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref i);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref i);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref i);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref i);

                // The number of dash items comes from the DashItems array length, not from the
                // buffer; each item takes InterfaceDashItem.SIZE_BYTES bytes and is decoded into
                // the existing object in place.
                for (int j = 0; j < Ajuste.Interface.DashItems.Length; j++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[j], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
                }

                // DemoTime starts right after the last dash item slice.
                Ajuste.Interface.DemoTime = buffer.ToShort(ref i);
                // FuelFlowUnit is a fixed four-byte text field; every NUL character is stripped,
                // so a unit shorter than four characters and padded with zeros comes back without
                // the padding.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref i, 0x00000004).ToArray()).Replace("\0", "");
                // The unit fields after this keep the one-short-each pattern up to the end of the
                // block.
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref i);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref i);
                Ajuste.Interface.UnitCapacity = buffer.ToShort(ref i);
                Ajuste.Interface.UnitPower = buffer.ToShort(ref i);
                Ajuste.Interface.UnitTorque = buffer.ToShort(ref i);
                Ajuste.Interface.UnitConsumption = buffer.ToShort(ref i);
                Ajuste.Interface.UnitDensity = buffer.ToShort(ref i);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //------------------------------------------------------------------------------------------
        // DashItem_SetData
        //------------------------------------------------------------------------------------------
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            // The slice passed in has its own cursor starting at zero, so these reads are relative
            // to the item, not to the enclosing buffer.
            int i = 0;
            interfaceDashItem.Row = buffer.ToShort(ref i);
            interfaceDashItem.Column = buffer.ToShort(ref i);
            // ComponentType, DashItem and AlarmType are read unsigned and go through TryParseEnum
            // with the item's current value, while the position and range fields are signed
            // shorts.
            interfaceDashItem.ComponentType = Extensions.TryParseEnum<InterfaceDashItem.ComponentTypeEnum>(buffer.ToUShort(ref i), interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = Extensions.TryParseEnum<InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref i), interfaceDashItem.DashItem);

            int aux = buffer.ToShort(ref i);
            interfaceDashItem.ExibMin = buffer.ToShort(ref i);
            interfaceDashItem.ExibMax = buffer.ToShort(ref i);
            interfaceDashItem.AlarmType = Extensions.TryParseEnum<InterfaceDashItem.AlarmTypeEnum>(buffer.ToUShort(ref i), interfaceDashItem.AlarmType);
            // AlarmMin, AlarmMax and CautionValue close the item record; any field added to this
            // layout also has to grow InterfaceDashItem.SIZE_BYTES, because every caller slices
            // items by that constant.
            interfaceDashItem.AlarmMin = buffer.ToShort(ref i);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref i);
            interfaceDashItem.CautionValue = buffer.ToShort(ref i);
        }

        //--------------------------------------------------------------------
        // Interface Flags
        //--------------------------------------------------------------------
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            // The entries of this array are the bit numbers named in the comments below; it must
            // hold at least 32 entries, and entries 2, 3 and 23 onward are not read.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 32)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            // b receives the two-bit BuzzerMode: entry 1 lands in the low bit and entry 0 in the
            // high bit, so entries 0 = true and 1 = true give 3.
            var b = new byte[1];

            // BuzzerMode (2 bits)
            var ba = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            // Only the low two bits of b[0] are filled, so the value passed on ranges from 0 to 3.
            ba.CopyTo(b, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = Extensions.TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(b[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);

            // WizardExec (bit 4)
            Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];

            // TpsCalExec (bit 5)
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];

            // Demo_EN (bit 6)
            Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];

            // FuelType_Undefined (bit 7)
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];

            // InjFlow_Undefined (bit 8)
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];

            // BackLightMode (3 bits)
            var c = new byte[1];
            // BackLightMode is three bits with entry 9 as the high bit and entry 11 as the low
            // bit; entries 9, 10, 11 = true, false, true give 5.
            var bc = new BitArray(new bool[] { bits.Get(11), bits.Get(10), bits.Get(9) });
            bc.CopyTo(c, 0);
            // The byte ranges from 0 to 7 before TryParseEnum maps it, with the current
            // BackLightMode as the second argument.
            Ajuste.Interface.InterfaceFlags.BackLightMode = Extensions.TryParseEnum<InterfaceFlagsType.BackLightModeEnum>(c[0], Ajuste.Interface.InterfaceFlags.BackLightMode);

            // DayNight_Switch_Inv (bit 12)
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];

            // DashBtn_Switch_Inv (bit 13)
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bits[13];

            // DragGame_Mode (3 bits)
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = Extensions.TryParseEnum<InterfaceFlagsType.DragGameModeEnum>(BitMisc.BitsToInt(new bool[] { bits[16], bits[15], bits[14] }), Ajuste.Interface.InterfaceFlags.DragGame_Mode);

            // Dash_Scr1OnTwoStep (bit 17)
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = bits[17];

            // Dash_MainBar (bit 18)
            Ajuste.Interface.InterfaceFlags.Dash_MainBar = bits[18];

            // Dash_ScrOnRecharge (bit 19)
            Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge = bits[19];

            // Dash_ScrOnRechargeIdx (2 bits)
            Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx = BitMisc.BitsToInt(new bool[] { bits[21], bits[20] });

            // Dash_LockOnCharge (bit 22)
            Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge = bits[22];
        }

        //------------------------------------------------------------------------------------------
        // DashSecondary_1
        //------------------------------------------------------------------------------------------
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                // Each secondary dash block is a plain run of dash items with no header; the item
                // count is DashItems_Secondary_1.Length and each slice is
                // InterfaceDashItem.SIZE_BYTES long, so the buffer is expected to cover the count
                // times that size.
                int i = 0;
                for (int j = 0; j < Ajuste.Interface.DashItems_Secondary_1.Length; j++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[j], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //------------------------------------------------------------------------------------------
        // DashSecondary_2
        //------------------------------------------------------------------------------------------
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int i = 0;
                // Same layout as the first secondary block, decoded into DashItems_Secondary_2
                // with its own cursor.
                for (int j = 0; j < Ajuste.Interface.DashItems_Secondary_2.Length; j++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[j], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //------------------------------------------------------------------------------------------
        // DashSecondary_3
        //------------------------------------------------------------------------------------------
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int i = 0;
                // Same layout again, decoded into DashItems_Secondary_3; the item count comes from
                // that array's length.
                for (int j = 0; j < Ajuste.Interface.DashItems_Secondary_3.Length; j++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[j], buffer.SubArrayFromRefIdx(ref i, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //------------------------------------------------------------------------------------------
        // CanSettingsSetData
        //------------------------------------------------------------------------------------------
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                // Slices are taken back to back from one cursor, so each sub-decoder sees only its
                // own bytes and the order below fixes every offset; the slices before
                // CanOemVehicle add up to 2 + 2 + 128 + 16 + 16 + 16 + 128 = 308 bytes.
                int i = 0;

                // Both flag words are two bytes, matching the 16-bit checks in CanFlags_SetData
                // and CanAlarmFlags_SetData.
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref i, 2));
                // 128 bytes give a 1024-entry BitArray, which CanDataID_EN_SetData copies into
                // CanDataID_EN entry by entry.
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref i, 128));
                // The EGT blocks hold one unsigned short per channel: 16 bytes for the
                // eight-channel blocks, 8 bytes for the four-channel ones.
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
                // The keypad slices are not all the same size: 16 bytes here, then 8, 10 and 16
                // further down.
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref i, 128));
                // CanOemVehicle is read straight from the main buffer rather than from a slice, at
                // offset 308 per the sum above.
                Ajuste.CanConfig.CanOemVehicle = Extensions.TryParseEnum<CanSettings.CanOemVehicleEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanOemVehicle);
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 16));
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 8));
                // After the fourth four-channel EGT slice, the two baud rate codes follow as
                // unsigned shorts.
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref i, 8));

                // Each baud rate goes through TryParseEnum with the current setting as the second
                // argument.
                Ajuste.CanConfig.CAN_A_EV_Baudrate = Extensions.TryParseEnum<CanSettings.CanEvBaudrateEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CAN_A_EV_Baudrate);
                Ajuste.CanConfig.CAN_B_EV_Baudrate = Extensions.TryParseEnum<CanSettings.CanEvBaudrateEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CAN_B_EV_Baudrate);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //------------------------------------------------------------------------------------------
        // CanFlags_SetData
        //------------------------------------------------------------------------------------------
        private void CanFlags_SetData(ByteArray buffer)
        {
            // Two bytes give entries 0 to 15: entries 1 to 7 describe CAN B and 9 to 15 describe
            // CAN A with the same layout shifted by eight; entries 0 and 8 are not read.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            // B
            Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN = bits[1];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = bits[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bits[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bits[4];
            // CAN_B_Mode is three bits with entry 5 high and entry 7 low; entries 5, 6, 7 = false,
            // true, true give 3.
            var b = new byte[1];
            var bits_b = new BitArray(new bool[] { bits.Get(7), bits.Get(6), bits.Get(5) });
            bits_b.CopyTo(b, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = Extensions.TryParseEnum<CanSettings.CanOperationModeEnum>(b[0], Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            // A
            Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN = bits[9];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = bits[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bits[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bits[12];
            // CAN_A_Mode repeats that packing on entries 13 to 15, with entry 13 as the high bit.
            var a = new byte[1];
            var bits_a = new BitArray(new bool[] { bits.Get(15), bits.Get(14), bits.Get(13) });
            bits_a.CopyTo(a, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = Extensions.TryParseEnum<CanSettings.CanOperationModeEnum>(a[0], Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        //------------------------------------------------------------------------------------------
        // CanDataID_EN_SetData
        //------------------------------------------------------------------------------------------
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            // Unlike the flag decoders, this uses the plain BitArray constructor, so entry n is
            // bit n mod 8 of byte n div 8, least significant first; a first byte of 0x01 sets
            // entry 0 and a first byte of 0x80 sets entry 7.
            var bits = new BitArray(buffer.ToArray());

            // Fewer bits than CANDATAID_EN_SIZE are rejected but more are not, and the loop copies
            // every bit, so CanDataID_EN must have at least as many entries as the buffer has
            // bits.
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            for (int i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bits[i];
            }
        }

        //------------------------------------------------------------------------------------------
        // CanGMLan_EN_SetData
        //------------------------------------------------------------------------------------------
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            // CanGMLan_EN uses the same plain least-significant-first mapping as CanDataID_EN; the
            // 128-byte slice yields 1024 entries.
            var bits = new BitArray(buffer.ToArray());

            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            // Every decoded bit is written, so CanGMLan_EN needs at least bits.Count entries.
            for (int i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = bits[i];
            }
        }

        //------------------------------------------------------------------------------------------
        // CanAlarmFlags_SetData
        //------------------------------------------------------------------------------------------
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            // Only entries 0 to 4 are read from the 16-entry array; the rest of the two bytes is
            // ignored.
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bits.Count < 16)
            {
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            }

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];
        }

        //------------------------------------------------------------------------------------------
        // CanEgt8_A_Channels_SetData
        //------------------------------------------------------------------------------------------
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            // Eight channels in a 16-byte slice, one unsigned short each in channel order, each
            // mapped to InSensor.MeasureTypeEnum with the channel's current value as the second
            // argument; the results go to CanEgt_A_Channels.
            var i = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        //------------------------------------------------------------------------------------------
        // CanEgt8_B_Channels_SetData
        //------------------------------------------------------------------------------------------
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            // Same eight-channel layout as the A block, written to CanEgt_B_Channels.
            var i = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        //------------------------------------------------------------------------------------------
        // CanEgt4_A_Channels_SetData
        //------------------------------------------------------------------------------------------
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            // Four channels in an 8-byte slice, one unsigned short each, decoded like the
            // eight-channel blocks into CanEgt4_A_Channels.
            var i = 0;

            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        //------------------------------------------------------------------------------------------
        // CanEgt4_B_Channels_SetData
        //------------------------------------------------------------------------------------------
        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            // Same four-channel layout, written to CanEgt4_B_Channels.
            var i = 0;

            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }

        //------------------------------------------------------------------------------------------
        // CanEgt4_C_Channels_SetData
        //------------------------------------------------------------------------------------------
        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            // Same four-channel layout, written to CanEgt4_C_Channels.
            var i = 0;

            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }

        //------------------------------------------------------------------------------------------
        // CanEgt4_D_Channels_SetData
        //------------------------------------------------------------------------------------------
        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            // Same four-channel layout, written to CanEgt4_D_Channels; this is the last slice
            // before the baud rates in CanSettingsSetData.
            var i = 0;

            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref i), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }
    }
}
