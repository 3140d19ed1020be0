/*
 * Turns the adjustment held in Ajuste into byte blocks for Converter_169: the third secondary dash
 * item list, CAN settings, sensor flags, datalogger settings, the FTManager channel layout and LED
 * settings. Each top-level builder appends the output of smaller builders in a fixed order, so the
 * position of every field in the result is set by call order alone. Boolean options are packed
 * into BitArray words that FromReverseBitArray turns into bytes, and numbers are written as 16-bit
 * or 8-bit values through Convert. DataloggerFTManagerSettingsGetBuffer also changes shared state,
 * because it removes some channels from Ajuste.Datalogger.FTManagerChannels before writing.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Drawing;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_169 : IConverter
    {
        /// <summary>
        /// Builds one block by appending DashItem_GetBuffer for each entry of DashItems_Secondary_3
        /// in array order. An empty array gives an empty ByteArray.
        /// </summary>
        private ByteArray DashSecondary_3_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            try
            {
                for (int i = 0; i < Ajuste.Interface.DashItems_Secondary_3.Length; i++)
                {
                    byteArray.Add(DashItem_GetBuffer(Ajuste.Interface.DashItems_Secondary_3[i]));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return byteArray;
        }

        /// <summary>
        /// Joins the CAN sub-blocks into one block. The order of these calls sets the byte offsets,
        /// so inserting, removing or reordering a call shifts every later field. Note that the
        /// GMLan mask and the OEM vehicle value sit between the 8-key keypad and the 4-key keypad,
        /// not at the end.
        /// </summary>
        private ByteArray CanSettingsGetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(CanFlags_GetBuffer());
            byteArray.Add(CanAlarmFlags_GetBuffer());
            byteArray.Add(CanDataID_EN_GetBuffer());
            byteArray.Add(CanEgt8_A_Channels_GetBuffer());
            byteArray.Add(CanEgt8_B_Channels_GetBuffer());
            byteArray.Add(CanKeyPad_8_Channels_GetBuffer());
            byteArray.Add(CanGMLan_EN_GetBuffer());
            // CanOemVehicle is written as a bare 16-bit value, so Convert.ToUInt16 throws
            // OverflowException if it is negative or above 65535.
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanOemVehicle));
            byteArray.Add(CanKeyPad_4_Channels_GetBuffer());
            byteArray.Add(CanKeyPad_5_Channels_GetBuffer());
            byteArray.Add(CanKeyPad_8M_Channels_GetBuffer());
            byteArray.Add(CanEgt4_A_Channels_GetBuffer());
            byteArray.Add(CanEgt4_B_Channels_GetBuffer());
            byteArray.Add(CanEgt4_C_Channels_GetBuffer());
            byteArray.Add(CanEgt4_D_Channels_GetBuffer());
            return byteArray;
        }

        /// <summary>
        /// Packs both CAN buses into one 16-bit word: bits 2 to 7 hold bus B and bits 10 to 15 hold
        /// bus A. Bits 0, 1, 8 and 9 are always written as false.
        /// </summary>
        private ByteArray CanFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bits = new BitArray(16, defaultValue: false);
            bits.Set(0, value: false);
            bits.Set(1, value: false);
            bits.Set(2, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_Simple);
            bits.Set(3, Ajuste.CanConfig.CanFlags.CAN_B_Broadcast_EN);
            bits.Set(4, Ajuste.CanConfig.CanFlags.CAN_B_EN);
            // The mode is widened into a 32-bit BitArray, where index 0 is its least significant
            // bit. Only its three low bits are used, and anything above them is dropped.
            BitArray BCantype = new BitArray(new int[1] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_B_Mode) });
            // The three mode bits are placed in reverse order. For example, mode 1 sets only bit
            // 7, mode 4 sets only bit 5, and mode 6 sets bits 5 and 6.
            bits.Set(5, BCantype[2]);
            bits.Set(6, BCantype[1]);
            bits.Set(7, BCantype[0]);
            bits.Set(8, value: false);
            bits.Set(9, value: false);
            bits.Set(10, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_Simple);
            bits.Set(11, Ajuste.CanConfig.CanFlags.CAN_A_Broadcast_EN);
            bits.Set(12, Ajuste.CanConfig.CanFlags.CAN_A_EN);
            // Bus A mode goes through the same reversal into bits 13 to 15. For example, mode 3
            // sets bits 14 and 15.
            BitArray ACantype = new BitArray(new int[1] { Convert.ToInt16(Ajuste.CanConfig.CanFlags.CAN_A_Mode) });
            bits.Set(13, ACantype[2]);
            bits.Set(14, ACantype[1]);
            bits.Set(15, ACantype[0]);
            byte[] bytes = bits.FromReverseBitArray();

            byteArray.Add(bytes);
            return byteArray;
        }

        /// <summary>
        /// Copies the first CANDATAID_EN_SIZE entries of CanDataID_EN into a bit mask. The
        /// CanDataID_EN collection must hold at least that many entries, or the indexer fails.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bits = new BitArray(CanSettings.CANDATAID_EN_SIZE, defaultValue: false);
            for (int ID = 0; ID < CanSettings.CANDATAID_EN_SIZE; ID++)
            {
                bits[ID] = Ajuste.CanConfig.CanDataID_EN[ID];
            }
            // BitArray.CopyTo packs index 0 into the least significant bit of byte 0. The array
            // gets CANDATAID_EN_SIZE / 8 bytes, which holds every bit only when the size is a
            // multiple of 8. Otherwise CopyTo throws ArgumentException because the destination is
            // too short.
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bits.CopyTo(bytes, 0);
            byteArray.Add(bytes);
            return byteArray;
        }

        /// <summary>
        /// Builds the GMLan mask the same way as CanDataID_EN_GetBuffer and with the same
        /// CANDATAID_EN_SIZE length, so both masks have equal size in the CAN block. CanGMLan_EN
        /// must hold at least that many entries.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bits = new BitArray(CanSettings.CANDATAID_EN_SIZE, defaultValue: false);
            for (int ID = 0; ID < CanSettings.CANDATAID_EN_SIZE; ID++)
            {
                bits[ID] = Ajuste.CanConfig.CanGMLan_EN[ID];
            }
            byte[] bytes = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bits.CopyTo(bytes, 0);
            byteArray.Add(bytes);
            return byteArray;
        }

        /// <summary>
        /// Writes eight 16-bit channel values for EGT group A, in order from Channel_1 to
        /// Channel_8. Each value must fit 0 to 65535, or Convert.ToUInt16 throws OverflowException.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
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
        /// Writes the same eight-value layout as group A, but for EGT group B.
        /// </summary>
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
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
        /// Writes the four-channel EGT groups. A to D each give four unsigned 16-bit values, and
        /// CanSettingsGetBuffer writes them last, in the order A, B, C, D.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));
            return byteArray;
        }

        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));
            return byteArray;
        }

        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));
            return byteArray;
        }

        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));
            return byteArray;
        }

        /// <summary>
        /// Writes the keypad channel blocks. The 8-key and 8M blocks hold eight values each, the
        /// 5-key block holds five and the 4-key block holds four, all as unsigned 16-bit values.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));
            return byteArray;
        }

        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));
            return byteArray;
        }

        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return byteArray;
        }

        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            byteArray.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));
            return byteArray;
        }

        /// <summary>
        /// Packs five alarm enables into bits 0 to 4 of a 16-bit word, and bits 5 to 15 stay false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bits = new BitArray(16, defaultValue: false);
            bits.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bits.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bits.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bits.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bits.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);
            byte[] bytes = bits.FromReverseBitArray();
            byteArray.Add(bytes);
            return byteArray;
        }

        /// <summary>
        /// Writes the lambda flag word first and the EGT flag word second.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(SensorLambdaFlags_GetBuffer());
            byteArray.Add(SensorEgtFlags_GetBuffer());
            return byteArray;
        }

        /// <summary>
        /// Bit 0 is the cylinder sensors flag, bit 1 the side sensors flag and bit 2 the exhaust
        /// sensor flag. The other 13 bits of the 16-bit word stay false. SensorEgtFlags_GetBuffer
        /// uses the same bit layout.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bits = new BitArray(16, defaultValue: false);
            bits.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);
            byte[] bytes = bits.FromReverseBitArray();
            byteArray.Add(bytes);
            return byteArray;
        }

        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            BitArray bits = new BitArray(16, defaultValue: false);
            bits.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);
            byte[] Bytes = bits.FromReverseBitArray();
            byteArray.Add(Bytes);
            return byteArray;
        }

        /// <summary>
        /// Writes the datalogger header and then a fixed-size channel table. The header holds the
        /// flag word, start RPM, sample rate, start speed, finish timeout, a zero word and
        /// ChannelCount.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(DataloggerFlags_GetBuffer());
            byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is scaled by 100 before conversion, so 2.5 becomes 250.
            // Convert.ToUInt16(double) rounds to the nearest integer, with ties going to the even
            // one, and it throws if the result is negative or above 65535.
            byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            byteArray.Add(Convert.ToUInt16(0));
            // ChannelCount is written as stored. It is not taken from Channels.Count, which is
            // what drives the loops below.
            byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            // Each configured channel becomes a pair of 16-bit values, first the ID and then the
            // clock divider.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                byteArray.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Pads the table with default DataloggerChannelItem pairs up to
            // DATALOGGER_CHANNELS_CAPACITY_256 entries in total. For example, with 10 channels the
            // padding adds capacity minus 10 pairs. If Channels.Count is already at or above the
            // capacity, this loop runs zero times, and every channel is still written.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                byteArray.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                byteArray.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return byteArray;
        }

        private ByteArray DataloggerFlags_GetBuffer()
        {
            //2 bytes
            ByteArray byteArray = new ByteArray();
            BitArray bits = new BitArray(16, defaultValue: false);
            bits.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bits.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bits.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bits.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            // Bit 4 is set only when the auto reference is Speed. Any other reference value leaves
            // it false.
            bits.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed);
            // Only the two low bits of StartMode are used, and they are placed in reverse order.
            // For example, StartMode 2 sets bit 5 and StartMode 1 sets bit 6. Bits 10 to 15 stay
            // false.
            BitArray bitstart = new BitArray(new int[1] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });
            bits.Set(5, bitstart[1]);
            bits.Set(6, bitstart[0]);
            bits.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            bits.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            bits.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);
            byte[] bytes = bits.FromReverseBitArray();
            byteArray.Add(bytes);
            return byteArray;
        }

        /// <summary>
        /// Writes the FTManager channel settings into a buffer of exactly
        /// FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes. The buffer holds a version, a channel count
        /// and one record per channel.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray byteArray = new ByteArray();
            // These RemoveAll calls permanently remove the listed channel types from the shared
            // FTManagerChannels list. Callers read that list without them after this method has
            // run, and a second call removes nothing more.
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.IgnCutIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel2Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel3Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel4Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel5Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel6Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel7Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.DigitalChannel8Index);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex);
            Ajuste.Datalogger.FTManagerChannels.RemoveAll(x => x.ChannelID == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex);

            // The count is capped at FTMANAGER_SETTINGS_CAPACITY_V2. Channels past the cap are
            // left out of the output, and the count written matches the records that follow.
            int channelCount = Ajuste.Datalogger.FTManagerChannels.Count;
            if (channelCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                channelCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }

            byteArray.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            byteArray.Add(Convert.ToUInt16(channelCount));
            // Each record holds the ID, one flag byte, six single-byte values, and the lower and
            // upper limits as signed 16-bit values.
            for (int i = 0; i < channelCount; i++)
            {
                FTManagerChannelConfig item = Ajuste.Datalogger.FTManagerChannels[i];
                byteArray.Add(Convert.ToUInt16(item.ChannelID));

                // The six display options take bits 0 to 5, and bits 6 and 7 stay false.
                BitArray bits = new BitArray(8, defaultValue: false);
                bits.Set(0, item.Enable);
                bits.Set(1, item.Visible);
                bits.Set(2, item.FixScale);
                bits.Set(3, item.MinAuto);
                bits.Set(4, item.MaxAuto);
                bits.Set(5, item.TimeBased);

                byte[] flags = bits.FromReverseBitArray();
                byteArray.Add(flags);

                // The colour channels, Smooth, Group and Order are each narrowed to one byte.
                // Convert.ToByte throws OverflowException for any value outside 0 to 255.
                byteArray.Add(Convert.ToByte(item.ColorR));
                byteArray.Add(Convert.ToByte(item.ColorG));
                byteArray.Add(Convert.ToByte(item.ColorB));
                byteArray.Add(Convert.ToByte(item.Smooth));
                byteArray.Add(Convert.ToByte(item.Group));
                byteArray.Add(Convert.ToByte(item.Order));

                // Gets the factor for this channel by asking MeasureValueUtils what a raw value of
                // 1 stands for. The limits are divided by this factor to turn them back into raw
                // units, so a MinValue of 100 with a factor of 0.1 is written as 1000.
                double _scale = MeasureValueUtils.GetMeasureValue(item.ChannelID, 1, Ajuste, VERSION);

                double _lim_inf = item.MinValue / _scale;
                // If the factor is 0, a non-zero limit becomes positive or negative infinity. The
                // clamps below then turn it into 32767 or -32768.
                double _lim_sup = item.MaxValue / _scale;

                // The limits are clamped to the Int16 range so Convert.ToInt16 cannot overflow on
                // large values. A NaN limit, such as 0 divided by a scale of 0, passes every
                // check, so it is written as zero first.
                if (double.IsNaN(_lim_inf)) _lim_inf = 0;
                if (double.IsNaN(_lim_sup)) _lim_sup = 0;
                if (_lim_inf < -32768)  _lim_inf = -32768;
                if (_lim_inf > 32767)   _lim_inf = 32767;
                if (_lim_sup < -32768)  _lim_sup = -32768;
                if (_lim_sup > 32767)   _lim_sup = 32767;


                // Convert.ToInt16(double) rounds to the nearest integer, with ties going to the
                // even one. The clamping above keeps the result in range.
                byteArray.Add(Convert.ToInt16(_lim_inf));
                byteArray.Add(Convert.ToInt16(_lim_sup));
            }

            // Copies the result into a zero-filled array of fixed size. Bytes past the total size
            // are dropped, and a shorter result leaves trailing zeros, so the returned length is
            // always FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL.
            var _size_needeed = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);

            for (int i = 0; i < byteArray.Count; i++)
            {
                if(i < _size_needeed.Count)
                _size_needeed[i] = byteArray[i];
            }

            return _size_needeed;
        }

        /// <summary>
        /// Writes the LED flag word first, then the day and night brightness as signed 16-bit
        /// values, then the blocks for side LEDs 1 to 4 in order.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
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

        private ByteArray LedsFlags_GetBuffer()
        {
            //4 bytes
            ByteArray byteArray = new ByteArray();
            // Uses only bits 0 to 4 of the 32-bit word, and bits 5 to 31 stay false.
            BitArray bits = new BitArray(32, defaultValue: false);
            bits.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // Convert.ToByte limits the mode to 0 to 255. The two low bits of the resulting byte
            // go in reverse order, so mode 1 sets bit 2 and mode 2 sets bit 1.
            BitArray bitmode = new BitArray(new byte[1] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bits.Set(1, bitmode[1]);
            bits.Set(2, bitmode[0]);

            // The alert mode goes through the same reversal into bits 3 and 4, so alert mode 3
            // sets both of them.
            BitArray bitalert = new BitArray(new byte[1] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bits.Set(3, bitalert[1]);
            bits.Set(4, bitalert[0]);

            byte[] bytes = bits.FromReverseBitArray();
            byteArray.Add(bytes);
            return byteArray;
        }

        /// <summary>
        /// Each side LED block holds the colour as a signed 16-bit value, its flag word and three
        /// condition blocks, in order from Condition_1 to Condition_3.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray byteArray = new ByteArray();
            byteArray.Add(Convert.ToInt16(ledSideConfig.Color));
            byteArray.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            byteArray.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            byteArray.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            byteArray.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));
            return byteArray;
        }

        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray byteArray = new ByteArray();
            BitArray bits = new BitArray(16, defaultValue: false);
            // ColorMode must fit in a byte. Its two low bits go reversed into bits 0 and 1, so
            // ColorMode 1 sets bit 1. Enabled takes bit 2, and bits 3 to 15 stay false.
            BitArray bitmode = new BitArray(new byte[1] { Convert.ToByte(ledSideFlags.ColorMode) });
            bits.Set(0, bitmode[1]);
            bits.Set(1, bitmode[0]);
            bits.Set(2, ledSideFlags.Enabled);
            byte[] bytes = bits.FromReverseBitArray();
            byteArray.Add(bytes);
            return byteArray;
        }

        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            //10 bytes
            ByteArray byteArray = new ByteArray();
            // Operation, Activation and DashItem are written as unsigned 16-bit values.
            byteArray.Add(Convert.ToUInt16(ledCondition.Operation));
            byteArray.Add(Convert.ToUInt16(ledCondition.Activation));
            byteArray.Add(Convert.ToUInt16(ledCondition.DashItem));
            // The thresholds are signed, so negative limits are kept. Each one must fit -32768 to
            // 32767, or Convert.ToInt16 throws OverflowException.
            byteArray.Add(Convert.ToInt16(ledCondition.ValueInf));
            byteArray.Add(Convert.ToInt16(ledCondition.ValueSup));
            return byteArray;
        }
    }
}
