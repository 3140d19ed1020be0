/*
 * Decodes raw configuration blocks, received as ByteArray buffers, into the settings model:
 * generic outputs, output and input sensors, the display interface and its dash pages, CAN
 * settings, sensor flags and the datalogger. Each block method keeps an int cursor, refIdx, and
 * passes it by ref to the ByteArray readers, so each read starts where the previous one ended.
 * Fixed-size slices go to smaller helpers, which decode them from their own offset 0. Packed flag
 * words become BitArrays: single bits map to booleans, and bit groups are rebuilt into integers
 * and turned into enum values with TryParseEnum. Most helpers write into the shared Ajuste object,
 * while the sensor, output and dash-item helpers fill the object they are given.
 */
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_147 : IConverter
    {

        /// <summary>
        /// Decodes a 16-bit flag word for one generic output; bits 12 to 15 are not read. The
        /// length check throws before any property is assigned, so a buffer yielding fewer than 16
        /// bits leaves the output unchanged.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < (sizeof(ushort) * 8))
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = bits[0];

            // Three-bit fields are passed to BitsToInt with the highest bit index first;
            // InputSource at bits 4–6 and OutputMode at bits 8–10 use the same ordering.
            genericOutput.ActivationMode = BitMisc.BitsToInt(new bool[] { bits[3], bits[2], bits[1] }).TryParseEnum(genericOutput.ActivationMode);

            genericOutput.InputSource = BitMisc.BitsToInt(new bool[] { bits[6], bits[5], bits[4] }).TryParseEnum(genericOutput.InputSource);

            genericOutput.InputInverted = bits[7];

            genericOutput.OutputMode = BitMisc.BitsToInt(new bool[] { bits[10], bits[9], bits[8] }).TryParseEnum(genericOutput.OutputMode);

            genericOutput.OutputInverted = bits[11];
        }

        /// <summary>
        /// Reads an 8-byte layout: two 16-bit enum codes at offsets 0 and 2, then a 32-bit PWM time
        /// base at offset 4.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int refIdx = 0;

                // The unsigned 16-bit code is widened to int before TryParseEnum, so codes up to
                // 65535 reach the enum conversion without a change of sign.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(outSensor.OutputFunction);

                outSensor.OutputMode = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(outSensor.OutputMode);

                outSensor.PWMTimeBase = buffer.ToInt32(ref refIdx);

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// <summary>
        /// Walks a fixed 196-byte input-sensor record, with each 16-bit read taking two bytes. The
        /// two type codes sit at 0 and 2, the offset at 4 and the channel flags at 6. Maximum and
        /// minimum follow at 8 and 10, the linearisation table at 12–139 and its size at 140. Two
        /// single bytes sit at 142 and 143, the digital triggers at 144 and 146, the frequency at
        /// 148 and the digital config at 152. The three text fields start at 154, 157 and 178, and
        /// the divider, filter, calibration and spare words run from 186 to 194.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int refIdx = 0;

                inSensor.SensorType = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(inSensor.SensorType);

                inSensor.MeasureType = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(inSensor.MeasureType);

                inSensor.OffSet = buffer.ToShort(ref refIdx);


                // The two-byte slice is decoded as a separate flag word, and refIdx moves past it,
                // so Maximum is read from offset 8.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref refIdx, 2));

                inSensor.Maximum = buffer.ToShort(ref refIdx);

                inSensor.Minimum = buffer.ToShort(ref refIdx);

                // LineaTable_SetData decodes the 128-byte slice from its own offset 0, so the
                // table always takes 128 bytes of the record, whatever LineaTableSize says.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref refIdx, 128));

                inSensor.LineaTableSize = buffer.ToShort(ref refIdx);


                // Single-byte fields are read by indexing, and the post-increment moves the cursor
                // by one byte each time, so DigitalTriggerHi and DigitalTriggerLo are read from
                // offsets 144 and 146.
                inSensor.AvrgPoints = buffer[refIdx++];

                inSensor.DeltaPercentSamples = buffer[refIdx++];

                inSensor.DigitalTriggerHi = buffer.ToUShort(ref refIdx);

                inSensor.DigitalTriggerLo = buffer.ToUShort(ref refIdx);

                inSensor.DigitalFrequency = buffer.ToUInt32(ref refIdx);

                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(inSensor.DigitalConfig);

                // Fixed-width text fields of 3, 21 and 8 bytes; the zero bytes used as padding are
                // stripped after decoding.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, 3).ToArray()).Replace("\0", "");

                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, 21).ToArray()).Replace("\0", "");

                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, 8).ToArray()).Replace("\0", "");

                inSensor.SensorDivider = buffer.ToUShort(ref refIdx);

                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref refIdx));

                // Q is stored in hundredths: a raw 150 becomes 1.5. It is read as a signed short,
                // so a negative raw value stays negative.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref refIdx)) * 0.01;

                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref refIdx));

                inSensor.Vago_01 = buffer.ToUShort(ref refIdx);

                // A divider read as zero is replaced by 1 after all fields are read, so the stored
                // SensorDivider is never zero.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Decodes the 16-bit channel configuration word; bits 11 to 15 are not read. Two-bit
        /// fields are rebuilt through a BitArray copied into a byte, where array element 0 becomes
        /// the least significant bit.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < (sizeof(ushort) * 8))
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] chModeValue = new byte[1];
            // Element 0 is bits[1] and element 1 is bits[0], so bits[0] is the high bit. With
            // bits[0] true and bits[1] false, chModeValue is 2; with both true, it is 3.
            BitArray chModeBits = new BitArray(new bool[] {
                bits.Get(1),bits.Get(0)
            });
            chModeBits.CopyTo(chModeValue, 0);
            inSensor.ChConfig.ChMode = ((int)chModeValue[0]).TryParseEnum(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bits[2];
            byte[] chOffSetValue = new byte[1];
            // The offset mode uses the same scheme, with bits[3] as the high bit and bits[4] as
            // the low bit; bits[3] set on its own yields 2.
            BitArray chOffSetBits = new BitArray(new bool[] {
                bits.Get(4),bits.Get(3)
            });
            chOffSetBits.CopyTo(chOffSetValue, 0);
            inSensor.ChConfig.ChOffSet = ((int)chOffSetValue[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];
        }

        /// <summary>
        /// Clears the existing table first, so a reload replaces the entries instead of appending
        /// to them. The slice holds all IN_SENSOR_SIZE unsigned voltage values followed by all
        /// IN_SENSOR_SIZE signed values, not interleaved pairs. The two loops must therefore run in
        /// this order and share the cursor i.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            inSensor.LineaTable.Tabela.Clear();
            int i = 0;
            List<double> lstVolt = new List<double>();
            for (int x = 0; x < InSensorLineaTable.IN_SENSOR_SIZE; x++)
            {
                lstVolt.Add(Convert.ToDouble(buffer.ToUShort(ref i)));
            }
            // Item x pairs voltage x from the first half with the x-th signed value of the second
            // half. At two bytes per value, the 128-byte slice covers an IN_SENSOR_SIZE of at most
            // 32.
            for (int x = 0; x < InSensorLineaTable.IN_SENSOR_SIZE; x++)
            {
                InSensorLineaItem linearItem = new InSensorLineaItem(lstVolt[x], buffer.ToShort(ref i));
                inSensor.LineaTable.Tabela.Add(linearItem);
            }
        }

        /// <summary>
        /// The layout is a 32-bit flag word at 0, ten 16-bit settings at 4 through 22, and one
        /// InterfaceDashItem.SIZE_BYTES slice per DashItems entry starting at 24. DemoTime, a
        /// four-byte unit text and Dash_Qtty follow. The number of dash slices comes from the
        /// existing DashItems array length, not from the buffer.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int refIdx = 0;

                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, sizeof(uint)));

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

                // With N dash items the trailing fields start at 24 + N × SIZE_BYTES, so changing
                // the array length shifts DemoTime, FuelFlowUnit and Dash_Qtty.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref refIdx, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref refIdx);

                // sizeof(uint) serves only as the byte width here: the unit is a four-byte text
                // field, stripped of zero padding like the sensor texts.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref refIdx, sizeof(uint)).ToArray()).Replace("\0", "");

                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref refIdx);
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// <summary>
        /// Reads eleven 16-bit values (22 bytes) from offset 0 of the slice, so
        /// InterfaceDashItem.SIZE_BYTES must be at least 22 for every read to stay inside it.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int refIdx = 0;

            interfaceDashItem.Row = buffer.ToShort(ref refIdx);

            interfaceDashItem.Column = buffer.ToShort(ref refIdx);

            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(interfaceDashItem.ComponentType);

            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(interfaceDashItem.DashItem);

            // The word at offset 8 is read and discarded only to move the cursor, which keeps
            // ExibMin at offset 10.
            int reserved = buffer.ToShort(ref refIdx);

            interfaceDashItem.ExibMin = buffer.ToShort(ref refIdx);

            interfaceDashItem.ExibMax = buffer.ToShort(ref refIdx);

            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(interfaceDashItem.AlarmType);

            interfaceDashItem.AlarmMin = buffer.ToShort(ref refIdx);

            interfaceDashItem.AlarmMax = buffer.ToShort(ref refIdx);

            interfaceDashItem.CautionValue = buffer.ToShort(ref refIdx);
        }

        /// <summary>
        /// Decodes the 32-bit interface flag word; the check requires 32 bits, and bits 2, 3 and 14
        /// to 31 are not read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            InterfaceFlagsType interfaceFlags = Ajuste.Interface.InterfaceFlags;

            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < (sizeof(uint) * 8))
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] buzzerModeValue = new byte[1];
            // bits[1] is the low bit and bits[0] the high bit of the buzzer mode, so bits[0] set
            // on its own gives 2.
            BitArray buzzerModeBits = new BitArray(new bool[] { bits[1], bits[0] });
            buzzerModeBits.CopyTo(buzzerModeValue, 0);
            interfaceFlags.BuzzerMode = ((int)buzzerModeValue[0]).TryParseEnum(interfaceFlags.BuzzerMode);

            Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];
            byte[] backLightModeValue = new byte[1];
            // The three-bit backlight mode takes bits[11] as bit 0, bits[10] as bit 1 and bits[9]
            // as bit 2. With bits 9 and 11 set and bit 10 clear, the value is 4 + 1 = 5.
            BitArray backLightModeBits = new BitArray(new bool[] { bits[11], bits[10], bits[9] });
            backLightModeBits.CopyTo(backLightModeValue, 0);
            interfaceFlags.BackLightMode = ((int)backLightModeValue[0]).TryParseEnum(interfaceFlags.BackLightMode);

            interfaceFlags.DayNight_Switch_Inv = bits[12];
            interfaceFlags.DashBtn_Switch_Inv = bits[13];
        }

        /// <summary>
        /// Fills the first secondary dash page, consuming DashItems_Secondary_1.Length × SIZE_BYTES
        /// bytes; the next two methods follow the same pattern for pages 2 and 3.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int refIdx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref refIdx, InterfaceDashItem.SIZE_BYTES));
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
                int refIdx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref refIdx, InterfaceDashItem.SIZE_BYTES));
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
                int refIdx = 0;

                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref refIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// <summary>
        /// Fixed 310-byte layout: CAN flags at 0, alarm flags at 2 and a 128-byte enable bitmap at
        /// 4. Three eight-channel tables of 16 bytes each sit at 132, 148 and 164, a second
        /// 128-byte bitmap at 180, and the OEM vehicle code at 308.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int refIdx = 0;

                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, sizeof(ushort)));

                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, sizeof(ushort)));

                // The 128-byte slice becomes 1024 bits, one per data ID. CanDataID_EN_SetData
                // copies every one of them, so the target array must have at least 1024 entries.
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 128));
                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, sizeof(ushort) * 8));

                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, sizeof(ushort) * 8));

                CanKeyPadChannels_SetData(buffer.SubArrayFromRefIdx(ref refIdx, sizeof(ushort) * 8));

                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref refIdx, 128));

                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// <summary>
        /// Two CAN channel groups share one word: bits 3 to 7 belong to channel B and bits 11 to 15
        /// to channel A. Each group has a broadcast flag, an enable flag and a three-bit mode; bits
        /// 0–2 and 8–10 are not read.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < (sizeof(ushort) * 8))
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bits[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bits[4];
            byte[] canBModeValue = new byte[1];
            // The mode takes bits[7] as bit 0 and bits[5] as bit 2, so bits[5] set on its own
            // gives 4; channel A uses bits 13–15 the same way.
            BitArray canBModeBits = new BitArray(new bool[] { bits[7], bits[6], bits[5] });
            canBModeBits.CopyTo(canBModeValue, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)canBModeValue[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bits[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bits[12];
            byte[] canAModeValue = new byte[1];
            BitArray canAModeBits = new BitArray(new bool[] { bits[15], bits[14], bits[13] });
            canAModeBits.CopyTo(canAModeValue, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)canAModeValue[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Unlike the flag words, this map is built with the plain BitArray constructor, so bit j
        /// of byte k lands at index 8k + j, least significant bit first. The check only sets a
        /// minimum length; the loop copies bits.Count entries, which can exceed CANDATAID_EN_SIZE.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray bits = new BitArray(buffer.ToArray());
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bits[i];
            }
        }

        /// <summary>
        /// Uses the same decoding and minimum-length check as the data ID map, with
        /// CanSettings.CANDATAID_EN_SIZE again as the lower bound for the GMLan map.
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
        /// Only bits 0 to 4 of the alarm word are mapped; the other eleven bits are ignored after
        /// the 16-bit length check.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < (sizeof(ushort) * 8))
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];
        }

        /// <summary>
        /// Eight consecutive 16-bit codes at offsets 0, 2, …, 14 of the 16-byte slice, one per
        /// channel in order; the B and keypad tables use the same layout.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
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

        private void CanEgt_B_Channels_SetData(ByteArray buffer)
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

        private void CanKeyPadChannels_SetData(ByteArray buffer)
        {
            int refIdx = 0;

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// Two consecutive 16-bit flag words, lambda flags at 0 and EGT flags at 2, each with only
        /// bits 0 to 2 mapped.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int refIdx = 0;

                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, sizeof(ushort)));

                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, sizeof(ushort)));

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < (sizeof(ushort) * 8))
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bits[2];
        }

        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < (sizeof(ushort) * 8))
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bits[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bits[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bits[2];
        }

        /// <summary>
        /// The header is seven 16-bit words, 14 bytes: flags at 0, then start RPM, sample rate,
        /// start speed, finish timeout, a skipped reserved word at 10 and the channel count at 12.
        /// Four-byte channel entries follow, so channel i starts at 14 + 4i. The buffer must hold
        /// 14 + 4 × ChannelCount bytes.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int refIdx = 0;

                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref refIdx, sizeof(ushort)));

                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref refIdx);

                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(Ajuste.Datalogger.SampleRate);

                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref refIdx);

                // The timeout is stored in hundredths: a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref refIdx) * 0.01;

                int reserved = buffer.ToUShort(ref refIdx);

                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref refIdx);

                // The list is cleared before the loop, so a reload replaces the channels; a count
                // of 0 leaves it empty.
                Ajuste.Datalogger.Channels.Clear();

                // The loop bound is the count just read from the buffer, so the number of entries
                // comes from the buffer rather than from any fixed array size.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    DataloggerChannelItem channel = new DataloggerChannelItem();
                    channel.ChannelID = ((int)buffer.ToUShort(ref refIdx)).TryParseEnum(channel.ChannelID);

                    channel.ChannelDivClock = buffer.ToUShort(ref refIdx);

                    Ajuste.Datalogger.Channels.Add(channel);
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
    }
}
