/*
 * Decodes raw configuration buffers into the settings model: generic outputs, output and input
 * sensors, the interface and dash pages, CAN settings, sensor flags and the datalogger. Each
 * top-level method walks its ByteArray with one local index passed by ref, so the order of the
 * calls is the field order of the buffer. Each also hands fixed-length slices to helpers that
 * unpack packed bit flags, 8-channel groups, dash items or the linearisation table. Most results
 * land on the shared Ajuste object; sensors and generic outputs are written into the instances
 * passed in. Flag helpers throw InvalidOperationException when a slice yields too few bits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_151 : IConverter
    {

        /// <summary>
        /// Unpacks one packed flag word into the generic output. Bit 0 is the enable flag, bits
        /// 1–3, 4–6 and 8–10 are three-bit enum fields, and bits 7 and 11 are the inversion flags.
        /// Each three-bit group is handed to BitsToInt highest index first, and its number is then
        /// parsed into the matching enum.
        /// </summary>
        private void GenericOutput_SetData(global::FTManager_Bll.FTAdjust.Configuration.FlagsType.GenericOutputFlagsType genericOutput, ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            // Guards the highest bit index read below (11) with a 16-bit minimum, so a short slice
            // fails here rather than partway through the assignments.
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            genericOutput.Enabled = bitArray[0];
            genericOutput.ActivationMode = BitMisc.BitsToInt(new [] { bitArray[3], bitArray[2], bitArray[1] }).TryParseEnum(genericOutput.ActivationMode);
            genericOutput.InputSource = BitMisc.BitsToInt(new[] { bitArray[6], bitArray[5], bitArray[4] }).TryParseEnum(genericOutput.InputSource);
            genericOutput.InputInverted = bitArray[7];
            genericOutput.OutputMode = BitMisc.BitsToInt(new[] { bitArray[10], bitArray[9], bitArray[8] }).TryParseEnum(genericOutput.OutputMode);
            genericOutput.OutputInverted = bitArray[11];

        }

        /// <summary>
        /// Reads an output sensor's function, mode and PWM time base in that order from the start
        /// of the buffer. The name parameter is not read.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                var aux = 0;
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref aux)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref aux)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref aux);
            }
            catch (Exception ex)
            {
                // Any failure from the buffer reads is thrown on to the caller; nothing on the
                // sensor is rolled back, so fields already assigned keep their new values.
                throw ex;
            }
        }

        /// <summary>
        /// Reads one input sensor record front to back with a single cursor. Fixed-length slices
        /// carry the channel configuration (2) and the linearisation table (128), and fixed-width
        /// text fields carry unit (3), description (21) and short description (8). Inserting or
        /// resizing any field shifts every field read after it.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                var aux = 0;
                inSensor.SensorType = ((int)buffer.ToUShort(ref aux)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref aux)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref aux);
                // The channel configuration sits between the offset and the max/min limits, so it
                // must be sliced here to keep the later reads aligned.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref aux, 2));
                inSensor.Maximum = buffer.ToShort(ref aux);
                inSensor.Minimum = buffer.ToShort(ref aux);

                // The whole 128-length table block is consumed even when the size read just after
                // it says fewer points are in use.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref aux, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref aux);
                inSensor.AvrgPoints = buffer[aux++];
                inSensor.DeltaPercentSamples = buffer[aux++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref aux);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref aux);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref aux);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref aux)).TryParseEnum(inSensor.DigitalConfig);
                // Text fields are fixed width and padded with NUL characters; every NUL is
                // removed, so "bar\0\0" becomes "bar".
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref aux, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref aux, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref aux, 8).ToArray()).Replace("\0", "");

                //Visualização
                inSensor.SensorDivider = buffer.ToUShort(ref aux);

                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref aux));
                // Q is stored in hundredths: a raw 150 becomes 1.5.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref aux)) * 0.01;

                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref aux));
                inSensor.Vago_01 = buffer.ToUShort(ref aux);

                // A stored divider of 0 is replaced by 1, so the property never holds 0 after
                // loading.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unpacks the 16-bit channel configuration word. Two two-bit enums are rebuilt through a
        /// BitArray copied into a byte, and bits 2 and 5–10 are single flags.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] b;

            b = new byte[1];
            // BitArray.CopyTo puts element 0 in the lowest bit of the byte, so bit 1 becomes
            // weight 1 and bit 0 weight 2. For example, bit 0 set and bit 1 clear give 2.
            var bits = new BitArray(new[] { bitArray.Get(1), bitArray.Get(0) });
            bits.CopyTo(b, 0);
            inSensor.ChConfig.ChMode = ((int)b[0]).TryParseEnum(inSensor.ChConfig.ChMode);

            inSensor.ChConfig.LineaTableEnabled = bitArray[2];

            b = new byte[1];
            // Same packing as the mode: bit 4 is the low bit and bit 3 the high bit, so only bit 3
            // set gives 2.
            bits = new BitArray(new[] { bitArray.Get(4), bitArray.Get(3) });
            bits.CopyTo(b, 0);
            inSensor.ChConfig.ChOffSet = ((int)b[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = bitArray[5];
            inSensor.ChConfig.PercentMode = bitArray[6];
            inSensor.ChConfig.PuSel = bitArray[7];
            inSensor.ChConfig.DigitalInverted = bitArray[8];
            inSensor.ChConfig.DigitalFilter_EN = bitArray[9];
            inSensor.ChConfig.Calibrated = bitArray[10];
        }

        /// <summary>
        /// Rebuilds the linearisation table from two consecutive arrays: first IN_SENSOR_SIZE
        /// unsigned X values, then IN_SENSOR_SIZE signed Y values. Entry i pairs X[i] with the i-th
        /// Y read.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first keeps a repeated load from appending to the previous points.
            inSensor.LineaTable.Tabela.Clear();

            var index = 0;
            var X = new List<double>();

            for (var i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // Every X is read before any Y, because the buffer stores the columns as separate
                // blocks rather than as interleaved pairs.
                X.Add(Convert.ToDouble(buffer.ToUShort(ref index)));
            }

            for (var i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                var aux = new InSensorLineaItem(X[i], buffer.ToShort(ref index));
                inSensor.LineaTable.Tabela.Add(aux);
            }
        }

        /// <summary>
        /// Fills Ajuste.Interface. It reads a 4-length flag slice, ten signed settings, one dash
        /// item per entry of DashItems, then demo time, a 4-width fuel flow unit text and the dash
        /// quantity.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                var aux = 0;
                InterfaceFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 4));
                Ajuste.Interface.BuzzerVolume_Interface = buffer.ToShort(ref aux);
                Ajuste.Interface.BuzzerVolume_Alertas = buffer.ToShort(ref aux);
                Ajuste.Interface.BackLight_Day = buffer.ToShort(ref aux);
                Ajuste.Interface.BackLight_Night = buffer.ToShort(ref aux);
                Ajuste.Interface.UnitPress = buffer.ToShort(ref aux);
                Ajuste.Interface.UnitTemp = buffer.ToShort(ref aux);
                Ajuste.Interface.UnitLambda = buffer.ToShort(ref aux);
                Ajuste.Interface.UnitSpeed = buffer.ToShort(ref aux);
                Ajuste.Interface.StartScreen = buffer.ToShort(ref aux);
                Ajuste.Interface.DashRPM_BarLimit = buffer.ToShort(ref aux);

                // The number of dash items read comes from the length of the existing DashItems
                // array, not from the buffer, so the array must already be sized to match the
                // layout.
                for (var i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    // Each item gets its own SIZE_BYTES slice, so DashItem_SetData can start its
                    // own index at 0 while the outer cursor moves on one item at a time.
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref aux, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref aux);
                // The fixed 4-width unit text has its NUL padding stripped, as for the sensor text
                // fields.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref aux, 4).ToArray()).Replace("\0", "");
                Ajuste.Interface.Dash_Qtty = buffer.ToShort(ref aux);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes one dash item from its own slice: position, component and item enums, a sensor
        /// id, display range, alarm type, alarm range and caution value, in that order.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            var aux = 0;
            interfaceDashItem.Row = buffer.ToShort(ref aux);
            interfaceDashItem.Column = buffer.ToShort(ref aux);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref aux)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref aux)).TryParseEnum(interfaceDashItem.DashItem);
            // The sensor id is read so that the display minimum and everything after it come from
            // the right position.
            int auxSensorID = buffer.ToShort(ref aux);
            interfaceDashItem.ExibMin = buffer.ToShort(ref aux);
            interfaceDashItem.ExibMax = buffer.ToShort(ref aux);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref aux)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref aux);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref aux);
            interfaceDashItem.CautionValue = buffer.ToShort(ref aux);
        }

        /// <summary>
        /// Unpacks the 32-bit interface flag word: a two-bit buzzer mode, single flags at bits 4–8
        /// and 12–13, and a three-bit backlight mode at bits 9–11.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            byte[] b;

            b = new byte[1];
            var bits = new BitArray(new[] { bitArray.Get(1), bitArray.Get(0) });
            bits.CopyTo(b, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)b[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            Ajuste.Interface.InterfaceFlags.WizardExec = bitArray[4];

            Ajuste.Interface.InterfaceFlags.TpsCalExec = bitArray[5];

            Ajuste.Interface.InterfaceFlags.Demo_EN = bitArray[6];

            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bitArray[7];

            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bitArray[8];

            b = new byte[1];
            // Bit 11 becomes weight 1, bit 10 weight 2 and bit 9 weight 4. For example, only bit 9
            // set gives backlight mode 4.
            bits = new BitArray(new[] { bitArray.Get(11), bitArray.Get(10), bitArray.Get(9) });
            bits.CopyTo(b, 0);
            Ajuste.Interface.InterfaceFlags.BackLightMode = ((int)b[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BackLightMode);

            Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv = bitArray[12];

            Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv = bitArray[13];
        }

        /// <summary>
        /// Fills the first secondary dash page. As with the main page, the item count is the length
        /// of the target array and each item takes a SIZE_BYTES slice.
        /// </summary>
        private void DashSecondary_1_SetData(ByteArray buffer)
        {
            try
            {
                var aux = 0;
                for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_1[i], buffer.SubArrayFromRefIdx(ref aux, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Same layout as the first secondary page, written into DashItems_Secondary_2.
        /// </summary>
        private void DashSecondary_2_SetData(ByteArray buffer)
        {
            try
            {
                var aux = 0;
                for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_2[i], buffer.SubArrayFromRefIdx(ref aux, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same layout as the other secondary pages, written into DashItems_Secondary_3.
        /// </summary>
        private void DashSecondary_3_SetData(ByteArray buffer)
        {
            try
            {
                var aux = 0;
                for (var i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    DashItem_SetData(Ajuste.Interface.DashItems_Secondary_3[i], buffer.SubArrayFromRefIdx(ref aux, InterfaceDashItem.SIZE_BYTES));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads CAN settings in a fixed sequence of slices: the flag word (2), alarm flags (2),
        /// data id enables (128), the EGT A, EGT B and keypad channel groups (16 each) and GM LAN
        /// enables (128). The OEM vehicle enum follows. Changing any slice length shifts the
        /// vehicle read.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                var aux = 0;

                CanFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 2));
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 2));
                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref aux, 128));

                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref aux, 16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref aux, 16));
                CanKeyPadChannels_SetData(buffer.SubArrayFromRefIdx(ref aux, 16));

                CanGMLan_EN_SetData(buffer.SubArrayFromRefIdx(ref aux, 128));

                Ajuste.CanConfig.CanOemVehicle = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanOemVehicle);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The 16-bit CAN flag word holds both buses with the same layout eight bits apart. Bus B
        /// uses broadcast at bit 3, enable at bit 4 and mode at bits 5–7; bus A uses bits 11, 12
        /// and 13–15.
        /// </summary>
        private void CanFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN = bitArray[3];
            Ajuste.CanConfig.CanFlags.CAN_B_EN = bitArray[4];

            byte[] b;

            b = new byte[1];
            // Bit 7 is weight 1 and bit 5 weight 4. For example, bits 5 and 7 set give CAN_B_Mode
            // 5.
            var bits = new BitArray(new[] { bitArray.Get(7), bitArray.Get(6), bitArray.Get(5) });
            bits.CopyTo(b, 0);
            Ajuste.CanConfig.CanFlags.CAN_B_Mode = ((int)b[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_B_Mode);

            Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN = bitArray[11];
            Ajuste.CanConfig.CanFlags.CAN_A_EN = bitArray[12];

            b = new byte[1];
            bits = new BitArray(new[] { bitArray.Get(15), bitArray.Get(14), bitArray.Get(13) });
            bits.CopyTo(b, 0);
            Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)b[0]).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
        }

        /// <summary>
        /// Uses the plain BitArray constructor, not the reversed form used for flag words: bit i is
        /// bit i%8 of byte i/8, lowest bit first. Every bit of the slice is copied, so a 128-length
        /// slice writes 1024 entries and CanDataID_EN must hold at least that many.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            var bitArray = new BitArray(buffer.ToArray());
            if (bitArray.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (var i = 0; i < bitArray.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bitArray[i];
            }
        }

        /// <summary>
        /// Same bit order and copy as the data id enables, but written to CanGMLan_EN. Its minimum
        /// size check uses the data id constant.
        /// </summary>
        private void CanGMLan_EN_SetData(ByteArray buffer)
        {
            var bitArray = new BitArray(buffer.ToArray());
            if (bitArray.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (var i = 0; i < bitArray.Count; i++)
            {
                Ajuste.CanConfig.CanGMLan_EN[i] = bitArray[i];
            }
        }

        /// <summary>
        /// Only bits 0–4 of the 16-bit alarm word are mapped, one alarm source each.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bitArray[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bitArray[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bitArray[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bitArray[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bitArray[4];
        }

        /// <summary>
        /// Reads eight consecutive enum values, one per EGT A channel, from its 16-length slice.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            var aux = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same eight-entry layout as EGT A, written to the B group.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            var aux = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Same eight-entry layout, written to the keypad channels.
        /// </summary>
        private void CanKeyPadChannels_SetData(ByteArray buffer)
        {
            var aux = 0;

            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7);
            Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8 = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8);
        }

        /// <summary>
        /// The lambda flag word comes first and the EGT flag word second, each a 2-length slice.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                var aux = 0;

                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 2));

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bits 0, 1 and 2 select per-cylinder, per-side and exhaust lambda sensors.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bitArray[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bitArray[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bitArray[2];
        }

        /// <summary>
        /// Same three-bit layout as the lambda flags, applied to the EGT sensors.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            var bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bitArray[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bitArray[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bitArray[2];
        }

        /// <summary>
        /// Reads the datalogger header and then a variable-length channel list whose count comes
        /// from the buffer. Each channel is an id enum followed by its clock divider.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                var aux = 0;
                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref aux, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref aux);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref aux)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref aux);
                // The timeout is stored in hundredths: a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref aux) * 0.01;

                // This value is read only to move the cursor past its slot before the channel
                // count.
                int teste = buffer.ToUShort(ref aux);

                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref aux);
                // The list is cleared before refilling, so after a load it holds exactly
                // ChannelCount entries; a count of 0 leaves it empty.
                Ajuste.Datalogger.Channels.Clear();
                for (var i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    var auxItem = new DataloggerChannelItem();
                    auxItem.ChannelID = ((int)buffer.ToUShort(ref aux)).TryParseEnum(auxItem.ChannelID);
                    auxItem.ChannelDivClock = buffer.ToUShort(ref aux);
                    Ajuste.Datalogger.Channels.Add(auxItem);
                }
            }
            catch (Exception ex)
            {
                // A buffer too short for the stated channel count fails during the loop. Channels
                // already added stay in the list when the exception is thrown on.
                throw ex;
            }
        }
    }
}
