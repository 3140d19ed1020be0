/*
 * Serializes the tuning settings held in Ajuste into the byte blocks for the CAN, sensor,
 * datalogger, LED and security sections. Each method starts an empty ByteArray, appends fields in
 * a fixed order and returns it. Section methods build their blocks by appending helper buffers one
 * after another, so the call order is the byte layout. Boolean arrays that map one-to-one to bits
 * are packed with BitArray.CopyTo, while named flag words go through BitMisc.FromReverseBitArray.
 * The FTManager settings method also removes some channels from the shared channel list, so it
 * changes Ajuste as well as reading it.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Conversão para o FTAdjust 1.66
    /// </summary>
    public partial class Converter_166 : IConverter
    {
        #region CAN
        /// <summary>
        /// Packs one enable flag per CAN data ID into a bit mask. BitArray.CopyTo puts index 0 into
        /// the lowest bit of the first byte, so if only entries 0 and 9 are true the first two
        /// bytes are 0x01 and 0x02. CanDataID_EN must have at least CANDATAID_EN_SIZE entries, or
        /// the indexer throws.
        /// </summary>
        private ByteArray CanDataID_EN_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bits = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bits[i] = Ajuste.CanConfig.CanDataID_EN[i];
            }

            // The array size is SIZE / 8 with integer division, and CopyTo throws if the bits do
            // not fit, so the size must be a multiple of 8.
            byte[] bit_array = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bits.CopyTo(bit_array, 0);

            result.Add(bit_array);

            return result;
        }
        /// <summary>
        /// Same packing as the data ID mask, and it is sized by CANDATAID_EN_SIZE too, so
        /// CanGMLan_EN needs at least that many entries.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bits = new BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                bits[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            byte[] bit_array = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            bits.CopyTo(bit_array, 0);

            result.Add(bit_array);

            return result;
        }

        /// <summary>
        /// Writes the eight channel selections as consecutive UInt16 values, Channel_1 first.
        /// Convert.ToUInt16 throws OverflowException for any value below zero or above 65535.
        /// </summary>
        private ByteArray CanEgt8_A_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_4));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_5));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_6));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_7));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_A_Channels.Channel_8));

            return result;
        }
        private ByteArray CanEgt8_B_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_4));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_5));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_6));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_7));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt_B_Channels.Channel_8));

            return result;
        }

        /// <summary>
        /// The four-channel EGT blocks A to D share one shape: four UInt16 values in channel order,
        /// with the same overflow rule as the eight-channel blocks.
        /// </summary>
        private ByteArray CanEgt4_A_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_A_Channels.Channel_4));

            return result;
        }
        private ByteArray CanEgt4_B_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_B_Channels.Channel_4));

            return result;
        }
        private ByteArray CanEgt4_C_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_C_Channels.Channel_4));

            return result;
        }
        private ByteArray CanEgt4_D_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanEgt4_D_Channels.Channel_4));

            return result;
        }

        /// <summary>
        /// The keypad blocks write one UInt16 per channel. This one writes eight, the 8M block
        /// eight and the 5 and 4 blocks five and four, so each block's length follows its channel
        /// count.
        /// </summary>
        private ByteArray CanKeyPad_8_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_4));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_5));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_6));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_7));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8_Channels.Channel_8));

            return result;
        }

        private ByteArray CanKeyPad_8M_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_4));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_5));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_6));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_7));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_8M_Channels.Channel_8));

            return result;
        }

        private ByteArray CanKeyPad_5_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_4));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_5_Channels.Channel_5));

            return result;
        }
        private ByteArray CanKeyPad_4_Channels_GetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_1));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_2));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_3));
            result.Add(Convert.ToUInt16(Ajuste.CanConfig.CanKeyPad_4_Channels.Channel_4));

            return result;
        }

        /// <summary>
        /// Five alarm flags go into bits 0 to 4 of a 16-bit word. Bits 5 to 15 stay false.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            bits.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            bits.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            bits.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            bits.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            // Named flag words use BitMisc.FromReverseBitArray rather than CopyTo, so their bit
            // order can differ from the packed masks above.
            byte[] bit_array = BitMisc.FromReverseBitArray(bits);

            result.Add(bit_array);

            return result;
        }
        #endregion CAN

        #region SENSORS
        /// <summary>
        /// The lambda flag word comes first, followed by the EGT flag word.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(SensorLambdaFlags_GetBuffer());
            result.Add(SensorEgtFlags_GetBuffer());

            return result;
        }

        /// <summary>
        /// Bit 0 holds the cylinder sensor flag, bit 1 the side sensor flag and bit 2 the exhaust
        /// sensor flag. The EGT flag word below uses the same positions.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            byte[] bit_array = BitMisc.FromReverseBitArray(bits);

            result.Add(bit_array);

            return result;
        }

        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            bits.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            bits.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            byte[] bit_array = BitMisc.FromReverseBitArray(bits);
            
            result.Add(bit_array);

            return result;
        }
        #endregion SENSORS

        #region DATALOGGER
        /// <summary>
        /// The block holds the flag word, four UInt16 settings, a reserved zero, the channel count
        /// and then one (ID, clock divider) pair per channel slot. For example, with a capacity of
        /// 256 and 10 configured channels, it writes the 10 real pairs and then 246 default pairs.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(DataloggerFlags_GetBuffer());
            result.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            result.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));

            result.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is written in hundredths, so 2.5 becomes 250. Convert.ToUInt16 rounds a
            // double to the nearest integer, so a quotient slightly under a whole number from the
            // inexact 0.01 still lands on it. A result above 65535 throws.
            result.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));

            // This word is always zero. It keeps the fields after it at their fixed offsets.
            result.Add(Convert.ToUInt16(0)); //reservado

            result.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            // The loop writes one pair for each entry of Channels. This count is separate from the
            // ChannelCount value written just above.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                result.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                result.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // The padding pairs come from a fresh DataloggerChannelItem, so they carry that type's
            // default values. If there are more channels than the capacity, the bound is negative,
            // the loop does not run, and every channel is still written.
            for (int i = 0; i < (DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count); i++)
            {
                result.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                result.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return result;
        }
        /// <summary>
        /// Bits 0 to 3 hold the plain flags. Bit 4 is set only when the auto reference is Speed,
        /// and any other reference leaves it clear.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bits = new BitArray(16, false);

            bits.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            bits.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            bits.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            bits.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);

            bits.Set(4, (Ajuste.Datalogger.DataloggerFlags.Auto_Reference == DataloggerFlagsType.DataloggerStartRefEnum.Speed));

            // BitArray built from an int array has 32 bits with the lowest bit at index 0, so
            // aux_start_mode[0] is the least significant bit of StartMode.
            BitArray aux_start_mode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode) });

            // Bits 5 and 6 take the start mode's two low bits with the higher bit first. For
            // example, StartMode 2 (binary 10) sets bit 5 and clears bit 6. Any bits above the low
            // two are dropped.
            bits.Set(5, aux_start_mode[1]);
            bits.Set(6, aux_start_mode[0]);
            
            bits.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            bits.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);
            bits.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            byte[] bit_array = BitMisc.FromReverseBitArray(bits);

            result.Add(bit_array);

            return result;
        }

        /// <summary>
        /// Builds the fixed-size FTManager channel block: a version, a capped count, and then one
        /// record per channel. Before counting, it removes the listed channel IDs with RemoveAll on
        /// Ajuste.Datalogger.FTManagerChannels itself. Those channels are therefore gone from the
        /// settings object after the call, not only missing from the output.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray result = new ByteArray();

            #region Remove Virtual and Legacy Channels

            //virtual channel (internal GroupCut)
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

            #endregion Remove Virtual and Legacy Channels

            int count = Ajuste.Datalogger.FTManagerChannels.Count;

            // Channels past FTMANAGER_SETTINGS_CAPACITY_V2 are not written. The count field
            // reports the capped value, so it always matches the number of records that follow.
            if (count > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2) { count = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2; }

            result.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            result.Add(Convert.ToUInt16(count));

            for (int i = 0; i < count; i++)
            {
                FTManagerChannelConfig item = Ajuste.Datalogger.FTManagerChannels[i];

                // Each record is the UInt16 channel ID, one flag byte, six single bytes and two
                // Int16 limits. Convert.ToByte throws for any colour, smooth, group or order value
                // outside 0 to 255.
                result.Add(Convert.ToUInt16(item.ChannelID));

                //FTM-Flags-Enable/Visible/FixScale/MinAuto/MaxAuto/TimeBased
                BitArray bits = new BitArray(8, false);
                bits.Set(0, item.Enable);
                bits.Set(1, item.Visible);
                bits.Set(2, item.FixScale);
                bits.Set(3, item.MinAuto);
                bits.Set(4, item.MaxAuto);
                bits.Set(5, item.TimeBased);

                byte[] bit_array = BitMisc.FromReverseBitArray(bits);

                result.Add(bit_array);

                result.Add(Convert.ToByte(item.ColorR));
                result.Add(Convert.ToByte(item.ColorG));
                result.Add(Convert.ToByte(item.ColorB));
                result.Add(Convert.ToByte(item.Smooth));
                result.Add(Convert.ToByte(item.Group));
                result.Add(Convert.ToByte(item.Order));

                // The value GetMeasureValue returns for an input of 1 is used as a scale factor
                // for this channel. Dividing the stored limits by it gives the numbers that are
                // written.
                double multiplier = MeasureValueUtils.GetMeasureValue(item.ChannelID, 1, Ajuste, VERSION);

                // Here is a worked case: with a factor of 0.1, a MaxValue of 8000 becomes 80000
                // and is then clamped to 32767. A factor of 0 turns a limit of 0 into NaN, which
                // is written as 0, and a positive limit into infinity, which clamps to 32767.
                double min = item.MinValue / multiplier;
                double max = item.MaxValue / multiplier;

                // The limits are clamped to the Int16 range so that Convert.ToInt16 cannot
                // overflow on large values. A NaN passes every comparison unchanged, so it
                // is written as zero first.
                if (double.IsNaN(min)) { min = 0; }
                if (double.IsNaN(max)) { max = 0; }
                if (min < short.MinValue) { min = short.MinValue; }
                if (min > short.MaxValue) { min = short.MaxValue; }
                if (max < short.MinValue) { max = short.MinValue; }
                if (max > short.MaxValue) { max = short.MaxValue; }

                // Convert.ToInt16 rounds the clamped double to the nearest integer, so a
                // fractional limit such as 12.6 is written as 13.
                result.Add(Convert.ToInt16(min));
                result.Add(Convert.ToInt16(max));
            }

            // The output always has exactly FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL positions. Bytes
            // the records do not reach stay zero, and anything beyond the total is dropped.
            ByteArray final_buffer = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);

            for (int i = 0; i < result.Count; i++)
            {
                if (i < final_buffer.Count) { final_buffer[i] = result[i]; }
            }

            return final_buffer;
        }

        #endregion DATALOGGER

        #region LEDs
        /// <summary>
        /// The block is laid out as the flag word, two signed brightness values, and then the four
        /// side LED blocks in order 1 to 4.
        /// </summary>
        private ByteArray LedsConfigGetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(LedsFlags_GetBuffer());
            result.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Day));
            result.Add(Convert.ToInt16(Ajuste.LedsConfig.Brightness_Night));

            result.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_1));
            result.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_2));
            result.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_3));
            result.Add(LedsSideConfig_GetBuffer(Ajuste.LedsConfig.SideLed_4));

            return result;
        }

        /// <summary>
        /// Bit 0 is the RPM bar enable, bits 1 and 2 hold the bar mode, and bits 3 and 4 hold the
        /// alert mode. The remaining bits of the 32-bit word stay false.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bits = new BitArray(32, false);

            bits.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            // Each mode is turned into a byte and only its two low bits are kept, with the higher
            // bit placed first. For example, mode 1 clears bit 1 and sets bit 2. Convert.ToByte
            // throws for an enum value above 255.
            BitArray bar_rpm_mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode) });
            bits.Set(1, bar_rpm_mode[1]);
            bits.Set(2, bar_rpm_mode[0]);

            BitArray bar_rpm_alert_mode = new BitArray(new byte[] { Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode) });
            bits.Set(3, bar_rpm_alert_mode[1]);
            bits.Set(4, bar_rpm_alert_mode[0]);           

            byte[] bit_array = BitMisc.FromReverseBitArray(bits);

            result.Add(bit_array);

            return result;
        }
        /// <summary>
        /// Writes the signed colour, then the side flag word, then the three conditions in order 1
        /// to 3.
        /// </summary>
        private ByteArray LedsSideConfig_GetBuffer(LedsSide ledSideConfig)
        {
            ByteArray result = new ByteArray();

            result.Add(Convert.ToInt16(ledSideConfig.Color));

            result.Add(LedsSideFlags_GetBuffer(ledSideConfig.Flags));
            result.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_1));
            result.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_2));
            result.Add(LedsSideCondition_GetBuffer(ledSideConfig.Condition_3));

            return result;
        }

        private ByteArray LedsSideFlags_GetBuffer(LedsSideFlagsType ledSideFlags)
        {
            ByteArray result = new ByteArray();

            BitArray bits = new BitArray(16, false);

            // Bits 0 and 1 hold the colour mode's two low bits with the higher bit first, and bit
            // 2 is the enable flag.
            BitArray color_mode = new BitArray(new byte[] { Convert.ToByte(ledSideFlags.ColorMode) });
            bits.Set(0, color_mode[1]);
            bits.Set(1, color_mode[0]);

            bits.Set(2, ledSideFlags.Enabled);

            byte[] bit_array = BitMisc.FromReverseBitArray(bits);

            result.Add(bit_array);

            return result;
        }

        /// <summary>
        /// Writes three UInt16 selectors followed by the lower and upper bounds as Int16.
        /// Out-of-range bounds throw OverflowException here, whereas the datalogger limits are
        /// clamped.
        /// </summary>
        private ByteArray LedsSideCondition_GetBuffer(LedsSideCondition ledCondition)
        {
            ByteArray result = new ByteArray();

            result.Add(Convert.ToUInt16(ledCondition.Operation));
            result.Add(Convert.ToUInt16(ledCondition.Activation));
            result.Add(Convert.ToUInt16(ledCondition.DashItem));
            result.Add(Convert.ToInt16(ledCondition.ValueInf));
            result.Add(Convert.ToInt16(ledCondition.ValueSup));

            return result;
        }
        #endregion LEDs

        #region Security

        /// <summary>
        /// The security block is the flag word, then the fixed-length password field, then the item
        /// lock mask.
        /// </summary>
        private ByteArray SecurityConfigGetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(SecurityFlags_GetBuffer());
            result.Add(Security_Tuner_Password_GetBuffer());
            result.Add(Security_Tuner_Items_GetBuffer());

            return result;
        }

        /// <summary>
        /// Only bits 0 and 1 of the 32-bit word are used: serial number lock and tuner enable.
        /// </summary>
        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray bits = new BitArray(32, false);

            bits.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            bits.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            byte[] bit_array = BitMisc.FromReverseBitArray(bits);

            result.Add(bit_array);

            return result;
        }

        /// <summary>
        /// The stored password is passed through AES256.Decrypt when it is non-empty, and an empty
        /// or null value becomes an empty string. The result is then written as exactly
        /// PASSWORD_MAX_SIZE entries.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray result = new ByteArray();

            string password = "";
            if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password)) password = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            // Each position below the password length takes that character. Every later position
            // gets a zero byte, and characters past PASSWORD_MAX_SIZE are not written.
            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (password.Length > i)
                    result.Add(password[i]);
                else
                    result.Add(Convert.ToByte(0));
            }

            return result;
        }

        /// <summary>
        /// Builds one lock bit per security menu index and packs them with CopyTo, so index 0 is
        /// the lowest bit of the first byte.
        /// </summary>
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray result = new ByteArray();

            // Every bit starts true, so an index with no defined enum value, or no entry in the
            // list, is written as 1.
            BitArray bits = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < bits.Count; i++)
            {
                // Only indexes that are defined SecurityItemEnum values are looked up. When an
                // entry is found, its Locked value replaces the default. For example, if index 3
                // has an entry with Locked false and indexes 0 to 7 are otherwise true, the first
                // byte becomes 0xF7.
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i) == true)
                {
                    SecurityItemMenu.SecurityItemEnum menu_entry = (SecurityItemMenu.SecurityItemEnum)i;
                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu_entry) != null)
                    {
                        bits.Set(i, Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == menu_entry).Locked);
                    }
                }
            }

            // ITEMS_MAX_SIZE must be a multiple of 8 for these bytes to hold every bit, or CopyTo
            // throws.
            byte[] bit_array = new byte[bits.Count / 8];
            bits.CopyTo(bit_array, 0);

            result.Add(bit_array);

            return result;
        }
        #endregion Security
    }
}
