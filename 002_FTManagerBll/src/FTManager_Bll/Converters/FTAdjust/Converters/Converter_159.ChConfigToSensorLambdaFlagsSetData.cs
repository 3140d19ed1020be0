/*
 * Decodes binary setting blocks into the in-memory configuration: per-sensor channel flags and
 * linearisation tables on an InSensor, and the interface, dash items, CAN settings and sensor
 * flags held by Ajuste. Each block parser walks its buffer with one int cursor passed by ref to
 * the ByteArray readers and to SubArrayFromRefIdx, so the order of reads is the byte layout and
 * adding or removing a read shifts every later field. Larger blocks are cut into fixed-size slices
 * for smaller parsers, and each of those restarts its own cursor at zero. Flag words become a
 * BitArray read by position, and multi-bit fields are rebuilt into a byte before TryParseEnum maps
 * them. Values are written straight into the shared objects, so a block that throws midway leaves
 * the fields read before the failure already updated.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;
using static FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_159 : IConverter
    {
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Only positions 0 to 10 of the flag word are read here; any higher positions are
            // ignored.
            BitArray ba = buffer.ToArray().ToReverseBitArray();
            // A buffer giving fewer than 16 bits fails before any ChConfig property is touched, so
            // the old config stays intact.
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 0:1 - ChMode
            byte[] antByte = new byte[1];
            // BitArray.CopyTo puts element 0 in the byte's least significant bit, so ba[1] becomes
            // the low bit and ba[0] the high bit; for example ba[0]=true and ba[1]=false decodes
            // to 2.
            BitArray bitArray = new BitArray(new bool[] { ba[1], ba[0] });
            bitArray.CopyTo(antByte, 0);
            // TryParseEnum gets the decoded byte together with the current ChMode.
            inSensor.ChConfig.ChMode = Extensions.TryParseEnum<ChConfigFlagsType.ChModeEnum>(antByte[0], inSensor.ChConfig.ChMode);

            // 2 - LineaTableEnabled
            inSensor.ChConfig.LineaTableEnabled = ba[2];

            // 3:4 - ChOffSet
            antByte = new byte[1];
            // Same two-bit rule as ChMode, with ba[3] as the high bit and ba[4] as the low bit, so
            // both set decodes to 3.
            bitArray = new BitArray(new bool[] { ba[4], ba[3] });
            bitArray.CopyTo(antByte, 0);
            inSensor.ChConfig.ChOffSet = Extensions.TryParseEnum<ChConfigFlagsType.ChOffSetEnum>(antByte[0], inSensor.ChConfig.ChOffSet);

            // 5 - MaxMinEnabled
            inSensor.ChConfig.MaxMinEnabled = ba[5];

            //6 - PercentMode
            inSensor.ChConfig.PercentMode = ba[6];

            //7 - PuSel
            inSensor.ChConfig.PuSel = ba[7];

            //8 - DigitalInverted
            inSensor.ChConfig.DigitalInverted = ba[8];

            //9 - DigitalFilter_EN
            inSensor.ChConfig.DigitalFilter_EN = ba[9];

            //10 - Calibrated
            inSensor.ChConfig.Calibrated = ba[10];

        }

        /// <summary>
        /// The buffer holds IN_SENSOR_SIZE unsigned frequency values followed by the same number of
        /// signed values; entry i pairs the i-th frequency with the i-th value.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            int bufferIdx = 0;
            // Clearing first makes a reload replace the table instead of appending to it; a read
            // that throws leaves the table empty or only partly filled.
            inSensor.LineaTable.Tabela.Clear();

            // Mounts Hz array               
            List<double> HzList = new List<double>();
            // All frequencies come before any value in the layout, so they are gathered first
            // rather than read pairwise.
            for (int idx = 0; idx < InSensorLineaTable.IN_SENSOR_SIZE; idx++)
            {
                HzList.Add(Convert.ToDouble(buffer.ToUShort(ref bufferIdx)));
            }

            // Mounts Table
            for (int idx = 0; idx < InSensorLineaTable.IN_SENSOR_SIZE; idx++)
            {
                // The value reads carry on from where the frequency loop stopped, because both
                // loops share bufferIdx.
                InSensorLineaItem tableItem = new InSensorLineaItem(HzList[idx], Convert.ToDouble(buffer.ToShort(ref bufferIdx)));
                inSensor.LineaTable.Tabela.Add(tableItem);
            }
        }

        /// <summary>
        /// Layout in order: a 4-byte flag word, ten shorts, one SIZE_BYTES slice per main dash
        /// item, DemoTime, a 4-byte text unit, Dash_Qtty and UnitFlow.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int bufferIdx = 0;
                // The flags get their own 4-byte slice, and the shared cursor moves past it to the
                // first short.
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref bufferIdx);

                // The number of items read comes from the existing DashItems array length, not
                // from the buffer, so the array must already match the layout.
                for (int idx = 0; idx < Ajuste.Interface.DashItems.Length; idx++)
                {
                    // The shared cursor moves exactly SIZE_BYTES per item, however many bytes
                    // DashItem_SetData reads from its slice.
                    DashItem_SetData(Ajuste.Interface.DashItems[idx], buffer.SubArrayFromRefIdx(ref bufferIdx, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref bufferIdx);
                // The four bytes become text with NUL characters removed, so a shorter unit padded
                // with zeros comes out as its bare text.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref bufferIdx, 4).ToArray()).Replace("\0", "");
                // Dash_Qtty is read after the dash items, so it does not decide how many items
                // were parsed above.
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref bufferIdx);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref bufferIdx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Each dash item slice starts its own cursor at zero; the three enum fields are read
        /// unsigned and the rest as signed shorts.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int bufferIdx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref bufferIdx);
            interfaceDashItem.Column = buffer.ToShort(ref bufferIdx);
            interfaceDashItem.ComponentType = Extensions.TryParseEnum<InterfaceDashItem.ComponentTypeEnum>(buffer.ToUShort(ref bufferIdx), interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = Extensions.TryParseEnum<InterfaceDashItem.DashItemsEnum>(buffer.ToUShort(ref bufferIdx), interfaceDashItem.DashItem);
            // Reading this field moves the cursor past it; dropping the read would shift ExibMin
            // and every later field.
            int IN_idx = buffer.ToShort(ref bufferIdx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref bufferIdx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref bufferIdx);
            interfaceDashItem.AlarmType = Extensions.TryParseEnum<InterfaceDashItem.AlarmTypeEnum>(buffer.ToUShort(ref bufferIdx), interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref bufferIdx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref bufferIdx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref bufferIdx);
        }

        /// <summary>
        /// Positions 2, 3 and 18 upward are not read. DragGame_Mode goes through BitMisc.BitsToInt
        /// instead of the CopyTo route used by the other multi-bit fields, with its bits listed in
        /// the same highest-index-first order.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray ba = buffer.ToArray().ToReverseBitArray();
            // InterfaceSetData passes a 4-byte slice; fewer than 32 bits fails before any flag is
            // assigned.
            if (ba.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");


            // 0:1 - BuzzerMode
            byte[] antByte = new byte[1];
            // Two-bit BuzzerMode: ba[0] is the high bit and ba[1] the low bit, so only ba[1] set
            // decodes to 1.
            BitArray bitArray = new BitArray(new bool[] { ba[1], ba[0] });
            bitArray.CopyTo(antByte, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = Extensions.TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(antByte[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);

            // 4 - WizardExec
            Ajuste.Interface.InterfaceFlags.WizardExec = ba[4];

            // 5 - TpsCalExec
            Ajuste.Interface.InterfaceFlags.TpsCalExec = ba[5];

            // 6 - Demo_EN
            Ajuste.Interface.InterfaceFlags.Demo_EN = ba[6];

            // 7 - FuelType_Undefined
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = ba[7];

            // 8 - InjFlow_Undefined
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = ba[8];

            // 9:11 - BackLightMode                
            antByte = new byte[1];
            // Three-bit field: ba[11] becomes bit 0, ba[10] bit 1 and ba[9] bit 2, so ba[9]=true,
            // ba[10]=false, ba[11]=true decodes to 5.
            bitArray = new BitArray(new bool[] { ba[11], ba[10], ba[9] });
            bitArray.CopyTo(antByte, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = Extensions.TryParseEnum<InterfaceFlagsType.BackLightModeEnum>(antByte[0], Ajuste.Interface.InterfaceFlags.BackLightMode);

            // 12 - DayNight_Switch_Inv
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = ba[12];

            // 13 - DashBtn_Switch_Inv
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = ba[13];

            // 14:16 - DragGame_Mode
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = Extensions.TryParseEnum<InterfaceFlagsType.DragGameModeEnum>(BitMisc.BitsToInt(new bool[] { ba[16], ba[15], ba[14] }), Ajuste.Interface.InterfaceFlags.DragGame_Mode);

            // 17 - Dash_Scr1OnTwoStep
            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = ba[17];
        }

        /// <summary>
        /// Fills each secondary dash item from consecutive SIZE_BYTES slices; the count comes from
        /// the array length, not from the buffer size.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int bufferIdx = 0;
                for (int idx = 0; idx < Ajuste.Interface.DashItems_Secondary_1.Length; idx++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[idx], buffer.SubArrayFromRefIdx(ref bufferIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same slicing as DashSecondary_1_SetData, applied to DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int bufferIdx = 0;
                for (int idx = 0; idx < Ajuste.Interface.DashItems_Secondary_2.Length; idx++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[idx], buffer.SubArrayFromRefIdx(ref bufferIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same slicing as DashSecondary_1_SetData, applied to DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int bufferIdx = 0;
                for (int idx = 0; idx < Ajuste.Interface.DashItems_Secondary_3.Length; idx++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[idx], buffer.SubArrayFromRefIdx(ref bufferIdx, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Byte layout in order: CAN flags (2), alarm flags (2), data-ID enable bits (128), EGT A
        /// and B channels (16 each), 8-key keypad channels (16), GMLan enable bits (128), the OEM
        /// vehicle value, then keypad 4 (8), keypad 5 (10) and keypad 8M (16) channels.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int bufferIdx = 0;

                // Each sub-parser receives its own slice and starts from zero, while bufferIdx
                // here tracks the position within the whole block.
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 128));
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 128));
                // This value is read directly between the GMLan bits and the keypad-4 slice;
                // moving the read would shift all three slices after it.
                Ajuste.CanConfig.CanOemVehicle = Extensions.TryParseEnum<CanSettings.CanOemVehicleEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanOemVehicle);
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 16));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Two matching halves: bits 2 to 7 configure CAN B and bits 10 to 15 configure CAN A,
        /// while positions 0, 1, 8 and 9 are not read.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray ba = buffer.ToArray().ToReverseBitArray();
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 2 - CAN_B_Broadcast_Simple
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = ba[2];

            // 3 - CAN_B_Broadcast_EN
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = ba[3];

            // 4 - CAN_B_EN
            Ajuste.CanConfig.CanFlags.CAN_B_EN = ba[4];

            // 5:7 - CAN_B_Mode
            byte[] antByte = new byte[1];
            // ba[5] is the high bit and ba[7] the low bit of the three-bit mode, so only ba[6] set
            // decodes to 2.
            BitArray bitArray = new BitArray(new bool[] { ba[7], ba[6], ba[5] });
            bitArray.CopyTo(antByte, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = Extensions.TryParseEnum<CanSettings.CanOperationModeEnum>(antByte[0], Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            // 10 - CAN_A_Broadcast_Simple
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = ba[10];

            // 11 - CAN_A_Broadcast_EN
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = ba[11];

            // 12 - CAN_A_EN
            Ajuste.CanConfig.CanFlags.CAN_A_EN = ba[12];

            // 13:15 - CAN_A_Mode
            antByte = new byte[1];
            // Same three-bit rule for CAN A, with ba[13] as the high bit and ba[15] as the low
            // bit.
            bitArray = new BitArray(new bool[] { ba[15], ba[14], ba[13] });
            bitArray.CopyTo(antByte, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = Extensions.TryParseEnum<CanSettings.CanOperationModeEnum>(antByte[0], Ajuste.CanConfig.CanFlags.CAN_A_Mode);

        }

        /// <summary>
        /// Unlike the flag words, these bits come from the plain BitArray byte constructor without
        /// reversal, so index 0 is the least significant bit of the first byte and index 9 is bit 1
        /// of the second byte.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray ba = new BitArray(buffer.ToArray());
            if (ba.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop covers every bit of the slice, so CanDataID_EN needs at least that many
            // entries.
            for (int idx = 0; idx < ba.Count; idx++)
            {
                Ajuste.CanConfig.CanDataID_EN[idx] = ba[idx];
            }
        }

        /// <summary>
        /// Same unreversed, least-significant-bit-first mapping as CanDataID_EN_SetData, written
        /// into CanGMLan_EN.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray ba = new BitArray(buffer.ToArray());
            if (ba.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int idx = 0; idx < ba.Count; idx++)
            {
                Ajuste.CanConfig.CanGMLan_EN[idx] = ba[idx];
            }
        }

        /// <summary>
        /// Only positions 0 to 4 hold alarm flags; the rest of the 16-bit word is not read.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray ba = buffer.ToArray().ToReverseBitArray();
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 0 - BoostController2
            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = ba[0];

            // 1 - GearController
            Ajuste.CanConfig.CanAlarmFlags.GearController = ba[1];

            // 2 - KnockMeter
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = ba[2];

            // 3 - AlcoholO2
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = ba[3];

            // 4 - WBO2
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = ba[4];
        }

        /// <summary>
        /// Eight consecutive unsigned values are each mapped to MeasureTypeEnum; the 16-byte slice
        /// from CanSettingsSetData gives two bytes per channel.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            int bufferIdx = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same layout as the A channels, stored in CanEgt_B_Channels.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            int bufferIdx = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Eight channel values from a 16-byte slice, decoded the same way as the EGT channels.
        /// </summary>
        private void CanKeyPad_8_Channels_SetData(ByteArray buffer)
        {
            int bufferIdx = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }
        /// <summary>
        /// Eight channel values from the last 16-byte slice of the CAN block.
        /// </summary>
        private void CanKeyPad_8M_Channels_SetData(ByteArray buffer)
        {
            int bufferIdx = 0;
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8);
        }

        /// <summary>
        /// Five channel values from a 10-byte slice.
        /// </summary>
        private void CanKeyPad_5_Channels_SetData(ByteArray buffer)
        {
            int bufferIdx = 0;
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5);
        }

        /// <summary>
        /// Four channel values from an 8-byte slice.
        /// </summary>
        private void CanKeyPad_4_Channels_SetData(ByteArray buffer)
        {
            int bufferIdx = 0;
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4 = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer.ToUShort(ref bufferIdx), Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4);
        }

        /// <summary>
        /// Two 2-byte flag slices in sequence: lambda flags first, then EGT flags.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int bufferIdx = 0;

                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferIdx, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Positions 0 to 2 hold the cylinder, side and exhaust sensor flags; bits 3 to 15 are not
        /// read.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray ba = buffer.ToArray().ToReverseBitArray();
            // Fewer than 16 bits fails before any lambda flag changes.
            if (ba.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // 0 - Cyl_Sensors
            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = ba[0];

            // 1 - Side_Sensors
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = ba[1];

            // 2 - Exaust_Sensor
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = ba[2];
        }
    }
}
