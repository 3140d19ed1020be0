/*
 * Turns a raw datalogger buffer of 16-bit words into the header fields and channel list of a
 * DataloggerFile. UpdateData is the entry point: it checks the start word, then reads a fixed
 * header, ten packed digital channels, one cut channel and a variable list of channel descriptors,
 * and deals the remaining words out to channels by sample rate. Helpers then run in a set order:
 * clamp the end time, split the cut words into one channel per cause, expand the packed channels
 * and drop their placeholders, add math channels, and find the start offset last. Every step reads
 * and changes the shared LogFile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;


namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// The only state is LogFile. Each UpdateData call rebuilds that file's channel list from
    /// scratch, while GetAdjustID only reads the buffer and leaves LogFile alone.
    /// </summary>
    public class Converter_177 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue for every sample so raw words are scaled for
        /// this layout; nothing here compares it with the version word stored from the buffer.
        /// </summary>
        static readonly int VERSION = 177;

        /// <summary>
        /// Target object that UpdateData fills in place; its Adjust is read during conversion and
        /// decides whether math channels are built.
        /// </summary>
        public DataloggerFile LogFile { get; set; }
        /// <summary>
        /// Only stores the target. Nothing is read from it until UpdateData runs, so Adjust may
        /// still be set after construction.
        /// </summary>
        public Converter_177(DataloggerFile logFile)
        {
            this.LogFile = logFile;

        }

        /// <summary>
        /// Reads the word at position 2, the same slot UpdateData stores as AdjustID, without
        /// checking the start marker first. Buffers of two words or fewer give -1.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if(buffer.Count > 2)
                return buffer[2];
            return -1;
        }

        /// <summary>
        /// Fills LogFile from a whole buffer. It throws on a wrong start word, on a descriptor with
        /// sample rate 0, and with the List indexer's ArgumentOutOfRangeException when the buffer
        /// ends inside the header. settings is used only to pick math channels.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // Single cursor shared by every read below. Each buffer[index++] advances it by one
            // word, so the order of statements is the buffer layout itself.
            int index = 0;

            // Word 0 must equal the start marker. Otherwise the exception message shows that word
            // as four hex digits. An empty buffer fails on the indexer before this message is
            // built.
            if (buffer[index++] != -21846) throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // A fresh list discards any channels from an earlier call on the same LogFile. The
            // loop further down counts on starting with exactly the eleven fixed channels added
            // next.
            this.LogFile.Channels = new List<DataloggerChannel>();
            // FileVersion is the container format constant of DataloggerFile, separate from
            // Version, which is whatever word 1 of the buffer holds.
            this.LogFile.FileVersion = DataloggerFile.FILE_VERSION;

            this.LogFile.Version = buffer[index++];
            this.LogFile.AdjustID = buffer[index++];
            // ChannelsCount counts every descriptor, including the eleven fixed ones built below.
            // The descriptor loop subtracts those by starting its counter at Channels.Count.
            this.LogFile.ChannelsCount = buffer[index++];
            // Each 32-bit counter is joined from two consecutive words, words 4 to 11 in all. The
            // ushort casts keep the raw bit pattern, so a word read as -1 enters as 65535.
            this.LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
            this.LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
            this.LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
            this.LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);


            ///////////////////////////////////////////////////////////BEGIN DIGITAL CHANNELS/////////////////////////////////////////////////////////

            DataloggerDigitalChannel digitalBuffer0 = new DataloggerDigitalChannel(buffer[index++], buffer[index++]);
            // Like the decoder on the line above, each decoder takes two consecutive words. C#
            // evaluates arguments left to right, so the first argument gets the lower index. The
            // ten pairs occupy words 12 to 31.
            DataloggerDigitalChannel2 digitalBuffer1 = new DataloggerDigitalChannel2(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel3 digitalBuffer2 = new DataloggerDigitalChannel3(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel4 digitalBuffer3 = new DataloggerDigitalChannel4(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel5 digitalBuffer4 = new DataloggerDigitalChannel5(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel6 digitalBuffer5 = new DataloggerDigitalChannel6(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel7 digitalBuffer6 = new DataloggerDigitalChannel7(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel8 digitalBuffer7 = new DataloggerDigitalChannel8(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel9 digitalBuffer8 = new DataloggerDigitalChannel9(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel10 digitalBuffer9 = new DataloggerDigitalChannel10(buffer[index++], buffer[index++]);


            // These ten placeholders exist only to collect raw samples in the sampling loop. Each
            // copies its decoder's SampleRate so it claims words at the same pace, and all ten are
            // removed again once the decoders have turned their samples into separate channels.
            DataloggerChannel ddchannel0 = new DataloggerChannel();
            ddchannel0.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            ddchannel0.SampleRate = digitalBuffer0.SampleRate;
            this.LogFile.Channels.Add(ddchannel0);

            DataloggerChannel ddchannel1 = new DataloggerChannel();
            ddchannel1.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            ddchannel1.SampleRate = digitalBuffer1.SampleRate;
            this.LogFile.Channels.Add(ddchannel1);

            DataloggerChannel ddchannel2 = new DataloggerChannel();
            ddchannel2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            ddchannel2.SampleRate = digitalBuffer2.SampleRate;
            this.LogFile.Channels.Add(ddchannel2);

            DataloggerChannel ddchannel3 = new DataloggerChannel();
            ddchannel3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            ddchannel3.SampleRate = digitalBuffer3.SampleRate;
            this.LogFile.Channels.Add(ddchannel3);

            DataloggerChannel ddchannel4 = new DataloggerChannel();
            ddchannel4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            ddchannel4.SampleRate = digitalBuffer4.SampleRate;
            this.LogFile.Channels.Add(ddchannel4);

            DataloggerChannel ddchannel5 = new DataloggerChannel();
            ddchannel5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            ddchannel5.SampleRate = digitalBuffer5.SampleRate;
            this.LogFile.Channels.Add(ddchannel5);

            DataloggerChannel ddchannel6 = new DataloggerChannel();
            ddchannel6.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            ddchannel6.SampleRate = digitalBuffer6.SampleRate;
            this.LogFile.Channels.Add(ddchannel6);

            DataloggerChannel ddchannel7 = new DataloggerChannel();
            ddchannel7.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            ddchannel7.SampleRate = digitalBuffer7.SampleRate;
            this.LogFile.Channels.Add(ddchannel7);

            DataloggerChannel ddchannel8 = new DataloggerChannel();
            ddchannel8.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            ddchannel8.SampleRate = digitalBuffer8.SampleRate;
            this.LogFile.Channels.Add(ddchannel8);

            DataloggerChannel ddchannel9 = new DataloggerChannel();
            ddchannel9.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel10Index;
            ddchannel9.SampleRate = digitalBuffer9.SampleRate;
            this.LogFile.Channels.Add(ddchannel9);


            // Unlike the ten above, the cut channel is a plain DataloggerChannel described by word
            // 32 (type) and word 33 (sample rate). It gathers packed cut words that
            // InsertCutChannel splits later, and is then removed.
            DataloggerChannel digitalBuffer10 = new DataloggerChannel();
            // The type word goes through TryParseEnum with the channel's current type as the
            // second argument.
            digitalBuffer10.ChannelType = ((int)buffer[index++]).TryParseEnum<InSensor.MeasureTypeEnum>(digitalBuffer10.ChannelType);
            digitalBuffer10.SampleRate = buffer[index++];
            this.LogFile.Channels.Add(digitalBuffer10);


            ///////////////////////////////////////////////////////////END DIGITAL CHANNELS/////////////////////////////////////////////////////////


            DataloggerChannel channel;
            // crc starts at 11, the fixed channels already built. Example: ChannelsCount 14 runs
            // crc 11, 12 and 13, reading words 34 to 39, so sample data begins at word 40. A
            // ChannelsCount of 11 or less reads no descriptors.
            for (int crc = this.LogFile.Channels.Count; crc < this.LogFile.ChannelsCount; crc++)
            {
                channel = new DataloggerChannel();

                // Any failure inside is written to the console and raised again, so one bad
                // descriptor aborts the whole conversion and leaves LogFile partly filled.
                try
                {
                    // Each descriptor is two words: measure type, then sample rate.
                    channel.ChannelType = ((int)buffer[index++]).TryParseEnum<InSensor.MeasureTypeEnum>(channel.ChannelType);
                    channel.SampleRate = buffer[index++];
                    // Display defaults such as enable, visibility, smoothing and fixed scale come
                    // from DataloggerUtils by channel type.
                    channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                    channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                    channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                    channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, LogFile.Adjust);
                    channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, LogFile.Adjust);
                    channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);
                    channel.MinValue = 0;
                    channel.MaxValue = 1;
                    channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    this.LogFile.Channels.Add(channel);

                    // The channel is already in the list when this throws, but the exception
                    // leaves UpdateData anyway. A zero rate would make x % 0.0 in the sampling
                    // loop NaN, which never equals 0, so that channel would get no samples.
                    if (channel.SampleRate == 0) throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    throw e;
                }
            }
            // This order decides which channel claims each interleaved data word, so changing it
            // reassigns samples. OrderBy is stable, so equal rates keep build order: placeholders
            // first, then the cut channel, then descriptors.
            this.LogFile.Channels = this.LogFile.Channels.OrderBy(x => x.SampleRate).ToList();


            // Repeats 1000-tick frames until every word is used. The guard inside stops reading in
            // the middle of a frame when the buffer runs out.
            while (index < buffer.Count)
            {
                // At tick x, each channel whose SampleRate divides x takes the next word, in
                // sorted order. Example with rates 1, 2 and 5: tick 1 feeds rate 1; tick 2 feeds
                // rates 1 and 2; tick 10 feeds all three. Per frame that gives 1000, 500 and 200
                // samples.
                for (int x = 1; x <= 1000; x++)
                {
                    foreach (var channelx in this.LogFile.Channels)
                    {
                        // A channel whose SampleRate is above 1000 never divides a tick here and
                        // gets no samples.
                        var isMultiple = Convert.ToDouble(x) % Convert.ToDouble(channelx.SampleRate);
                        if (isMultiple == 0)
                        {
                            // Each word is converted with LogFile.Adjust and VERSION as it is
                            // taken.
                            if (index < buffer.Count)
                                channelx.Values.Add(MeasureValueUtils.GetMeasureValue(channelx.ChannelType, buffer[index++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }
            // The end time can only be shortened here, never extended. It is taken from the top
            // channel's time at its own last sample index.
            LocateEndTime();
            // Must run after the sampling loop has filled the cut channel and before that channel
            // is removed further down. The new cut channels are appended to Channels.
            InsertCutChannel(digitalBuffer10);


            // Each decoder gets the placeholder that gathered its raw samples and builds its own
            // Channels list from them.
            digitalBuffer0.UpdateValues(ddchannel0);
            digitalBuffer1.UpdateValues(ddchannel1);
            digitalBuffer2.UpdateValues(ddchannel2);
            digitalBuffer3.UpdateValues(ddchannel3);
            digitalBuffer4.UpdateValues(ddchannel4);
            digitalBuffer5.UpdateValues(ddchannel5);
            digitalBuffer6.UpdateValues(ddchannel6);
            digitalBuffer7.UpdateValues(ddchannel7);
            digitalBuffer8.UpdateValues(ddchannel8);
            digitalBuffer9.UpdateValues(ddchannel9);

            // Only decoded channels that came out enabled are added; see InsertDigitalChannels.
            InsertDigitalChannels(digitalBuffer0.Channels);
            InsertDigitalChannels(digitalBuffer1.Channels);
            InsertDigitalChannels(digitalBuffer2.Channels);
            InsertDigitalChannels(digitalBuffer3.Channels);
            InsertDigitalChannels(digitalBuffer4.Channels);
            InsertDigitalChannels(digitalBuffer5.Channels);
            InsertDigitalChannels(digitalBuffer6.Channels);
            InsertDigitalChannels(digitalBuffer7.Channels);
            InsertDigitalChannels(digitalBuffer8.Channels);
            InsertDigitalChannels(digitalBuffer9.Channels);



            // The placeholders and the raw cut channel are dropped now that their contents exist
            // as decoded channels, so none of them reaches the final list.
            this.LogFile.Channels.Remove(ddchannel0);
            this.LogFile.Channels.Remove(ddchannel1);
            this.LogFile.Channels.Remove(ddchannel2);
            this.LogFile.Channels.Remove(ddchannel3);
            this.LogFile.Channels.Remove(ddchannel4);
            this.LogFile.Channels.Remove(ddchannel5);
            this.LogFile.Channels.Remove(ddchannel6);
            this.LogFile.Channels.Remove(ddchannel7);
            this.LogFile.Channels.Remove(ddchannel8);
            this.LogFile.Channels.Remove(ddchannel9);
            this.LogFile.Channels.Remove(digitalBuffer10);

            // Flag channels can only come from the descriptor list. Only the first channel of this
            // type is expanded and removed, and any further one stays raw. The two blocks below
            // follow the same pattern.
            DataloggerChannel digitalFlagsSpark = this.LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();

            if (digitalFlagsSpark != null)
            {
                DataloggerDigitalVeldeNixFlags digitalBufferSparkFlags = new DataloggerDigitalVeldeNixFlags(digitalFlagsSpark.SampleRate);
                digitalBufferSparkFlags.UpdateValues(digitalFlagsSpark);
                InsertDigitalChannels(digitalBufferSparkFlags.Channels);
                this.LogFile.Channels.Remove(digitalFlagsSpark);
            }


            DataloggerChannel digitalFlagsBSpark = this.LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();

            if (digitalFlagsBSpark != null)
            {
                DataloggerDigitalVeldeNixFlags digitalBufferSparkFlags = new DataloggerDigitalVeldeNixFlags(digitalFlagsBSpark.SampleRate);
                digitalBufferSparkFlags.UpdateValues(digitalFlagsBSpark);
                InsertDigitalChannels(digitalBufferSparkFlags.Channels);
                this.LogFile.Channels.Remove(digitalFlagsBSpark);
            }


            // Same expansion as the two flag blocks above, but with the
            // DataloggerDigitalAdvancedDiag decoder.
            DataloggerChannel digitalFlagsAdvancedDiag = this.LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();

            if (digitalFlagsAdvancedDiag != null)
            {
                DataloggerDigitalAdvancedDiag digitalBufferSparkFlags = new DataloggerDigitalAdvancedDiag(digitalFlagsAdvancedDiag.SampleRate);
                digitalBufferSparkFlags.UpdateValues(digitalFlagsAdvancedDiag);
                InsertDigitalChannels(digitalBufferSparkFlags.Channels);
                this.LogFile.Channels.Remove(digitalFlagsAdvancedDiag);
            }


            // Runs before InsertMathChannels, so math channels keep the color, group and order
            // they were created with. Every other channel, cut channels included, gets them from
            // DataloggerUtils by type.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                this.LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                this.LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                this.LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                this.LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                this.LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            // Any math channel is added here, after the color pass and before the final sort.
            InsertMathChannels(settings);
            // The final display order is by Group, then Order. Ties keep their insertion order
            // because OrderBy is stable.
            LogFile.Channels = this.LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last because it searches the final list for a decoded channel and may shorten
            // the end time again with the offset it sets.
            LocateStartTime();
        }

        /// <summary>
        /// Lowers LogFile.EndTime to the time of the top channel's last sample when that is
        /// earlier. Example: EndTime 120.0 and a last sample at 95.5 gives 95.5, while a last
        /// sample at 130.0 leaves 120.0.
        /// </summary>
        private void LocateEndTime()
        {
            double endTime = LogFile.EndTime;
            DataloggerChannel topChannel = LogFile.GetChannelByType(LogFile.TopChannel);
            // When no channel matches TopChannel, endTime stays at the current value and the
            // method changes nothing.
            if (topChannel != null)
                endTime = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);
            if (endTime < LogFile.EndTime)
                LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Sets LogFile.OffSetTime from the two-step channel and then re-clamps the end time.
        /// Without that channel nothing changes.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum twostepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;

            DataloggerChannel twostepChannel = this.LogFile.Channels.Where(x => x.ChannelType == twostepEnum).FirstOrDefault();

            if(twostepChannel != null)
            {
                bool found = false;
                double offsetTime = 0;
                // Records the time of the first 1 after each 0, so the final offset is the last
                // rising edge. Example: values 0,1,1,0,1,1 give the time of index 4. Values other
                // than 0 and 1 neither record an edge nor reset one.
                for(int x =0; x < twostepChannel.Values.Count; x ++)
                {
                    if (twostepChannel.Values[x] == 1 && !found)
                    {
                        // GetTime still receives the previous OffSetTime, because the new one is
                        // only written after the scan.
                        offsetTime = twostepChannel.GetTime(x, LogFile.OffSetTime);
                        found = true;
                    }
                    else if (twostepChannel.Values[x] == 0)
                    {
                        found = false;
                    }

                }

                // When no sample is 1, the offset written is 0, which replaces any earlier
                // OffSetTime.
                this.LogFile.OffSetTime = offsetTime;
                // StartTime becomes -1 only when a positive offset was found; otherwise it keeps
                // its value.
                if (offsetTime > 0)
                    this.LogFile.StartTime = -1;

                // End time is recomputed with the new offset and, as always in LocateEndTime, can
                // only go down.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Rebuilds math channels from settings. Each one comes from a LogFile factory and is added
        /// only when its setting is present.
        /// </summary>
        private void InsertMathChannels(List<FTManagerChannelConfig> settings)
        {
            // Without an adjust it returns before the removal below, so any math-type channels
            // read from descriptors stay in the list.
            if (this.LogFile.Adjust == null)
                return;

            // Removes every math-type channel, including any read from the buffer, so a math
            // channel exists only if recreated below. settings is dereferenced from here on.
            this.LogFile.Channels.RemoveAll(x => DataloggerFile.MATH_CHANNELS.Contains(x.ChannelType));

            // A factory that throws is ignored by the empty catch, so that math channel is simply
            // absent. The same holds for every block below.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math) != null)
            {
                try
                {
                    this.LogFile.Channels.Add(this.LogFile.Create_RpmVsDriveshaft_MathChannel());
                }
                catch { }
            }
			
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.DiffSpeed_Math) != null)
            {
                try
                {
                    this.LogFile.Channels.Add(this.LogFile.Create_DiffSpeed_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) != null)
            {
                try
                {
                    this.LogFile.Channels.Add(this.LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftBySpeed_Math) != null)
            {
                try
                {
                    this.LogFile.Channels.Add(this.LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }
            }
			
            // Either clutch-slip setting produces the single clutch-slip channel; having both
            // still adds it once.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Flywheel_Clutch_Slip_Math) != null || settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Clutch_Slip_Math) != null)
            {
                try
                {
                    this.LogFile.Channels.Add(this.LogFile.Create_ClutchSlip_MathChannel());
                }
                catch { }
            }


            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.EGT_Average_Math) != null)
            {
                try
                {
                    this.LogFile.Channels.Add(this.LogFile.Create_EgtAverage_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlowTotal_Math) != null)
            {
                try
                {
                    this.LogFile.Channels.Add(this.LogFile.Create_TotalFlow_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelDiffPress_Math) != null)
            {
                try
                {
                    this.LogFile.Channels.Add(this.LogFile.Create_FuelDiffPress_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Inputshaft_Compensed_Math) != null)
            {
                try
                {
                    this.LogFile.Channels.Add(this.LogFile.Create_InputshaftCompensed_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Distance_Math) != null)
            {
                try
                {
                    this.LogFile.Channels.Add(this.LogFile.Create_Distance_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Boost_FuelFlow_Math) != null)
            {
                try
                {
                    this.LogFile.Channels.Add(this.LogFile.Create_BoostFuelFlow_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlow_RPM_Math) != null)
            {
                try
                {
                    this.LogFile.Channels.Add(this.LogFile.Create_FuelFlowRPM_MathChannel());
                }
                catch { }
            }
        }

        /// <summary>
        /// Splits each packed word of the raw cut channel into eighteen cut channels, one per
        /// cause, all sharing the source's SampleRate. Each output channel is disabled when it
        /// never holds a positive value.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            //Cut.

            DataloggerChannel cutSafeModeRpm = new DataloggerChannel();
            // All eighteen channels are set up alike: Cut value type, no smoothing, a 0 to 100
            // range, and visibility and enable from DataloggerUtils by type.
            cutSafeModeRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            // Copying the source rate lines each output sample up in time with the source sample
            // at the same index.
            cutSafeModeRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutSafeModeRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutSafeModeRpm.Smooth = 0;
            cutSafeModeRpm.Visible = DataloggerUtils.GetVisibleChannels(cutSafeModeRpm.ChannelType);
            cutSafeModeRpm.Enable = DataloggerUtils.GetEnabledChannels(cutSafeModeRpm.ChannelType);
            cutSafeModeRpm.MinValue = 0;
            cutSafeModeRpm.MaxValue = 100;

            DataloggerChannel cutHardCutRpm = new DataloggerChannel();
            cutHardCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutHardCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutHardCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutHardCutRpm.Smooth = 0;
            cutHardCutRpm.Visible = DataloggerUtils.GetVisibleChannels(cutHardCutRpm.ChannelType);
            cutHardCutRpm.Enable = DataloggerUtils.GetEnabledChannels(cutHardCutRpm.ChannelType);
            cutHardCutRpm.MinValue = 0;
            cutHardCutRpm.MaxValue = 100;

            DataloggerChannel cutBurnOutCutRpm = new DataloggerChannel();
            cutBurnOutCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutBurnOutCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnOutCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutBurnOutCutRpm.Smooth = 0;
            cutBurnOutCutRpm.Visible = DataloggerUtils.GetVisibleChannels(cutBurnOutCutRpm.ChannelType);
            cutBurnOutCutRpm.Enable = DataloggerUtils.GetEnabledChannels(cutBurnOutCutRpm.ChannelType);
            cutBurnOutCutRpm.MinValue = 0;
            cutBurnOutCutRpm.MaxValue = 100;


            DataloggerChannel cutBurnOutLimitRpm = new DataloggerChannel();
            cutBurnOutLimitRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutBurnOutLimitRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnOutLimitRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutBurnOutLimitRpm.Smooth = 0;
            cutBurnOutLimitRpm.Visible = DataloggerUtils.GetVisibleChannels(cutBurnOutLimitRpm.ChannelType);
            cutBurnOutLimitRpm.Enable = DataloggerUtils.GetEnabledChannels(cutBurnOutLimitRpm.ChannelType);
            cutBurnOutLimitRpm.MinValue = 0;
            cutBurnOutLimitRpm.MaxValue = 100;


            DataloggerChannel cutTwoStepCutRpm = new DataloggerChannel();
            cutTwoStepCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutTwoStepCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutTwoStepCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutTwoStepCutRpm.Smooth = 0;
            cutTwoStepCutRpm.Visible = DataloggerUtils.GetVisibleChannels(cutTwoStepCutRpm.ChannelType);
            cutTwoStepCutRpm.Enable = DataloggerUtils.GetEnabledChannels(cutTwoStepCutRpm.ChannelType);
            cutTwoStepCutRpm.MinValue = 0;
            cutTwoStepCutRpm.MaxValue = 100;

            DataloggerChannel cutRevLimiterCtrl = new DataloggerChannel();
            cutRevLimiterCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutRevLimiterCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutRevLimiterCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutRevLimiterCtrl.Smooth = 0;
            cutRevLimiterCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutRevLimiterCtrl.ChannelType);
            cutRevLimiterCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutRevLimiterCtrl.ChannelType);
            cutRevLimiterCtrl.MinValue = 0;
            cutRevLimiterCtrl.MaxValue = 100;

            DataloggerChannel cutExternLimit = new DataloggerChannel();
            cutExternLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutExternLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutExternLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutExternLimit.Smooth = 0;
            cutExternLimit.Visible = DataloggerUtils.GetVisibleChannels(cutExternLimit.ChannelType);
            cutExternLimit.Enable = DataloggerUtils.GetEnabledChannels(cutExternLimit.ChannelType);
            cutExternLimit.MinValue = 0;
            cutExternLimit.MaxValue = 100;

            DataloggerChannel cutDriveShaftLimitRpm = new DataloggerChannel();
            cutDriveShaftLimitRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutDriveShaftLimitRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutDriveShaftLimitRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutDriveShaftLimitRpm.Smooth = 0;
            cutDriveShaftLimitRpm.Visible = DataloggerUtils.GetVisibleChannels(cutDriveShaftLimitRpm.ChannelType);
            cutDriveShaftLimitRpm.Enable = DataloggerUtils.GetEnabledChannels(cutDriveShaftLimitRpm.ChannelType);
            cutDriveShaftLimitRpm.MinValue = 0;
            cutDriveShaftLimitRpm.MaxValue = 100;


            DataloggerChannel cutThreeStepCutRpm = new DataloggerChannel();
            cutThreeStepCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutThreeStepCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutThreeStepCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutThreeStepCutRpm.Smooth = 0;
            cutThreeStepCutRpm.Visible = DataloggerUtils.GetVisibleChannels(cutThreeStepCutRpm.ChannelType);
            cutThreeStepCutRpm.Enable = DataloggerUtils.GetEnabledChannels(cutThreeStepCutRpm.ChannelType);
            cutThreeStepCutRpm.MinValue = 0;
            cutThreeStepCutRpm.MaxValue = 100;

            DataloggerChannel cutMSDSafeModeRpm = new DataloggerChannel();
            cutMSDSafeModeRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutMSDSafeModeRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutMSDSafeModeRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutMSDSafeModeRpm.Smooth = 0;
            cutMSDSafeModeRpm.Visible = DataloggerUtils.GetVisibleChannels(cutMSDSafeModeRpm.ChannelType);
            cutMSDSafeModeRpm.Enable = DataloggerUtils.GetEnabledChannels(cutMSDSafeModeRpm.ChannelType);
            cutMSDSafeModeRpm.MinValue = 0;
            cutMSDSafeModeRpm.MaxValue = 100;

            DataloggerChannel cutWheelieCtrl = new DataloggerChannel();
            cutWheelieCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutWheelieCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutWheelieCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutWheelieCtrl.Smooth = 0;
            cutWheelieCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutWheelieCtrl.ChannelType);
            cutWheelieCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutWheelieCtrl.ChannelType);
            cutWheelieCtrl.MinValue = 0;
            cutWheelieCtrl.MaxValue = 100;

            DataloggerChannel cutDavisCtrl = new DataloggerChannel();
            cutDavisCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutDavisCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutDavisCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutDavisCtrl.Smooth = 0;
            cutDavisCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutDavisCtrl.ChannelType);
            cutDavisCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutDavisCtrl.ChannelType);
            cutDavisCtrl.MinValue = 0;
            cutDavisCtrl.MaxValue = 100;

            DataloggerChannel cutGearChangeOutCtrl = new DataloggerChannel();
            cutGearChangeOutCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutGearChangeOutCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutGearChangeOutCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutGearChangeOutCtrl.Smooth = 0;
            cutGearChangeOutCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutGearChangeOutCtrl.ChannelType);
            cutGearChangeOutCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutGearChangeOutCtrl.ChannelType);
            cutGearChangeOutCtrl.MinValue = 0;
            cutGearChangeOutCtrl.MaxValue = 100;

            DataloggerChannel cutGearChangeCtrl = new DataloggerChannel();
            cutGearChangeCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutGearChangeCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutGearChangeCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutGearChangeCtrl.Smooth = 0;
            cutGearChangeCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutGearChangeCtrl.ChannelType);
            cutGearChangeCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutGearChangeCtrl.ChannelType);
            cutGearChangeCtrl.MinValue = 0;
            cutGearChangeCtrl.MaxValue = 100;

            DataloggerChannel cutPitLimitCtrl = new DataloggerChannel();
            cutPitLimitCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            cutPitLimitCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutPitLimitCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutPitLimitCtrl.Smooth = 0;
            cutPitLimitCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutPitLimitCtrl.ChannelType);
            cutPitLimitCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutPitLimitCtrl.ChannelType);
            cutPitLimitCtrl.MinValue = 0;
            cutPitLimitCtrl.MaxValue = 100;

            DataloggerChannel cutTractionCtrl = new DataloggerChannel();
            cutTractionCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            cutTractionCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutTractionCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutTractionCtrl.Smooth = 0;
            cutTractionCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutTractionCtrl.ChannelType);
            cutTractionCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutTractionCtrl.ChannelType);
            cutTractionCtrl.MinValue = 0;
            cutTractionCtrl.MaxValue = 100;

            DataloggerChannel cutAlsCtrl = new DataloggerChannel();
            cutAlsCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            cutAlsCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutAlsCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutAlsCtrl.Smooth = 0;
            cutAlsCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutAlsCtrl.ChannelType);
            cutAlsCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutAlsCtrl.ChannelType);
            cutAlsCtrl.MinValue = 0;
            cutAlsCtrl.MaxValue = 100;

            DataloggerChannel cutGearChgMngrCtrl = new DataloggerChannel();
            cutGearChgMngrCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            cutGearChgMngrCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutGearChgMngrCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut; ;
            cutGearChgMngrCtrl.Smooth = 0;
            cutGearChgMngrCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutGearChgMngrCtrl.ChannelType);
            cutGearChgMngrCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutGearChgMngrCtrl.ChannelType);
            cutGearChgMngrCtrl.MinValue = 0;
            cutGearChgMngrCtrl.MaxValue = 100;

            // Every source sample appends exactly one value to each of the eighteen channels, so
            // all end with the source's sample count.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double currentValue = cutChannelBuffer.Values[i];
                // Values outside 0 to 65535 become 0, so Convert.ToUInt16 cannot throw
                // OverflowException. Fractional values are rounded to the nearest integer by that
                // conversion.
                if (currentValue > UInt16.MaxValue || currentValue < 0)
                    currentValue = 0;
                // The high byte picks the cause and the low byte is the value. Example: 773 = 3 ×
                // 256 + 5 gives cut type 3 with value 5.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(currentValue));
                double value = BitMisc.GetLowByte(Convert.ToUInt16(currentValue));


                // A sample puts its value in at most one channel, the one whose cause matches, and
                // 0 in all the others. A cause matching none of these checks yields 0 everywhere.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM) cutSafeModeRpm.Values.Add(value);
                else cutSafeModeRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM) cutHardCutRpm.Values.Add(value);
                else cutHardCutRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM) cutBurnOutCutRpm.Values.Add(value);
                else cutBurnOutCutRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM) cutBurnOutLimitRpm.Values.Add(value);
                else cutBurnOutLimitRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM) cutTwoStepCutRpm.Values.Add(value);
                else cutTwoStepCutRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL) cutRevLimiterCtrl.Values.Add(value);
                else cutRevLimiterCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT) cutExternLimit.Values.Add(value);
                else cutExternLimit.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT) cutDriveShaftLimitRpm.Values.Add(value);
                else cutDriveShaftLimitRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM) cutThreeStepCutRpm.Values.Add(value);
                else cutThreeStepCutRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM) cutMSDSafeModeRpm.Values.Add(value);
                else cutMSDSafeModeRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL) cutWheelieCtrl.Values.Add(value);
                else cutWheelieCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL) cutDavisCtrl.Values.Add(value);
                else cutDavisCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL) cutGearChangeOutCtrl.Values.Add(value);
                else cutGearChangeOutCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL) cutGearChangeCtrl.Values.Add(value);
                else cutGearChangeCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL) cutPitLimitCtrl.Values.Add(value);
                else cutPitLimitCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL) cutTractionCtrl.Values.Add(value);
                else cutTractionCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL) cutAlsCtrl.Values.Add(value);
                else cutAlsCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL) cutGearChgMngrCtrl.Values.Add(value);
                else cutGearChgMngrCtrl.Values.Add(0);

            }

            // A cut channel with no positive sample is disabled but still added. This differs from
            // InsertDigitalChannels, which drops disabled channels.
            if (cutSafeModeRpm.Values.Where(x => x > 0).Count() == 0)
                cutSafeModeRpm.Enable = false;

            this.LogFile.Channels.Add(cutSafeModeRpm);

            if (cutHardCutRpm.Values.Where(x => x > 0).Count() == 0)
                cutHardCutRpm.Enable = false;

            this.LogFile.Channels.Add(cutHardCutRpm);

            if (cutBurnOutCutRpm.Values.Where(x => x > 0).Count() == 0)
                cutBurnOutCutRpm.Enable = false;

            this.LogFile.Channels.Add(cutBurnOutCutRpm);

            if (cutBurnOutLimitRpm.Values.Where(x => x > 0).Count() == 0)
                cutBurnOutLimitRpm.Enable = false;

            this.LogFile.Channels.Add(cutBurnOutLimitRpm);

            if (cutTwoStepCutRpm.Values.Where(x => x > 0).Count() == 0)
                cutTwoStepCutRpm.Enable = false;
            this.LogFile.Channels.Add(cutTwoStepCutRpm);

            if (cutRevLimiterCtrl.Values.Where(x => x > 0).Count() == 0)
                cutRevLimiterCtrl.Enable = false;
            this.LogFile.Channels.Add(cutRevLimiterCtrl);

            if (cutExternLimit.Values.Where(x => x > 0).Count() == 0)
                cutExternLimit.Enable = false;
            this.LogFile.Channels.Add(cutExternLimit);

            if (cutDriveShaftLimitRpm.Values.Where(x => x > 0).Count() == 0)
                cutDriveShaftLimitRpm.Enable = false;
            this.LogFile.Channels.Add(cutDriveShaftLimitRpm);

            if (cutThreeStepCutRpm.Values.Where(x => x > 0).Count() == 0)
                cutThreeStepCutRpm.Enable = false;
            this.LogFile.Channels.Add(cutThreeStepCutRpm);

            if (cutMSDSafeModeRpm.Values.Where(x => x > 0).Count() == 0)
                cutMSDSafeModeRpm.Enable = false;
            this.LogFile.Channels.Add(cutMSDSafeModeRpm);

            if (cutWheelieCtrl.Values.Where(x => x > 0).Count() == 0)
                cutWheelieCtrl.Enable = false;
            this.LogFile.Channels.Add(cutWheelieCtrl);

            if (cutDavisCtrl.Values.Where(x => x > 0).Count() == 0)
                cutDavisCtrl.Enable = false;
            this.LogFile.Channels.Add(cutDavisCtrl);

            if (cutGearChangeOutCtrl.Values.Where(x => x > 0).Count() == 0)
                cutGearChangeOutCtrl.Enable = false;
            this.LogFile.Channels.Add(cutGearChangeOutCtrl);

            if (cutGearChangeCtrl.Values.Where(x => x > 0).Count() == 0)
                cutGearChangeCtrl.Enable = false;
            this.LogFile.Channels.Add(cutGearChangeCtrl);

            if (cutPitLimitCtrl.Values.Where(x => x > 0).Count() == 0)
                cutPitLimitCtrl.Enable = false;
            this.LogFile.Channels.Add(cutPitLimitCtrl);

            if (cutTractionCtrl.Values.Where(x => x > 0).Count() == 0)
                cutTractionCtrl.Enable = false;
            this.LogFile.Channels.Add(cutTractionCtrl);

            if (cutAlsCtrl.Values.Where(x => x > 0).Count() == 0)
                cutAlsCtrl.Enable = false;
            this.LogFile.Channels.Add(cutAlsCtrl);

            if (cutGearChgMngrCtrl.Values.Where(x => x > 0).Count() == 0)
                cutGearChgMngrCtrl.Enable = false;
            this.LogFile.Channels.Add(cutGearChgMngrCtrl);
        }

        /// <summary>
        /// Appends only channels whose Enable is true. Disabled decoded channels never enter the
        /// file at all.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> enabledChannels = list.Where(x => x.Enable).ToList();
            foreach (var channel in enabledChannels)
                this.LogFile.Channels.Add(channel);
        }

    }
}
