/*
 * Decodes raw configuration buffers into the in-memory tuning model. Most methods write into the
 * shared Ajuste object, while the sensor decoders fill objects passed in by the caller. Each
 * top-level decoder keeps a local byte cursor idx that the typed reads advance, and hands
 * fixed-length slices taken with SubArrayFromRefIdx to smaller decoders, so the order of reads is
 * the wire layout. Packed flag words are turned into BitArray instances, and single bits or
 * two-bit pairs become booleans and enums. ECU tables arrive as a size header followed by a grid
 * of 16-bit values, which BufferToMatriz reshapes and EcuTableSetData scales into axes and a
 * nested dictionary.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_130 : IConverter
    {

        /// <summary>
        /// Reads the lambda sensor selection flags from a buffer of at least four bytes. The plain
        /// BitArray constructor numbers bits from the least significant bit of the first byte, so
        /// bit x is bit x % 8 of byte x / 8. For example, a third byte of 0x01 sets only bit 16,
        /// the left bank flag. Bits 0 to 15 map to cylinders 1 to 16, and no bit above 18 is read.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            var buf = new BitArray(buffer.ToArray());
            // Fewer than 32 bits means fewer than four bytes, and the buffer is rejected before
            // any flag is changed.
            if (buf.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = buf[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = buf[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = buf[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = buf[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = buf[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = buf[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = buf[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = buf[7];

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = buf[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = buf[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = buf[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = buf[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = buf[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = buf[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = buf[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = buf[15];

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = buf[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = buf[17];

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = buf[18];
        }

        /// <summary>
        /// Decodes an output channel record from the start of the buffer, in this order: output
        /// function and output mode as 16-bit codes, then the PWM time base as a 32-bit integer.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                var idx = 0;
                // Each enum code is widened to int and passed to TryParseEnum together with the
                // property's current value.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref idx)).TryParseEnum<OutSensor.OutputFunctionEnum>(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref idx)).TryParseEnum<OutSensor.OutputModeEnum>(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes one input sensor record field by field with a single cursor, so adding, removing
        /// or resizing any read shifts every field after it. The two nested parts, the two-byte
        /// channel config word and the 128-byte linearization table, are cut out as slices, and the
        /// cursor moves past each slice whatever the nested decoder reads.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                var idx = 0;
                inSensor.SensorType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.SensorTypeEnum>(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref idx);

                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));

                inSensor.Maximum = buffer.ToShort(ref idx);
                inSensor.Minimum = buffer.ToShort(ref idx);

                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));

                inSensor.LineaTableSize = buffer.ToShort(ref idx);
                // These two fields are single bytes, read directly and advanced with idx++ rather
                // than through a 16-bit helper.
                inSensor.AvrgPoints = buffer[idx++];
                inSensor.DeltaPercentSamples = buffer[idx++];

                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref idx);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.DigitalConfigEnum>(inSensor.DigitalConfig);

                // The text fields are fixed-width slices of 3, 21 and 8 bytes, and NUL characters
                // are stripped so padding does not end up in the strings.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref idx);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
                // The filter Q is stored in hundredths, so a raw value of 150 becomes 1.5. Fc and
                // the calibration constant are taken unscaled.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));


                // A divider of zero read from the buffer is replaced by 1, so SensorDivider is
                // never left at zero after decoding.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the 16-bit channel configuration word after its bits are reordered by
        /// ToReverseBitArray. Each two-bit field is rebuilt by copying a two-element BitArray into
        /// one byte, where element 0 becomes the least significant bit. Bits 0-1 give ChMode and
        /// bits 3-4 give ChOffSet, with the lower-numbered bit as the high bit.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            var buf = buffer.ToArray().ToReverseBitArray();
            if (buf.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var retorno = new byte[1];

            // Example: buf[0] set and buf[1] clear gives the value 2, while buf[1] set and buf[0]
            // clear gives 1.
            var bAux = new BitArray(new bool[] { buf.Get(1), buf.Get(0) });
            bAux.CopyTo(retorno, 0);
            inSensor.ChConfig.ChMode = ((int)retorno[0]).TryParseEnum<ChConfigFlagsType.ChModeEnum>(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = buf[2];

            // A fresh one-byte buffer is used for the second field, so nothing from the ChMode
            // value carries into ChOffSet.
            retorno = new byte[1];
            bAux = new BitArray(new bool[] { buf.Get(4), buf.Get(3) });
            bAux.CopyTo(retorno, 0);
            inSensor.ChConfig.ChOffSet = ((int)retorno[0]).TryParseEnum<ChConfigFlagsType.ChOffSetEnum>(inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = buf[5];
            inSensor.ChConfig.PercentMode = buf[6];
            inSensor.ChConfig.PuSel = buf[7];
            inSensor.ChConfig.DigitalInverted = buf[8];
            inSensor.ChConfig.DigitalFilter_EN = buf[9];
            inSensor.ChConfig.Calibrated = buf[10];
        }

        /// <summary>
        /// Rebuilds the linearization table from a planar layout. First come IN_SENSOR_SIZE
        /// unsigned pulse values, then IN_SENSOR_SIZE signed result values, and item x pairs pulse
        /// x with result x. The table is cleared first, so each call replaces its contents instead
        /// of appending.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            inSensor.LineaTable.Tabela.Clear();
            var idx = 0;

            // Pulse values are held in a list because their partner values only appear after the
            // whole first block has been read.
            var resultPulso = new List<double>();

            for (int x = 0; x < InSensorLineaTable.IN_SENSOR_SIZE; x++)
            {
                resultPulso.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }

            for (int x = 0; x < InSensorLineaTable.IN_SENSOR_SIZE; x++)
            {
                var item = new InSensorLineaItem(resultPulso[x], Convert.ToDouble(buffer.ToShort(ref idx)));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }

        /// <summary>
        /// Decodes the interface settings in this order: a four-byte flag block, ten 16-bit
        /// settings, the dash items, the demo time and a four-byte fuel flow unit string.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;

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

                // The number of dash records read comes from the length of the existing DashItems
                // array, not from the buffer. Each record slice is InterfaceDashItem.SIZE_BYTES
                // long, so the buffer layout must match that array length.
                for (int x = 0; x < Ajuste.Interface.DashItems.Length; x++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[x], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 4).ToArray()).Replace("\0", "");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes one dash item, with every field 16 bits wide and read in buffer order: position,
        /// component type and displayed item, display range, alarm type, alarm limits and caution
        /// value.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            var idx = 0;

            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.ComponentTypeEnum>(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.DashItemsEnum>(interfaceDashItem.DashItem);
            int en = buffer.ToUShort(ref idx);
            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InterfaceDashItem.AlarmTypeEnum>(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// Decodes the four-byte interface flag word. Bits 0-1 form BuzzerMode with bit 0 as the
        /// high bit, so bit 0 set and bit 1 clear gives 2. Bit 2 selects Night when set and Day
        /// when clear. Bits 4 to 8 map to the boolean flags.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            var buf = buffer.ToArray().ToReverseBitArray();
            if (buf.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var retorno = new byte[1];
            var bAux = new BitArray(new bool[] { buf.Get(1), buf.Get(0) });
            bAux.CopyTo(retorno, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)retorno[0]).TryParseEnum<InterfaceFlagsType.BuzzerModeEnum>(Ajuste.Interface.InterfaceFlags.BuzzerMode);
            Ajuste.Interface.InterfaceFlags.BackLightMode = buf[2] ? InterfaceFlagsType.BackLightModeEnum.Night : InterfaceFlagsType.BackLightModeEnum.Day;
            Ajuste.Interface.InterfaceFlags.WizardExec = buf[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = buf[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = buf[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = buf[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = buf[8];
        }

        /// <summary>
        /// Decodes the CAN settings in a fixed order. First comes the CAN A operation mode as a
        /// 16-bit code, then a two-byte alarm flag word and a 128-byte block of data ID enable
        /// bits. Last come two 16-byte blocks, each holding eight 16-bit EGT channel codes.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;

                // Unlike the other enum fields here, this code is read with ToShort, so it is
                // taken as signed before the int conversion.
                Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)buffer.ToShort(ref idx)).TryParseEnum<CanSettings.CanOperationModeEnum>(Ajuste.CanConfig.CanFlags.CAN_A_Mode);

                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));

                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies every bit of the slice into CanDataID_EN, least significant bit first. A 128-byte
        /// slice gives 1024 entries, and a second byte of 0x01 sets entry 8.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            var buf = new BitArray(buffer.ToArray());
            if (buf.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop runs over every bit in the buffer rather than stopping at
            // CANDATAID_EN_SIZE, so the target array must have at least buf.Count entries.
            for (int x = 0; x < buf.Count; x++)
            {
                Ajuste.CanConfig.CanDataID_EN[x] = buf[x];
            }
        }

        /// <summary>
        /// The check requires both bytes of the reordered alarm word, though only bits 0 to 4 are
        /// mapped.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            var buf = buffer.ToArray().ToReverseBitArray();
            if (buf.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = buf[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = buf[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = buf[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = buf[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = buf[4];

        }

        /// <summary>
        /// Reads eight consecutive 16-bit measure type codes into channels 1 to 8 of EGT A.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            var idx = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }

        /// <summary>
        /// Same layout as the EGT A decoder, written into the EGT B channel set.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            var idx = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }

        /// <summary>
        /// Reads two consecutive two-byte flag words: lambda sensor placement first, then EGT
        /// sensor placement.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;
                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Bits 0, 1 and 2 of the reordered word select cylinder, side and exhaust lambda sensors.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            var buf = buffer.ToArray().ToReverseBitArray();
            if (buf.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = buf[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = buf[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = buf[2];
        }

        /// <summary>
        /// Same bit positions as the lambda word, applied to the EGT sensor placement flags.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            var buf = buffer.ToArray().ToReverseBitArray();
            if (buf.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = buf[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = buf[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = buf[2];
        }

        /// <summary>
        /// Decodes the datalogger settings: flags, start thresholds, sample rate and finish
        /// timeout, then a channel list whose length is given by ChannelCount in the buffer.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;

                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref idx)).TryParseEnum<DataloggerSettings.SampleRateEnum>(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The finish timeout is stored in hundredths, so a raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;

                var tmp = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
                // The channel list is cleared and then refilled with exactly ChannelCount pairs,
                // each a 16-bit measure type followed by a 16-bit clock divider. A count of zero
                // leaves the list empty.
                Ajuste.Datalogger.Channels.Clear();
                for (int x = 0; x < Ajuste.Datalogger.ChannelCount; x++)
                {
                    var item = new DataloggerChannelItem();
                    // The new item's default ChannelID is passed to TryParseEnum alongside the raw
                    // code.
                    item.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum<InSensor.MeasureTypeEnum>(item.ChannelID);
                    item.ChannelDivClock = buffer.ToUShort(ref idx);
                    Ajuste.Datalogger.Channels.Add(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Decodes the two-byte datalogger flag word. Bits 0-3 are booleans, bit 4 is the start
        /// reference and bits 5-6 form the start mode.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            var buf = buffer.ToArray().ToReverseBitArray();
            if (buf.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = buf[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = buf[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = buf[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = buf[3];
            // Bit 4 set selects speed as the auto-start reference, and cleared selects RPM.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = buf[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM;

            var retorno = new byte[1];
            // Bit 5 is the high bit of the start mode, so bit 5 set and bit 6 clear gives 2, while
            // bit 6 set alone gives 1.
            var bAux = new BitArray(new bool[] { buf.Get(6), buf.Get(5) });
            bAux.CopyTo(retorno, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)retorno[0]).TryParseEnum<DataloggerFlagsType.DataloggerStartModeEnum>(Ajuste.Datalogger.DataloggerFlags.StartMode);
        }

        /// <summary>
        /// Turns a table buffer into axes and cells. Row 0 of the grid, from index 1, holds the
        /// column axis, and column 0, from index 1, holds the row axis. Every raw value is divided
        /// by the factor EcuTable.FatorConversao returns for its type. For example, with a column
        /// factor of 10, a raw axis value of 250 becomes 25.0.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, string name, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                var fatorConversaoRowType = EcuTable.FatorConversao(rowType);
                var fatorConversaoColType = EcuTable.FatorConversao(colType);
                var fatorConversaoValType = EcuTable.FatorConversao(valType);

                var matriz = BufferToMatriz(buffer);

                var linhas = new List<double>();
                // The list named linhas collects the column axis and is stored in Colunas. A value
                // that repeats after scaling is kept only once, in first-seen order.
                for (int x = 1; x < matriz[0].Length; x++)
                {
                    double colBin = matriz[0][x] / fatorConversaoColType;
                    if (!linhas.Contains(colBin))
                        linhas.Add(colBin);
                }
                ecuTable.Colunas = linhas;

                var colunas = new List<double>();
                // Likewise, colunas collects the row axis from column 0 and is stored in Linhas.
                for (int x = 1; x < matriz.Length; x++)
                {
                    double rowBin = matriz[x][0] / fatorConversaoRowType;
                    if (!colunas.Contains(rowBin))
                        colunas.Add(rowBin);
                }
                ecuTable.Linhas = colunas;

                // Tabela maps each scaled row key to a dictionary from scaled column key to scaled
                // cell value.
                var tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int x = 1; x < matriz.Length; x++)
                {
                    var linha = new SerializableDictionary<double, double>();
                    for (int y = 1; y < matriz[x].Length; y++)
                    {
                        // Each cell is keyed by its own column axis value, and a repeated key
                        // keeps only its first value.
                        {
                            var key = matriz[0][y] / fatorConversaoColType;
                            if (!linha.ContainsKey(key))
                                linha.Add(key, matriz[x][y] / fatorConversaoValType);
                        }
                    }

                    // Rows whose key was already added are dropped.
                    {
                        var key = matriz[x][0] / fatorConversaoRowType;
                        if (!tabela.ContainsKey(key))
                            tabela.Add(key, linha);
                    }
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reshapes a table buffer into a jagged grid of (rowSize + 1) by (colSize + 1) doubles,
        /// where the extra row and column hold the axes. The two sizes are the first two bytes,
        /// each from 0 to 255, and every cell is one signed 16-bit read. For example, a 16 by 16
        /// table reads 17 * 17 = 289 values.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            // idx starts at 0, so the first read, stored in the corner cell [0][0], starts at the
            // size bytes themselves. EcuTableSetData never uses that cell.
            var idx = 0;
            var rowSize = buffer[0];
            var colSize = buffer[1];

            // With both sizes zero, the grid is a single corner cell, and the table built from it
            // has empty axes and no rows.
            var resultRaw = new double[rowSize + 1][];

            for (int x = 0; x < (rowSize + 1); x++)
            {
                resultRaw[x] = new double[colSize + 1];
                for (int y = 0; y < (colSize + 1); y++)
                {
                    var iByte = Convert.ToDouble(buffer.ToShort(ref idx));

                    if (y < (colSize + 1))
                        resultRaw[x][y] = iByte;
                }
            }
            return resultRaw;
        }
    }
}
