/*
 * Decodes a datalogger buffer of 16-bit words into the channels of a DataloggerFile. UpdateData
 * checks the start marker, reads a fixed header and a table of channel types and rates, then hands
 * the interleaved sample words to the channels according to their sample rates. After sampling,
 * the raw cut channel is split into one channel per cut kind, and the digital words and any ExtIgn
 * flags or advanced-diagnostic channel are expanded by their helper classes into separate
 * channels, after which the raw source channels are removed. Colours, groups and order are then
 * assigned, derived math channels are appended when an adjust is loaded, and the list is sorted
 * for display. All state lives in LogFile, which every private method reads and changes, so their
 * order inside UpdateData matters.
 */
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.CalbeTro;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Converts one raw word buffer into LogFile's header fields and channel list. The instance
    /// holds no state besides LogFile, and UpdateData replaces the channel list on each call.
    /// </summary>
    public class Converter_159 : IConverter
    {
        /// <summary>
        /// The file being filled. UpdateData overwrites its header fields and Channels list, and it
        /// reads Adjust for value conversion and math channels. TopChannel, EndTime and OffSetTime
        /// are read when the time window is fixed.
        /// </summary>
        public DataloggerFile LogFile { get; set; }
        /// <summary>
        /// Passed to GetMeasureValue with every sample, unlike LogFile.Version, which is read from
        /// word 1 of the buffer.
        /// </summary>
        private static readonly int VERSION = 159;

        /// <summary>
        /// Only stores the target; nothing is read or written until UpdateData runs.
        /// </summary>
        public Converter_159(DataloggerFile logFile)
        {
            this.LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust ID from word 2, the same word UpdateData stores in LogFile.AdjustID,
        /// without checking the start marker. A buffer of 0, 1 or 2 words gives -1; otherwise the
        /// short is widened to int and keeps its sign.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];

            return -1;
        }

        /// <summary>
        /// Expects this word layout: 0 start marker, 1 version, 2 adjust ID, 3 channel count, 4–11
        /// four 32-bit counters of two words each, 12–27 two words for each of the eight digital
        /// channels, 28–29 the cut channel's type and rate, then a type and rate pair per remaining
        /// channel, then samples to the end. Example: a ChannelsCount of 12 gives three pairs in
        /// words 30–35, and samples start at word 36. A buffer too short for the header throws
        /// ArgumentOutOfRangeException from the List indexer.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // One read cursor is shared by the header, the channel table and the sample loop.
            // Every buffer[index++] advances it, so the order of the reads below is the order of
            // the words in the buffer.
            int index = 0;

            // 0xAAAA does not fit in a short, so unchecked casts it to the same bit pattern as a
            // negative short (-21846). Comparing the short word against the plain int 0xAAAA would
            // never match.
            if (buffer[index++] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Replaces any previous list, so a second call on the same LogFile starts empty rather
            // than appending.
            LogFile.Channels = new List<DataloggerChannel>();

            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[index++];
            LogFile.AdjustID = buffer[index++];
            LogFile.ChannelsCount = buffer[index++];

            // Each counter takes two consecutive words. C# evaluates arguments left to right, so
            // the first word read becomes MakeUInt's first argument.
            LogFile.OdometerTotal = Util.BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
            LogFile.OdometerPartial = Util.BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
            LogFile.HourmeterTotal = Util.BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
            LogFile.HourmeterPartial = Util.BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);

            // Each digital helper takes its two header words here. Its sampled words arrive later
            // through the placeholder configs below.
            var digitalChannel = new DataloggerDigitalChannel(buffer[index++], buffer[index++]);
            var digitalChannel2 = new DataloggerDigitalChannel2(buffer[index++], buffer[index++]);
            var digitalChannel3 = new DataloggerDigitalChannel3(buffer[index++], buffer[index++]);
            var digitalChannel4 = new DataloggerDigitalChannel4(buffer[index++], buffer[index++]);
            var digitalChannel5 = new DataloggerDigitalChannel5(buffer[index++], buffer[index++]);
            var digitalChannel6 = new DataloggerDigitalChannel6(buffer[index++], buffer[index++]);
            var digitalChannel7 = new DataloggerDigitalChannel7(buffer[index++], buffer[index++]);
            var digitalChannel8 = new DataloggerDigitalChannel8(buffer[index++], buffer[index++]);

            // Placeholder channels carry each digital helper's SampleRate. They sit in Channels
            // during sampling so the tick loop gives them their share of words, and they are
            // removed after UpdateValues has read them.
            var digitalChannel1Config = new DataloggerChannel() { ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannelIndex, SampleRate = digitalChannel.SampleRate };
            LogFile.Channels.Add(digitalChannel1Config);

            var digitalChannel2Config = new DataloggerChannel() { ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel2Index, SampleRate = digitalChannel2.SampleRate };
            LogFile.Channels.Add(digitalChannel2Config);

            var digitalChannel3Config = new DataloggerChannel() { ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel3Index, SampleRate = digitalChannel3.SampleRate };
            LogFile.Channels.Add(digitalChannel3Config);

            var digitalChannel4Config = new DataloggerChannel() { ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel4Index, SampleRate = digitalChannel4.SampleRate };
            LogFile.Channels.Add(digitalChannel4Config);

            var digitalChannel5Config = new DataloggerChannel() { ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel5Index, SampleRate = digitalChannel5.SampleRate };
            LogFile.Channels.Add(digitalChannel5Config);

            var digitalChannel6Config = new DataloggerChannel() { ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel6Index, SampleRate = digitalChannel6.SampleRate };
            LogFile.Channels.Add(digitalChannel6Config);

            var digitalChannel7Config = new DataloggerChannel() { ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel7Index, SampleRate = digitalChannel7.SampleRate };
            LogFile.Channels.Add(digitalChannel7Config);

            var digitalChannel8Config = new DataloggerChannel() { ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel8Index, SampleRate = digitalChannel8.SampleRate };
            LogFile.Channels.Add(digitalChannel8Config);

            var cutChannelConfig = new DataloggerChannel();
            // The cut channel's type is read from the buffer like an analog channel's, with the
            // new channel's current ChannelType passed as the fallback argument. Its samples are
            // split later by InsertCutChannel.
            cutChannelConfig.ChannelType = Util.Extensions.TryParseEnum(buffer[index++], cutChannelConfig.ChannelType);
            cutChannelConfig.SampleRate = buffer[index++];
            LogFile.Channels.Add(cutChannelConfig);

            // Starts at 9 because the eight digital placeholders and the cut channel already count
            // toward ChannelsCount. If ChannelsCount is 9 or less, no pairs are read and sampling
            // starts at word 30.
            for (int channelIndex = LogFile.Channels.Count; channelIndex < LogFile.ChannelsCount; channelIndex++)
            {
                DataloggerChannel c = new DataloggerChannel();
                try
                {
                    // Each remaining channel reads two words, type then rate. Its display settings
                    // are then looked up from that type.
                    c.ChannelType = Util.Extensions.TryParseEnum(buffer[index++], c.ChannelType);
                    c.SampleRate = buffer[index++];
                    c.Enable = DataloggerUtils.GetEnabledChannels(c.ChannelType);
                    c.Visible = DataloggerUtils.GetVisibleChannels(c.ChannelType);
                    c.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, c.ChannelType);
                    c.MinValue = Util.MeasureValueUtils.GetMeasureMinValue(c.ChannelType, LogFile.Adjust);
                    c.MaxValue = Util.MeasureValueUtils.GetMeasureMaxValue(c.ChannelType, LogFile.Adjust);
                    c.FixScale = DataloggerUtils.GetFixedScaleConfig(c.ChannelType);

                    c.MinValue = 0;
                    c.MaxValue = 1;

                    // Only channels from this table are marked Analog; the decoded cut outputs are
                    // marked Cut.
                    c.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    LogFile.Channels.Add(c);

                    if (c.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    throw ex;
                }

            }

            // Sorts ascending by SampleRate before sampling, because within one tick the words are
            // handed out in this list order. LINQ OrderBy is stable, so channels with equal rates
            // keep their table order. Changing this sort changes which word each channel receives.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Each pass is one block of 1000 ticks, and a channel with rate r takes one word on
            // every tick that r divides. Example with rates 1, 2 and 5: tick 1 feeds rate 1, tick
            // 2 feeds rates 1 and 2, and tick 10 feeds all three in that order. A full block
            // therefore uses 1000 + 500 + 200 = 1700 words.
            while (index < buffer.Count)
            {
                for (int tick = 1; tick <= 1000; tick++)
                {
                    foreach (DataloggerChannel channel in this.LogFile.Channels)
                    {
                        // A rate of 0 gives NaN here, which never equals 0, so that channel
                        // receives no samples. A rate above 1000 never divides a tick either.
                        double mod = Convert.ToDouble(tick) % Convert.ToDouble(channel.SampleRate);
                        if (mod == 0)
                        {
                            // Guards the last, partial block. Once the buffer runs out, the
                            // remaining ticks read nothing, channels keep the counts reached so
                            // far, and the outer loop then exits.
                            if (index < buffer.Count)
                                channel.Values.Add(Util.MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[index++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            // Runs after the samples are read, before cut and digital channels are added at the
            // end of the list.
            this.LocateEndTime();
            // Reads the raw cut samples gathered above and appends the decoded cut channels. The
            // raw channel itself is removed further down.
            this.InsertCutChannel(cutChannelConfig);

            // Each helper receives its placeholder holding the sampled words. Afterwards,
            // InsertDigitalChannels adds only the helper channels marked Enable.
            digitalChannel.UpdateValues(digitalChannel1Config);
            digitalChannel2.UpdateValues(digitalChannel2Config);
            digitalChannel3.UpdateValues(digitalChannel3Config);
            digitalChannel4.UpdateValues(digitalChannel4Config);
            digitalChannel5.UpdateValues(digitalChannel5Config);
            digitalChannel6.UpdateValues(digitalChannel6Config);
            digitalChannel7.UpdateValues(digitalChannel7Config);
            digitalChannel8.UpdateValues(digitalChannel8Config);
            InsertDigitalChannels(digitalChannel.Channels);
            InsertDigitalChannels(digitalChannel2.Channels);
            InsertDigitalChannels(digitalChannel3.Channels);
            InsertDigitalChannels(digitalChannel4.Channels);
            InsertDigitalChannels(digitalChannel5.Channels);
            InsertDigitalChannels(digitalChannel6.Channels);
            InsertDigitalChannels(digitalChannel7.Channels);
            InsertDigitalChannels(digitalChannel8.Channels);

            // Drops the raw source channels so that only decoded channels remain. This must follow
            // UpdateValues and InsertCutChannel, because both read these channels' values.
            LogFile.Channels.Remove(digitalChannel1Config);
            LogFile.Channels.Remove(digitalChannel2Config);
            LogFile.Channels.Remove(digitalChannel3Config);
            LogFile.Channels.Remove(digitalChannel4Config);
            LogFile.Channels.Remove(digitalChannel5Config);
            LogFile.Channels.Remove(digitalChannel6Config);
            LogFile.Channels.Remove(digitalChannel7Config);
            LogFile.Channels.Remove(digitalChannel8Config);
            LogFile.Channels.Remove(cutChannelConfig);


            // The ExtIgn flags channel comes in as an analog channel from the table. If present,
            // it is expanded into digital channels at its own SampleRate and then removed.
            // FirstOrDefault means only the first such channel is expanded.
            var digitalVeldeNixFlags = LogFile.Channels.Where(x => x.ChannelType == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            if (digitalVeldeNixFlags != null)
            {
                DataloggerDigitalVeldeNixFlags veldeNixFlags = new DataloggerDigitalVeldeNixFlags(digitalVeldeNixFlags.SampleRate);
                veldeNixFlags.UpdateValues(digitalVeldeNixFlags);
                this.InsertDigitalChannels(veldeNixFlags.Channels);
                LogFile.Channels.Remove(digitalVeldeNixFlags);
            }

            // Same expansion for the advanced-diagnostic channel: the first one found is split
            // into digital channels and then removed.
            var digitalAdvDiag = LogFile.Channels.Where(x => x.ChannelType == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            if (digitalAdvDiag != null)
            {
                DataloggerDigitalAdvancedDiag advancedDiag = new DataloggerDigitalAdvancedDiag(digitalAdvDiag.SampleRate);
                advancedDiag.UpdateValues(digitalAdvDiag);
                this.InsertDigitalChannels(advancedDiag.Channels);
                LogFile.Channels.Remove(digitalAdvDiag);
            }


            // Colour, group and order are looked up by type for every channel present at this
            // point. Math channels are added after this loop, so they keep whatever their creators
            // set, and the sort below uses those values.
            for (int i = 0; i < this.LogFile.Channels.Count; i++)
            {
                this.LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).R;
                this.LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).G;
                this.LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).B;
                this.LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(this.LogFile.Channels[i].ChannelType);
                this.LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(this.LogFile.Channels[i].ChannelType);
            }

            // Runs only after all measured and decoded channels exist, because InsertMathChannels
            // checks which input-shaft channels are already present.
            this.InsertMathChannels();

            // Final display order is by Group, then by Order within a group. Ties keep their
            // current order because OrderBy and ThenBy are stable.
            this.LogFile.Channels = this.LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last because it may move OffSetTime, which shifts the time of every sample, and
            // it then recomputes the end time with the new offset.
            this.LocateStartTime();
        }

        /// <summary>
        /// Only ever shrinks EndTime, and does nothing when the top channel is absent. The sample
        /// count comes from the top channel itself.
        /// </summary>
        private void LocateEndTime()
        {
            // Starting from the current EndTime makes the comparison below leave it unchanged when
            // no top channel is found.
            var endTime = LogFile.EndTime;
            var topChannel = LogFile.GetChannelByType(LogFile.TopChannel);
            if (topChannel != null)
                endTime = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);
            if (endTime < LogFile.EndTime)
                LogFile.EndTime = endTime;
        }

        private void LocateStartTime()
        {
            var twoStepEnum = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;

            // Only the first channel of this type is used. Without one, OffSetTime, StartTime and
            // EndTime are left as they are.
            var twoStepChannel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();
            if (twoStepChannel != null)
            {
                // Finds the start of the last run of 1s. A 1 after a 0, or at the start, records
                // its time, a 0 re-arms the scan, and any other value leaves the state alone.
                // Example: for values 0,1,1,0,1,1, index 1 sets startTime, index 3 re-arms, and
                // index 4 sets it again, so the result is the time of index 4.
                bool twoStepBegin = false;
                double startTime = 0;
                for (int i = 0; i < twoStepChannel.Values.Count; i++)
                {
                    if (twoStepChannel.Values[i] == 1 && !twoStepBegin)
                    {
                        // GetTime uses the old OffSetTime here; the new offset is stored only
                        // after the scan.
                        startTime = twoStepChannel.GetTime(i, LogFile.OffSetTime);
                        twoStepBegin = true;
                    }
                    else if (twoStepChannel.Values[i] == 0)
                    {
                        twoStepBegin = false;
                    }
                }
                // Stored even when no 1 was found, in which case the offset becomes 0.
                LogFile.OffSetTime = startTime;

                // StartTime becomes -1 only for a positive start; a start of 0 leaves StartTime as
                // it was.
                if (startTime > 0)
                    LogFile.StartTime = -1;

                // Recomputes the end time with the new offset, and the rule that EndTime only
                // shrinks still applies.
                LocateEndTime();
            }
        }

        private void InsertMathChannels()
        {
            // Without an adjust, no math channel is added.
            if (this.LogFile.Adjust == null)
                return;

            List<DataloggerChannel> channels = new List<DataloggerChannel>();

            // Each creator runs in its own try, so one failure does not stop the rest. A failing
            // creator simply leaves its channel out of the log.
            try
            {
                LogFile.Channels.Add(this.LogFile.Create_RpmVsDriveshaft_MathChannel());
            }
            catch { }

            try
            {
                LogFile.Channels.Add(this.LogFile.Create_DiffSpeed_MathChannel());
            }
            catch { }

            // The driveshaft-based input shaft RPM is added only when no measured input shaft RPM
            // channel exists.
            if (LogFile.Channels.Find(x => x.ChannelType == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                try
                {
                    LogFile.Channels.Add(this.LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }

            }
            // The speed-based input shaft RPM is the last fallback. It is skipped if a measured
            // channel or a Rpm_InputshaftByDriveShaft_Math channel is already in the list, so it
            // depends on whether the add above succeeded and which type it produced.
            if (LogFile.Channels.Find(x => x.ChannelType == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null
                && LogFile.Channels.Find(x => x.ChannelType == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                try
                {
                    LogFile.Channels.Add(this.LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }

            }

            // The remaining creators run regardless of what is present, in this order. Each added
            // channel is already in LogFile.Channels when the next creator runs.
            try
            {
                LogFile.Channels.Add(this.LogFile.Create_ClutchSlip_MathChannel());
            }
            catch { }

            try
            {
                LogFile.Channels.Add(this.LogFile.Create_EgtAverage_MathChannel());
            }
            catch { }
            try
            {
                LogFile.Channels.Add(this.LogFile.Create_TotalFlow_MathChannel());
            }
            catch { }

            try
            {
                LogFile.Channels.Add(this.LogFile.Create_FuelDiffPress_MathChannel());
            }
            catch { }

            try
            {
                LogFile.Channels.Add(this.LogFile.Create_InputshaftCompensed_MathChannel());
            }
            catch { }


            LogFile.Channels.AddRange(channels);
        }

        /// <summary>
        /// Splits the raw cut channel into sixteen Cut channels, one per cut kind, each with the
        /// raw channel's SampleRate, no smoothing and a 0–100 range. Every raw sample adds exactly
        /// one value to each of the sixteen: the rpm part for the matching kind, 0 otherwise. This
        /// keeps all outputs index-aligned with the raw samples on the same time base.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // Every config below is built the same way; only ChannelType differs, and Visible and
            // Enable are looked up from that type.
            var cutSecureConfig = new DataloggerChannel();
            cutSecureConfig.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutSecureConfig.SampleRate = cutChannelBuffer.SampleRate;
            cutSecureConfig.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutSecureConfig.Smooth = 0;
            cutSecureConfig.Visible = DataloggerUtils.GetVisibleChannels(cutSecureConfig.ChannelType);
            cutSecureConfig.Enable = DataloggerUtils.GetEnabledChannels(cutSecureConfig.ChannelType);
            cutSecureConfig.MinValue = 0;
            cutSecureConfig.MaxValue = 100;

            var cutHardConfig = new DataloggerChannel();
            cutHardConfig.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutHardConfig.SampleRate = cutChannelBuffer.SampleRate;
            cutHardConfig.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutHardConfig.Smooth = 0;
            cutHardConfig.Visible = DataloggerUtils.GetVisibleChannels(cutHardConfig.ChannelType);
            cutHardConfig.Enable = DataloggerUtils.GetEnabledChannels(cutHardConfig.ChannelType);
            cutHardConfig.MinValue = 0;
            cutHardConfig.MaxValue = 100;

            var cutBurnoutConfig = new DataloggerChannel();
            cutBurnoutConfig.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutBurnoutConfig.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnoutConfig.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutBurnoutConfig.Smooth = 0;
            cutBurnoutConfig.Visible = DataloggerUtils.GetVisibleChannels(cutBurnoutConfig.ChannelType);
            cutBurnoutConfig.Enable = DataloggerUtils.GetEnabledChannels(cutBurnoutConfig.ChannelType);
            cutBurnoutConfig.MinValue = 0;
            cutBurnoutConfig.MaxValue = 100;

            var cutBurnoutLimitConfig = new DataloggerChannel();
            cutBurnoutLimitConfig.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutBurnoutLimitConfig.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnoutLimitConfig.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutBurnoutLimitConfig.Smooth = 0;
            cutBurnoutLimitConfig.Visible = DataloggerUtils.GetVisibleChannels(cutBurnoutLimitConfig.ChannelType);
            cutBurnoutLimitConfig.Enable = DataloggerUtils.GetEnabledChannels(cutBurnoutLimitConfig.ChannelType);
            cutBurnoutLimitConfig.MinValue = 0;
            cutBurnoutLimitConfig.MaxValue = 100;

            var cutTwostepConfig = new DataloggerChannel();
            cutTwostepConfig.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutTwostepConfig.SampleRate = cutChannelBuffer.SampleRate;
            cutTwostepConfig.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutTwostepConfig.Smooth = 0;
            cutTwostepConfig.Visible = DataloggerUtils.GetVisibleChannels(cutTwostepConfig.ChannelType);
            cutTwostepConfig.Enable = DataloggerUtils.GetEnabledChannels(cutTwostepConfig.ChannelType);
            cutTwostepConfig.MinValue = 0;
            cutTwostepConfig.MaxValue = 100;

            var cutRevLimiterConfig = new DataloggerChannel();
            cutRevLimiterConfig.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutRevLimiterConfig.SampleRate = cutChannelBuffer.SampleRate;
            cutRevLimiterConfig.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRevLimiterConfig.Smooth = 0;
            cutRevLimiterConfig.Visible = DataloggerUtils.GetVisibleChannels(cutRevLimiterConfig.ChannelType);
            cutRevLimiterConfig.Enable = DataloggerUtils.GetEnabledChannels(cutRevLimiterConfig.ChannelType);
            cutRevLimiterConfig.MinValue = 0;
            cutRevLimiterConfig.MaxValue = 100;

            var cutExternLimitConfig = new DataloggerChannel();
            cutExternLimitConfig.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutExternLimitConfig.SampleRate = cutChannelBuffer.SampleRate;
            cutExternLimitConfig.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutExternLimitConfig.Smooth = 0;
            cutExternLimitConfig.Visible = DataloggerUtils.GetVisibleChannels(cutExternLimitConfig.ChannelType);
            cutExternLimitConfig.Enable = DataloggerUtils.GetEnabledChannels(cutExternLimitConfig.ChannelType);
            cutExternLimitConfig.MinValue = 0;
            cutExternLimitConfig.MaxValue = 100;

            var cutDriveshaftLimiterConfig = new DataloggerChannel();
            cutDriveshaftLimiterConfig.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutDriveshaftLimiterConfig.SampleRate = cutChannelBuffer.SampleRate;
            cutDriveshaftLimiterConfig.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutDriveshaftLimiterConfig.Smooth = 0;
            cutDriveshaftLimiterConfig.Visible = DataloggerUtils.GetVisibleChannels(cutDriveshaftLimiterConfig.ChannelType);
            cutDriveshaftLimiterConfig.Enable = DataloggerUtils.GetEnabledChannels(cutDriveshaftLimiterConfig.ChannelType);
            cutDriveshaftLimiterConfig.MinValue = 0;
            cutDriveshaftLimiterConfig.MaxValue = 100;

            var cutThreestepConfig = new DataloggerChannel();
            cutThreestepConfig.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutThreestepConfig.SampleRate = cutChannelBuffer.SampleRate;
            cutThreestepConfig.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutThreestepConfig.Smooth = 0;
            cutThreestepConfig.Visible = DataloggerUtils.GetVisibleChannels(cutThreestepConfig.ChannelType);
            cutThreestepConfig.Enable = DataloggerUtils.GetEnabledChannels(cutThreestepConfig.ChannelType);
            cutThreestepConfig.MinValue = 0;
            cutThreestepConfig.MaxValue = 100;

            var cutMSDConfig = new DataloggerChannel();
            cutMSDConfig.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutMSDConfig.SampleRate = cutChannelBuffer.SampleRate;
            cutMSDConfig.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutMSDConfig.Smooth = 0;
            cutMSDConfig.Visible = DataloggerUtils.GetVisibleChannels(cutMSDConfig.ChannelType);
            cutMSDConfig.Enable = DataloggerUtils.GetEnabledChannels(cutMSDConfig.ChannelType);
            cutMSDConfig.MinValue = 0;
            cutMSDConfig.MaxValue = 100;

            var cutWheelieCtrl = new DataloggerChannel();
            cutWheelieCtrl.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutWheelieCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutWheelieCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutWheelieCtrl.Smooth = 0;
            cutWheelieCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutWheelieCtrl.ChannelType);
            cutWheelieCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutWheelieCtrl.ChannelType);
            cutWheelieCtrl.MinValue = 0;
            cutWheelieCtrl.MaxValue = 100;

            var cutDavisCtrl = new DataloggerChannel();
            cutDavisCtrl.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutDavisCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutDavisCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutDavisCtrl.Smooth = 0;
            cutDavisCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutDavisCtrl.ChannelType);
            cutDavisCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutDavisCtrl.ChannelType);
            cutDavisCtrl.MinValue = 0;
            cutDavisCtrl.MaxValue = 100;

            var cutGearChangeOutCtrl = new DataloggerChannel();
            cutGearChangeOutCtrl.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutGearChangeOutCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutGearChangeOutCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutGearChangeOutCtrl.Smooth = 0;
            cutGearChangeOutCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutGearChangeOutCtrl.ChannelType);
            cutGearChangeOutCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutGearChangeOutCtrl.ChannelType);
            cutGearChangeOutCtrl.MinValue = 0;
            cutGearChangeOutCtrl.MaxValue = 100;

            var cutGearChangeCtrl = new DataloggerChannel();
            cutGearChangeCtrl.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutGearChangeCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutGearChangeCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutGearChangeCtrl.Smooth = 0;
            cutGearChangeCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutGearChangeCtrl.ChannelType);
            cutGearChangeCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutGearChangeCtrl.ChannelType);
            cutGearChangeCtrl.MinValue = 0;
            cutGearChangeCtrl.MaxValue = 100;

            var cutPitLimitCtrl = new DataloggerChannel();
            cutPitLimitCtrl.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            cutPitLimitCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutPitLimitCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutPitLimitCtrl.Smooth = 0;
            cutPitLimitCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutPitLimitCtrl.ChannelType);
            cutPitLimitCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutPitLimitCtrl.ChannelType);
            cutPitLimitCtrl.MinValue = 0;
            cutPitLimitCtrl.MaxValue = 100;

            var cutTractionCtrl = new DataloggerChannel();
            cutTractionCtrl.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            cutTractionCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutTractionCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutTractionCtrl.Smooth = 0;
            cutTractionCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutTractionCtrl.ChannelType);
            cutTractionCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutTractionCtrl.ChannelType);
            cutTractionCtrl.MinValue = 0;
            cutTractionCtrl.MaxValue = 100;


            // Decodes one raw value per iteration. An empty raw channel leaves all sixteen outputs
            // empty, and each of them is then disabled below.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double value = cutChannelBuffer.Values[i];
                // Values outside 0–65535 become 0 because Convert.ToUInt16 throws
                // OverflowException outside that range. A fractional value is rounded to the
                // nearest integer, with halves going to even.
                if (value > 65535 || value < 0)
                    value = 0;
                // GetHighByte's result is cast to CutTypeEnum and GetLowByte's result is kept as
                // the rpm value. A number that matches no enum member still casts, and then every
                // output gets 0 for this sample.
                var cutType = (DataloggerFile.CutTypeEnum)Util.BitMisc.GetHighByte(Convert.ToUInt16(value));
                var cutRpm = Util.BitMisc.GetLowByte(Convert.ToUInt16(value));
                // At most one of the sixteen comparisons below can match, so at most one output
                // receives a non-zero value per sample. The rest receive 0 as padding.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutSecureConfig.Values.Add(cutRpm);
                else
                    cutSecureConfig.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutHardConfig.Values.Add(cutRpm);
                else
                    cutHardConfig.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutBurnoutConfig.Values.Add(cutRpm);
                else
                    cutBurnoutConfig.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutBurnoutLimitConfig.Values.Add(cutRpm);
                else
                    cutBurnoutLimitConfig.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutTwostepConfig.Values.Add(cutRpm);
                else
                    cutTwostepConfig.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutRevLimiterConfig.Values.Add(cutRpm);
                else
                    cutRevLimiterConfig.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutExternLimitConfig.Values.Add(cutRpm);
                else
                    cutExternLimitConfig.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutDriveshaftLimiterConfig.Values.Add(cutRpm);
                else
                    cutDriveshaftLimiterConfig.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutThreestepConfig.Values.Add(cutRpm);
                else
                    cutThreestepConfig.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutMSDConfig.Values.Add(cutRpm);
                else
                    cutMSDConfig.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutWheelieCtrl.Values.Add(cutRpm);
                else
                    cutWheelieCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cutDavisCtrl.Values.Add(cutRpm);
                else
                    cutDavisCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutGearChangeOutCtrl.Values.Add(cutRpm);
                else
                    cutGearChangeOutCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cutGearChangeCtrl.Values.Add(cutRpm);
                else
                    cutGearChangeCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    cutPitLimitCtrl.Values.Add(cutRpm);
                else
                    cutPitLimitCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    cutTractionCtrl.Values.Add(cutRpm);
                else
                    cutTractionCtrl.Values.Add(0);

            }
            // A cut output with no positive value is still added but disabled, whereas
            // InsertDigitalChannels drops disabled channels altogether.
            if (cutSecureConfig.Values.Where(x => x > 0).Count() == 0)
                cutSecureConfig.Enable = false;
            LogFile.Channels.Add(cutSecureConfig);

            if (cutHardConfig.Values.Where(x => x > 0).Count() == 0)
                cutHardConfig.Enable = false;
            LogFile.Channels.Add(cutHardConfig);

            if (cutBurnoutConfig.Values.Where(x => x > 0).Count() == 0)
                cutBurnoutConfig.Enable = false;
            LogFile.Channels.Add(cutBurnoutConfig);

            if (cutBurnoutLimitConfig.Values.Where(x => x > 0).Count() == 0)
                cutBurnoutLimitConfig.Enable = false;
            LogFile.Channels.Add(cutBurnoutLimitConfig);

            if (cutTwostepConfig.Values.Where(x => x > 0).Count() == 0)
                cutTwostepConfig.Enable = false;
            LogFile.Channels.Add(cutTwostepConfig);

            if (cutRevLimiterConfig.Values.Where(x => x > 0).Count() == 0)
                cutRevLimiterConfig.Enable = false;
            LogFile.Channels.Add(cutRevLimiterConfig);

            if (cutExternLimitConfig.Values.Where(x => x > 0).Count() == 0)
                cutExternLimitConfig.Enable = false;
            LogFile.Channels.Add(cutExternLimitConfig);

            if (cutDriveshaftLimiterConfig.Values.Where(x => x > 0).Count() == 0)
                cutDriveshaftLimiterConfig.Enable = false;
            LogFile.Channels.Add(cutDriveshaftLimiterConfig);

            if (cutThreestepConfig.Values.Where(x => x > 0).Count() == 0)
                cutThreestepConfig.Enable = false;
            LogFile.Channels.Add(cutThreestepConfig);

            if (cutMSDConfig.Values.Where(x => x > 0).Count() == 0)
                cutMSDConfig.Enable = false;
            LogFile.Channels.Add(cutMSDConfig);

            if (cutWheelieCtrl.Values.Where(x => x > 0).Count() == 0)
                cutWheelieCtrl.Enable = false;
            LogFile.Channels.Add(cutWheelieCtrl);

            if (cutDavisCtrl.Values.Where(x => x > 0).Count() == 0)
                cutDavisCtrl.Enable = false;
            LogFile.Channels.Add(cutDavisCtrl);

            if (cutGearChangeOutCtrl.Values.Where(x => x > 0).Count() == 0)
                cutGearChangeOutCtrl.Enable = false;
            LogFile.Channels.Add(cutGearChangeOutCtrl);

            if (cutGearChangeCtrl.Values.Where(x => x > 0).Count() == 0)
                cutGearChangeCtrl.Enable = false;
            LogFile.Channels.Add(cutGearChangeCtrl);

            if (cutPitLimitCtrl.Values.Where(x => x > 0).Count() == 0)
                cutPitLimitCtrl.Enable = false;
            LogFile.Channels.Add(cutPitLimitCtrl);

            if (cutTractionCtrl.Values.Where(x => x > 0).Count() == 0)
                cutTractionCtrl.Enable = false;
            LogFile.Channels.Add(cutTractionCtrl);
        }

        /// <summary>
        /// Appends only channels with Enable set, in list order. Disabled channels are left out of
        /// the log rather than kept hidden, and an empty list adds nothing.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> enabledChannels = list.Where(x => x.Enable).ToList();
            foreach (var channel in enabledChannels)
                LogFile.Channels.Add(channel);
        }
    }
}
