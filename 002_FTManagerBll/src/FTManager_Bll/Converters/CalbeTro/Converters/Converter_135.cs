/*
 * Decodes a raw datalogger buffer of 16-bit words into the channel list of a DataloggerFile, for
 * the format numbered 135. UpdateData checks the start marker and reads a header into the file and
 * into three digital samplers and a cut channel. It then reads per-channel descriptors and spreads
 * the following sample words over the channels by their sample rates. Afterwards it splits the cut
 * channel into fourteen cut-type channels and expands the digital samplers. It removes the
 * placeholder channels, styles and sorts what remains, and finally adjusts the start offset and
 * end time from the two-step and top channels.
 */
namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    using FTManager_Bll.FTAdjust.Datalogger;
    using FTManager_Bll.FTAdjust.IOSensors.IN;
    using FTManager_Bll.CalbeTro;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Util;

    public class Converter_135 : IConverter
    {
        /// <summary>
        /// Format number passed to MeasureValueUtils.GetMeasureValue with every sample, so the
        /// conversion can depend on the layout being decoded.
        /// </summary>
        private static readonly int VERSION = 135;

        /// <summary>
        /// Only stores the target file; nothing is read or written until UpdateData runs.
        /// LogFile.Adjust is passed to the measure conversions, so it should be set before
        /// decoding.
        /// </summary>
        public Converter_135(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Reads the same header word that UpdateData stores as AdjustID. It returns -1 when the
        /// buffer has three or fewer words, so the caller can tell a short buffer from a real id.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;
        }

        /// <summary>
        /// Header layout as read here: word 0 is the 0xAAAA marker, 1 the version, 2 the adjust id
        /// and 3 the total channel count. Words 4 to 9 are three pairs for the digital samplers and
        /// word 11 is the cut sample rate. From word 12 come (type, sample rate) pairs, then the
        /// interleaved samples. An empty buffer throws at the first index before the marker check.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // 0xAAAA is outside the signed short range, so the cast needs unchecked to compare the
            // same bit pattern the buffer holds.
            if (buffer[0] != unchecked((short)0xAAAA))
            {
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));
            }

            // A fresh list means a reused LogFile never keeps channels from an earlier decode.
            LogFile.Channels = new List<DataloggerChannel>();

            LogFile.FileVersion = DataloggerFile.FILE_VERSION;

            LogFile.Version = buffer[1];

            LogFile.AdjustID = buffer[2];

            // This count includes the four fixed channels built below, three digital and one cut.
            // That is why the descriptor loop starts at 4.
            LogFile.ChannelsCount = buffer[3];

            // Each sampler takes its own pair of header words. It supplies the sample rate for a
            // placeholder channel now and expands that channel's raw values into its own channel
            // list later.
            var digitalSample1Channel = new DataloggerDigitalChannel(buffer[4], buffer[5]);
            var digitalSample2Channel = new DataloggerDigitalChannel2(buffer[6], buffer[7]);
            var digitalSample3Channel = new DataloggerDigitalChannel3(buffer[8], buffer[9]);

            // These placeholder channels only collect raw samples in the interleave loop. They are
            // removed once their samplers have expanded them.
            var digitalChannel1 = new DataloggerChannel();
            digitalChannel1.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalChannel1.SampleRate = digitalSample1Channel.SampleRate;
            LogFile.Channels.Add(digitalChannel1);

            var digitalChannel2 = new DataloggerChannel();
            digitalChannel2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digitalChannel2.SampleRate = digitalSample2Channel.SampleRate;
            LogFile.Channels.Add(digitalChannel2);

            var digitalChannel3 = new DataloggerChannel();
            digitalChannel3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digitalChannel3.SampleRate = digitalSample3Channel.SampleRate;
            LogFile.Channels.Add(digitalChannel3);

            // The cut placeholder gathers packed cut words. InsertCutChannel later splits them
            // into one channel per cut type.
            var cutChannel = new DataloggerChannel();
            cutChannel.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            cutChannel.SampleRate = buffer[11];
            LogFile.Channels.Add(cutChannel);

            // Cursor into the buffer, shared by the descriptor loop and the sample loop. After the
            // descriptors it points at the first sample word.
            var i = 12;

            // Reads two words per extra channel. Example: ChannelsCount 6 runs for 4 and 5, reads
            // words 12 to 15, and leaves i at 16. With a count of 4 or less no descriptors are
            // read and samples begin at 12.
            for (int channelNumber = 4; channelNumber < LogFile.ChannelsCount; ++channelNumber)
            {
                var channel = new DataloggerChannel();
                channel.ChannelType = ((int)buffer[i++]).TryParseEnum(channel.ChannelType);
                channel.SampleRate = buffer[i++];
                channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, LogFile.Adjust);
                channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, LogFile.Adjust);
                channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);
                // These assignments run after the calls above, so the min and max stored on an
                // analog channel are 0 and 1.
                channel.MinValue = 0;
                channel.MaxValue = 1;
                channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;
                LogFile.Channels.Add(channel);

                // The check runs after the channel is added, but the throw abandons the whole
                // decode anyway. A zero rate would make the modulo below NaN, so that channel
                // could never match and take a sample.
                if (channel.SampleRate == 0)
                {
                    throw new Exception("Não é possível montar o log: Sample inválido.");
                }
            }

            // Samples are consumed in list order within each tick, so the order set here fixes
            // which channel each word goes to. OrderBy is stable, so channels with equal rates
            // keep their header order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Each pass is a frame of 1000 ticks. At tick z, every channel whose SampleRate
            // divides z takes the next word. Example with rates 1, 2 and 5: tick 1 feeds only the
            // rate-1 channel, tick 2 feeds rates 1 and 2, and tick 10 feeds all three in that
            // order.
            while (i < buffer.Count)
            {
                for (int z = 1; z <= 1000; ++z)
                {
                    foreach (var channel in LogFile.Channels)
                    {
                        // Both operands are whole numbers held as doubles, so a remainder of
                        // exactly 0 is a plain divisibility test.
                        double m = Convert.ToDouble(z) % Convert.ToDouble(channel.SampleRate);
                        if (m == 0)
                        {
                            // This guard stops mid-frame when the words run out. Channels can
                            // therefore end with different value counts, with the slower ones
                            // usually shorter.
                            if (i < buffer.Count)
                                channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[i++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            // This runs before the cut and digital channels exist.
            LocateEndTime();

            // This runs only when an adjust is attached.
            InsertMathChannels();

            // Must run after the interleave loop, since it reads the cut placeholder's finished
            // value list.
            InsertCutChannel(cutChannel);

            // Each sampler turns its placeholder's raw values into its own channels. It has to run
            // before InsertDigitalChannels reads those lists.
            digitalSample1Channel.UpdateValues(digitalChannel1);
            digitalSample2Channel.UpdateValues(digitalChannel2);
            digitalSample3Channel.UpdateValues(digitalChannel3);

            // Only the expanded channels marked Enable are added, unlike the cut channels, which
            // are added even when disabled.
            InsertDigitalChannels(digitalSample1Channel.Channels);
            InsertDigitalChannels(digitalSample2Channel.Channels);
            InsertDigitalChannels(digitalSample3Channel.Channels);

            // Removing the placeholders leaves only the expanded digital channels and the split
            // cut channels in their place.
            LogFile.Channels.Remove(digitalChannel1);
            LogFile.Channels.Remove(digitalChannel2);
            LogFile.Channels.Remove(digitalChannel3);

            LogFile.Channels.Remove(cutChannel);

            // Colour, group and order are looked up only after every channel exists, so the
            // channels added by the insert steps are covered too.
            for (int j = 0; j < LogFile.Channels.Count; ++j)
            {
                LogFile.Channels[j].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[j].ChannelType).R;
                LogFile.Channels[j].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[j].ChannelType).G;
                LogFile.Channels[j].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[j].ChannelType).B;
                LogFile.Channels[j].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[j].ChannelType);
                LogFile.Channels[j].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[j].ChannelType);
            }

            // The final display order is by group, then by order within the group. This replaces
            // the sample-rate order used while decoding.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last because it looks for the two-step channel, which exists only after the
            // digital channels are inserted.
            LocateStartTime();
        }

        /// <summary>
        /// End time can only shrink here. Otherwise it takes the time of the top channel's last
        /// sample at the current offset. If no channel has the TopChannel type, locatedTime stays
        /// equal to EndTime and nothing changes.
        /// </summary>
        private void LocateEndTime()
        {
            var locatedTime = LogFile.EndTime;
            var topPosChannel = LogFile.GetChannelByType(LogFile.TopChannel);
            if (topPosChannel != null)
                locatedTime = topPosChannel.GetTime(topPosChannel.Values.Count - 1, LogFile.OffSetTime);
            if (locatedTime < LogFile.EndTime)
                LogFile.EndTime = locatedTime;
        }

        /// <summary>
        /// Moves the start offset to the last rising edge of the two-step channel and then
        /// recomputes the end time with that offset. If the channel is absent nothing changes.
        /// </summary>
        private void LocateStartTime()
        {
            var twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            var twoStepChannel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();
            if (twoStepChannel != null)
            {
                var twoStepOn = false;
                var newOffSet = 0.0;
                // twoStepOn drops back on every 0, so each new run of 1s overwrites newOffSet and
                // the last run wins. Example: values 0,1,1,0,1 give the time of index 4. Values
                // other than 0 or 1 neither start nor end a run.
                for (int j = 0; j < twoStepChannel.Values.Count; ++j)
                {
                    if (twoStepChannel.Values[j] == 1 && !twoStepOn)
                    {
                        // The time is computed with the offset still in place before this method
                        // assigns the new one.
                        newOffSet = twoStepChannel.GetTime(j, LogFile.OffSetTime);
                        twoStepOn = true;
                    }
                    else if (twoStepChannel.Values[j] == 0)
                    {
                        twoStepOn = false;
                    }
                }

                // When the channel never reaches 1, newOffSet stays 0.0 and the offset is reset to
                // zero. StartTime is set to -1 only for a positive offset.
                LogFile.OffSetTime = newOffSet;
                if (newOffSet > 0)
                    LogFile.StartTime = -1;

                // The end time is worked out again because it depends on OffSetTime, which has
                // just changed.
                LocateEndTime();
            }
        }

        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null)
                return;

            List<DataloggerChannel> channelBuffer = new List<DataloggerChannel>();

            LogFile.Channels.AddRange(channelBuffer);
        }

        /// <summary>
        /// Splits the cut placeholder into fourteen channels that share its sample rate. Each gets
        /// a 0 to 100 range and no smoothing, and each takes exactly one value per source value.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            var cutChannel1 = new DataloggerChannel();
            cutChannel1.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutChannel1.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel1.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel1.Smooth = 0;
            cutChannel1.Visible = DataloggerUtils.GetVisibleChannels(cutChannel1.ChannelType);
            cutChannel1.Enable = DataloggerUtils.GetEnabledChannels(cutChannel1.ChannelType);
            cutChannel1.MinValue = 0;
            cutChannel1.MaxValue = 100;

            var cutChannel2 = new DataloggerChannel();
            cutChannel2.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutChannel2.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel2.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel2.Smooth = 0;
            cutChannel2.Visible = DataloggerUtils.GetVisibleChannels(cutChannel2.ChannelType);
            cutChannel2.Enable = DataloggerUtils.GetEnabledChannels(cutChannel2.ChannelType);
            cutChannel2.MinValue = 0;
            cutChannel2.MaxValue = 100;

            var cutChannel3 = new DataloggerChannel();
            cutChannel3.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutChannel3.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel3.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel3.Smooth = 0;
            cutChannel3.Visible = DataloggerUtils.GetVisibleChannels(cutChannel3.ChannelType);
            cutChannel3.Enable = DataloggerUtils.GetEnabledChannels(cutChannel3.ChannelType);
            cutChannel3.MinValue = 0;
            cutChannel3.MaxValue = 100;

            var cutChannel4 = new DataloggerChannel();
            cutChannel4.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutChannel4.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel4.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel4.Smooth = 0;
            cutChannel4.Visible = DataloggerUtils.GetVisibleChannels(cutChannel4.ChannelType);
            cutChannel4.Enable = DataloggerUtils.GetEnabledChannels(cutChannel4.ChannelType);
            cutChannel4.MinValue = 0;
            cutChannel4.MaxValue = 100;

            var cutChannel5 = new DataloggerChannel();
            cutChannel5.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutChannel5.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel5.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel5.Smooth = 0;
            cutChannel5.Visible = DataloggerUtils.GetVisibleChannels(cutChannel5.ChannelType);
            cutChannel5.Enable = DataloggerUtils.GetEnabledChannels(cutChannel5.ChannelType);
            cutChannel5.MinValue = 0;
            cutChannel5.MaxValue = 100;

            var cutChannel6 = new DataloggerChannel();
            cutChannel6.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutChannel6.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel6.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel6.Smooth = 0;
            cutChannel6.Visible = DataloggerUtils.GetVisibleChannels(cutChannel6.ChannelType);
            cutChannel6.Enable = DataloggerUtils.GetEnabledChannels(cutChannel6.ChannelType);
            cutChannel6.MinValue = 0;
            cutChannel6.MaxValue = 100;

            var cutChannel7 = new DataloggerChannel();
            cutChannel7.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutChannel7.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel7.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel7.Smooth = 0;
            cutChannel7.Visible = DataloggerUtils.GetVisibleChannels(cutChannel7.ChannelType);
            cutChannel7.Enable = DataloggerUtils.GetEnabledChannels(cutChannel7.ChannelType);
            cutChannel7.MinValue = 0;
            cutChannel7.MaxValue = 100;

            var cutChannel8 = new DataloggerChannel();
            cutChannel8.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutChannel8.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel8.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel8.Smooth = 0;
            cutChannel8.Visible = DataloggerUtils.GetVisibleChannels(cutChannel8.ChannelType);
            cutChannel8.Enable = DataloggerUtils.GetEnabledChannels(cutChannel8.ChannelType);
            cutChannel8.MinValue = 0;
            cutChannel8.MaxValue = 100;

            var cutChannel9 = new DataloggerChannel();
            cutChannel9.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutChannel9.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel9.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel9.Smooth = 0;
            cutChannel9.Visible = DataloggerUtils.GetVisibleChannels(cutChannel9.ChannelType);
            cutChannel9.Enable = DataloggerUtils.GetEnabledChannels(cutChannel9.ChannelType);
            cutChannel9.MinValue = 0;
            cutChannel9.MaxValue = 100;

            var cutChannel10 = new DataloggerChannel();
            cutChannel10.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutChannel10.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel10.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel10.Smooth = 0;
            cutChannel10.Visible = DataloggerUtils.GetVisibleChannels(cutChannel10.ChannelType);
            cutChannel10.Enable = DataloggerUtils.GetEnabledChannels(cutChannel10.ChannelType);
            cutChannel10.MinValue = 0;
            cutChannel10.MaxValue = 100;

            var cutChannel11 = new DataloggerChannel();
            cutChannel11.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutChannel11.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel11.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel11.Smooth = 0;
            cutChannel11.Visible = DataloggerUtils.GetVisibleChannels(cutChannel11.ChannelType);
            cutChannel11.Enable = DataloggerUtils.GetEnabledChannels(cutChannel11.ChannelType);
            cutChannel11.MinValue = 0;
            cutChannel11.MaxValue = 100;

            var cutChannel12 = new DataloggerChannel();
            cutChannel12.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutChannel12.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel12.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel12.Smooth = 0;
            cutChannel12.Visible = DataloggerUtils.GetVisibleChannels(cutChannel12.ChannelType);
            cutChannel12.Enable = DataloggerUtils.GetEnabledChannels(cutChannel12.ChannelType);
            cutChannel12.MinValue = 0;
            cutChannel12.MaxValue = 100;

            var cutChannel13 = new DataloggerChannel();
            cutChannel13.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutChannel13.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel13.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel13.Smooth = 0;
            cutChannel13.Visible = DataloggerUtils.GetVisibleChannels(cutChannel13.ChannelType);
            cutChannel13.Enable = DataloggerUtils.GetEnabledChannels(cutChannel13.ChannelType);
            cutChannel13.MinValue = 0;
            cutChannel13.MaxValue = 100;

            var cutChannel14 = new DataloggerChannel();
            cutChannel14.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutChannel14.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel14.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel14.Smooth = 0;
            cutChannel14.Visible = DataloggerUtils.GetVisibleChannels(cutChannel14.ChannelType);
            cutChannel14.Enable = DataloggerUtils.GetEnabledChannels(cutChannel14.ChannelType);
            cutChannel14.MinValue = 0;
            cutChannel14.MaxValue = 100;

            // For each packed word, at most one cut channel receives the low-byte value and the
            // rest get 0. A word whose high byte matches no listed type adds 0 to all fourteen.
            // Their value lists therefore stay index-aligned with the source.
            for (int j = 0; j < cutChannelBuffer.Values.Count; ++j)
            {
                double cutValue = cutChannelBuffer.Values[j];

                // Values outside 0 to 65535 are forced to 0, because Convert.ToUInt16 would throw
                // an OverflowException for them. A zero word then yields type 0 with value 0.
                if (cutValue > 65535 || cutValue < 0)
                    cutValue = 0;

                // Convert.ToUInt16 rounds a fractional value to the nearest integer instead of
                // truncating it.
                var bufWord = Convert.ToUInt16(cutValue);
                // The high byte selects the cut type and the low byte is the value. Example:
                // 0x0305 gives the type whose numeric value is 3, with value 5.
                var _cutChannelType = (DataloggerFile.CutTypeEnum)(BitMisc.GetHighByte(bufWord));
                var _rpmValue = (double)BitMisc.GetLowByte(bufWord);

                if (_cutChannelType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutChannel1.Values.Add(_rpmValue);
                else
                    cutChannel1.Values.Add(0);

                if (_cutChannelType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutChannel2.Values.Add(_rpmValue);
                else
                    cutChannel2.Values.Add(0);

                if (_cutChannelType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutChannel3.Values.Add(_rpmValue);
                else
                    cutChannel3.Values.Add(0);

                if (_cutChannelType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutChannel4.Values.Add(_rpmValue);
                else
                    cutChannel4.Values.Add(0);

                if (_cutChannelType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutChannel5.Values.Add(_rpmValue);
                else
                    cutChannel5.Values.Add(0);

                if (_cutChannelType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutChannel6.Values.Add(_rpmValue);
                else
                    cutChannel6.Values.Add(0);

                if (_cutChannelType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutChannel7.Values.Add(_rpmValue);
                else
                    cutChannel7.Values.Add(0);

                if (_cutChannelType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutChannel8.Values.Add(_rpmValue);
                else
                    cutChannel8.Values.Add(0);

                if (_cutChannelType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutChannel9.Values.Add(_rpmValue);
                else
                    cutChannel9.Values.Add(0);

                if (_cutChannelType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutChannel10.Values.Add(_rpmValue);
                else
                    cutChannel10.Values.Add(0);

                if (_cutChannelType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutChannel11.Values.Add(_rpmValue);
                else
                    cutChannel11.Values.Add(0);

                if (_cutChannelType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cutChannel12.Values.Add(_rpmValue);
                else
                    cutChannel12.Values.Add(0);

                if (_cutChannelType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutChannel13.Values.Add(_rpmValue);
                else
                    cutChannel13.Values.Add(0);

                if (_cutChannelType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cutChannel14.Values.Add(_rpmValue);
                else
                    cutChannel14.Values.Add(0);
            }

            // A channel with no positive value is disabled but still added, so the full set of
            // fourteen is always present.
            if (cutChannel1.Values.Where(x => x > 0).Count() == 0)
                cutChannel1.Enable = false;
            LogFile.Channels.Add(cutChannel1);

            if (cutChannel2.Values.Where(x => x > 0).Count() == 0)
                cutChannel2.Enable = false;
            LogFile.Channels.Add(cutChannel2);

            if (cutChannel3.Values.Where(x => x > 0).Count() == 0)
                cutChannel3.Enable = false;
            LogFile.Channels.Add(cutChannel3);

            if (cutChannel4.Values.Where(x => x > 0).Count() == 0)
                cutChannel4.Enable = false;
            LogFile.Channels.Add(cutChannel4);

            if (cutChannel5.Values.Where(x => x > 0).Count() == 0)
                cutChannel5.Enable = false;
            LogFile.Channels.Add(cutChannel5);

            if (cutChannel6.Values.Where(x => x > 0).Count() == 0)
                cutChannel6.Enable = false;
            LogFile.Channels.Add(cutChannel6);

            if (cutChannel7.Values.Where(x => x > 0).Count() == 0)
                cutChannel7.Enable = false;
            LogFile.Channels.Add(cutChannel7);

            if (cutChannel8.Values.Where(x => x > 0).Count() == 0)
                cutChannel8.Enable = false;
            LogFile.Channels.Add(cutChannel8);

            if (cutChannel9.Values.Where(x => x > 0).Count() == 0)
                cutChannel9.Enable = false;
            LogFile.Channels.Add(cutChannel9);

            if (cutChannel10.Values.Where(x => x > 0).Count() == 0)
                cutChannel10.Enable = false;
            LogFile.Channels.Add(cutChannel10);

            if (cutChannel11.Values.Where(x => x > 0).Count() == 0)
                cutChannel11.Enable = false;
            LogFile.Channels.Add(cutChannel11);

            if (cutChannel12.Values.Where(x => x > 0).Count() == 0)
                cutChannel12.Enable = false;
            LogFile.Channels.Add(cutChannel12);

            if (cutChannel13.Values.Where(x => x > 0).Count() == 0)
                cutChannel13.Enable = false;
            LogFile.Channels.Add(cutChannel13);

            if (cutChannel14.Values.Where(x => x > 0).Count() == 0)
                cutChannel14.Enable = false;
            LogFile.Channels.Add(cutChannel14);
        }

        /// <summary>
        /// Only channels whose Enable flag is set by their sampler are added. The others are
        /// dropped from the file entirely.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            var channels = list.Where(x => x.Enable).ToList();
            foreach (var channel in channels)
                LogFile.Channels.Add(channel);
        }
    }
}
