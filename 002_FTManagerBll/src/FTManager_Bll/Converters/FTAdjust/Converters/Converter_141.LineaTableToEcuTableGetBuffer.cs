/*
 * Serializes the adjustment settings held in Ajuste into byte buffers: a sensor's linear table,
 * interface and dash layout, CAN, sensor, datalogger, LED and security settings, plus a table
 * overload that forwards its sizes. Most sections have a top-level GetBuffer method that appends
 * the sub-buffers built by helper methods in a fixed order, so the order of Add calls is the byte
 * layout and moving one shifts every later field. Boolean options are packed into BitArray flag
 * words, and multi-bit enum values are spread over neighbouring bits, highest bit first. Lists are
 * padded or cut to fixed capacities. DataloggerFTManagerSettingsGetBuffer also edits Ajuste's
 * channel list while it serializes it.
 */
using System;
using System.Collections;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_141 : IConverter
    {
        #region Properties
        #endregion
        #region Methods
        #region LineaTable
        /// <summary>
        /// Builds the linear table of one input sensor as two blocks: first every tension as
        /// ushort, then every value as short, not interleaved as pairs.
        /// </summary>
        private ByteArray LineaTable_GetBuffer(InSensor inSensor)
        {
            ByteArray byteArray = new ByteArray();
            // If a tension has a fraction, Convert rounds it to the nearest integer, ties to even.
            // A value outside the ushort range, negatives included, makes Convert throw
            // OverflowException.
            ushort[] arr = inSensor.LineaTable.Tabela.Select(v => Convert.ToUInt16(v.Tension)).ToArray();
            short[] arr2 = inSensor.LineaTable.Tabela.Select(v => Convert.ToInt16(v.Value)).ToArray();


            // Array.Resize forces both blocks to IN_SENSOR_SIZE entries. A table of 3 points
            // leaves the remaining slots as zero, and points beyond the size are dropped. Both
            // arrays are resized to the same length, so each block keeps a fixed offset.
            Array.Resize(ref arr, InSensorLineaTable.IN_SENSOR_SIZE);
            Array.Resize(ref arr2, InSensorLineaTable.IN_SENSOR_SIZE);

            // The tension block must be added before the value block. Swapping these two lines
            // swaps the meaning of the two halves.
            byteArray.Add(arr);
            byteArray.Add(arr2);

            return byteArray;
        }
        #endregion
        #region Interface
        /// <summary>
        /// Extract Interface settings and organize them in a byte array
        /// </summary>
        /// <returns>Array of bytes</returns>
        private ByteArray InterfaceGetBuffer()
        {
            // The flag word comes first, then the scalar settings, each as a 16-bit signed value,
            // in the order below. Reordering any Add moves every field after it.
            ByteArray byteArray = new ByteArray();

            byteArray.Add(InterfaceFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Interface));
            byteArray.Add(Convert.ToInt16(Ajuste.Interface.BuzzerVolume_Alertas));
            byteArray.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Day));
            byteArray.Add(Convert.ToInt16(Ajuste.Interface.BackLight_Night));
            byteArray.Add(Convert.ToInt16(Ajuste.Interface.UnitPress));
            byteArray.Add(Convert.ToInt16(Ajuste.Interface.UnitTemp));
            byteArray.Add(Convert.ToInt16(Ajuste.Interface.UnitLambda));
            byteArray.Add(Convert.ToInt16(Ajuste.Interface.UnitSpeed));
            byteArray.Add(Convert.ToInt16(Ajuste.Interface.StartScreen));
            byteArray.Add(Convert.ToInt16(Ajuste.Interface.DashRPM_BarLimit));
            // Each main dash item is appended with the same record layout as the secondary dashes.
            // The item count itself is not written here; Dash_Qtty is written separately at the
            // end.
            for (int i = 0; i < Ajuste.Interface.DashItems.Length; i++)
                byteArray.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems[i]));

            byteArray.Add(Convert.ToInt16(Ajuste.Interface.DemoTime));
            // FuelFlowUnit is written through Strings.ToFixedArrayBytes with a size of 4, not as a
            // variable-length string.
            byteArray.Add(Strings.ToFixedArrayBytes(Ajuste.Interface.FuelFlowUnit, 4));
            // Dash_Qtty is the last field of the interface block and is taken from the setting,
            // not from DashItems.Length.
            byteArray.Add(Convert.ToInt16(Ajuste.Interface.Dash_Qtty));

            return byteArray;
        }

        /// <summary>
        /// Extract Interface settings flags and organize them in a byte array
        /// </summary>
        /// <returns>Array of bytes</returns>
        private ByteArray InterfaceFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            // A 32-bit flag word. Bits 2, 3 and 14 to 31 are never set and stay false.
            var bits = new BitArray(32, false);

            // BitArray built from an int puts the least significant bit at index 0. Copying index
            // 1 to bit 0 and index 0 to bit 1 therefore writes the two-bit mode highest bit first.
            // Example: BuzzerMode 2 (binary 10) sets bit 0 and clears bit 1. Any higher bits of
            // the mode are dropped.
            var buzzerModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BuzzerMode) });
            bits.Set(0, buzzerModeBits[1]);
            bits.Set(1, buzzerModeBits[0]);
            bits.Set(4, Ajuste.Interface.InterfaceFlags.WizardExec);
            bits.Set(5, Ajuste.Interface.InterfaceFlags.TpsCalExec);
            bits.Set(6, Ajuste.Interface.InterfaceFlags.Demo_EN);
            bits.Set(7, Ajuste.Interface.InterfaceFlags.FuelType_Undefined);
            bits.Set(8, Ajuste.Interface.InterfaceFlags.InjFlow_Undefined);
            // Same idea with three bits: mode bits 2, 1 and 0 go to flag bits 9, 10 and 11.
            // Example: BackLightMode 1 sets only bit 11, and BackLightMode 4 sets only bit 9.
            var ledsModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Interface.InterfaceFlags.BackLightMode) });
            bits.Set(9, ledsModeBits[2]);
            bits.Set(10, ledsModeBits[1]);
            bits.Set(11, ledsModeBits[0]);
            //Day/Night Mode change switch inverted.
            bits.Set(12, Ajuste.Interface.InterfaceFlags.DayNight_Switch_Inv);
            //Dash Mode Change switch inverted.
            bits.Set(13, Ajuste.Interface.InterfaceFlags.DashBtn_Switch_Inv);

            // The finished word is turned into bytes by BitMisc.FromReverseBitArray, as are the
            // other flag words in this class except the data ID and security item bit sets.
            var bytes = BitMisc.FromReverseBitArray(bits);
            byteArray.Add(bytes);

            return byteArray;
        }

        /// <summary>
        /// Convert a interface Dash Item into a byte array
        /// </summary>
        /// <param name="interfaceDashItem">Dash item configuration</param>
        /// <returns>Array of bytes</returns>
        private ByteArray DashItem_GetBuffer(InterfaceDashItem interfaceDashItem)
        {
            // One dash item record is eleven 16-bit fields in this fixed order. Row, column,
            // limits, alarm bounds and caution are signed; type, item and alarm type are unsigned.
            ByteArray retDashItemBuffer = new ByteArray();

            retDashItemBuffer.Add(Convert.ToInt16(interfaceDashItem.Row));
            retDashItemBuffer.Add(Convert.ToInt16(interfaceDashItem.Column));
            retDashItemBuffer.Add(Convert.ToUInt16(interfaceDashItem.ComponentType));
            retDashItemBuffer.Add(Convert.ToUInt16(interfaceDashItem.DashItem));
            //Dash Item Measure Value, Ram variable only
            retDashItemBuffer.Add(Convert.ToUInt16(0));
            retDashItemBuffer.Add(Convert.ToInt16(interfaceDashItem.ExibMin));
            retDashItemBuffer.Add(Convert.ToInt16(interfaceDashItem.ExibMax));
            // AlarmType is cast to int before Convert, so the enum's numeric value is written. A
            // negative value would make ToUInt16 throw OverflowException.
            retDashItemBuffer.Add(Convert.ToUInt16((int)interfaceDashItem.AlarmType));
            retDashItemBuffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMin));
            retDashItemBuffer.Add(Convert.ToInt16(interfaceDashItem.AlarmMax));
            retDashItemBuffer.Add(Convert.ToInt16(interfaceDashItem.CautionValue));

            return retDashItemBuffer;
        }

        /// <summary>
        /// Convert the second dash items into a byte array
        /// </summary>
        /// <returns>Array of bytes</returns>
        private ByteArray DashSecondary_1_GetBuffer()
        {
            // Concatenates the records of DashItems_Secondary_1 in array order. An empty array
            // gives an empty buffer. Exceptions from DashItem_GetBuffer, such as Convert
            // overflows, propagate to the caller.
            ByteArray buffer = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_1.Length; i++)
                {
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_1[i]));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }

        /// <summary>
        /// Convert the third dash items into a byte array
        /// </summary>
        /// <returns>Array of bytes</returns>
        private ByteArray DashSecondary_2_GetBuffer()
        {
            // Concatenates the records of DashItems_Secondary_2 with the same per-item layout. An
            // empty array gives an empty buffer.
            ByteArray buffer = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_2.Length; i++)
                {
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_2[i]));
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }

            return buffer;
        }
        /// <summary>
        /// Convert the last dash items into a byte array
        /// </summary>
        /// <returns>Array of bytes</returns>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            // Concatenates the records of DashItems_Secondary_3 with the same per-item layout. An
            // empty array gives an empty buffer.
            ByteArray buffer = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                {
                    buffer.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return buffer;
        }




        #endregion
        #region Can settings
        /// <summary>
        /// Extract Can settings and organize them in a byte array
        /// </summary>
        /// <returns>Array of bytes</returns>
        private ByteArray CanSettingsGetBuffer()
        {
            // The CAN block layout is: 16-bit CAN flags, 16-bit alarm flags, the packed data ID
            // enable bits, then the eight channels of EGT A followed by the eight of EGT B.
            ByteArray byteArray = new ByteArray();

            byteArray.Add(CanFlags_GetBuffer());
            byteArray.Add(CanAlarmFlags_GetBuffer());
            byteArray.Add(CanDataID_EN_GetBuffer());
            byteArray.Add(CanEgt_A_Channels_GetBuffer());
            byteArray.Add(CanEgt_B_Channels_GetBuffer());

            return byteArray;
        }

        /// <summary>
        /// Extract Can flags settings and organize them in a byte array
        /// </summary>
        /// <returns>Array of bytes</returns>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            // A 16-bit word holding two mirrored groups. CAN B uses bits 3 to 7 and CAN A uses
            // bits 11 to 15; bits 0 to 2 and 8 to 10 are always zero.
            var bits = new BitArray(16, false);

            //reserved
            bits.Set(0, false);            
            bits.Set(1, false);
            bits.Set(2, false);

            bits.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bits.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            // The three-bit CAN B mode is written highest bit first into bits 5 to 7. Example:
            // CAN_B_Mode 4 (binary 100) sets bit 5 only, and mode 1 sets bit 7 only.
            var canBModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            bits.Set(5, canBModeBits[2]);
            bits.Set(6, canBModeBits[1]);
            bits.Set(7, canBModeBits[0]);

            //reserved
            bits.Set(8, false);

            bits.Set(9, false);
            bits.Set(10, false);

            bits.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bits.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            // CAN A uses the same three-bit order in bits 13 to 15. Example: mode 6 (binary 110)
            // sets bits 13 and 14 and clears bit 15.
            var canAModeBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bits.Set(13, canAModeBits[2]);
            bits.Set(14, canAModeBits[1]);
            bits.Set(15, canAModeBits[0]);

            byteArray.Add(BitMisc.FromReverseBitArray(bits));

            return byteArray;
        }

        /// <summary>
        /// Buffer to the CAN Data Id EN flags
        /// </summary>
        /// <returns>Buffer</returns>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            // Packs one bit per data ID. Index i of CanDataID_EN becomes bit i, and CanDataID_EN
            // must have at least CANDATAID_EN_SIZE entries or the loop fails on indexing.
            var bits = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bits[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // BitArray.CopyTo into a byte array puts bit 0 in the least significant bit of byte 0,
            // with eight bits per byte. The byte count is CANDATAID_EN_SIZE / 8; if the size were
            // not a multiple of 8, the array would be too small and CopyTo would throw
            // ArgumentException. This path does not go through FromReverseBitArray.
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bits.CopyTo(bytes, 0);

            byteArray.Add(bytes);

            return byteArray;
        }

        /// <summary>
        /// Extract CAN_A Channels and organize them in a byte array
        /// </summary>
        /// <returns>Array of bytes</returns>
        private ByteArray CanEgt_A_Channels_GetBuffer()
        {
            // Writes the eight EGT channel settings of CAN A in order 1 to 8, each as an unsigned
            // 16-bit value. A negative channel value makes Convert throw OverflowException.
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return byteArray;
        }

        /// <summary>
        /// Extract CAN_B Channels and organize them in a byte array
        /// </summary>
        /// <returns>Array of bytes</returns>
        private ByteArray CanEgt_B_Channels_GetBuffer()
        {
            // Same layout for CAN B. It is written directly after the CAN A block, so the two
            // together span sixteen 16-bit fields.
            ByteArray byteArray = new ByteArray();

            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return byteArray;
        }

        /// <summary>
        /// extracts can flags which sensor should be sent via broadcast
        /// </summary>
        /// <returns></returns>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            // A 16-bit word where bits 0 to 4 hold one alarm enable each, in the order below. Bits
            // 5 to 15 are always zero.
            ByteArray retSensorLambdaFlagsBuffer = new ByteArray();

            var bits = new BitArray(16, false);

            bits.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bits.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bits.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bits.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bits.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);


            var bytes = BitMisc.FromReverseBitArray(bits);
            retSensorLambdaFlagsBuffer.Add(bytes);

            return retSensorLambdaFlagsBuffer;
        }
        #endregion
        #region Sensors Settings
        /// <summary>
        /// Extract Can Sensor settings and organize them in a byte array
        /// </summary>
        /// <returns>Array of bytes</returns>
        private ByteArray SensorsSettingsGetBuffer()
        {
            // The sensors block is the lambda flag word followed by the EGT flag word, each 16
            // bits wide.
            ByteArray byteArray = new ByteArray();

            byteArray.Add(SensorLambdaFlags_GetBuffer());
            byteArray.Add(SensorEgtFlags_GetBuffer());

            return byteArray;
        }

        /// <summary>
        /// extracts sensor lambda flags which cylinders should be enabled
        /// </summary>
        /// <returns></returns>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray retSensorLambdaFlagsBuffer = new ByteArray();

            // Only bits 0 to 2 are used, for cylinder, side and exhaust sensors; the remaining
            // bits stay false.
            var bits = new BitArray(16, false);

            bits.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);


            retSensorLambdaFlagsBuffer.Add(BitMisc.FromReverseBitArray(bits));

            return retSensorLambdaFlagsBuffer;
        }

        /// <summary>
        /// extracts sensor EGT flags which cylinders should be enabled
        /// </summary>
        /// <returns></returns>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray retSensorLambdaFlagsBuffer = new ByteArray();

            // Same three-bit layout as the lambda flags, in its own 16-bit word.
            var bits = new BitArray(16, false);

            bits.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);


            var bytes = BitMisc.FromReverseBitArray(bits);
            retSensorLambdaFlagsBuffer.Add(bytes);

            return retSensorLambdaFlagsBuffer;
        }
        #endregion
        #region Datalogger
        /// <summary>
        /// Extract Datalogger settings and organize them in a byte array
        /// </summary>
        /// <returns>Array of bytes</returns>
        private ByteArray DataloggerGetBuffer()
        {
            // Layout: flag word, start RPM, sample rate, start speed, finish timeout, a zero
            // field, channel count, then exactly DATALOGGER_CHANNELS_CAPACITY_128 pairs of channel
            // ID and clock divider when the list fits.
            ByteArray byteArray = new ByteArray();

            byteArray.Add(DataloggerFlags_GetBuffer());
            byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is stored in hundredths. Example: TimeOut_Finish 1.5 gives 1.5 / 0.01 of
            // about 150. Convert.ToUInt16 rounds to the nearest integer, which absorbs tiny
            // floating point errors such as 149.9999.
            byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            byteArray.Add(Convert.ToUInt16(0));
            // ChannelCount is written as stored. It is not recomputed from Channels.Count, which
            // drives the loops below.
            byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Pads the channel table with the default ID and divider of a new
            // DataloggerChannelItem up to the capacity. When Channels.Count is already at or over
            // the capacity, this loop runs zero times and every channel from the loop above stays
            // in the buffer.
            for (int i = 0; i < (DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_128 - Ajuste.Datalogger.Channels.Count); i++)
            {
                byteArray.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                byteArray.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return byteArray;
        }

        /// <summary>
        /// Extract Datalogger flags settings and organize them in a byte array
        /// </summary>
        /// <returns>Array of bytes</returns>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            // 16-bit word. Bits 0 to 7 are used as set below; bits 8 to 15 stay false.
            var bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bits.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bits.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bits.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Bit 4 is set only when the reference is Speed. Every other reference value clears
            // it.
            bits.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            // The two-bit start mode is written highest bit first. Example: StartMode 1 (binary
            // 01) sets bit 6 only, and StartMode 2 sets bit 5 only.
            var startModesBits = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bits.Set(5, startModesBits[1]);
            bits.Set(6, startModesBits[0]);
            bits.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);

            var bytes = BitMisc.FromReverseBitArray(bits);
            byteArray.Add(bytes);

            return byteArray;
        }

        /// <summary>
        /// Extract time based channel settings and organize them in a byte array
        /// </summary>
        /// <returns>Array of bytes.</returns>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray retBuffer = new ByteArray();

            // These four channel IDs are removed from Ajuste's own list, not from a copy, so the
            // removal outlasts this call and later readers of FTManagerChannels see the shorter
            // list.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);

            // Channels beyond FTMANAGER_SETTINGS_CAPACITY_V1 are dropped from the list itself,
            // keeping the first ones in list order.
            if (Ajuste.Datalogger.FTManagerChannels.Count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1)
                Ajuste.Datalogger.FTManagerChannels.RemoveRange(DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1, Ajuste.Datalogger.FTManagerChannels.Count - DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V1);

            // The count is written after filtering and trimming, so it matches the number of
            // records that follow.
            retBuffer.Add(Convert.ToUInt16(Ajuste.Datalogger.FTManagerChannels.Count));

            for (int i = 0; i < Ajuste.Datalogger.FTManagerChannels.Count; i++)
            {
                FTManagerChannelConfig channelItem = Ajuste.Datalogger.FTManagerChannels[i];

                retBuffer.Add(Convert.ToUInt16(channelItem.ChannelID));
                
                // Per-channel flag byte: bits 0 to 5 hold enable, visible, fixed scale, auto min,
                // auto max and time based; bits 6 and 7 stay false.
                var bitsFlags = new BitArray(8, false);
                bitsFlags.Set(0, channelItem.Enable);
                bitsFlags.Set(1, channelItem.Visible);
                bitsFlags.Set(2, channelItem.FixScale);
                bitsFlags.Set(3, channelItem.MinAuto);
                bitsFlags.Set(4, channelItem.MaxAuto);
                bitsFlags.Set(5, channelItem.TimeBased);

                retBuffer.Add(BitMisc.FromReverseBitArray(bitsFlags));

                // Color, smooth, group and order are one byte each. A value above 255 or below 0
                // makes Convert.ToByte throw OverflowException.
                retBuffer.Add(Convert.ToByte(channelItem.ColorR));
                retBuffer.Add(Convert.ToByte(channelItem.ColorG));
                retBuffer.Add(Convert.ToByte(channelItem.ColorB));
                retBuffer.Add(Convert.ToByte(channelItem.Smooth));
                retBuffer.Add(Convert.ToByte(channelItem.Group));
                retBuffer.Add(Convert.ToByte(channelItem.Order));

                // The factor is the measure value that a raw value of 1 maps to for this channel.
                // Dividing the display limits by it turns them back into raw units. Example:
                // factor 0.1 and MinValue 25 give 250.
                var nConvertionFactor = MeasureValueUtils.GetMeasureValue(channelItem.ChannelID, 1, Ajuste, VERSION);

                var minValue = channelItem.MinValue / nConvertionFactor;
                var maxValue = channelItem.MaxValue / nConvertionFactor;

                // NaN, for example 0 divided by a zero factor, is written as 0.
                if (double.IsNaN(minValue))
                    minValue = 0;
                if (double.IsNaN(maxValue))
                    maxValue = 0;
                // Clamps to the short range before Convert.ToInt16, which would otherwise throw
                // OverflowException. A non-zero limit divided by a zero factor gives an infinity,
                // and these checks turn it into short.MinValue or short.MaxValue.
                if (minValue < short.MinValue)
                    minValue = short.MinValue;

                if (minValue > short.MaxValue)
                    minValue = short.MaxValue;

                if (maxValue < short.MinValue)
                    maxValue = short.MinValue;

                if (maxValue > short.MaxValue)
                    maxValue = short.MaxValue;

                retBuffer.Add(Convert.ToInt16(minValue));
                retBuffer.Add(Convert.ToInt16(maxValue));
            }

            // The result always has FTMANAGER_SETTINGS_BUFFER_SIZE_V1 bytes. It starts
            // zero-filled, so a shorter record is padded with zeros and bytes past the end are
            // dropped.
            var fillLength = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_V1]);
            for (int i = 0; i < retBuffer.Count; i++)
            {
                if (i < fillLength.Count)
                    fillLength[i] = retBuffer[i];
            }

            return fillLength;
        }
        #endregion
        #region LedsConfig
        /// <summary>
        /// Extract Leds settings and organize them in a byte array
        /// </summary>
        /// <returns>Array of bytes</returns>
        private ByteArray LedsConfigGetBuffer()
        {
            // LED block: the 32-bit flag word, day and night brightness as 16-bit values, then the
            // four side LED records in order 1 to 4.
            ByteArray byteArray = new ByteArray();

            byteArray.Add(LedsFlags_GetBuffer());
            byteArray.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            byteArray.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            byteArray.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            byteArray.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            byteArray.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            byteArray.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return byteArray;
        }

        /// <summary>
        /// Extract Leds flags settings and organize them in a byte array
        /// </summary>
        /// <returns>Array of bytes</returns>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();

            // 32-bit word. Bit 0 is the RPM bar enable, bits 1 and 2 the bar mode, bits 3 and 4
            // the alert mode; bits 5 to 31 stay false.
            var bits = new BitArray(32, false);

            bits.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // BitArray built from a byte array also puts the least significant bit at index 0, so
            // the two-bit mode is written highest bit first. Example: mode 2 sets bit 1 only.
            // Convert.ToByte throws OverflowException above 255 or below 0.
            var barModeBits = new BitArray(new[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bits.Set(1, barModeBits[1]);
            bits.Set(2, barModeBits[0]);
            var barAlertModeBits = new BitArray(new[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bits.Set(3, barAlertModeBits[1]);
            bits.Set(4, barAlertModeBits[0]);

            var bytes = BitMisc.FromReverseBitArray(bits);
            byteArray.Add(bytes);

            return byteArray;
        }

        /// <summary>
        /// Convert a leds side into a byte array
        /// </summary>
        /// <param name="ledSideConfig">Leds side</param>
        /// <returns>Array of bytes</returns>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            // One side LED record: color, 16-bit flags, then three condition records in order.
            // Every side record has the same size, so the four sides sit at fixed offsets.
            ByteArray retBuffer = new ByteArray();

            retBuffer.Add(Convert.ToInt16(ledSideConfig.Color));
            retBuffer.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            retBuffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            retBuffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            retBuffer.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));
            return retBuffer;
        }

        /// <summary>
        /// Convert leds flags into a byte array
        /// </summary>
        /// <param name="ledSideFlags">Leds flags Config</param>
        /// <returns>Array of bytes</returns>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray byteArray = new ByteArray();

            var bits = new BitArray(16, false);

            // The two-bit color mode goes to bits 0 and 1, highest bit first, and bit 2 is the
            // enable. Example: ColorMode 1 sets bit 1 only.
            var modeBits = new BitArray(new[] { Convert.ToByte(ledSideFlags.ColorMode) });
            bits.Set(0, modeBits[1]);
            bits.Set(1, modeBits[0]);
            bits.Set(2, ledSideFlags.Enabled);

            var bytes = BitMisc.FromReverseBitArray(bits);
            byteArray.Add(bytes);

            return byteArray;
        }

        /// <summary>
        /// Convert a leds condition into a byte array
        /// </summary>
        /// <param name="ledCondition">Leds Condition</param>
        /// <returns>Array of bytes</returns>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            // Five 16-bit fields: operation, activation and dash item unsigned, then the lower and
            // upper values signed.
            ByteArray retBuffer = new ByteArray();

            retBuffer.Add(Convert.ToUInt16(ledCondition.Operation));
            retBuffer.Add(Convert.ToUInt16(ledCondition.Activation));
            retBuffer.Add(Convert.ToUInt16(ledCondition.DashItem));
            retBuffer.Add(Convert.ToInt16(ledCondition.ValueInf));
            retBuffer.Add(Convert.ToInt16(ledCondition.ValueSup));
            return retBuffer;
        }


        #endregion
        #region Security
        private ByteArray SecurityConfigGetBuffer()
        {
            // Security block: the 32-bit flag word, the fixed-length tuner password, then the
            // packed tuner item lock bits.
            ByteArray retBuffer = new ByteArray();

            retBuffer.Add(SecurityFlags_GetBuffer());
            retBuffer.Add(Security_Tuner_Password_GetBuffer());
            retBuffer.Add(Security_Tuner_Items_GetBuffer());
            return retBuffer;
        }

        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray retBuffer = new ByteArray();

            // Only bits 0 and 1 are used, for the serial number lock and the tuner enable; bits 2
            // to 31 stay false.
            var bits = new BitArray(32, false);

            bits.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bits.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            retBuffer.Add(BitMisc.FromReverseBitArray(bits));

            return retBuffer;
        }

        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray retBuffer = new ByteArray();

            // A null or empty stored password skips AES256.Decrypt and leaves an empty string, so
            // every slot below becomes zero.
            var decryptedPassword = "";
            if (!string.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                decryptedPassword = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            // Always writes PASSWORD_MAX_SIZE slots. Each holds one character of the decrypted
            // password; once the password runs out, the rest are zero. A longer password is cut at
            // the maximum size.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (decryptedPassword.Length > i)
                    retBuffer.Add(decryptedPassword[i]);
                else
                    retBuffer.Add((byte)0);
            }

            return retBuffer;
        }

        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray bytes = new ByteArray();
            //Lock all for not Defined
            BitArray bits = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);
            for (int i = 0; i < bits.Count; i++)
            {
                // A defined index with a matching entry in Lista takes that entry's Locked value.
                // Example: with entry 3 unlocked and bits 0 to 7 otherwise locked, byte 0 becomes
                // binary 11110111, which is 0xF7.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum menu = (SecurityItemMenu.SecurityItemEnum)i;
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x =>
                        x.SecurityItem == menu) != null)
                    {
                        bits.Set(
                            i,
                            Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu).Locked
                            );
                    }
                }
            }

            // CopyTo packs bit 0 into the least significant bit of byte 0. The byte count is
            // ITEMS_MAX_SIZE / 8, so that size must be a multiple of 8 or CopyTo throws
            // ArgumentException.
            byte[] arrbits = new byte[bits.Count / 8];
            bits.CopyTo(arrbits, 0);

            bytes.Add(arrbits);

            return bytes;
        }

        #endregion
        #region EcuTable

        /// <summary>
        /// Converts table into byte array
        /// </summary>
        /// <param name="ecuTable"> The table object</param>
        /// <param name="name"> The table name </param>
        /// <param name="rowType"> The row variables type </param>
        /// <param name="colType"> The columns variables type</param>
        /// <param name="valType"> The values variables type </param>
        /// <returns>Byte array</returns>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name, EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            // Forwards to the sized overload, passing the row and column counts each plus one.
            // Example: a table with 16 rows and 12 columns passes 17 and 13.
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType,
                ecuTable.Linhas.Count + 1,
                ecuTable.Colunas.Count + 1);
        }
        #endregion
        #endregion
    }
}
