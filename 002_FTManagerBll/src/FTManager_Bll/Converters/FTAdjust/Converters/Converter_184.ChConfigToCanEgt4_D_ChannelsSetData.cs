/*
 * Decodes raw configuration buffers into the settings model: per-sensor channel configuration and
 * linearization tables, the display interface with its dash layouts, and the CAN settings. Each
 * decoder keeps an integer cursor and passes it by ref to the ByteArray readers, so fields are
 * consumed strictly in wire order. Composite blocks are cut into fixed-size slices that are handed
 * to the smaller decoders, which restart their own cursor at 0. Flag words become a BitArray:
 * single bits map to booleans, and multi-bit fields are packed into an integer and mapped to an
 * enum through TryParseEnum, with the current value as its argument. Results go into the InSensor
 * passed in or into the shared Ajuste instance.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {

        /// <summary>
        /// Fills one input sensor's channel configuration from a flag word that must hold at least
        /// 16 bits.
        /// </summary>
        void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Every bit index in this method refers to the array returned by ToReverseBitArray.
            BitArray flags = buffer.ToArray().ToReverseBitArray();
            // Fewer than 16 bits aborts before any field is written. The next line packs flags 1
            // and 0 into a byte. BitArray puts its first element in the least significant bit, so
            // flag 1 is worth 1 and flag 0 is worth 2: flag 0 set and flag 1 clear gives ChMode
            // value 2.
            if (flags.Count < (15 + 1)) throw new InvalidOperationException("Buffer de tamanho inválido.");
            { byte[] val = new byte[1]; new BitArray(new bool[] { flags.Get(1), flags.Get(0) }).CopyTo(val, 0); inSensor.ChConfig.ChMode = ((int)val[0]).TryParseEnum(inSensor.ChConfig.ChMode); }
            // The line after this one decodes ChOffSet the same way from flags 4 and 3, with flag
            // 3 as the high bit, so both set gives 3.
            inSensor.ChConfig.LineaTableEnabled = flags[2];
            { byte[] val = new byte[1]; new BitArray(new bool[] { flags.Get(4), flags.Get(3) }).CopyTo(val, 0); inSensor.ChConfig.ChOffSet = ((int)val[0]).TryParseEnum(inSensor.ChConfig.ChOffSet); }
            // Flags 5 to 10 are independent booleans, each copied as is.
            inSensor.ChConfig.MaxMinEnabled = flags[5];
            inSensor.ChConfig.PercentMode = flags[6];
            inSensor.ChConfig.PuSel = flags[7];
            inSensor.ChConfig.DigitalInverted = flags[8];
            inSensor.ChConfig.DigitalFilter_EN = flags[9];
            inSensor.ChConfig.Calibrated = flags[10];
        }

        /// <summary>
        /// Rebuilds a sensor's linearization table of InSensorLineaTable.IN_SENSOR_SIZE points from
        /// one buffer, using a single cursor across both loops.
        /// </summary>
        void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first leaves exactly IN_SENSOR_SIZE items after the loops, rather than
            // appending them to the old points.
            inSensor.LineaTable.Tabela.Clear();
            int idx = 0;
            List<double> tempList = new List<double>();
            // All the unsigned first values come as one block at the start of the buffer; they are
            // widened to double and held until their partners are read.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++) tempList.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            // The signed second values follow as a second block, and item i pairs the i-th value
            // of each block, so the layout is not interleaved: with a size of 3 the order would be
            // U0 U1 U2 S0 S1 S2.
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                var item = new InSensorLineaItem(tempList[i], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }

        /// <summary>
        /// Decodes the whole interface block, in this order: a 4-byte flag word, scalar settings,
        /// the main dash items, a text unit and the trailing unit settings.
        /// </summary>
        void InterfaceSetData(ByteArray buffer)
        {
            // Any failure is passed on to the caller; settings assigned before the failing read
            // keep their new values.
            try
            {
                // Every read below shares this cursor, so inserting, removing or reordering a read
                // shifts every later field.
                int refIdx = 0;
                // The first 4 bytes are cut off for the flag decoder, which needs at least 32
                // bits.
                this.InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref refIdx);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref refIdx);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref refIdx);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref refIdx);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref refIdx);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref refIdx);
                // Each main dash item gets its own InterfaceDashItem.SIZE_BYTES slice, so this
                // section spans DashItems.Length times that size, and the array length must match
                // what the buffer carries.
                for (var i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                    this.DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref refIdx, InterfaceDashItem.SIZE_BYTES));
                Ajuste.Interface.DemoTime = buffer.ToShort(ref refIdx);
                // The fuel flow unit is a fixed 4-byte text field; NUL characters are removed so
                // padding does not end up in the string.
                Ajuste.Interface.FuelFlowUnit = buffer.SubArrayFromRefIdx(ref refIdx, 4).ToArray().GetString().Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitCapacity = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitPower = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitTorque = buffer.ToShort(ref refIdx);
                Ajuste.Interface.UnitConsumption = buffer.ToShort(ref refIdx);

                Ajuste.Interface.UnitDensity = buffer.ToShort(ref refIdx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Decodes one dash item from its own slice, starting at offset 0 of that slice.
        /// </summary>
        void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int refIdx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref refIdx);
            interfaceDashItem.Column = buffer.ToShort(ref refIdx);
            // Enum fields are read as unsigned 16-bit values and cast to int before mapping; the
            // numeric fields are read as signed 16-bit values.
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(interfaceDashItem.DashItem);
            var componentID = buffer.ToShort(ref refIdx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref refIdx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref refIdx);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref refIdx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref refIdx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref refIdx);
        }

        /// <summary>
        /// Decodes the interface flag word; it needs at least 32 bits, which the 4-byte slice from
        /// InterfaceSetData provides.
        /// </summary>
        void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray flags = buffer.ToArray().ToReverseBitArray();
            // The next line builds BuzzerMode from flags 1 and 0, with flag 0 as the high bit of
            // the two.
            if (flags.Count < (31 + 1)) throw new InvalidOperationException("Buffer de tamanho inválido.");
            { byte[] val = new byte[1]; new BitArray(new bool[] { flags.Get(1), flags.Get(0) }).CopyTo(val, 0); Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)val[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode); }
            Ajuste.Interface.InterfaceFlags.WizardExec = flags[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = flags[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = flags[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = flags[7];
            // The next line builds BackLightMode from flags 11, 10 and 9. Since the first array
            // element lands in bit 0, flag 11 is worth 1, flag 10 is worth 2 and flag 9 is worth
            // 4, so flags 9 and 11 set give 5.
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = flags[8];
            { byte[] val = new byte[1]; new BitArray(new bool[] { flags.Get(11), flags.Get(10), flags.Get(9) }).CopyTo(val, 0); Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)val[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode); }
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = flags[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = flags[13];
            // DragGame_Mode uses BitMisc.BitsToInt over flags 16, 15 and 14, listed highest index
            // first like the byte-packed fields above.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = BitMisc.BitsToInt(new bool[] { flags[16], flags[15], flags[14] }).TryParseEnum(Ajuste.Interface.InterfaceFlags.DragGame_Mode);
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = flags[17];
            Ajuste.Interface.InterfaceFlags.Dash_MainBar = flags[18];
            Ajuste.Interface.InterfaceFlags.Dash_ScrOnRecharge = flags[19];
            // This two-bit value from flags 21 and 20 stays a plain integer and is not mapped to
            // an enum.
            Ajuste.Interface.InterfaceFlags.Dash_ScrOnRechargeIdx = BitMisc.BitsToInt(new bool[] { flags[21], flags[20] });
            Ajuste.Interface.InterfaceFlags.Dash_LockOnCharge = flags[22];

        }

        /// <summary>
        /// Fills the first secondary dash screen; the buffer is only consecutive SIZE_BYTES slices,
        /// one per item, with no header.
        /// </summary>
        void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int refIdx = 0;
                for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    this.DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref refIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same layout as DashSecondary_1_SetData, applied to DashItems_Secondary_2.
        /// </summary>
        void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int refIdx = 0;
                for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    this.DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref refIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same layout as DashSecondary_1_SetData, applied to DashItems_Secondary_3.
        /// </summary>
        void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int refIdx = 0;
                for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    this.DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref refIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Splits the CAN settings block into fixed-size sections in wire order and hands each one
        /// to its decoder; the enum fields between sections are read straight from the shared
        /// cursor.
        /// </summary>
        void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                // Section sizes in order: 2, 2, 128, 16, 16, 16 and 128 bytes, then a ushort
                // vehicle value, then 8, 10, 16, 8, 8, 8 and 8 bytes, then two ushort baud rates.
                int refIdx = 0;
                {
                    this.CanFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                    this.CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 2));
                    // 128 bytes give 1024 enable bits.
                    this.CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 128));
                    // Each eight-channel section is 16 bytes, holding eight 16-bit channel values.
                    this.CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 16));
                    this.CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 16));
                    this.CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 16));
                    this.CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 128));
                    Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);
                    // The keypad sections differ in size: 8, 10 and 16 bytes.
                    this.CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                    this.CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 10));
                    this.CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 16));
                    // Each four-channel section is 8 bytes, holding four 16-bit values.
                    this.CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                    this.CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                    this.CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                    this.CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 8));
                    Ajuste.CanConfig.CAN_A_EV_Baudrate = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CAN_A_EV_Baudrate);
                    Ajuste.CanConfig.CAN_B_EV_Baudrate = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CAN_B_EV_Baudrate);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the two-byte CAN flag word. Bits 1 to 7 describe bus B, and bits 9 to 15
        /// describe bus A with the same layout shifted up by 8.
        /// </summary>
        void CanFlags_SetData(ByteArray buffer)
        {
            BitArray flags = buffer.ToArray().ToReverseBitArray();
            if (flags.Count < (15 + 1)) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.CanConfig.CanFlags.CAN_B_EV_Broadcast_EN = flags[1];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = flags[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = flags[3];
            // The next line packs flags 7, 6 and 5 into CAN_B_Mode with flag 5 as the high bit, so
            // flags 6 and 7 set give 3.
            Ajuste.CanConfig.CanFlags.CAN_B_EN = flags[4];
            { byte[] val = new byte[1]; new BitArray(new bool[] { flags.Get(7), flags.Get(6), flags.Get(5) }).CopyTo(val, 0); Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)val[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode); }
            Ajuste.CanConfig.CanFlags.CAN_A_EV_Broadcast_EN = flags[9];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = flags[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = flags[11];
            // CAN_A_Mode on the next line mirrors CAN_B_Mode eight bits higher, using flags 15, 14
            // and 13.
            Ajuste.CanConfig.CanFlags.CAN_A_EN = flags[12];
            { byte[] val = new byte[1]; new BitArray(new bool[] { flags.Get(15), flags.Get(14), flags.Get(13) }).CopyTo(val, 0); Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)val[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode); }
        }

        /// <summary>
        /// Copies the per-ID enable bits for CAN data IDs.
        /// </summary>
        void CanDataID_EN_SetData(ByteArray buffer)
        {
            // Unlike the flag words, this uses the plain BitArray constructor, so bit i is bit i %
            // 8 of byte i / 8, least significant first: bit 10 is the 0x04 bit of byte 1.
            BitArray flags = new BitArray(buffer.ToArray());
            // A buffer with fewer bits than CanSettings.CANDATAID_EN_SIZE is rejected before
            // anything is copied.
            if (flags.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");
            for (int i = 0; i < flags.Count; i++) { Ajuste.CanConfig.CanDataID_EN[i] = flags[i]; }
        }

        /// <summary>
        /// Same decoding as CanDataID_EN_SetData, written into CanGMLan_EN and checked against the
        /// same CANDATAID_EN_SIZE constant.
        /// </summary>
        void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray flags = new BitArray(buffer.ToArray());
            if (flags.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");
            for (int i = 0; i < flags.Count; i++) { Ajuste.CanConfig.CanGMLan_EN[i] = flags[i]; }
        }

        /// <summary>
        /// Decodes the CAN alarm flag word; it requires 16 bits, and flags 0 to 4 map to the five
        /// alarm settings.
        /// </summary>
        void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray flags = buffer.ToArray().ToReverseBitArray();
            if (flags.Count < (15 + 1)) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = flags[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = flags[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = flags[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = flags[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = flags[4];
        }

        /// <summary>
        /// Each channel is an unsigned 16-bit value mapped to the channel's enum. refIdx starts at
        /// 0 because the caller passes a slice, not the whole block.
        /// </summary>
        void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            int refIdx = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same decoding as the A channels, written into CanEgt_B_Channels.
        /// </summary>
        void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            int refIdx = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Four-channel variant that reads four 16-bit values from its 8-byte slice.
        /// </summary>
        void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            int refIdx = 0;
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        /// <summary>
        /// Same as the four-channel A decoder, written into CanEgt4_B_Channels.
        /// </summary>
        void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            int refIdx = 0;
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }

        /// <summary>
        /// Same as the four-channel A decoder, written into CanEgt4_C_Channels.
        /// </summary>
        void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            int refIdx = 0;
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }
        /// <summary>
        /// Same as the four-channel A decoder, written into CanEgt4_D_Channels; it reads the last
        /// section before the two baud rates.
        /// </summary>
        void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            int refIdx = 0;
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }
    }
}
