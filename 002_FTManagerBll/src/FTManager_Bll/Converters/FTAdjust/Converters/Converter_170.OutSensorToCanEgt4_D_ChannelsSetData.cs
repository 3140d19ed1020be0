/*
 * Decodes fixed-layout byte buffers into configuration objects: input and output sensors passed in
 * by the caller, and the interface, dashboard and CAN settings held under Ajuste. Each top-level
 * method starts its own cursor at zero and passes it by ref to the ByteArray readers, so fields
 * must sit in the buffer back to back, in exactly the order they are read. Larger records are cut
 * into fixed-size slices for helper methods, and each helper restarts its own cursor at zero.
 * Packed flag words are read bit by bit, and multi-bit modes are rebuilt through BitArray.CopyTo.
 * A flag slice that yields too few bits raises InvalidOperationException, and caught exceptions
 * are rethrown to the caller.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_170 : IConverter
    {
        //-----GET--------------

        void OutSensorSetData(FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor outSensor, string name, ByteArray buffer)
        {
            // Reads an 8-byte record: two unsigned 16-bit codes for function and mode, each
            // widened to int before enum conversion, then a 32-bit PWM time base.
            try
            {
                int bufferRefIdx = 0;
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref bufferRefIdx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Fills inSensor from a 196-byte record: type, measure and offset (6 bytes), a 2-byte
        /// channel config word, maximum and minimum, a 128-byte linearization table, its size, two
        /// single bytes, five 16-bit digital settings, text fields of 3, 21 and 8 bytes, then five
        /// more 16-bit values.
        /// </summary>
        void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int bufferRefIdx = 0;
                inSensor.SensorType = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(inSensor.MeasureType);
                // OffSet is read as signed, unlike the enum codes before it.
                inSensor.OffSet = buffer.ToShort(ref bufferRefIdx);
                // The config word starts at byte offset 6, and the cursor moves past the whole
                // 2-byte slice.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref bufferRefIdx, 2));
                inSensor.Maximum = buffer.ToShort(ref bufferRefIdx);
                inSensor.Minimum = buffer.ToShort(ref bufferRefIdx);
                // The table occupies bytes 12 to 139, and the cursor moves past all 128 bytes
                // whatever the helper reads.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref bufferRefIdx, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref bufferRefIdx);
                // These two fields are single bytes read through the indexer with post-increment,
                // so each advances the cursor by one instead of two.
                inSensor.AvrgPoints = buffer[bufferRefIdx++];
                inSensor.DeltaPercentSamples = buffer[bufferRefIdx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref bufferRefIdx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref bufferRefIdx);
                inSensor.FreqMult = buffer.ToUShort(ref bufferRefIdx);
                inSensor.FreqDiv = buffer.ToUShort(ref bufferRefIdx);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(inSensor.DigitalConfig);
                // Text fields are fixed width and every NUL character is removed, not only
                // trailing padding, so a 3-byte unit of "V" plus two NULs becomes "V".
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref bufferRefIdx);
                // The cutoff value and, below, the calibration constant are raw signed integers
                // converted to double with no scaling.
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref bufferRefIdx));
                // Q is stored in hundredths: raw 70 becomes 0.7 and raw -50 becomes -0.5.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref bufferRefIdx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref bufferRefIdx));
                // The last field, at bytes 194 and 195.
                inSensor.Vago_01 = buffer.ToUShort(ref bufferRefIdx);

                // This runs after all fields are read, so a successful decode never leaves
                // SensorDivider at 0; any nonzero value is kept as read.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Decodes the 16-bit channel config word. Bit numbers here index the array returned by
        /// BitMisc.ToReverseBitArray, and bits 11 to 15 are not read.
        /// </summary>
        void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            System.Collections.BitArray binop = BitMisc.ToReverseBitArray(buffer.ToArray());
            // A 2-byte slice gives exactly 16 bits, so this only fails on a shorter buffer.
            if (binop.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] chModeValue = new byte[1];
            // The new BitArray holds bit 1 at index 0, and CopyTo packs index 0 into the least
            // significant bit, so ChMode = bit1 + 2×bit0; bit 0 set and bit 1 clear gives 2.
            System.Collections.BitArray chModeBits = new System.Collections.BitArray(new bool[] { binop.Get(1), binop.Get(0) });
            chModeBits.CopyTo(chModeValue, 0);
            inSensor.ChConfig.ChMode = ((int)chModeValue[0]).TryParseEnum(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = binop[2];
            byte[] chOffSetValue = new byte[1];
            // Same pattern with a range of 0 to 3: ChOffSet = bit4 + 2×bit3, so bits 3 and 4 both
            // set give 3.
            System.Collections.BitArray chOffSetBits = new System.Collections.BitArray(new bool[] { binop.Get(4), binop.Get(3) });
            chOffSetBits.CopyTo(chOffSetValue, 0);
            inSensor.ChConfig.ChOffSet = ((int)chOffSetValue[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);
            // The remaining flags map one bit each, covering bits 5 to 10 in order.
            inSensor.ChConfig.MaxMinEnabled = binop[5];
            inSensor.ChConfig.PercentMode = binop[6];
            inSensor.ChConfig.PuSel = binop[7];
            inSensor.ChConfig.DigitalInverted = binop[8];
            inSensor.ChConfig.DigitalFilter_EN = binop[9];
            inSensor.ChConfig.Calibrated = binop[10];
        }
        /// <summary>
        /// Rebuilds the table from two blocks: first IN_SENSOR_SIZE unsigned 16-bit Vout values,
        /// then IN_SENSOR_SIZE signed 16-bit values. Entry i pairs the i-th value of each block,
        /// not adjacent words. This takes 4 × IN_SENSOR_SIZE bytes, which fits the 128-byte slice
        /// from InSensorSetData only when the constant is at most 32.
        /// </summary>
        void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first makes a repeated decode replace the table instead of appending to it.
            inSensor.LineaTable.Tabela.Clear();
            int bufferRefIdx = 0;
            List<double> Vout = new List<double>();
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Vout values are buffered because the whole first block precedes the values they
                // are paired with.
                Vout.Add(Convert.ToDouble(buffer.ToUShort(ref bufferRefIdx)));
            }

            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                InSensorLineaItem inSensorLinetableItem = new InSensorLineaItem(Vout[i], buffer.ToShort(ref bufferRefIdx));

                inSensor.LineaTable.Tabela.Add(inSensorLinetableItem);
            }
        }
        /// <summary>
        /// Fills Ajuste.Interface from a 4-byte flags word, ten signed 16-bit settings, one
        /// SIZE_BYTES slice per DashItems entry, then the demo time, a 4-byte text field and two
        /// more 16-bit values. The total is 34 + DashItems.Length × SIZE_BYTES bytes. The item
        /// count comes from the existing array's Length, not from Dash_Qtty, which is read only
        /// afterwards.
        /// </summary>
        void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int bufferRefIdx = 0;
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref bufferRefIdx);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref bufferRefIdx);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref bufferRefIdx);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref bufferRefIdx);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref bufferRefIdx);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref bufferRefIdx);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref bufferRefIdx);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref bufferRefIdx);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref bufferRefIdx);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref bufferRefIdx);

                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    // Each item gets its own slice decoded from offset 0, so the next item always
                    // starts SIZE_BYTES further on.
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref bufferRefIdx, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref bufferRefIdx);
                // A 4-byte fixed-width text field, with all NUL characters removed.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref bufferRefIdx);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref bufferRefIdx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Decodes one dashboard item from eleven consecutive 16-bit fields (22 bytes). Enum-typed
        /// fields are read unsigned and widened to int, while positions, limits and alarm values
        /// are signed.
        /// </summary>
        void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int bufferRefIdx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref bufferRefIdx);
            interfaceDashItem.Column = buffer.ToShort(ref bufferRefIdx);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(interfaceDashItem.DashItem);

            int orderType = buffer.ToShort(ref bufferRefIdx);

            interfaceDashItem.ExibMin = buffer.ToShort(ref bufferRefIdx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref bufferRefIdx);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref bufferRefIdx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref bufferRefIdx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref bufferRefIdx);
        }
        /// <summary>
        /// Decodes the 32-bit interface flags word. Bits 2, 3 and 18 upward are not read.
        /// </summary>
        void InterfaceFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray binop = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (binop.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] buzzerModeValue = new byte[1];
            // BuzzerMode = bit1 + 2×bit0, because CopyTo puts index 0 in the least significant
            // bit.
            System.Collections.BitArray buzzerModeBits = new System.Collections.BitArray(new bool[] { binop.Get(1), binop.Get(0) });
            buzzerModeBits.CopyTo(buzzerModeValue, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)buzzerModeValue[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);
            Ajuste.Interface.InterfaceFlags.WizardExec = binop[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = binop[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = binop[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = binop[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = binop[8];
            byte[] backLightModeValue = new byte[1];
            // Three-bit mode: BackLightMode = bit11 + 2×bit10 + 4×bit9, so bits 9 and 11 set give
            // 5.
            System.Collections.BitArray backLightModeBits = new System.Collections.BitArray(new bool[] { binop.Get(11), binop.Get(10), binop.Get(9) });
            backLightModeBits.CopyTo(backLightModeValue, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)backLightModeValue[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = binop[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = binop[13];
            // This field uses BitMisc.BitsToInt instead of CopyTo, with bits 16, 15 and 14 passed
            // in that order, so their weighting depends on that helper.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = BitMisc.BitsToInt(new bool[] { binop[16], binop[15], binop[14] }).TryParseEnum(Ajuste.Interface.InterfaceFlags.DragGame_Mode);
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = binop[17];
        }
        /// <summary>
        /// Reads DashItems_Secondary_1.Length consecutive dash item records, each SIZE_BYTES long.
        /// The array's current length decides how many records are consumed.
        /// </summary>
        void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int bufferRefIdx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref bufferRefIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same layout as the first secondary dash, written into DashItems_Secondary_2.
        /// </summary>
        void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int bufferRefIdx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref bufferRefIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same layout again, written into DashItems_Secondary_3.
        /// </summary>
        void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int bufferRefIdx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref bufferRefIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Fills Ajuste.CanConfig from a 376-byte record of fixed slices: two 2-byte flag words, a
        /// 128-byte ID enable bitmap, three 16-byte blocks, a 128-byte GMLan bitmap, a 2-byte OEM
        /// vehicle code, blocks of 8, 10 and 16 bytes, and four 8-byte EGT blocks. Offsets follow
        /// from the slice order; for example, the OEM code sits at bytes 308 and 309.
        /// </summary>
        void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int bufferRefIdx = 0;
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 128));
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 128));
                // The OEM code is the only field read directly rather than through a slice.
                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 16));
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 8));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Decodes the 16-bit CAN flags word into two groups with the same layout, 8 bits apart:
        /// CAN B in bits 2 to 7 and CAN A in bits 10 to 15. Bits 0, 1, 8 and 9 are not read.
        /// </summary>
        void CanFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray binop = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (binop.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = binop[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = binop[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = binop[4];
            byte[] canBModeValue = new byte[1];
            // CAN_B_Mode = bit7 + 2×bit6 + 4×bit5, in the range 0 to 7; bits 5 and 7 set give 5.
            System.Collections.BitArray canBModeBits = new System.Collections.BitArray(new bool[] { binop.Get(7), binop.Get(6), binop.Get(5) });
            canBModeBits.CopyTo(canBModeValue, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)canBModeValue[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = binop[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = binop[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = binop[12];
            byte[] canAModeValue = new byte[1];
            // CAN_A_Mode = bit15 + 2×bit14 + 4×bit13, mirroring the CAN B mode.
            System.Collections.BitArray canAModeBits = new System.Collections.BitArray(new bool[] { binop.Get(15), binop.Get(14), binop.Get(13) });
            canAModeBits.CopyTo(canAModeValue, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)canAModeValue[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }
        /// <summary>
        /// Unlike the flag words, this uses a plain BitArray over the bytes, so index i is bit i
        /// mod 8 (least significant first) of byte i div 8. The 128-byte slice gives 1024 entries;
        /// index 9 is bit 1 of the second byte.
        /// </summary>
        void CanDataID_EN_SetData(ByteArray buffer)
        {
            System.Collections.BitArray binop = new System.Collections.BitArray(buffer.ToArray());
            if (binop.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            // The loop runs to binop.Count, not to CANDATAID_EN_SIZE, so every bit of the slice is
            // written and the target must accept that many indexes.
            for (int i = 0; i < binop.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = (binop[i]);
            }
        }
        /// <summary>
        /// Same bit layout and loop as the ID enable bitmap, checked against the same size
        /// constant.
        /// </summary>
        void CanGMLan_EN_SetData(ByteArray buffer)
        {
            System.Collections.BitArray binop = new System.Collections.BitArray(buffer.ToArray());
            if (binop.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            for (int i = 0; i < binop.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = (binop[i]);
            }
        }
        /// <summary>
        /// Only bits 0 to 4 of the 16-bit alarm word are read; the other eleven are ignored.
        /// </summary>
        void CanAlarmFlags_SetData(ByteArray buffer)
        {
            System.Collections.BitArray binop = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (binop.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = binop[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = binop[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = binop[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = binop[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = binop[4];
        }
        /// <summary>
        /// Eight unsigned 16-bit channel codes (16 bytes), assigned to channels 1 to 8 in buffer
        /// order.
        /// </summary>
        void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            int bufferRefIdx = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }
        /// <summary>
        /// Same 16-byte layout as the A block, stored in CanEgt_B_Channels.
        /// </summary>
        void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            int bufferRefIdx = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }
        /// <summary>
        /// Four unsigned 16-bit channel codes (8 bytes), assigned to channels 1 to 4 in buffer
        /// order.
        /// </summary>
        void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            int bufferRefIdx = 0;

            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }
        /// <summary>
        /// Same 8-byte layout, stored in CanEgt4_B_Channels.
        /// </summary>
        void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            int bufferRefIdx = 0;

            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }
        /// <summary>
        /// Same 8-byte layout, stored in CanEgt4_C_Channels.
        /// </summary>
        void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            int bufferRefIdx = 0;

            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }
        /// <summary>
        /// Same 8-byte layout, stored in CanEgt4_D_Channels; it is the last slice of the CAN
        /// record, at bytes 368 to 375.
        /// </summary>
        void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            int bufferRefIdx = 0;

            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = ((int)buffer.ToUShort(ref bufferRefIdx)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }
    }
}
