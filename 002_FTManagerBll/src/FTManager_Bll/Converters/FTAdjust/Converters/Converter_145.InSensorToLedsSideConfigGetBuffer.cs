/*
 * Serializes settings held in Ajuste and in single InSensor objects into ByteArray buffers, with
 * one builder per section: analog input, interface and dash, CAN, sensors, datalogger and LEDs.
 * Each top-level builder calls smaller *_GetBuffer helpers and appends their results in a fixed
 * sequence, so the order of Add calls is the layout of the buffer. Boolean and small enumerated
 * settings are packed into 8-, 16- or 32-bit BitArrays, with multi-bit modes copied high bit
 * first, and then passed to BitMisc.FromReverseBitArray. Two builders also change the objects they
 * read: InSensorGetBuffer raises a zero LineaTableSize to 1, and
 * DataloggerFTManagerSettingsGetBuffer removes and trims entries in FTManagerChannels.
 */
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;
using static FTManager_Bll.FTAdjust.Leds.LedsSideCondition;
using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;
using FTManager_Bll.FTAdjust.Interface;
using static FTManager_Bll.FTAdjust.Datalogger.DataloggerFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_145 : IConverter
    {

        //Create ADC buffer to write in FTManager
        private ByteArray InSensorGetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor, string name)
        {
            // Builds the analog input record field by field. Convert.ToUInt16, ToInt16 and ToByte
            // throw OverflowException when a value is outside the target range, such as a negative
            // value for a UInt16 field, so one bad setting aborts the whole buffer.
            ByteArray b = new ByteArray();

            // A zero table size is raised to 1 on the sensor object itself, so the change persists
            // after the call. A negative size is not caught here and makes Convert.ToUInt16 below
            // throw.
            if (inSensor.LineaTableSize == 0) inSensor.LineaTableSize = 1;

            b.Add(Convert.ToUInt16(inSensor.SensorType));
            b.Add(Convert.ToUInt16(inSensor.MeasureType));
            b.Add(Convert.ToInt16(inSensor.OffSet));
            // The channel configuration word and the linearization table sit in the middle of the
            // record, so their sizes set the position of every field written after them.
            b.Add(this.ChConfig_GetBuffer(inSensor));
            b.Add(Convert.ToInt16(inSensor.Maximum));
            b.Add(Convert.ToInt16(inSensor.Minimum));
            // The table is written at its full fixed size however many points it holds, while the
            // size field on the next line carries the count.
            b.Add(this.LineaTable_GetBuffer(inSensor));
            b.Add(Convert.ToUInt16(inSensor.LineaTableSize));
            b.Add(Convert.ToByte(inSensor.AvrgPoints));
            b.Add(Convert.ToByte(inSensor.DeltaPercentSamples));
            b.Add(Convert.ToUInt16(inSensor.DigitalTriggerHi));
            b.Add(Convert.ToUInt16(inSensor.DigitalTriggerLo));
            b.Add(Convert.ToUInt32(inSensor.DigitalFrequency));
            b.Add(Convert.ToUInt16(inSensor.DigitalConfig));
            // The widths 3, 21 and 8 passed here are part of the record layout; changing one moves
            // every later field.
            b.Add(Strings.ToFixedArrayBytes(inSensor.SensorUnit, 3));
            b.Add(Strings.ToFixedArrayBytes(inSensor.SensorDescription, 21));
            b.Add(Strings.ToFixedArrayBytes(inSensor.SensorShortDesc, 8));
            b.Add(Convert.ToUInt16(inSensor.SensorDivider));
            b.Add(Convert.ToInt16(inSensor.DigFilterFc));
            // Q is stored scaled by 100 and rounded to the nearest whole number: 0.71 / 0.01 gives
            // about 71.0, which is written as 71. A Q above about 327.67 overflows Int16 and
            // throws.
            b.Add(Convert.ToInt16(inSensor.DigFilterQ / (double)0.01));
            b.Add(Convert.ToInt16(inSensor.CalibrationConstant));
            // Added without conversion, so the type of Vago_01 decides the width of this field.
            b.Add(inSensor.Vago_01);

            return b;
        }

        private ByteArray ChConfig_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            ByteArray b = new ByteArray();

            // Packs the channel configuration into a 16-bit word. Positions 0-1 hold ChMode, 2 the
            // table enable, 3-4 ChOffSet and 5-10 single flags, while 11-15 stay zero.
            BitArray bitArray = new BitArray(16, false);

            // Only the low two bits of ChMode are used, high bit first. ChMode 2 (binary 10) sets
            // position 0 and clears position 1, and any higher bits are dropped. Convert.ToByte
            // throws for values outside 0-255.
            BitArray chModeBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChMode) });
            bitArray.Set(0, chModeBits[1]);
            bitArray.Set(1, chModeBits[0]);
            bitArray.Set(2, inSensor.ChConfig.LineaTableEnabled);

            // ChOffSet follows the same two-bit, high-bit-first rule as ChMode and lands in
            // positions 3 and 4.
            BitArray chOffSetBits = new BitArray(new byte[] { Convert.ToByte(inSensor.ChConfig.ChOffSet) });
            bitArray.Set(3, chOffSetBits[1]);
            bitArray.Set(4, chOffSetBits[0]);
            bitArray.Set(5, inSensor.ChConfig.MaxMinEnabled);
            bitArray.Set(6, inSensor.ChConfig.PercentMode);
            bitArray.Set(7, inSensor.ChConfig.PuSel);
            bitArray.Set(8, inSensor.ChConfig.DigitalInverted);
            bitArray.Set(9, inSensor.ChConfig.DigitalFilter_EN);
            bitArray.Set(10, inSensor.ChConfig.Calibrated);

            b.Add(BitMisc.FromReverseBitArray(bitArray));

            return b;
        }

        private ByteArray LineaTable_GetBuffer(FTManager_Bll.FTAdjust.IOSensors.IN.InSensor inSensor)
        {
            ByteArray b = new ByteArray();
            // Tensions and values go into separate arrays, so the buffer holds all tensions first
            // and then all values, not interleaved pairs.
            ushort[] uTensions = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] uValues = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();
            // Array.Resize pads with zeros or truncates to IN_SENSOR_SIZE, so both blocks have the
            // same fixed length. With 3 points and a size of 10, seven zero entries follow the
            // three real ones in each block; points past the size are dropped.
            Array.Resize(ref uTensions, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref uValues, FTManager_Bll.FTAdjust.IOSensors.IN.InSensorLineaTable.IN_SENSOR_SIZE);
            b.Add(uTensions);
            b.Add(uValues);
            return b;
        }

        //Create Interface Buffer to write in FTManager
        private ByteArray InterfaceGetBuffer()
        {
            ByteArray b = new ByteArray();
            // The flags word comes first, then ten 16-bit settings, then the dash items, so
            // DashItems.Length decides where DemoTime and the later fields fall.
            b.Add(this.InterfaceFlags_GetBuffer());
            b.Add(Convert.ToInt16(this.Ajuste.Interface.BuzzerVolume_Interface));
            b.Add(Convert.ToInt16(this.Ajuste.Interface.BuzzerVolume_Alertas));
            b.Add(Convert.ToInt16(this.Ajuste.Interface.BackLight_Day));
            b.Add(Convert.ToInt16(this.Ajuste.Interface.BackLight_Night));
            b.Add(Convert.ToInt16(this.Ajuste.Interface.UnitPress));
            b.Add(Convert.ToInt16(this.Ajuste.Interface.UnitTemp));
            b.Add(Convert.ToInt16(this.Ajuste.Interface.UnitLambda));
            b.Add(Convert.ToInt16(this.Ajuste.Interface.UnitSpeed));
            b.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            b.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));

            // Each dash item adds eleven 16-bit values, so the block grows by that amount per
            // entry.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                b.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            b.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // The fuel flow unit is written at a fixed width of 4, which keeps Dash_Qtty at a
            // predictable offset after it.
            b.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            b.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));
            return b;
        }

        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            // A 32-bit word is used, but only positions up to 13 are ever set; the rest stay zero.
            BitArray bitArray = new BitArray(32, false);
            // The Int16 value is widened into an int array, so buzzerModeBits holds 32 bits. Only the
            // low two bits are copied, high bit first. Bits 2-3 of the word are left zero.
            BitArray buzzerModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bitArray.Set(0, buzzerModeBits[1]);
            bitArray.Set(1, buzzerModeBits[0]);
            bitArray.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bitArray.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bitArray.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bitArray.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bitArray.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            // BackLightMode contributes its low three bits, high bit first. A value of 4 (binary
            // 100) sets position 9 and leaves 10 and 11 clear.
            BitArray backLightModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            bitArray.Set(9, backLightModeBits[2]);
            bitArray.Set(10, backLightModeBits[1]);
            bitArray.Set(11, backLightModeBits[0]);
            bitArray.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            bitArray.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            b.Add(BitMisc.FromReverseBitArray(bitArray));

            return b;
        }

        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            ByteArray b = new ByteArray();
            // All eleven fields are 16-bit values, signed or unsigned per field, so a negative
            // ComponentType, DashItem or AlarmType throws on conversion.
            b.Add(Convert.ToInt16(interfaceDashItem.Row));
            b.Add(Convert.ToInt16(interfaceDashItem.Column));
            b.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            b.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            // A constant zero sits between DashItem and ExibMin, which keeps the limit and alarm
            // fields in their positions.
            b.Add(Convert.ToUInt16(0));
            b.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            b.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            b.Add(Convert.ToUInt16(interfaceDashItem.AlarmType));
            b.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            b.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            b.Add(Convert.ToInt16(interfaceDashItem.CautionValue));
            return b;
        }

        private ByteArray DashSecondary_1_GetBuffer()
        {
            // Serializes the first secondary dash page in the same per-item format as the main
            // dash. Any exception from an item is rethrown to the caller, so a buffer is returned
            // only when every item converts.
            ByteArray b = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                    b.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
            }
            catch (Exception ex)
            {
                throw ex;                
            }
            return b;
        }

        private ByteArray DashSecondary_2_GetBuffer()
        {
            // Same per-item layout as the other secondary pages, read from DashItems_Secondary_2.
            ByteArray b = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                    b.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return b;
        }

        private ByteArray DashSecondary_3_GetBuffer()
        {
            // Same per-item layout, read from DashItems_Secondary_3.
            ByteArray b = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                    b.Add(this.DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return b;
        }

        //Create Can Settings Buffer to write in FTManager
        private ByteArray CanSettingsGetBuffer()
        {
            // Sections go in a fixed order: flags word, alarm flags word, data ID enable bits, EGT
            // A and B channel lists, keypad channels, GMLan enable bits, and the OEM vehicle value
            // last.
            ByteArray b = new ByteArray();
            b.Add(this.CanFlags_GetBuffer());
            b.Add(this.CanAlarmFlags_GetBuffer());
            b.Add(this.CanDataID_EN_GetBuffer());
            b.Add(this.CanEgt_A_Channels_GetBuffer());
            b.Add(this.CanEgt_B_Channels_GetBuffer());
            b.Add(this.CanKeyPadChannels_GetBuffer());
            b.Add(this.CanGMLan_EN_GetBuffer());
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            return b;
        }

        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            // The word has two halves with the same structure. Positions 0-7 describe CAN B and
            // 8-15 describe CAN A, each with three zero positions, a broadcast flag, an enable
            // flag and a three-bit mode.
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, false);
            bitArray.Set(1, false);
            bitArray.Set(2, false);
            bitArray.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bitArray.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            // The low three bits of the mode are copied high bit first, so CAN_B_Mode 6 (binary
            // 110) sets positions 5 and 6 and clears 7.
            BitArray canBModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bitArray.Set(5, canBModeBits[2]);
            bitArray.Set(6, canBModeBits[1]);
            bitArray.Set(7, canBModeBits[0]);
            bitArray.Set(8, false);
            bitArray.Set(9, false);
            bitArray.Set(10, false);
            bitArray.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bitArray.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            // Same three-bit rule shifted up by eight positions: CAN_A_Mode 6 sets 13 and 14 and
            // clears 15.
            BitArray canAModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bitArray.Set(13, canAModeBits[2]);
            bitArray.Set(14, canAModeBits[1]);
            bitArray.Set(15, canAModeBits[0]);

            b.Add(BitMisc.FromReverseBitArray(bitArray));

            return b;
        }

        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray b = new ByteArray();
            // Unlike the flag words, this block does not go through FromReverseBitArray.
            // BitArray.CopyTo puts bit i in byte i / 8 at bit i % 8, lowest bit first, so index 9
            // becomes value 2 in the second byte.
            BitArray bitArray = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
            {
                // CanDataID_EN must hold at least CANDATAID_EN_SIZE entries, or this indexer
                // throws.
                bitArray[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }
            // The byte count is CANDATAID_EN_SIZE / 8, so the size must be a multiple of 8.
            // Otherwise the array is one byte short and CopyTo throws.
            byte[] bytes = new byte[FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(bytes, 0);
            b.Add(bytes);
            return b;
        }

        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray b = new ByteArray();
            // This block is sized by the same constant as the data ID block, so the two enable
            // blocks have the same length. It is packed the same lowest-bit-first way.
            BitArray bitArray = new BitArray(FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE, false);
            for (int i = 0; i < FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bitArray[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }
            byte[] bytes = new byte[FTManager_Bll.FTAdjust.CAN.CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(bytes, 0);
            b.Add(bytes);
            return b;
        }

        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            ByteArray b = new ByteArray();
            // Eight EGT A channels, each a 16-bit value; a channel that is negative or above 65535
            // throws.
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));
            return b;
        }

        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            ByteArray b = new ByteArray();
            // Eight EGT B channels, in the same format as the A list.
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));
            return b;
        }

        private ByteArray CanKeyPadChannels_GetBuffer()
        {
            ByteArray b = new ByteArray();
            // Eight keypad channels in the same 16-bit format.
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            b.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));
            return b;
        }

        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            // Only positions 0-4 carry alarm flags; the rest of the 16-bit word stays zero.
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bitArray.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bitArray.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bitArray.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bitArray.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            b.Add(BitMisc.FromReverseBitArray(bitArray));

            return b;
        }

        private ByteArray SensorsSettingsGetBuffer()
        {
            // Two 16-bit flag words, lambda first and then EGT. Each holds the cylinder, side and
            // exhaust flags in positions 0-2.
            ByteArray b = new ByteArray();
            b.Add(this.SensorLambdaFlags_GetBuffer());
            b.Add(this.SensorEgtFlags_GetBuffer());
            return b;
        }

        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bitArray.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bitArray.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            b.Add(BitMisc.FromReverseBitArray(bitArray));

            return b;
        }

        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bitArray.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bitArray.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            b.Add(BitMisc.FromReverseBitArray(bitArray));

            return b;
        }

        //Create Datalogger Settings Buffer to write in FTManager
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray b = new ByteArray();
            b.Add(this.DataloggerFlags_GetBuffer());
            // After the flags word come RPM start, sample rate, speed start, the scaled timeout, a
            // zero word and the channel count.
            b.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            b.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            b.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is stored in hundredths, so 2.5 / 0.01 gives 250. Values that round
            // outside 0-65535, such as a negative timeout or one above 655.35, throw.
            b.Add(Convert.ToUInt16((Ajuste.Datalogger.TimeOut_Finish)/0.01));
            b.Add(Convert.ToUInt16(0));
            // The count comes from ChannelCount, not from Channels.Count, and the loop below
            // writes the whole list whatever this field says.
            b.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++) //Fill with channels configured
            {
                b.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                b.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Pads to 128 entries with the ChannelID and ChannelDivClock of a new item, so 5
            // configured channels add 123 padding pairs. If Channels.Count is above 128, the loop
            // does not run and every configured channel stays in the buffer, which makes it
            // longer.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count; i++) //Fill with empty channels
            {
                b.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelID));
                b.Add(Convert.ToUInt16(new FTManager_Bll.FTAdjust.Datalogger.DataloggerChannelItem().ChannelDivClock));
            }

            return b;
        }

        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            BitArray bitArray = new BitArray(16, false);
            bitArray.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bitArray.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bitArray.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bitArray.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Position 4 is set only when the reference is Speed; any other reference writes 0.
            bitArray.Set(4, (Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerStartRefEnum.Speed) ? true : false);
            // StartMode contributes its low two bits, high bit first, into positions 5 and 6, so
            // StartMode 1 sets only position 6.
            BitArray startModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bitArray.Set(5, startModeBits[1]);
            bitArray.Set(6, startModeBits[0]);
            bitArray.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            bitArray.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);

            b.Add(BitMisc.FromReverseBitArray(bitArray));

            return b;
        }

        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray buffer = new ByteArray();

            // These removals change Ajuste.Datalogger.FTManagerChannels itself. The four listed
            // channel IDs are gone from the settings after the call, not only from the buffer.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == MeasureTypeEnum.IgnCutIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == MeasureTypeEnum.DigitalChannel3Index);

            // Trims the list to the channel capacity. RemoveRange starts at the capacity and
            // removes Count - capacity items. For example, capacity 10 and 13 channels: removal
            // starts at index 10 and takes 3, leaving the first 10 entries before the count is
            // written.
            if (Ajuste.Datalogger.FTManagerChannels.Count > FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1) Ajuste.Datalogger.FTManagerChannels.RemoveRange(FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, Ajuste.Datalogger.FTManagerChannels.Count - FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);
            
            // The count is taken after removal and trimming, so it equals the number of entries
            // the loop below writes.
            buffer.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));

            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig config = Ajuste.Datalogger.FTManagerChannels[i];
                buffer.Add(Convert.ToUInt16(config.ChannelID));

                // Six display flags fill positions 0-5 of one byte; positions 6-7 stay zero.
                BitArray bitArray = new BitArray(8, false);
                bitArray.Set(0, config.Enable);
                bitArray.Set(1, config.Visible);
                bitArray.Set(2, config.FixScale);
                bitArray.Set(3, config.MinAuto);
                bitArray.Set(4, config.MaxAuto);
                bitArray.Set(5, config.TimeBased);

                buffer.Add(BitMisc.FromReverseBitArray(bitArray));
                buffer.Add(Convert.ToByte(config.ColorR));
                buffer.Add(Convert.ToByte(config.ColorG));
                buffer.Add(Convert.ToByte(config.ColorB));
                buffer.Add(Convert.ToByte(config.Smooth));
                buffer.Add(Convert.ToByte(config.Group));
                buffer.Add(Convert.ToByte(config.Order));

                // Min and max are divided by the value GetMeasureValue returns for an input of 1
                // for this channel, then stored as Int16.
                double pu = MeasureValueUtils.GetMeasureValue(config.ChannelID, 1, Ajuste, VERSION);

                // If pu is 0, a nonzero limit becomes positive or negative infinity and is clamped
                // below, while 0 / 0 gives NaN and is set to 0.
                double min = config.MinValue / pu;
                double max = config.MaxValue / pu;

                if (double.IsNaN(min)) min = 0;
                if (double.IsNaN(max)) max = 0;
                // Clamping keeps Convert.ToInt16 from throwing. With pu 0.1, a MaxValue of 4000
                // gives 40000, which is written as 32767.
                if (min < Int16.MinValue) min = Int16.MinValue;
                if (min > Int16.MaxValue) min = Int16.MaxValue;
                if (max < Int16.MinValue) max = Int16.MinValue;
                if (max > Int16.MaxValue) max = Int16.MaxValue;

                buffer.Add(Convert.ToInt16(min));
                buffer.Add(Convert.ToInt16(max));
            }

            //Resize Config Buffer to Max size in FTManager
            ByteArray buf = new ByteArray(new byte[FTManager_Bll.FTAdjust.Datalogger.DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);
            for (int i = 0; i < buffer.Count; i++)
            {
                if (i < buf.Count) buf[i] = buffer[i];
            }

            return buf;
        }

        //Create Leds Buffer to write in FTManager
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray b = new ByteArray();
            // The flags word comes first, then day and night brightness, then the four side LED
            // blocks in order 1 to 4.
            b.Add(this.LedsFlags_GetBuffer());
            b.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            b.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            b.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            b.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            b.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            b.Add(this.LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return b;
        }

        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray b = new ByteArray();
            // A 32-bit word in which only positions 0-4 are used: the bar enable, then two two-bit
            // modes.
            BitArray bitArray = new BitArray(32, false);
            bitArray.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // Each mode contributes its low two bits, high bit first, so LedBarRPM_Mode 1 sets
            // position 2 and clears 1. Convert.ToByte throws for values outside 0-255.
            BitArray ledBarRPMModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bitArray.Set(1, ledBarRPMModeBits[1]);
            bitArray.Set(2, ledBarRPMModeBits[0]);
            BitArray ledBarRPMAlertModeBits = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bitArray.Set(3, ledBarRPMAlertModeBits[1]);
            bitArray.Set(4, ledBarRPMAlertModeBits[0]);

            b.Add(BitMisc.FromReverseBitArray(bitArray));

            return b;
        }

        private ByteArray LedsSideConfig_GetBuffer(FTManager_Bll.FTAdjust.Leds.LedsSide ledSideConfig)
        {
            ByteArray b = new ByteArray();
            // Each side block is color, then its flags, then three conditions in order, and the
            // four side blocks share this layout one after another.
            b.Add(Convert.ToInt16(ledSideConfig.Color));
            b.Add(this.LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            b.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            b.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            b.Add(this.LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return b;
        }
    }
}
