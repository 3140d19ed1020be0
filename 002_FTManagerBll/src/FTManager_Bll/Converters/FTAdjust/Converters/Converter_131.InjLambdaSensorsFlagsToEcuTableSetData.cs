/*
 * Decodes raw byte buffers into the configuration model under Ajuste and into sensor objects
 * passed in. Record readers keep a running index idx that each ToShort, ToUShort, ToInt32 or
 * SubArrayFromRefIdx call advances, so the order of reads is the byte layout. They slice
 * sub-buffers and pass them to smaller *_SetData helpers. Flag words become bit arrays whose
 * single bits, or groups of bits packed into a byte, are copied into boolean and enum properties.
 * EcuTableSetData turns a matrix built from a buffer into row and column axes and a nested
 * dictionary of scaled cells.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_131 : IConverter
    {
        /// <summary>
        /// Fills the per-cylinder, per-bank and exhaust lambda flags from a plain BitArray, where
        /// bit i is bit (i mod 8) of byte i/8 counting from the least significant bit; so bit 0 is
        /// the low bit of the first byte and bit 17 is bit 1 of the third byte.
        /// </summary>
        private void InjLambdaSensorsFlags_SetData(ByteArray buffer)
        {
            var bitVetor = new BitArray(buffer.ToArray());
            // Four bytes give the 32 bits demanded here, although only bits 0 to 18 are read; a
            // shorter buffer throws before any property is changed.
            if (bitVetor.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1 = bitVetor[0];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2 = bitVetor[1];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3 = bitVetor[2];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4 = bitVetor[3];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5 = bitVetor[4];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6 = bitVetor[5];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7 = bitVetor[6];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8 = bitVetor[7];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9 = bitVetor[8];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10 = bitVetor[9];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11 = bitVetor[10];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12 = bitVetor[11];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13 = bitVetor[12];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14 = bitVetor[13];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15 = bitVetor[14];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16 = bitVetor[15];

            // Bits 16 to 18, in the third byte, hold the bank and exhaust flags after the sixteen
            // cylinder bits.
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank = bitVetor[16];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank = bitVetor[17];
            Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust = bitVetor[18];
        }

        /// <summary>
        /// Decodes the 16-bit wastegate flag word: single bits become booleans and bit groups
        /// become enum values.
        /// </summary>
        private void WstgtFlags_SetData(ByteArray buffer)
        {
            // This and the other reversed bit arrays index bits in BitMisc's order rather than the
            // plain BitArray order used by InjLambdaSensorsFlags_SetData, so bit numbers here
            // cannot be compared directly with those.
            var bitVetor = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitVetor.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Config.WstgtFlags.Enabled = bitVetor.Get(0);

            // A bit group is packed into a byte by building a BitArray whose element 0 becomes the
            // byte's lowest bit; listing bit 3 first makes bit 1 the most significant. Example:
            // bits 1, 2, 3 = 1, 0, 1 give 0 + 0·... i.e. 1·4 + 0·2 + 1·1 = 5 as the Mode code.
            var Flags_1_to_3 = new byte[1];
            var Flags_1_to_3_Arr = new BitArray(new[] { bitVetor.Get(3), bitVetor.Get(2), bitVetor.Get(1) });
            Flags_1_to_3_Arr.CopyTo(Flags_1_to_3, 0);
            Ajuste.Config.WstgtFlags.Mode = ((int)Flags_1_to_3[0]).TryParseEnum(Ajuste.Config.WstgtFlags.Mode);

            Ajuste.Config.WstgtFlags.MinTPS_En = bitVetor.Get(4);
            Ajuste.Config.WstgtFlags.MinMAP_En = bitVetor.Get(5);
            Ajuste.Config.WstgtFlags.BoostPlus_En = bitVetor.Get(6);
            Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V = bitVetor.Get(7);
            Ajuste.Config.WstgtFlags.InvertOutputs = bitVetor.Get(8);
            Ajuste.Config.WstgtFlags.ProgressiveOut_En = bitVetor.Get(9);

            // Same packing for two bits: bit 10 carries weight 2 and bit 11 weight 1, so bits 10,
            // 11 = 1, 0 give 2.
            var Flags_10_to_11 = new byte[1];
            var Flags_10_to_11_Arr = new BitArray(new[] { bitVetor.Get(11), bitVetor.Get(10) });
            Flags_10_to_11_Arr.CopyTo(Flags_10_to_11, 0);
            Ajuste.Config.WstgtFlags.SystemPressure = ((int)Flags_10_to_11[0]).TryParseEnum(Ajuste.Config.WstgtFlags.SystemPressure);

            var Flags_12_to_13 = new byte[1];
            var Flags_12_to_13_Arr = new BitArray(new[] { bitVetor.Get(13), bitVetor.Get(12) });
            Flags_12_to_13_Arr.CopyTo(Flags_12_to_13, 0);
            Ajuste.Config.WstgtFlags.ValveType = ((int)Flags_12_to_13[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveType);

            // Reads bits 15 and 14, with bit 14 as the high bit, into ValveSpeed; the variable
            // names repeat those of the block above.
            var Flags_12_to_13_ = new byte[1];
            var Flags_12_to_13_Arr_ = new BitArray(new[] { bitVetor.Get(15), bitVetor.Get(14) });
            Flags_12_to_13_Arr_.CopyTo(Flags_12_to_13_, 0);
            Ajuste.Config.WstgtFlags.ValveSpeed = ((int)Flags_12_to_13_[0]).TryParseEnum(Ajuste.Config.WstgtFlags.ValveSpeed);
        }

        /// <summary>
        /// Reads an 8-byte output record: two 16-bit enum codes followed by a 32-bit PWM time base,
        /// with idx advancing across them in that order.
        /// </summary>
        private void OutSensorSetData(OutSensor outSensor, string name, ByteArray buffer)
        {
            try
            {
                int idx = 0;

                outSensor.OutputFunction = ((int)buffer.ToUShort(ref idx)).TryParseEnum(outSensor.OutputFunction);
                outSensor.OutputMode = ((int)buffer.ToUShort(ref idx)).TryParseEnum(outSensor.OutputMode);
                outSensor.PWMTimeBase = buffer.ToInt32(ref idx);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads one input-sensor record field by field; with 2-byte shorts, 4-byte integers and
        /// the fixed slices, the fields end at byte 196, and the order of reads is the record
        /// layout, so moving one line shifts every field after it.
        /// </summary>
        private void InSensorSetData(InSensor inSensor, string name, ByteArray buffer)
        {
            try
            {
                int idx = 0;
                inSensor.SensorType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.SensorType);
                inSensor.MeasureType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.MeasureType);
                inSensor.OffSet = buffer.ToShort(ref idx);
                // The 2 bytes at offset 6 are the channel configuration bit word, decoded
                // separately by ChConfig_SetData.
                ChConfig_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 2));
                inSensor.Maximum = buffer.ToShort(ref idx);
                inSensor.Minimum = buffer.ToShort(ref idx);

                // The linearization table occupies 128 bytes from offset 12; the slice has its own
                // index, so idx moves past the full 128 bytes regardless of how many
                // LineaTable_SetData reads.
                LineaTable_SetData(inSensor, buffer.SubArrayFromRefIdx(ref idx, 128));

                inSensor.LineaTableSize = buffer.ToShort(ref idx);

                // Single bytes, read by indexing and then advancing idx by one each.
                inSensor.AvrgPoints = buffer[idx++];
                inSensor.DeltaPercentSamples = buffer[idx++];

                inSensor.DigitalTriggerHi = buffer.ToUShort(ref idx);
                inSensor.DigitalTriggerLo = buffer.ToUShort(ref idx);
                inSensor.DigitalFrequency = buffer.ToUInt32(ref idx);
                inSensor.DigitalConfig = ((int)buffer.ToUShort(ref idx)).TryParseEnum(inSensor.DigitalConfig);

                // Fixed-width text fields of 3, 21 and 8 bytes; every NUL is removed, not only
                // trailing padding, so a field filled with NULs yields an empty string.
                inSensor.SensorUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 3).ToArray()).Replace("\0", "");
                inSensor.SensorDescription = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 21).ToArray()).Replace("\0", "");
                inSensor.SensorShortDesc = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 8).ToArray()).Replace("\0", "");

                inSensor.SensorDivider = buffer.ToUShort(ref idx);

                inSensor.DigFilterFc = Convert.ToDouble(buffer.ToShort(ref idx));
                // Q is stored as hundredths: a raw 70 becomes 0.7.
                inSensor.DigFilterQ = Convert.ToDouble(buffer.ToShort(ref idx)) * (1.0 / 100);
                inSensor.CalibrationConstant = Convert.ToDouble(buffer.ToShort(ref idx));
                inSensor.Vago_01 = buffer.ToUShort(ref idx);

                // Runs after all reads so that a stored divider of zero is replaced by 1 in the
                // model.
                if (inSensor.SensorDivider == 0) inSensor.SensorDivider = 1;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Decodes the 16-bit channel configuration word: bits 0-1 and 3-4 are two-bit enum fields,
        /// bits 2 and 5 to 10 single flags; bits 11 to 15 are not read.
        /// </summary>
        private void ChConfig_SetData(InSensor inSensor, ByteArray buffer)
        {
            var bitVetor = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitVetor.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            var Flags_0_to_1 = new byte[1];
            // Bit 0 is the high bit of ChMode: bits 0, 1 = 1, 1 give 3, and bits 0, 1 = 0, 1 give
            // 1.
            var Flags_0_to_1_Arr = new BitArray(new[] { bitVetor.Get(1), bitVetor.Get(0) });
            Flags_0_to_1_Arr.CopyTo(Flags_0_to_1, 0);
            inSensor.ChConfig.ChMode = ((int)Flags_0_to_1[0]).TryParseEnum(inSensor.ChConfig.ChMode);
            inSensor.ChConfig.LineaTableEnabled = bitVetor[2];

            var Flags_3_to_4 = new byte[1];
            var Flags_3_to_4_Arr = new BitArray(new[] { bitVetor.Get(4), bitVetor.Get(3) });
            Flags_3_to_4_Arr.CopyTo(Flags_3_to_4, 0);
            inSensor.ChConfig.ChOffSet = ((int)Flags_3_to_4[0]).TryParseEnum(inSensor.ChConfig.ChOffSet);

            inSensor.ChConfig.MaxMinEnabled = bitVetor[5];
            inSensor.ChConfig.PercentMode = bitVetor[6];
            inSensor.ChConfig.PuSel = bitVetor[7];
            inSensor.ChConfig.DigitalInverted = bitVetor[8];
            inSensor.ChConfig.DigitalFilter_EN = bitVetor[9];
            inSensor.ChConfig.Calibrated = bitVetor[10];
        }

        /// <summary>
        /// Rebuilds the linearization table from two consecutive arrays of IN_SENSOR_SIZE values
        /// each: first every raw input as an unsigned 16-bit value, then every output as a signed
        /// 16-bit value, paired by position.
        /// </summary>
        private void LineaTable_SetData(InSensor inSensor, ByteArray buffer)
        {
            // Clearing first keeps repeated loads from appending to the previous table.
            inSensor.LineaTable.Tabela.Clear();
            int idx = 0;

            // The raw values are collected before pairing because the buffer stores all inputs
            // ahead of all outputs rather than interleaved pairs.
            var raw = new List<double>();
            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                raw.Add(Convert.ToDouble(buffer.ToUShort(ref idx)));
            }

            for (int i = 0; i < InSensorLineaTable.IN_SENSOR_SIZE; i++)
            {
                // The second loop continues from where idx stopped, so item i pairs raw[i] with
                // the i-th value of the second array.
                var linea = new InSensorLineaItem(raw[i], buffer.ToShort(ref idx));
                inSensor.LineaTable.Tabela.Add(linea);
            }
        }

        /// <summary>
        /// Reads the interface record: a 4-byte flag word at offset 0, ten 16-bit settings ending
        /// at offset 24, one fixed-size block per dash item, then the demo time and a 4-byte unit
        /// text.
        /// </summary>
        private void InterfaceSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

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

                // The number of dash blocks read is the length of the model's DashItems array, not
                // a count from the buffer, and each existing item is updated in place.
                for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                {
                    DashItem_SetData(Ajuste.Interface.DashItems[i], buffer.SubArrayFromRefIdx(ref idx, InterfaceDashItem.SIZE_BYTES));
                }

                Ajuste.Interface.DemoTime = buffer.ToShort(ref idx);

                // NULs are stripped from the 4-byte unit text as with the sensor text fields.
                Ajuste.Interface.FuelFlowUnit = Strings.GetString(buffer.SubArrayFromRefIdx(ref idx, 4).ToArray()).Replace("\0", "");
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads a dash item of eleven 16-bit fields, 22 bytes in all, in this order.
        /// </summary>
        private void DashItem_SetData(InterfaceDashItem interfaceDashItem, ByteArray buffer)
        {
            int idx = 0;

            interfaceDashItem.Row = buffer.ToShort(ref idx);
            interfaceDashItem.Column = buffer.ToShort(ref idx);
            interfaceDashItem.ComponentType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.ComponentType);
            interfaceDashItem.DashItem = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.DashItem);
            // This word is read so that idx moves past it and the fields below land at their
            // offsets; nothing is taken from it.
            var Flags_ = buffer.ToUShort(ref idx);

            interfaceDashItem.ExibMin = buffer.ToShort(ref idx);
            interfaceDashItem.ExibMax = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmType = ((int)buffer.ToUShort(ref idx)).TryParseEnum(interfaceDashItem.AlarmType);
            interfaceDashItem.AlarmMin = buffer.ToShort(ref idx);
            interfaceDashItem.AlarmMax = buffer.ToShort(ref idx);
            interfaceDashItem.CautionValue = buffer.ToShort(ref idx);
        }

        /// <summary>
        /// Decodes the interface flag word; four bytes are required, but only bits 0 to 2 and 4 to
        /// 8 are read.
        /// </summary>
        private void InterfaceFlags_SetData(ByteArray buffer)
        {
            var bitVetor = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitVetor.Count < 32) throw new InvalidOperationException("Buffer de tamanho inválido.");

            var Flags_0_to_1 = new byte[1];
            // Bit 0 is the high bit of BuzzerMode, as in the other two-bit groups.
            var Flags_0_to_1_Arr = new BitArray(new[] { bitVetor.Get(1), bitVetor.Get(0) });
            Flags_0_to_1_Arr.CopyTo(Flags_0_to_1, 0);
            Ajuste.Interface.InterfaceFlags.BuzzerMode = ((int)Flags_0_to_1[0]).TryParseEnum(Ajuste.Interface.InterfaceFlags.BuzzerMode);

            // A set bit 2 selects Night, a clear one Day.
            Ajuste.Interface.InterfaceFlags.BackLightMode = bitVetor[2] ? InterfaceFlagsType.BackLightModeEnum.Night : InterfaceFlagsType.BackLightModeEnum.Day;
            Ajuste.Interface.InterfaceFlags.WizardExec = bitVetor[4];
            Ajuste.Interface.InterfaceFlags.TpsCalExec = bitVetor[5];
            Ajuste.Interface.InterfaceFlags.Demo_EN = bitVetor[6];
            Ajuste.Interface.InterfaceFlags.FuelType_Undefined = bitVetor[7];
            Ajuste.Interface.InterfaceFlags.InjFlow_Undefined = bitVetor[8];
        }

        /// <summary>
        /// Reads the CAN settings as a 164-byte sequence: a signed 16-bit mode, a 2-byte alarm flag
        /// word, a 128-byte data-ID enable bitmap and two blocks of eight 16-bit EGT channel codes.
        /// </summary>
        private void CanSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                // Unlike the other enum codes here, the mode is read with ToShort, so it is
                // decoded as a signed value before the int cast.
                Ajuste.CanConfig.CanFlags.CAN_A_Mode = ((int)buffer.ToShort(ref idx)).TryParseEnum(Ajuste.CanConfig.CanFlags.CAN_A_Mode);
                CanAlarmFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));

                CanDataID_EN_SetData(buffer.SubArrayFromRefIdx(ref idx, 128));

                CanEgt_A_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
                CanEgt_B_Channels_SetData(buffer.SubArrayFromRefIdx(ref idx, 16));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Copies every bit of the slice into CanDataID_EN using plain BitArray order, so bit i is
        /// bit (i mod 8) of byte i/8; a 128-byte slice yields 1024 entries, and the target must be
        /// able to take all of them.
        /// </summary>
        private void CanDataID_EN_SetData(ByteArray buffer)
        {
            var bitVetor = new BitArray(buffer.ToArray());
            // Fewer bits than CANDATAID_EN_SIZE throws; more bits are not rejected, and the loop
            // below still copies them all.
            if (bitVetor.Count < CanSettings.CANDATAID_EN_SIZE) throw new InvalidOperationException("Buffer de tamanho inválido.");

            for (int i = 0; i < bitVetor.Count; i++)
            {
                Ajuste.CanConfig.CanDataID_EN[i] = bitVetor[i];
            }
        }

        /// <summary>
        /// Only bits 0 to 4 of the 16-bit alarm word are used.
        /// </summary>
        private void CanAlarmFlags_SetData(ByteArray buffer)
        {
            var bitVetor = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitVetor.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.CanConfig.CanAlarmFlags.BoostController2 = bitVetor[0];
            Ajuste.CanConfig.CanAlarmFlags.GearController = bitVetor[1];
            Ajuste.CanConfig.CanAlarmFlags.KnockMeter = bitVetor[2];
            Ajuste.CanConfig.CanAlarmFlags.AlcoholO2 = bitVetor[3];
            Ajuste.CanConfig.CanAlarmFlags.WBO2 = bitVetor[4];
        }

        /// <summary>
        /// Eight 16-bit channel codes fill the 16-byte slice exactly; the B block below has the
        /// same layout.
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
        /// The sensor settings are two 2-byte flag words, lambda first then EGT, decoded with
        /// identical bit layouts.
        /// </summary>
        private void SensorsSettingsSetData(ByteArray buffer)
        {
            try
            {
                int idx = 0;

                SensorLambdaFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
                SensorEgtFlags_SetData(buffer.SubArrayFromRefIdx(ref idx, 2));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void SensorLambdaFlags_SetData(ByteArray buffer)
        {
            var bitVetor = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitVetor.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors = bitVetor[0];
            Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors = bitVetor[1];
            Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor = bitVetor[2];
        }

        private void SensorEgtFlags_SetData(ByteArray buffer)
        {
            var bitVetor = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitVetor.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors = bitVetor[0];
            Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors = bitVetor[1];
            Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor = bitVetor[2];
        }

        /// <summary>
        /// Reads the datalogger record: a 2-byte flag word and six 16-bit values, 14 bytes,
        /// followed by ChannelCount pairs of 16-bit channel ID and clock divider, 4 bytes per
        /// channel.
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
                // A raw 250 becomes 2.5.
                Ajuste.Datalogger.TimeOut_Finish = buffer.ToUShort(ref idx) * 0.01; //centésimos de segundo
                // Read so that idx moves past it; the value is not stored.
                var setPoints = buffer.ToUShort(ref idx);
                Ajuste.Datalogger.ChannelCount = buffer.ToUShort(ref idx);
                // The channel list is rebuilt from the buffer; if a read fails midway the
                // exception propagates and the list keeps only the channels added so far.
                Ajuste.Datalogger.Channels.Clear();
                // ChannelCount comes from the buffer and drives the loop, so a buffer shorter than
                // 14 + 4 × ChannelCount bytes fails on a read; a count of zero leaves the list
                // empty.
                for (int i = 0; i < Ajuste.Datalogger.ChannelCount; i++)
                {
                    var chItem = new DataloggerChannelItem();
                    chItem.ChannelID = ((int)buffer.ToUShort(ref idx)).TryParseEnum(chItem.ChannelID);
                    chItem.ChannelDivClock = buffer.ToUShort(ref idx);
                    Ajuste.Datalogger.Channels.Add(chItem);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Decodes the datalogger flag word: bits 0 to 3 are booleans, bit 4 chooses the start
        /// reference and bits 5 and 6 form the start mode.
        /// </summary>
        private void DataloggerFlags_SetData(ByteArray buffer)
        {
            var bitVetor = BitMisc.ToReverseBitArray(buffer.ToArray());
            if (bitVetor.Count < 16) throw new InvalidOperationException("Buffer de tamanho inválido.");

            Ajuste.Datalogger.DataloggerFlags.Enabled = bitVetor[0];
            Ajuste.Datalogger.DataloggerFlags.Auto_Start = bitVetor[1];
            Ajuste.Datalogger.DataloggerFlags.Dash_Button = bitVetor[2];
            Ajuste.Datalogger.DataloggerFlags.Auto_Finish = bitVetor[3];

            // A set bit 4 selects Speed, a clear one RPM.
            Ajuste.Datalogger.DataloggerFlags.Auto_Reference = bitVetor[4] ? DataloggerFlagsType.DataloggerStartRefEnum.Speed : DataloggerFlagsType.DataloggerStartRefEnum.RPM;

            var Flags_10_to_11 = new byte[1];
            // Bit 5 is the high bit: bits 5, 6 = 1, 0 give StartMode 2.
            var Flags_10_to_11_Arr = new BitArray(new[] { bitVetor.Get(6), bitVetor.Get(5) });
            Flags_10_to_11_Arr.CopyTo(Flags_10_to_11, 0);
            Ajuste.Datalogger.DataloggerFlags.StartMode = ((int)Flags_10_to_11[0]).TryParseEnum(Ajuste.Datalogger.DataloggerFlags.StartMode);
        }

        /// <summary>
        /// Converts a buffer into an EcuTable: BufferToMatriz yields rows whose first row holds the
        /// column axis and whose first column holds the row axis, the corner cell being skipped;
        /// every axis value and cell is divided by the conversion factor for its value type.
        /// </summary>
        protected void EcuTableSetData(EcuTable ecuTable, string name, ByteArray buffer, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            try
            {
                // Example: if FatorConversao returns 10 for colType, a raw header value of 2500
                // becomes 250.
                double fatorRow = EcuTable.FatorConversao(rowType);
                double fatorCol = EcuTable.FatorConversao(colType);
                double fatorVal = EcuTable.FatorConversao(valType);
                var matriz = BufferToMatriz(buffer);
                // Colunas
                var colunas = new List<double>();
                // Starts at index 1 to skip the corner; a repeated axis value is kept once, at its
                // first position, so Colunas keeps buffer order. Example: a header of corner,
                // 1000, 2000, 2000 with factor 1 gives Colunas 1000, 2000.
                for (int i = 1; i < matriz[0].Length; i++)
                {
                    var colA = matriz[0][i] / fatorCol;
                    // The check compares the divided doubles, so two raw values count as
                    // duplicates only when their quotients are exactly equal.
                    if (!colunas.Contains(colA))
                        colunas.Add(colA);
                }

                // The axes and cells are assigned as each is built, so an exception in a later
                // loop leaves the table with new columns but its earlier rows and cells.
                ecuTable.Colunas = colunas;
                // Linhas
                var linhas = new List<double>();
                // Same for rows: the first cell of each following row, deduplicated in first-seen
                // order.
                for (int i = 1; i < matriz.Length; i++)
                {
                    var rowA = matriz[i][0] / fatorRow;
                    if (!linhas.Contains(rowA))
                        linhas.Add(rowA);
                }

                ecuTable.Linhas = linhas;
                // Celula
                var tabela = new SerializableDictionary<double, SerializableDictionary<double, double>>();
                // Each following row becomes a dictionary of cells keyed by column axis value;
                // cells are looked up through matriz[0][j], so a row must not have more entries
                // than the header row.
                for (int i = 1; i < matriz.Length; i++)
                {
                    var tempTab = new SerializableDictionary<double, double>();

                    for (int j = 1; j < matriz[i].Length; j++)
                    {
                        // Cells are keyed by their own axis value, so a dropped duplicate does not
                        // shift later cells.
                        if (!tempTab.ContainsKey(matriz[0][j] / fatorCol))
                            tempTab.Add(matriz[0][j] / fatorCol, matriz[i][j] / fatorVal);
                    }

                    // When two rows share an axis value, the first row's cells are kept and the
                    // later row is dropped, matching the single entry in Linhas.
                    if (!tabela.ContainsKey(matriz[i][0] / fatorRow))
                        tabela.Add(matriz[i][0] / fatorRow, tempTab);
                }
                ecuTable.Tabela = tabela;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
