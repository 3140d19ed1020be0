/*
 * Serializes sections of the tune held in Ajuste (CAN channel assignments and flags, sensor flags,
 * datalogger setup, FTManager channel display settings, LEDs and security) into ByteArray buffers.
 * Each method reads its settings and appends fields in a fixed order, and composite methods
 * concatenate child buffers, so the order of Add calls is the wire layout. Flag words are built in
 * BitArrays and turned into bytes either with BitArray.CopyTo or with BitMisc.FromReverseBitArray.
 * The FTManager settings method removes some channels from the datalogger settings before writing,
 * and its output is forced to a fixed length. The EcuTableGetBuffer overload at the end forwards
 * to a fuller overload with derived dimensions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.CAN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Ignition;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Leds;
using FTManager_Bll.FTAdjust.Security;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_163 : IConverter
    {
        #region Buffer's

        /// <summary>
        /// Packs the CanGMLan_EN booleans into a bitmask where bit i comes from entry i;
        /// BitArray.CopyTo puts bit 0 in the least significant bit of the first byte and bit 8 in
        /// the next byte, so entry 9 set alone gives a second byte of 0x02.
        /// </summary>
        private ByteArray CanGMLan_EN_GetBuffer()
        {
            ByteArray result = new ByteArray();

            System.Collections.BitArray flags = new System.Collections.BitArray(CanSettings.CANDATAID_EN_SIZE, false);

            // The loop reads exactly CANDATAID_EN_SIZE entries, so CanGMLan_EN must hold at least
            // that many.
            for (int i = 0; i < CanSettings.CANDATAID_EN_SIZE; i++)
            {
                flags[i] = Ajuste.CanConfig.CanGMLan_EN[i];
            }

            // The byte count is the bit count divided by 8 with truncation, so CANDATAID_EN_SIZE
            // has to be a multiple of 8; otherwise the array is one byte short and CopyTo throws
            // ArgumentException.
            byte[] flagsByte = new byte[CanSettings.CANDATAID_EN_SIZE / 8];
            flags.CopyTo(flagsByte, 0);

            result.Add(flagsByte);

            return result;
        }

        /// <summary>
        /// Writes the eight channel assignments as consecutive UInt16 values in channel order;
        /// Convert.ToUInt16 throws OverflowException for anything negative or above 65535. The
        /// channel methods that follow share this pattern, differing only in the source group and
        /// the number of channels.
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

        /// <summary>
        /// Same eight-value layout as the A group, read from CanEgt_B_Channels.
        /// </summary>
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
        /// The 4-channel EGT groups write four UInt16 values each, Channel_1 to Channel_4.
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
        /// Keypad groups use the same one-UInt16-per-channel layout, with as many values as the
        /// group has channels.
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

        /// <summary>
        /// This group writes five values, so its buffer holds one entry more than the 4-channel
        /// keypad buffer.
        /// </summary>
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
        /// Five alarm flags go into positions 0 to 4 of a 16-bit set and positions 5 to 15 stay
        /// false. The bytes come from BitMisc.FromReverseBitArray rather than CopyTo, so the bit
        /// order in the output is whatever that helper defines; renumbering a position moves the
        /// value to a different bit.
        /// </summary>
        private ByteArray CanAlarmFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.CanConfig.CanAlarmFlags.BoostController2);
            flags.Set(1, Ajuste.CanConfig.CanAlarmFlags.GearController);
            flags.Set(2, Ajuste.CanConfig.CanAlarmFlags.KnockMeter);
            flags.Set(3, Ajuste.CanConfig.CanAlarmFlags.AlcoholO2);
            flags.Set(4, Ajuste.CanConfig.CanAlarmFlags.WBO2);

            byte[] flagsByte = BitMisc.FromReverseBitArray(flags);
            result.Add(flagsByte);

            return result;
        }

        /// <summary>
        /// Lambda flag word first, then the EGT flag word; swapping the calls swaps the two words
        /// in the output.
        /// </summary>
        private ByteArray SensorsSettingsGetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(SensorLambdaFlags_GetBuffer());
            result.Add(SensorEgtFlags_GetBuffer());

            return result;
        }

        /// <summary>
        /// Three sensor placement flags fill positions 0 to 2 of a 16-bit set; the rest stay false.
        /// </summary>
        private ByteArray SensorLambdaFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.SensorsConfig.SensorLambdaFlags.Cyl_Sensors);
            flags.Set(1, Ajuste.SensorsConfig.SensorLambdaFlags.Side_Sensors);
            flags.Set(2, Ajuste.SensorsConfig.SensorLambdaFlags.Exaust_Sensor);

            byte[] flagsByte = BitMisc.FromReverseBitArray(flags);
            result.Add(flagsByte);

            return result;
        }

        /// <summary>
        /// Uses the same positions as the lambda word, read from the EGT flags.
        /// </summary>
        private ByteArray SensorEgtFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.SensorsConfig.SensorEgtFlags.Cyl_Sensors);
            flags.Set(1, Ajuste.SensorsConfig.SensorEgtFlags.Side_Sensors);
            flags.Set(2, Ajuste.SensorsConfig.SensorEgtFlags.Exaust_Sensor);

            byte[] flagsByte = BitMisc.FromReverseBitArray(flags);
            result.Add(flagsByte);

            return result;
        }

        /// <summary>
        /// Datalogger section: flag word, RPM start, sample rate, speed start, finish timeout, a
        /// zero word, the channel count, then a table of channel pairs padded to fixed capacity.
        /// </summary>
        private ByteArray DataloggerGetBuffer()
        {
            ByteArray result = new ByteArray();

            result.Add(DataloggerFlags_GetBuffer());
            result.Add(Convert.ToUInt16(Ajuste.Datalogger.RPM_Start));
            result.Add(Convert.ToUInt16(Ajuste.Datalogger.SampleRate));
            result.Add(Convert.ToUInt16(Ajuste.Datalogger.Speed_Start));
            // The timeout is divided by 0.01, i.e. stored in hundredths: 2.5 becomes 250.
            // Convert.ToUInt16 rounds to nearest with ties to even and throws for results below 0
            // or above 65535, which is any timeout over 655.35.
            result.Add(Convert.ToUInt16(Ajuste.Datalogger.TimeOut_Finish / 0.01));
            // A constant zero word sits between the timeout and the channel count; dropping it
            // would shift every later field by one word.
            result.Add(Convert.ToUInt16(0));
            // ChannelCount is written as stored and not derived from Channels.Count, so the two
            // values can disagree.
            result.Add(Convert.ToUInt16(Ajuste.Datalogger.ChannelCount));

            // Each configured channel becomes an (ID, clock divider) pair in list order.
            for (int i = 0; i < Ajuste.Datalogger.Channels.Count; i++)
            {
                result.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelID));
                result.Add(Convert.ToUInt16(Ajuste.Datalogger.Channels[i].ChannelDivClock));
            }

            // Pads the table to DATALOGGER_CHANNELS_CAPACITY_256 pairs using a newly constructed
            // DataloggerChannelItem's values: with 10 channels, 246 default pairs follow. If the
            // list were longer than the capacity the bound would be negative, the loop would not
            // run and every configured pair would still be written.
            for (int i = 0; i < DataloggerSettings.DATALOGGER_CHANNELS_CAPACITY_256 - Ajuste.Datalogger.Channels.Count; i++)
            {
                result.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelID));
                result.Add(Convert.ToUInt16(new DataloggerChannelItem().ChannelDivClock));
            }

            return result;
        }

        /// <summary>
        /// Builds the 16-bit datalogger flag word; position 4 is true only when Auto_Reference is
        /// Speed, so any other reference writes false.
        /// </summary>
        private ByteArray DataloggerFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray flags = new BitArray(16, false);

            flags.Set(0, Ajuste.Datalogger.DataloggerFlags.Enabled);
            flags.Set(1, Ajuste.Datalogger.DataloggerFlags.Auto_Start);
            flags.Set(2, Ajuste.Datalogger.DataloggerFlags.Dash_Button);
            flags.Set(3, Ajuste.Datalogger.DataloggerFlags.Auto_Finish);
            flags.Set(4, Ajuste.Datalogger.DataloggerFlags.Auto_Reference ==
                         DataloggerFlagsType.DataloggerStartRefEnum.Speed);

            // StartMode goes through Int16 into an int-backed BitArray whose index 0 is the
            // value's least significant bit. Its two low bits are stored swapped: bit 1 to
            // position 5, bit 0 to position 6. Value 2 sets position 5 only, value 1 sets position
            // 6 only, and bits above bit 1 are dropped.
            BitArray bitArrayStartModeFlag = new BitArray(new int[]
                {Convert.ToInt16(Ajuste.Datalogger.DataloggerFlags.StartMode)});

            flags.Set(5, bitArrayStartModeFlag[1]);
            flags.Set(6, bitArrayStartModeFlag[0]);

            // Positions 7 to 9 carry three more booleans; positions 10 to 15 stay false.
            flags.Set(7, Ajuste.Datalogger.DataloggerFlags.ExportMap_EN);
            flags.Set(8, Ajuste.Datalogger.DataloggerFlags.SwitchInv);

            flags.Set(9, Ajuste.Datalogger.DataloggerFlags.AutoErase_EN);

            byte[] flagsByte = BitMisc.FromReverseBitArray(flags);
            result.Add(flagsByte);

            return result;
        }

        /// <summary>
        /// Writes the FTManager channel display settings: a version, a count, then one record per
        /// channel, copied into a buffer of FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes.
        /// </summary>
        private ByteArray DataloggerFTManagerSettingsGetBuffer()
        {
            ByteArray result = new ByteArray();

            // The removals run on Ajuste.Datalogger.FTManagerChannels before the count is taken,
            // so channels with these IDs neither use capacity nor appear in the output, and the
            // settings object no longer lists them after this call.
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

            int ftManagerChannelsCount = Ajuste.Datalogger.FTManagerChannels.Count;
            // With more channels than FTMANAGER_SETTINGS_CAPACITY_V2, only the first that many in
            // list order are written, and the count field reports the clamped number so it matches
            // the records.
            if (ftManagerChannelsCount > DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2)
            {
                ftManagerChannelsCount = DataloggerSettings.FTMANAGER_SETTINGS_CAPACITY_V2;
            }

            result.Add(DataloggerSettings.FTMANAGER_SETTINGS_VERSION);
            result.Add(Convert.ToUInt16(ftManagerChannelsCount));

            for (int i = 0; i < ftManagerChannelsCount; i++)
            {
                FTManagerChannelConfig ftmChannel = Ajuste.Datalogger.FTManagerChannels[i];

                // Record layout: UInt16 channel ID, one flag byte, six single-byte values, then
                // min and max limits as Int16.
                result.Add(Convert.ToUInt16(ftmChannel.ChannelID));

                // An 8-bit set gives exactly one flag byte; positions 6 and 7 stay false.
                BitArray flags = new BitArray(8, false);

                flags.Set(0, ftmChannel.Enable);
                flags.Set(1, ftmChannel.Visible);
                flags.Set(2, ftmChannel.FixScale);
                flags.Set(3, ftmChannel.MinAuto);
                flags.Set(4, ftmChannel.MaxAuto);
                flags.Set(5, ftmChannel.TimeBased);

                byte[] flagsByte = BitMisc.FromReverseBitArray(flags);
                result.Add(flagsByte);

                // Convert.ToByte throws OverflowException outside 0..255, so the color components,
                // Smooth, Group and Order must fit in a byte.
                result.Add(Convert.ToByte(ftmChannel.ColorR));
                result.Add(Convert.ToByte(ftmChannel.ColorG));
                result.Add(Convert.ToByte(ftmChannel.ColorB));
                result.Add(Convert.ToByte(ftmChannel.Smooth));
                result.Add(Convert.ToByte(ftmChannel.Group));
                result.Add(Convert.ToByte(ftmChannel.Order));

                // The value MeasureValueUtils returns for an input of 1 serves as the channel's
                // scale factor, and the limits are divided by it: with a factor of 0.1, a MinValue
                // of 12.5 is written as 125.
                double measureScale = MeasureValueUtils.GetMeasureValue(ftmChannel.ChannelID, 1, Ajuste, VERSION);

                double minValue = ftmChannel.MinValue / measureScale;
                double maxValue = ftmChannel.MaxValue / measureScale;

                // Both limits are clamped to the Int16 range before conversion, because
                // Convert.ToInt16 throws OverflowException outside -32768..32767. A scale of zero
                // gives an infinity, which this clamping also catches, or NaN for a zero limit,
                // which is written as zero.
                if (double.IsNaN(minValue))
                    minValue = 0;
                if (double.IsNaN(maxValue))
                    maxValue = 0;
                if (minValue < short.MinValue)
                    minValue = short.MinValue;
                if (minValue > short.MaxValue)
                    minValue = short.MaxValue;

                if (maxValue < short.MinValue)
                    maxValue = short.MinValue;
                if (maxValue > short.MaxValue)
                    maxValue = short.MaxValue;

                // Convert.ToInt16 rounds to nearest with ties to even, so a clamped 12.5 becomes
                // 12 and 13.5 becomes 14.
                result.Add(Convert.ToInt16(minValue));
                result.Add(Convert.ToInt16(maxValue));
            }

            // The content is copied into a zero-filled array of
            // FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL bytes: shorter content is padded with zeros and
            // longer content is cut at that length.
            ByteArray fixBuffer = new ByteArray(new byte[DataloggerSettings.FTMANAGER_SETTINGS_BUFFER_SIZE_TOTAL]);

            for (int i = 0; i < result.Count; i++)
            {
                // This bound check does the truncation; without it a result longer than the fixed
                // size would index past the end of fixBuffer.
                if (i < fixBuffer.Count)
                    fixBuffer[i] = result[i];
            }

            return fixBuffer;
        }

        /// <summary>
        /// LED section: 32-bit flag set, day and night brightness as Int16, then the four side LED
        /// blocks in order 1 to 4.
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
        /// Only positions 0 to 4 of the 32-bit set are filled. Each two-bit mode is converted to a
        /// byte and its low two bits stored swapped, high bit first: mode 1 sets the second
        /// position of its pair, mode 2 the first, mode 3 both. Convert.ToByte throws above 255 and
        /// bits above bit 1 are dropped.
        /// </summary>
        private ByteArray LedsFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray flags = new BitArray(32, false);

            flags.Set(0, Ajuste.LedsConfig.LedsFlags.LedBarRPM_EN);

            BitArray bitArrayLedBarRPM_Mode =
                new BitArray(new[] {Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Mode)});

            flags.Set(1, bitArrayLedBarRPM_Mode[1]);
            flags.Set(2, bitArrayLedBarRPM_Mode[0]);

            BitArray bitArrayLedBarRPM_Alert_Mode =
                new BitArray(new[] {Convert.ToByte(Ajuste.LedsConfig.LedsFlags.LedBarRPM_Alert_Mode)});

            flags.Set(3, bitArrayLedBarRPM_Alert_Mode[1]);
            flags.Set(4, bitArrayLedBarRPM_Alert_Mode[0]);

            byte[] flagsByte = BitMisc.FromReverseBitArray(flags);
            result.Add(flagsByte);

            return result;
        }

        /// <summary>
        /// Side LED block: Color as Int16, a 16-bit flag word, then the three condition records in
        /// order.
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

            BitArray flags = new BitArray(16, false);

            // ColorMode's two low bits go to positions 0 and 1 swapped, like the other two-bit
            // modes; Enabled takes position 2.
            BitArray bitArrayLedSideFlags =
                new BitArray(new[] {Convert.ToByte(ledSideFlags.ColorMode)});

            flags.Set(0, bitArrayLedSideFlags[1]);
            flags.Set(1, bitArrayLedSideFlags[0]);

            flags.Set(2, ledSideFlags.Enabled);

            byte[] flagsByte = BitMisc.FromReverseBitArray(flags);
            result.Add(flagsByte);

            return result;
        }

        /// <summary>
        /// Condition record: Operation, Activation and DashItem as unsigned words, then ValueInf
        /// and ValueSup as signed words, so negative thresholds fit but values outside
        /// -32768..32767 make Convert.ToInt16 throw.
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

        /// <summary>
        /// Security section: flag word, fixed-length password field, then the tuner item bitmask.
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
        /// Two booleans in positions 0 and 1 of a 32-bit set; the rest stay false.
        /// </summary>
        private ByteArray SecurityFlags_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray flags = new BitArray(32, false);

            flags.Set(0, Ajuste.SecurityConfig.SecurityFlags.SerialNr_Lock);
            flags.Set(1, Ajuste.SecurityConfig.SecurityFlags.Tuner_Enabled);

            byte[] flagsByte = BitMisc.FromReverseBitArray(flags);
            result.Add(flagsByte);

            return result;
        }

        /// <summary>
        /// The stored password is passed through AES256.Decrypt only when it is non-empty. The
        /// field always has PASSWORD_MAX_SIZE entries: the decrypted characters in order, then 0x00
        /// padding, with characters past the limit dropped; a limit of 16 and a 5-character text
        /// give 5 characters and 11 zeros.
        /// </summary>
        private ByteArray Security_Tuner_Password_GetBuffer()
        {
            ByteArray result = new ByteArray();

            string decriptedStr = "";
            if (!String.IsNullOrEmpty(Ajuste.SecurityConfig.Security_Tuner_Password))
                decriptedStr = AES256.Decrypt(Ajuste.SecurityConfig.Security_Tuner_Password);

            for (int i = 0; i < SecurityConfig.PASSWORD_MAX_SIZE; i++)
            {
                if (decriptedStr.Length > i)
                    result.Add(decriptedStr[i]);
                else
                    result.Add((byte) 0x00);
            }

            return result;
        }

        /// <summary>
        /// Every bit starts true. Indexes that are declared SecurityItemEnum values with an entry
        /// in Security_Tuner_Items.Lista take that entry's Locked value; other indexes stay true.
        /// With duplicate entries for one item, Find returns the first.
        /// </summary>
        private ByteArray Security_Tuner_Items_GetBuffer()
        {
            ByteArray result = new ByteArray();

            BitArray itemsUnlockedBitArray = new BitArray(SecurityItemMenuList.ITEMS_MAX_SIZE, true);

            for (int i = 0; i < itemsUnlockedBitArray.Count; i++)
            {
                if (Enum.IsDefined(typeof(SecurityItemMenu.SecurityItemEnum), i))
                {
                    SecurityItemMenu.SecurityItemEnum enumItem = (SecurityItemMenu.SecurityItemEnum) i;

                    if (Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == enumItem) != null)
                    {
                        itemsUnlockedBitArray.Set(i,
                            Ajuste.SecurityConfig.Security_Tuner_Items.Lista.Find(x => x.SecurityItem == enumItem)
                                .Locked);
                    }
                }
            }

            // Same packing as the CAN mask: bit i lands in byte i/8, least significant bit first,
            // and ITEMS_MAX_SIZE must be a multiple of 8 or CopyTo throws.
            byte[] flagsByte = new byte[itemsUnlockedBitArray.Count / 8];
            itemsUnlockedBitArray.CopyTo(flagsByte, 0);
            result.Add(flagsByte);

            return result;
        }

        /// <summary>
        /// Forwards to the full overload with dimensions one larger than the row and column lists:
        /// 16 rows and 20 columns are passed as 17 and 21, while the name and value types pass
        /// through unchanged.
        /// </summary>
        protected ByteArray EcuTableGetBuffer(EcuTable ecuTable, string name,
            EcuTable.ValueTypeEnum rowType, EcuTable.ValueTypeEnum colType, EcuTable.ValueTypeEnum valType)
        {
            return EcuTableGetBuffer(ecuTable, name, rowType, colType, valType,
                ecuTable.Linhas.Count + 1, ecuTable.Colunas.Count + 1);
        }

        #endregion Buffer's

    }
}
