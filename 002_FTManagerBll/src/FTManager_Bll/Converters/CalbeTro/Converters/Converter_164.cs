/*
 * Converts one raw datalogger download, given as a list of 16-bit words, into the channels of a
 * DataloggerFile. UpdateData checks the start marker, reads the header and channel descriptors,
 * then reads interleaved samples frame by frame; in each 1000-tick frame a channel takes one word
 * on every tick that its SampleRate divides. The raw channels are then reshaped: the tenth fixed
 * channel is split into per-cut-type channels, nine digital placeholders and up to three flag
 * channels are expanded through their helper classes, and the source channels are removed. Finally
 * colors, groups and math channels are added, the list is sorted, and the start and end times are
 * moved using the top channel and a two-step channel.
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
    /// Fills the DataloggerFile it was built with, so one instance serves one file; every
    /// UpdateData call replaces that file's channel list and rewrites its header fields.
    /// </summary>
    public class Converter_164 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue with every raw sample, so value conversion
        /// follows this number and not the Version word read from the buffer.
        /// </summary>
        private static readonly int VERSION = 164;
        /// <summary>
        /// Target of UpdateData: header fields, Channels, OffSetTime, StartTime and EndTime are
        /// written into it in place, and its Adjust is read for value conversion and math channels.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Only stores the file; nothing is read or changed until UpdateData runs.
        /// </summary>
        public Converter_164(DataloggerFile logFile)
        {
            this.LogFile = logFile;
        }

        /// <summary>
        /// Reads word 2, the same position UpdateData takes the adjust ID from (marker, version,
        /// adjust ID), without checking the start marker. A buffer of two words or fewer gives -1,
        /// and so does a stored 0xFFFF word, because the short is returned sign-extended.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];

            return -1;
        }

        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // Single read cursor; every field below is taken by post-increment in format order, so
            // moving any read shifts all later fields. The fixed header is 32 words: marker,
            // version, adjust ID, channel count, four 32-bit meters (8 words), nine digital
            // descriptors (18 words), then type and rate of the tenth channel (2 words).
            int index = 0;

            // 0xAAAA is larger than short.MaxValue, so the unchecked cast turns it into the
            // negative short the list actually holds. An empty buffer fails on the indexer with an
            // out-of-range exception; a wrong marker throws with the first word shown in hex.
            if (buffer[index++] != unchecked((short) 0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // The list is replaced before any sample is read, so a failure later in this method
            // leaves the file with a partial channel list and a partly updated header.
            LogFile.Channels = new List<DataloggerChannel>();
            // FileVersion is the application's own format constant; the device's version word is
            // read separately on the next line and only stored.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;

            LogFile.Version = buffer[index++];
            // Same word that GetAdjustID returns.
            LogFile.AdjustID = buffer[index++];

            // ChannelsCount includes the ten fixed channels built below; the descriptor loop
            // starts at Channels.Count, which is 10 by then, and runs no times if ChannelsCount is
            // 10 or less.
            LogFile.ChannelsCount = buffer[index++];
            // Each 32-bit meter is built from two consecutive words; the ushort casts keep the raw
            // bits, so a word stored as a negative short still contributes its full 16 bits.
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort) buffer[index++], (ushort) buffer[index++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort) buffer[index++], (ushort) buffer[index++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort) buffer[index++], (ushort) buffer[index++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort) buffer[index++], (ushort) buffer[index++]);

            // Each descriptor constructor takes two words, and C# evaluates arguments left to
            // right, so the first word always goes to the first parameter. The nine descriptors
            // are kept until after the samples are read, when they expand their placeholders.
            DataloggerDigitalChannel allDigitalChannel = new DataloggerDigitalChannel(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel2 allDigitalChannel2 = new DataloggerDigitalChannel2(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel3 allDigitalChannel3 = new DataloggerDigitalChannel3(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel4 allDigitalChannel4 = new DataloggerDigitalChannel4(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel5 digitalChannel5 = new DataloggerDigitalChannel5(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel6 digitalChannel6 = new DataloggerDigitalChannel6(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel7 digitalChannel7 = new DataloggerDigitalChannel7(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel8 digitalChannel8 = new DataloggerDigitalChannel8(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel9 digitalChannel9 = new DataloggerDigitalChannel9(buffer[index++], buffer[index++]);
            // Placeholder that collects the raw samples for the first digital descriptor; here it
            // only gets type and rate, and its values arrive in the frame loop like any other
            // channel.
            DataloggerChannel cutChannelBuffer = new DataloggerChannel();

            cutChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            cutChannelBuffer.SampleRate = allDigitalChannel.SampleRate;
            LogFile.Channels.Add(cutChannelBuffer);

            // These placeholder objects are used again by reference for UpdateValues and Remove at
            // the end, so the same instances must flow through all three steps.
            DataloggerChannel digitalChannel2Buffer = new DataloggerChannel();

            digitalChannel2Buffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digitalChannel2Buffer.SampleRate = allDigitalChannel2.SampleRate;
            LogFile.Channels.Add(digitalChannel2Buffer);

            DataloggerChannel digital3ChannelBuffer = new DataloggerChannel();
            digital3ChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digital3ChannelBuffer.SampleRate = allDigitalChannel3.SampleRate;
            LogFile.Channels.Add(digital3ChannelBuffer);

            DataloggerChannel digital4ChannelBuffer = new DataloggerChannel();

            digital4ChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            digital4ChannelBuffer.SampleRate = allDigitalChannel4.SampleRate;
            LogFile.Channels.Add(digital4ChannelBuffer);

            DataloggerChannel digital5ChannelBuffer = new DataloggerChannel();

            digital5ChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            digital5ChannelBuffer.SampleRate = digitalChannel5.SampleRate;
            LogFile.Channels.Add(digital5ChannelBuffer);

            DataloggerChannel digital6ChannelBuffer = new DataloggerChannel();
            digital6ChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            digital6ChannelBuffer.SampleRate = digitalChannel6.SampleRate;
            LogFile.Channels.Add(digital6ChannelBuffer);

            DataloggerChannel digital7ChannelBuffer = new DataloggerChannel();
            digital7ChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            digital7ChannelBuffer.SampleRate = digitalChannel7.SampleRate;
            LogFile.Channels.Add(digital7ChannelBuffer);

            DataloggerChannel digital8ChannelBuffer = new DataloggerChannel();
            digital8ChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            digital8ChannelBuffer.SampleRate = digitalChannel8.SampleRate;
            LogFile.Channels.Add(digital8ChannelBuffer);

            DataloggerChannel digital9ChannelBuffer = new DataloggerChannel();
            digital9ChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            digital9ChannelBuffer.SampleRate = digitalChannel9.SampleRate;
            LogFile.Channels.Add(digital9ChannelBuffer);

            DataloggerChannel pressureLamptrigutFlagsBuffer = new DataloggerChannel();

            // Unlike the nine digital placeholders, this tenth channel takes both its type and its
            // rate from the buffer (words 30 and 31). InsertCutChannel later uses only its rate
            // and values, not the type read here.
            pressureLamptrigutFlagsBuffer.ChannelType = ((int) buffer[index++]).TryParseEnum(pressureLamptrigutFlagsBuffer.ChannelType);
            pressureLamptrigutFlagsBuffer.SampleRate = buffer[index++];
            LogFile.Channels.Add(pressureLamptrigutFlagsBuffer);

            // leitura de buffers
            for (int ix = LogFile.Channels.Count; ix < LogFile.ChannelsCount; ix++)
            {
                // Each analog descriptor is two words, type then sample rate; with ChannelsCount
                // of 14 the loop reads four descriptors from words 32 to 39, and sample data
                // starts at word 40.
                DataloggerChannel dlChannel = new DataloggerChannel();

                try
                {
                    // TryParseEnum gets the channel's current type as its second argument; the
                    // resulting type then drives every lookup that follows.
                    dlChannel.ChannelType = ((int) buffer[index++]).TryParseEnum(dlChannel.ChannelType);
                    dlChannel.SampleRate = buffer[index++];
                    dlChannel.Enable = DataloggerUtils.GetEnabledChannels(dlChannel.ChannelType);
                    dlChannel.Visible = DataloggerUtils.GetVisibleChannels(dlChannel.ChannelType);
                    dlChannel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, dlChannel.ChannelType);
                    dlChannel.MinValue = MeasureValueUtils.GetMeasureMinValue(dlChannel.ChannelType, LogFile.Adjust);
                    dlChannel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(dlChannel.ChannelType, LogFile.Adjust);
                    dlChannel.FixScale = DataloggerUtils.GetFixedScaleConfig(dlChannel.ChannelType);
                    dlChannel.MinValue = 0;
                    dlChannel.MaxValue = 1;
                    dlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    // The channel is added before the zero-rate check, so when that check fails it
                    // is already in the list.
                    LogFile.Channels.Add(dlChannel);

                    // Only analog descriptors are checked for a zero rate; the ten fixed channels
                    // keep whatever rate they were given. The exception ends the whole conversion.
                    if (dlChannel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception e)
                {
                    // The error is written to the console and rethrown, so the caller still sees
                    // the failure.
                    Console.WriteLine(e);
                    throw e;
                }
            }

            // Sorting by SampleRate ascending fixes the order in which channels take words within
            // one tick, and the samples are read from the buffer in that order. OrderBy is stable,
            // so channels with equal rates keep their descriptor order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Reads whole 1000-tick frames until the buffer is used up; a channel reads one word
            // on every tick divisible by its SampleRate, so a smaller rate means more samples.
            while (index < buffer.Count)
            {
                // Example: rates 1, 2 and 5 take 1000, 500 and 200 words per frame. Tick 1 reads
                // only the rate-1 channel, tick 2 reads rate 1 then rate 2, and tick 10 reads all
                // three in sorted order.
                for (int ix = 1; ix <= 1000; ix++)
                {
                    foreach (var channel in LogFile.Channels)
                    {
                        // Computed in double; a SampleRate of 0 gives NaN, which never equals 0,
                        // so such a channel gets no samples.
                        double modResult = Convert.ToDouble(ix) % Convert.ToDouble(channel.SampleRate);

                        if (modResult == 0)
                        {
                            // The buffer can end mid-frame: from then on no more words are read,
                            // the frame finishes idle and the while loop ends, so channels may end
                            // up with different sample counts.
                            if (index < buffer.Count)
                                channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[index++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            // This runs on the raw channels, before cut and digital expansion. The top channel's
            // last sample index is turned into a time on that channel.
            LocateEndTime();
            // Splits the tenth channel's samples into cut channels and appends them; LocateEndTime
            // has already run on the raw list just above.
            InsertCutChannel(pressureLamptrigutFlagsBuffer);

            // processando canais digital e inserindo na collection
            allDigitalChannel.UpdateValues(cutChannelBuffer);
            // Together with the line above, each descriptor is handed the placeholder that
            // collected its raw words; this has to come before InsertDigitalChannels, which reads
            // the descriptors' Channels lists.
            allDigitalChannel2.UpdateValues(digitalChannel2Buffer);
            allDigitalChannel3.UpdateValues(digital3ChannelBuffer);
            allDigitalChannel4.UpdateValues(digital4ChannelBuffer);
            digitalChannel5.UpdateValues(digital5ChannelBuffer);
            digitalChannel6.UpdateValues(digital6ChannelBuffer);
            digitalChannel7.UpdateValues(digital7ChannelBuffer);
            digitalChannel8.UpdateValues(digital8ChannelBuffer);
            digitalChannel9.UpdateValues(digital9ChannelBuffer);

            // Only enabled channels from each descriptor are appended; disabled ones are dropped,
            // unlike the cut channels, which stay in the list disabled.
            InsertDigitalChannels(allDigitalChannel.Channels);
            InsertDigitalChannels(allDigitalChannel2.Channels);
            InsertDigitalChannels(allDigitalChannel3.Channels);
            InsertDigitalChannels(allDigitalChannel4.Channels);
            InsertDigitalChannels(digitalChannel5.Channels);
            InsertDigitalChannels(digitalChannel6.Channels);
            InsertDigitalChannels(digitalChannel7.Channels);
            InsertDigitalChannels(digitalChannel8.Channels);
            InsertDigitalChannels(digitalChannel9.Channels);

            // The placeholders and then the tenth source channel are removed by reference after
            // expansion, so only the derived channels remain; List.Remove drops the first matching
            // object and does nothing if it is absent.
            LogFile.Channels.Remove(cutChannelBuffer);
            LogFile.Channels.Remove(digitalChannel2Buffer);
            LogFile.Channels.Remove(digital3ChannelBuffer);
            LogFile.Channels.Remove(digital4ChannelBuffer);
            LogFile.Channels.Remove(digital5ChannelBuffer);
            LogFile.Channels.Remove(digital6ChannelBuffer);
            LogFile.Channels.Remove(digital7ChannelBuffer);
            LogFile.Channels.Remove(digital8ChannelBuffer);
            LogFile.Channels.Remove(digital9ChannelBuffer);

            LogFile.Channels.Remove(pressureLamptrigutFlagsBuffer);

            // processando VeldeNixFlags e inserindo na collection

            DataloggerChannel extIgnFlagsChannelBuffer = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();

            // Only the first channel of this type is expanded and removed; a second one from the
            // descriptors would stay as a plain analog channel. The helper is built with the
            // source's sample rate and handed the source channel.
            if (extIgnFlagsChannelBuffer != null)
            {
                DataloggerDigitalVeldeNixFlags digitalVeldeNixFlags = new DataloggerDigitalVeldeNixFlags(extIgnFlagsChannelBuffer.SampleRate);
                digitalVeldeNixFlags.UpdateValues(extIgnFlagsChannelBuffer);
                InsertDigitalChannels(digitalVeldeNixFlags.Channels);
                LogFile.Channels.Remove(extIgnFlagsChannelBuffer);
            }

            // processando VeldeNixBFlags e inserindo na collection
            DataloggerChannel extIgnBFlagsChannelBuffer = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();

            // Same pattern for the B flags, using the same helper class as the block above.
            if (extIgnBFlagsChannelBuffer != null)
            {
                DataloggerDigitalVeldeNixFlags digitalVeldeNixFlags = new DataloggerDigitalVeldeNixFlags(extIgnBFlagsChannelBuffer.SampleRate);
                digitalVeldeNixFlags.UpdateValues(extIgnBFlagsChannelBuffer);
                InsertDigitalChannels(digitalVeldeNixFlags.Channels);
                LogFile.Channels.Remove(extIgnBFlagsChannelBuffer);
            }

            // processando DigitalAdvancedDiag e inserindo na collection
            DataloggerChannel advancedDiagChannelBuffer = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();

            // Same pattern again, with the advanced diagnostics helper.
            if (advancedDiagChannelBuffer != null)
            {
                DataloggerDigitalAdvancedDiag digitalAdvancedDiag = new DataloggerDigitalAdvancedDiag(advancedDiagChannelBuffer.SampleRate);
                digitalAdvancedDiag.UpdateValues(advancedDiagChannelBuffer);
                InsertDigitalChannels(digitalAdvancedDiag.Channels);
                LogFile.Channels.Remove(advancedDiagChannelBuffer);
            }

            // Color, group and order are set for every channel in the list at this point; math
            // channels are added afterwards and this loop does not touch them.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                // GetChannelColor is called once per color component for the same type.
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            // Runs after the expansion and color pass and before the final sort, so the math
            // channels are ordered together with the rest by Group and Order.
            InsertMathChannels();

            // Final display order: by Group, then Order within a group; the sample-rate order is
            // no longer needed once all samples are read.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last, on the fully built list, and may shift OffSetTime and lower EndTime.
            LocateStartTime();
        }

        /// <summary>
        /// EndTime only ever moves earlier here: if the top channel is missing, or its last
        /// sample's time is not below the current EndTime, nothing changes.
        /// </summary>
        private void LocateEndTime()
        {
            // Starting from the current value makes the comparison below a no-op when no top
            // channel is found.
            double newEndTime = LogFile.EndTime;
            // The sample index and the time both come from the top channel.
            var topChannel = LogFile.GetChannelByType(LogFile.TopChannel);

            // The time is computed with the current OffSetTime, so running this again after
            // LocateStartTime changes the offset can give a different result.
            if (topChannel != null)
                newEndTime = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);

            if (newEndTime < LogFile.EndTime)
                LogFile.EndTime = newEndTime;
        }

        /// <summary>
        /// Moves the time origin to the last point where the two-step channel switched to 1.
        /// Example: values 0,1,1,0,1,0 have rising edges at indexes 1 and 4, so the offset becomes
        /// the time of index 4. Without such a channel nothing changes.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            DataloggerChannel twoStepChannel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();

            if (twoStepChannel != null)
            {
                // started marks that the current run of 1s has already been recorded, so only the
                // first 1 of each run, after a 0 or at the very start, counts.
                bool started = false;
                double newOffSetTime = 0;

                for (int ix = 0; ix < twoStepChannel.Values.Count; ix++)
                {
                    // A value other than 0 or 1 neither records nor resets, so it does not end a
                    // run of 1s.
                    if (twoStepChannel.Values[ix] == 1 && !started)
                    {
                        newOffSetTime = twoStepChannel.GetTime(ix, LogFile.OffSetTime);
                        started = true;
                    }
                    else if (twoStepChannel.Values[ix] == 0)
                    {
                        started = false;
                    }
                }

                // If the channel never reads 1, the offset is set to 0 rather than left unchanged.
                LogFile.OffSetTime = newOffSetTime;

                // A positive offset sets StartTime to -1; an offset of 0 leaves StartTime as it
                // was.
                if (newOffSetTime > 0)
                    LogFile.StartTime = -1;

                // Recomputed because the end time depends on OffSetTime, which was just changed;
                // it can still only lower EndTime.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Adds derived channels built by LogFile. Each creation is tried on its own and any
        /// exception is swallowed, so a math channel that can't be built is simply left out and the
        /// rest are still attempted.
        /// </summary>
        private void InsertMathChannels()
        {
            // Without an adjust no math channel is attempted at all.
            if (LogFile.Adjust == null)
                return;

            List<DataloggerChannel> temp = new List<DataloggerChannel>();

            try
            {
                LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
            }
            catch { }

            try
            {
                LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
            }
            catch { }

            // The drive-shaft based input-shaft channel is only tried when the list holds no
            // InputShaftRPMIndex channel.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }
            }

            // The speed-based input-shaft channel is tried only when the list holds neither an
            // InputShaftRPMIndex channel nor an Rpm_InputshaftByDriveShaft_Math channel.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
                LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }
            }

            try
            {
                LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
            }
            catch { }

            try
            {
                LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
            }
            catch { }

            try
            {
                LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
            }
            catch { }

            try
            {
                LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel());
            }
            catch { }

            try
            {
                LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel());
            }
            catch { }

            LogFile.Channels.AddRange(temp);
        }

        /// <summary>
        /// Splits one packed channel into 18 cut channels of the same length. Each raw sample holds
        /// a cut type in its high byte and a value in its low byte; each output gets the low byte
        /// where the type matches its own and 0 elsewhere. Example: a sample of 1300 is 5 × 256 +
        /// 20, so the channel for cut type 5 gets 20 at that index and the other 17 get 0.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // Every cut channel shares the source's sample rate, has smoothing off and a 0 to 100
            // range; only the measure type differs.
            DataloggerChannel channelSecureMode = new DataloggerChannel();
            channelSecureMode.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            channelSecureMode.SampleRate = cutChannelBuffer.SampleRate;
            channelSecureMode.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelSecureMode.Smooth = 0;
            channelSecureMode.Visible = DataloggerUtils.GetVisibleChannels(channelSecureMode.ChannelType);
            channelSecureMode.Enable = DataloggerUtils.GetEnabledChannels(channelSecureMode.ChannelType);
            channelSecureMode.MinValue = 0;
            channelSecureMode.MaxValue = 100;

            DataloggerChannel channeHardCutRPM = new DataloggerChannel();
            channeHardCutRPM.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            channeHardCutRPM.SampleRate = cutChannelBuffer.SampleRate;
            channeHardCutRPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channeHardCutRPM.Smooth = 0;
            channeHardCutRPM.Visible = DataloggerUtils.GetVisibleChannels(channeHardCutRPM.ChannelType);
            channeHardCutRPM.Enable = DataloggerUtils.GetEnabledChannels(channeHardCutRPM.ChannelType);
            channeHardCutRPM.MinValue = 0;
            channeHardCutRPM.MaxValue = 100;

            DataloggerChannel cut_burn_limit_cut_rpm = new DataloggerChannel();
            cut_burn_limit_cut_rpm.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cut_burn_limit_cut_rpm.SampleRate = cutChannelBuffer.SampleRate;
            cut_burn_limit_cut_rpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_burn_limit_cut_rpm.Smooth = 0;
            cut_burn_limit_cut_rpm.Visible = DataloggerUtils.GetVisibleChannels(cut_burn_limit_cut_rpm.ChannelType);
            cut_burn_limit_cut_rpm.Enable = DataloggerUtils.GetEnabledChannels(cut_burn_limit_cut_rpm.ChannelType);
            cut_burn_limit_cut_rpm.MinValue = 0;
            cut_burn_limit_cut_rpm.MaxValue = 100;

            DataloggerChannel cut_burn_limit_rpm = new DataloggerChannel();
            cut_burn_limit_rpm.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cut_burn_limit_rpm.SampleRate = cutChannelBuffer.SampleRate;
            cut_burn_limit_rpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_burn_limit_rpm.Smooth = 0;
            cut_burn_limit_rpm.Visible = DataloggerUtils.GetVisibleChannels(cut_burn_limit_rpm.ChannelType);
            cut_burn_limit_rpm.Enable = DataloggerUtils.GetEnabledChannels(cut_burn_limit_rpm.ChannelType);
            cut_burn_limit_rpm.MinValue = 0;
            cut_burn_limit_rpm.MaxValue = 100;

            DataloggerChannel cut_CUT_TWOSTEP_CUT_RPM = new DataloggerChannel();
            cut_CUT_TWOSTEP_CUT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cut_CUT_TWOSTEP_CUT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            cut_CUT_TWOSTEP_CUT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_CUT_TWOSTEP_CUT_RPM.Smooth = 0;
            cut_CUT_TWOSTEP_CUT_RPM.Visible = DataloggerUtils.GetVisibleChannels(cut_CUT_TWOSTEP_CUT_RPM.ChannelType);
            cut_CUT_TWOSTEP_CUT_RPM.Enable = DataloggerUtils.GetEnabledChannels(cut_CUT_TWOSTEP_CUT_RPM.ChannelType);
            cut_CUT_TWOSTEP_CUT_RPM.MinValue = 0;
            cut_CUT_TWOSTEP_CUT_RPM.MaxValue = 100;

            DataloggerChannel cut_CUT_REVLIMITER_CTRL = new DataloggerChannel();
            cut_CUT_REVLIMITER_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cut_CUT_REVLIMITER_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            cut_CUT_REVLIMITER_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_CUT_REVLIMITER_CTRL.Smooth = 0;
            cut_CUT_REVLIMITER_CTRL.Visible = DataloggerUtils.GetVisibleChannels(cut_CUT_REVLIMITER_CTRL.ChannelType);
            cut_CUT_REVLIMITER_CTRL.Enable = DataloggerUtils.GetEnabledChannels(cut_CUT_REVLIMITER_CTRL.ChannelType);
            cut_CUT_REVLIMITER_CTRL.MinValue = 0;
            cut_CUT_REVLIMITER_CTRL.MaxValue = 100;

            DataloggerChannel cut_CUT_EXTERN_LIMIT = new DataloggerChannel();
            cut_CUT_EXTERN_LIMIT.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cut_CUT_EXTERN_LIMIT.SampleRate = cutChannelBuffer.SampleRate;
            cut_CUT_EXTERN_LIMIT.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_CUT_EXTERN_LIMIT.Smooth = 0;
            cut_CUT_EXTERN_LIMIT.Visible = DataloggerUtils.GetVisibleChannels(cut_CUT_EXTERN_LIMIT.ChannelType);
            cut_CUT_EXTERN_LIMIT.Enable = DataloggerUtils.GetEnabledChannels(cut_CUT_EXTERN_LIMIT.ChannelType);
            cut_CUT_EXTERN_LIMIT.MinValue = 0;
            cut_CUT_EXTERN_LIMIT.MaxValue = 100;

            DataloggerChannel cut_CUT_DRVSHFTLIMITER_Index = new DataloggerChannel();
            cut_CUT_DRVSHFTLIMITER_Index.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cut_CUT_DRVSHFTLIMITER_Index.SampleRate = cutChannelBuffer.SampleRate;
            cut_CUT_DRVSHFTLIMITER_Index.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_CUT_DRVSHFTLIMITER_Index.Smooth = 0;
            cut_CUT_DRVSHFTLIMITER_Index.Visible = DataloggerUtils.GetVisibleChannels(cut_CUT_DRVSHFTLIMITER_Index.ChannelType);
            cut_CUT_DRVSHFTLIMITER_Index.Enable = DataloggerUtils.GetEnabledChannels(cut_CUT_DRVSHFTLIMITER_Index.ChannelType);
            cut_CUT_DRVSHFTLIMITER_Index.MinValue = 0;
            cut_CUT_DRVSHFTLIMITER_Index.MaxValue = 100;

            DataloggerChannel cut_CUT_THREESTEP_CUT_RPM_Index = new DataloggerChannel();
            cut_CUT_THREESTEP_CUT_RPM_Index.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cut_CUT_THREESTEP_CUT_RPM_Index.SampleRate = cutChannelBuffer.SampleRate;
            cut_CUT_THREESTEP_CUT_RPM_Index.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_CUT_THREESTEP_CUT_RPM_Index.Smooth = 0;
            cut_CUT_THREESTEP_CUT_RPM_Index.Visible = DataloggerUtils.GetVisibleChannels(cut_CUT_THREESTEP_CUT_RPM_Index.ChannelType);
            cut_CUT_THREESTEP_CUT_RPM_Index.Enable = DataloggerUtils.GetEnabledChannels(cut_CUT_THREESTEP_CUT_RPM_Index.ChannelType);
            cut_CUT_THREESTEP_CUT_RPM_Index.MinValue = 0;
            cut_CUT_THREESTEP_CUT_RPM_Index.MaxValue = 100;

            DataloggerChannel cut_CUT_MSDCUTSECURE_RPM_Index = new DataloggerChannel();
            cut_CUT_MSDCUTSECURE_RPM_Index.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cut_CUT_MSDCUTSECURE_RPM_Index.SampleRate = cutChannelBuffer.SampleRate;
            cut_CUT_MSDCUTSECURE_RPM_Index.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_CUT_MSDCUTSECURE_RPM_Index.Smooth = 0;
            cut_CUT_MSDCUTSECURE_RPM_Index.Visible = DataloggerUtils.GetVisibleChannels(cut_CUT_MSDCUTSECURE_RPM_Index.ChannelType);
            cut_CUT_MSDCUTSECURE_RPM_Index.Enable = DataloggerUtils.GetEnabledChannels(cut_CUT_MSDCUTSECURE_RPM_Index.ChannelType);
            cut_CUT_MSDCUTSECURE_RPM_Index.MinValue = 0;
            cut_CUT_MSDCUTSECURE_RPM_Index.MaxValue = 100;

            DataloggerChannel cut_CUT_WHEELIE_CTRL_RPM_Index = new DataloggerChannel();
            cut_CUT_WHEELIE_CTRL_RPM_Index.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cut_CUT_WHEELIE_CTRL_RPM_Index.SampleRate = cutChannelBuffer.SampleRate;
            cut_CUT_WHEELIE_CTRL_RPM_Index.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_CUT_WHEELIE_CTRL_RPM_Index.Smooth = 0;
            cut_CUT_WHEELIE_CTRL_RPM_Index.Visible = DataloggerUtils.GetVisibleChannels(cut_CUT_WHEELIE_CTRL_RPM_Index.ChannelType);
            cut_CUT_WHEELIE_CTRL_RPM_Index.Enable = DataloggerUtils.GetEnabledChannels(cut_CUT_WHEELIE_CTRL_RPM_Index.ChannelType);
            cut_CUT_WHEELIE_CTRL_RPM_Index.MinValue = 0;
            cut_CUT_WHEELIE_CTRL_RPM_Index.MaxValue = 100;

            DataloggerChannel cut_CUT_DAVIS_CTRL_RPM_Index = new DataloggerChannel();
            cut_CUT_DAVIS_CTRL_RPM_Index.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cut_CUT_DAVIS_CTRL_RPM_Index.SampleRate = cutChannelBuffer.SampleRate;
            cut_CUT_DAVIS_CTRL_RPM_Index.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_CUT_DAVIS_CTRL_RPM_Index.Smooth = 0;
            cut_CUT_DAVIS_CTRL_RPM_Index.Visible = DataloggerUtils.GetVisibleChannels(cut_CUT_DAVIS_CTRL_RPM_Index.ChannelType);
            cut_CUT_DAVIS_CTRL_RPM_Index.Enable = DataloggerUtils.GetEnabledChannels(cut_CUT_DAVIS_CTRL_RPM_Index.ChannelType);
            cut_CUT_DAVIS_CTRL_RPM_Index.MinValue = 0;
            cut_CUT_DAVIS_CTRL_RPM_Index.MaxValue = 100;

            DataloggerChannel cut_CUT_GEARCHANGEOUT_CTRL_Index = new DataloggerChannel();
            cut_CUT_GEARCHANGEOUT_CTRL_Index.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cut_CUT_GEARCHANGEOUT_CTRL_Index.SampleRate = cutChannelBuffer.SampleRate;
            cut_CUT_GEARCHANGEOUT_CTRL_Index.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_CUT_GEARCHANGEOUT_CTRL_Index.Smooth = 0;
            cut_CUT_GEARCHANGEOUT_CTRL_Index.Visible = DataloggerUtils.GetVisibleChannels(cut_CUT_GEARCHANGEOUT_CTRL_Index.ChannelType);
            cut_CUT_GEARCHANGEOUT_CTRL_Index.Enable = DataloggerUtils.GetEnabledChannels(cut_CUT_GEARCHANGEOUT_CTRL_Index.ChannelType);
            cut_CUT_GEARCHANGEOUT_CTRL_Index.MinValue = 0;
            cut_CUT_GEARCHANGEOUT_CTRL_Index.MaxValue = 100;

            DataloggerChannel cut_CUT_GEARCHANGE_CTRL_Index = new DataloggerChannel();
            cut_CUT_GEARCHANGE_CTRL_Index.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cut_CUT_GEARCHANGE_CTRL_Index.SampleRate = cutChannelBuffer.SampleRate;
            cut_CUT_GEARCHANGE_CTRL_Index.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_CUT_GEARCHANGE_CTRL_Index.Smooth = 0;
            cut_CUT_GEARCHANGE_CTRL_Index.Visible = DataloggerUtils.GetVisibleChannels(cut_CUT_GEARCHANGE_CTRL_Index.ChannelType);
            cut_CUT_GEARCHANGE_CTRL_Index.Enable = DataloggerUtils.GetEnabledChannels(cut_CUT_GEARCHANGE_CTRL_Index.ChannelType);
            cut_CUT_GEARCHANGE_CTRL_Index.MinValue = 0;
            cut_CUT_GEARCHANGE_CTRL_Index.MaxValue = 100;

            DataloggerChannel cut_CUT_PITLIMIT_CTRL_Index = new DataloggerChannel();
            cut_CUT_PITLIMIT_CTRL_Index.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            cut_CUT_PITLIMIT_CTRL_Index.SampleRate = cutChannelBuffer.SampleRate;
            cut_CUT_PITLIMIT_CTRL_Index.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_CUT_PITLIMIT_CTRL_Index.Smooth = 0;
            cut_CUT_PITLIMIT_CTRL_Index.Visible = DataloggerUtils.GetVisibleChannels(cut_CUT_PITLIMIT_CTRL_Index.ChannelType);
            cut_CUT_PITLIMIT_CTRL_Index.Enable = DataloggerUtils.GetEnabledChannels(cut_CUT_PITLIMIT_CTRL_Index.ChannelType);
            cut_CUT_PITLIMIT_CTRL_Index.MinValue = 0;
            cut_CUT_PITLIMIT_CTRL_Index.MaxValue = 100;

            DataloggerChannel cut_CUT_TRACTION_CTRL_Index = new DataloggerChannel();
            cut_CUT_TRACTION_CTRL_Index.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            cut_CUT_TRACTION_CTRL_Index.SampleRate = cutChannelBuffer.SampleRate;
            cut_CUT_TRACTION_CTRL_Index.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_CUT_TRACTION_CTRL_Index.Smooth = 0;
            cut_CUT_TRACTION_CTRL_Index.Visible = DataloggerUtils.GetVisibleChannels(cut_CUT_TRACTION_CTRL_Index.ChannelType);
            cut_CUT_TRACTION_CTRL_Index.Enable = DataloggerUtils.GetEnabledChannels(cut_CUT_TRACTION_CTRL_Index.ChannelType);
            cut_CUT_TRACTION_CTRL_Index.MinValue = 0;
            cut_CUT_TRACTION_CTRL_Index.MaxValue = 100;

            DataloggerChannel cut_CUT_ALS_CTRL_Index = new DataloggerChannel();
            cut_CUT_ALS_CTRL_Index.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            cut_CUT_ALS_CTRL_Index.SampleRate = cutChannelBuffer.SampleRate;
            cut_CUT_ALS_CTRL_Index.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_CUT_ALS_CTRL_Index.Smooth = 0;
            cut_CUT_ALS_CTRL_Index.Visible = DataloggerUtils.GetVisibleChannels(cut_CUT_ALS_CTRL_Index.ChannelType);
            cut_CUT_ALS_CTRL_Index.Enable = DataloggerUtils.GetEnabledChannels(cut_CUT_ALS_CTRL_Index.ChannelType);
            cut_CUT_ALS_CTRL_Index.MinValue = 0;
            cut_CUT_ALS_CTRL_Index.MaxValue = 100;

            DataloggerChannel cut_CUT_GEARCHGMNGR_CTRL_Index = new DataloggerChannel();
            cut_CUT_GEARCHGMNGR_CTRL_Index.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            cut_CUT_GEARCHGMNGR_CTRL_Index.SampleRate = cutChannelBuffer.SampleRate;
            cut_CUT_GEARCHGMNGR_CTRL_Index.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_CUT_GEARCHGMNGR_CTRL_Index.Smooth = 0;
            cut_CUT_GEARCHGMNGR_CTRL_Index.Visible = DataloggerUtils.GetVisibleChannels(cut_CUT_GEARCHGMNGR_CTRL_Index.ChannelType);
            cut_CUT_GEARCHGMNGR_CTRL_Index.Enable = DataloggerUtils.GetEnabledChannels(cut_CUT_GEARCHGMNGR_CTRL_Index.ChannelType);
            cut_CUT_GEARCHGMNGR_CTRL_Index.MinValue = 0;
            cut_CUT_GEARCHGMNGR_CTRL_Index.MaxValue = 100;

            // One pass over the source: every output channel gets exactly one value per source
            // sample, so all 18 stay index-aligned with the source and with each other. An empty
            // source gives 18 empty channels.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double cutValue = cutChannelBuffer.Values[i];

                // Values outside the 16-bit unsigned range become 0, which puts 0 in every output
                // channel at that index and keeps Convert.ToUInt16 below from overflowing.
                if (cutValue > 65535 || cutValue < 0)
                    cutValue = 0;

                // Convert.ToUInt16 rounds a fractional value to the nearest integer, ties to even,
                // before the bytes are split. A high byte matching none of the tested types puts 0
                // in all 18 channels.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum) BitMisc.GetHighByte(Convert.ToUInt16(cutValue));
                // The cut value is only the low byte, so it ranges from 0 to 255.
                double rpm = BitMisc.GetLowByte(Convert.ToUInt16(cutValue));

                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    channelSecureMode.Values.Add(rpm);
                else
                    channelSecureMode.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    channeHardCutRPM.Values.Add(rpm);
                else
                    channeHardCutRPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cut_burn_limit_cut_rpm.Values.Add(rpm);
                else
                    cut_burn_limit_cut_rpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cut_burn_limit_rpm.Values.Add(rpm);
                else
                    cut_burn_limit_rpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cut_CUT_TWOSTEP_CUT_RPM.Values.Add(rpm);
                else
                    cut_CUT_TWOSTEP_CUT_RPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cut_CUT_REVLIMITER_CTRL.Values.Add(rpm);
                else
                    cut_CUT_REVLIMITER_CTRL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cut_CUT_EXTERN_LIMIT.Values.Add(rpm);
                else
                    cut_CUT_EXTERN_LIMIT.Values.Add(0);

                // The names differ for this pair: the CUT_DRVSHFTLIMITER_Index channel collects
                // samples of cut type CUT_DRIVESHAFT_LIMIT.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cut_CUT_DRVSHFTLIMITER_Index.Values.Add(rpm);
                else
                    cut_CUT_DRVSHFTLIMITER_Index.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cut_CUT_THREESTEP_CUT_RPM_Index.Values.Add(rpm);
                else
                    cut_CUT_THREESTEP_CUT_RPM_Index.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cut_CUT_MSDCUTSECURE_RPM_Index.Values.Add(rpm);
                else
                    cut_CUT_MSDCUTSECURE_RPM_Index.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cut_CUT_WHEELIE_CTRL_RPM_Index.Values.Add(rpm);
                else
                    cut_CUT_WHEELIE_CTRL_RPM_Index.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cut_CUT_DAVIS_CTRL_RPM_Index.Values.Add(rpm);
                else
                    cut_CUT_DAVIS_CTRL_RPM_Index.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cut_CUT_GEARCHANGEOUT_CTRL_Index.Values.Add(rpm);
                else
                    cut_CUT_GEARCHANGEOUT_CTRL_Index.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cut_CUT_GEARCHANGE_CTRL_Index.Values.Add(rpm);
                else
                    cut_CUT_GEARCHANGE_CTRL_Index.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    cut_CUT_PITLIMIT_CTRL_Index.Values.Add(rpm);
                else
                    cut_CUT_PITLIMIT_CTRL_Index.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    cut_CUT_TRACTION_CTRL_Index.Values.Add(rpm);
                else
                    cut_CUT_TRACTION_CTRL_Index.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL)
                    cut_CUT_ALS_CTRL_Index.Values.Add(rpm);
                else
                    cut_CUT_ALS_CTRL_Index.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    cut_CUT_GEARCHGMNGR_CTRL_Index.Values.Add(rpm);
                else
                    cut_CUT_GEARCHGMNGR_CTRL_Index.Values.Add(0);
            }

            // A cut channel that never holds a positive value is disabled but still added, so the
            // file always gets all 18 cut channels; disabled digital channels, by contrast, are
            // dropped by InsertDigitalChannels.
            if (channelSecureMode.Values.Where(x => x > 0).Count() == 0)
                channelSecureMode.Enable = false;

            LogFile.Channels.Add(channelSecureMode);

            if (channeHardCutRPM.Values.Where(x => x > 0).Count() == 0)
                channeHardCutRPM.Enable = false;

            LogFile.Channels.Add(channeHardCutRPM);

            if (cut_burn_limit_cut_rpm.Values.Where(x => x > 0).Count() == 0)
                cut_burn_limit_cut_rpm.Enable = false;

            LogFile.Channels.Add(cut_burn_limit_cut_rpm);

            if (cut_burn_limit_rpm.Values.Where(x => x > 0).Count() == 0)
                cut_burn_limit_rpm.Enable = false;

            LogFile.Channels.Add(cut_burn_limit_rpm);

            if (cut_CUT_TWOSTEP_CUT_RPM.Values.Where(x => x > 0).Count() == 0)
                cut_CUT_TWOSTEP_CUT_RPM.Enable = false;

            LogFile.Channels.Add(cut_CUT_TWOSTEP_CUT_RPM);

            if (cut_CUT_REVLIMITER_CTRL.Values.Where(x => x > 0).Count() == 0)
                cut_CUT_REVLIMITER_CTRL.Enable = false;

            LogFile.Channels.Add(cut_CUT_REVLIMITER_CTRL);

            if (cut_CUT_EXTERN_LIMIT.Values.Where(x => x > 0).Count() == 0)
                cut_CUT_EXTERN_LIMIT.Enable = false;

            LogFile.Channels.Add(cut_CUT_EXTERN_LIMIT);

            if (cut_CUT_DRVSHFTLIMITER_Index.Values.Where(x => x > 0).Count() == 0)
                cut_CUT_DRVSHFTLIMITER_Index.Enable = false;

            LogFile.Channels.Add(cut_CUT_DRVSHFTLIMITER_Index);

            if (cut_CUT_THREESTEP_CUT_RPM_Index.Values.Where(x => x > 0).Count() == 0)
                cut_CUT_THREESTEP_CUT_RPM_Index.Enable = false;

            LogFile.Channels.Add(cut_CUT_THREESTEP_CUT_RPM_Index);

            if (cut_CUT_MSDCUTSECURE_RPM_Index.Values.Where(x => x > 0).Count() == 0)
                cut_CUT_MSDCUTSECURE_RPM_Index.Enable = false;

            LogFile.Channels.Add(cut_CUT_MSDCUTSECURE_RPM_Index);

            if (cut_CUT_WHEELIE_CTRL_RPM_Index.Values.Where(x => x > 0).Count() == 0)
                cut_CUT_WHEELIE_CTRL_RPM_Index.Enable = false;

            LogFile.Channels.Add(cut_CUT_WHEELIE_CTRL_RPM_Index);

            if (cut_CUT_DAVIS_CTRL_RPM_Index.Values.Where(x => x > 0).Count() == 0)
                cut_CUT_DAVIS_CTRL_RPM_Index.Enable = false;

            LogFile.Channels.Add(cut_CUT_DAVIS_CTRL_RPM_Index);

            if (cut_CUT_GEARCHANGEOUT_CTRL_Index.Values.Where(x => x > 0).Count() == 0)
                cut_CUT_GEARCHANGEOUT_CTRL_Index.Enable = false;

            LogFile.Channels.Add(cut_CUT_GEARCHANGEOUT_CTRL_Index);

            if (cut_CUT_GEARCHANGE_CTRL_Index.Values.Where(x => x > 0).Count() == 0)
                cut_CUT_GEARCHANGE_CTRL_Index.Enable = false;

            LogFile.Channels.Add(cut_CUT_GEARCHANGE_CTRL_Index);

            if (cut_CUT_PITLIMIT_CTRL_Index.Values.Where(x => x > 0).Count() == 0)
                cut_CUT_PITLIMIT_CTRL_Index.Enable = false;

            LogFile.Channels.Add(cut_CUT_PITLIMIT_CTRL_Index);

            if (cut_CUT_TRACTION_CTRL_Index.Values.Where(x => x > 0).Count() == 0)
                cut_CUT_TRACTION_CTRL_Index.Enable = false;

            LogFile.Channels.Add(cut_CUT_TRACTION_CTRL_Index);

            if (cut_CUT_ALS_CTRL_Index.Values.Where(x => x > 0).Count() == 0)
                cut_CUT_ALS_CTRL_Index.Enable = false;

            LogFile.Channels.Add(cut_CUT_ALS_CTRL_Index);

            if (cut_CUT_GEARCHGMNGR_CTRL_Index.Values.Where(x => x > 0).Count() == 0)
                cut_CUT_GEARCHGMNGR_CTRL_Index.Enable = false;

            LogFile.Channels.Add(cut_CUT_GEARCHGMNGR_CTRL_Index);
        }

        /// <summary>
        /// Appends only the enabled channels of a helper's list, in list order, to the end of
        /// LogFile.Channels; the final sort in UpdateData reorders them later.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> temp = list.Where(x => x.Enable).ToList();

            foreach (DataloggerChannel item in temp)
                LogFile.Channels.Add(item);
        }
    }
}
