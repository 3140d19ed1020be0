/*
 * Serializes parts of the loaded setup held in Ajuste into ByteArray blocks: the third secondary
 * dash screen, CAN settings, sensor flags, datalogger settings, chart channel settings and LED
 * settings. Each top-level builder concatenates smaller builders in a fixed order, so that order
 * is the byte layout and must not change. Flag words are built by setting positions in a BitArray
 * and converting them with BitMisc.FromReverseBitArray, and multi-bit enum values are spread
 * across flag positions in reverse bit order. One builder also removes entries from the shared
 * Ajuste.Datalogger.FTManagerChannels list, and that removal stays in place after it returns.
 */
#region

using System;
using System.Collections;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.Util;
using IOSensors = FTManager_Bll.FTAdjust.IOSensors;

#endregion

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_170 : IConverter
    {
        /// <summary>
        /// Appends the buffer of each item in Ajuste.Interface.DashItems_Secondary_3 in array
        /// order, so the block is the items' buffers back to back; an empty array yields an empty
        /// buffer.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            var ret = new ByteArray();

            // Any exception from an item propagates to the caller and no partial buffer is
            // returned.
            try
            {
                for (var index = 0; index < Ajuste.Interface.DashItems_Secondary_3.Length; index++)
                    ret.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[index]));
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ret;
        }

        /// <summary>
        /// Concatenates the CAN sub-blocks in a fixed sequence. The vehicle value sits as one
        /// 16-bit word between the GMLan bits and the 4-channel keypad, and the four-channel EGT
        /// groups follow the keypads, so new fields must go where the reader expects them.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            var ret = new ByteArray();
            ret.Add(CanFlags_GetBuffer());
            ret.Add(CanAlarmFlags_GetBuffer());
            ret.Add(CanDataID_EN_GetBuffer());
            ret.Add(CanEgt8_A_Channels_GetBuffer());
            ret.Add(CanEgt8_B_Channels_GetBuffer());
            ret.Add(CanKeyPad_8_Channels_GetBuffer());
            ret.Add(CanGMLan_EN_GetBuffer());
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            ret.Add(CanKeyPad_4_Channels_GetBuffer());
            ret.Add(CanKeyPad_5_Channels_GetBuffer());
            ret.Add(CanKeyPad_8M_Channels_GetBuffer());
            ret.Add(CanEgt4_A_Channels_GetBuffer());
            ret.Add(CanEgt4_B_Channels_GetBuffer());
            ret.Add(CanEgt4_C_Channels_GetBuffer());
            ret.Add(CanEgt4_D_Channels_GetBuffer());

            return ret;
        }

        /// <summary>
        /// Packs the CAN flags into one 16-bit word: positions 2 to 7 hold bus B, positions 10 to
        /// 15 hold bus A, and positions 0, 1, 8 and 9 are always zero.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            var ret = new ByteArray();

            var bitArray = new BitArray(16);
            bitArray.Set(0, false);
            bitArray.Set(1, false);
            bitArray.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            bitArray.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bitArray.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            // BitArray built from an int array exposes the value least significant bit first, so
            // c2[0] is the mode's lowest bit. Only the low three bits are kept; a mode of 9 would
            // be written as 1.
            var c2 = new BitArray(new int[] {Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode)});
            // The mode bits are stored reversed: for mode 5 (binary 101) positions 5, 6 and 7
            // become 1, 0, 1, and for mode 1 only position 7 is set.
            bitArray.Set(5, c2[2]);
            bitArray.Set(6, c2[1]);
            bitArray.Set(7, c2[0]);
            bitArray.Set(8, false);
            bitArray.Set(9, false);
            bitArray.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            bitArray.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bitArray.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            // Same three-bit reversed layout as bus B, placed at positions 13 to 15.
            var c3 = new BitArray(new int[] {Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode)});
            bitArray.Set(13, c3[2]);
            bitArray.Set(14, c3[1]);
            bitArray.Set(15, c3[0]);
            var bytes = BitMisc.FromReverseBitArray(bitArray);
            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Produces one bit per CAN data ID, CANDATAID_EN_SIZE bits packed into CANDATAID_EN_SIZE /
        /// 8 bytes.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            var ret = new ByteArray();

            var bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE);
            for (var index = 0; index < CanSettings.CANDATAID_EN_SIZE; index++)
            {
                // Reads exactly CANDATAID_EN_SIZE entries, so the source collection must have at
                // least that many.
                bitArray[index] = Ajuste.CanConfig.CanDataID_EN[index];
            }

            var bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            // BitArray.CopyTo into a byte array puts bit 0 in the lowest bit of the first byte, so
            // ID 9 lands in bit 1 of the second byte.
            bitArray.CopyTo(bytes, 0);
            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Same packing as the data ID enables, sized by the same CANDATAID_EN_SIZE constant, so
        /// CanGMLan_EN must have at least that many entries.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            var ret = new ByteArray();

            var bitArray = new BitArray(CanSettings.CANDATAID_EN_SIZE);
            for (var index = 0; index < CanSettings.CANDATAID_EN_SIZE; index++)
            {
                bitArray[index] = Ajuste.CanConfig.CanGMLan_EN[index];
            }

            var bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bitArray.CopyTo(bytes, 0);
            ret.Add(bytes);

            return ret;
        }


        #region CanEgt8_A_Channels

        /// <summary>
        /// Writes eight channel values as unsigned 16-bit words from CanEgt_A_Channels, channel 1
        /// first; Convert.ToUInt16 throws OverflowException for values below 0 or above 65535.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            var ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));
            
            return ret;
        }
        /// <summary>
        /// Same eight-word layout taken from CanEgt_B_Channels.
        /// </summary>
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            var ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));
            
            return ret;
        }
        /// <summary>
        /// Four unsigned 16-bit words from CanEgt4_A_Channels, channel 1 first.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            var ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));
            
            return ret;
        }
        /// <summary>
        /// Four unsigned 16-bit words from CanEgt4_B_Channels, same layout.
        /// </summary>
        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            var ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));
            
            return ret;
        }
        /// <summary>
        /// Four unsigned 16-bit words from CanEgt4_C_Channels, same layout.
        /// </summary>
        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            var ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));
            
            return ret;
        }
        /// <summary>
        /// Four unsigned 16-bit words from CanEgt4_D_Channels, same layout.
        /// </summary>
        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            var ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));
            
            return ret;
        }
        #endregion

        #region CanKeyPad_8_Channels

        /// <summary>
        /// Eight unsigned 16-bit words, one per keypad channel, in channel order.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            var ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return ret;
        }
        /// <summary>
        /// Same eight-word layout for the CanKeyPad_8M_Channels group.
        /// </summary>
        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            var ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));

            return ret;
        }
        #endregion

        #region CanKeyPad_5_Channels

        /// <summary>
        /// Five unsigned 16-bit words for the five-channel keypad, channel 1 first.
        /// </summary>
        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            var ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return ret;
        }
        #endregion

        #region CanKeyPad_4_Channels

        /// <summary>
        /// Four unsigned 16-bit words for the four-channel keypad, channel 1 first.
        /// </summary>
        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            var ret = new ByteArray();

            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            ret.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

            return ret;
        }
        #endregion

        #region CanAlarmFlags

        /// <summary>
        /// One 16-bit flag word; only positions 0 to 4 carry alarm flags and the other eleven
        /// positions are always zero.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            var ret = new ByteArray();

            var bitArray = new BitArray(16);
            bitArray.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bitArray.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bitArray.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bitArray.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bitArray.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);
            var bytes = BitMisc.FromReverseBitArray(bitArray);
            ret.Add(bytes);

            return ret;
        }
        #endregion


        /// <summary>
        /// The lambda flag word comes first and the EGT flag word second.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            var ret = new ByteArray();
            ret.Add(SensorLambdaFlags_GetBuffer());
            ret.Add(SensorEgtFlags_GetBuffer());

            return ret;
        }


        #region SensorLambdaFlags

        /// <summary>
        /// Positions 0 to 2 hold the cylinder, side and exhaust sensor flags; the rest of the
        /// 16-bit word is zero.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            var ret = new ByteArray();

            var bitArray = new BitArray(16);
            bitArray.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bitArray.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bitArray.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            var bytes = BitMisc.FromReverseBitArray(bitArray);
            ret.Add(bytes);

            return ret;
        }
        #endregion


        #region SensorEgtFlags

        /// <summary>
        /// Same three-position layout as the lambda flags, read from the EGT flag set.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            var ret = new ByteArray();

            var bitArray = new BitArray(16);
            bitArray.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bitArray.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bitArray.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            var bytes = BitMisc.FromReverseBitArray(bitArray);
            ret.Add(bytes);

            return ret;
        }
        #endregion


        #region Datalogger

        /// <summary>
        /// Layout: flag word, RPM start, sample rate, speed start, finish timeout, a zero word, the
        /// channel count, then exactly DATALOGGER_CHANNELS_CAPACITY_256 ID and clock-divider pairs
        /// whenever the list holds no more than that capacity.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            var ret = new ByteArray();

            ret.Add(DataloggerFlags_GetBuffer());
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is written in hundredths: 2.5 becomes 250. Convert.ToUInt16 rounds half
            // to even and throws on negative results or results above 65535.
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            ret.Add(Convert.ToUInt16(0));
            // The count comes from ChannelCount, which is read separately from the Channels list
            // used by the loops below.
            ret.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            // Configured channels are written first, each as its ID word followed by its
            // clock-divider word.
            for (var index = 0; index < Ajuste.Datalogger.Channels.Count; index++)
            {
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[index].ChannelID));
                ret.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[index].ChannelDivClock));
            }

            // Pads the remaining slots with the values of a freshly constructed
            // DataloggerChannelItem: with 10 channels, 246 default pairs follow. If the list
            // exceeds the capacity, the bound is negative and no padding is added.
            for (var index = 0;
                index < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count;
                index++)
            {
                ret.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                ret.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return ret;
        }

        /// <summary>
        /// Builds a 16-bit flag word using positions 0 to 9; the remaining positions are zero.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            var ret = new ByteArray();

            var bitArray = new BitArray(16);
            bitArray.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bitArray.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bitArray.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bitArray.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);

            // Position 4 is set only when the auto-start reference is Speed; any other reference
            // clears it.
            bitArray.Set(4,
                Ajuste.Datalogger.DataloggerFlags.Auto_Reference ==
                DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            // Only the two low bits of StartMode are kept, reversed: StartMode 2 (binary 10) sets
            // position 5 and clears position 6, and StartMode 1 sets only position 6.
            var c = new BitArray(new int[] {Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode)});
            bitArray.Set(5, c[1]);
            bitArray.Set(6, c[0]);

            bitArray.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            bitArray.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            bitArray.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            var bytes = BitMisc.FromReverseBitArray(bitArray);
            ret.Add(bytes);

            return ret;
        }
        #endregion

        #region DataloggerVelnoTorSettings

        /// <summary>
        /// Builds the chart channel settings into a buffer of exactly
        /// VELNOTOR_SETTINGS_BUFFER_SIZE_TOTAL bytes.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            // Channels are removed from Ajuste.Datalogger.FTManagerChannels itself rather than a
            // copy, so every later reader of that list sees the shortened list.
            var ret = new ByteArray();

            // Remove Channels not configured
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(
                x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.IgnCutIndex);
            // Each RemoveAll drops every channel whose ID equals one of the listed measure types,
            // so duplicates are removed together.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(
                x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(
                x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(
                x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(
                x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel4Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(
                x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel5Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(
                x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel6Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(
                x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel7Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(
                x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel8Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(
                x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(
                x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(
                x => x.ChannelID == IOSensors.IN.InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex);

            // Uppdate Channels Count value
            var channelCount = Ajuste.Datalogger.FTManagerChannels.Count;
            // Only the first VELNOTOR_SETTINGS_CAPACITY_V2 channels are written. The count field
            // matches the number of entries written, not the list size.
            if (channelCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                // With the capacity at 40 and 50 remaining channels, the header says 40 and only
                // the first 40 in list order are serialized.
                channelCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }

            // Add settings version
            ret.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            // The header is the settings version followed by the channel count as an unsigned
            // 16-bit word.
            ret.Add(Convert.ToUInt16(channelCount));
            for (var index = 0; index < channelCount; index++)
            {
                // Per channel: ID word, one flag byte, six single bytes, then the scaled minimum
                // and maximum as signed 16-bit words.
                var config = Ajuste.Datalogger.FTManagerChannels[index];
                ret.Add(Convert.ToUInt16(config.ChannelID));
                // Only positions 0 to 5 are used; positions 6 and 7 of the flag byte are zero.
                var flags = new BitArray(8);
                flags.Set(0, config.Enable);
                flags.Set(1, config.Visible);
                flags.Set(2, config.FixScale);
                flags.Set(3, config.MinAuto);
                flags.Set(4, config.MaxAuto);
                flags.Set(5, config.TimeBased);
                var bytes = BitMisc.FromReverseBitArray(flags);
                ret.Add(bytes);

                // Convert.ToByte throws OverflowException for any color, smoothing, group or order
                // value outside 0 to 255.
                ret.Add(Convert.ToByte(config.ColorR));
                ret.Add(Convert.ToByte(config.ColorG));
                ret.Add(Convert.ToByte(config.ColorB));
                ret.Add(Convert.ToByte(config.Smooth));
                ret.Add(Convert.ToByte(config.Group));
                ret.Add(Convert.ToByte(config.Order));

                // The factor for one unit of this channel converts user-facing limits back to raw
                // values: a minimum of 12.5 with a factor of 0.1 is written as 125.
                var measureValue = MeasureValueUtils.GetMeasureValue(config.ChannelID, 1, Ajuste, VERSION);
                var minValue = config.MinValue / measureValue;
                var maxValue = config.MaxValue / measureValue;
                // A NaN result, for example 0 divided by a factor of 0, is written as 0.
                if (double.IsNaN(minValue))
                    minValue = 0;
                if (double.IsNaN(maxValue))
                    maxValue = 0;
                // Results outside the signed 16-bit range, including infinities from a zero
                // factor, are clamped to -32768 or 32767 so the conversion below cannot overflow.
                if (minValue < short.MinValue)
                    minValue = short.MinValue;
                if (minValue > short.MaxValue)
                    minValue = short.MaxValue;
                if (maxValue < short.MinValue)
                    maxValue = short.MinValue;
                if (maxValue > short.MaxValue)
                    maxValue = short.MaxValue;

                // Convert.ToInt16 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4.
                ret.Add(Convert.ToInt16(minValue));
                ret.Add(Convert.ToInt16(maxValue));
            }

            // The result always has exactly FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes: bytes
            // beyond that size are dropped, and unused space stays zero.
            var retAux = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);
            for (var index = 0; index < ret.Count; index++)
            {
                if (index < retAux.Count)
                    retAux[index] = ret[index];
            }

            return retAux;
        }
        #endregion

        #region LedsConfig

        /// <summary>
        /// Layout: a 32-bit flag block, day and night brightness as signed 16-bit words, then the
        /// four side-LED blocks in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            var ret = new ByteArray();

            ret.Add(LedsFlags_GetBuffer());
            // Convert.ToInt16 throws OverflowException for brightness values outside -32768 to
            // 32767.
            ret.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            ret.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));
            ret.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            ret.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            ret.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            ret.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return ret;
        }


        /// <summary>
        /// Uses positions 0 to 4 of a 32-bit array; positions 5 to 31 are always zero.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            var ret = new ByteArray();

            var bitArray = new BitArray(32);
            bitArray.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);
            // BitArray built from a single byte exposes its bits least significant first; only the
            // two low bits of the mode are kept, reversed, so mode 1 sets position 2 and mode 2
            // sets position 1.
            var c2 = new BitArray(new[] {Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode)});
            bitArray.Set(1, c2[1]);
            bitArray.Set(2, c2[0]);
            // The alert mode uses the same two-bit reversed scheme at positions 3 and 4.
            var c3 = new BitArray(new[] {Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode)});
            bitArray.Set(3, c3[1]);
            bitArray.Set(4, c3[0]);

            var bytes = BitMisc.FromReverseBitArray(bitArray);
            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Each side block is its color word, its 16-bit flag word and three condition blocks,
        /// always in the order 1, 2, 3.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            var ret = new ByteArray();

            ret.Add(Convert.ToInt16(ledSideConfig.Color));
            ret.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));

            ret.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            ret.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            ret.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return ret;
        }

        /// <summary>
        /// ColorMode takes positions 0 and 1 with its bits reversed, and Enabled takes position 2;
        /// the remaining positions are zero.
        /// </summary>
        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            var ret = new ByteArray();

            var bitArray = new BitArray(16);


            var c = new BitArray(new[] {Convert.ToByte(ledSideFlags.ColorMode)});
            bitArray.Set(0, c[1]);
            bitArray.Set(1, c[0]);
            bitArray.Set(2, ledSideFlags.Enabled);

            var bytes = BitMisc.FromReverseBitArray(bitArray);
            ret.Add(bytes);

            return ret;
        }

        /// <summary>
        /// Each condition is five 16-bit words: operation, activation and dash item unsigned, then
        /// the lower and upper values signed.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            var ret = new ByteArray();

            ret.Add(Convert.ToUInt16(ledCondition.Operation));
            ret.Add(Convert.ToUInt16(ledCondition.Activation));
            ret.Add(Convert.ToUInt16(ledCondition.DashItem));
            
            // Unlike the chart limits, these values are not clamped, so a value outside the signed
            // 16-bit range makes Convert.ToInt16 throw OverflowException.
            ret.Add(Convert.ToInt16(ledCondition.ValueInf));
            ret.Add(Convert.ToInt16(ledCondition.ValueSup));

            return ret;
        }

        #endregion
    }
}
