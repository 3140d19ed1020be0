/*
 * Converts a raw log, given as a list of 16-bit words, into the channels of a DataloggerFile.
 * UpdateData checks the start marker, reads a fixed header and one type/rate pair per analog
 * channel, then deals the remaining words out to channels tick by tick according to each channel's
 * sample rate. It then expands the packed cut channel into one channel per cut type, hands the
 * three raw digital channels to their decoders and adds the enabled decoded channels, drops the
 * four raw staging channels, and styles and sorts what is left. LocateEndTime and LocateStartTime
 * finally trim EndTime and set OffSetTime from the channels' timing.
 */
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// UpdateData replaces LogFile.Channels with a new list before filling it, so channels from an
    /// earlier call on the same file do not carry over.
    /// </summary>
    public class Converter_137 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue with every sample, so the value conversion
        /// can depend on this log layout; it is not compared with the version word read from the
        /// buffer.
        /// </summary>
        private static readonly int VERSION = 137;

        /// <summary>
        /// Every write in UpdateData goes to this file, and Adjust, TopChannel, EndTime and
        /// OffSetTime are read back from it during the same call.
        /// </summary>
        public FTManager_Bll.CalbeTro.DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Only stores the reference; nothing is read from any buffer until UpdateData runs.
        /// </summary>
        public Converter_137(FTManager_Bll.CalbeTro.DataloggerFile logFile)
        {
            this.LogFile = logFile;
        }

        /// <summary>
        /// Reads the same word that UpdateData stores into AdjustID, without checking the start
        /// marker; a buffer of two words or fewer gives -1.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            return buffer.Count > 2 ? buffer[2] : -1;
        }


        /// <summary>
        /// Header layout read here: word 0 start marker, 1 version, 2 adjust ID, 3 channel count
        /// including four fixed channels, 4 to 9 three pairs for the digital decoders, 11 the cut
        /// channel's rate, then one (type, rate) pair per further channel from word 12; word 10 is
        /// not read. Example: a count of 6 puts pairs at words 12-13 and 14-15, and sample data
        /// starts at word 16. A buffer shorter than its header makes the List indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // The word is compared as a signed short. Any other value aborts before LogFile is
            // touched, so a rejected buffer leaves the file's previous channels and header fields
            // in place.
            if (buffer[0] != -21846)
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // From here on LogFile is modified; an exception later in the method leaves it partly
            // filled.
            this.LogFile.Channels = new List<FTManager_Bll.CalbeTro.DataloggerChannel>();
            // FileVersion comes from DataloggerFile's own constant, while Version records the word
            // read from the buffer.
            this.LogFile.FileVersion = FTManager_Bll.CalbeTro.DataloggerFile.FILE_VERSION;
            this.LogFile.Version = buffer[1];
            this.LogFile.AdjustID = buffer[2];
            this.LogFile.ChannelsCount = buffer[3];
            // Each digital decoder is built from two header words; its SampleRate becomes the rate
            // of the raw channel that collects its words, and UpdateValues later turns those words
            // into the decoder's Channels.
            FTManager_Bll.CalbeTro.DataloggerDigitalChannel dataloggerDigitalChannel1 = new FTManager_Bll.CalbeTro.DataloggerDigitalChannel(buffer[4], buffer[5]);
            FTManager_Bll.CalbeTro.DataloggerDigitalChannel2 dataloggerDigitalChannel2 = new FTManager_Bll.CalbeTro.DataloggerDigitalChannel2(buffer[6], buffer[7]);
            FTManager_Bll.CalbeTro.DataloggerDigitalChannel3 dataloggerDigitalChannel3 = new FTManager_Bll.CalbeTro.DataloggerDigitalChannel3(buffer[8], buffer[9]);
            // The three raw digital channels and the cut channel only stage packed words while the
            // data are read; they are removed from LogFile.Channels near the end, once their
            // contents have been decoded.
            FTManager_Bll.CalbeTro.DataloggerChannel digitalBufferChannel = new FTManager_Bll.CalbeTro.DataloggerChannel();
            digitalBufferChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalBufferChannel.SampleRate = dataloggerDigitalChannel1.SampleRate;
            this.LogFile.Channels.Add(digitalBufferChannel);
            FTManager_Bll.CalbeTro.DataloggerChannel digitalBufferChannel2 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            digitalBufferChannel2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digitalBufferChannel2.SampleRate = dataloggerDigitalChannel2.SampleRate;
            this.LogFile.Channels.Add(digitalBufferChannel2);
            FTManager_Bll.CalbeTro.DataloggerChannel digitalBufferChannel3 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            digitalBufferChannel3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digitalBufferChannel3.SampleRate = dataloggerDigitalChannel3.SampleRate;
            this.LogFile.Channels.Add(digitalBufferChannel3);
            // Only type and rate are set on this channel, because InsertCutChannel splits it and
            // it is removed before display attributes are assigned.
            FTManager_Bll.CalbeTro.DataloggerChannel cutBufferChannel = new FTManager_Bll.CalbeTro.DataloggerChannel();
            cutBufferChannel.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            cutBufferChannel.SampleRate = buffer[11];
            this.LogFile.Channels.Add(cutBufferChannel);
            // The first analog pair sits at word 12; index moves two words per channel, so after
            // the loop it points at the first sample word.
            int index = 12;
            // Starts at 4 because the count includes the three digital channels and the cut
            // channel; a count of 4 or less adds no analog channel and sample data starts at word
            // 12.
            for (int channelIndex = 4; channelIndex < this.LogFile.ChannelsCount; ++channelIndex)
            {
                FTManager_Bll.CalbeTro.DataloggerChannel analogChannel = new FTManager_Bll.CalbeTro.DataloggerChannel();
                analogChannel.ChannelType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[index], analogChannel.ChannelType);
                analogChannel.SampleRate = buffer[index + 1];

                // Settings
                analogChannel.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(analogChannel.ChannelType);
                analogChannel.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(analogChannel.ChannelType);
                // Smoothing is looked up for the Analog value type together with the channel type.
                analogChannel.Smooth = FTManager_Bll.CalbeTro.DataloggerUtils.GetSmoothChannels(FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Analog, analogChannel.ChannelType);


                analogChannel.MinValue = MeasureValueUtils.GetMeasureMinValue(analogChannel.ChannelType, LogFile.Adjust);
                analogChannel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(analogChannel.ChannelType, LogFile.Adjust);
                analogChannel.FixScale = FTManager_Bll.CalbeTro.DataloggerUtils.GetFixedScaleConfig(analogChannel.ChannelType);
                analogChannel.MinValue = 0d;
                analogChannel.MaxValue = 1d;
                analogChannel.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Analog;

                this.LogFile.Channels.Add(analogChannel);
                index += 2;
                // The check runs after the channel was added, so when it throws LogFile keeps a
                // partial channel list. A zero rate would make the tick test below compute x % 0,
                // which is NaN for doubles and never equals 0.
                if (analogChannel.SampleRate == 0)
                    throw new Exception("Não é possível montar o log: Sample inválido.");
            }
            // This sort sets the order in which channels take their words within each tick, so it
            // must match the order the unit wrote them. It also leaves the channel with the
            // smallest rate (the most samples) first.
            this.LogFile.Channels = this.LogFile.Channels.OrderBy<FTManager_Bll.CalbeTro.DataloggerChannel, int>(x => x.SampleRate).ToList<FTManager_Bll.CalbeTro.DataloggerChannel>();
            // Reads the data area in blocks of 1000 ticks until every word is used. Within a block
            // a channel with rate r takes one word on each tick that is a multiple of r, in the
            // order of the sorted list, so it gets 1000 / r words per block, rounded down.
            // Example: rates 1, 1 and 10 read three words at tick 10 and two at tick 11.
            while (index < buffer.Count)
            {
                // Tick restarts at 1 for each block, so a rate that does not divide 1000 gets an
                // uneven gap at the boundary: rate 3 samples at ticks 3 to 999, then at tick 3 of
                // the next block, four ticks later.
                for (int tick = 1; tick <= 1000; ++tick)
                {
                    foreach (FTManager_Bll.CalbeTro.DataloggerChannel channel in this.LogFile.Channels)
                    {
                        // Both operands are converted to double, so this is a floating-point
                        // remainder; for whole ticks and nonzero whole rates it behaves like
                        // integer modulo.
                        double mod = Convert.ToDouble(tick) % Convert.ToDouble(channel.SampleRate);
                        // The index guard lets the last block stop part-way when the words run
                        // out, so channels later in the order can end one sample shorter than
                        // channels read before them on the same tick.
                        if (mod == 0.0 && index < buffer.Count)
                            channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[index++], this.LogFile.Adjust, VERSION));
                    }
                }
            }
            // The order below matters: the end time is located while the staging channels are
            // still in the list, the cut and digital buffers are expanded before they are removed,
            // and Group and Order are assigned before the final sort uses them.
            this.LocateEndTime();
            this.InsertMathChannels();
            this.InsertCutChannel(cutBufferChannel);
            // UpdateValues gives each decoder the words its raw channel collected;
            // InsertDigitalChannels then adds only the decoded channels that are enabled.
            dataloggerDigitalChannel1.UpdateValues(digitalBufferChannel);
            dataloggerDigitalChannel2.UpdateValues(digitalBufferChannel2);
            dataloggerDigitalChannel3.UpdateValues(digitalBufferChannel3);
            this.InsertDigitalChannels(dataloggerDigitalChannel1.Channels);
            this.InsertDigitalChannels(dataloggerDigitalChannel2.Channels);
            this.InsertDigitalChannels(dataloggerDigitalChannel3.Channels);
            // Drops the four staging channels now that their contents live in the decoded digital
            // and cut channels.
            this.LogFile.Channels.Remove(digitalBufferChannel);
            this.LogFile.Channels.Remove(digitalBufferChannel2);
            this.LogFile.Channels.Remove(digitalBufferChannel3);
            this.LogFile.Channels.Remove(cutBufferChannel);
            // Colour, group and order are looked up by channel type for every remaining channel,
            // including decoded digital and cut channels; Group and Order are the keys of the sort
            // below.
            for (int i = 0; i < this.LogFile.Channels.Count; ++i)
            {
                this.LogFile.Channels[i].ColorR = FTManager_Bll.CalbeTro.DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).R;
                this.LogFile.Channels[i].ColorG = FTManager_Bll.CalbeTro.DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).G;
                this.LogFile.Channels[i].ColorB = FTManager_Bll.CalbeTro.DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).B;
                this.LogFile.Channels[i].Group = FTManager_Bll.CalbeTro.DataloggerUtils.GetGroupChannels(this.LogFile.Channels[i].ChannelType);
                this.LogFile.Channels[i].Order = FTManager_Bll.CalbeTro.DataloggerUtils.GetOrderChannels(this.LogFile.Channels[i].ChannelType);
            }
            // OrderBy and ThenBy are stable, so channels with equal Group and Order keep the order
            // in which they were added.
            this.LogFile.Channels = this.LogFile.Channels.OrderBy<FTManager_Bll.CalbeTro.DataloggerChannel, int>(x => x.Group).ThenBy<FTManager_Bll.CalbeTro.DataloggerChannel, int>(x => x.Order).ToList<FTManager_Bll.CalbeTro.DataloggerChannel>();
            // Runs last because it searches the final list for the two-step channel and may change
            // OffSetTime, which LocateEndTime then uses.
            this.LocateStartTime();
        }

        /// <summary>
        /// Only ever shortens EndTime, to the time of the last sample of the top channel, using
        /// the top channel's timing. If the top channel is not found, EndTime stays as it was.
        /// </summary>
        private void LocateEndTime()
        {
            double endTime = this.LogFile.EndTime;
            FTManager_Bll.CalbeTro.DataloggerChannel topChannel = this.LogFile.GetChannelByType(this.LogFile.TopChannel);
            if (topChannel != null)
                endTime = topChannel.GetTime(topChannel.Values.Count - 1, this.LogFile.OffSetTime);
            if (endTime >= this.LogFile.EndTime)
                return;
            this.LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Sets OffSetTime to the time at which the last run of 1s in the validated two-step
        /// channel begins. Without that channel nothing changes. Example: values 0, 1, 1, 0, 1 give
        /// rising edges at samples 1 and 4, and the offset is the time of sample 4.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            // Null when the final list holds no channel of this type; if several do, the first in
            // the sorted order is used.
            FTManager_Bll.CalbeTro.DataloggerChannel twoStepChannel = this.LogFile.Channels.Where<FTManager_Bll.CalbeTro.DataloggerChannel>(x => x.ChannelType == twoStepEnum).FirstOrDefault<FTManager_Bll.CalbeTro.DataloggerChannel>();
            if (twoStepChannel == null)
                return;
            // locked is true while inside a run of 1s, so only the first sample of each run sets
            // the offset; only an exact 0 ends a run, and any other value leaves locked as it is.
            bool locked = false;
            double offset = 0.0;
            for (int index = 0; index < twoStepChannel.Values.Count; ++index)
            {
                if (twoStepChannel.Values[index] == 1.0 && !locked)
                {
                    // Computed with the OffSetTime in force before this method; each later rising
                    // edge overwrites it, so the last edge wins.
                    offset = twoStepChannel.GetTime(index, this.LogFile.OffSetTime);
                    locked = true;
                }
                else if (twoStepChannel.Values[index] == 0.0)
                    locked = false;
            }
            // Assigned even when no 1 was seen, which sets OffSetTime to 0.
            this.LogFile.OffSetTime = offset;
            if (offset > 0.0)
                this.LogFile.StartTime = -1.0;
            // EndTime was computed with the old OffSetTime; because LocateEndTime only shortens
            // EndTime, the new offset can move it earlier but never later.
            this.LocateEndTime();
        }


        private void InsertMathChannels()
        {
            if (this.LogFile.Adjust == null)
                return;
            List<FTManager_Bll.CalbeTro.DataloggerChannel> mathChannels = new List<FTManager_Bll.CalbeTro.DataloggerChannel>();
            this.LogFile.Channels.AddRange(mathChannels);
        }

        /// <summary>
        /// Splits each packed cut sample into fourteen channels, one per cut type, all at the
        /// buffer's sample rate so they share its timing. Every sample index gets exactly one entry
        /// in each channel: the low byte for the channel whose type equals the high byte, and 0 in
        /// the others. Channels that never receive a value above 0 are still added, but disabled.
        /// </summary>
        private void InsertCutChannel(FTManager_Bll.CalbeTro.DataloggerChannel cutChannelBuffer)
        {
            FTManager_Bll.CalbeTro.DataloggerChannel cutChannel1 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            // The measure type set here names the channel for display, while the CutTypeEnum value
            // compared in the loop below selects which samples it receives; each channel pairs one
            // of each.
            cutChannel1.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutChannel1.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel1.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            // Every cut channel gets Smooth 0 and a fixed range of 0 to 100; visibility and enable
            // come from DataloggerUtils by type, and enable may be switched off after the loop.
            cutChannel1.Smooth = 0;
            cutChannel1.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(cutChannel1.ChannelType);
            cutChannel1.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(cutChannel1.ChannelType);
            cutChannel1.MinValue = 0.0;
            cutChannel1.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel cutChannel2 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            cutChannel2.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutChannel2.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel2.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel2.Smooth = 0;
            cutChannel2.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(cutChannel2.ChannelType);
            cutChannel2.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(cutChannel2.ChannelType);
            cutChannel2.MinValue = 0.0;
            cutChannel2.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel cutChannel3 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            cutChannel3.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutChannel3.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel3.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel3.Smooth = 0;
            cutChannel3.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(cutChannel3.ChannelType);
            cutChannel3.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(cutChannel3.ChannelType);
            cutChannel3.MinValue = 0.0;
            cutChannel3.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel cutChannel4 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            cutChannel4.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutChannel4.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel4.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel4.Smooth = 0;
            cutChannel4.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(cutChannel4.ChannelType);
            cutChannel4.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(cutChannel4.ChannelType);
            cutChannel4.MinValue = 0.0;
            cutChannel4.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel cutChannel5 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            cutChannel5.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutChannel5.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel5.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel5.Smooth = 0;
            cutChannel5.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(cutChannel5.ChannelType);
            cutChannel5.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(cutChannel5.ChannelType);
            cutChannel5.MinValue = 0.0;
            cutChannel5.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel cutChannel6 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            cutChannel6.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutChannel6.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel6.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel6.Smooth = 0;
            cutChannel6.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(cutChannel6.ChannelType);
            cutChannel6.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(cutChannel6.ChannelType);
            cutChannel6.MinValue = 0.0;
            cutChannel6.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel cutChannel7 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            cutChannel7.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutChannel7.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel7.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel7.Smooth = 0;
            cutChannel7.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(cutChannel7.ChannelType);
            cutChannel7.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(cutChannel7.ChannelType);
            cutChannel7.MinValue = 0.0;
            cutChannel7.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel cutChannel8 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            cutChannel8.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutChannel8.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel8.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel8.Smooth = 0;
            cutChannel8.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(cutChannel8.ChannelType);
            cutChannel8.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(cutChannel8.ChannelType);
            cutChannel8.MinValue = 0.0;
            cutChannel8.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel cutChannel9 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            cutChannel9.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutChannel9.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel9.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel9.Smooth = 0;
            cutChannel9.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(cutChannel9.ChannelType);
            cutChannel9.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(cutChannel9.ChannelType);
            cutChannel9.MinValue = 0.0;
            cutChannel9.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel cutChannel10 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            cutChannel10.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutChannel10.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel10.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel10.Smooth = 0;
            cutChannel10.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(cutChannel10.ChannelType);
            cutChannel10.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(cutChannel10.ChannelType);
            cutChannel10.MinValue = 0.0;
            cutChannel10.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel cutChannel11 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            cutChannel11.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutChannel11.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel11.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel11.Smooth = 0;
            cutChannel11.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(cutChannel11.ChannelType);
            cutChannel11.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(cutChannel11.ChannelType);
            cutChannel11.MinValue = 0.0;
            cutChannel11.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel cutChannel12 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            cutChannel12.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutChannel12.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel12.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel12.Smooth = 0;
            cutChannel12.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(cutChannel12.ChannelType);
            cutChannel12.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(cutChannel12.ChannelType);
            cutChannel12.MinValue = 0.0;
            cutChannel12.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel cutChannel13 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            cutChannel13.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutChannel13.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel13.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel13.Smooth = 0;
            cutChannel13.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(cutChannel13.ChannelType);
            cutChannel13.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(cutChannel13.ChannelType);
            cutChannel13.MinValue = 0.0;
            cutChannel13.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel cutChannel14 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            cutChannel14.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutChannel14.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel14.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel14.Smooth = 0;
            cutChannel14.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(cutChannel14.ChannelType);
            cutChannel14.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(cutChannel14.ChannelType);
            cutChannel14.MinValue = 0.0;
            cutChannel14.MaxValue = 100.0;
            for (int index = 0; index < cutChannelBuffer.Values.Count; ++index)
            {
                double cutValue = cutChannelBuffer.Values[index];
                // Values outside 0 to 65535 are zeroed because Convert.ToUInt16 throws
                // OverflowException for them; in range it rounds a fractional value to the nearest
                // integer, ties to even.
                if (cutValue > ushort.MaxValue || cutValue < 0.0)
                    cutValue = 0.0;
                // The high byte is cast to CutTypeEnum and the low byte kept as the value, so a
                // cut value can only be 0 to 255. A zeroed word adds 0 to every channel, whichever
                // type 0 names.
                FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum cutTypeEnum = (FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(cutValue));
                double cutValueRpm = BitMisc.GetLowByte(Convert.ToUInt16(cutValue));
                // The fourteen tests are independent rather than else-if, so every channel grows
                // by one entry per sample and stays index-aligned with the buffer; a type that
                // matches none of them adds 0 to all.
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutChannel1.Values.Add(cutValueRpm);
                else
                    cutChannel1.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutChannel2.Values.Add(cutValueRpm);
                else
                    cutChannel2.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutChannel3.Values.Add(cutValueRpm);
                else
                    cutChannel3.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutChannel4.Values.Add(cutValueRpm);
                else
                    cutChannel4.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutChannel5.Values.Add(cutValueRpm);
                else
                    cutChannel5.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutChannel6.Values.Add(cutValueRpm);
                else
                    cutChannel6.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutChannel7.Values.Add(cutValueRpm);
                else
                    cutChannel7.Values.Add(0.0);
                // CUT_DRIVESHAFT_LIMIT fills the channel typed CUT_DRVSHFTLIMITER_Index, the one
                // pair here whose names are spelled differently.
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutChannel8.Values.Add(cutValueRpm);
                else
                    cutChannel8.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutChannel9.Values.Add(cutValueRpm);
                else
                    cutChannel9.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutChannel10.Values.Add(cutValueRpm);
                else
                    cutChannel10.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutChannel11.Values.Add(cutValueRpm);
                else
                    cutChannel11.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cutChannel12.Values.Add(cutValueRpm);
                else
                    cutChannel12.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutChannel13.Values.Add(cutValueRpm);
                else
                    cutChannel13.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cutChannel14.Values.Add(cutValueRpm);
                else
                    cutChannel14.Values.Add(0.0);
            }
            // A channel is disabled when no entry is above 0, which includes an empty buffer; it
            // is still added, so every cut type is present in Channels.
            if (cutChannel1.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                cutChannel1.Enable = false;
            this.LogFile.Channels.Add(cutChannel1);
            if (cutChannel2.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                cutChannel2.Enable = false;
            this.LogFile.Channels.Add(cutChannel2);
            if (cutChannel3.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                cutChannel3.Enable = false;
            this.LogFile.Channels.Add(cutChannel3);
            if (cutChannel4.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                cutChannel4.Enable = false;
            this.LogFile.Channels.Add(cutChannel4);
            if (cutChannel5.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                cutChannel5.Enable = false;
            this.LogFile.Channels.Add(cutChannel5);
            if (cutChannel6.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                cutChannel6.Enable = false;
            this.LogFile.Channels.Add(cutChannel6);
            if (cutChannel7.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                cutChannel7.Enable = false;
            this.LogFile.Channels.Add(cutChannel7);
            if (cutChannel8.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                cutChannel8.Enable = false;
            this.LogFile.Channels.Add(cutChannel8);
            if (cutChannel9.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                cutChannel9.Enable = false;
            this.LogFile.Channels.Add(cutChannel9);
            if (cutChannel10.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                cutChannel10.Enable = false;
            this.LogFile.Channels.Add(cutChannel10);
            if (cutChannel11.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                cutChannel11.Enable = false;
            this.LogFile.Channels.Add(cutChannel11);
            if (cutChannel12.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                cutChannel12.Enable = false;
            this.LogFile.Channels.Add(cutChannel12);
            if (cutChannel13.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                cutChannel13.Enable = false;
            this.LogFile.Channels.Add(cutChannel13);
            if (cutChannel14.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                cutChannel14.Enable = false;
            this.LogFile.Channels.Add(cutChannel14);
        }

        /// <summary>
        /// Adds only the channels with Enable set, in their list order; disabled decoded channels
        /// are left out entirely, unlike cut channels, which are added even when disabled.
        /// </summary>
        private void InsertDigitalChannels(List<FTManager_Bll.CalbeTro.DataloggerChannel> list)
        {
            List<FTManager_Bll.CalbeTro.DataloggerChannel> enabledChannels = list.Where<FTManager_Bll.CalbeTro.DataloggerChannel>(x => x.Enable).ToList<FTManager_Bll.CalbeTro.DataloggerChannel>();
            foreach (FTManager_Bll.CalbeTro.DataloggerChannel channel in enabledChannels)
                this.LogFile.Channels.Add(channel);
        }
    }
}
