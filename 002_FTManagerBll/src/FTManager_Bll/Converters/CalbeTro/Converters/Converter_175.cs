/*
 * Decodes a buffer of 16-bit words in format version 175 into the channels of the DataloggerFile
 * passed to the constructor. UpdateData checks the start marker and reads a fixed header:
 * counters, ten two-word digital block descriptors, the cut channel descriptor, and a type/rate
 * pair for each remaining channel. It then deals the remaining words out to channels by sample
 * rate. Packed channels are expanded next: the cut word becomes eighteen cut channels, and the
 * digital blocks and any flag or diagnostic channel become their enabled bit channels, after which
 * the packed sources are removed. Colours, math channels from the settings, sorting and the
 * start/end time window complete the file. All state lives in LogFile, which every step reads and
 * rewrites, so the order of the steps in UpdateData matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Converter for buffers of format version 175. One instance works on one LogFile, and each
    /// UpdateData call replaces that file's channel list.
    /// </summary>
    public class Converter_175: IConverter
    {
        /// <summary>
        /// Passed to GetMeasureValue together with each sample word read from the buffer.
        /// </summary>
        private static readonly int VERSION = 175;

        /// <summary>
        /// The constructor only stores the file; nothing is read until UpdateData runs.
        /// </summary>
        public Converter_175(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Target of all decoding; UpdateData, both Locate methods and all Insert methods read and
        /// modify this shared file.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Reads the adjust ID from word 2, the same position UpdateData assigns to
        /// LogFile.AdjustID, without checking the start marker. Example: a buffer starting 0xAAAA,
        /// v, 12 returns 12. A buffer of three words or fewer returns -1.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2) return buffer[2];

            return -1;
        }

        /// <summary>
        /// Rebuilds LogFile from a raw buffer. Words are consumed strictly in order through the
        /// cursor b, so each read below depends on all the reads before it. A buffer too short for
        /// the header makes the List indexer throw ArgumentOutOfRangeException. settings only
        /// decides which math channels are added at the end.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // b is the read cursor. Every buffer[b++] consumes one word, and once the header is
            // read, b points at the first sample word.
            int b = 0;

            // Word 0 must be the start marker 0xAAAA, which is the short -21846, hence the
            // unchecked cast. Any other value throws before LogFile has been changed.
            if (buffer[b++] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Channels is replaced rather than cleared, so any reference to the previous list
            // keeps its old contents.
            LogFile.Channels = new List<DataloggerChannel>();

            // FileVersion comes from the class constant, not from the buffer; the buffer's own
            // version word goes to Version.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;

            // Word 1 is stored as the file's version, but nothing in this converter branches on
            // it.
            LogFile.Version = buffer[b++];

            LogFile.AdjustID = buffer[b++];
            // ChannelsCount includes the ten digital blocks and the cut channel, as the loop below
            // shows by starting its count at 11.
            LogFile.ChannelsCount = buffer[b++];

            // Words 4 to 11 hold four 32-bit counters, each built from two consecutive words in
            // BitMisc.MakeUInt's argument order. The ushort casts reinterpret each signed word as
            // its unsigned bit pattern, so a word read as -1 becomes 65535.
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort) buffer[b++], (ushort) buffer[b++]);

            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort) buffer[b++], (ushort) buffer[b++]);

            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort) buffer[b++], (ushort) buffer[b++]);

            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort) buffer[b++], (ushort) buffer[b++]);

            // Words 12 to 31 describe the ten digital blocks, two words each. Each decoder object
            // is kept until the sampling pass has filled its placeholder channel, so that it can
            // expand those raw samples into bit channels afterwards.
            DataloggerDigitalChannel ch1_16Channel = new DataloggerDigitalChannel(buffer[b++], buffer[b++]);

            DataloggerDigitalChannel2 ch17_32Channel = new DataloggerDigitalChannel2(buffer[b++], buffer[b++]);

            DataloggerDigitalChannel3 ch33_48Channel = new DataloggerDigitalChannel3(buffer[b++], buffer[b++]);

            DataloggerDigitalChannel4 ch49_64Channel = new DataloggerDigitalChannel4(buffer[b++], buffer[b++]);

            DataloggerDigitalChannel5 ch65_80Channel = new DataloggerDigitalChannel5(buffer[b++], buffer[b++]);

            DataloggerDigitalChannel6 ch81_96Channel = new DataloggerDigitalChannel6(buffer[b++], buffer[b++]);

            DataloggerDigitalChannel7 ch97_112Channel = new DataloggerDigitalChannel7(buffer[b++], buffer[b++]);

            DataloggerDigitalChannel8 ch113_128Channel = new DataloggerDigitalChannel8(buffer[b++], buffer[b++]);

            DataloggerDigitalChannel9 ch129_144Channel = new DataloggerDigitalChannel9(buffer[b++], buffer[b++]);

            DataloggerDigitalChannel10 ch145_160Channel = new DataloggerDigitalChannel10(buffer[b++], buffer[b++]);

            // One placeholder channel per digital block collects that block's raw samples during
            // the sampling pass. It takes the decoder's sample rate so it receives the same share
            // of words. All ten placeholders are removed again once their decoders have expanded
            // them.
            DataloggerChannel ch1_16 = new DataloggerChannel();

            ch1_16.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannelIndex;

            ch1_16.SampleRate = ch1_16Channel.SampleRate;

            LogFile.Channels.Add(ch1_16);

            DataloggerChannel ch17_32 = new DataloggerChannel();

            ch17_32.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel2Index;

            ch17_32.SampleRate = ch17_32Channel.SampleRate;

            LogFile.Channels.Add(ch17_32);

            DataloggerChannel ch33_48 = new DataloggerChannel();

            ch33_48.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel3Index;

            ch33_48.SampleRate = ch33_48Channel.SampleRate;

            LogFile.Channels.Add(ch33_48);

            DataloggerChannel ch49_64 = new DataloggerChannel();

            ch49_64.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel4Index;

            ch49_64.SampleRate = ch49_64Channel.SampleRate;

            LogFile.Channels.Add(ch49_64);

            DataloggerChannel ch65_80 = new DataloggerChannel();

            ch65_80.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel5Index;

            ch65_80.SampleRate = ch65_80Channel.SampleRate;

            LogFile.Channels.Add(ch65_80);

            DataloggerChannel ch81_96 = new DataloggerChannel();

            ch81_96.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel6Index;

            ch81_96.SampleRate = ch81_96Channel.SampleRate;

            LogFile.Channels.Add(ch81_96);

            DataloggerChannel ch97_112 = new DataloggerChannel();

            ch97_112.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel7Index;

            ch97_112.SampleRate = ch97_112Channel.SampleRate;

            LogFile.Channels.Add(ch97_112);

            DataloggerChannel ch113_128 = new DataloggerChannel();

            ch113_128.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel8Index;

            ch113_128.SampleRate = ch113_128Channel.SampleRate;

            LogFile.Channels.Add(ch113_128);

            DataloggerChannel ch129_144 = new DataloggerChannel();

            ch129_144.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel9Index;

            ch129_144.SampleRate = ch129_144Channel.SampleRate;

            LogFile.Channels.Add(ch129_144);

            DataloggerChannel ch145_160 = new DataloggerChannel();

            ch145_160.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DigitalChannel10Index;

            ch145_160.SampleRate = ch145_160Channel.SampleRate;

            LogFile.Channels.Add(ch145_160);

            // Words 32 and 33 give the type and sample rate of the packed cut channel, whose
            // samples InsertCutChannel later splits into separate cut channels.
            DataloggerChannel ch = new DataloggerChannel();

            ch.ChannelType = ((int)buffer[b++]).TryParseEnum(ch.ChannelType);

            ch.SampleRate = buffer[b++];

            LogFile.Channels.Add(ch);

            // The count starts at the 11 channels already added, so ChannelsCount minus 11
            // type/rate pairs follow. For example, ChannelsCount 15 reads four pairs from words 34
            // to 41. A count of 11 or less reads none.
            for (int crc = LogFile.Channels.Count; crc < LogFile.ChannelsCount; crc++)
            {
                DataloggerChannel analogChannel = new DataloggerChannel();

                try
                {
                    analogChannel.ChannelType = ((int)buffer[b++]).TryParseEnum(analogChannel.ChannelType);

                    analogChannel.SampleRate = buffer[b++];

                    // Enable, Visible, smoothing and fixed-scale settings are all looked up from
                    // the parsed channel type.
                    analogChannel.Enable = analogChannel.ChannelType.GetEnabledChannels();

                    analogChannel.Visible = analogChannel.ChannelType.GetVisibleChannels();

                    analogChannel.Smooth =
                        DataloggerChannel.ChannelValueTypeEnum.Analog.GetSmoothChannels(analogChannel.ChannelType);

                    analogChannel.MinValue = analogChannel.ChannelType.GetMeasureMinValue(LogFile.Adjust);

                    analogChannel.MaxValue = analogChannel.ChannelType.GetMeasureMaxValue(LogFile.Adjust);

                    analogChannel.FixScale = analogChannel.ChannelType.GetFixedScaleConfig();

                    analogChannel.MinValue = 0.0;

                    analogChannel.MaxValue = 1.0;

                    analogChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    LogFile.Channels.Add(analogChannel);

                    // The channel has already been added when a zero rate is found, but the
                    // exception aborts the whole update. A zero rate would make the double modulo
                    // in the sampling loop NaN, so the channel would never receive a sample.
                    if (analogChannel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // The exception is written to the console and then rethrown with throw;, so
                    // callers still receive it with its original stack trace.
                    Console.WriteLine(ex);
                    throw;
                }
            }

            // The order set here fixes which channel takes a word first at a tick where several
            // are due. OrderBy is stable, so channels with equal rates keep their header order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Samples are interleaved in repeated frames of 1000 ticks: at tick i, every channel
            // whose SampleRate divides i takes the next word, converted by GetMeasureValue.
            // Example: rates 1 and 10 give 1000 and 100 samples per frame, and at tick 10 the
            // rate-1 channel reads first. A rate that does not divide 1000, such as 3, restarts
            // with each frame and gets 333 samples, at ticks 3 to 999. The last frame ends where
            // the words run out.
            while (b < buffer.Count)
            {
                for (int i = 1; i <= 1000; i++)
                    foreach (DataloggerChannel channel in LogFile.Channels)
                    {
                        double mod = Convert.ToDouble(i) % Convert.ToDouble(channel.SampleRate);

                        // The inner bounds check lets the last frame stop part way through a tick
                        // without reading past the buffer.
                        if (mod == 0)
                            if (b < buffer.Count)
                                channel.Values.Add(channel.ChannelType.GetMeasureValue(buffer[b++], LogFile.Adjust, VERSION)
                                );
                    }
            }

            // EndTime is first fixed here, after sampling and before LocateStartTime may move the
            // offset.
            LocateEndTime();

            // Must run before ch is removed below. The eighteen new channels take ch's sample
            // rate.
            InsertCutChannel(ch);

            // Each decoder reads the raw samples its placeholder collected. This must come before
            // InsertDigitalChannels, which adds only those of the decoder's channels whose Enable
            // is set.
            ch1_16Channel.UpdateValues(ch1_16);

            ch17_32Channel.UpdateValues(ch17_32);

            ch33_48Channel.UpdateValues(ch33_48);

            ch49_64Channel.UpdateValues(ch49_64);

            ch65_80Channel.UpdateValues(ch65_80);

            ch81_96Channel.UpdateValues(ch81_96);

            ch97_112Channel.UpdateValues(ch97_112);

            ch113_128Channel.UpdateValues(ch113_128);

            ch129_144Channel.UpdateValues(ch129_144);

            ch145_160Channel.UpdateValues(ch145_160);

            // Only enabled bit channels are added; disabled ones do not appear in the file at all.
            InsertDigitalChannels(ch1_16Channel.Channels);

            InsertDigitalChannels(ch17_32Channel.Channels);

            InsertDigitalChannels(ch33_48Channel.Channels);

            InsertDigitalChannels(ch49_64Channel.Channels);

            InsertDigitalChannels(ch65_80Channel.Channels);

            InsertDigitalChannels(ch81_96Channel.Channels);

            InsertDigitalChannels(ch97_112Channel.Channels);

            InsertDigitalChannels(ch113_128Channel.Channels);

            InsertDigitalChannels(ch129_144Channel.Channels);

            InsertDigitalChannels(ch145_160Channel.Channels);

            // The placeholders and the packed cut channel have been expanded, so they are dropped
            // from the list.
            LogFile.Channels.Remove(ch1_16);

            LogFile.Channels.Remove(ch17_32);

            LogFile.Channels.Remove(ch33_48);

            LogFile.Channels.Remove(ch49_64);

            LogFile.Channels.Remove(ch65_80);

            LogFile.Channels.Remove(ch81_96);

            LogFile.Channels.Remove(ch97_112);

            LogFile.Channels.Remove(ch113_128);

            LogFile.Channels.Remove(ch129_144);

            LogFile.Channels.Remove(ch145_160);

            LogFile.Channels.Remove(ch);

            // A channel of type ExtIgn_FlagsIndex, if present, is expanded into its enabled bit
            // channels and then removed. FirstOrDefault means only the first channel of that type
            // is expanded.
            DataloggerChannel ch170_177 = (from x in LogFile.Channels
                where x.ChannelType == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex
                select x).FirstOrDefault();

            if (ch170_177 != null)
            {
                DataloggerDigitalVeldeNixFlags extIgnChannel = new DataloggerDigitalVeldeNixFlags(ch170_177.SampleRate);

                extIgnChannel.UpdateValues(ch170_177);

                InsertDigitalChannels(extIgnChannel.Channels);

                LogFile.Channels.Remove(ch170_177);
            }

            // Same expansion for ExtIgnB_FlagsIndex, using the same decoder type built with this
            // channel's own sample rate.
            DataloggerChannel ch164_177 = (from x in LogFile.Channels
                where x.ChannelType == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex
                select x).FirstOrDefault();

            if (ch164_177 != null)
            {
                DataloggerDigitalVeldeNixFlags extIgnChannel = new DataloggerDigitalVeldeNixFlags(ch164_177.SampleRate);

                extIgnChannel.UpdateValues(ch164_177);

                InsertDigitalChannels(extIgnChannel.Channels);

                LogFile.Channels.Remove(ch164_177);
            }

            // AdvancedDiagChannelIndex has its own decoder but follows the same expand-then-remove
            // steps.
            DataloggerChannel ch179_181 = (from x in LogFile.Channels
                where x.ChannelType == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex
                select x).FirstOrDefault();

            if (ch179_181 != null)
            {
                var advancedDiag = new DataloggerDigitalAdvancedDiag(ch179_181.SampleRate);

                advancedDiag.UpdateValues(ch179_181);

                InsertDigitalChannels(advancedDiag.Channels);

                LogFile.Channels.Remove(ch179_181);
            }

            // Colour, group and order are taken from the channel type for every channel present at
            // this point. Math channels are added after this loop, so they carry whatever values
            // their Create methods set.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                LogFile.Channels[i].ColorR = LogFile.Channels[i].ChannelType.GetChannelColor().R;

                LogFile.Channels[i].ColorG = LogFile.Channels[i].ChannelType.GetChannelColor().G;

                LogFile.Channels[i].ColorB = LogFile.Channels[i].ChannelType.GetChannelColor().B;

                LogFile.Channels[i].Group = LogFile.Channels[i].ChannelType.GetGroupChannels();

                LogFile.Channels[i].Order = LogFile.Channels[i].ChannelType.GetOrderChannels();
            }

            // If LogFile.Adjust is null, this neither adds nor removes any channel.
            InsertMathChannels(settings);

            // Final display order: by Group, then by Order within a group. Channels that tie on
            // both keep their previous relative order, because OrderBy is stable.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last so that it searches the final channel list, after all expansions and
            // removals.
            LocateStartTime();
        }

        /// <summary>
        /// Computes the time of the last sample of the channel of type TopChannel, timed against
        /// that channel using the current OffSetTime. EndTime is only ever shortened. If no such
        /// channel exists, EndTime stays unchanged.
        /// </summary>
        private void LocateEndTime()
        {
            double endTime = LogFile.EndTime;

            DataloggerChannel channel = LogFile.GetChannelByType(LogFile.TopChannel);

            // The time of the last sample depends on OffSetTime, which is why LocateStartTime
            // repeats this call after moving the offset.
            if (channel != null) endTime = channel.GetTime(channel.Values.Count - 1, LogFile.OffSetTime);

            if (endTime < LogFile.EndTime) LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Moves the time origin to the last rising edge of the TwoStep_Validated_Digital_Index
        /// channel. A 1 counts as an edge only at the start of the data or after a 0; other values
        /// neither start nor end a run. Example: values 0,1,1,0,1,0 give edges at indices 1 and 4,
        /// so the offset becomes GetTime(4, previous offset). If the channel is missing, nothing
        /// changes.
        /// </summary>
        private void LocateStartTime()
        {
            FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum twoStepEnum =
                FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;

            DataloggerChannel ch1 = (from x in LogFile.Channels
                where x.ChannelType == twoStepEnum
                select x).FirstOrDefault();

            if (ch1 != null)
            {
                bool start = false;

                double time = 0;

                for (int i = 0; i < ch1.Values.Count; i++)
                {
                    // start stays true through a run of 1s, so only the first 1 of each run
                    // records a time, and each later run overwrites it.
                    if ((ch1.Values[i] == 1) && (!start))
                    {
                        time = ch1.GetTime(i, LogFile.OffSetTime);

                        start = true;
                    }
                    else if (ch1.Values[i] == 0)
                    {
                        start = false;
                    }
                }

                // The offset is overwritten even when no 1 was found, which sets it to 0. The new
                // value was computed with the previous offset.
                LogFile.OffSetTime = time;

                // A positive offset sets StartTime to -1; an offset of 0 leaves StartTime as it
                // was.
                if (time > 0) LogFile.StartTime = -1;

                // EndTime is recomputed against the new offset. Because LocateEndTime only ever
                // shortens it, EndTime can move earlier but never later.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Adds the computed math channels requested in settings. Each Create call sits inside an
        /// empty catch, so a math channel that cannot be built is skipped silently and the
        /// remaining ones are still tried. Once Adjust is set, settings must not be null, because
        /// Find is called on it.
        /// </summary>
        private void InsertMathChannels(List<FTManagerChannelConfig> settings)
        {
            // Without an adjust, nothing is removed or added, so any math-type channels read from
            // the buffer stay in the list.
            if (LogFile.Adjust == null) return;

            // Every channel whose type is listed in MATH_CHANNELS is removed first, so math types
            // can appear only through the Create calls below.
            LogFile.Channels.RemoveAll(x => DataloggerFile.MATH_CHANNELS.Contains(x.ChannelType));

            // Each check only asks whether settings contains an entry with that ChannelID; no
            // other field of the entry is consulted here.
            if (settings.Find(x =>
                    x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math) != null)
                try
                {
                    LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
                }
                catch
                {
                }

            if (settings.Find(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.DiffSpeed_Math) != null)
                try
                {
                    LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
                }
                catch
                {
                }

            if (settings.Find(x =>
                    x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) !=
                null)
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch
                {
                }

            if (settings.Find(x =>
                    x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.Rpm_InputshaftBySpeed_Math) != null)
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch
                {
                }

            // Either clutch slip ID adds the single channel from Create_ClutchSlip_MathChannel,
            // and having both IDs still adds it only once.
            if (settings.Find(x =>
                    x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.Flywheel_Clutch_Slip_Math) != null ||
                settings.Find(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.Clutch_Slip_Math) !=
                null)
                try
                {
                    LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
                }
                catch
                {
                }

            if (settings.Find(x =>
                    x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.EGT_Average_Math) != null)
                try
                {
                    LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
                }
                catch
                {
                }

            if (settings.Find(x =>
                    x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.FuelFlowTotal_Math) != null)
                try
                {
                    LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
                }
                catch
                {
                }

            if (settings.Find(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.FuelDiffPress_Math) !=
                null)
                try
                {
                    LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel());
                }
                catch
                {
                }

            if (settings.Find(x =>
                    x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.Inputshaft_Compensed_Math) != null)
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel());
                }
                catch
                {
                }

            if (settings.Find(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.Distance_Math) !=
                null)
                try
                {
                    LogFile.Channels.Add(LogFile.Create_Distance_MathChannel());
                }
                catch
                {
                }

            if (settings.Find(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.Boost_FuelFlow_Math) !=
                null)
                try
                {
                    LogFile.Channels.Add(LogFile.Create_BoostFuelFlow_MathChannel());
                }
                catch
                {
                }

            if (settings.Find(x => x.ChannelID == FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.FuelFlow_RPM_Math) !=
                null)
                try
                {
                    LogFile.Channels.Add(LogFile.Create_FuelFlowRPM_MathChannel());
                }
                catch
                {
                }
        }

        /// <summary>
        /// Splits each packed cut sample into eighteen cut channels: the high byte selects the cut
        /// type and the low byte is its value. Every channel receives exactly one value per input
        /// sample, the low byte when its type matches and 0 otherwise, so all eighteen stay
        /// index-aligned with the source. All of them share the source's sample rate, a 0 to 100
        /// range and no smoothing.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // Visible and Enable start from the channel type. Enable can only be cleared later,
            // when the channel holds no positive value.
            DataloggerChannel ch1 = new DataloggerChannel();

            ch1.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;

            ch1.SampleRate = cutChannelBuffer.SampleRate;

            ch1.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch1.Smooth = 0;

            ch1.Visible = ch1.ChannelType.GetVisibleChannels();

            ch1.Enable = ch1.ChannelType.GetEnabledChannels();

            ch1.MinValue = 0;

            ch1.MaxValue = 100;

            DataloggerChannel ch2 = new DataloggerChannel();

            ch2.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;

            ch2.SampleRate = cutChannelBuffer.SampleRate;

            ch2.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch2.Smooth = 0;

            ch2.Visible = ch2.ChannelType.GetVisibleChannels();

            ch2.Enable = ch2.ChannelType.GetEnabledChannels();

            ch2.MinValue = 0;

            ch2.MaxValue = 100;

            DataloggerChannel ch3 = new DataloggerChannel();

            ch3.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;

            ch3.SampleRate = cutChannelBuffer.SampleRate;

            ch3.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch3.Smooth = 0;

            ch3.Visible = ch3.ChannelType.GetVisibleChannels();

            ch3.Enable = ch3.ChannelType.GetEnabledChannels();

            ch3.MinValue = 0;

            ch3.MaxValue = 100;

            DataloggerChannel ch4 = new DataloggerChannel();

            ch4.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;

            ch4.SampleRate = cutChannelBuffer.SampleRate;

            ch4.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch4.Smooth = 0;

            ch4.Visible = ch4.ChannelType.GetVisibleChannels();

            ch4.Enable = ch4.ChannelType.GetEnabledChannels();

            ch4.MinValue = 0;

            ch4.MaxValue = 100;

            DataloggerChannel ch5 = new DataloggerChannel();

            ch5.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;

            ch5.SampleRate = cutChannelBuffer.SampleRate;

            ch5.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch5.Smooth = 0;

            ch5.Visible = ch5.ChannelType.GetVisibleChannels();

            ch5.Enable = ch5.ChannelType.GetEnabledChannels();

            ch5.MinValue = 0;

            ch5.MaxValue = 100;

            DataloggerChannel ch6 = new DataloggerChannel();

            ch6.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;

            ch6.SampleRate = cutChannelBuffer.SampleRate;

            ch6.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch6.Smooth = 0;

            ch6.Visible = ch6.ChannelType.GetVisibleChannels();

            ch6.Enable = ch6.ChannelType.GetEnabledChannels();

            ch6.MinValue = 0;

            ch6.MaxValue = 100;

            DataloggerChannel ch7 = new DataloggerChannel();

            ch7.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;

            ch7.SampleRate = cutChannelBuffer.SampleRate;

            ch7.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch7.Smooth = 0;

            ch7.Visible = ch7.ChannelType.GetVisibleChannels();

            ch7.Enable = ch7.ChannelType.GetEnabledChannels();

            ch7.MinValue = 0;

            ch7.MaxValue = 100;

            DataloggerChannel ch8 = new DataloggerChannel();

            ch8.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;

            ch8.SampleRate = cutChannelBuffer.SampleRate;

            ch8.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch8.Smooth = 0;

            ch8.Visible = ch8.ChannelType.GetVisibleChannels();

            ch8.Enable = ch8.ChannelType.GetEnabledChannels();

            ch8.MinValue = 0;

            ch8.MaxValue = 100;

            DataloggerChannel ch9 = new DataloggerChannel();

            ch9.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;

            ch9.SampleRate = cutChannelBuffer.SampleRate;

            ch9.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch9.Smooth = 0;

            ch9.Visible = ch9.ChannelType.GetVisibleChannels();

            ch9.Enable = ch9.ChannelType.GetEnabledChannels();

            ch9.MinValue = 0;

            ch9.MaxValue = 100;

            DataloggerChannel ch10 = new DataloggerChannel();

            ch10.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;

            ch10.SampleRate = cutChannelBuffer.SampleRate;

            ch10.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch10.Smooth = 0;

            ch10.Visible = ch10.ChannelType.GetVisibleChannels();

            ch10.Enable = ch10.ChannelType.GetEnabledChannels();

            ch10.MinValue = 0;

            ch10.MaxValue = 100;

            DataloggerChannel ch11 = new DataloggerChannel();

            ch11.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;

            ch11.SampleRate = cutChannelBuffer.SampleRate;

            ch11.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch11.Smooth = 0;

            ch11.Visible = ch11.ChannelType.GetVisibleChannels();

            ch11.Enable = ch11.ChannelType.GetEnabledChannels();

            ch11.MinValue = 0;

            ch11.MaxValue = 100;

            DataloggerChannel ch12 = new DataloggerChannel();

            ch12.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;

            ch12.SampleRate = cutChannelBuffer.SampleRate;

            ch12.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch12.Smooth = 0;

            ch12.Visible = ch12.ChannelType.GetVisibleChannels();

            ch12.Enable = ch12.ChannelType.GetEnabledChannels();

            ch12.MinValue = 0;

            ch12.MaxValue = 100;

            DataloggerChannel ch13 = new DataloggerChannel();

            ch13.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;

            ch13.SampleRate = cutChannelBuffer.SampleRate;

            ch13.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch13.Smooth = 0;

            ch13.Visible = ch13.ChannelType.GetVisibleChannels();

            ch13.Enable = ch13.ChannelType.GetEnabledChannels();

            ch13.MinValue = 0;

            ch13.MaxValue = 100;

            DataloggerChannel ch14 = new DataloggerChannel();

            ch14.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;

            ch14.SampleRate = cutChannelBuffer.SampleRate;

            ch14.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch14.Smooth = 0;

            ch14.Visible = ch14.ChannelType.GetVisibleChannels();

            ch14.Enable = ch14.ChannelType.GetEnabledChannels();

            ch14.MinValue = 0;

            ch14.MaxValue = 100;

            DataloggerChannel ch15 = new DataloggerChannel();

            ch15.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;

            ch15.SampleRate = cutChannelBuffer.SampleRate;

            ch15.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch15.Smooth = 0;

            ch15.Visible = ch15.ChannelType.GetVisibleChannels();

            ch15.Enable = ch15.ChannelType.GetEnabledChannels();

            ch15.MinValue = 0;

            ch15.MaxValue = 100;

            DataloggerChannel ch16 = new DataloggerChannel();

            ch16.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;

            ch16.SampleRate = cutChannelBuffer.SampleRate;

            ch16.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch16.Smooth = 0;

            ch16.Visible = ch16.ChannelType.GetVisibleChannels();

            ch16.Enable = ch16.ChannelType.GetEnabledChannels();

            ch16.MinValue = 0;

            ch16.MaxValue = 100;

            DataloggerChannel ch17 = new DataloggerChannel();

            ch17.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_ALS_CTRL;

            ch17.SampleRate = cutChannelBuffer.SampleRate;

            ch17.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch17.Smooth = 0;

            ch17.Visible = ch17.ChannelType.GetVisibleChannels();

            ch17.Enable = ch17.ChannelType.GetEnabledChannels();

            ch17.MinValue = 0;

            ch17.MaxValue = 100;

            DataloggerChannel ch18 = new DataloggerChannel();

            ch18.ChannelType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;

            ch18.SampleRate = cutChannelBuffer.SampleRate;

            ch18.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;

            ch18.Smooth = 0;

            ch18.Visible = ch18.ChannelType.GetVisibleChannels();

            ch18.Enable = ch18.ChannelType.GetEnabledChannels();

            ch18.MinValue = 0;

            ch18.MaxValue = 100;

            // Example: a sample of 1330 (0x0532) gives cut type 5 and value 50 (0x32). Only the
            // channel whose cut type has value 5 gets 50, and the rest get 0. A high byte matching
            // none of the eighteen types leaves every channel at 0 for that sample.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double val = cutChannelBuffer.Values[i];

                // Values outside the unsigned 16-bit range become 0, so Convert.ToUInt16 cannot
                // throw OverflowException. A 0 decodes as cut type 0 with value 0. Fractional
                // values in range are rounded to the nearest integer by Convert.ToUInt16.
                if ((val > 65535) || (val < 0)) val = 0;

                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum) BitMisc.GetHighByte(Convert.ToUInt16(val));

                double valCut = BitMisc.GetLowByte(Convert.ToUInt16(val));

                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    ch1.Values.Add(valCut);
                else
                    ch1.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    ch2.Values.Add(valCut);
                else
                    ch2.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    ch3.Values.Add(valCut);
                else
                    ch3.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    ch4.Values.Add(valCut);
                else
                    ch4.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    ch5.Values.Add(valCut);
                else
                    ch5.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    ch6.Values.Add(valCut);
                else
                    ch6.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    ch7.Values.Add(valCut);
                else
                    ch7.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    ch8.Values.Add(valCut);
                else
                    ch8.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    ch9.Values.Add(valCut);
                else
                    ch9.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    ch10.Values.Add(valCut);
                else
                    ch10.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    ch11.Values.Add(valCut);
                else
                    ch11.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    ch12.Values.Add(valCut);
                else
                    ch12.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    ch13.Values.Add(valCut);
                else
                    ch13.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    ch14.Values.Add(valCut);
                else
                    ch14.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    ch15.Values.Add(valCut);
                else
                    ch15.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    ch16.Values.Add(valCut);
                else
                    ch16.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL)
                    ch17.Values.Add(valCut);
                else
                    ch17.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    ch18.Values.Add(valCut);
                else
                    ch18.Values.Add(0);
            }

            // A channel that never received a positive value is disabled but still added, so all
            // eighteen cut channels are always in the list.
            if (ch1.Values.Where(x => x > 0).Count() == 0) ch1.Enable = false;

            LogFile.Channels.Add(ch1);

            if (ch2.Values.Where(x => x > 0).Count() == 0) ch2.Enable = false;

            LogFile.Channels.Add(ch2);

            if (ch3.Values.Where(x => x > 0).Count() == 0) ch3.Enable = false;

            LogFile.Channels.Add(ch3);

            if (ch4.Values.Where(x => x > 0).Count() == 0) ch4.Enable = false;

            LogFile.Channels.Add(ch4);

            if (ch5.Values.Where(x => x > 0).Count() == 0) ch5.Enable = false;

            LogFile.Channels.Add(ch5);

            if (ch6.Values.Where(x => x > 0).Count() == 0) ch6.Enable = false;

            LogFile.Channels.Add(ch6);

            if (ch7.Values.Where(x => x > 0).Count() == 0) ch7.Enable = false;

            LogFile.Channels.Add(ch7);

            if (ch8.Values.Where(x => x > 0).Count() == 0) ch8.Enable = false;

            LogFile.Channels.Add(ch8);

            if (ch9.Values.Where(x => x > 0).Count() == 0) ch9.Enable = false;

            LogFile.Channels.Add(ch9);

            if (ch10.Values.Where(x => x > 0).Count() == 0) ch10.Enable = false;

            LogFile.Channels.Add(ch10);

            if (ch11.Values.Where(x => x > 0).Count() == 0) ch11.Enable = false;

            LogFile.Channels.Add(ch11);

            if (ch12.Values.Where(x => x > 0).Count() == 0) ch12.Enable = false;

            LogFile.Channels.Add(ch12);

            if (ch13.Values.Where(x => x > 0).Count() == 0) ch13.Enable = false;

            LogFile.Channels.Add(ch13);

            if (ch14.Values.Where(x => x > 0).Count() == 0) ch14.Enable = false;

            LogFile.Channels.Add(ch14);

            if (ch15.Values.Where(x => x > 0).Count() == 0) ch15.Enable = false;

            LogFile.Channels.Add(ch15);

            if (ch16.Values.Where(x => x > 0).Count() == 0) ch16.Enable = false;

            LogFile.Channels.Add(ch16);

            if (ch17.Values.Where(x => x > 0).Count() == 0) ch17.Enable = false;

            LogFile.Channels.Add(ch17);

            if (ch18.Values.Where(x => x > 0).Count() == 0) ch18.Enable = false;

            LogFile.Channels.Add(ch18);
        }

        /// <summary>
        /// Appends the enabled channels of list to the end of LogFile.Channels in their list order;
        /// disabled channels are never added.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> items = list.Where(x => x.Enable).ToList();

            foreach (var item in items)
                LogFile.Channels.Add(item);
        }
    }
}
