/*
 * Decodes fixed-layout binary configuration blocks into the shared Ajuste object and into the
 * sensor, dash item and table objects passed in. Each block reader walks a local cursor idx
 * through its buffer in the exact order of the byte layout. Nested sub-blocks are cut out with
 * SubArrayFromRefIdx and handed to a helper that starts again at offset 0. Packed flag words
 * become BitArrays; fields wider than one bit are rebuilt from two bits into a byte before the
 * enum conversion. Calibration tables go through BufferToMatriz and then EcuTableSetData, which
 * turns the grid into axis lists and a nested dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;


using FTManager_Bll;
using FTManager_Bll.Util;

using FTManager_Bll.Converters;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;

using IN = FTManager_Bll.FTAdjust.IOSensors.IN;
using OUT = FTManager_Bll.FTAdjust.IOSensors.OUT;

using System.ComponentModel.Design.Serialization;
using System.Runtime.CompilerServices;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_129 : IConverter
    {

        /// <summary>
        /// Maps the first 19 bits of the flag word onto the per-cylinder, left-bank, right-bank and
        /// exhaust lambda flags. Bits 19 to 31 are not read.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            // Unlike the other flag decoders here, this one builds the BitArray straight from the
            // bytes instead of through BitMisc.ToReverseBitArray. Indexes therefore follow
            // BitArray's own order: index 0 is the lowest bit of the first byte, and index 8 is
            // the lowest bit of the second byte.
            var bitArray = new BitArray(buffer.ToArray());
            // Requires at least 4 bytes. A shorter buffer throws before any flag changes, so a bad
            // block leaves the previous flags in place.
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bitArray[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bitArray[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bitArray[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bitArray[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bitArray[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bitArray[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bitArray[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bitArray[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bitArray[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bitArray[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bitArray[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bitArray[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bitArray[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bitArray[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bitArray[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bitArray[15];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bitArray[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bitArray[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bitArray[18];
        }
        /// <summary>
        /// Reads an output-channel record in order: a ushort function code, a ushort mode code and
        /// a 32-bit PWM time base.
        /// </summary>
        private void OutSensorSetData(OUT.OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                var idx = 0;
                // The ushort is widened to int because TryParseEnum is called on an int. The
                // property's current value is passed along as the second argument.
                outSensor.OutputFunction = ((int)buffer.ToUShort(ref idx)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref idx)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads one input-sensor record field by field. Every read moves idx forward, so
        /// reordering any two lines shifts every field after them. With two-byte shorts and
        /// four-byte ints the record ends at offset 194.
        /// </summary>
        private void InSensorSetData(IN.InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                var idx = 0;
                inSensor.SensorType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref idx);
                // The channel configuration is a 2-byte bit field. It is sliced off and decoded by
                // ChConfig_SetData, which indexes from 0.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));
                inSensor.Maximum = buffer.ToShort(ref idx);
                inSensor.Minimum = buffer.ToShort(ref idx);
                // 128 bytes hold the whole linearisation table: first all voltages, then all
                // values.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));
                inSensor.LineaTableSize = buffer.ToShort(ref idx);
                // These two fields are single bytes, so they are read by index and idx is stepped
                // by one.
                inSensor.AvrgPoints = buffer[idx++];
                inSensor.DeltaPercentSamples = buffer[idx++];
                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref idx);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.DigitalConfig);
                // The three text fields are fixed width (3, 21 and 8 bytes). Every NUL byte is
                // removed, not only the padding at the end.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 8).ToArray()).Replace("\0", "");
                inSensor.SensorDivider = buffer.ToUShort(ref idx);
                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
                // Q is stored in hundredths. A stored 150 becomes 1.5.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * 0.01;
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));

                // Runs after all reads, so a stored divider of 0 is held as 1 and code that
                // divides by SensorDivider never sees zero.
                if (inSensor.SensorDivider == 0)
                    inSensor.SensorDivider = 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Decodes the 16-bit channel configuration word. Bits 11 to 15 are not read.
        /// </summary>
        private void ChConfig_SetData(IN.InSensor inSensor, ByteArray buffer)
        {
            BitArray bitArray;

            bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // Two-bit fields are rebuilt with the lower-indexed bit as the high bit: the pair
            // {bit1, bit0} copies bit1 to value 1 and bit0 to value 2. With bit0 set and bit1
            // clear, ChMode gets 2.
            var val = new byte[1];
            var ba = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            ba.CopyTo(val, 0);
            inSensor.ChConfig.ChMode = ((int)val[0]).TryParseEnum(inSensor.ChConfig.ChMode);
            // A single bit maps straight to a bool.
            inSensor.ChConfig.LineaTableEnabled = bitArray[2];

            val = new byte[1];
            // Same packing for ChOffSet: bit 3 weighs 2 and bit 4 weighs 1.
            ba = new BitArray(new bool[] { bitArray.Get(4), bitArray.Get(3) });
            ba.CopyTo(val, 0);
            inSensor.ChConfig.ChOffSet = ((int)val[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);
            
            inSensor.ChConfig.MaxMinEnabled = bitArray[5];
            inSensor.ChConfig.PercentMode = bitArray[6];
            inSensor.ChConfig.PuSel = bitArray[7];
            inSensor.ChConfig.DigitalInverted = bitArray[8];
            inSensor.ChConfig.DigitalFilter_EN = bitArray[9];
            inSensor.ChConfig.Calibrated = bitArray[10];
        }
        /// <summary>
        /// Rebuilds the sensor's linearisation table from a block laid out as IN_SENSOR_SIZE
        /// unsigned voltages followed by IN_SENSOR_SIZE signed values. The 128-byte slice fits this
        /// only while IN_SENSOR_SIZE times 4 bytes is at most 128.
        /// </summary>
        private void LineaTable_SetData(IN.InSensor inSensor, ByteArray buffer)
        {
            // The old entries are cleared first, so the table ends with exactly IN_SENSOR_SIZE
            // items in buffer order.
            inSensor.LineaTable.Tabela.Clear();

            int idx = 0;


            // All voltages come first in the buffer, so they are buffered here until the second
            // half supplies their partner values.
            var Volts = new List<double>();
            for (int cnt = 0; cnt < IN.InSensorLineaTable.IN_SENSOR_SIZE; cnt++)
            {
                Volts.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }

            for (int cnt = 0; cnt < IN.InSensorLineaTable.IN_SENSOR_SIZE; cnt++)
            {
                // Entry cnt pairs the cnt-th voltage with the cnt-th signed value.
                var item = new IN.InSensorLineaItem(Volts[cnt], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(item);
            }
        }
        /// <summary>
        /// Reads the interface block in order: a 4-byte flag word, ten shorts, the dash items, the
        /// demo time and a 4-byte fuel-flow unit text.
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
                // The number of dash items comes from the existing DashItems array, not from the
                // buffer. Each item takes InterfaceDashItem.SIZE_BYTES bytes, so the buffer must
                // match that array's length.
                for (int cnt = 0; cnt < Ajuste.Interface.DashItems.Length; cnt++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[cnt], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }
                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);
                // The unit text is a 4-byte field with its NUL bytes stripped.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 4).ToArray()).Replace("\0", "");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads one dash item from its own slice in fixed order: position, component and item
        /// codes, display range, alarm settings and caution value.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;

            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.DashItem);

            var i = buffer.ToUShort(ref idx);

            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }
        /// <summary>
        /// Decodes the 32-bit interface flag word. BuzzerMode is the two-bit field from bits 0 and
        /// 1, with bit 0 as the high bit.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray;

            bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 32)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            var val = new byte[1];
            var ba = new BitArray(new bool[] { bitArray.Get(1), bitArray.Get(0) });
            ba.CopyTo(val, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)val[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);
            // Bit 2 chooses the backlight mode: a set bit means Night, a clear bit means Day. Bit
            // 3 is not read.
            Ajuste.Interface.InterfaceFlags.BackLightMode = bitArray[2] ? InterfaceFlagsType.BackLightModeEnum.Night : InterfaceFlagsType.BackLightModeEnum.Day;
            Ajuste.Interface.InterfaceFlags.WizardExec = bitArray[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bitArray[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bitArray[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bitArray[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bitArray[8];
        }

        /// <summary>
        /// Reads the CAN block in order: a mode word, 2 alarm-flag bytes, 128 data-ID enable bytes,
        /// then two 16-byte EGT channel maps. That is 164 bytes in all.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                var idx = 0;
                // The mode is read as a signed short, while most enum fields here come from
                // ushorts.
                Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)buffer.ToShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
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
        /// Copies every bit of the data-ID enable block into CanDataID_EN, in BitArray order with
        /// no reversal.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            BitArray bitArray;

            bitArray = new BitArray(buffer.ToArray());
            if (bitArray.Count < CanSettings.CANDATAID_EN_SIZE)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            // The loop runs to bitArray.Count, not to CANDATAID_EN_SIZE. CanDataID_EN therefore
            // needs one slot for every bit of the slice: 128 bytes give 1024 entries.
            for (int cnt = 0; cnt < bitArray.Count; cnt++)
            {
                Ajuste.CanConfig.CanDataID_EN[cnt] = bitArray[cnt];
            }
        }        
        /// <summary>
        /// Maps bits 0 to 4 of the 16-bit alarm word onto the CAN alarm flags. The remaining bits
        /// are not read.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray;

            bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bitArray[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bitArray[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bitArray[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bitArray[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bitArray[4];
        }
        /// <summary>
        /// Eight consecutive ushorts, one enum code per EGT A channel, fill the 16-byte slice.
        /// </summary>
        private void CanEgt_A_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt_A_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_A_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8);
        }
        /// <summary>
        /// Same layout as the EGT A block, written to the B channels.
        /// </summary>
        private void CanEgt_B_Channels_SetData(ByteArray buffer)
        {
            int idx = 0;

            Ajuste.CanConfig.CanEgt_B_Channels.Channel_1 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_2 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_3 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_4 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_5 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_6 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_7 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7);
            Ajuste.CanConfig.CanEgt_B_Channels.Channel_8 = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8);
        }
        /// <summary>
        /// The sensors block is two 2-byte flag words: lambda first, then EGT.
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
        /// Bits 0, 1 and 2 select cylinder, side and exhaust lambda sensors.
        /// </summary>
        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray;

            bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bitArray[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bitArray[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bitArray[2];
        }
        /// <summary>
        /// Same bit assignment as the lambda word, applied to the EGT sensor flags.
        /// </summary>
        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray;

            bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bitArray[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bitArray[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bitArray[2];
        }
        /// <summary>
        /// Reads the datalogger block: a flag word, start and finish settings, a channel count,
        /// then one 4-byte pair per channel.
        /// </summary>
        private void DataloggerSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                DataloggerFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                Ajuste.Datalogger.RPM_Start = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.SampleRate = ((int)buffer.ToUShort(ref idx)).TryParseEnum(Ajuste.Datalogger.SampleRate);
                Ajuste.Datalogger.Speed_Start = buffer.ToUShort(ref idx);
                // The finish timeout is stored in hundredths. A stored 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01;
                var tmp = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
                // The channel list is cleared before it is rebuilt, so it ends with exactly
                // ChannelCount entries. A count of 0 leaves it empty.
                Ajuste.Datalogger.Channels.Clear();
                // The loop count comes from the buffer, so the buffer must hold 4 more bytes per
                // counted channel.
                for (int cnt = 0; cnt < Ajuste.Datalogger.ChannelCount; cnt++)
                {
                    var item = new DataloggerChannelItem();
                    item.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum(item.ChannelID);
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
        /// Decodes the 16-bit datalogger flag word. Bits 0 to 3 are plain enables.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            BitArray bitArray;

            bitArray = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitArray.Count < 16)
                throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = bitArray[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitArray[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitArray[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitArray[3];
            // Bit 4 picks the start reference: a set bit means Speed, a clear bit means RPM.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = bitArray[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM;
            var val = new byte[1];
            // StartMode is bits 5 and 6 with bit 5 as the high bit. Bit 5 set and bit 6 clear
            // gives 2.
            var ba = new BitArray(new bool[] { bitArray.Get(6), bitArray.Get(5) });
            ba.CopyTo(val, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)val[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
        }
        /// <summary>
        /// Fills an EcuTable from a grid buffer. Row 0 of the grid (from column 1 on) gives the
        /// column axis. Column 0 of each later row gives the row axis. The rest are cell values.
        /// Each part is divided by its own conversion factor.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, string name, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // Raw shorts are divided by these factors. With a factor of 10, a stored 150
                // becomes 15.
                var fRow = EcuTable.FatorConversao(rowType);
                var fCol = EcuTable.FatorConversao(colType);
                var fVal = EcuTable.FatorConversao(valType);

                // Take a grid of [[x,10,20],[100,1,2],[200,3,4]] with all factors 1. It gives
                // Colunas [10,20], Linhas [100,200] and Tabela {100:{10:1,20:2},200:{10:3,20:4}}.
                var matriz = BufferToMatriz(buffer);
                var colunas = new List<double>();
                // Starts at 1 because matriz[0][0] is the corner cell and belongs to neither axis.
                // A repeated column value is kept once, at its first position.
                for (int cnt = 1; cnt < matriz[0].Length; cnt++)
                {
                    var val = matriz[0][cnt] / fCol;
                    if (!colunas.Contains(val))
                        colunas.Add(val);
                }
                ecuTable.Colunas = colunas;

                var linhas = new List<double>();
                // The row axis is collected the same way from column 0 of rows 1 onward, again
                // without duplicates.
                for (int cnt = 1; cnt < matriz.Length; cnt++)
                {
                    var val = matriz[cnt][0] / fRow;
                    if (!linhas.Contains(val))
                        linhas.Add(val);
                }
                ecuTable.Linhas = linhas;

                // The outer key is the row axis value and the inner key is the column axis value.
                // Each cell is divided by fVal.
                var tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                for (int cnt = 1; cnt < matriz.Length; cnt++)
                {
                    var innerDict = new SerializableDictionary<double, double>();
                    // A cell is keyed by its own column axis value, and a key already present
                    // keeps its first value.
                    for (int cnt2 = 1; cnt2 < matriz[cnt].Length; cnt2++)
                    {
                        if (!innerDict.ContainsKey(matriz[0][cnt2] / fCol))
                            innerDict.Add(matriz[0][cnt2] / fCol, matriz[cnt][cnt2] / fVal);

                    }
                    // Rows follow the same rule: a repeated row value drops that whole row.
                    if (!tabela.ContainsKey(matriz[cnt][0] / fRow))
                        tabela.Add(matriz[cnt][0] / fRow, innerDict);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads a grid of signed shorts. Byte 0 gives the number of inner arrays minus one, and
        /// byte 1 gives the length of each minus one. Counts of 16 and 12 give 17 times 13, or 221
        /// shorts, so the buffer needs 442 bytes.
        /// </summary>
        protected double[][] BufferToMatriz(ByteArray buffer)
        {
            int qtdeColumns = buffer[0];
            int qtdeRows = buffer[1];

            // The cursor starts at 0, so the first short read covers the two count bytes
            // themselves and lands in matriz[0][0], the corner cell EcuTableSetData skips.
            int idx = 0;
            // Both counts are bytes, so each dimension is between 1 and 256. Counts of 0 give a
            // single corner cell and an empty table.
            double[][] matriz = new double[qtdeColumns + 1][];
            for (int cnt2 = 0; cnt2 < qtdeColumns + 1; cnt2++)
            {
                matriz[cnt2] = new double[qtdeRows + 1];
                for (int cnt = 0; cnt < qtdeRows + 1; cnt++)
                {
                    // Values are filled inner array by inner array, so matriz[k] holds consecutive
                    // shorts from the buffer.
                    var val = (double)buffer.ToShort(ref idx);
                    if (cnt < qtdeRows + 1)
                        matriz[cnt2][cnt] = val;
                }
            }
            return matriz;
        }
    }    
}
