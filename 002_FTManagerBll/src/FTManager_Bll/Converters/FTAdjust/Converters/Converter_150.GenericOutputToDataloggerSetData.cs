/*
 * Decodes fixed-layout byte buffers into the in-memory adjustment model: generic outputs, input
 * and output sensors, the display interface and its dash items, CAN settings, sensor flags and the
 * datalogger. Each top-level decoder keeps a running offset, bufferRefIdx, which every ToShort,
 * ToUShort, ToInt32 or SubArrayFromRefIdx call advances, so fields must be read in exactly the
 * order they sit in the buffer. Fixed-size sub-blocks are cut out as slices and passed to helpers,
 * which start again at offset 0 inside their own slice. Flag words go through
 * BitMisc.ToReverseBitArray, and single bits or small bit groups are then mapped onto properties.
 * Most decoders write straight into the shared Ajuste object, replacing its current values.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType;
using static FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings;
using static FTManager_Bll.FTAdjust.IOSensors.IN.ChConfigFlagsType;
using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;
using static FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_150 : IConverter
    {



        /// <summary>
        /// Reads a 16-bit flag word: bit 0 is Enabled, bits 1–3, 4–6 and 8–10 are three-bit enum
        /// fields, and bits 7 and 11 are inversion flags. Bits 12–15 pass the length check but are
        /// not read.
        /// </summary>
        private void GenericOutput_SetData(GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            genericOutput.Enabled = ba[0];
            // BitsToInt gets the group's bits listed from the highest index down to the lowest.
            // TryParseEnum also gets the property's current value as its second argument.
            genericOutput.ActivationMode = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { ba[3], ba[2], ba[1] }), genericOutput.ActivationMode);
            genericOutput.InputSource = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { ba[6], ba[5], ba[4] }), genericOutput.InputSource);
            genericOutput.InputInverted = ba[7];
            genericOutput.OutputMode = Extensions.TryParseEnum(BitMisc.BitsToInt(new bool[] { ba[10], ba[9], ba[8] }), genericOutput.OutputMode);
            genericOutput.OutputInverted = ba[11];
        }

        /// <summary>
        /// Reads an 8-byte block: two 2-byte enum codes, then a 4-byte PWM time base.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int bufferRefIdx = 0;
                outSensor.OutputFunction = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), outSensor.OutputFunction);
                outSensor.OutputMode = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref bufferRefIdx);
            }
            catch (Exception ew) { throw ew; }
        }

        /// <summary>
        /// Decodes a 196-byte input-sensor record. The offsets run 0 type, 2 measure, 4 offset, 6
        /// channel flags, 8 max, 10 min, 12 table (128 bytes), 140 table size, 142 and 143 single
        /// bytes, 144 digital triggers, 148 frequency, 152 config, 154 three text fields (3+21+8
        /// bytes), 186 divider, then filter, calibration and a spare word. Changing any field width
        /// moves every field after it.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int bufferRefIdx = 0;
                inSensor.SensorType = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), inSensor.SensorType);
                inSensor.MeasureType = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref bufferRefIdx);
                // Hands the 2-byte channel flag word to ChConfig_SetData, which throws if it
                // yields fewer than 16 bits.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref bufferRefIdx, 2));
                inSensor.Maximum = buffer.ToShort(ref bufferRefIdx);
                inSensor.Minimum = buffer.ToShort(ref bufferRefIdx);
                // The 128-byte slice advances the index past the whole table, so the fields after
                // it stay aligned however many bytes LineaTable_SetData actually reads.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref bufferRefIdx, 128));
                
                inSensor.LineaTableSize = buffer.ToShort(ref bufferRefIdx);
                // AvrgPoints and DeltaPercentSamples are single bytes read by indexer, so the
                // index is advanced by hand with the post-increment.
                inSensor.AvrgPoints = buffer[bufferRefIdx++];
                inSensor.DeltaPercentSamples = buffer[bufferRefIdx++];
                               
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref bufferRefIdx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref bufferRefIdx);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref bufferRefIdx);
                inSensor.DigitalConfig = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), inSensor.DigitalConfig);
                // Text fields are fixed-width and NUL-padded. Removing "\0" strips the padding, so
                // a 3-byte unit field holding one character plus two NULs becomes a one-character
                // string.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref bufferRefIdx);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref bufferRefIdx));
                // The Q factor is stored in hundredths: a raw value of 70 becomes 0.70.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref bufferRefIdx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref bufferRefIdx)); 
                inSensor.Vago_01 = buffer.ToUShort(ref bufferRefIdx);
                // Runs after all fields are read and turns a zero divider into 1, so the stored
                // SensorDivider is never zero.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;

            }
            catch (Exception e) { throw e; }
        }
        /// <summary>
        /// Decodes the channel flag word. The two-bit fields are rebuilt with BitArray.CopyTo,
        /// which puts the first array element into the least significant bit of the byte. For
        /// ChMode, ba[1] is therefore bit 0 and ba[0] is bit 1: with ba[0]=true and ba[1]=false the
        /// code is 2.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            byte[] chMode = new byte[1];
            BitArray bit = new BitArray(new bool[] { ba.Get(1), ba.Get(0) });
            bit.CopyTo(chMode, 0);
            inSensor.ChConfig.ChMode = Extensions.TryParseEnum(chMode[0], inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = ba[2];
            byte[] chOffSet = new byte[1];
            // Same packing for the offset field: ba[4] becomes bit 0 and ba[3] becomes bit 1.
            BitArray chOffSetBits = new BitArray(new bool[] { ba.Get(4), ba.Get(3) });
            chOffSetBits.CopyTo(chOffSet, 0);
            inSensor.ChConfig.ChOffSet = Extensions.TryParseEnum(chOffSet[0], inSensor.ChConfig.ChOffSet);
            inSensor.ChConfig.MaxMinEnabled= ba[5];
            inSensor.ChConfig.PercentMode = ba[6];
            inSensor.ChConfig.PuSel = ba[7];
            inSensor.ChConfig.DigitalInverted = ba[8];
            inSensor.ChConfig.DigitalFilter_EN = ba[9];
            inSensor.ChConfig.Calibrated = ba[10];
        }
        /// <summary>
        /// Rebuilds the linearization table. The old entries are cleared first, so repeated
        /// decoding replaces the table instead of appending to it.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            inSensor.LineaTable.Tabela.Clear();

            // Every X value comes first (unsigned, 2 bytes each), followed by every Y value
            // (signed, 2 bytes each); the two are not interleaved. Each entry uses 4 bytes, so the
            // 128-byte slice from InSensorSetData holds at most 32 entries.
            int bufferRefIdx = 0;
            List<double> listaX = new List<double>();
            // Monta vetor de índice (X)
            for (int i=0;i< InSensorLineaTable.IN_SENSOR_SIZE;i++)
            {
                listaX.Add(Convert.ToDouble(buffer.ToUShort(ref bufferRefIdx)));
            }
            // Monta itens da tabela
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Pairs the i-th Y read now with the i-th X read in the first loop.
                InSensorLineaItem item =new InSensorLineaItem( listaX[i], buffer.ToShort(ref bufferRefIdx));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }

        /// <summary>
        /// Decodes the interface block: a 4-byte flag word, ten signed 2-byte settings, one
        /// SIZE_BYTES slot per main dash item, then demo time, a 4-byte unit text and the dash
        /// quantity.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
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
                // The number of dash slots read depends on the length of the existing DashItems
                // array, not on any count in the buffer. The buffer must therefore hold exactly
                // that many slots, or every later field is misread.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref bufferRefIdx, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime = buffer.ToShort(ref bufferRefIdx);
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref bufferRefIdx);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Reads eleven 2-byte words, 22 bytes, from the start of its slot. The caller advances its
        /// own index by SIZE_BYTES whatever this method reads.
        /// </summary>
        private void DashItem_SetData(FTManager_Bll.FTAdjust.Interface.InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int bufferRefIdx = 0;
            interfaceDashItem.Row = buffer.ToShort(ref bufferRefIdx);
            interfaceDashItem.Column = buffer.ToShort(ref bufferRefIdx);
            interfaceDashItem.ComponentType = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), interfaceDashItem.DashItem);
            // The fifth word is read and discarded, so the display limits that follow are taken
            // from the right offsets.
            int _1 = buffer.ToShort(ref bufferRefIdx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref bufferRefIdx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref bufferRefIdx);
            interfaceDashItem.AlarmType = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref bufferRefIdx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref bufferRefIdx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref bufferRefIdx);
        }

        /// <summary>
        /// Needs at least 32 bits, so the flag slice must be 4 bytes long. Bits 2 and 3 and
        /// everything above bit 13 are not read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 32) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            byte[] buzzerMode = new byte[1];
            // BuzzerMode packs ba[1] as bit 0 and ba[0] as bit 1, in the same way as ChMode.
            BitArray bit = new BitArray(new bool[] { ba.Get(1), ba.Get(0) });
            bit.CopyTo(buzzerMode, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = Extensions.TryParseEnum(buzzerMode[0], Ajuste.Interface.InterfaceFlags.BuzzerMode);
            Ajuste.Interface.InterfaceFlags.WizardExec = ba[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = ba[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = ba[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = ba[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = ba[8];
            byte[] bkLightmode = new byte[1];
            // Three-bit backlight mode: ba[11] is bit 0, ba[10] is bit 1 and ba[9] is bit 2. With
            // only ba[9] set, the code is 4.
            BitArray backLightModeBits = new BitArray(new bool[] { ba.Get(11), ba.Get(10), ba.Get(9) });
            backLightModeBits.CopyTo(bkLightmode, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = Extensions.TryParseEnum(bkLightmode[0], Ajuste.Interface.InterfaceFlags.BackLightMode);
            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = ba[12];
            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv= ba[13];
        }

        /// <summary>
        /// Fills the first secondary dash page from slots laid back to back, each SIZE_BYTES long.
        /// The slot count comes from the existing array length.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                int bufferRefIdx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref bufferRefIdx, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e) { throw e; }
        }
        /// <summary>
        /// Same layout as the first secondary page, written into DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                int bufferRefIdx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref bufferRefIdx, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e) { throw e; }
        }
        /// <summary>
        /// Same layout again, written into DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                int bufferRefIdx = 0;
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref bufferRefIdx, FTManager_Bll.FTAdjust.Interface.InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Decodes the 310-byte CAN block: two 2-byte flag words, a 128-byte enable bitmap, three
        /// 16-byte channel tables, a second 128-byte bitmap, then a 2-byte vehicle code. The slice
        /// sizes here set the layout, and each helper reads only within its own slice.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int bufferRefIdx = 0;
                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 128));
                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 16));
                CanKeyPadChannels_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 16));
                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 128));
                Ajuste.CanConfig.CanOemVehicle = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanOemVehicle);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Bits 3 and 4 and the three-bit group 5–7 belong to bus B; bits 11 and 12 and the group
        /// 13–15 belong to bus A. Bits 0–2 and 8–10 are not read.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = ba[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN= ba[4];
            byte[] canBPower= new byte[1];
            // ba[7] becomes bit 0, ba[6] bit 1 and ba[5] bit 2, so with only ba[5] set CAN_B_Mode
            // gets the code 4.
            BitArray bit = new BitArray(new bool[] { ba.Get(7), ba.Get(6), ba.Get(5) });
            bit.CopyTo(canBPower, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = Extensions.TryParseEnum(canBPower[0], Ajuste.CanConfig.CanFlags.CAN_B_Mode);
            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = ba[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = ba[12];
            byte[] canAPower = new byte[1];
            BitArray canAModeBits = new BitArray(new bool[] { ba.Get(15), ba.Get(14), ba.Get(13) });
            canAModeBits.CopyTo(canAPower, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = Extensions.TryParseEnum(canAPower[0], Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Unlike the flag words, this bitmap uses the plain BitArray byte constructor: bit i is
        /// bit i%8, counted from the least significant end, of byte i/8. The loop copies every bit
        /// the slice yields, not only CANDATAID_EN_SIZE of them.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray ba = new BitArray(buffer.ToArray());
            // Rejects a bitmap with fewer bits than CANDATAID_EN_SIZE.
            if (ba.Count < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
            for (int i=0;i< ba.Count;i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = ba[i];
            }

        }

        /// <summary>
        /// Same bitmap decoding as CanDataID_EN_SetData, written into CanGMLan_EN. The length check
        /// uses the same CANDATAID_EN_SIZE constant.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            BitArray ba = new BitArray(buffer.ToArray());
            if (ba.Count < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE) { throw new InvalidOperationException("Buffer de tamanho inválido."); }
            for (int i = 0; i < ba.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = ba[i];
            }
        }

        /// <summary>
        /// Only bits 0–4 of the 16-bit alarm word are mapped. The rest pass the length check
        /// unread.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = ba[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = ba[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = ba[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = ba[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = ba[4];
        }

        /// <summary>
        /// Eight consecutive 2-byte enum codes fill the 16-byte slice, one per channel in order.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            int bufferRefIdx = 0;
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }
        /// <summary>
        /// Same 8 × 2-byte layout as the A channels, written into the B channel set.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int bufferRefIdx = 0;
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }
        /// <summary>
        /// Same 8 × 2-byte layout, written into the keypad channel set.
        /// </summary>
        private void CanKeyPadChannels_SetData(ByteArray buffer)
        {
            int bufferRefIdx = 0;
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }


        /// <summary>
        /// Reads two 2-byte flag words in order: lambda first, then EGT.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int bufferRefIdx = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx,2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 2));
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Only bits 0–2 are used, one per sensor placement. The remaining 13 bits are ignored.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = ba[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = ba[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor= ba[2];
        }
        /// <summary>
        /// Same bit positions as the lambda flags, written into the EGT flag set.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray ba = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (ba.Count < 16) { throw new InvalidOperationException("Buffer de tamanho inválido."); }

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = ba[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = ba[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = ba[2];
        }


        /// <summary>
        /// The header is 14 bytes: flags 2, RPM start 2, sample rate 2, speed start 2, timeout 2,
        /// an unused word 2 and channel count 2. After it come 4 bytes per channel. For example,
        /// ChannelCount 3 means the buffer must be at least 26 bytes.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int bufferRefIdx = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref bufferRefIdx, 2));
                Ajuste.Datalogger.RPM_Start=buffer.ToUShort(ref bufferRefIdx);
                Ajuste.Datalogger.SampleRate = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref bufferRefIdx);
                // The timeout is stored in hundredths: a raw value of 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref bufferRefIdx)*0.01;
                // This word is read only to move the index past it, so ChannelCount comes from the
                // right offset.
                int _3 = buffer.ToUShort(ref bufferRefIdx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref bufferRefIdx);
                // Clearing before the loop keeps channels from an earlier decode from piling up.
                // The list then holds exactly ChannelCount entries taken from the buffer.
                Ajuste.Datalogger.Channels.Clear();
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    // A new item is created for each channel, so the ChannelID fallback passed to
                    // TryParseEnum is that fresh item's value, not a value from an earlier decode.
                    DataloggerChannelItem channel = new DataloggerChannelItem();
                    channel.ChannelID = Extensions.TryParseEnum(buffer.ToUShort(ref bufferRefIdx), channel.ChannelID);
                    channel.ChannelDivClock = buffer.ToUShort(ref bufferRefIdx);
                    Ajuste.Datalogger.Channels.Add(channel);
                }
            }
            catch (Exception e) { throw e; }
        }



    }
}
