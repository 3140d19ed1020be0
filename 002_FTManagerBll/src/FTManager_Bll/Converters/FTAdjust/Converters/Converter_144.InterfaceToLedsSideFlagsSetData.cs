/*
 * Decodes raw configuration byte blocks into the settings object held in Ajuste, one block each
 * for interface, dashboard pages, CAN, sensors, datalogger and LED settings. Each top-level method
 * keeps a local counter passed by reference, so every read carries on from where the previous one
 * stopped. Fixed-size slices are then handed to helper methods that unpack packed flag words or
 * repeated records. Because the fields are read strictly in sequence, their order and byte widths
 * must match the block layout exactly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_144 : IConverter
    {
        #region Properties

        #endregion

        #region Secondary Converters

        #region Interface

        /// <summary>
        /// Reads the interface block in a fixed order: 4 flag bytes, ten 2-byte values, one
        /// fixed-size record per entry of DashItems, then DemoTime, a 4-byte unit text and
        /// Dash_Qtty. The record count comes from the current length of DashItems, so that array
        /// must already be sized before this runs.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int counter = 0;
                // The flag word is cut out as its own 4-byte slice, so the helper indexes bits
                // from zero while counter here moves past all four bytes.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref counter, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref counter);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref counter);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref counter);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref counter);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref counter);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref counter);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref counter);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref counter);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref counter);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref counter);
                // Each dash item gets a slice of exactly InterfaceDashItem.SIZE_BYTES bytes, so
                // the records stay aligned however many fields DashItem_SetData reads from each
                // one.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(this.Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref counter, InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime = buffer.ToShort(ref counter);
                // The 4 bytes are turned into text and every null character is stripped, so a
                // shorter unit name padded with zeros ends up without trailing nulls.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref counter, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref counter);
            }
            catch (Exception ex)
            {
                // An exception from any read reaches the caller, and fields assigned before the
                // failure keep their new values.
                throw ex;
            }
        }

        /// <summary>
        /// Fills an existing dash item in place from one record made of eleven 2-byte values:
        /// position, component and item type, a measure word, display range, alarm type and range,
        /// and a caution value. The three type fields are read unsigned and cast to int before
        /// TryParseEnum, which also receives the property's current value.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int counter = 0;
            interfaceDashItem.Row = buffer.ToShort(ref counter);
            interfaceDashItem.Column = buffer.ToShort(ref counter);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref counter)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref counter)).TryParseEnum(interfaceDashItem.DashItem);
            // This word is read only so that counter moves past it to the display range.
            short measureType = buffer.ToShort(ref counter);
            interfaceDashItem.ExibMin = buffer.ToShort(ref counter);
            interfaceDashItem.ExibMax = buffer.ToShort(ref counter);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref counter)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref counter);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref counter);
            interfaceDashItem.CautionValue = buffer.ToShort(ref counter);
        }

        /// <summary>
        /// Unpacks the 32-bit interface flag word into single booleans and into small multi-bit
        /// fields. A slice that gives fewer than 32 bits is rejected before any property is
        /// written.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 0-1: BuzzerMode
            byte[] comboArray = new byte[1];
            // BitArray.CopyTo puts element 0 in the least significant bit, so listing bit 1 before
            // bit 0 makes bit 0 the high bit. For example bit 0 set and bit 1 clear gives 2, and
            // both set gives 3.
            BitArray comboBits = new BitArray(new bool[] { bitArray[1], bitArray[0] });

            comboBits.CopyTo(comboArray, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)comboArray[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            // 4: WizardExec
            // 5: TpsCalExec
            // 6: Demo_EN
            // 7: FuelType_Undefined
            // 8: InjFlow_Undefined
            Ajuste.Interface.InterfaceFlags.WizardExec = bitArray[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bitArray[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bitArray[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bitArray[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bitArray[8];

            // 9-11: BackLightMode
            comboArray = new byte[1];
            // The three bits are listed in reverse, so bit 9 is the high bit: bit 9 = 1, bit 10 =
            // 0, bit 11 = 1 gives 4 + 0 + 1 = 5.
            comboBits = new BitArray(new bool[] { bitArray[11], bitArray[10], bitArray[9] });

            comboBits.CopyTo(comboArray, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)comboArray[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);

            // 12: DayNight_Switch_Inv
            // 13: DashBtn_Switch_Inv
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bitArray[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bitArray[13];
        }

        /// <summary>
        /// Refills the first secondary dash page. The buffer holds back-to-back records of
        /// InterfaceDashItem.SIZE_BYTES bytes, one for each existing entry of
        /// DashItems_Secondary_1.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int counter = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++) DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref counter, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as the first secondary page, but the records fill DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int counter = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++) DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref counter, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same record layout again, this time written into DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int counter = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++) DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref counter, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region CanSettings

        /// <summary>
        /// The CAN block takes 2 + 2 + 128 + 16 + 16 + 16 + 128 = 308 bytes, read in this order:
        /// general flags, alarm flags, data-ID enable bits, two EGT channel tables, keypad channels
        /// and GMLan enable bits.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int counter = 0;
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref counter, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref counter, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref counter, 128));
                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref counter, 16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref counter, 16));
                CanKeyPadChannels_SetData(buffer.SubArrayFromRefIdx(ref counter, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref counter, 128));

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the 16-bit CAN flag word. Bits 3 to 7 describe CAN B and bits 11 to 15 describe
        /// CAN A, and each group ends in a 3-bit mode field.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 3: CAN_B_Broadcast_EN
            // 4: CAN_B_EN
            // 5-7: CAN_B_Mode
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bitArray[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bitArray[4];

            byte[] comboArray = new byte[1];
            // Bit 5 becomes the high bit of the mode: bits 5, 6 and 7 set to 1, 1 and 0 give 4 + 2
            // + 0 = 6.
            BitArray comboBits = new BitArray(new bool[] { bitArray[7], bitArray[6], bitArray[5] });

            comboBits.CopyTo(comboArray, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)comboArray[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            // 11: CAN_A_Broadcast_EN
            // 12: CAN_A_EN
            // 13-15: CAN_A_Mode
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bitArray[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bitArray[12];

            comboArray = new byte[1];
            // The CAN A mode is packed the same way, with bit 13 as the high bit and bit 15 as the
            // low bit.
            comboBits = new BitArray(new bool[] { bitArray[15], bitArray[14], bitArray[13] });

            comboBits.CopyTo(comboArray, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)comboArray[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Unlike the flag words, this uses the plain BitArray(byte[]) constructor, which orders
        /// bits from the least significant bit of byte 0 upward, so bit 9 is bit 1 of the second
        /// byte. With 128 bytes this gives 1024 bits.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray bitArray = new BitArray(buffer.ToArray());
            if (bitArray.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop runs over every bit in the buffer, not just CANDATAID_EN_SIZE bits, so
            // CanDataID_EN must have at least as many entries as the buffer has bits.
            for (int i = 0; i < bitArray.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bitArray[i];
            }
        }

        /// <summary>
        /// Decodes the GMLan enable bitmap with the same bit order and length check as the data-ID
        /// bitmap. Every bit of the buffer is written into CanGMLan_EN, so that array must be at
        /// least as long.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray bitArray = new BitArray(buffer.ToArray());
            if (bitArray.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < bitArray.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = bitArray[i];
            }
        }

        /// <summary>
        /// The alarm word is 16 bits, but only bits 0 to 4 are read, one boolean for each CAN
        /// device alarm.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 0: BoostController2
            // 1: GearController
            // 2: KnockMeter
            // 3: AlcoholO2
            // 4: WBO2
            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bitArray[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bitArray[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bitArray[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bitArray[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bitArray[4];
        }

        /// <summary>
        /// The 16-byte slice is eight unsigned 2-byte codes, read in order into EGT A channels 1
        /// through 8.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            int counter = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same layout as EGT A: eight 2-byte codes, assigned to the EGT B channels in order.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int counter = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Eight 2-byte codes from a 16-byte slice, assigned in order to the eight keypad channels.
        /// </summary>
        private void CanKeyPadChannels_SetData(ByteArray buffer)
        {
            int counter = 0;

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        #endregion

        #region Sensors

        /// <summary>
        /// The sensor block is two 2-byte flag words, first lambda and then EGT.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int counter = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref counter, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref counter, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only bits 0 to 2 of the 16-bit lambda word are read, giving the cylinder, side and
        /// exhaust sensor switches.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 0: Cyl_Sensors
            // 1: Side_Sensors
            // 2: Exaust_Sensor
            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bitArray[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bitArray[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bitArray[2];

            // 3-7: Reservado
            // 8-15: Reservado
        }

        /// <summary>
        /// Same bit positions as the lambda word, but the values go into the EGT sensor flags.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 0: Cyl_Sensors
            // 1: Side_Sensors
            // 2: Exaust_Sensor
            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bitArray[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bitArray[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bitArray[2];

            // 3-7: Reservado
            // 8-15: Reservado
        }

        #endregion

        #region Datalogger

        /// <summary>
        /// The datalogger block has a fixed 14-byte header (flags, RPM start, sample rate, speed
        /// start, timeout, a spare word and the channel count) followed by ChannelCount records of
        /// 4 bytes each.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int counter = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref counter, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref counter);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref counter)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref counter);
                // The raw value is in hundredths, so a stored 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref counter) * 0.01;
                // This word is read only so that counter moves on to the channel count.
                int reserved = buffer.ToUShort(ref counter);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref counter);
                // The list is cleared first, so loading a block again replaces the channels
                // instead of adding to the old ones.
                Ajuste.Datalogger.Channels.Clear();
                // The loop bound comes from the count just read, so a count of 0 leaves the list
                // empty and the whole block is 14 bytes long.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem dataloggerChannelItem = new DataloggerChannelItem();
                    dataloggerChannelItem.ChannelID = ((int)buffer.ToUShort(ref counter)).TryParseEnum(dataloggerChannelItem.ChannelID);
                    dataloggerChannelItem.ChannelDivClock = buffer.ToUShort(ref counter);
                    Ajuste.Datalogger.Channels.Add(dataloggerChannelItem);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unpacks the 16-bit datalogger flag word. Bits 0 to 3 and 7 to 8 are booleans, bit 4
        /// picks the start reference, and bits 5 to 6 hold a 2-bit start mode.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 0: Enable
            // 1: Auto_Start
            // 2: Dash_Button
            // 3: Auto_Finish
            // 4: Auto_Reference
            Ajuste.Datalogger.DataloggerFlags.Enabled = bitArray[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitArray[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitArray[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitArray[3];

            // The bit is turned directly into enum value 0 or 1, without TryParseEnum.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = (DataloggerFlagsType.DataloggerStartRefEnum)(bitArray[4] ? 1 : 0);

            //1[05:06]: StartMode
            byte[] comboArray = new byte[1];
            // Bit 5 is the high bit: bit 5 clear and bit 6 set give start mode 1.
            BitArray comboBits = new BitArray(new bool[] { bitArray[6], bitArray[5] });

            comboBits.CopyTo(comboArray, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)comboArray[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
            Ajuste.Datalogger.DataloggerFlags.ExportMap_EN = bitArray[7];
            Ajuste.Datalogger.DataloggerFlags.SwitchInv = bitArray[8];

            // 9        : Reservado
            // 10-15    : Reservado
        }

        /// <summary>
        /// Rebuilds the FTManager channel list from a 2-byte count followed by 13-byte records: a
        /// 2-byte channel ID, a flag byte, six single bytes, and 2-byte minimum and maximum values.
        /// </summary>
        private void DataloggerFTManagerSettingsSetData(ByteArray buffer)
        {
            Ajuste.Datalogger.FTManagerChannels = new List<FTManagerChannelConfig>();
            int counter = 0;
            int totalChannels = buffer.ToUShort(ref counter);
            // The count is capped at FTMANAGER_SETTINGS_CAPACITY_V1, so any records after the cap
            // are not read.
            if (totalChannels > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1) totalChannels = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1;
            for (int i = 0; i < totalChannels; i++)
            {
                FTManagerChannelConfig ftManagerChannelConfig = new FTManagerChannelConfig();
                ftManagerChannelConfig.ChannelID = ((int)buffer.ToUShort(ref counter)).TryParseEnum(ftManagerChannelConfig.ChannelID);

                // Only one byte is sliced here, so bits 0 to 5 all come from that byte.
                BitArray bitArray = buffer.SubArrayFromRefIdx(ref counter, 1).ToArray().ToReverseBitArray();
                ftManagerChannelConfig.Enable = bitArray[0];
                ftManagerChannelConfig.Visible = bitArray[1];
                ftManagerChannelConfig.FixScale = bitArray[2];
                ftManagerChannelConfig.MinAuto = bitArray[3];
                ftManagerChannelConfig.MaxAuto = bitArray[4];
                ftManagerChannelConfig.TimeBased = bitArray[5];

                ftManagerChannelConfig.ColorR = buffer[counter++]; // Color R
                ftManagerChannelConfig.ColorG = buffer[counter++]; // Color G
                ftManagerChannelConfig.ColorB = buffer[counter++]; // Color B
                ftManagerChannelConfig.Smooth = buffer[counter++];
                ftManagerChannelConfig.Group = buffer[counter++];
                ftManagerChannelConfig.Order = buffer[counter++];
                // ChannelID is decoded before this line because the raw minimum and maximum are
                // converted using the channel, together with Ajuste and VERSION.
                ftManagerChannelConfig.MinValue = MeasureValueUtils.GetMeasureValue(ftManagerChannelConfig.ChannelID, buffer.ToShort(ref counter), Ajuste, VERSION);
                ftManagerChannelConfig.MaxValue = MeasureValueUtils.GetMeasureValue(ftManagerChannelConfig.ChannelID, buffer.ToShort(ref counter), Ajuste, VERSION);
                Ajuste.Datalogger.FTManagerChannels.Add(ftManagerChannelConfig);
            }
        }


        #endregion

        #region Leds

        /// <summary>
        /// The LED block is 4 + 2 + 2 + 4 × 34 = 144 bytes: the flag word, day and night
        /// brightness, then four side LED records that fill SideLed_1 to SideLed_4 in order.
        /// </summary>
        private void LedsConfigSetData(ByteArray buffer)
        {
            int counter = 0;
            LedsFlags_SetData(buffer.SubArrayFromRefIdx(ref counter, 4));
            Ajuste.LedsConfig.Brightness_Day = Convert.ToInt32(buffer.ToShort(ref counter));
            Ajuste.LedsConfig.Brightness_Night = Convert.ToInt32(buffer.ToShort(ref counter));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_1, buffer.SubArrayFromRefIdx(ref counter, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_2, buffer.SubArrayFromRefIdx(ref counter, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_3, buffer.SubArrayFromRefIdx(ref counter, 34));
            LedsSideConfig_SetData(Ajuste.LedsConfig.SideLed_4, buffer.SubArrayFromRefIdx(ref counter, 34));
        }

        /// <summary>
        /// Only bits 0 to 4 of the 32-bit LED flag word are read: the RPM bar enable bit and two
        /// 2-bit mode fields.
        /// </summary>
        private void LedsFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 0: LedBarRPM_EN
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN = bitArray[0];

            // 1-2: LedBarRPM_Mode
            byte[] comboArray = new byte[1];
            // Bit 1 is the high bit of the mode, so bit 1 set and bit 2 clear give mode 2.
            BitArray comboBits = new BitArray(new bool[] { bitArray[2], bitArray[1] });

            comboBits.CopyTo(comboArray, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode = ((int)comboArray[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode);

            // 3-4: LedBarRPM_Alert_Mode
            comboArray = new byte[1];
            // The alert mode is packed the same way, with bit 3 as the high bit: bits 3 and 4 both
            // set give 3.
            comboBits = new BitArray(new bool[] { bitArray[4], bitArray[3] });

            comboBits.CopyTo(comboArray, 0);
            Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode = ((int)comboArray[0]).TryParseEnum(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode);
        }

        /// <summary>
        /// Each 34-byte side record is a 2-byte colour, a 2-byte flag word and three 10-byte
        /// condition records, written into the LedsSide object that is passed in. The condition
        /// records go to Condition_1, Condition_2 and Condition_3 in order.
        /// </summary>
        private void LedsSideConfig_SetData(LedsSide ledSideConfig, ByteArray buffer)
        {
            int counter = 0;
            ledSideConfig.Color = buffer.ToUShort(ref counter);
            LedsSideFlags_SetData(ledSideConfig.Flags, buffer.SubArrayFromRefIdx(ref counter, 2));
            LedsSideCondition_SetData(ledSideConfig.Condition_1, buffer.SubArrayFromRefIdx(ref counter, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_2, buffer.SubArrayFromRefIdx(ref counter, 10));
            LedsSideCondition_SetData(ledSideConfig.Condition_3, buffer.SubArrayFromRefIdx(ref counter, 10));
        }

        /// <summary>
        /// Writes into the flags object that is passed in, not into Ajuste directly, so each of the
        /// four side LEDs gets its own flags.
        /// </summary>
        private void LedsSideFlags_SetData(LedsSideFlagsType ledSideFlags, ByteArray buffer)
        {
            BitArray bitArray = buffer.ToArray().ToReverseBitArray();
            if (bitArray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 0-1: LedSideColorMode
            byte[] comboArray = new byte[1];
            // As in the other 2-bit fields, bit 0 is the high bit: bit 0 set and bit 1 set give
            // colour mode 3.
            BitArray comboBits = new BitArray(new bool[] { bitArray[1], bitArray[0] });

            comboBits.CopyTo(comboArray, 0);
            ledSideFlags.ColorMode = ((int)comboArray[0]).TryParseEnum(ledSideFlags.ColorMode);

            // 2: Enabled
            ledSideFlags.Enabled = bitArray[2];
        }


        #endregion

        #endregion
    }
}
