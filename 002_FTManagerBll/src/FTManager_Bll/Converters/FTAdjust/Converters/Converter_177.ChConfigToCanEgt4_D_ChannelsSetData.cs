/*
 * Decodes binary blocks of a stored configuration into the in-memory settings: one input sensor's
 * channel flags and linearisation table, the interface and dash screens in Ajuste.Interface, and
 * the CAN settings in Ajuste.CanConfig. Each top-level method keeps a local idx cursor that every
 * ByteArray read takes by ref, so fields are consumed strictly in the order written and each
 * helper gets its own sub-slice starting at zero. Flag words go through BitMisc.ToReverseBitArray,
 * and multi-bit fields are rebuilt by copying chosen bits into a small BitArray and then into a
 * byte. Enum values are parsed with Extensions.TryParseEnum, which is also passed the property's
 * current value.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Converter para formato INI em bytes referente a versão firmware 177 do FTManager.exe
    /// </summary>
    public partial class Converter_177 : IConverter
    {

        /// <summary>
        /// Expects a two-byte slice holding the channel's flag word; bits 0 to 10 of the reordered
        /// array are mapped onto ChConfig.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The size check runs before any assignment, so a slice shorter than 16 bits throws
            // and leaves inSensor.ChConfig untouched.
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] cur = new byte[1];

            // BitArray.CopyTo puts element 0 into the least significant bit, so listing bit 1
            // before bit 0 makes bit 0 the high bit: bit 0 set with bit 1 clear gives ChMode value
            // 2, and both set give 3.
            BitArray curBitArray = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            curBitArray.CopyTo(cur, 0);
            inSensor.ChConfig.ChMode = Extensions.TryParseEnum<ChConfigFlagsType.ChModeEnum>(cur[0], inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = bitArray[2];

            cur = new byte[1];
            // Same two-bit scheme for bits 3 and 4, with bit 3 as the high bit: bit 3 set and bit
            // 4 clear give ChOffSet value 2.
            curBitArray = new BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3) });
            curBitArray.CopyTo(cur, 0);
            inSensor.ChConfig.ChOffSet = Extensions.TryParseEnum<ChConfigFlagsType.ChOffSetEnum>(cur[0], inSensor.ChConfig.ChOffSet);

            // The remaining single flags take one bit each, at indexes 5 to 10 of the reordered
            // array.
            inSensor.ChConfig.MaxMinEnabled = bitArray[5];
            inSensor.ChConfig.PercentMode = bitArray[6];
            inSensor.ChConfig.PuSel = bitArray[7];
            inSensor.ChConfig.DigitalInverted = bitArray[8];
            inSensor.ChConfig.DigitalFilter_EN = bitArray[9];
            inSensor.ChConfig.Calibrated = bitArray[10];
        }

        /// <summary>
        /// Clearing first means the table ends with IN_SENSOR_SIZE entries from this buffer instead
        /// of adding them after older ones.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            inSensor.LineaTable.Tabela.Clear();

            int idx = 0;

            List<double> Ci = new List<double>();

            // The layout is not interleaved: all IN_SENSOR_SIZE unsigned values come first, then
            // all signed values, so after this loop the cursor sits at the start of the second
            // block.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                Ci.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }

            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Entry i pairs the i-th unsigned value with the i-th signed value, so both halves
                // must have the same count; the second value is read as a signed short and may be
                // negative.
                InSensorLineaItem item = new InSensorLineaItem(Ci[i], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }

        /// <summary>
        /// Reads the main interface block in a fixed sequence: a 4-byte flag slice, ten shorts, one
        /// slice per DashItems element, demo time, a 4-byte unit text and seven more unit shorts.
        /// Changing the order or any size shifts every later field.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                // The flag word goes over as its own 4-byte slice; InterfaceFlags_SetData requires
                // at least 32 bits, so this length must stay 4.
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

                // The item count comes from the DashItems array length, so the buffer must hold
                // DashItems.Length × InterfaceDashItem.SIZE_BYTES bytes from this point, item k
                // starting k × SIZE_BYTES bytes further on.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                // The 4-byte field is decoded by Strings.GetString and every NUL character
                // removed, so a shorter text padded with zero bytes comes back as just the text.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitCapacity = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitPower = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitTorque = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitConsumption = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitDensity = buffer.ToShort(ref idx);
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Reads one dash item from its own slice, starting at zero: row, column, component type,
        /// item kind, one stepped-over short, display range, alarm type, alarm range and caution
        /// value. Enum fields are read as unsigned shorts and numeric fields as signed shorts.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;

            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            interfaceDashItem.ComponentType = Extensions.TryParseEnum<InterfaceDashItem.ComponentTypeEnum>(buffer.ToUShort(ref idx), interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = Extensions.TryParseEnum<InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref idx), interfaceDashItem.DashItem);

            // Unused2
            #pragma warning disable IDE0059 // Remove unnecessary value assignment
            int Unused2 = buffer.ToShort(ref idx);
            #pragma warning restore IDE0059 // Remove unnecessary value assignment

            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmType = Extensions.TryParseEnum<InterfaceDashItem.AlarmTypeEnum>(buffer.ToUShort(ref idx), interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// Requires 32 bits from the 4-byte slice; as in ChConfig_SetData, the check throws before
        /// any flag is assigned.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] cur = new byte[1];

            // Bit 0 becomes the high bit and bit 1 the low one, so bit 0 set alone gives
            // BuzzerMode value 2.
            BitArray curBitArray = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            curBitArray.CopyTo(cur, 0);

			Ajuste.Interface.InterfaceFlags.BuzzerMode = Extensions.TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>((int)cur[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);
            Ajuste.Interface.InterfaceFlags.WizardExec = bitArray[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bitArray[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bitArray[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bitArray[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bitArray[8];

            cur = new byte[1];
            // Three bits listed from 11 down to 9, so bit 11 is worth 1, bit 10 worth 2 and bit 9
            // worth 4: bits 9 and 11 set give BackLightMode value 5.
            curBitArray = new BitArray(new bool[] { bitArray.Get(11), bitArray.Get(10), bitArray.Get(9) });
            curBitArray.CopyTo(cur, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = Extensions.TryParseEnum<InterfaceFlagsType.BackLightModeEnum>(cur[0], Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bitArray[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bitArray[13];
            // Bits 14 to 16 are passed to BitMisc.BitsToInt in the same descending-index order
            // used for the byte-built fields above.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = Extensions.TryParseEnum<InterfaceFlagsType.DragGameModeEnum>(BitMisc.BitsToInt(new bool[] { bitArray[16], bitArray[15], bitArray[14] }), Ajuste.Interface.InterfaceFlags.DragGame_Mode);
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = bitArray[17];
            Ajuste.Interface.InterfaceFlags.Dash_MainBar = bitArray[18];
            Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge = bitArray[19];
            // A two-bit index taken from bits 20 and 21, again listed with the higher index first.
            Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx = BitMisc.BitsToInt(new bool[] { bitArray[21], bitArray[20] });
            Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge = bitArray[22];
        }

        /// <summary>
        /// Fills the first secondary screen's items in array order from consecutive SIZE_BYTES
        /// slices, so the buffer must hold at least DashItems_Secondary_1.Length × SIZE_BYTES
        /// bytes.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Same layout as the first secondary screen, applied to DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Same layout again, applied to DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Slices are consumed back to back: 2 + 2 + 128 + 16 + 16 + 16 + 128 = 308 bytes come
        /// before the vehicle enum, and the seven slices after it add 8 + 10 + 16 + 8 + 8 + 8 + 8 =
        /// 66 bytes. Inserting or resizing any slice moves every later field.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                // 128 bytes give 1024 enable bits; CanDataID_EN_SetData only requires
                // CANDATAID_EN_SIZE bits.
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));

                // Read as a bare unsigned short between the GMLan bit map and the keypad channel
                // slices, not as its own slice.
                Ajuste.CanConfig.CanOemVehicle = Extensions.TryParseEnum<CanSettings.CanOemVehicleEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanOemVehicle);

                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));

                // The two baud rates are the last fields; with the sizes above they follow 308 + 2
                // + 66 = 376 bytes of earlier data.
                Ajuste.CanConfig.CAN_A_EV_Baudrate = Extensions.TryParseEnum<CanSettings.CanEvBaudrateEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CAN_A_EV_Baudrate);
                Ajuste.CanConfig.CAN_B_EV_Baudrate = Extensions.TryParseEnum<CanSettings.CanEvBaudrateEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CAN_B_EV_Baudrate);

            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// The two-byte word splits into mirrored halves: CAN B uses bits 1 to 7 and CAN A the same
        /// layout eight bits higher, bits 9 to 15.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN = bitArray[1];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = bitArray[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bitArray[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bitArray[4];

            byte[] cur = new byte[1];

            // Mode bits listed from 7 down to 5, so bit 7 is worth 1, bit 6 worth 2 and bit 5
            // worth 4: only bit 6 set gives CAN_B_Mode value 2.
            BitArray curBitArray = new BitArray(new bool[] { bitArray.Get(7), bitArray.Get(6), bitArray.Get(5) });
            curBitArray.CopyTo(cur, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = Extensions.TryParseEnum<CanSettings.CanOperationModeEnum>(cur[0], Ajuste.CanConfig.CanFlags.CAN_B_Mode);

			Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN = bitArray[9];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = bitArray[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bitArray[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bitArray[12];

            cur = new byte[1];
            // Same three-bit scheme eight bits higher: bit 15 is worth 1, bit 14 worth 2 and bit
            // 13 worth 4.
            curBitArray = new BitArray(new bool[] { bitArray.Get(15), bitArray.Get(14), bitArray.Get(13) });
            curBitArray.CopyTo(cur, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = Extensions.TryParseEnum<CanSettings.CanOperationModeEnum>(cur[0], Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Unlike the flag words, the raw bytes go straight into BitArray, so entry i is bit i % 8
        /// of byte i / 8 counted from the least significant bit: a first byte of 0x05 sets entries
        /// 0 and 2. The loop covers every bit of the slice, not just CANDATAID_EN_SIZE.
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
        /// Same decoding as CanDataID_EN_SetData, writing into CanGMLan_EN and checked against the
        /// same CANDATAID_EN_SIZE minimum.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray bitArray = new BitArray(buffer.ToArray());

            if (bitArray.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < bitArray.Count; i++)
                Ajuste.CanConfig.CanGMLan_EN[i] = bitArray[i];
        }

        /// <summary>
        /// Only bits 0 to 4 of the two-byte word are mapped, one alarm flag each.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bitArray[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bitArray[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bitArray[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bitArray[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bitArray[4];
        }

        /// <summary>
        /// Eight channel assignments fill the 16-byte slice, two bytes each in channel order, every
        /// value parsed as InSensor.MeasureTypeEnum and stored in CanEgt_A_Channels.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same eight-channel layout for the second group, stored in CanEgt_B_Channels.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Four channels from an 8-byte slice, two bytes each in channel order, parsed as
        /// InSensor.MeasureTypeEnum.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-channel layout, stored in CanEgt4_B_Channels.
        /// </summary>
        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-channel layout, stored in CanEgt4_C_Channels.
        /// </summary>
        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-channel layout, stored in CanEgt4_D_Channels; this is the last slice before
        /// the baud rates in CanSettingsSetData.
        /// </summary>
        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }
    }
}
