/*
 * Decodes fixed-layout binary blocks into configuration objects: an output sensor, an input
 * sensor, the interface and dashboard settings, and the CAN settings. Each top-level method keeps
 * a local cursor idx that every read advances, and it hands fixed-size slices to helper methods
 * whose own cursors start again at zero. The order of the reads is the byte layout, so reordering,
 * adding or removing a read shifts every field after it. Results go into the sensor passed in or
 * into the shared Ajuste.Interface and Ajuste.CanConfig objects. Enum fields go through
 * Extensions.TryParseEnum, with the property's current value as the second argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_169 : IConverter
    {
        /// <summary>
        /// Reads an output-sensor block as two 16-bit enum codes followed by a 32-bit time base. At
        /// two bytes per 16-bit read and four for ToInt32, this is 8 bytes.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                // The cursor starts at zero because the caller passes a buffer that begins at this
                // block.
                int idx = 0;
                outSensor.OutputFunction = Extensions.TryParseEnum<OutSensor.OutputFunctionEnum>(buffer.ToUShort(ref idx), outSensor.OutputFunction);
                outSensor.OutputMode = Extensions.TryParseEnum<OutSensor.OutputModeEnum>(buffer.ToUShort(ref idx), outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads one input-sensor block in fixed order and fills inSensor in place. At two bytes
        /// per 16-bit read, the offsets are: SensorType 0, MeasureType 2, OffSet 4, flags 6,
        /// Maximum 8, Minimum 10, table 12 to 139, LineaTableSize 140, the two single bytes 142 and
        /// 143, triggers 144 and 146, frequency scaling 148 and 150, DigitalConfig 152, the text
        /// fields from 154 to 185, and then 186 to 195. That totals 196 bytes.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int idx = 0;
                inSensor.SensorType = Extensions.TryParseEnum<InSensor.SensorTypeEnum>(buffer.ToUShort(ref idx), inSensor.SensorType);
                inSensor.MeasureType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref idx);
                // The 2-byte flag word is unpacked bit by bit in ChConfig_SetData.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));
                inSensor.Maximum = buffer.ToShort(ref idx);
                inSensor.Minimum = buffer.ToShort(ref idx);
                // The table has a fixed 128-byte slot, however many points LineaTableSize says are
                // in use.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref idx);
                // AvrgPoints and DeltaPercentSamples are one raw byte each, so the cursor moves by
                // one instead of two.
                inSensor.AvrgPoints = buffer[idx++];
                inSensor.DeltaPercentSamples = buffer[idx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                inSensor.FreqMult = buffer.ToUShort(ref idx);
                inSensor.FreqDiv = buffer.ToUShort(ref idx);
                inSensor.DigitalConfig = Extensions.TryParseEnum<InSensor.DigitalConfigEnum>(buffer.ToUShort(ref idx), inSensor.DigitalConfig);
                // The text fields have fixed widths of 3, 21 and 8 bytes. Every NUL character is
                // removed, not only the trailing padding, so embedded NULs also vanish.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref idx);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
                // The filter Q is stored as hundredths. A raw 150 becomes 1.5 and a raw -25
                // becomes -0.25.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));
                inSensor.Vago_01 = buffer.ToUShort(ref idx);
                // This runs only after every field has been read, so the decoded block never
                // leaves SensorDivider at zero. A raw 0 is replaced by 1.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unpacks a 2-byte channel configuration word into ChConfig. Two-bit fields are rebuilt
        /// with the listed bit first in a BitArray, and BitArray.CopyTo puts element 0 in the low
        /// bit of the byte.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // A slice shorter than 16 bits is rejected before any index below can run past the
            // end.
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] data_ChMode = new byte[1];
            // The ChMode code comes out as bits[1] plus twice bits[0]. For example, bits[0] true
            // and bits[1] false give 2.
            var bits_ChMode = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            bits_ChMode.CopyTo(data_ChMode, 0);
            inSensor.ChConfig.ChMode = Extensions.TryParseEnum<ChConfigFlagsType.ChModeEnum>(data_ChMode[0], inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bits[2];
            byte[] data_ChOffSet = new byte[1];
            // ChOffSet is built the same way. bits[3] is the high bit and bits[4] is the low bit,
            // so bits[3] true and bits[4] true give 3.
            var bits_ChOffSet = new BitArray(new bool[] { bits.Get(4), bits.Get(3) });
            bits_ChOffSet.CopyTo(data_ChOffSet, 0);
            inSensor.ChConfig.ChOffSet = Extensions.TryParseEnum<ChConfigFlagsType.ChOffSetEnum>(data_ChOffSet[0], inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled = bits[5];
            inSensor.ChConfig.PercentMode = bits[6];
            inSensor.ChConfig.PuSel = bits[7];
            inSensor.ChConfig.DigitalInverted = bits[8];
            inSensor.ChConfig.DigitalFilter_EN = bits[9];
            inSensor.ChConfig.Calibrated = bits[10];
        }

        /// <summary>
        /// Rebuilds the linearization table from a 128-byte slice. All IN_SENSOR_SIZE unsigned x
        /// values come first, then IN_SENSOR_SIZE signed y values, rather than interleaved pairs.
        /// At two bytes per value, 32 entries per list fill the slice exactly.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first means the table ends up with exactly IN_SENSOR_SIZE items, instead of
            // appending to the previous contents.
            inSensor.LineaTable.Tabela.Clear();
            int idx = 0;
            List<double> vdp_values = new List<double>();
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                vdp_values.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Each item pairs the i-th value from the first list with the i-th signed value
                // read now. For example, index 0 takes bytes 0-1 and bytes 2*IN_SENSOR_SIZE
                // onward.
                var item = new InSensorLineaItem(vdp_values[i], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }

        /// <summary>
        /// Reads the interface block. It has 4 flag bytes and then eleven 16-bit settings, so the
        /// main dashboard items start at offset 26 at two bytes per read. After them come the demo
        /// time, a 4-byte text unit and two more 16-bit values.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                // The 4-byte flag word is decoded in InterfaceFlags_SetData. The following 16-bit
                // fields start right after it.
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
                // Each dashboard item takes SIZE_BYTES from the stream, however many bytes
                // DashItem_SetData actually reads. The number of items is the existing length of
                // DashItems, so that array must already be sized before this runs.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                // The fuel flow unit is a fixed 4-byte text field. All NUL characters are removed.
                Ajuste.Interface.FuelFlowUnit = 
                    Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref idx);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes one dashboard item from its own slice. The cursor starts at zero, and eleven
        /// 16-bit values are read, which is 22 bytes at two bytes each.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            interfaceDashItem.ComponentType = 
                Extensions.TryParseEnum<InterfaceDashItem.ComponentTypeEnum>(buffer.ToUShort(ref idx), interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = 
                Extensions.TryParseEnum<InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref idx), interfaceDashItem.DashItem);
            // The description id is read so the cursor moves past it. It is not stored on the
            // item.
            int descriptionID = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmType = 
                Extensions.TryParseEnum<InterfaceDashItem.AlarmTypeEnum>(buffer.ToUShort(ref idx), interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// Decodes the 4-byte interface flag word. Two- and three-bit fields are rebuilt with the
        /// highest-weight bit listed last in code and first in significance.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Requires at least 32 bits, which covers every index up to 17 used below.
            if (bits.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");
            byte[] data = new byte[1];
            // BuzzerMode is bits[1] plus twice bits[0]. bits[2] and bits[3] are not read by this
            // method.
            var bits_BuzzerMode = new BitArray(new bool[] { bits.Get(1), bits.Get(0) });
            bits_BuzzerMode.CopyTo(data, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = Extensions.TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(data[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);
            Ajuste.Interface.InterfaceFlags.WizardExec = bits[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bits[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bits[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bits[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bits[8];
            byte[] data_BackLightMode = new byte[1];
            // BackLightMode is bits[11] plus 2 times bits[10] plus 4 times bits[9]. For example,
            // only bits[9] set gives 4.
            var bits_BackLightMode = new BitArray(new bool[] { bits.Get(11), bits.Get(10), bits.Get(9) });
            bits_BackLightMode.CopyTo(data_BackLightMode, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = Extensions.TryParseEnum<InterfaceFlagsType.BackLightModeEnum>(data_BackLightMode[0], Ajuste.Interface.InterfaceFlags.BackLightMode);
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bits[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bits[13];
            // DragGame_Mode uses BitMisc.BitsToInt instead of BitArray.CopyTo, passing bits 16, 15
            // and 14 in that order.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = Extensions.TryParseEnum<InterfaceFlagsType.DragGameModeEnum>(BitMisc.BitsToInt(new bool[] { bits[16], bits[15], bits[14] }), Ajuste.Interface.InterfaceFlags.DragGame_Mode);
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = bits[17];
        }

        /// <summary>
        /// Fills the first secondary dashboard from consecutive SIZE_BYTES slices. The item count
        /// comes from the existing array length, not from the buffer.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i],
                        buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same layout as the first secondary dashboard, written into DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i],
                        buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same layout again, written into DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i],
                        buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the CAN settings block as a chain of fixed-size slices. With the vehicle code
        /// taking two bytes, the offsets are: flags 0, alarm flags 2, data-ID bits 4, two 8-channel
        /// EGT groups at 132 and 148, keypad 164, GM LAN bits 180, vehicle 308, keypads 310, 318
        /// and 328, and the four 4-channel EGT groups at 344, 352, 360 and 368. The block totals
        /// 376 bytes.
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
                // The vehicle code is read directly between the slices, so it advances the shared
                // cursor by its own read width.
                Ajuste.CanConfig.CanOemVehicle = 
                    Extensions.TryParseEnum<CanSettings.CanOemVehicleEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanOemVehicle);
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 8));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the 2-byte CAN flag word. Channel B uses bits 2 to 7 and channel A uses bits 10
        /// to 15 in the same pattern.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = bits[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bits[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bits[4];
            byte[] data_CAN_B_Mode = new byte[1];
            // The CAN B mode is bits[7] plus 2 times bits[6] plus 4 times bits[5]. For example,
            // bits[5] and bits[7] set give 5.
            var bits_CAN_B_Mode = new BitArray(new bool[] { bits.Get(7), bits.Get(6), bits.Get(5) });
            bits_CAN_B_Mode.CopyTo(data_CAN_B_Mode, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = Extensions.TryParseEnum<CanSettings.CanOperationModeEnum>(data_CAN_B_Mode[0], Ajuste.CanConfig.CanFlags.CAN_B_Mode);
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = bits[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bits[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bits[12];
            byte[] data_CanA_Mode = new byte[1];
            // The CAN A mode uses bits 15, 14 and 13 with the same weights as the B mode.
            var CanA_Mode = new BitArray(new bool[] { bits.Get(15), bits.Get(14), bits.Get(13) });
            CanA_Mode.CopyTo(data_CanA_Mode, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = Extensions.TryParseEnum<CanSettings.CanOperationModeEnum>(data_CanA_Mode[0], Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Unlike the flag words, this uses a plain BitArray, so bit i is bit i mod 8 of byte i /
        /// 8, counted from the least significant bit. A 128-byte slice gives 1024 bits.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            var bits = new BitArray(buffer.ToArray());
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");
            // The loop covers every bit of the slice, not just CANDATAID_EN_SIZE, so CanDataID_EN
            // is written at each index up to bits.Count minus one.
            for (int i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bits[i];
            }
        }

        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            // Uses the same size check constant and the same least-significant-first bit order as
            // the data-ID bits, and writes into CanGMLan_EN.
            var bits = new BitArray(buffer.ToArray());
            if (bits.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");
            for (int i = 0; i < bits.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = bits[i];
            }
        }

        /// <summary>
        /// Only the lowest five positions of the reversed 16-bit alarm word are read. The rest of
        /// the word is ignored here.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            var bits = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bits.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");
            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bits[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bits[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bits[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bits[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bits[4];
        }

        /// <summary>
        /// Reads eight 16-bit measure-type codes from a 16-byte slice into CanEgt_A_Channels. Each
        /// code goes through TryParseEnum with the channel's current value as the second argument.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same 16-byte, eight-channel layout as group A, written into CanEgt_B_Channels.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Reads four 16-bit measure-type codes from an 8-byte slice into CanEgt4_A_Channels.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        /// <summary>
        /// Same 8-byte, four-channel layout, written into CanEgt4_B_Channels.
        /// </summary>
        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }

        /// <summary>
        /// Same 8-byte, four-channel layout, written into CanEgt4_C_Channels.
        /// </summary>
        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }

        /// <summary>
        /// The last slice of the CAN block, at offset 368. It uses the same four-channel layout and
        /// writes into CanEgt4_D_Channels.
        /// </summary>
        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 
                = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref idx), Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }
    }
}
