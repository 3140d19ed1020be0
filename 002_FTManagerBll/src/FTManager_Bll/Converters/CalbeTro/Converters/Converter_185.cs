/*
 * Decodes a buffer of 16-bit words from a datalogger into the channels of the DataloggerFile held
 * in LogFile, and reads the adjust ID from the same header layout. UpdateData drives the work: it
 * checks the start marker, reads the header fields and channel entries, and samples the
 * interleaved values block by block. It then hands the raw cut channel and the packed digital
 * channels to helpers that split them into one channel per cut type or bit, and removes the raw
 * ones. All methods share LogFile as their state, so the order of steps matters: the end time is
 * found right after sampling, display attributes are set before calculated channels are added, and
 * the start time is located last, after the final sort.
 */
using FTManager_Bll.FTAdjust;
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
    /// One instance is bound to one DataloggerFile through LogFile. Every step reads and writes
    /// that file, so calling UpdateData again on the same instance replaces the channel list and
    /// overwrites the header fields of the same file.
    /// </summary>
    public class Converter_185 : IConverter
    {
        /// <summary>
        /// Passed as the version argument to GetMeasureValue for every sampled word. It is
        /// independent of the version word read from the buffer header, which is stored in
        /// LogFile.Version but not used for decoding here.
        /// </summary>
        static readonly int VERSION = 185;

        /// <summary>
        /// Read at call time by every method, so replacing it between calls makes the next
        /// UpdateData fill the new file. Its Adjust is passed to the value conversions and gates
        /// InsertMathChannels, so it must be set before decoding if calculated channels are wanted.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// No null check is made here; a null file is accepted and only fails once UpdateData first
        /// assigns to LogFile.Channels, after the marker has been checked.
        /// </summary>
        public Converter_185(DataloggerFile logFile)
        {
            // The file is kept by reference, so the caller sees every change UpdateData makes
            // without any copy being returned.
            LogFile = logFile;
        }

        /// <summary>
        /// The adjust ID is the third word, after the marker and the version; buffers of three
        /// words or fewer give -1.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            // Count > 2 means a buffer of exactly three words already returns its third word; only
            // buffers of two words or fewer give -1. The start marker is not checked here, so any
            // list of three or more words yields buffer[2], the same word UpdateData stores as
            // AdjustID.
            if (buffer.Count > 2)
                return buffer[2];

            return -1;
        }

        #region Métodos Públicos

        /// <summary>
        /// Decodes the whole buffer into LogFile.Channels, replacing any existing channels; it
        /// throws if the marker is wrong or an analog channel has a zero sample rate.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // bufferIndex is the single read cursor shared by header parsing and sampling. Every
            // read post-increments it, so the statement order is the file layout: marker at 0,
            // version 1, adjust ID 2, channel count 3, counters 4 to 11, digital header words 12
            // to 31, cut type and rate at 32 and 33, and analog entries from 34, two words each.
            int bufferIndex = 0;

            // The first word must be the start marker; reading it also advances bufferIndex past
            // it before the header fields.
            if (!(buffer[bufferIndex++] == -21846))
                throw new Exception("Identificador de inicio de log inválido => 0x" + (buffer[0]).ToString("X4"));

            // The old list is dropped before any further read. If a later read or the sample-rate
            // check throws, LogFile keeps this partly built list and whichever header fields were
            // already set.
            LogFile.Channels = new List<DataloggerChannel>();

            // FileVersion comes from the DataloggerFile constant rather than from the buffer; the
            // buffer's own version word is stored separately in Version on the next line.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            // Header layout after the marker: version, adjust ID and channel count, one word each,
            // then four 32-bit counters stored as word pairs.
            LogFile.Version = buffer[bufferIndex++];
            // This is the same word GetAdjustID returns, read here at index 2 after the marker and
            // version.
            LogFile.AdjustID = buffer[bufferIndex++];
            // ChannelsCount counts every header slot, the ten digital placeholders and the cut
            // entry included; it is the upper bound of the analog entry loop, not the number of
            // analog channels.
            LogFile.ChannelsCount = buffer[bufferIndex++];

            // Each counter is assembled from two consecutive words; the arguments are evaluated
            // left to right, so the earlier word goes in the first parameter.
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[bufferIndex++], (ushort)buffer[bufferIndex++]);
            // The casts to ushort keep each word's bit pattern, so a stored -1 enters the pair as
            // 65535 rather than as a negative number.
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[bufferIndex++], (ushort)buffer[bufferIndex++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[bufferIndex++], (ushort)buffer[bufferIndex++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[bufferIndex++], (ushort)buffer[bufferIndex++]);

            // Each packed digital word carries two header words, whose meaning belongs to the
            // digital channel classes; together with the cut entry below, these header words come
            // before the analog channel entries.
            DataloggerDigitalChannel digitalChannel1 = new DataloggerDigitalChannel(buffer[bufferIndex++], buffer[bufferIndex++]);
            // Each constructor consumes its two words in argument order, and the ten constructors
            // run in sequence, so they read the twenty words from index 12 through 31. Reordering
            // these lines would give each object another pair of words.
            DataloggerDigitalChannel2 digitalChannel2 = new DataloggerDigitalChannel2(buffer[bufferIndex++], buffer[bufferIndex++]);
            DataloggerDigitalChannel3 digitalChannel3 = new DataloggerDigitalChannel3(buffer[bufferIndex++], buffer[bufferIndex++]);
            DataloggerDigitalChannel4 digitalChannel4 = new DataloggerDigitalChannel4(buffer[bufferIndex++], buffer[bufferIndex++]);
            DataloggerDigitalChannel5 digitalChannel5 = new DataloggerDigitalChannel5(buffer[bufferIndex++], buffer[bufferIndex++]);
            DataloggerDigitalChannel6 digitalChannel6 = new DataloggerDigitalChannel6(buffer[bufferIndex++], buffer[bufferIndex++]);
            DataloggerDigitalChannel7 digitalChannel7 = new DataloggerDigitalChannel7(buffer[bufferIndex++], buffer[bufferIndex++]);
            DataloggerDigitalChannel8 digitalChannel8 = new DataloggerDigitalChannel8(buffer[bufferIndex++], buffer[bufferIndex++]);
            DataloggerDigitalChannel9 digitalChannel9 = new DataloggerDigitalChannel9(buffer[bufferIndex++], buffer[bufferIndex++]);
            DataloggerDigitalChannel10 digitalChannel10 = new DataloggerDigitalChannel10(buffer[bufferIndex++], buffer[bufferIndex++]);

            // Placeholder channels collect the raw packed words during sampling and are removed
            // once they have been split into separate bit channels.
            DataloggerChannel digitalChannel = new DataloggerChannel();
            // The placeholder is typed with the digital channel index so GetMeasureValue converts
            // its samples by that type; it gets no Enable, Visible or limits because it is removed
            // after splitting.
            digitalChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            // Its rate comes from the object built from the header words, and it decides on which
            // ticks of each block this placeholder takes a word from the buffer.
            digitalChannel.SampleRate = digitalChannel1.SampleRate;
            // After the ten placeholders and the cut entry are added, Channels.Count is 11, which
            // is where the analog entry loop starts counting.
            LogFile.Channels.Add(digitalChannel);

            // The same pattern repeats for the other nine packed words, each with its own
            // ChannelType and the rate of its matching header object.
            DataloggerChannel digitalChannel_2 = new DataloggerChannel();
            digitalChannel_2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digitalChannel_2.SampleRate = digitalChannel2.SampleRate;
            LogFile.Channels.Add(digitalChannel_2);
            DataloggerChannel digitalChannel_3 = new DataloggerChannel();
            digitalChannel_3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digitalChannel_3.SampleRate = digitalChannel3.SampleRate;
            LogFile.Channels.Add(digitalChannel_3);
            DataloggerChannel digitalChannel_4 = new DataloggerChannel();
            digitalChannel_4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            digitalChannel_4.SampleRate = digitalChannel4.SampleRate;
            LogFile.Channels.Add(digitalChannel_4);
            DataloggerChannel digitalChannel_5 = new DataloggerChannel();
            digitalChannel_5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            digitalChannel_5.SampleRate = digitalChannel5.SampleRate;
            LogFile.Channels.Add(digitalChannel_5);
            DataloggerChannel digitalChannel_6 = new DataloggerChannel();
            digitalChannel_6.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            digitalChannel_6.SampleRate = digitalChannel6.SampleRate;
            LogFile.Channels.Add(digitalChannel_6);
            DataloggerChannel digitalChannel_7 = new DataloggerChannel();
            digitalChannel_7.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            digitalChannel_7.SampleRate = digitalChannel7.SampleRate;
            LogFile.Channels.Add(digitalChannel_7);
            DataloggerChannel digitalChannel_8 = new DataloggerChannel();
            digitalChannel_8.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            digitalChannel_8.SampleRate = digitalChannel8.SampleRate;
            LogFile.Channels.Add(digitalChannel_8);
            DataloggerChannel digitalChannel_9 = new DataloggerChannel();
            digitalChannel_9.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            digitalChannel_9.SampleRate = digitalChannel9.SampleRate;
            LogFile.Channels.Add(digitalChannel_9);
            DataloggerChannel digitalChannel_10 = new DataloggerChannel();
            digitalChannel_10.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel10Index;
            digitalChannel_10.SampleRate = digitalChannel10.SampleRate;
            LogFile.Channels.Add(digitalChannel_10);

            // The cut entry's type and rate come from the header like any analog channel, but its
            // samples hold a cut type and value packed together that InsertCutChannel unpacks.
            DataloggerChannel cutChannelBuffer = new DataloggerChannel();
            // The type word is read before the rate word, the same two-word layout the analog
            // entries use, so the cut entry takes the slot at indices 32 and 33.
            cutChannelBuffer.ChannelType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[bufferIndex++], cutChannelBuffer.ChannelType);
            // Unlike the analog entries, this rate is not checked for zero; a zero would make
            // every residue NaN, so the cut buffer would receive no samples and all cut channels
            // would stay empty.
            cutChannelBuffer.SampleRate = buffer[bufferIndex++];
            // Added to the list so the sampling loop fills it in rate order like any other
            // channel; it is removed once InsertCutChannel has copied its values out.
            LogFile.Channels.Add(cutChannelBuffer);

            // Header entries start after the ten digital channels and the cut channel, so the loop
            // counts from the channels already present up to ChannelsCount; if ChannelsCount is 11
            // or less, no analog entries are read.
            for (int i = LogFile.Channels.Count; i < LogFile.ChannelsCount; i++)
            {
                // A fresh channel per header entry; each one is added to the list before its
                // sample rate is validated.
                DataloggerChannel channel = new DataloggerChannel();

                try
                {
                    // Type word first, then rate word, each advancing the shared cursor by one; a
                    // channel count larger than the header actually present makes these reads run
                    // into the sample data.
                    channel.ChannelType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[bufferIndex++], channel.ChannelType);
                    channel.SampleRate = buffer[bufferIndex++];

                    // Enable and Visible are looked up by channel type only, so two entries with
                    // the same type get the same flags.
                    channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                    channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);

                    // Smoothing is looked up with the Analog value type, which matches the
                    // ChannelValueType assigned a few lines below.
                    channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);

                    // Both limit lookups take the current Adjust from LogFile, so the Adjust must
                    // be assigned before UpdateData runs.
                    channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, LogFile.Adjust);
                    channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, LogFile.Adjust);
                    // FixScale is taken by type and is not touched by the fixed 0 and 1 limits
                    // that follow.
                    channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);
                    // These fixed 0 and 1 limits replace the measure limits set just above, so the
                    // values from GetMeasureMinValue and GetMeasureMaxValue never reach the
                    // channel.
                    channel.MinValue = 0;
                    channel.MaxValue = 1;
                    // Only channels read in this loop get the Analog value type; the placeholders
                    // and the cut buffer keep whatever value type a new DataloggerChannel starts
                    // with.
                    channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    // Adding before the rate check means a failing entry is already in
                    // LogFile.Channels when the exception leaves the method.
                    LogFile.Channels.Add(channel);

                    // The channel has already been added when this throws, but the exception
                    // leaves UpdateData anyway; a zero rate would otherwise give a modulo by zero,
                    // which for doubles yields NaN, so the channel would never be sampled.
                    if (channel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // The exception is written to the console and rethrown, so UpdateData stops at
                    // the first bad entry and no sampling takes place.
                    Console.WriteLine(ex);
                    throw ex;
                }
            }

            // Sorting by SampleRate fixes the interleaving order the sampling loop expects;
            // channels with the same rate keep their header order because OrderBy is stable, so
            // the digital and cut buffers stay ahead of header channels with equal rates.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Each pass of this loop reads as many words as the rates in the list call for in one
            // 1000-tick block. For example, with rates 10, 10, 100 and 1000 a block takes 100 +
            // 100 + 10 + 1 = 211 words, and the loop ends once all words after the header have
            // been read.
            while (bufferIndex < buffer.Count)
            {
                // Each pass of this loop covers one block of 1000 ticks; the outer while repeats
                // blocks until the buffer runs out, and a final partial block simply stops adding
                // values once bufferIndex reaches the end.
                for (int time = 1; time <= 1000; time++)
                {
                    // Within one tick the channels are visited in the sorted list order, so this
                    // order, together with the rates, fixes which buffer word belongs to which
                    // channel.
                    foreach (DataloggerChannel channel in LogFile.Channels)
                    {
                        // A channel takes a sample on every millisecond tick that is a multiple of
                        // its SampleRate, so a rate of 10 yields 100 values per 1000-tick block
                        // and a rate of 1000 yields one; samples sit in the buffer interleaved in
                        // this order.
                        double residue = Convert.ToDouble(time) % Convert.ToDouble(channel.SampleRate);

                        // Both operands are whole numbers converted to double, so the remainder is
                        // exact and an equality test against zero is reliable here.
                        if (residue == 0)
                        {
                            // This guard lets the last block end mid-way without an index error,
                            // which leaves channels with unequal value counts when the data stops
                            // early.
                            if (bufferIndex < buffer.Count)
                                channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[bufferIndex++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            // End time is located from the last sample of the top channel.
            LocateEndTime();

            // The cut channels are derived from the raw cut samples before cutChannelBuffer is
            // removed from the list.
            InsertCutChannel(cutChannelBuffer);

            // The packed words are split into bit channels only after sampling, once every
            // placeholder holds its full list of values.
            digitalChannel1.UpdateValues(digitalChannel);
            // Each split object must be paired with the placeholder created from the same header
            // position; the ten pairs follow the order in which both were created.
            digitalChannel2.UpdateValues(digitalChannel_2);
            digitalChannel3.UpdateValues(digitalChannel_3);
            digitalChannel4.UpdateValues(digitalChannel_4);
            digitalChannel5.UpdateValues(digitalChannel_5);
            digitalChannel6.UpdateValues(digitalChannel_6);
            digitalChannel7.UpdateValues(digitalChannel_7);
            digitalChannel8.UpdateValues(digitalChannel_8);
            digitalChannel9.UpdateValues(digitalChannel_9);
            digitalChannel10.UpdateValues(digitalChannel_10);

            // Only enabled bit channels are appended, and they are appended after the cut channels
            // that InsertCutChannel has just added; the final group sort later sets their display
            // position.
            InsertDigitalChannels(digitalChannel1.Channels);
            InsertDigitalChannels(digitalChannel2.Channels);
            InsertDigitalChannels(digitalChannel3.Channels);
            InsertDigitalChannels(digitalChannel4.Channels);
            InsertDigitalChannels(digitalChannel5.Channels);
            InsertDigitalChannels(digitalChannel6.Channels);
            InsertDigitalChannels(digitalChannel7.Channels);
            InsertDigitalChannels(digitalChannel8.Channels);
            InsertDigitalChannels(digitalChannel9.Channels);
            InsertDigitalChannels(digitalChannel10.Channels);

            // Remove compares references, so only the placeholder objects created above are
            // removed, and the split channels stay.
            LogFile.Channels.Remove(digitalChannel);
            LogFile.Channels.Remove(digitalChannel_2);
            LogFile.Channels.Remove(digitalChannel_3);
            LogFile.Channels.Remove(digitalChannel_4);
            LogFile.Channels.Remove(digitalChannel_5);
            LogFile.Channels.Remove(digitalChannel_6);
            LogFile.Channels.Remove(digitalChannel_7);
            LogFile.Channels.Remove(digitalChannel_8);
            LogFile.Channels.Remove(digitalChannel_9);
            LogFile.Channels.Remove(digitalChannel_10);
            // The cut buffer is removed only now, after InsertCutChannel has copied its values
            // into the per-type cut channels.
            LogFile.Channels.Remove(cutChannelBuffer);

            // Only the first channel of each flag type is split; any second channel with the same
            // type stays in the list unsplit.
            DataloggerChannel ign = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();

            // Without such a channel in the header, no flag channels are produced for it and
            // nothing is removed.
            if (ign != null)
            {
                // The split object receives the raw channel's rate, so the channels it produces
                // keep the same timing as the raw flag samples.
                DataloggerDigitalVeldeNixFlags digitalChannel_Ign = new DataloggerDigitalVeldeNixFlags(ign.SampleRate);
                digitalChannel_Ign.UpdateValues(ign);
                InsertDigitalChannels(digitalChannel_Ign.Channels);
                // The raw flag channel is removed after its split channels were inserted, so only
                // the split form remains in the list.
                LogFile.Channels.Remove(ign);
            }

            // Handled like the first flag channel but with its own type, so both can be present
            // and split independently.
            DataloggerChannel ignB = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();

            if (ignB != null)
            {
                DataloggerDigitalVeldeNixFlags digitalChannel_IgnB = new DataloggerDigitalVeldeNixFlags(ignB.SampleRate);
                digitalChannel_IgnB.UpdateValues(ignB);
                InsertDigitalChannels(digitalChannel_IgnB.Channels);
                LogFile.Channels.Remove(ignB);
            }

            // The same split, insert and remove sequence, using the advanced diagnostic splitter
            // instead of the flag splitter.
            DataloggerChannel advancedDiag = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();

            if (advancedDiag != null)
            {
                DataloggerDigitalAdvancedDiag digitalChannel_AdvancedDiag = new DataloggerDigitalAdvancedDiag(advancedDiag.SampleRate);
                digitalChannel_AdvancedDiag.UpdateValues(advancedDiag);
                InsertDigitalChannels(digitalChannel_AdvancedDiag.Channels);
                LogFile.Channels.Remove(advancedDiag);
            }

            // Colour, group and order are assigned only to channels present now; calculated
            // channels added afterwards keep whatever values they were created with.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                // The colour is looked up three times per channel, once for each component, all
                // with the same channel type.
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                // Group and Order are what the final sort uses, so a channel whose type maps to
                // the same group and order as another keeps its sample-rate position relative to
                // it.
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            // Runs after the placeholder, cut buffer and raw flag channels have been removed, so
            // those raw channels are no longer in the list when the calculated-channel creators
            // run.
            InsertMathChannels(settings);

            // The final order is by group and then by order within the group, which replaces the
            // sample-rate order used for decoding.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // The start time is located last, because it needs the two-step digital channel that
            // splitting produces.
            LocateStartTime();
        }

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Lowers EndTime to the time of the last sample, but never raises it.
        /// </summary>
        private void LocateEndTime()
        {
            // Starting from the current EndTime means the value stays unchanged when no channel of
            // the top type exists.
            double lastTime = LogFile.EndTime;
            // The top channel is chosen by its type through LogFile.TopChannel, so which channel
            // sets the end time depends on that setting.
            DataloggerChannel channel = LogFile.GetChannelByType(LogFile.TopChannel);

            if (channel != null)
                lastTime = channel.GetTime(channel.Values.Count - 1, LogFile.OffSetTime);

            if (lastTime < LogFile.EndTime)
                LogFile.EndTime = lastTime;
        }

        /// <summary>
        /// Moves the time origin to the last rising edge of the validated two-step channel; if no
        /// such channel exists, the offset and start time are not changed.
        /// </summary>
        private void LocateStartTime()
        {
            // Only the first channel of this type is used; it exists only if one of the split
            // digital channels produced it.
            DataloggerChannel channel = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index).FirstOrDefault();

            if (channel != null)
            {
                // flag records whether the previous value was 1, so a time is taken only on a
                // 0-to-1 change or at a 1 at the very start.
                bool flag = false;
                // Starts at 0, which becomes the new offset if the channel never contains a 1.
                double time = 0;

                for (int i = 0; i < channel.Values.Count; i++)
                {
                    // Only a transition to 1 records a time, so a run of 1s counts once and a
                    // later run overwrites the earlier one.
                    if (channel.Values[i] == 1 && !flag)
                    {
                        // The time is computed with the old offset, which is replaced right after
                        // the loop. For values 0, 1, 1, 0, 1, 0 the edges are at indices 1 and 4,
                        // and the time of index 4 is kept.
                        time = channel.GetTime(i, LogFile.OffSetTime);
                        flag = true;
                    }
                    else if (channel.Values[i] == 0)
                    {
                        // Values other than 0 and 1 neither start nor end a run, so they leave
                        // flag as it was.
                        flag = false;
                    }
                }

                // The offset is set even when no edge was found, in which case it becomes 0.
                LogFile.OffSetTime = time;

                // A start time of -1 is set only when an edge was found at a time above zero.
                if (time > 0)
                    LogFile.StartTime = -1;

                // The end time is located again because the offset it uses has just changed.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Rebuilds the calculated channels requested in settings; without an Adjust, nothing is
        /// removed or added.
        /// </summary>
        private void InsertMathChannels(List<FTManagerChannelConfig> settings)
        {

			// Without an Adjust the method returns before touching the list, so calculated
			// channels from a previous decode are not removed either; settings is only read after
			// this check.
			if (LogFile.Adjust == null)
				return;

            // Existing calculated channels are removed first, so a repeated call does not add
            // duplicates.
            LogFile.Channels.RemoveAll(x => DataloggerFile.MATH_CHANNELS.Contains(x.ChannelType));

            // Any entry with a matching ChannelID triggers the channel, and duplicate entries in
            // settings still add it only once, because each request is checked a single time.
            if (settings.Find(x => x.ChannelID.Equals(InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math)) != null)
            {
                try
                {
                    // A creator that throws is skipped, so a missing source channel drops only
                    // that calculated channel.
                    LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
                }
                catch { }
            }

            // Each request is checked independently, so the calculated channels are appended in
            // the order of these blocks; the group sort afterwards decides their final position.
            if (settings.Find(x => x.ChannelID.Equals(InSensor.MeasureTypeEnum.DiffSpeed_Math)) != null)
            {

                try
                {
                    LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
                }
                catch { }
            }

            // The empty catch also discards whatever made the creator fail, so the decode finishes
            // without reporting which calculated channel was skipped.
            if (settings.Find(x => x.ChannelID.Equals(InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math)) != null)
            {

                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID.Equals(InSensor.MeasureTypeEnum.Rpm_InputshaftBySpeed_Math)) != null)
            {

                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }
            }

            // Either of the two slip requests adds the same single channel.
            if (
                settings.Find(x => x.ChannelID.Equals(InSensor.MeasureTypeEnum.Flywheel_Clutch_Slip_Math)) != null ||
                settings.Find(x => x.ChannelID.Equals(InSensor.MeasureTypeEnum.Clutch_Slip_Math)) != null
                )
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
                }
                catch { }
            }

            // Each creator is called on LogFile, after all split and cut channels have been added,
            // so it sees the list in its decoded state.
            if (settings.Find(x => x.ChannelID.Equals(InSensor.MeasureTypeEnum.EGT_Average_Math)) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
                }
                catch { }
            }

            // Like the other blocks, this adds nothing unless the settings list contains the
            // matching ChannelID.
            if (settings.Find(x => x.ChannelID.Equals(InSensor.MeasureTypeEnum.FuelFlowTotal_Math)) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID.Equals(InSensor.MeasureTypeEnum.FuelDiffPress_Math)) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID.Equals(InSensor.MeasureTypeEnum.Inputshaft_Compensed_Math)) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel());
                }
                catch { }
            }

            // The channel is added only if the creator returns without throwing; a failure here
            // does not affect the blocks before or after it.
            if (settings.Find(x => x.ChannelID.Equals(InSensor.MeasureTypeEnum.Distance_Math)) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_Distance_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID.Equals(InSensor.MeasureTypeEnum.Boost_FuelFlow_Math)) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_BoostFuelFlow_MathChannel());
                }
                catch { }
            }

            // This is the last of the calculated channels; after the method returns UpdateData
            // sorts the whole list by group and order.
            if (settings.Find(x => x.ChannelID.Equals(InSensor.MeasureTypeEnum.FuelFlow_RPM_Math)) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_FuelFlowRPM_MathChannel());
                }
                catch { }
            }
        }

        /// <summary>
        /// Splits each raw cut sample into one channel per cut type; for every sample, the matching
        /// channel gets the low byte and all the others get 0, so all channels keep the same length
        /// and timing.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // Every per-type cut channel copies the raw buffer's rate, so sample index i in each
            // of them has the same time as index i of the raw cut samples. All use the Cut value
            // type, no smoothing and limits of 0 to 100.
            DataloggerChannel cutSecureModeChannel = new DataloggerChannel();
            cutSecureModeChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutSecureModeChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutSecureModeChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutSecureModeChannel.Smooth = 0;
            cutSecureModeChannel.Visible = DataloggerUtils.GetVisibleChannels(cutSecureModeChannel.ChannelType);
            cutSecureModeChannel.Enable = DataloggerUtils.GetEnabledChannels(cutSecureModeChannel.ChannelType);
            cutSecureModeChannel.MinValue = 0;
            cutSecureModeChannel.MaxValue = 100;

            DataloggerChannel cutHardCutChannel = new DataloggerChannel();
            cutHardCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutHardCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutHardCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutHardCutChannel.Smooth = 0;
            cutHardCutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutHardCutChannel.ChannelType);
            cutHardCutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutHardCutChannel.ChannelType);
            cutHardCutChannel.MinValue = 0;
            cutHardCutChannel.MaxValue = 100;

            DataloggerChannel cutBurnoutCutChannel = new DataloggerChannel();
            cutBurnoutCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutBurnoutCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnoutCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutBurnoutCutChannel.Smooth = 0;
            cutBurnoutCutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutBurnoutCutChannel.ChannelType);
            cutBurnoutCutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutBurnoutCutChannel.ChannelType);
            cutBurnoutCutChannel.MinValue = 0;
            cutBurnoutCutChannel.MaxValue = 100;

            // The variable name and the channel type differ here; this channel is filled from
            // samples whose cut type is CUT_BURNOUT_LIMIT_RPM.
            DataloggerChannel cutBurnoutDeacChannel = new DataloggerChannel();
            cutBurnoutDeacChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutBurnoutDeacChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnoutDeacChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutBurnoutDeacChannel.Smooth = 0;
            cutBurnoutDeacChannel.Visible = DataloggerUtils.GetVisibleChannels(cutBurnoutDeacChannel.ChannelType);
            cutBurnoutDeacChannel.Enable = DataloggerUtils.GetEnabledChannels(cutBurnoutDeacChannel.ChannelType);
            cutBurnoutDeacChannel.MinValue = 0;
            cutBurnoutDeacChannel.MaxValue = 100;

            DataloggerChannel cutTwoStepCutChannel = new DataloggerChannel();
            cutTwoStepCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutTwoStepCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutTwoStepCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutTwoStepCutChannel.Smooth = 0;
            cutTwoStepCutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutTwoStepCutChannel.ChannelType);
            cutTwoStepCutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutTwoStepCutChannel.ChannelType);
            cutTwoStepCutChannel.MinValue = 0;
            cutTwoStepCutChannel.MaxValue = 100;

            DataloggerChannel cutRevlimitCutChannel = new DataloggerChannel();
            cutRevlimitCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutRevlimitCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRevlimitCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRevlimitCutChannel.Smooth = 0;
            cutRevlimitCutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRevlimitCutChannel.ChannelType);
            cutRevlimitCutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRevlimitCutChannel.ChannelType);
            cutRevlimitCutChannel.MinValue = 0;
            cutRevlimitCutChannel.MaxValue = 100;

            DataloggerChannel cutExternCutChannel = new DataloggerChannel();
            cutExternCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutExternCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutExternCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutExternCutChannel.Smooth = 0;
            cutExternCutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutExternCutChannel.ChannelType);
            cutExternCutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutExternCutChannel.ChannelType);
            cutExternCutChannel.MinValue = 0;
            cutExternCutChannel.MaxValue = 100;

            // The channel type is CUT_DRVSHFTLIMITER_Index, while the samples that fill it are
            // those whose cut type is CUT_DRIVESHAFT_LIMIT.
            DataloggerChannel cutDriveshaftCutChannel = new DataloggerChannel();
            cutDriveshaftCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutDriveshaftCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutDriveshaftCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutDriveshaftCutChannel.Smooth = 0;
            cutDriveshaftCutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutDriveshaftCutChannel.ChannelType);
            cutDriveshaftCutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutDriveshaftCutChannel.ChannelType);
            cutDriveshaftCutChannel.MinValue = 0;
            cutDriveshaftCutChannel.MaxValue = 100;

            DataloggerChannel cutThreeStepCutChannel = new DataloggerChannel();
            cutThreeStepCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutThreeStepCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutThreeStepCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutThreeStepCutChannel.Smooth = 0;
            cutThreeStepCutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutThreeStepCutChannel.ChannelType);
            cutThreeStepCutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutThreeStepCutChannel.ChannelType);
            cutThreeStepCutChannel.MinValue = 0;
            cutThreeStepCutChannel.MaxValue = 100;

            // Despite the variable name, this channel has type CUT_MSDCUTSECURE_RPM_Index and is
            // filled from CUT_MSDCUTSECURE_RPM samples.
            DataloggerChannel cutMsdrvShftChannel = new DataloggerChannel();
            cutMsdrvShftChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutMsdrvShftChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutMsdrvShftChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutMsdrvShftChannel.Smooth = 0;
            cutMsdrvShftChannel.Visible = DataloggerUtils.GetVisibleChannels(cutMsdrvShftChannel.ChannelType);
            cutMsdrvShftChannel.Enable = DataloggerUtils.GetEnabledChannels(cutMsdrvShftChannel.ChannelType);
            cutMsdrvShftChannel.MinValue = 0;
            cutMsdrvShftChannel.MaxValue = 100;

            DataloggerChannel cutWheelieCtrlChannel = new DataloggerChannel();
            cutWheelieCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutWheelieCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutWheelieCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutWheelieCtrlChannel.Smooth = 0;
            cutWheelieCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutWheelieCtrlChannel.ChannelType);
            cutWheelieCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutWheelieCtrlChannel.ChannelType);
            cutWheelieCtrlChannel.MinValue = 0;
            cutWheelieCtrlChannel.MaxValue = 100;

            DataloggerChannel cutDavisCtrlChannel = new DataloggerChannel();
            cutDavisCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutDavisCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutDavisCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutDavisCtrlChannel.Smooth = 0;
            cutDavisCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutDavisCtrlChannel.ChannelType);
            cutDavisCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutDavisCtrlChannel.ChannelType);
            cutDavisCtrlChannel.MinValue = 0;
            cutDavisCtrlChannel.MaxValue = 100;

            DataloggerChannel cutGearChangeoutCtrlChannel = new DataloggerChannel();
            cutGearChangeoutCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutGearChangeoutCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutGearChangeoutCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutGearChangeoutCtrlChannel.Smooth = 0;
            cutGearChangeoutCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutGearChangeoutCtrlChannel.ChannelType);
            cutGearChangeoutCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutGearChangeoutCtrlChannel.ChannelType);
            cutGearChangeoutCtrlChannel.MinValue = 0;
            cutGearChangeoutCtrlChannel.MaxValue = 100;

            DataloggerChannel cutGearChangeCtrlChannel = new DataloggerChannel();
            cutGearChangeCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutGearChangeCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutGearChangeCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutGearChangeCtrlChannel.Smooth = 0;
            cutGearChangeCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutGearChangeCtrlChannel.ChannelType);
            cutGearChangeCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutGearChangeCtrlChannel.ChannelType);
            cutGearChangeCtrlChannel.MinValue = 0;
            cutGearChangeCtrlChannel.MaxValue = 100;

            DataloggerChannel cutPitLimitCtrlChannel = new DataloggerChannel();
            cutPitLimitCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            cutPitLimitCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutPitLimitCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutPitLimitCtrlChannel.Smooth = 0;
            cutPitLimitCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutPitLimitCtrlChannel.ChannelType);
            cutPitLimitCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutPitLimitCtrlChannel.ChannelType);
            cutPitLimitCtrlChannel.MinValue = 0;
            cutPitLimitCtrlChannel.MaxValue = 100;

            DataloggerChannel cutTractionCtrlChannel = new DataloggerChannel();
            cutTractionCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            cutTractionCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutTractionCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutTractionCtrlChannel.Smooth = 0;
            cutTractionCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutTractionCtrlChannel.ChannelType);
            cutTractionCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutTractionCtrlChannel.ChannelType);
            cutTractionCtrlChannel.MinValue = 0;
            cutTractionCtrlChannel.MaxValue = 100;

            // This channel has type CUT_ALS_CTRL and is filled from samples whose cut type is
            // CUT_ALS_CTRL.
            DataloggerChannel cutAls2StepCtrlChannel = new DataloggerChannel();
            cutAls2StepCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            cutAls2StepCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutAls2StepCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutAls2StepCtrlChannel.Smooth = 0;
            cutAls2StepCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutAls2StepCtrlChannel.ChannelType);
            cutAls2StepCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutAls2StepCtrlChannel.ChannelType);
            cutAls2StepCtrlChannel.MinValue = 0;
            cutAls2StepCtrlChannel.MaxValue = 100;

            DataloggerChannel cutGearChgMngrCtrlChannel = new DataloggerChannel();
            cutGearChgMngrCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            cutGearChgMngrCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutGearChgMngrCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutGearChgMngrCtrlChannel.Smooth = 0;
            cutGearChgMngrCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutGearChgMngrCtrlChannel.ChannelType);
            cutGearChgMngrCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutGearChgMngrCtrlChannel.ChannelType);
            cutGearChgMngrCtrlChannel.MinValue = 0;
            cutGearChgMngrCtrlChannel.MaxValue = 100;

            // Each raw sample adds exactly one value to each of the eighteen cut channels, so all
            // of them end with the same count as the raw buffer.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                // These values went through GetMeasureValue with the cut entry's type during
                // sampling, so this decodes the converted value rather than reading the buffer
                // word directly.
                double dataBuffer = cutChannelBuffer.Values[i];

                // Values outside the 16-bit range become 0 so that Convert.ToUInt16 cannot
                // overflow; 0 then decodes as type 0 with value 0.
                if (dataBuffer > 0xFFFF || dataBuffer < 0)
                    dataBuffer = 0;

                // The high byte holds the cut type and the low byte the value; for example, 0x0350
                // gives type 3 and value 80.
                DataloggerFile.CutTypeEnum type = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(dataBuffer));
                // The low byte ranges from 0 to 255. Convert.ToUInt16 rounds a fractional value to
                // the nearest integer before the bytes are split, with halves rounded to the even
                // neighbour.
                double value = BitMisc.GetLowByte(Convert.ToUInt16(dataBuffer));

                // A high byte that matches none of the eighteen cut types compared below still
                // adds a 0 to every channel, so the sample keeps its place in time.
                if (type == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutSecureModeChannel.Values.Add(value);
                else
                    cutSecureModeChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutHardCutChannel.Values.Add(value);
                else
                    cutHardCutChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutBurnoutCutChannel.Values.Add(value);
                else
                    cutBurnoutCutChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutBurnoutDeacChannel.Values.Add(value);
                else
                    cutBurnoutDeacChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutTwoStepCutChannel.Values.Add(value);
                else
                    cutTwoStepCutChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutRevlimitCutChannel.Values.Add(value);
                else
                    cutRevlimitCutChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutExternCutChannel.Values.Add(value);
                else
                    cutExternCutChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutDriveshaftCutChannel.Values.Add(value);
                else
                    cutDriveshaftCutChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutThreeStepCutChannel.Values.Add(value);
                else
                    cutThreeStepCutChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutMsdrvShftChannel.Values.Add(value);
                else
                    cutMsdrvShftChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutWheelieCtrlChannel.Values.Add(value);
                else
                    cutWheelieCtrlChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cutDavisCtrlChannel.Values.Add(value);
                else
                    cutDavisCtrlChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutGearChangeoutCtrlChannel.Values.Add(value);
                else
                    cutGearChangeoutCtrlChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cutGearChangeCtrlChannel.Values.Add(value);
                else
                    cutGearChangeCtrlChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    cutPitLimitCtrlChannel.Values.Add(value);
                else
                    cutPitLimitCtrlChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    cutTractionCtrlChannel.Values.Add(value);
                else
                    cutTractionCtrlChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL)
                    cutAls2StepCtrlChannel.Values.Add(value);
                else
                    cutAls2StepCtrlChannel.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    cutGearChgMngrCtrlChannel.Values.Add(value);
                else
                    cutGearChgMngrCtrlChannel.Values.Add(0);
            }

            // A channel with no positive value is still added, but it is disabled.
            if (cutSecureModeChannel.Values.Where(x => x > 0).Count() == 0)
                cutSecureModeChannel.Enable = false;

            // Because every value is a low byte and never negative, the check above disables
            // exactly those channels whose values are all zero.
            LogFile.Channels.Add(cutSecureModeChannel);


            if (cutHardCutChannel.Values.Where(x => x > 0).Count() == 0)
                cutHardCutChannel.Enable = false;

            // Each channel is added to the list whether or not it was disabled; only Enable
            // records that it never became active.
            LogFile.Channels.Add(cutHardCutChannel);


            if (cutBurnoutCutChannel.Values.Where(x => x > 0).Count() == 0)
                cutBurnoutCutChannel.Enable = false;

            LogFile.Channels.Add(cutBurnoutCutChannel);


            if (cutBurnoutDeacChannel.Values.Where(x => x > 0).Count() == 0)
                cutBurnoutDeacChannel.Enable = false;

            LogFile.Channels.Add(cutBurnoutDeacChannel);


            if (cutTwoStepCutChannel.Values.Where(x => x > 0).Count() == 0)
                cutTwoStepCutChannel.Enable = false;

            LogFile.Channels.Add(cutTwoStepCutChannel);


            if (cutRevlimitCutChannel.Values.Where(x => x > 0).Count() == 0)
                cutRevlimitCutChannel.Enable = false;

            LogFile.Channels.Add(cutRevlimitCutChannel);


            if (cutExternCutChannel.Values.Where(x => x > 0).Count() == 0)
                cutExternCutChannel.Enable = false;

            LogFile.Channels.Add(cutExternCutChannel);


            if (cutDriveshaftCutChannel.Values.Where(x => x > 0).Count() == 0)
                cutDriveshaftCutChannel.Enable = false;

            LogFile.Channels.Add(cutDriveshaftCutChannel);


            if (cutThreeStepCutChannel.Values.Where(x => x > 0).Count() == 0)
                cutThreeStepCutChannel.Enable = false;

            LogFile.Channels.Add(cutThreeStepCutChannel);


            if (cutMsdrvShftChannel.Values.Where(x => x > 0).Count() == 0)
                cutMsdrvShftChannel.Enable = false;

            LogFile.Channels.Add(cutMsdrvShftChannel);


            if (cutWheelieCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutWheelieCtrlChannel.Enable = false;

            LogFile.Channels.Add(cutWheelieCtrlChannel);


            if (cutDavisCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutDavisCtrlChannel.Enable = false;

            LogFile.Channels.Add(cutDavisCtrlChannel);


            if (cutGearChangeoutCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutGearChangeoutCtrlChannel.Enable = false;

            LogFile.Channels.Add(cutGearChangeoutCtrlChannel);


            if (cutGearChangeCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutGearChangeCtrlChannel.Enable = false;

            LogFile.Channels.Add(cutGearChangeCtrlChannel);


            if (cutPitLimitCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutPitLimitCtrlChannel.Enable = false;

            LogFile.Channels.Add(cutPitLimitCtrlChannel);


            if (cutTractionCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutTractionCtrlChannel.Enable = false;

            LogFile.Channels.Add(cutTractionCtrlChannel);


            if (cutAls2StepCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutAls2StepCtrlChannel.Enable = false;

            LogFile.Channels.Add(cutAls2StepCtrlChannel);


            if (cutGearChgMngrCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutGearChgMngrCtrlChannel.Enable = false;

            // These channels are appended in this fixed order after the analog channels; the group
            // and order sort in UpdateData later sets their final position.
            LogFile.Channels.Add(cutGearChgMngrCtrlChannel);

        }

        /// <summary>
        /// Only enabled bit channels are added; disabled ones are dropped from the log entirely.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            // Where builds a new list, so the caller's list is not changed and disabled channels
            // are simply not inserted.
            List<DataloggerChannel> itemList = list.Where(x => x.Enable).ToList();

            // Appended in the order the splitter produced them; their position is changed later
            // only by the group sort in UpdateData.
            foreach (DataloggerChannel item in itemList)
                LogFile.Channels.Add(item);
        }

        #endregion
    }
}
