/*
 * Decodes raw byte buffers into configuration objects: one input sensor, the display interface
 * with its main and secondary dash item lists, and the CAN settings held in Ajuste.CanConfig. Each
 * top-level method walks its buffer with one running offset, so fields must be read in exactly the
 * order of the byte layout. Nested blocks are cut out with SubArrayFromRefIdx and handed to a
 * helper that restarts at offset 0 within its own slice. Packed flag words are turned into a
 * BitArray and read bit by bit. Multi-bit fields are rebuilt into a small integer before
 * TryParseEnum maps them onto the target property.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_168 : IConverter
    {

        /// <summary>
        /// Fills an InSensor from one record laid out field after field. Tracing the reads gives
        /// these offsets: types and OffSet at 0–5, the ChConfig word at 6–7, Maximum and Minimum at
        /// 8–11, the linearization table at 12–139, LineaTableSize at 140, the two single bytes at
        /// 142 and 143, and five ushorts at 144–153. The text fields follow at 154 (3 bytes), 157
        /// (21) and 178 (8). The last five 16-bit values run from 186, so one record spans 196
        /// bytes. The name argument is not read.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int offset = 0;
                // SensorType and MeasureType are stored as unsigned 16-bit codes and are widened
                // to int before enum mapping.
                inSensor.SensorType = ((int)buffer.ToUShort(ref offset)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref offset)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref offset);
                // The two-byte channel configuration word is decoded separately.
                // SubArrayFromRefIdx also moves this method's offset past it, so the Maximum read
                // that follows starts at byte 8.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref  offset, 2));
                inSensor.Maximum = buffer.ToShort(ref offset);
                inSensor.Minimum = buffer.ToShort(ref offset);
                // A fixed 128-byte block always follows, whatever LineaTableSize says. That count
                // is read only after the table and does not limit how many points
                // LineaTable_SetData builds.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref  offset, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref offset);
                // AvrgPoints and DeltaPercentSamples are single bytes, so the offset is stepped by
                // one by hand instead of through a 16-bit reader.
                inSensor.AvrgPoints = buffer[offset++];
                inSensor.DeltaPercentSamples = buffer[offset++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref offset);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref offset);
                inSensor.FreqMult = buffer.ToUShort(ref offset);
                inSensor.FreqDiv = buffer.ToUShort(ref offset);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref offset)).TryParseEnum(inSensor.DigitalConfig);
                // The text fields are fixed width and padded with NUL characters. Replace strips
                // every NUL, including any in the middle, so a unit shorter than 3 bytes comes
                // back without padding.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref  offset, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref  offset, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref  offset, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref offset);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref offset));
                // Q is stored as a signed 16-bit value in hundredths. For example, a raw 150
                // becomes 1.5 and a raw -25 becomes -0.25.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref offset)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref offset));
                inSensor.Vago_01 = buffer.ToUShort(ref offset);

                // After a load, a stored divider of 0 is replaced by 1, so SensorDivider never
                // holds 0 when this method returns normally.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Decodes the two-byte channel configuration word. Bits 0–1 give ChMode and bits 3–4 give
        /// ChOffSet, and bits 2 and 5–10 are single flags.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray d = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The word must give at least 16 bits. If it doesn't, the whole sensor load fails with
            // InvalidOperationException.
            if (d.Count < 16) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            byte[] chModeValue = new byte[1];
            // BitArray.CopyTo places element 0 in the least significant bit of the byte. With
            // d.Get(1) first, d[0] therefore becomes bit 1 of the value. For example, d[0]=true
            // and d[1]=false gives ChMode code 2.
            var chModeBits = new BitArray(new bool[] { d.Get(1), d.Get(0) });
            chModeBits.CopyTo(chModeValue, 0);
            inSensor.ChConfig.ChMode = ((int)chModeValue[0]).TryParseEnum(inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = d[2];

            byte[] chOffSetValue = new byte[1];
            // The pattern matches ChMode: d[3] is the high bit and d[4] the low bit. For example,
            // d[3]=true and d[4]=true gives code 3.
            var chOffSetBits = new BitArray(new bool[] { d.Get(4), d.Get(3) });
            chOffSetBits.CopyTo(chOffSetValue, 0);
            inSensor.ChConfig.ChOffSet = ((int)chOffSetValue[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = d[5];
            inSensor.ChConfig.PercentMode = d[6];
            inSensor.ChConfig.PuSel = d[7];
            inSensor.ChConfig.DigitalInverted = d[8];
            inSensor.ChConfig.DigitalFilter_EN = d[9];
            inSensor.ChConfig.Calibrated = d[10];
        }

        /// <summary>
        /// Rebuilds the sensor's linearization table from its block. All ADC values come first as
        /// unsigned 16-bit numbers, then all sensor values as signed 16-bit numbers, and entry i
        /// pairs the i-th value from each half. At 4 bytes per point, the 128-byte slice from
        /// InSensorSetData holds 32 points.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // The table is cleared first, so loading again replaces the entries instead of
            // appending to them.
            inSensor.LineaTable.Tabela.Clear();
            int offset = 0;
            List<double> adcValues = new List<double>(); //YADCValue

            for (int i = 0; i <= InSensorLineaTable.IN_SENSOR_SIZE - 1; i++)
            {
                adcValues.Add(Convert.ToDouble(buffer.ToUShort(ref offset)));
            }

            // The running offset now points at the start of the second half, because the first
            // loop consumed IN_SENSOR_SIZE × 2 bytes.
            for (int i = 0; i <= InSensorLineaTable.IN_SENSOR_SIZE - 1; i++)
            {
                InSensorLineaItem item = new InSensorLineaItem(adcValues[i], Convert.ToDouble(buffer.ToShort(ref offset))); //YSensorValue
                inSensor.LineaTable.Tabela.Add(item);
            }
        }

        /// <summary>
        /// Fills Ajuste.Interface from its record. It reads a 4-byte flag block, then ten signed
        /// 16-bit settings at bytes 4–23, then one fixed-size slice per entry of DashItems starting
        /// at byte 24, then the trailing fields. The buffer must therefore grow with the length of
        /// DashItems.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {

            try
            {
                int offset = 0;

                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 4));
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
                // The DashItems array must already hold its item objects, because each one is
                // filled in place and none are created here. The array length decides how many
                // slices are consumed.
                for (int index = 0; index < Ajuste.Interface.DashItems.Length; index++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[index], buffer.SubArrayFromRefIdx(ref offset, InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime = buffer.ToShort(ref offset);
                // FuelFlowUnit is a 4-byte, NUL-padded text field. The NULs are removed as for the
                // sensor strings.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref offset, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref offset);
                Ajuste.Interface.UnitFlow = buffer.ToShort(ref offset);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Fills one dash item in place from its own slice. It reads eleven 16-bit values, 22
        /// bytes, in order. Row, Column and the alarm and display limits are signed, while the
        /// three enum codes are unsigned.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int offset = 0;

            interfaceDashItem.Row = buffer.ToShort(ref offset);
            interfaceDashItem.Column = buffer.ToShort(ref offset);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref offset)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref offset)).TryParseEnum(interfaceDashItem.DashItem);
            // This slot is read only so that the offset moves past its two bytes. Without the
            // read, ExibMin and everything after it would be taken from the wrong position.
            int valfix = buffer.ToShort(ref offset); //vago
            interfaceDashItem.ExibMin = buffer.ToShort(ref offset);
            interfaceDashItem.ExibMax = buffer.ToShort(ref offset);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref offset)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref offset);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref offset);
            interfaceDashItem.CautionValue = buffer.ToShort(ref offset);
        }

        /// <summary>
        /// Decodes the 4-byte interface flag word. BuzzerMode is in bits 0–1, BackLightMode in bits
        /// 9–11 and DragGame_Mode in bits 14–16, and the other flags read are single bits.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray d = BitMisc.ToReverseBitArray(buffer.ToArray());

            // The 4-byte block must give at least 32 bits, even though the highest bit read is
            // d[17].
            if (d.Count < 32) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            byte[] buzzerModeValue = new byte[1];
            // As with ChMode, d[0] ends up as bit 1 of the code and d[1] as bit 0.
            var buzzerModeBits = new BitArray(new bool[] { d.Get(1), d.Get(0) });
            buzzerModeBits.CopyTo(buzzerModeValue, 0);

            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)buzzerModeValue[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            Ajuste.Interface.InterfaceFlags.WizardExec = d[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = d[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = d[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = d[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = d[8];

            byte[] backLightModeValue = new byte[1];
            // CopyTo weights the three bits as d[11]×1 + d[10]×2 + d[9]×4. For example, d[9]=true,
            // d[10]=false and d[11]=true gives BackLightMode code 5.
            var backLightModeBits = new BitArray(new bool[] { d.Get(11), d.Get(10), d.Get(9) });
            backLightModeBits.CopyTo(backLightModeValue, 0);

            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)backLightModeValue[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = d[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = d[13];

            // This field is built with BitMisc.BitsToInt rather than the BitArray and CopyTo steps
            // used for the other multi-bit fields.
            Ajuste.Interface.InterfaceFlags.DragGame_Mode = BitMisc.BitsToInt(new bool[] { d[16], d[15], d[14] }).TryParseEnum(Ajuste.Interface.InterfaceFlags.DragGame_Mode);

            Ajuste.Interface.InterfaceFlags.Dash_Scr1OnTwoStep = d[17];
        }

        /// <summary>
        /// Fills the first secondary dash list. The items are packed back to back, so the buffer
        /// needs DashItems_Secondary_1.Length × SIZE_BYTES bytes.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;

                for (int index = 0; index < Ajuste.Interface.DashItems_Secondary_1.Length; index++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[index], buffer.SubArrayFromRefIdx(ref offset, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Works like the first secondary list, but targets DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;

                for (int index = 0; index < Ajuste.Interface.DashItems_Secondary_2.Length; index++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[index], buffer.SubArrayFromRefIdx(ref offset, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Works like the first secondary list, but targets DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;

                for (int index = 0; index < Ajuste.Interface.DashItems_Secondary_3.Length; index++) 
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[index], buffer.SubArrayFromRefIdx(ref offset, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills Ajuste.CanConfig from its record. Tracing the slice sizes gives: flags at 0, alarm
        /// flags at 2, data-ID enables at 4–131, the two 8-channel EGT blocks at 132 and 148,
        /// keypad-8 at 164, GMLan enables at 180–307, the OEM vehicle code at 308, keypads 4/5/8M
        /// at 310, 318 and 328, and the four 4-channel EGT blocks at 344, 352, 360 and 368. The
        /// record is 376 bytes in all.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int offset = 0;
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref offset, 2));
                // A 128-byte block is 1024 enable bits. A different slice length would shift every
                // block after it.
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref offset, 128));
                CanEgt8_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 16));
                CanEgt8_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 16));
                CanKeyPad_8_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref offset, 128));
                // This value is read straight from the running offset rather than from a slice, so
                // it advances the position by two bytes, from 308 to 310.
                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);
                CanKeyPad_4_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                CanKeyPad_5_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 10));
                CanKeyPad_8M_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 16));
                CanEgt4_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                CanEgt4_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                CanEgt4_C_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
                CanEgt4_D_Channels_SetData(buffer.SubArrayFromRefIdx(ref offset, 8));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the two-byte CAN flag word. The CAN B fields sit in bits 2–7 and the CAN A
        /// fields in bits 10–15, in the same arrangement shifted by 8.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray d = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (d.Count < 16) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple = d[2];
            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = d[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = d[4];

            byte[] canBModeValue = new byte[1];
            // CopyTo weights the bits as d[7]×1 + d[6]×2 + d[5]×4. For example, d[5]=false,
            // d[6]=true and d[7]=true gives CAN_B_Mode code 3.
            var canBModeBits = new System.Collections.BitArray(new bool[] { d.Get(7), d.Get(6), d.Get(5) });
            canBModeBits.CopyTo(canBModeValue, 0);

            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)canBModeValue[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple = d[10];
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = d[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = d[12];

            byte[] canAModeValue = new byte[1];
            // This uses the same weighting as CAN B, shifted by 8: d[15]×1 + d[14]×2 + d[13]×4.
            var canAModeBits = new System.Collections.BitArray(new bool[] { d.Get(15), d.Get(14), d.Get(13) });
            canAModeBits.CopyTo(canAModeValue, 0);

            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)canAModeValue[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// A plain BitArray(byte[]) is used here, not the reversing helper. Bit i is therefore bit
        /// i % 8 of byte i / 8, counted from the least significant bit. For example, byte 0 = 0x05
        /// enables IDs 0 and 2.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            var d = new System.Collections.BitArray(buffer.ToArray());

            if (d.Count < CanSettings.CANDATAID_EN_SIZE) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // Every bit in the slice is copied, 1024 for a 128-byte block. CanDataID_EN must have
            // at least that many entries.
            for (int i = 0; i < d.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = d[i];
            }
        }

        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            // Uses the same least-significant-bit-first mapping and length check as the data-ID
            // enables, with the CANDATAID_EN_SIZE constant.
            var d = new System.Collections.BitArray(buffer.ToArray());

            if (d.Count < CanSettings.CANDATAID_EN_SIZE) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            // CanGMLan_EN must have room for every bit in the slice, 1024 for the 128-byte block
            // that CanSettingsSetData passes.
            for (int i = 0; i < d.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = d[i];
            }
        }

        /// <summary>
        /// Only the lowest five positions of the reversed two-byte word are read, one alarm flag
        /// each.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray d = BitMisc.ToReverseBitArray(buffer.ToArray());

            if (d.Count < 16) throw new System.InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = d[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = d[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = d[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = d[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = d[4];
        }

        /// <summary>
        /// The 16-byte block holds eight unsigned 16-bit channel codes in channel order.
        /// </summary>
        private void CanEgt8_A_Channels_SetData(ByteArray buffer)
        {
            int offset = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same layout as block A, eight 2-byte codes, written to CanEgt_B_Channels.
        /// </summary>
        private void CanEgt8_B_Channels_SetData(ByteArray buffer)
        {
            int offset = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// The 8-byte block holds four unsigned 16-bit channel codes in channel order.
        /// </summary>
        private void CanEgt4_A_Channels_SetData(ByteArray buffer)
        {
            int offset = 0;
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-code layout, written to CanEgt4_B_Channels.
        /// </summary>
        private void CanEgt4_B_Channels_SetData(ByteArray buffer)
        {
            int offset = 0;
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-code layout, written to CanEgt4_C_Channels.
        /// </summary>
        private void CanEgt4_C_Channels_SetData(ByteArray buffer)
        {
            int offset = 0;
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4);
        }

        /// <summary>
        /// Same four-code layout, written to CanEgt4_D_Channels. It is the last block of the CAN
        /// record, taken from bytes 368–375.
        /// </summary>
        private void CanEgt4_D_Channels_SetData(ByteArray buffer)
        {
            int offset = 0;
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4 = ((int)buffer.ToUShort(ref offset)).TryParseEnum(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4);
        }
    }
}
