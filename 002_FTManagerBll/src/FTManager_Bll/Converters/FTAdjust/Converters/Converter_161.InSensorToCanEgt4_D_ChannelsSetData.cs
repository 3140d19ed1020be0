/*
 * Decodes fixed-layout binary buffers into configuration objects: an input sensor record, the
 * interface settings with its main and secondary dash layouts, and the CAN settings block. Each
 * SetData method starts a local cursor at 0 and passes it by ref to the ByteArray readers, so
 * fields are taken strictly in buffer order. Nested blocks are cut out with SubArrayFromRefIdx and
 * handed to a helper that decodes them from its own cursor starting at 0. Packed flag words go
 * through BitMisc.ToReverseBitArray and are then read bit by bit or in small groups, and enum
 * codes go through Extensions.TryParseEnum together with the property's current value.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.CAN;
using System;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_161 : IConverter
    {
        #region IN SENSOR

        /// <summary>
        /// Fills every field of inSensor from one record. With 2-byte shorts the layout is:
        /// SensorType 0-1, MeasureType 2-3, OffSet 4-5, channel config 6-7, Maximum 8-9, Minimum
        /// 10-11, linearization table 12-139, LineaTableSize 140-141, two single bytes 142-143,
        /// four ushorts 144-151, DigitalConfig 152-153, three text fields 154-185, then five 2-byte
        /// values 186-195, which makes 196 bytes in all.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                // One cursor is shared by every read below, so inserting, removing or reordering a
                // read shifts every later field.
                int idxAddress = 0;
                inSensor.SensorType = Extensions.TryParseEnum<InSensor.SensorTypeEnum>(
                    buffer.ToUShort(ref idxAddress), inSensor.SensorType);
                inSensor.MeasureType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                    buffer.ToUShort(ref idxAddress), inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref idxAddress);
                // The 2-byte channel-config word sits at offsets 6-7. Slicing it out moves the
                // outer cursor past it, and ChConfig_SetData then decodes the slice on its own.
                this.ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idxAddress, 2));
                inSensor.Maximum = buffer.ToShort(ref idxAddress);
                inSensor.Minimum = buffer.ToShort(ref idxAddress);
                // The 128-byte slice at offsets 12-139 is decoded separately. The outer cursor
                // jumps the full 128 bytes no matter how many of them LineaTable_SetData actually
                // uses.
                this.LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idxAddress, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref idxAddress);
                // These two fields are one byte each, read directly with a postfix increment so
                // the cursor advances by exactly 1.
                inSensor.AvrgPoints = buffer[idxAddress++];
                inSensor.DeltaPercentSamples = buffer[idxAddress++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idxAddress);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idxAddress);
                inSensor.FreqMult = buffer.ToUShort(ref idxAddress);
                inSensor.FreqDiv = buffer.ToUShort(ref idxAddress);
                inSensor.DigitalConfig = Extensions.TryParseEnum<InSensor.DigitalConfigEnum>(
                    buffer.ToUShort(ref idxAddress), inSensor.DigitalConfig);
                // The text fields are fixed width (3, 21 and 8 bytes). Replace strips every NUL,
                // including any in the middle of the field and not only trailing padding.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idxAddress, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref idxAddress, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref idxAddress, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref idxAddress);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idxAddress));
                // Q is stored as hundredths, so a raw short of 707 becomes 7.07. Fc and the
                // calibration constant are only widened to double, without scaling.
                inSensor.DigFilterQ = (Convert.ToDouble(buffer.ToShort(ref idxAddress)) * 0.01);
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idxAddress)); 
                // Vago_01 takes offsets 194-195 and is the last field read, so the record is 196
                // bytes long.
                inSensor.Vago_01 = buffer.ToUShort(ref idxAddress);
                // This check runs after all reads, so a stored divider of 0 leaves the method as 1
                // and SensorDivider is never zero when the method returns.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            }
            catch (Exception e)
            {
                // Any read failure propagates to the caller. Fields assigned before the failing
                // read keep their new values, so inSensor can be left partly updated.
                throw e;
            }
        }
        /// <summary>
        /// Decodes the 16-bit channel-config word. The indices used here refer to positions in the
        /// array BitMisc.ToReverseBitArray returns, and the mode field takes two of those
        /// positions.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Fewer than 16 bits means the slice was shorter than 2 bytes, so the method throws
            // before touching ChConfig.
            if (bitarray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            var bytes = new byte[1];
            // A BitArray copied into a byte puts element 0 in the lowest bit, so listing position
            // 1 first gives ChMode = 2*bit0 + bit1. For example bit0 = true and bit1 = false gives
            // 2.
            var bits = new System.Collections.BitArray(new bool[] { bitarray.Get(1), bitarray.Get(0) });
            bits.CopyTo(bytes, 0);
            inSensor.ChConfig.ChMode = Extensions.TryParseEnum<ChConfigFlagsType.ChModeEnum>(
                (int)bytes[0], inSensor.ChConfig.ChMode);
            //Linea Table
            inSensor.ChConfig.LineaTableEnabled = bitarray[2];
            var bytes2 = new byte[1];
            // The same reversed pairing for positions 3 and 4 gives ChOffSet = 2*bit3 + bit4. For
            // example bit3 = true and bit4 = true gives 3.
            var bits2 = new System.Collections.BitArray(new bool[] { bitarray.Get(4), bitarray.Get(3) });
            bits2.CopyTo(bytes2, 0);
            inSensor.ChConfig.ChOffSet = Extensions.TryParseEnum<ChConfigFlagsType.ChOffSetEnum>(
                (int)bytes2[0], inSensor.ChConfig.ChOffSet);
            // Positions 5 to 10 are single flags, and positions 11 to 15 of the word are not read.
            inSensor.ChConfig.MaxMinEnabled = bitarray[5];
            inSensor.ChConfig.PercentMode = bitarray[6];
            inSensor.ChConfig.PuSel = bitarray[7];
            inSensor.ChConfig.DigitalInverted = bitarray[8];
            inSensor.ChConfig.DigitalFilter_EN = bitarray[9];
            inSensor.ChConfig.Calibrated = bitarray[10];
        }
        /// <summary>
        /// Rebuilds inSensor.LineaTable.Tabela from the 128-byte slice. All IN_SENSOR_SIZE x values
        /// (ushort) come first, followed by the same number of y values (short), so the slice must
        /// hold 4 * IN_SENSOR_SIZE bytes.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first means loading a record twice replaces the table instead of appending
            // a second copy of it.
            inSensor.LineaTable.Tabela.Clear();
            var idxAddress = 0;
            //ushort x
            var LineaTableX = new System.Collections.Generic.List<double>();
            // The x values are collected first because the buffer stores them all before any y
            // value. They are not interleaved with the y values.
            for (int xLine = 0; xLine < InSensorLineaTable.IN_SENSOR_SIZE; xLine++)
            {
                LineaTableX.Add(Convert.ToDouble(buffer.ToUShort(ref idxAddress)));
            }
            //short y
            for (int xLine = 0; xLine < InSensorLineaTable.IN_SENSOR_SIZE; xLine++)
            {
                // Entry k pairs the k-th x with the k-th y. For example the first y value, read
                // right after the last x value, joins LineaTableX[0].
                var item = new InSensorLineaItem(LineaTableX[xLine], buffer.ToShort(ref idxAddress));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }
        #endregion
        #region INTERFACE
        /// <summary>
        /// Loads Ajuste.Interface from one record: a 4-byte flag word, ten shorts, DashItems.Length
        /// blocks of InterfaceDashItem.SIZE_BYTES each, then DemoTime, a 4-byte FuelFlowUnit text,
        /// Dash_Qtty and UnitFlow.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int idxAddress = 0;
                // The flag word takes offsets 0-3, so the first short below starts at offset 4.
                this.InterfaceFlags_SetData(buffer.
                    SubArrayFromRefIdx(ref idxAddress, 4));
                // These ten shorts take offsets 4-23 and are stored as read, without scaling or
                // enum checks.
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref idxAddress);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref idxAddress);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref idxAddress);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref idxAddress);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref idxAddress);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref idxAddress);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref idxAddress);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref idxAddress);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref idxAddress);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref idxAddress);
                //Dash
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    // Each dash item gets its own slice of SIZE_BYTES, so the outer cursor always
                    // advances by the full item size however many bytes DashItem_SetData reads.
                    this.DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.
                        SubArrayFromRefIdx(ref idxAddress, InterfaceDashItem.SIZE_BYTES));
                }
                // Where the trailing fields start depends on DashItems.Length * SIZE_BYTES.
                // Changing either value moves DemoTime, FuelFlowUnit, Dash_Qtty and UnitFlow.
                Ajuste.Interface.DemoTime = buffer.ToShort(ref idxAddress);
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idxAddress, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idxAddress);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref idxAddress);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Decodes one dash-item slice with its own cursor. It reads eleven 2-byte values (22
        /// bytes) in this order, and the last 22 bytes of the slice only exist if SIZE_BYTES is
        /// larger than that.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idxAddress = 0;
            interfaceDashItem.Row = buffer.ToShort(ref idxAddress);
            interfaceDashItem.Column = buffer.ToShort(ref idxAddress);
            interfaceDashItem.ComponentType = Extensions.TryParseEnum<InterfaceDashItem.ComponentTypeEnum>(
                buffer.ToUShort(ref idxAddress), interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = Extensions.TryParseEnum<InterfaceDashItem.DashItemsEnum>(
                buffer.ToUShort(ref idxAddress), interfaceDashItem.DashItem);
            // The value at offsets 8-9 is read only to move the cursor past it. Removing this read
            // would shift ExibMin and every field after it by two bytes.
            int unalignment = buffer.ToShort(ref idxAddress);
            interfaceDashItem.ExibMin = buffer.ToShort(ref idxAddress);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idxAddress);
            interfaceDashItem.AlarmType = Extensions.TryParseEnum<InterfaceDashItem.AlarmTypeEnum>(
                buffer.ToUShort(ref idxAddress), interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idxAddress);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idxAddress);
            // CautionValue is the last field read, at offsets 20-21. Any bytes of the slice beyond
            // 22 are skipped.
            interfaceDashItem.CautionValue = buffer.ToShort(ref idxAddress);
            //long reserved[1]
        }
        /// <summary>
        /// Decodes the 32-bit interface flag word into Ajuste.Interface.InterfaceFlags, reading
        /// positions 0 to 17 of the reversed bit array.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        { 
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitarray.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            var bytes = new byte[1];
            // BuzzerMode = 2*bit0 + bit1. For example bit0 = false and bit1 = true gives 1.
            var bits = new System.Collections.BitArray(new bool[] { bitarray.Get(1), bitarray.Get(0) });
            bits.CopyTo(bytes, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = Extensions.TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(
                (int)bytes[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);
            // Positions 2 and 3 are not read, and the single flags run from position 4 to 8.
            Ajuste.Interface.InterfaceFlags.WizardExec = bitarray[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bitarray[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bitarray[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bitarray[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bitarray[8];
            var bytes2 = new byte[1];
            // Three bits are listed highest position first, so BackLightMode = bit11 + 2*bit10 +
            // 4*bit9. For example bit9 = true, bit10 = false and bit11 = true gives 5.
            var bits2 = new System.Collections.BitArray(new bool[] { bitarray.Get(11), bitarray.Get(10), bitarray.Get(9) });
            bits2.CopyTo(bytes2, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = Extensions.TryParseEnum<InterfaceFlagsType.BackLightModeEnum>(
                (int)bytes2[0], Ajuste.Interface.InterfaceFlags.BackLightMode);
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bitarray[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bitarray[13];
            // This 3-bit field uses BitMisc.BitsToInt instead of the BitArray copy used above,
            // with the same highest-position-first ordering of the inputs.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = Extensions.TryParseEnum<InterfaceFlagsType.DragGameModeEnum>(
                 BitMisc.BitsToInt(new bool[] { bitarray[16], bitarray[15], bitarray[14] }), Ajuste.Interface.InterfaceFlags.DragGame_Mode);
            // Position 17 is the last one read, so positions 18 to 31 of the word are left unused.
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = bitarray[17];
            //bool[14] reserved
        }
        /// <summary>
        /// Loads the first secondary dash layout. The buffer must hold DashItems_Secondary_1.Length
        /// consecutive blocks of SIZE_BYTES each, which are decoded in array order.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int idxAddress = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    this.DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.
                        SubArrayFromRefIdx(ref idxAddress, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Same as the first secondary layout, but fills DashItems_Secondary_2. Its buffer size is
        /// DashItems_Secondary_2.Length * SIZE_BYTES.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int idxAddress = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    this.DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.
                        SubArrayFromRefIdx(ref idxAddress, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Same pattern for DashItems_Secondary_3. A short buffer makes the slice for a later item
        /// fail, and items decoded before that keep their new values.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int idxAddress = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    this.DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.
                        SubArrayFromRefIdx(ref idxAddress, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
        #region CAN SETTINGS
        /// <summary>
        /// Loads Ajuste.CanConfig from one record. CAN flags take 0-1, alarm flags 2-3, the data-ID
        /// bitmap 4-131, three 8-channel blocks 132-179, the GMLan bitmap 180-307, the OEM vehicle
        /// code 308-309, and the keypad and EGT4 blocks 310-375, for 376 bytes in all.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idxAddress = 0;
                this.CanFlags_SetData(buffer.SubArrayFromRefIdx(ref idxAddress, 2));
                this.CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idxAddress, 2));
                // This is a 128-byte enable bitmap, which gives 1024 bits, one per entry of
                // CanDataID_EN.
                this.CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idxAddress, 128));
                this.CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxAddress, 2 * 8));// 8u Short
                this.CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxAddress, 2 * 8));// 8u Short
                this.CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxAddress, 2 * 8));// 8u Short
                // The second 128-byte bitmap follows the three 16-byte channel blocks and starts
                // at offset 180.
                this.CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref idxAddress, 128));
                // The vehicle code is a bare ushort at offsets 308-309 and is read directly from
                // the outer cursor, without a slice.
                Ajuste.CanConfig.CanOemVehicle = Extensions.TryParseEnum<CanSettings.CanOemVehicleEnum>(
                        buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanOemVehicle);
                // The keypad blocks hold 4, 5 and 8 ushorts, so they are 8, 10 and 16 bytes long
                // and end at offset 343.
                this.CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxAddress, 2 * 4));// 4u Short
                this.CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxAddress, 2 * 5));// 5u Short
                this.CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxAddress, 2 * 8));// 8u Short 
                // The four 4-channel EGT blocks are 8 bytes each, at offsets 344, 352, 360 and
                // 368.
                this.CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxAddress, 2 * 4));
                this.CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxAddress, 2 * 4));
                this.CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxAddress, 2 * 4));
                this.CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref idxAddress, 2 * 4));
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Decodes the 16-bit CAN flag word. CAN_B uses positions 2 to 7 and CAN_A uses positions
        /// 10 to 15, and positions 0, 1, 8 and 9 are not read.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        { 
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitarray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            //CAN_B
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = bitarray[2];
            // Positions 3 and 4 are read in the same way as position 2. The mode then takes the
            // three positions above them.
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bitarray[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bitarray[4];
            var bytes = new byte[1];
            // CAN_B_Mode = bit7 + 2*bit6 + 4*bit5. For example bit5 = true and bits 6 and 7 false
            // gives 4.
            var bits = new System.Collections.BitArray(new bool[] { bitarray.Get(7), bitarray.Get(6), bitarray.Get(5) });
            bits.CopyTo(bytes, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = Extensions.TryParseEnum<CanSettings.CanOperationModeEnum>(
                (int)bytes[0], Ajuste.CanConfig.CanFlags.CAN_B_Mode);
            //CAN_A
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = bitarray[10];
            // The CAN_A fields mirror the CAN_B layout shifted up by eight positions.
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bitarray[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bitarray[12];
            var bytes2 = new byte[1];
            // CAN_A_Mode = bit15 + 2*bit14 + 4*bit13, decoded the same way as CAN_B_Mode.
            var bits2 = new System.Collections.BitArray(new bool[] { bitarray.Get(15), bitarray.Get(14), bitarray.Get(13) });
            bits2.CopyTo(bytes2, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = Extensions.TryParseEnum<CanSettings.CanOperationModeEnum>(
                (int)bytes2[0], Ajuste.CanConfig.CanFlags.CAN_A_Mode);
            //reserved[2]
        }
        /// <summary>
        /// Copies the data-ID bitmap into CanConfig.CanDataID_EN, one bool per bit.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            // This uses a plain BitArray, not the reversed one, so index 0 is the lowest bit of
            // the first byte and index 8 is the lowest bit of the second byte.
            var bitarray = new System.Collections.BitArray(buffer.ToArray());
            if (bitarray.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // The loop runs over every bit of the buffer, not just CANDATAID_EN_SIZE bits. For the
            // 128-byte slice that is 1024 writes, so the target array must have at least that many
            // entries.
            for (int i = 0; i < bitarray.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bitarray[i];
            }
        }
        /// <summary>
        /// Copies the GMLan bitmap into CanGMLan_EN with the same bit order as the data-ID bitmap.
        /// Its length check compares against CanSettings.CANDATAID_EN_SIZE.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            var bitarray = new System.Collections.BitArray(buffer.ToArray());
            if (bitarray.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // As with the data-ID bitmap, every bit in the buffer is written, so CanGMLan_EN must
            // be at least as long as the buffer's bit count.
            for (int i = 0; i < bitarray.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = bitarray[i];
            }
        }
        /// <summary>
        /// Decodes the alarm flag word. Only positions 0 to 4 carry flags, and the other eleven
        /// positions are ignored.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        { 
            var bitarray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitarray.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bitarray[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bitarray[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bitarray[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bitarray[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bitarray[4];
        }
        /// <summary>
        /// Reads eight ushort measure-type codes, one per channel in order, into
        /// CanConfig.CanEgt_A_Channels. The buffer must hold 16 bytes.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            int idxAddress = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }
        /// <summary>
        /// Same as the A block but fills CanEgt_B_Channels from its own 16-byte slice.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            int idxAddress = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }
        /// <summary>
        /// Reads four ushort measure-type codes from an 8-byte slice into CanEgt4_A_Channels,
        /// Channel_1 first.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            int idxAddress = 0;
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }
        /// <summary>
        /// Same four-channel decode, but writes CanEgt4_B_Channels.
        /// </summary>
        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            int idxAddress = 0;
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }
        /// <summary>
        /// Same four-channel decode, but writes CanEgt4_C_Channels.
        /// </summary>
        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            int idxAddress = 0;
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }
        /// <summary>
        /// Decodes the last block of the CAN record, at offsets 368-375, into CanEgt4_D_Channels.
        /// </summary>
        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            int idxAddress = 0;
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(
                buffer.ToUShort(ref idxAddress), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }
        #endregion
    }
}
