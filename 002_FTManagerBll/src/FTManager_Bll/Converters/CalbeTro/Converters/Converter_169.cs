/*
 * Decodes one datalogger memory dump, a list of 16-bit words, into the channels of LogFile.
 * UpdateData reads a fixed header and the channel table, then deals the sample words out to the
 * channels in sampling order. It then replaces its raw placeholder channels with decoded ones:
 * cut-mode channels from InsertCutChannel, bit channels from the digital descriptor objects, and
 * flag and diagnostic channels. Finally it styles and sorts the channels, adds derived math
 * channels, and trims the time window. The helpers share only LogFile and are called from
 * UpdateData in a fixed order, because each step depends on the channels the earlier steps left in
 * the list.
 */
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Keeps no state besides LogFile. UpdateData replaces LogFile.Channels, but LogFile.EndTime is
    /// only ever lowered and OffSetTime is only rewritten when a two-step channel exists, so values
    /// already on the target object carry into the result.
    /// </summary>
    public class Converter_169 : IConverter
    {
        /// <summary>
        /// Passed with every sample to MeasureValueUtils.GetMeasureValue, so raw words are scaled
        /// for this format number whatever the Version word in the header says.
        /// </summary>
        private static readonly int VERSION = 169;

        /// <summary>
        /// Target of the decode. UpdateData reads LogFile.Adjust for value conversion, min/max
        /// lookup and math channels, so an adjust attached before the call changes the result; a
        /// null Adjust skips the math channels entirely.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_169(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust ID straight from word 2, the same slot UpdateData assigns to AdjustID
        /// (after the marker and the version), without checking the marker. It returns -1 when the
        /// buffer has fewer than three words, e.g. a two-word buffer.
        /// </summary>
        public int GetAdjustID(List<Int16> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;
        }

        /// <summary>
        /// Header layout, by word index: 0 marker, 1 version, 2 adjust ID, 3 channel count, 4-11
        /// four 32-bit counters of two words each, 12-29 nine digital descriptors of two words
        /// each, 30-31 cut channel type and rate. From word 32 on come one type/rate pair per
        /// remaining channel, then the interleaved samples. A buffer shorter than the header throws
        /// ArgumentOutOfRangeException from the list indexer.
        /// </summary>
        public void UpdateData(List<Int16> buffer, List<FTManagerChannelConfig> settings)
        {
            int pos = 0;
            // 0xAAAA does not fit in a short, so the unchecked cast turns it into -21846, the
            // value a signed word holding those bits compares equal to. The message reads "invalid
            // log start identifier" and shows the word in hex.
            if (buffer[pos++] != unchecked((short)0xAAAA)) throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Starts from an empty list, so channels from an earlier decode into the same LogFile
            // are dropped.
            LogFile.Channels = new List<DataloggerChannel>();

            // FileVersion comes from the class constant, while Version holds the format word read
            // from the dump; the two are separate fields.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[pos++];
            LogFile.AdjustID = buffer[pos++];
            // The count includes the nine digital placeholders and the cut channel, so a dump with
            // 15 in this word carries 5 further type/rate pairs after word 31.
            LogFile.ChannelsCount = buffer[pos++];
            // C# evaluates arguments left to right, so the first word read becomes MakeUInt's
            // first argument and the next word its second; the same holds for the other three
            // counters.
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[pos++], (ushort)buffer[pos++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[pos++], (ushort)buffer[pos++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[pos++], (ushort)buffer[pos++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[pos++], (ushort)buffer[pos++]);

            // Each descriptor consumes two words in a fixed order; their meaning, including the
            // sample rate used below, is defined inside the descriptor classes.
            var digitalBuffer1 = new DataloggerDigitalChannel(buffer[pos++], buffer[pos++]);
            var digitalBuffer2 = new DataloggerDigitalChannel2(buffer[pos++], buffer[pos++]);
            var digitalBuffer3 = new DataloggerDigitalChannel3(buffer[pos++], buffer[pos++]);
            var digitalBuffer4 = new DataloggerDigitalChannel4(buffer[pos++], buffer[pos++]);
            var digitalBuffer5 = new DataloggerDigitalChannel5(buffer[pos++], buffer[pos++]);
            var digitalBuffer6 = new DataloggerDigitalChannel6(buffer[pos++], buffer[pos++]);
            var digitalBuffer7 = new DataloggerDigitalChannel7(buffer[pos++], buffer[pos++]);
            var digitalBuffer8 = new DataloggerDigitalChannel8(buffer[pos++], buffer[pos++]);
            var digitalBuffer9 = new DataloggerDigitalChannel9(buffer[pos++], buffer[pos++]);

            //INSERT DIGITAL CHANNEL 1
            var digitalChannle1 = new DataloggerChannel();
            // These placeholder channels take part in the sample loop only to collect raw words at
            // their descriptor's rate. Their values are handed to the descriptor after the loop,
            // and the placeholders are then removed.
            digitalChannle1.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalChannle1.SampleRate = digitalBuffer1.SampleRate;
            LogFile.Channels.Add(digitalChannle1);

            //INSERT DIGITAL CHANNEL 2
            var digitalChannle2 = new DataloggerChannel();
            digitalChannle2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digitalChannle2.SampleRate = digitalBuffer2.SampleRate;
            LogFile.Channels.Add(digitalChannle2);

            //INSERT DIGITAL CHANNEL 3
            var digitalChannle3 = new DataloggerChannel();
            digitalChannle3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digitalChannle3.SampleRate = digitalBuffer3.SampleRate;
            LogFile.Channels.Add(digitalChannle3);

            //INSERT DIGITAL CHANNEL 4
            var digitalChannle4 = new DataloggerChannel();
            digitalChannle4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            digitalChannle4.SampleRate = digitalBuffer4.SampleRate;
            LogFile.Channels.Add(digitalChannle4);

            //INSERT DIGITAL CHANNEL 5
            var digitalChannle5 = new DataloggerChannel();
            digitalChannle5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            digitalChannle5.SampleRate = digitalBuffer5.SampleRate;
            LogFile.Channels.Add(digitalChannle5);

            //INSERT DIGITAL CHANNEL 6
            var digitalChannle6 = new DataloggerChannel();
            digitalChannle6.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            digitalChannle6.SampleRate = digitalBuffer6.SampleRate;
            LogFile.Channels.Add(digitalChannle6);

            //INSERT DIGITAL CHANNEL 7
            var digitalChannle7 = new DataloggerChannel();
            digitalChannle7.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            digitalChannle7.SampleRate = digitalBuffer7.SampleRate;
            LogFile.Channels.Add(digitalChannle7);

            //INSERT DIGITAL CHANNEL 8
            var digitalChannle8 = new DataloggerChannel();
            digitalChannle8.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            digitalChannle8.SampleRate = digitalBuffer8.SampleRate;
            LogFile.Channels.Add(digitalChannle8);

            //INSERT DIGITAL CHANNEL 9
            var digitalChannle9 = new DataloggerChannel();
            digitalChannle9.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            digitalChannle9.SampleRate = digitalBuffer9.SampleRate;
            LogFile.Channels.Add(digitalChannle9);

            // The cut channel's type is read from the dump rather than fixed. TryParseEnum
            // receives the new channel's default ChannelType as its second argument.
            var cutChannel = new DataloggerChannel();
            cutChannel.ChannelType = ((int)buffer[pos++]).TryParseEnum(cutChannel.ChannelType);
            cutChannel.SampleRate = buffer[pos++];

            LogFile.Channels.Add(cutChannel);

            //INSERT CHANNELS
            for (int Pos = LogFile.Channels.Count; Pos < LogFile.ChannelsCount; Pos++)
            {
                // The loop index starts at the current list size, 10, because ChannelsCount also
                // counts the ten channels already built. A count of 10 or less therefore reads no
                // more pairs.
                var channel = new DataloggerChannel();
                try
                {
                    // pos, not the loop variable Pos, advances through the buffer; each pass
                    // consumes one type word and one rate word.
                    channel.ChannelType = ((int)buffer[pos++]).TryParseEnum(channel.ChannelType);

                    channel.SampleRate = buffer[pos++];
                    // Display settings are looked up by channel type. Every channel read here is
                    // marked Analog, whatever its type.
                    channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                    channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                    channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                    channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, LogFile.Adjust);
                    channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, LogFile.Adjust);
                    channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);
                    channel.MinValue = 0;
                    channel.MaxValue = 1;
                    channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;
                    LogFile.Channels.Add(channel);

                    // The check runs after Add, but the throw aborts UpdateData anyway. A zero
                    // rate would make the modulo test in the sample loop NaN, so that channel
                    // would never receive a sample. The message reads "cannot assemble the log:
                    // invalid sample".
                    if (channel.SampleRate == 0) throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // Writes the exception to the console and rethrows it, leaving
                    // LogFile.Channels partly filled.
                    Console.WriteLine(ex);
                    throw ex;
                }

            }

            // The sample loop reads words in list order, so this sort fixes the interleave order:
            // at a tick shared by several channels, the one with the smallest rate reads first.
            // OrderBy is stable, so equal rates keep the order in which they were added.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();
            // Samples come in blocks of 1000 ticks, repeated until the buffer runs out.
            while (pos < buffer.Count)
            {
                // Records where the block began so that a block consuming no word can be detected.
                int blockStart = pos;
                // SampleRate acts as a period in ticks: a channel reads a word at every tick
                // divisible by its rate. With rates 1 and 10, a full block gives 1000 samples to
                // the first channel and 100 to the second; at tick 10 both read, the rate-1
                // channel first.
                for (int Pos = 1; Pos <= 1000; Pos++)
                {
                    foreach (var channel in LogFile.Channels)
                    {
                        // For a rate of 0 the double remainder is NaN, which never equals 0, so
                        // such a channel is skipped instead of causing a divide-by-zero exception.
                        double R = Convert.ToDouble(Pos) % Convert.ToDouble(channel.SampleRate);
                        if (R == 0)
                        {
                            // When the buffer ends in the middle of a block, the remaining
                            // channels at that tick and later get nothing, so trailing channel
                            // lengths may differ by one sample or more.
                            if (pos < buffer.Count)
                                channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[pos++], LogFile.Adjust, VERSION));
                        }
                    }
                }
                // If no channel's rate divides any tick from 1 to 1000, for instance every rate
                // above 1000, pos never advances and the while loop would spin forever; this
                // throws instead.
                if (pos == blockStart) throw new Exception("Não é possível montar o log: Sample inválido.");
            }
            // Runs while the raw channels are still present. It clips EndTime to the last sample
            // of LogFile.TopChannel's channel, if that channel exists.
            LocateEndTime();
            // Must run before the cut placeholder is removed below, because it reads that
            // placeholder's values.
            InsertCutChannel(cutChannel);
            // Each descriptor receives the raw samples its placeholder collected; afterwards its
            // Channels list is read to add the decoded channels.
            digitalBuffer1.UpdateValues(digitalChannle1);
            digitalBuffer2.UpdateValues(digitalChannle2);
            digitalBuffer3.UpdateValues(digitalChannle3);
            digitalBuffer4.UpdateValues(digitalChannle4);
            digitalBuffer5.UpdateValues(digitalChannle5);
            digitalBuffer6.UpdateValues(digitalChannle6);
            digitalBuffer7.UpdateValues(digitalChannle7);
            digitalBuffer8.UpdateValues(digitalChannle8);
            digitalBuffer9.UpdateValues(digitalChannle9);
            // Only descriptor channels with Enable set are added; disabled ones are dropped.
            InsertDigitalChannels(digitalBuffer1.Channels);
            InsertDigitalChannels(digitalBuffer2.Channels);
            InsertDigitalChannels(digitalBuffer3.Channels);
            InsertDigitalChannels(digitalBuffer4.Channels);
            InsertDigitalChannels(digitalBuffer5.Channels);
            InsertDigitalChannels(digitalBuffer6.Channels);
            InsertDigitalChannels(digitalBuffer7.Channels);
            InsertDigitalChannels(digitalBuffer8.Channels);
            InsertDigitalChannels(digitalBuffer9.Channels);

            // Removes the ten raw channels by reference now that their data has been decoded into
            // other channels.
            LogFile.Channels.Remove(digitalChannle1);
            LogFile.Channels.Remove(digitalChannle2);
            LogFile.Channels.Remove(digitalChannle3);
            LogFile.Channels.Remove(digitalChannle4);
            LogFile.Channels.Remove(digitalChannle5);
            LogFile.Channels.Remove(digitalChannle6);
            LogFile.Channels.Remove(digitalChannle7);
            LogFile.Channels.Remove(digitalChannle8);
            LogFile.Channels.Remove(digitalChannle9);
            LogFile.Channels.Remove(cutChannel);

            // Only the first channel of this type is expanded. Its values are decoded into flag
            // channels at the same rate, and the raw channel is then removed. The next block
            // repeats this for the B variant.
            var ignFlagChannel = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            if (ignFlagChannel != null)
            {
                var digitalFlags = new DataloggerDigitalVeldeNixFlags(ignFlagChannel.SampleRate);
                digitalFlags.UpdateValues(ignFlagChannel);
                InsertDigitalChannels(digitalFlags.Channels);
                LogFile.Channels.Remove(ignFlagChannel);
            }

            var ignBFlagChannel = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();
            if (ignBFlagChannel != null)
            {
                var digitalFlags = new DataloggerDigitalVeldeNixFlags(ignBFlagChannel.SampleRate);
                digitalFlags.UpdateValues(ignBFlagChannel);
                InsertDigitalChannels(digitalFlags.Channels);
                LogFile.Channels.Remove(ignBFlagChannel);
            }

            // Same pattern for the advanced diagnostic word, using its own decoder class.
            var advChannel = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            if (advChannel != null)
            {
                var digitalFlags = new DataloggerDigitalAdvancedDiag(advChannel.SampleRate);
                digitalFlags.UpdateValues(advChannel);
                InsertDigitalChannels(digitalFlags.Channels);
                LogFile.Channels.Remove(advChannel);
            }

            // Colour, group and order are set for every channel present at this point. Math
            // channels are added afterwards, so their Group and Order are whatever their factory
            // methods set.
            for (int Pos = 0; Pos < LogFile.Channels.Count; Pos++)
            {
                LogFile.Channels[Pos].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[Pos].ChannelType).R;
                LogFile.Channels[Pos].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[Pos].ChannelType).G;
                LogFile.Channels[Pos].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[Pos].ChannelType).B;
                LogFile.Channels[Pos].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[Pos].ChannelType);
                LogFile.Channels[Pos].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[Pos].ChannelType);
            }

            // Runs after the expansions above, so the existence checks inside it also see channels
            // produced by the decoders.
            InsertMathChannels();

            // Final display order: by group, then by order within the group.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last because it searches the finished channel list for the two-step channel and
            // may reset the time offset used by LocateEndTime.
            LocateStartTime();
        }

        /// <summary>
        /// Can only shorten the window. If the top channel's last sample lies past the current
        /// EndTime it is ignored, and if the top channel is missing nothing changes.
        /// </summary>
        private void LocateEndTime()
        {
            double newEndTime = LogFile.EndTime;
            // Looks up the channel whose type is LogFile.TopChannel; the name channelRpm does not
            // restrict the type.
            var channelRpm = LogFile.GetChannelByType(LogFile.TopChannel);
            if (channelRpm != null)
                newEndTime = channelRpm.GetTime(channelRpm.Values.Count - 1, LogFile.OffSetTime);
            // Keeps the smaller of the two end times.
            if (newEndTime < LogFile.EndTime)
                LogFile.EndTime = newEndTime;
        }

        /// <summary>
        /// Moves the time origin to the start of the last run of 1 values in the validated two-step
        /// channel. If that channel is missing, nothing changes.
        /// </summary>
        private void LocateStartTime()
        {
            var twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            var channel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();

            if (channel != null)
            {
                bool findFirstValid = false;
                double firstValid = 0;
                // Latches the time at each 0-to-1 edge and clears the latch on 0, so the last
                // rising edge wins. For values 0,1,1,0,1,1 the time of index 4 is kept. Values
                // other than 0 and 1 leave the latch as it is, and a leading 1 at index 0 also
                // counts as an edge.
                for (int Pos = 0; Pos < channel.Values.Count; Pos++)
                {
                    if (channel.Values[Pos] == 1 && !findFirstValid)
                    {
                        firstValid = channel.GetTime(Pos, LogFile.OffSetTime);
                        findFirstValid = true;
                    }
                    else if (channel.Values[Pos] == 0)
                    {
                        findFirstValid = false;
                    }
                }

                // Set even when no 1 was found, so a channel that is never 1 resets the offset to
                // 0. The times above were computed with the previous offset.
                LogFile.OffSetTime = firstValid;

                // A start of -1 is written only when an edge was found after time zero.
                if (firstValid > 0)
                    LogFile.StartTime = -1;

                // Recomputes the end time with the new offset; EndTime can still only decrease.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Each derived channel is built by a LogFile factory inside its own try/catch. A failing
        /// factory is skipped silently, and the remaining ones still run.
        /// </summary>
        private void InsertMathChannels()
        {
            // Every factory below depends on the adjust, so without one no math channel is added.
            if (LogFile.Adjust == null) return;

            List<DataloggerChannel> list = new List<DataloggerChannel>();
            //INSERT RPM VS DRIVESHAFT
            try
            {

                // The order of these calls matters only for the input shaft fallbacks below, which
                // test for channels added earlier.
                LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
            }
            catch { }

            //INSERT DIFF SPEED

            try
            {

                LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
            }
            catch { }
            //INSERT INPUT DRIVESHAFT

            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                // The driveshaft-based input shaft channel is tried only when the dump has no
                // measured input shaft RPM channel.
                try
                {

                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }
            }

            // The speed-based channel is the last fallback. It is tried only if neither a measured
            // channel nor a channel of type Rpm_InputshaftByDriveShaft_Math is in the list, so a
            // failed driveshaft attempt leads here.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
                    LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                try
                {

                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }
            }
            //INSERT CLUTCH SLIP
            try
            {

                LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
            }
            catch { }

            //INSERT EGT AVERAGE
            try
            {

                LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
            }
            catch { }

            //INSERT TOTAL FLOW
            try
            {

                LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
            }
            catch { }

            //INSERT FUEL PRESS DIFF
            try
            {

                LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel());
            }
            catch { }

            try
            {
                // Added after the input shaft fallbacks, so it runs with whichever input shaft
                // channel is present by then.
                LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel());
            }
            catch { }


            LogFile.Channels.AddRange(list);
        }




        /// <summary>
        /// Splits the cut placeholder's samples into one channel per cut mode, 18 in all. Each has
        /// the placeholder's rate, a 0-100 scale and no smoothing, and all 18 are added to
        /// LogFile.Channels, with Enable cleared on those that never become active.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // The eighteen channels below are configured identically except for their type;
            // visibility and initial enable state come from DataloggerUtils by type.
            DataloggerChannel CUT_SECURE_MODE_RPM_Channel = new DataloggerChannel();
            CUT_SECURE_MODE_RPM_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            CUT_SECURE_MODE_RPM_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_SECURE_MODE_RPM_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_SECURE_MODE_RPM_Channel.Smooth = 0;
            CUT_SECURE_MODE_RPM_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_SECURE_MODE_RPM_Channel.ChannelType);
            CUT_SECURE_MODE_RPM_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_SECURE_MODE_RPM_Channel.ChannelType);
            CUT_SECURE_MODE_RPM_Channel.MinValue = 0;
            CUT_SECURE_MODE_RPM_Channel.MaxValue = 100;

            DataloggerChannel CUT_HARD_CUT_RPM_Channel = new DataloggerChannel();
            CUT_HARD_CUT_RPM_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            CUT_HARD_CUT_RPM_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_HARD_CUT_RPM_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_HARD_CUT_RPM_Channel.Smooth = 0;
            CUT_HARD_CUT_RPM_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_HARD_CUT_RPM_Channel.ChannelType);
            CUT_HARD_CUT_RPM_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_HARD_CUT_RPM_Channel.ChannelType);
            CUT_HARD_CUT_RPM_Channel.MinValue = 0;
            CUT_HARD_CUT_RPM_Channel.MaxValue = 100;

            DataloggerChannel CUT_BURNOUT_CUT_RPM_Channel = new DataloggerChannel();
            CUT_BURNOUT_CUT_RPM_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            CUT_BURNOUT_CUT_RPM_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_BURNOUT_CUT_RPM_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_BURNOUT_CUT_RPM_Channel.Smooth = 0;
            CUT_BURNOUT_CUT_RPM_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_BURNOUT_CUT_RPM_Channel.ChannelType);
            CUT_BURNOUT_CUT_RPM_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_BURNOUT_CUT_RPM_Channel.ChannelType);
            CUT_BURNOUT_CUT_RPM_Channel.MinValue = 0;
            CUT_BURNOUT_CUT_RPM_Channel.MaxValue = 100;

            DataloggerChannel CUT_BURNOUT_LIMIT_RPM_Channel = new DataloggerChannel();
            CUT_BURNOUT_LIMIT_RPM_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            CUT_BURNOUT_LIMIT_RPM_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_BURNOUT_LIMIT_RPM_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_BURNOUT_LIMIT_RPM_Channel.Smooth = 0;
            CUT_BURNOUT_LIMIT_RPM_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_BURNOUT_LIMIT_RPM_Channel.ChannelType);
            CUT_BURNOUT_LIMIT_RPM_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_BURNOUT_LIMIT_RPM_Channel.ChannelType);
            CUT_BURNOUT_LIMIT_RPM_Channel.MinValue = 0;
            CUT_BURNOUT_LIMIT_RPM_Channel.MaxValue = 100;

            DataloggerChannel CUT_TWOSTEP_CUT_RPM_Channel = new DataloggerChannel();
            CUT_TWOSTEP_CUT_RPM_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            CUT_TWOSTEP_CUT_RPM_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_TWOSTEP_CUT_RPM_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_TWOSTEP_CUT_RPM_Channel.Smooth = 0;
            CUT_TWOSTEP_CUT_RPM_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_TWOSTEP_CUT_RPM_Channel.ChannelType);
            CUT_TWOSTEP_CUT_RPM_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_TWOSTEP_CUT_RPM_Channel.ChannelType);
            CUT_TWOSTEP_CUT_RPM_Channel.MinValue = 0;
            CUT_TWOSTEP_CUT_RPM_Channel.MaxValue = 100;

            DataloggerChannel CUT_REVLIMITER_CTRL_Channel = new DataloggerChannel();
            CUT_REVLIMITER_CTRL_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            CUT_REVLIMITER_CTRL_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_REVLIMITER_CTRL_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_REVLIMITER_CTRL_Channel.Smooth = 0;
            CUT_REVLIMITER_CTRL_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_REVLIMITER_CTRL_Channel.ChannelType);
            CUT_REVLIMITER_CTRL_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_REVLIMITER_CTRL_Channel.ChannelType);
            CUT_REVLIMITER_CTRL_Channel.MinValue = 0;
            CUT_REVLIMITER_CTRL_Channel.MaxValue = 100;

            DataloggerChannel CUT_EXTERN_LIMIT_Channel = new DataloggerChannel();
            CUT_EXTERN_LIMIT_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            CUT_EXTERN_LIMIT_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_EXTERN_LIMIT_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_EXTERN_LIMIT_Channel.Smooth = 0;
            CUT_EXTERN_LIMIT_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_EXTERN_LIMIT_Channel.ChannelType);
            CUT_EXTERN_LIMIT_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_EXTERN_LIMIT_Channel.ChannelType);
            CUT_EXTERN_LIMIT_Channel.MinValue = 0;
            CUT_EXTERN_LIMIT_Channel.MaxValue = 100;


            DataloggerChannel CUT_DRVSHFTLIMITER_CTRL_Channel = new DataloggerChannel();
            CUT_DRVSHFTLIMITER_CTRL_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            CUT_DRVSHFTLIMITER_CTRL_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_DRVSHFTLIMITER_CTRL_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_DRVSHFTLIMITER_CTRL_Channel.Smooth = 0;
            CUT_DRVSHFTLIMITER_CTRL_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_DRVSHFTLIMITER_CTRL_Channel.ChannelType);
            CUT_DRVSHFTLIMITER_CTRL_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_DRVSHFTLIMITER_CTRL_Channel.ChannelType);
            CUT_DRVSHFTLIMITER_CTRL_Channel.MinValue = 0;
            CUT_DRVSHFTLIMITER_CTRL_Channel.MaxValue = 100;

            DataloggerChannel CUT_THREESTEP_CUT_RPM_Channel = new DataloggerChannel();
            CUT_THREESTEP_CUT_RPM_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            CUT_THREESTEP_CUT_RPM_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_THREESTEP_CUT_RPM_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_THREESTEP_CUT_RPM_Channel.Smooth = 0;
            CUT_THREESTEP_CUT_RPM_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_THREESTEP_CUT_RPM_Channel.ChannelType);
            CUT_THREESTEP_CUT_RPM_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_THREESTEP_CUT_RPM_Channel.ChannelType);
            CUT_THREESTEP_CUT_RPM_Channel.MinValue = 0;
            CUT_THREESTEP_CUT_RPM_Channel.MaxValue = 100;

            DataloggerChannel CUT_MSDCUTSECURE_RPM_Channel = new DataloggerChannel();
            CUT_MSDCUTSECURE_RPM_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            CUT_MSDCUTSECURE_RPM_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_MSDCUTSECURE_RPM_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_MSDCUTSECURE_RPM_Channel.Smooth = 0;
            CUT_MSDCUTSECURE_RPM_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_MSDCUTSECURE_RPM_Channel.ChannelType);
            CUT_MSDCUTSECURE_RPM_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_MSDCUTSECURE_RPM_Channel.ChannelType);
            CUT_MSDCUTSECURE_RPM_Channel.MinValue = 0;
            CUT_MSDCUTSECURE_RPM_Channel.MaxValue = 100;

            DataloggerChannel CUT_WHEELIE_CTRL_Channel = new DataloggerChannel();
            CUT_WHEELIE_CTRL_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            CUT_WHEELIE_CTRL_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_WHEELIE_CTRL_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_WHEELIE_CTRL_Channel.Smooth = 0;
            CUT_WHEELIE_CTRL_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_WHEELIE_CTRL_Channel.ChannelType);
            CUT_WHEELIE_CTRL_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_WHEELIE_CTRL_Channel.ChannelType);
            CUT_WHEELIE_CTRL_Channel.MinValue = 0;
            CUT_WHEELIE_CTRL_Channel.MaxValue = 100;

            DataloggerChannel CUT_DAVIS_CTRL_Channel = new DataloggerChannel();
            CUT_DAVIS_CTRL_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            CUT_DAVIS_CTRL_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_DAVIS_CTRL_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_DAVIS_CTRL_Channel.Smooth = 0;
            CUT_DAVIS_CTRL_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_DAVIS_CTRL_Channel.ChannelType);
            CUT_DAVIS_CTRL_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_DAVIS_CTRL_Channel.ChannelType);
            CUT_DAVIS_CTRL_Channel.MinValue = 0;
            CUT_DAVIS_CTRL_Channel.MaxValue = 100;

            DataloggerChannel CUT_GEARCHANGEOUT_CTRL_Channel = new DataloggerChannel();
            CUT_GEARCHANGEOUT_CTRL_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            CUT_GEARCHANGEOUT_CTRL_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_GEARCHANGEOUT_CTRL_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_GEARCHANGEOUT_CTRL_Channel.Smooth = 0;
            CUT_GEARCHANGEOUT_CTRL_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_GEARCHANGEOUT_CTRL_Channel.ChannelType);
            CUT_GEARCHANGEOUT_CTRL_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_GEARCHANGEOUT_CTRL_Channel.ChannelType);
            CUT_GEARCHANGEOUT_CTRL_Channel.MinValue = 0;
            CUT_GEARCHANGEOUT_CTRL_Channel.MaxValue = 100;

            DataloggerChannel CUT_GEARCHANGE_CTRL_Channel = new DataloggerChannel();
            CUT_GEARCHANGE_CTRL_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            CUT_GEARCHANGE_CTRL_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_GEARCHANGE_CTRL_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_GEARCHANGE_CTRL_Channel.Smooth = 0;
            CUT_GEARCHANGE_CTRL_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_GEARCHANGE_CTRL_Channel.ChannelType);
            CUT_GEARCHANGE_CTRL_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_GEARCHANGE_CTRL_Channel.ChannelType);
            CUT_GEARCHANGE_CTRL_Channel.MinValue = 0;
            CUT_GEARCHANGE_CTRL_Channel.MaxValue = 100;

            DataloggerChannel CUT_PITLIMIT_CTRL_Channel = new DataloggerChannel();
            CUT_PITLIMIT_CTRL_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            CUT_PITLIMIT_CTRL_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_PITLIMIT_CTRL_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_PITLIMIT_CTRL_Channel.Smooth = 0;
            CUT_PITLIMIT_CTRL_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_PITLIMIT_CTRL_Channel.ChannelType);
            CUT_PITLIMIT_CTRL_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_PITLIMIT_CTRL_Channel.ChannelType);
            CUT_PITLIMIT_CTRL_Channel.MinValue = 0;
            CUT_PITLIMIT_CTRL_Channel.MaxValue = 100;

            DataloggerChannel CUT_TRACTION_CTRL_Channel = new DataloggerChannel();
            CUT_TRACTION_CTRL_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            CUT_TRACTION_CTRL_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_TRACTION_CTRL_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_TRACTION_CTRL_Channel.Smooth = 0;
            CUT_TRACTION_CTRL_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_TRACTION_CTRL_Channel.ChannelType);
            CUT_TRACTION_CTRL_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_TRACTION_CTRL_Channel.ChannelType);
            CUT_TRACTION_CTRL_Channel.MinValue = 0;
            CUT_TRACTION_CTRL_Channel.MaxValue = 100;

            DataloggerChannel CUT_ALS_CTRL_Channel = new DataloggerChannel();
            CUT_ALS_CTRL_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            CUT_ALS_CTRL_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_ALS_CTRL_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_ALS_CTRL_Channel.Smooth = 0;
            CUT_ALS_CTRL_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_ALS_CTRL_Channel.ChannelType);
            CUT_ALS_CTRL_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_ALS_CTRL_Channel.ChannelType);
            CUT_ALS_CTRL_Channel.MinValue = 0;
            CUT_ALS_CTRL_Channel.MaxValue = 100;

            DataloggerChannel CUT_GEARCHGMNGR_CTRL_Channel = new DataloggerChannel();
            CUT_GEARCHGMNGR_CTRL_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            CUT_GEARCHGMNGR_CTRL_Channel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_GEARCHGMNGR_CTRL_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_GEARCHGMNGR_CTRL_Channel.Smooth = 0;
            CUT_GEARCHGMNGR_CTRL_Channel.Visible = DataloggerUtils.GetVisibleChannels(CUT_GEARCHGMNGR_CTRL_Channel.ChannelType);
            CUT_GEARCHGMNGR_CTRL_Channel.Enable = DataloggerUtils.GetEnabledChannels(CUT_GEARCHGMNGR_CTRL_Channel.ChannelType);
            CUT_GEARCHGMNGR_CTRL_Channel.MinValue = 0;
            CUT_GEARCHGMNGR_CTRL_Channel.MaxValue = 100;

            // Every sample adds exactly one value to each of the 18 channels, so they all have the
            // placeholder's length and stay time-aligned with it.
            for (int Pos = 0; Pos < cutChannelBuffer.Values.Count; Pos++)
            {
                double value = cutChannelBuffer.Values[Pos];
                // Values outside the ushort range would make Convert.ToUInt16 throw, so they are
                // treated as 0, which gives mode 0 and value 0.
                if (value > 65535 || value < 0)
                    value = 0;
                // The high byte selects the mode and the low byte is the value. For a sample of
                // 0x0532, the CutTypeEnum member numbered 5 gets 0x32 = 50, and every other
                // channel gets 0.
                DataloggerFile.CutTypeEnum cutMode = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(value));
                double rpmValue = BitMisc.GetLowByte(Convert.ToUInt16(value));

                // One channel per mode. A channel carries the low byte while its mode is active
                // and 0 otherwise.
                if (cutMode == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    CUT_SECURE_MODE_RPM_Channel.Values.Add(rpmValue);
                else
                    CUT_SECURE_MODE_RPM_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    CUT_HARD_CUT_RPM_Channel.Values.Add(rpmValue);
                else
                    CUT_HARD_CUT_RPM_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    CUT_BURNOUT_CUT_RPM_Channel.Values.Add(rpmValue);
                else
                    CUT_BURNOUT_CUT_RPM_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    CUT_BURNOUT_LIMIT_RPM_Channel.Values.Add(rpmValue);
                else
                    CUT_BURNOUT_LIMIT_RPM_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    CUT_TWOSTEP_CUT_RPM_Channel.Values.Add(rpmValue);
                else
                    CUT_TWOSTEP_CUT_RPM_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    CUT_REVLIMITER_CTRL_Channel.Values.Add(rpmValue);
                else
                    CUT_REVLIMITER_CTRL_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    CUT_EXTERN_LIMIT_Channel.Values.Add(rpmValue);
                else
                    CUT_EXTERN_LIMIT_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    CUT_DRVSHFTLIMITER_CTRL_Channel.Values.Add(rpmValue);
                else
                    CUT_DRVSHFTLIMITER_CTRL_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    CUT_THREESTEP_CUT_RPM_Channel.Values.Add(rpmValue);
                else
                    CUT_THREESTEP_CUT_RPM_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    CUT_MSDCUTSECURE_RPM_Channel.Values.Add(rpmValue);
                else
                    CUT_MSDCUTSECURE_RPM_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    CUT_WHEELIE_CTRL_Channel.Values.Add(rpmValue);
                else
                    CUT_WHEELIE_CTRL_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    CUT_DAVIS_CTRL_Channel.Values.Add(rpmValue);
                else
                    CUT_DAVIS_CTRL_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    CUT_GEARCHANGEOUT_CTRL_Channel.Values.Add(rpmValue);
                else
                    CUT_GEARCHANGEOUT_CTRL_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    CUT_GEARCHANGE_CTRL_Channel.Values.Add(rpmValue);
                else
                    CUT_GEARCHANGE_CTRL_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    CUT_PITLIMIT_CTRL_Channel.Values.Add(rpmValue);
                else
                    CUT_PITLIMIT_CTRL_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    CUT_TRACTION_CTRL_Channel.Values.Add(rpmValue);
                else
                    CUT_TRACTION_CTRL_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL)
                    CUT_ALS_CTRL_Channel.Values.Add(rpmValue);
                else
                    CUT_ALS_CTRL_Channel.Values.Add(0);

                if (cutMode == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    CUT_GEARCHGMNGR_CTRL_Channel.Values.Add(rpmValue);
                else
                    CUT_GEARCHGMNGR_CTRL_Channel.Values.Add(0);
            }

            // A channel with no positive sample is still added but with Enable cleared. A mode
            // that is active only with a low byte of 0 also counts as unused.
            if (CUT_SECURE_MODE_RPM_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_SECURE_MODE_RPM_Channel.Enable = false;
            LogFile.Channels.Add(CUT_SECURE_MODE_RPM_Channel);

            if (CUT_HARD_CUT_RPM_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_HARD_CUT_RPM_Channel.Enable = false;
            LogFile.Channels.Add(CUT_HARD_CUT_RPM_Channel);

            if (CUT_BURNOUT_CUT_RPM_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_BURNOUT_CUT_RPM_Channel.Enable = false;
            LogFile.Channels.Add(CUT_BURNOUT_CUT_RPM_Channel);

            if (CUT_BURNOUT_LIMIT_RPM_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_BURNOUT_LIMIT_RPM_Channel.Enable = false;
            LogFile.Channels.Add(CUT_BURNOUT_LIMIT_RPM_Channel);

            if (CUT_TWOSTEP_CUT_RPM_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_TWOSTEP_CUT_RPM_Channel.Enable = false;
            LogFile.Channels.Add(CUT_TWOSTEP_CUT_RPM_Channel);

            if (CUT_REVLIMITER_CTRL_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_REVLIMITER_CTRL_Channel.Enable = false;
            LogFile.Channels.Add(CUT_REVLIMITER_CTRL_Channel);

            if (CUT_EXTERN_LIMIT_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_EXTERN_LIMIT_Channel.Enable = false;
            LogFile.Channels.Add(CUT_EXTERN_LIMIT_Channel);

            if (CUT_DRVSHFTLIMITER_CTRL_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_DRVSHFTLIMITER_CTRL_Channel.Enable = false;
            LogFile.Channels.Add(CUT_DRVSHFTLIMITER_CTRL_Channel);

            if (CUT_THREESTEP_CUT_RPM_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_THREESTEP_CUT_RPM_Channel.Enable = false;
            LogFile.Channels.Add(CUT_THREESTEP_CUT_RPM_Channel);

            if (CUT_MSDCUTSECURE_RPM_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_MSDCUTSECURE_RPM_Channel.Enable = false;
            LogFile.Channels.Add(CUT_MSDCUTSECURE_RPM_Channel);

            if (CUT_WHEELIE_CTRL_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_WHEELIE_CTRL_Channel.Enable = false;
            LogFile.Channels.Add(CUT_WHEELIE_CTRL_Channel);

            if (CUT_DAVIS_CTRL_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_DAVIS_CTRL_Channel.Enable = false;
            LogFile.Channels.Add(CUT_DAVIS_CTRL_Channel);

            if (CUT_GEARCHANGEOUT_CTRL_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_GEARCHANGEOUT_CTRL_Channel.Enable = false;
            LogFile.Channels.Add(CUT_GEARCHANGEOUT_CTRL_Channel);

            if (CUT_GEARCHANGE_CTRL_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_GEARCHANGE_CTRL_Channel.Enable = false;
            LogFile.Channels.Add(CUT_GEARCHANGE_CTRL_Channel);

            if (CUT_PITLIMIT_CTRL_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_PITLIMIT_CTRL_Channel.Enable = false;
            LogFile.Channels.Add(CUT_PITLIMIT_CTRL_Channel);

            if (CUT_TRACTION_CTRL_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_TRACTION_CTRL_Channel.Enable = false;
            LogFile.Channels.Add(CUT_TRACTION_CTRL_Channel);

            if (CUT_ALS_CTRL_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_ALS_CTRL_Channel.Enable = false;
            LogFile.Channels.Add(CUT_ALS_CTRL_Channel);

            if (CUT_GEARCHGMNGR_CTRL_Channel.Values.Where(x => x > 0).Count() == 0)
                CUT_GEARCHGMNGR_CTRL_Channel.Enable = false;
            LogFile.Channels.Add(CUT_GEARCHGMNGR_CTRL_Channel);

        }

        /// <summary>
        /// Appends only the channels with Enable set. The caller's list is left as it is, and the
        /// channels are added by reference.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            var digitalChannels = list.Where(x => x.Enable).ToList();

            foreach (var digitalChannel in digitalChannels)
                LogFile.Channels.Add(digitalChannel);
        }
    }
}
