/*
 * Decodes one log buffer of 16-bit words into the DataloggerFile held in LogFile, following this
 * class's fixed word layout and converting samples with VERSION. UpdateData first reads a header,
 * then six packed digital descriptors, one cut descriptor and further analog descriptors. It then
 * deals the remaining words out to channels by sample rate, in repeated 1000-step frames. Next it
 * expands the cut words and the packed digital words into separate channels, drops the packed
 * source channels, assigns color, group and order, adds derived math channels, sorts, and sets the
 * time window. Every helper works on LogFile.Channels in place, so the call order in UpdateData
 * decides which channels each helper sees.
 */
using System.Collections.Generic;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using System;
using System.Linq;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Implements IConverter for the version-157 word layout. GetAdjustID and UpdateData read the
    /// same header offsets, so a change to the header layout has to be made in both.
    /// </summary>
    public class Converter_157 : IConverter
    {
        /// <summary>
        /// Passed as the version argument to MeasureValueUtils.GetMeasureValue for every sample.
        /// LogFile.Version, read from the buffer header, is not used there.
        /// </summary>
        private static readonly int VERSION = 157;

        /// <summary>
        /// Stores the target file. UpdateData writes into it and replaces its Channels list, so
        /// reusing a converter overwrites the channels of that same file.
        /// </summary>
        public Converter_157(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Target of every write in this class. UpdateData also reads Adjust, TopChannel,
        /// OffSetTime and EndTime from it, so those values must be set before the call wherever
        /// they matter.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Reads word 2, the same offset UpdateData stores as AdjustID (word 0 is the marker, word
        /// 1 the version). A list of two or fewer words gives -1: {marker, version} returns -1,
        /// while {marker, version, 5} returns 5. No marker check is done here.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;
        }

        /// <summary>
        /// Fills LogFile in place. It throws if word 0 is not the start marker, if an analog
        /// descriptor has a sample rate of 0, or if the buffer ends inside the descriptors (through
        /// the list indexer). After the marker check LogFile changes step by step, so a later
        /// failure leaves it partly filled.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // b is the read cursor into buffer, and every buffer[b++] consumes one word. The order
            // of the reads below therefore is the word layout and cannot be rearranged.
            var b = 0;

            // Word 0 must equal the fixed start marker. The check runs before LogFile is touched,
            // so a wrong marker leaves the file as it was. An empty buffer fails here in the list
            // indexer instead.
            if (!(buffer[b++] == unchecked((short)0xAAAA)))   // Identificador
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // A fresh list, so a repeated call to UpdateData does not keep channels from an
            // earlier call.
            LogFile.Channels = new List<DataloggerChannel>();
            // FileVersion takes the DataloggerFile class constant, while Version on the next line
            // is the value stored in word 1 of the buffer.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[b++];
            LogFile.AdjustID = buffer[b++];
            // ChannelsCount includes the seven fixed channels built below (six digital carriers
            // and one cut carrier), not only the analog descriptors that follow them.
            LogFile.ChannelsCount = buffer[b++];

            // Words 4 to 11 hold four 32-bit counters, each joined from two consecutive words by
            // BitMisc.MakeUInt. Arguments are evaluated left to right, so the first word read
            // becomes MakeUInt's first argument.
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[b++], (ushort)buffer[b++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[b++], (ushort)buffer[b++]);

            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[b++], (ushort)buffer[b++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[b++], (ushort)buffer[b++]);

            // Words 12 to 23 are six two-word descriptors for packed digital channels, numbered 0
            // and 2 to 6. Each descriptor object keeps its data until UpdateValues expands it,
            // after the samples are read.
            var digital_channel_0 = new DataloggerDigitalChannel(buffer[b++], buffer[b++]);
            var digital_channel_2 = new DataloggerDigitalChannel2(buffer[b++], buffer[b++]);
            var digital_channel_3 = new DataloggerDigitalChannel3(buffer[b++], buffer[b++]);
            var digital_channel_4 = new DataloggerDigitalChannel4(buffer[b++], buffer[b++]);
            var digital_channel_5 = new DataloggerDigitalChannel5(buffer[b++], buffer[b++]);
            var digital_channel_6 = new DataloggerDigitalChannel6(buffer[b++], buffer[b++]);

            // Each packed descriptor gets a plain carrier channel in the list so that it receives
            // samples in the frame loop. The carrier is removed once it has been expanded.
            var measureTypeChannel_digital_0 = new DataloggerChannel();
            measureTypeChannel_digital_0.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            measureTypeChannel_digital_0.SampleRate = digital_channel_0.SampleRate;
            LogFile.Channels.Add(measureTypeChannel_digital_0);

            var measureTypeChannel_digital_2 = new DataloggerChannel();
            measureTypeChannel_digital_2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            measureTypeChannel_digital_2.SampleRate = digital_channel_2.SampleRate;
            LogFile.Channels.Add(measureTypeChannel_digital_2);

            var measureTypeChannel_digital_3 = new DataloggerChannel();
            measureTypeChannel_digital_3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            measureTypeChannel_digital_3.SampleRate = digital_channel_3.SampleRate;
            LogFile.Channels.Add(measureTypeChannel_digital_3);

            var measureTypeChannel_digital_4 = new DataloggerChannel();
            measureTypeChannel_digital_4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            measureTypeChannel_digital_4.SampleRate = digital_channel_4.SampleRate;
            LogFile.Channels.Add(measureTypeChannel_digital_4);

            var measureTypeChannel_digital_5 = new DataloggerChannel();
            measureTypeChannel_digital_5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            measureTypeChannel_digital_5.SampleRate = digital_channel_5.SampleRate;
            LogFile.Channels.Add(measureTypeChannel_digital_5);

            var measureTypeChannel_digital_6 = new DataloggerChannel();
            measureTypeChannel_digital_6.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            measureTypeChannel_digital_6.SampleRate = digital_channel_6.SampleRate;
            LogFile.Channels.Add(measureTypeChannel_digital_6);

            // Words 24 and 25 give the type and sample rate of the channel whose samples carry cut
            // words. The channel's current ChannelType is passed to TryParseEnum as the fallback
            // argument. This carrier exists only to feed InsertCutChannel and is removed later.
            var measureTypeChannel_rpm = new DataloggerChannel();
            measureTypeChannel_rpm.ChannelType = ((int)buffer[b++]).TryParseEnum<InSensor.MeasureTypeEnum>(measureTypeChannel_rpm.ChannelType);
            measureTypeChannel_rpm.SampleRate = buffer[b++];
            LogFile.Channels.Add(measureTypeChannel_rpm);

            // Seven channels are already in the list, so this loop reads (ChannelsCount - 7)
            // descriptors, each a type word followed by a rate word, starting at word 26. For
            // ChannelsCount = 10 it reads words 26 to 31 and samples start at word 32; for a
            // ChannelsCount of 7 or less it reads no descriptors.
            while (LogFile.Channels.Count < LogFile.ChannelsCount)
            {
                try
                {
                    var measureTypeChannel = new DataloggerChannel();

                    measureTypeChannel.ChannelType = ((int)buffer[b++]).TryParseEnum<InSensor.MeasureTypeEnum>(measureTypeChannel.ChannelType);
                    measureTypeChannel.SampleRate = buffer[b++];
                    // Enable, Visible and Smooth here, and FixScale below, come from per-type
                    // lookups in DataloggerUtils, not from the buffer.
                    measureTypeChannel.Enable = DataloggerUtils.GetEnabledChannels(measureTypeChannel.ChannelType);
                    measureTypeChannel.Visible = DataloggerUtils.GetVisibleChannels(measureTypeChannel.ChannelType);
                    measureTypeChannel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, measureTypeChannel.ChannelType);

                    measureTypeChannel.MinValue = MeasureValueUtils.GetMeasureMinValue(measureTypeChannel.ChannelType, LogFile.Adjust);
                    measureTypeChannel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(measureTypeChannel.ChannelType, LogFile.Adjust);

                    measureTypeChannel.FixScale = DataloggerUtils.GetFixedScaleConfig(measureTypeChannel.ChannelType);
                    measureTypeChannel.MinValue = 0;
                    measureTypeChannel.MaxValue = 1;
                    measureTypeChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    // The channel is added before the sample-rate check, so when that check
                    // throws, the channel is already in LogFile.Channels.
                    LogFile.Channels.Add(measureTypeChannel);

                    // A rate of 0 is rejected because the frame loop takes the step number modulo
                    // the rate. For 0 that gives NaN, which never equals 0, so the channel would
                    // receive no samples.
                    if (measureTypeChannel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception e)
                {
                    // Every failure inside the descriptor loop, including a read past the end of
                    // the buffer, is written to the console and raised again, so UpdateData stops
                    // at that point.
                    Console.WriteLine(e);
                    throw e;
                }
            }

            // Sorting by SampleRate fixes the order in which channels due on the same step take
            // their words, and the decoding below depends on that order. OrderBy is stable, so
            // channels with equal rates keep their header order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Each pass is one frame of 1000 steps. Frames repeat until every word after the
            // descriptors has been consumed.
            while (b < buffer.Count)
            {
                // At step s, every channel whose SampleRate divides s takes the next word. With
                // rates 1, 10 and 100, steps 1 to 9 feed only the rate-1 channel, step 10 feeds
                // rate 1 then rate 10, and step 100 feeds all three in that order. One full frame
                // therefore uses 1000 + 100 + 10 = 1110 words.
                for (var s = 1; s <= 1000; s++)
                {
                    foreach (var c in LogFile.Channels)
                    {
                        // Both values are converted to double, so m is 0 exactly when the rate
                        // divides s. Because s never exceeds 1000, a channel with a rate above
                        // 1000 never gets a sample.
                        var m = Convert.ToDouble(s) % Convert.ToDouble(c.SampleRate);

                        if (m == 0)
                        {
                            // When the buffer runs out mid-frame, the remaining steps read
                            // nothing. Channels can then end with different sample counts, and the
                            // last frame may be partial.
                            if (b < buffer.Count)
                                c.Values.Add(MeasureValueUtils.GetMeasureValue(c.ChannelType, buffer[b++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            // This runs while the channel list still holds the raw sorted channels.
            LocateEndTime();

            // The cut carrier still holds its decoded samples here. InsertCutChannel splits them
            // into per-cut channels before the carrier is removed below.
            InsertCutChannel(measureTypeChannel_rpm);

            // Each packed descriptor expands its carrier's samples into its own Channels list.
            // This needs the frame loop to have filled the carriers first.
            digital_channel_0.UpdateValues(measureTypeChannel_digital_0);
            digital_channel_2.UpdateValues(measureTypeChannel_digital_2);
            digital_channel_3.UpdateValues(measureTypeChannel_digital_3);
            digital_channel_4.UpdateValues(measureTypeChannel_digital_4);
            digital_channel_5.UpdateValues(measureTypeChannel_digital_5);
            digital_channel_6.UpdateValues(measureTypeChannel_digital_6);

            // Only the enabled channels of each expansion are added, in expansion order.
            InsertDigitalChannels(digital_channel_0.Channels);
            InsertDigitalChannels(digital_channel_2.Channels);
            InsertDigitalChannels(digital_channel_3.Channels);
            InsertDigitalChannels(digital_channel_4.Channels);
            InsertDigitalChannels(digital_channel_5.Channels);
            InsertDigitalChannels(digital_channel_6.Channels);

            // The carriers leave the list only now. Until this point they took part in the frame
            // loop and in the first LocateEndTime call.
            LogFile.Channels.Remove(measureTypeChannel_digital_0);
            LogFile.Channels.Remove(measureTypeChannel_digital_2);
            LogFile.Channels.Remove(measureTypeChannel_digital_3);
            LogFile.Channels.Remove(measureTypeChannel_digital_4);
            LogFile.Channels.Remove(measureTypeChannel_digital_5);
            LogFile.Channels.Remove(measureTypeChannel_digital_6);
            LogFile.Channels.Remove(measureTypeChannel_rpm);

            // Only the first channel of type ExtIgn_FlagsIndex, if there is one, is expanded; any
            // further channel of that type stays as it is.
            var extIgnFlagsChannel = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();

            if (extIgnFlagsChannel != null)
            {
                // The expansion is built from the raw channel's SampleRate and then fed its
                // values. The raw channel is removed afterwards, following the same pattern as the
                // digital carriers.
                var digitalVeldeNixFlags = new DataloggerDigitalVeldeNixFlags(extIgnFlagsChannel.SampleRate);
                
                digitalVeldeNixFlags.UpdateValues(extIgnFlagsChannel);
                InsertDigitalChannels(digitalVeldeNixFlags.Channels);

                LogFile.Channels.Remove(extIgnFlagsChannel);
            }

            // Color, group and order come from per-type lookups, with GetChannelColor called once
            // for each color component. Math channels are added after this loop, so the loop sets
            // none of these values on them.
            for (var c = 0; c < LogFile.Channels.Count; c++)
            {
                LogFile.Channels[c].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[c].ChannelType).R;
                LogFile.Channels[c].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[c].ChannelType).G;
                LogFile.Channels[c].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[c].ChannelType).B;
                LogFile.Channels[c].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[c].ChannelType);
                LogFile.Channels[c].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[c].ChannelType);
            }

            // Runs after the carriers are removed, so the presence checks inside see only the
            // decoded and expanded channels.
            InsertMathChannels();

            // Final display order is by Group, then by Order. OrderBy is stable, so ties keep
            // their current order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last so that it can search the expanded channels for the validated two-step
            // channel and then reset OffSetTime and EndTime.
            LocateStartTime();
        }

        /// <summary>
        /// Moves EndTime earlier to the time of the last sample of the top channel, measured on
        /// the top channel's time base. It never moves EndTime later. If the top channel is absent,
        /// EndTime keeps its value.
        /// </summary>
        private void LocateEndTime()
        {
            // On the second call, from LocateStartTime, OffSetTime has just changed. Since EndTime
            // can only drop, the result is the lower of the two computed end times.
            double time = LogFile.EndTime;

            // The lookup uses the list as it stands at call time. The second call sees the
            // expanded, math and re-sorted channels, so the same TopChannel type may resolve to a
            // different channel object than in the first call.
            DataloggerChannel topRev_Channel = LogFile.GetChannelByType(LogFile.TopChannel);

            // The sample index and the time are both taken from the top channel.
            if (topRev_Channel != null)
                time = topRev_Channel.GetTime(topRev_Channel.Values.Count - 1, LogFile.OffSetTime);

            // Only a smaller time is written, so EndTime never grows past the value it had before
            // UpdateData.
            if (time < LogFile.EndTime)
                LogFile.EndTime = time;
        }

        /// <summary>
        /// Moves the time origin using the validated two-step channel: OffSetTime becomes the time
        /// of the first sample in the last run of 1 values. For values 0,1,1,0,0,1,1 it takes the
        /// time at index 5, because each 0 clears the flag and the next 1 records a new start.
        /// Values other than 0 and 1 neither record nor clear. If the channel is absent, nothing
        /// changes.
        /// </summary>
        private void LocateStartTime()
        {
            var channel2step = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            var start = LogFile.Channels.Where(x => x.ChannelType == channel2step).FirstOrDefault();

            if (start != null)
            {
                // _2stepFound stays true while inside a run of 1 values, so only the first 1 of
                // each run is timed.
                bool _2stepFound = false;
                double startTime = 0;

                for (var x = 0; x < start.Values.Count; x++)
                {
                    if (start.Values[x] == 1 && _2stepFound == false)
                    {
                        // GetTime is given the old OffSetTime, so startTime is measured in the
                        // time base in effect before this method changes it.
                        startTime = start.GetTime(x, LogFile.OffSetTime);
                        _2stepFound = true;
                    }
                    else if (start.Values[x] == 0)
                    {
                        _2stepFound = false;
                    }
                }

                // Assigned even when no 1 was found, in which case OffSetTime becomes 0.
                LogFile.OffSetTime = startTime;

                // A positive start sets StartTime to -1. A start of 0 leaves StartTime unchanged.
                if (startTime > 0)
                    LogFile.StartTime = -1;

                // EndTime is recomputed against the new offset. This happens only when the
                // two-step channel exists.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Appends math channels produced by LogFile's Create_ methods. Each one is tried on its
        /// own, so one creator that throws is skipped without stopping the rest. Nothing is added
        /// when Adjust is null.
        /// </summary>
        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null)
                return;

            var newChannels = new List<DataloggerChannel>();

            // The empty catch swallows any exception from this creator, so a failure only leaves
            // this one channel out.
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

            // The driveshaft-based input shaft channel is derived only when no InputShaftRPMIndex
            // channel was decoded from the buffer.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }
            }

            // Fallback: the speed-based input shaft channel is tried only when neither the decoded
            // channel nor the driveshaft-based one from the step above exists. This check must
            // therefore stay after that step.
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

            LogFile.Channels.AddRange(newChannels);
        }

        /// <summary>
        /// Splits each sample of cutChannelBuffer into a cut type (high byte) and a cut value (low
        /// byte) and spreads them over 16 channels, one per cut type. Every channel gets one entry
        /// per source sample: the cut value where its type matches and 0 elsewhere. All 16 channels
        /// therefore stay index-aligned with the source and share its SampleRate.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // The 16 set-ups below differ only in ChannelType. All use Cut as the value type,
            // Smooth 0, a range of 0 to 100, and per-type lookups for Visible and Enable.
            var channel_CUT_SECURE_MODE_RPM = new DataloggerChannel();

            channel_CUT_SECURE_MODE_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            channel_CUT_SECURE_MODE_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channel_CUT_SECURE_MODE_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_CUT_SECURE_MODE_RPM.Smooth = 0;
            channel_CUT_SECURE_MODE_RPM.Visible = DataloggerUtils.GetVisibleChannels(channel_CUT_SECURE_MODE_RPM.ChannelType);
            channel_CUT_SECURE_MODE_RPM.Enable = DataloggerUtils.GetEnabledChannels(channel_CUT_SECURE_MODE_RPM.ChannelType);
            channel_CUT_SECURE_MODE_RPM.MinValue = 0;
            channel_CUT_SECURE_MODE_RPM.MaxValue = 100;

            var channel_CUT_HARD_CUT_RPM = new DataloggerChannel();

            channel_CUT_HARD_CUT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            channel_CUT_HARD_CUT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channel_CUT_HARD_CUT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_CUT_HARD_CUT_RPM.Smooth = 0;
            channel_CUT_HARD_CUT_RPM.Visible = DataloggerUtils.GetVisibleChannels(channel_CUT_HARD_CUT_RPM.ChannelType);
            channel_CUT_HARD_CUT_RPM.Enable = DataloggerUtils.GetEnabledChannels(channel_CUT_HARD_CUT_RPM.ChannelType);
            channel_CUT_HARD_CUT_RPM.MinValue = 0;
            channel_CUT_HARD_CUT_RPM.MaxValue = 100;

            var channel_CUT_BURNOUT_CUT_RPM = new DataloggerChannel();

            channel_CUT_BURNOUT_CUT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            channel_CUT_BURNOUT_CUT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channel_CUT_BURNOUT_CUT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_CUT_BURNOUT_CUT_RPM.Smooth = 0;
            channel_CUT_BURNOUT_CUT_RPM.Visible = DataloggerUtils.GetVisibleChannels(channel_CUT_BURNOUT_CUT_RPM.ChannelType);
            channel_CUT_BURNOUT_CUT_RPM.Enable = DataloggerUtils.GetEnabledChannels(channel_CUT_BURNOUT_CUT_RPM.ChannelType);
            channel_CUT_BURNOUT_CUT_RPM.MinValue = 0;
            channel_CUT_BURNOUT_CUT_RPM.MaxValue = 100;

            var channel_CUT_BURNOUT_LIMIT_RPM = new DataloggerChannel();

            channel_CUT_BURNOUT_LIMIT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            channel_CUT_BURNOUT_LIMIT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channel_CUT_BURNOUT_LIMIT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_CUT_BURNOUT_LIMIT_RPM.Smooth = 0;
            channel_CUT_BURNOUT_LIMIT_RPM.Visible = DataloggerUtils.GetVisibleChannels(channel_CUT_BURNOUT_LIMIT_RPM.ChannelType);
            channel_CUT_BURNOUT_LIMIT_RPM.Enable = DataloggerUtils.GetEnabledChannels(channel_CUT_BURNOUT_LIMIT_RPM.ChannelType);
            channel_CUT_BURNOUT_LIMIT_RPM.MinValue = 0;
            channel_CUT_BURNOUT_LIMIT_RPM.MaxValue = 100;

            var channel_CUT_TWOSTEP_CUT_RPM = new DataloggerChannel();

            channel_CUT_TWOSTEP_CUT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            channel_CUT_TWOSTEP_CUT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channel_CUT_TWOSTEP_CUT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_CUT_TWOSTEP_CUT_RPM.Smooth = 0;
            channel_CUT_TWOSTEP_CUT_RPM.Visible = DataloggerUtils.GetVisibleChannels(channel_CUT_TWOSTEP_CUT_RPM.ChannelType);
            channel_CUT_TWOSTEP_CUT_RPM.Enable = DataloggerUtils.GetEnabledChannels(channel_CUT_TWOSTEP_CUT_RPM.ChannelType);
            channel_CUT_TWOSTEP_CUT_RPM.MinValue = 0;
            channel_CUT_TWOSTEP_CUT_RPM.MaxValue = 100;

            var channel_CUT_REVLIMITER_CTRL = new DataloggerChannel();

            channel_CUT_REVLIMITER_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            channel_CUT_REVLIMITER_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channel_CUT_REVLIMITER_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_CUT_REVLIMITER_CTRL.Smooth = 0;
            channel_CUT_REVLIMITER_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channel_CUT_REVLIMITER_CTRL.ChannelType);
            channel_CUT_REVLIMITER_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channel_CUT_REVLIMITER_CTRL.ChannelType);
            channel_CUT_REVLIMITER_CTRL.MinValue = 0;
            channel_CUT_REVLIMITER_CTRL.MaxValue = 100;

            var channel_CUT_EXTERN_LIMIT = new DataloggerChannel();

            channel_CUT_EXTERN_LIMIT.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            channel_CUT_EXTERN_LIMIT.SampleRate = cutChannelBuffer.SampleRate;
            channel_CUT_EXTERN_LIMIT.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_CUT_EXTERN_LIMIT.Smooth = 0;
            channel_CUT_EXTERN_LIMIT.Visible = DataloggerUtils.GetVisibleChannels(channel_CUT_EXTERN_LIMIT.ChannelType);
            channel_CUT_EXTERN_LIMIT.Enable = DataloggerUtils.GetEnabledChannels(channel_CUT_EXTERN_LIMIT.ChannelType);
            channel_CUT_EXTERN_LIMIT.MinValue = 0;
            channel_CUT_EXTERN_LIMIT.MaxValue = 100;

            var channel_CUT_DRVSHFTLIMITER = new DataloggerChannel();

            channel_CUT_DRVSHFTLIMITER.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            channel_CUT_DRVSHFTLIMITER.SampleRate = cutChannelBuffer.SampleRate;
            channel_CUT_DRVSHFTLIMITER.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_CUT_DRVSHFTLIMITER.Smooth = 0;
            channel_CUT_DRVSHFTLIMITER.Visible = DataloggerUtils.GetVisibleChannels(channel_CUT_DRVSHFTLIMITER.ChannelType);
            channel_CUT_DRVSHFTLIMITER.Enable = DataloggerUtils.GetEnabledChannels(channel_CUT_DRVSHFTLIMITER.ChannelType);
            channel_CUT_DRVSHFTLIMITER.MinValue = 0;
            channel_CUT_DRVSHFTLIMITER.MaxValue = 100;

            var channel_CUT_THREESTEP_CUT_RPM = new DataloggerChannel();

            channel_CUT_THREESTEP_CUT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            channel_CUT_THREESTEP_CUT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channel_CUT_THREESTEP_CUT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_CUT_THREESTEP_CUT_RPM.Smooth = 0;
            channel_CUT_THREESTEP_CUT_RPM.Visible = DataloggerUtils.GetVisibleChannels(channel_CUT_THREESTEP_CUT_RPM.ChannelType);
            channel_CUT_THREESTEP_CUT_RPM.Enable = DataloggerUtils.GetEnabledChannels(channel_CUT_THREESTEP_CUT_RPM.ChannelType);
            channel_CUT_THREESTEP_CUT_RPM.MinValue = 0;
            channel_CUT_THREESTEP_CUT_RPM.MaxValue = 100;

            var channel_CUT_MSDCUTSECURE_RPM = new DataloggerChannel();

            channel_CUT_MSDCUTSECURE_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            channel_CUT_MSDCUTSECURE_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channel_CUT_MSDCUTSECURE_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_CUT_MSDCUTSECURE_RPM.Smooth = 0;
            channel_CUT_MSDCUTSECURE_RPM.Visible = DataloggerUtils.GetVisibleChannels(channel_CUT_MSDCUTSECURE_RPM.ChannelType);
            channel_CUT_MSDCUTSECURE_RPM.Enable = DataloggerUtils.GetEnabledChannels(channel_CUT_MSDCUTSECURE_RPM.ChannelType);
            channel_CUT_MSDCUTSECURE_RPM.MinValue = 0;
            channel_CUT_MSDCUTSECURE_RPM.MaxValue = 100;

            var channel_CUT_WHEELIE_CTRL = new DataloggerChannel();

            channel_CUT_WHEELIE_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            channel_CUT_WHEELIE_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channel_CUT_WHEELIE_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_CUT_WHEELIE_CTRL.Smooth = 0;
            channel_CUT_WHEELIE_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channel_CUT_WHEELIE_CTRL.ChannelType);
            channel_CUT_WHEELIE_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channel_CUT_WHEELIE_CTRL.ChannelType);
            channel_CUT_WHEELIE_CTRL.MinValue = 0;
            channel_CUT_WHEELIE_CTRL.MaxValue = 100;

            var channel_CUT_DAVIS_CTRL = new DataloggerChannel();

            channel_CUT_DAVIS_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            channel_CUT_DAVIS_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channel_CUT_DAVIS_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_CUT_DAVIS_CTRL.Smooth = 0;
            channel_CUT_DAVIS_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channel_CUT_DAVIS_CTRL.ChannelType);
            channel_CUT_DAVIS_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channel_CUT_DAVIS_CTRL.ChannelType);
            channel_CUT_DAVIS_CTRL.MinValue = 0;
            channel_CUT_DAVIS_CTRL.MaxValue = 100;

            var channel_CUT_GEARCHANGEOUT_CTRL = new DataloggerChannel();

            channel_CUT_GEARCHANGEOUT_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            channel_CUT_GEARCHANGEOUT_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channel_CUT_GEARCHANGEOUT_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_CUT_GEARCHANGEOUT_CTRL.Smooth = 0;
            channel_CUT_GEARCHANGEOUT_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channel_CUT_GEARCHANGEOUT_CTRL.ChannelType);
            channel_CUT_GEARCHANGEOUT_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channel_CUT_GEARCHANGEOUT_CTRL.ChannelType);
            channel_CUT_GEARCHANGEOUT_CTRL.MinValue = 0;
            channel_CUT_GEARCHANGEOUT_CTRL.MaxValue = 100;

            var channel_CUT_GEARCHANGE_CTRL = new DataloggerChannel();

            channel_CUT_GEARCHANGE_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            channel_CUT_GEARCHANGE_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channel_CUT_GEARCHANGE_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_CUT_GEARCHANGE_CTRL.Smooth = 0;
            channel_CUT_GEARCHANGE_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channel_CUT_GEARCHANGE_CTRL.ChannelType);
            channel_CUT_GEARCHANGE_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channel_CUT_GEARCHANGE_CTRL.ChannelType);
            channel_CUT_GEARCHANGE_CTRL.MinValue = 0;
            channel_CUT_GEARCHANGE_CTRL.MaxValue = 100;

            var channel_CUT_PITLIMIT_CTRL = new DataloggerChannel();

            channel_CUT_PITLIMIT_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            channel_CUT_PITLIMIT_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channel_CUT_PITLIMIT_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_CUT_PITLIMIT_CTRL.Smooth = 0;
            channel_CUT_PITLIMIT_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channel_CUT_PITLIMIT_CTRL.ChannelType);
            channel_CUT_PITLIMIT_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channel_CUT_PITLIMIT_CTRL.ChannelType);
            channel_CUT_PITLIMIT_CTRL.MinValue = 0;
            channel_CUT_PITLIMIT_CTRL.MaxValue = 100;

            var channel_CUT_TRACTION_CTRL = new DataloggerChannel();

            channel_CUT_TRACTION_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            channel_CUT_TRACTION_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channel_CUT_TRACTION_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_CUT_TRACTION_CTRL.Smooth = 0;
            channel_CUT_TRACTION_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channel_CUT_TRACTION_CTRL.ChannelType);
            channel_CUT_TRACTION_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channel_CUT_TRACTION_CTRL.ChannelType);
            channel_CUT_TRACTION_CTRL.MinValue = 0;
            channel_CUT_TRACTION_CTRL.MaxValue = 100;

            // One pass over the source samples. Each sample appends exactly one value to every one
            // of the 16 channels.
            for (var x = 0; x < cutChannelBuffer.Values.Count; x++)
            {
                var value = cutChannelBuffer.Values[x];

                // Values outside 0 to 0xFFFF are treated as 0, which keeps Convert.ToUInt16 from
                // throwing an OverflowException. A 0 then splits into high byte 0 and low byte 0.
                if (value > 0xFFFF || value < 0)
                    value = 0;

                // A sample of 0x0350 (848) gives high byte 0x03 as the cut type and low byte 0x50
                // (80) as the cut value. Convert.ToUInt16 rounds a fractional value to the nearest
                // integer before the split.
                var cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(value));
                var cutValue = BitMisc.GetLowByte(Convert.ToUInt16(value));

                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    channel_CUT_SECURE_MODE_RPM.Values.Add(cutValue);
                else
                    channel_CUT_SECURE_MODE_RPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    channel_CUT_HARD_CUT_RPM.Values.Add(cutValue);
                else
                    channel_CUT_HARD_CUT_RPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    channel_CUT_BURNOUT_CUT_RPM.Values.Add(cutValue);
                else
                    channel_CUT_BURNOUT_CUT_RPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    channel_CUT_BURNOUT_LIMIT_RPM.Values.Add(cutValue);
                else
                    channel_CUT_BURNOUT_LIMIT_RPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    channel_CUT_TWOSTEP_CUT_RPM.Values.Add(cutValue);
                else
                    channel_CUT_TWOSTEP_CUT_RPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    channel_CUT_REVLIMITER_CTRL.Values.Add(cutValue);
                else
                    channel_CUT_REVLIMITER_CTRL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    channel_CUT_EXTERN_LIMIT.Values.Add(cutValue);
                else
                    channel_CUT_EXTERN_LIMIT.Values.Add(0);

                // The driveshaft channel is filled from CutTypeEnum.CUT_DRIVESHAFT_LIMIT, whose
                // name differs from the channel's CUT_DRVSHFTLIMITER_Index type.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    channel_CUT_DRVSHFTLIMITER.Values.Add(cutValue);
                else
                    channel_CUT_DRVSHFTLIMITER.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    channel_CUT_THREESTEP_CUT_RPM.Values.Add(cutValue);
                else
                    channel_CUT_THREESTEP_CUT_RPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    channel_CUT_MSDCUTSECURE_RPM.Values.Add(cutValue);
                else
                    channel_CUT_MSDCUTSECURE_RPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    channel_CUT_WHEELIE_CTRL.Values.Add(cutValue);
                else
                    channel_CUT_WHEELIE_CTRL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    channel_CUT_DAVIS_CTRL.Values.Add(cutValue);
                else
                    channel_CUT_DAVIS_CTRL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    channel_CUT_GEARCHANGEOUT_CTRL.Values.Add(cutValue);
                else
                    channel_CUT_GEARCHANGEOUT_CTRL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    channel_CUT_GEARCHANGE_CTRL.Values.Add(cutValue);
                else
                    channel_CUT_GEARCHANGE_CTRL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    channel_CUT_PITLIMIT_CTRL.Values.Add(cutValue);
                else
                    channel_CUT_PITLIMIT_CTRL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    channel_CUT_TRACTION_CTRL.Values.Add(cutValue);
                else
                    channel_CUT_TRACTION_CTRL.Values.Add(0);
            }

            // A channel with no value above 0 is disabled rather than dropped, so every call adds
            // all 16 cut channels in this fixed order. InsertDigitalChannels, by contrast, skips
            // disabled channels.
            if (channel_CUT_SECURE_MODE_RPM.Values.Where(x => x > 0).Count() == 0)
                channel_CUT_SECURE_MODE_RPM.Enable = false;

            LogFile.Channels.Add(channel_CUT_SECURE_MODE_RPM);

            if (channel_CUT_HARD_CUT_RPM.Values.Where(x => x > 0).Count() == 0)
                channel_CUT_HARD_CUT_RPM.Enable = false;

            LogFile.Channels.Add(channel_CUT_HARD_CUT_RPM);

            if (channel_CUT_BURNOUT_CUT_RPM.Values.Where(x => x > 0).Count() == 0)
                channel_CUT_BURNOUT_CUT_RPM.Enable = false;

            LogFile.Channels.Add(channel_CUT_BURNOUT_CUT_RPM);

            if (channel_CUT_BURNOUT_LIMIT_RPM.Values.Where(x => x > 0).Count() == 0)
                channel_CUT_BURNOUT_LIMIT_RPM.Enable = false;

            LogFile.Channels.Add(channel_CUT_BURNOUT_LIMIT_RPM);

            if (channel_CUT_TWOSTEP_CUT_RPM.Values.Where(x => x > 0).Count() == 0)
                channel_CUT_TWOSTEP_CUT_RPM.Enable = false;

            LogFile.Channels.Add(channel_CUT_TWOSTEP_CUT_RPM);

            if (channel_CUT_REVLIMITER_CTRL.Values.Where(x => x > 0).Count() == 0)
                channel_CUT_REVLIMITER_CTRL.Enable = false;

            LogFile.Channels.Add(channel_CUT_REVLIMITER_CTRL);

            if (channel_CUT_EXTERN_LIMIT.Values.Where(x => x > 0).Count() == 0)
                channel_CUT_EXTERN_LIMIT.Enable = false;

            LogFile.Channels.Add(channel_CUT_EXTERN_LIMIT);

            if (channel_CUT_DRVSHFTLIMITER.Values.Where(x => x > 0).Count() == 0)
                channel_CUT_DRVSHFTLIMITER.Enable = false;

            LogFile.Channels.Add(channel_CUT_DRVSHFTLIMITER);

            if (channel_CUT_THREESTEP_CUT_RPM.Values.Where(x => x > 0).Count() == 0)
                channel_CUT_THREESTEP_CUT_RPM.Enable = false;

            LogFile.Channels.Add(channel_CUT_THREESTEP_CUT_RPM);

            if (channel_CUT_MSDCUTSECURE_RPM.Values.Where(x => x > 0).Count() == 0)
                channel_CUT_MSDCUTSECURE_RPM.Enable = false;

            LogFile.Channels.Add(channel_CUT_MSDCUTSECURE_RPM);

            if (channel_CUT_WHEELIE_CTRL.Values.Where(x => x > 0).Count() == 0)
                channel_CUT_WHEELIE_CTRL.Enable = false;

            LogFile.Channels.Add(channel_CUT_WHEELIE_CTRL);

            if (channel_CUT_DAVIS_CTRL.Values.Where(x => x > 0).Count() == 0)
                channel_CUT_DAVIS_CTRL.Enable = false;

            LogFile.Channels.Add(channel_CUT_DAVIS_CTRL);

            if (channel_CUT_GEARCHANGEOUT_CTRL.Values.Where(x => x > 0).Count() == 0)
                channel_CUT_GEARCHANGEOUT_CTRL.Enable = false;

            LogFile.Channels.Add(channel_CUT_GEARCHANGEOUT_CTRL);

            if (channel_CUT_GEARCHANGE_CTRL.Values.Where(x => x > 0).Count() == 0)
                channel_CUT_GEARCHANGE_CTRL.Enable = false;

            LogFile.Channels.Add(channel_CUT_GEARCHANGE_CTRL);

            if (channel_CUT_PITLIMIT_CTRL.Values.Where(x => x > 0).Count() == 0)
                channel_CUT_PITLIMIT_CTRL.Enable = false;

            LogFile.Channels.Add(channel_CUT_PITLIMIT_CTRL);

            if (channel_CUT_TRACTION_CTRL.Values.Where(x => x > 0).Count() == 0)
                channel_CUT_TRACTION_CTRL.Enable = false;

            LogFile.Channels.Add(channel_CUT_TRACTION_CTRL);
        }

        /// <summary>
        /// Appends only the channels whose Enable is true, keeping their order; disabled channels
        /// are discarded.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            var activeChannels = list.Where(x => x.Enable).ToList();

            foreach (var c in activeChannels)
                LogFile.Channels.Add(c);
        }
    }
}
