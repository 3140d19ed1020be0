/*
 * Decodes binary configuration blocks into the settings model. Sensor channel configuration and
 * linearization tables go into the InSensor passed in; display interface, dashboard layouts, CAN
 * bus settings and sensor flags go into the shared Ajuste object. The block-level methods walk
 * their buffer with one running offset, cut fixed-size slices from it and hand each slice to a
 * smaller decoder, so the order of the reads is the byte layout and moving any read shifts every
 * later field. The bit-field decoders build a bit array with ToReverseBitArray, reject buffers
 * that are too short, copy single bits into booleans and combine adjacent bits into enum values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.Interface.InterfaceFlagsType;
using static FTManager_Bll.FTAdjust.Interface.InterfaceDashItem;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using static FTManager_Bll.FTAdjust.CAN.CanSettings;
using static FTManager_Bll.FTAdjust.CAN.CanSettings.CanOemVehicleEnum;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_158 : IConverter
    {
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            // ToReverseBitArray gives the bit indexes used below; every index in this method
            // refers to that array, not to raw byte bit positions.
            var bits = buffer.ToArray().ToReverseBitArray();
            // Two bytes give 16 bits. Indexes 0 to 10 are read, and 11 to 15 are not mapped to any
            // property.
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var tmpChMode = new byte[1];
            // A BitArray copied into a byte puts index 0 in the least significant bit, so bits[1]
            // becomes weight 1 and bits[0] becomes weight 2. For example, bits[0]=true and
            // bits[1]=false give the value 2.
            var bitsChModeMode = new BitArray(new[] { bits.Get(1), bits.Get(0) });
            bitsChModeMode.CopyTo(tmpChMode, 0);
            // The property's current value is passed as the second argument of TryParseEnum
            // together with the decoded number.
            inSensor.ChConfig.ChMode = ((int)tmpChMode[0]).TryParseEnum(inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = bits[2];

            var tmpChOffset = new byte[1];
            // Same two-bit assembly as ChMode: bits[4] is weight 1 and bits[3] is weight 2, so
            // bits 3 and 4 both set give 3.
            var bitsLineaTableOffsetEnable = new BitArray(new[] { bits.Get(4), bits.Get(3) });
            bitsLineaTableOffsetEnable.CopyTo(tmpChOffset, 0);
            inSensor.ChConfig.ChOffSet = ((int)tmpChOffset[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);


            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];
        }

        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first means a repeated decode replaces the table instead of appending a
            // second copy of it.
            inSensor.LineaTable.Tabela.Clear();
            int offset = 0;

            // The buffer holds all IN_SENSOR_SIZE unsigned voltages first and all signed values
            // after them, so the voltages must be collected before any item can be built.
            var voltsList = new List<double>();
            for (int vi = 0; vi < InSensorLineaTable.IN_SENSOR_SIZE; vi++)
            {
                // Each ToUShort call reads the next unsigned 16-bit value and advances offset
                // through the ref parameter, which the second loop then continues from.
                voltsList.Add(Convert.ToDouble(buffer.ToUShort(ref offset)));
            }

            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Pairs voltage i from the first block with the i-th signed value from the second
                // block. The value reads start right after the last voltage.
                var item = new InSensorLineaItem(voltsList[i], buffer.ToShort(ref offset));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }

        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                // One offset is shared by every read below. Each call consumes its field and moves
                // the offset, so the statement order must match the byte layout exactly.
                int offset = 0;

                // The first 4 bytes are the interface flag word. InterfaceFlags_SetData needs 32
                // bits, so a shorter slice throws there.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));

                // Ten consecutive signed 16-bit settings follow the flag word, in this fixed
                // order.
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref offset);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref offset);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref offset);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref offset);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref offset);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref offset);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref offset);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref offset);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref offset);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref offset);

                // Each dashboard item takes a slice of InterfaceDashItem.SIZE_BYTES. The number of
                // slices read equals the length of the existing DashItems array, so that array's
                // size decides how far the offset moves.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref offset, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref offset);
                // A fixed 4-byte text field. Embedded NUL characters are removed, so shorter texts
                // padded with zeros come out without padding.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref offset, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref offset);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref offset);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            // The offset is local to the slice, so every item decodes from byte 0 of its own
            // SIZE_BYTES block.
            var offset = 0;

            interfaceDashItem.Row = buffer.ToShort(ref offset);
            interfaceDashItem.Column = buffer.ToShort(ref offset);
            // Enum fields are read as unsigned 16-bit numbers and widened to int before
            // TryParseEnum, which receives the property's current value as its second argument.
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref offset)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref offset)).TryParseEnum(interfaceDashItem.DashItem);
            // Reading this field moves the offset past its two bytes, which keeps ExibMin and the
            // fields after it at their correct positions.
            var decimalType = buffer.ToShort(ref offset);
            interfaceDashItem.ExibMin = buffer.ToShort(ref offset);
            interfaceDashItem.ExibMax = buffer.ToShort(ref offset);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref offset)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref offset);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref offset);
            interfaceDashItem.CautionValue = buffer.ToShort(ref offset);
        }

        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            // The indexes below refer to the array produced by ToReverseBitArray from the 4-byte
            // flag slice.
            var bits = buffer.ToArray().ToReverseBitArray();
            // A 32-bit word is required. Only indexes 0, 1, 4 to 17 are read, and 2, 3 and 18 to
            // 31 are not mapped.
            if (bits.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var tmpBuzzMode = new byte[1];
            // bits[1] becomes weight 1 and bits[0] weight 2 in the copied byte, so the buzzer mode
            // ranges from 0 to 3.
            var bitsBuzzMode = new BitArray(new[] { bits.Get(1), bits.Get(0) });
            bitsBuzzMode.CopyTo(tmpBuzzMode, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)tmpBuzzMode[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];

            var tmpBackLightMode = new byte[1];
            // Three bits become one byte: bits[11] is weight 1, bits[10] weight 2 and bits[9]
            // weight 4. For example, only bits[9] set gives 4, and all three set give 7.
            var bitsBackLightMode = new BitArray(new[] { bits.Get(11), bits.Get(10), bits.Get(9) });
            bitsBackLightMode.CopyTo(tmpBackLightMode, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)tmpBackLightMode[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bits[13];
            // This three-bit field is combined by BitMisc.BitsToInt instead of the BitArray copy
            // used above. The array passes bits[16], bits[15] and bits[14] in that order.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = BitMisc.BitsToInt(
                new[] { bits[16], bits[15], bits[14] }).TryParseEnum(Ajuste.Interface.InterfaceFlags.DragGame_Mode);
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = bits[17];
        }

        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;

                // Secondary screen 1 is a run of SIZE_BYTES item blocks with no header, one block
                // per element of DashItems_Secondary_1.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i],
                        buffer.SubArrayFromRefIdx(ref offset, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;

                // Same layout as secondary screen 1, filling DashItems_Secondary_2 from
                // consecutive SIZE_BYTES slices.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i],
                        buffer.SubArrayFromRefIdx(ref offset, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;

                // Same layout again for DashItems_Secondary_3. The number of blocks read follows
                // that array's length.
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i],
                        buffer.SubArrayFromRefIdx(ref offset, InterfaceDashItem.SIZE_BYTES));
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
                // The slice sizes below add up to 344 bytes: 2+2+128+16+16+16+128+2+8+10+16. Each
                // channel group uses 2 bytes per channel, so 16 bytes hold 8 channels, 10 bytes
                // hold 5 and 8 bytes hold 4.
                int offset = 0;
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                // 128 bytes give 1024 enable bits. The length check against
                // CanSettings.CANDATAID_EN_SIZE happens inside the callee.
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref offset, 128));

                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset,16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 16));

                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref offset, 128));

                // The vehicle selection sits between the GMLan block and the 4-, 5- and 8M-channel
                // keypad blocks. Because of this, those three keypad groups are not contiguous
                // with the 8-channel keypad group read earlier.
                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);


                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 16));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void CanFlags_SetData(ByteArray buffer)
        {
            // Indexes come from ToReverseBitArray. Of the 16 bits, indexes 0, 1, 8 and 9 are not
            // read.
            var bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = bits[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bits[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bits[4];

            var tmpCan_B_Mode = new byte[1];
            // bits[7] becomes weight 1, bits[6] weight 2 and bits[5] weight 4. For example,
            // bits[5] and bits[7] set give 5.
            var bitsCan_B_Mode = new BitArray(new[] { bits.Get(7), bits.Get(6), bits.Get(5) });
            bitsCan_B_Mode.CopyTo(tmpCan_B_Mode, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)tmpCan_B_Mode[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = bits[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bits[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bits[12];

            var tmpCan_A_Mode = new byte[1];
            // Same three-bit pattern for bus A one byte higher: bits[15] is weight 1, bits[14]
            // weight 2 and bits[13] weight 4.
            var bitsCan_A_Mode = new BitArray(new[] { bits.Get(15), bits.Get(14), bits.Get(13) });
            bitsCan_A_Mode.CopyTo(tmpCan_A_Mode, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)tmpCan_A_Mode[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            // Unlike the flag decoders, this uses the BitArray byte constructor directly: index 0
            // is the least significant bit of byte 0, and index 8 is the least significant bit of
            // byte 1.
            var bits = new BitArray(buffer.ToArray());

            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop runs over every decoded bit, not over CANDATAID_EN_SIZE. CanDataID_EN must
            // therefore have at least as many entries as the slice has bits, which is 1024 for the
            // 128-byte slice.
            for(int i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bits[i];
            }
        }

        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            // Same direct byte-to-bit mapping as CanDataID_EN_SetData, with index 0 the least
            // significant bit of the first byte.
            var bits = new BitArray(buffer.ToArray());

            // The minimum length for this block is taken from the same CANDATAID_EN_SIZE constant
            // used for the data ID enables.
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Every decoded bit is written, so CanGMLan_EN needs at least bits.Count entries.
            for (int i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = bits[i];
            }
        }

        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            // Only indexes 0 to 4 of the 16 reversed bits are mapped to alarm flags.
            var bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];
        }

        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            // Reads eight consecutive unsigned 16-bit channel selections from the 16-byte slice,
            // Channel_1 first.
            var offset = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);

        }

        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            // Same eight-channel layout as bank A, applied to CanEgt_B_Channels.
            var offset = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);

        }

        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            // Eight unsigned 16-bit values fill the slice, and each one is converted to its
            // channel's enum through TryParseEnum.
            var offset = 0;

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);

        }

        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            // Same 16-byte, eight-channel layout, read from the last slice of the CAN block.
            var offset = 0;

            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);

        }

        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            // Five channels at two bytes each exactly fill the 10-byte slice passed in by
            // CanSettingsSetData.
            var offset = 0;

            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);

        }

        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            // Four channels at two bytes each exactly fill the 8-byte slice.
            var offset = 0;

            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                // The sensor block is two 2-byte flag words: lambda flags first, then EGT flags.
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
            // Of the 16 bits from ToReverseBitArray, only indexes 0 to 2 are mapped to lambda
            // sensor placement flags.
            var bits = buffer.ToArray().ToReverseBitArray();
            if (bits.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bits[0];

            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bits[1];

            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bits[2];
        }
    }
}
