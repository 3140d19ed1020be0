/*
 * Turns a raw datalogger dump, given as a list of 16-bit words, into the channels of LogFile for
 * log format 150. UpdateData reads a fixed header, five digital-channel decoders, one cut-channel
 * descriptor and one descriptor per remaining channel. It then deals the data words out to the
 * channels by sample rate, in blocks of 1000 ticks. The digital and cut entries only collect
 * samples: afterwards they are expanded into per-signal channels and removed. Colours, grouping,
 * math channels and ordering come last, followed by trimming the start and end times against the
 * final list.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Implements IConverter for format 150. GetAdjustID and UpdateData read the same word layout,
    /// in which word 2 holds the adjust identifier.
    /// </summary>
    public class Converter_150 : IConverter
    {
        /// <summary>
        /// Passed to every GetMeasureValue call so raw words are scaled by the rules for format
        /// 150. The Version word read from the buffer is stored, but it is never compared against
        /// this constant.
        /// </summary>
        private static readonly int VERSION = 150;

        /// <summary>
        /// Target of the parse. UpdateData overwrites its header fields and Channels, and reads
        /// Adjust, TopChannel, OffSetTime and EndTime from it. InsertMathChannels adds nothing when
        /// Adjust is null.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_150(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust identifier without parsing the rest: word 0 is the start marker, word 1
        /// the version and word 2 the identifier. A buffer of three or more words returns word 2,
        /// anything shorter returns -1, and no marker check is made here.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            return -1;
        }

        /// <summary>
        /// Parses buffer into LogFile in one pass, replacing its channel list. Order matters:
        /// values are dealt out before the cut and digital collectors are expanded, and the
        /// collectors are expanded before they are removed. The start time is located last because
        /// it reads the final list and moves OffSetTime. A buffer too short for any read throws
        /// from the list indexer rather than with a format message.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig> settings)
        {
            // pos is the single read cursor shared by header, descriptor and data parsing. Every
            // buffer[pos++] consumes one word, so adding or reordering a read shifts everything
            // after it.
            int pos = 0;

            // 0xAAAA does not fit in a short, so unchecked turns it into -21846, the value the
            // signed word holds when the marker is present.
            if (buffer[pos++] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            LogFile.Channels = new List<DataloggerChannel>();

            // FileVersion comes from the class constant, not the buffer, while Version below keeps
            // the raw word as read.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[pos++];
            LogFile.AdjustID = buffer[pos++];
            // ChannelsCount counts every descriptor, including the five digital collectors and the
            // cut channel created below; the descriptor loop stops when the channel list reaches
            // it.
            LogFile.ChannelsCount = buffer[pos++];
            // Each 32-bit counter takes two consecutive words, and the earlier word is always the
            // first argument. BitMisc.MakeUInt decides which of the pair becomes the high half.
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[pos++], (ushort)buffer[pos++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[pos++], (ushort)buffer[pos++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[pos++], (ushort)buffer[pos++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[pos++], (ushort)buffer[pos++]);

            // Each of the five decoders consumes two words, so the header occupies 22 words before
            // the cut descriptor: the marker, three single words, four two-word counters and these
            // five pairs.
            DataloggerDigitalChannel ch1 = new DataloggerDigitalChannel(buffer[pos++], buffer[pos++]);
            DataloggerDigitalChannel2 ch2 = new DataloggerDigitalChannel2(buffer[pos++], buffer[pos++]);
            DataloggerDigitalChannel3 ch3 = new DataloggerDigitalChannel3(buffer[pos++], buffer[pos++]);
            DataloggerDigitalChannel4 ch4 = new DataloggerDigitalChannel4(buffer[pos++], buffer[pos++]);
            DataloggerDigitalChannel5 ch5 = new DataloggerDigitalChannel5(buffer[pos++], buffer[pos++]);

            // These five placeholder channels only collect raw samples at each decoder's sample
            // rate. UpdateValues later expands them into real channels, and they are then removed.
            DataloggerChannel dChannel1 = new DataloggerChannel();
            dChannel1.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            dChannel1.SampleRate = ch1.SampleRate;
            LogFile.Channels.Add(dChannel1);

            DataloggerChannel dChannel2 = new DataloggerChannel();
            dChannel2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            dChannel2.SampleRate = ch2.SampleRate;
            LogFile.Channels.Add(dChannel2);

            DataloggerChannel dChannel3 = new DataloggerChannel();
            dChannel3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            dChannel3.SampleRate = ch3.SampleRate;
            LogFile.Channels.Add(dChannel3);

            DataloggerChannel dChannel4 = new DataloggerChannel();
            dChannel4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            dChannel4.SampleRate = ch4.SampleRate;
            LogFile.Channels.Add(dChannel4);

            DataloggerChannel dChannel5 = new DataloggerChannel();
            dChannel5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            dChannel5.SampleRate = ch5.SampleRate;
            LogFile.Channels.Add(dChannel5);

            // The cut descriptor is one type word and one sample-rate word. The new channel's
            // current ChannelType is passed to TryParseEnum as the fallback for a type word it
            // cannot map.
            DataloggerChannel cutChannelBuffer = new DataloggerChannel();
            cutChannelBuffer.ChannelType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[pos++], cutChannelBuffer.ChannelType);
            cutChannelBuffer.SampleRate = buffer[pos++];
            LogFile.Channels.Add(cutChannelBuffer);

            // Always 6 here: the five digital placeholders plus the cut collector. With
            // ChannelsCount 10 the loop reads four descriptor pairs (8 words). With ChannelsCount
            // 6 or less it reads none, and data starts straight after the cut descriptor.
            int channelpos = LogFile.Channels.Count;

            while (channelpos < LogFile.ChannelsCount)
            {
                try
                {
                    // Each further descriptor is a type word and a sample-rate word. Enablement,
                    // visibility, smoothing and fixed scale come from per-type lookups.
                    DataloggerChannel newChannel = new DataloggerChannel();
                    newChannel.ChannelType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[pos++], newChannel.ChannelType);
                    newChannel.SampleRate = buffer[pos++];
                    newChannel.Enable = DataloggerUtils.GetEnabledChannels(newChannel.ChannelType);
                    newChannel.Visible = DataloggerUtils.GetVisibleChannels(newChannel.ChannelType);
                    newChannel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, newChannel.ChannelType);
                    newChannel.MinValue = MeasureValueUtils.GetMeasureMinValue(newChannel.ChannelType,LogFile.Adjust);
                    newChannel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(newChannel.ChannelType, LogFile.Adjust);
                    newChannel.FixScale = DataloggerUtils.GetFixedScaleConfig(newChannel.ChannelType);
                    newChannel.MinValue = 0;
                    newChannel.MaxValue = 1;
                    // Every channel read from a descriptor is typed Analog, matching the Analog
                    // smoothing lookup above.
                    newChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;
                    LogFile.Channels.Add(newChannel);
                    // The channel is already added when this check runs, but the exception aborts
                    // UpdateData anyway. A zero rate is rejected because x % 0 in the data loop is
                    // NaN, never 0, so the channel would never take a sample.
                    if (newChannel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch(Exception ex)
                {
                    // The failure is written to the console before it propagates to the caller.
                    Console.WriteLine(ex);
                    throw ex;
                }
                channelpos++;
            }

            // The sort fixes the order in which channels take words within a tick, so it decides
            // which word lands in which channel. OrderBy is stable, so channels with equal rates
            // keep their descriptor order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Data words are dealt out in blocks of 1000 ticks. At tick x, each channel whose
            // SampleRate divides x takes the next word, in sorted order. With rates 1, 2 and 5,
            // tick 1 reads one word, tick 2 reads two and tick 10 reads three. Per block, a
            // channel with rate r gets 1000 / r words, rounded down.
            while (pos < buffer.Count)
            {
                for (int x = 1; x <= 1000; x++)
                {
                    foreach (DataloggerChannel ch in LogFile.Channels)
                    {
                        double sample = Convert.ToDouble(x) % Convert.ToDouble(ch.SampleRate);

                        if (sample == 0)
                        {
                            // The buffer can run out mid-block. The guard stops reading there, so
                            // in the last block channels earlier in the order may get one more
                            // value than later ones, and value counts can differ. Each word is
                            // converted by GetMeasureValue for that channel's type.
                            if (pos < buffer.Count)
                                ch.Values.Add(MeasureValueUtils.GetMeasureValue(ch.ChannelType, buffer[pos++], LogFile.Adjust,VERSION));
                        }
                    }
                }
            }

            // The TopChannel channel's last index is turned into a time on that channel. EndTime
            // is only ever lowered here, never raised.
            LocateEndTime();

            // Runs before the cut collector is removed, since it reads the collector's values to
            // build the sixteen cut channels.
            InsertCutChannel(cutChannelBuffer);

            // Each decoder takes the raw samples its placeholder gathered; the decoder's Channels
            // list is read right after.
            ch1.UpdateValues(dChannel1);
            ch2.UpdateValues(dChannel2);
            ch3.UpdateValues(dChannel3);
            ch4.UpdateValues(dChannel4);
            ch5.UpdateValues(dChannel5);

            // Only each decoder's enabled channels reach the log.
            InsertDigitalChannels(ch1.Channels);
            InsertDigitalChannels(ch2.Channels);
            InsertDigitalChannels(ch3.Channels);
            InsertDigitalChannels(ch4.Channels);
            InsertDigitalChannels(ch5.Channels);

            // The placeholders and the cut collector are dropped now that their values live in the
            // derived channels. The list was replaced by the sort above but still holds these same
            // objects.
            LogFile.Channels.Remove(dChannel1);
            LogFile.Channels.Remove(dChannel2);
            LogFile.Channels.Remove(dChannel3);
            LogFile.Channels.Remove(dChannel4);
            LogFile.Channels.Remove(dChannel5);
            LogFile.Channels.Remove(cutChannelBuffer);

            // Colour, group and order are assigned to every channel present at this point,
            // including the cut and digital channels. Math channels are added after this loop, so
            // they get no colour here.
            for (int x = 0; x < LogFile.Channels.Count; x++)
            {
                LogFile.Channels[x].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[x].ChannelType).R;
                LogFile.Channels[x].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[x].ChannelType).G;
                LogFile.Channels[x].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[x].ChannelType).B;
                LogFile.Channels[x].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[x].ChannelType);
                LogFile.Channels[x].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[x].ChannelType);
            }

            // Math channels are added before the final sort so they are placed by Group and Order
            // along with the rest.
            InsertMathChannels();
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();
            // Runs last because it reads the final list and may change OffSetTime, on which the
            // end time depends.
            LocateStartTime();
        }

        /// <summary>
        /// Recomputes the end time from TopChannel's last sample using the current OffSetTime. If
        /// no channel of that type exists, endTime stays equal to EndTime and nothing changes.
        /// </summary>
        private void LocateEndTime()
        {
            double endTime = LogFile.EndTime;

            DataloggerChannel end = LogFile.GetChannelByType(LogFile.TopChannel);

            if (end != null)
                endTime = end.GetTime(end.Values.Count - 1, LogFile.OffSetTime);

            if (endTime < LogFile.EndTime)
                LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Finds the start of the last run of 1s in the validated two-step channel and makes it the
        /// time offset. A 1 records its time only when no run is open, a 0 closes the run, and any
        /// other value does neither. With values 0,1,1,0,1,1, index 1 is recorded, the run closes
        /// at 3 and index 4 is recorded, so foundTime is the time of index 4.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum measureType = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            DataloggerChannel ch = LogFile.Channels.Where(x => x.ChannelType == measureType).FirstOrDefault();

            if (ch != null)
            {
                bool found = false;
                double foundTime = 0;

                for (int x = 0; x < ch.Values.Count; x++)
                {
                    if (ch.Values[x] == 1 && !found)
                    {
                        // The time is computed with the old OffSetTime, before the assignment
                        // below replaces it.
                        foundTime = ch.GetTime(x, LogFile.OffSetTime);
                        found = true;
                    }
                    else if (ch.Values[x] == 0)
                    {
                        found = false;
                    }
                }

                // With no 1 in the channel, foundTime stays 0, so the offset becomes 0 and
                // StartTime is left as it was.
                LogFile.OffSetTime = foundTime;
                if (foundTime > 0)
                    LogFile.StartTime = -1;

                // GetTime depends on the offset just changed, so the end time is located again
                // with the new value.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Adds derived channels built by LogFile. Each creation is wrapped on its own, so a
        /// failure skips just that channel and the rest are still tried.
        /// </summary>
        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null)
                return;

            List<DataloggerChannel> list = new List<DataloggerChannel>();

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

            // The input-shaft math channels are alternatives. The drive-shaft version is tried
            // only when no measured input-shaft RPM channel exists, and the speed version only
            // when neither is present. The drive-shaft channel is added before the second check,
            // so at most one derived version ends up in the list.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }
            }

            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
                LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }
            }

            // Clutch slip is created after the input-shaft step, so any input-shaft channel added
            // above is already in the list when it runs.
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

            LogFile.Channels.AddRange(list);
        }

        /// <summary>
        /// Splits the cut collector into sixteen channels, one per cut kind. All share the
        /// collector's sample rate, the Cut value type, no smoothing and a 0 to 100 range.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            DataloggerChannel ch1 = new DataloggerChannel();
            ch1.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            ch1.SampleRate = cutChannelBuffer.SampleRate;
            ch1.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch1.Smooth = 0;
            ch1.Visible = DataloggerUtils.GetVisibleChannels(ch1.ChannelType);
            ch1.Enable = DataloggerUtils.GetEnabledChannels(ch1.ChannelType);
            ch1.MinValue = 0;
            ch1.MaxValue = 100;

            DataloggerChannel ch2 = new DataloggerChannel();
            ch2.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            ch2.SampleRate = cutChannelBuffer.SampleRate;
            ch2.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch2.Smooth = 0;
            ch2.Visible = DataloggerUtils.GetVisibleChannels(ch2.ChannelType);
            ch2.Enable = DataloggerUtils.GetEnabledChannels(ch2.ChannelType);
            ch2.MinValue = 0;
            ch2.MaxValue = 100;

            DataloggerChannel ch3 = new DataloggerChannel();
            ch3.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            ch3.SampleRate = cutChannelBuffer.SampleRate;
            ch3.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch3.Smooth = 0;
            ch3.Visible = DataloggerUtils.GetVisibleChannels(ch3.ChannelType);
            ch3.Enable = DataloggerUtils.GetEnabledChannels(ch3.ChannelType);
            ch3.MinValue = 0;
            ch3.MaxValue = 100;

            DataloggerChannel ch4 = new DataloggerChannel();
            ch4.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            ch4.SampleRate = cutChannelBuffer.SampleRate;
            ch4.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch4.Smooth = 0;
            ch4.Visible = DataloggerUtils.GetVisibleChannels(ch4.ChannelType);
            ch4.Enable = DataloggerUtils.GetEnabledChannels(ch4.ChannelType);
            ch4.MinValue = 0;
            ch4.MaxValue = 100;

            DataloggerChannel ch5 = new DataloggerChannel();
            ch5.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            ch5.SampleRate = cutChannelBuffer.SampleRate;
            ch5.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch5.Smooth = 0;
            ch5.Visible = DataloggerUtils.GetVisibleChannels(ch5.ChannelType);
            ch5.Enable = DataloggerUtils.GetEnabledChannels(ch5.ChannelType);
            ch5.MinValue = 0;
            ch5.MaxValue = 100;

            DataloggerChannel ch6 = new DataloggerChannel();
            ch6.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            ch6.SampleRate = cutChannelBuffer.SampleRate;
            ch6.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch6.Smooth = 0;
            ch6.Visible = DataloggerUtils.GetVisibleChannels(ch6.ChannelType);
            ch6.Enable = DataloggerUtils.GetEnabledChannels(ch6.ChannelType);
            ch6.MinValue = 0;
            ch6.MaxValue = 100;

            DataloggerChannel ch7 = new DataloggerChannel();
            ch7.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            ch7.SampleRate = cutChannelBuffer.SampleRate;
            ch7.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch7.Smooth = 0;
            ch7.Visible = DataloggerUtils.GetVisibleChannels(ch7.ChannelType);
            ch7.Enable = DataloggerUtils.GetEnabledChannels(ch7.ChannelType);
            ch7.MinValue = 0;
            ch7.MaxValue = 100;

            DataloggerChannel ch8 = new DataloggerChannel();
            ch8.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            ch8.SampleRate = cutChannelBuffer.SampleRate;
            ch8.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch8.Smooth = 0;
            ch8.Visible = DataloggerUtils.GetVisibleChannels(ch8.ChannelType);
            ch8.Enable = DataloggerUtils.GetEnabledChannels(ch8.ChannelType);
            ch8.MinValue = 0;
            ch8.MaxValue = 100;

            DataloggerChannel ch9 = new DataloggerChannel();
            ch9.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            ch9.SampleRate = cutChannelBuffer.SampleRate;
            ch9.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch9.Smooth = 0;
            ch9.Visible = DataloggerUtils.GetVisibleChannels(ch9.ChannelType);
            ch9.Enable = DataloggerUtils.GetEnabledChannels(ch9.ChannelType);
            ch9.MinValue = 0;
            ch9.MaxValue = 100;

            DataloggerChannel ch10 = new DataloggerChannel();
            ch10.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            ch10.SampleRate = cutChannelBuffer.SampleRate;
            ch10.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch10.Smooth = 0;
            ch10.Visible = DataloggerUtils.GetVisibleChannels(ch10.ChannelType);
            ch10.Enable = DataloggerUtils.GetEnabledChannels(ch10.ChannelType);
            ch10.MinValue = 0;
            ch10.MaxValue = 100;

            DataloggerChannel ch11 = new DataloggerChannel();
            ch11.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            ch11.SampleRate = cutChannelBuffer.SampleRate;
            ch11.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch11.Smooth = 0;
            ch11.Visible = DataloggerUtils.GetVisibleChannels(ch11.ChannelType);
            ch11.Enable = DataloggerUtils.GetEnabledChannels(ch11.ChannelType);
            ch11.MinValue = 0;
            ch11.MaxValue = 100;

            DataloggerChannel ch12 = new DataloggerChannel();
            ch12.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            ch12.SampleRate = cutChannelBuffer.SampleRate;
            ch12.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch12.Smooth = 0;
            ch12.Visible = DataloggerUtils.GetVisibleChannels(ch12.ChannelType);
            ch12.Enable = DataloggerUtils.GetEnabledChannels(ch12.ChannelType);
            ch12.MinValue = 0;
            ch12.MaxValue = 100;

            DataloggerChannel ch13 = new DataloggerChannel();
            ch13.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            ch13.SampleRate = cutChannelBuffer.SampleRate;
            ch13.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch13.Smooth = 0;
            ch13.Visible = DataloggerUtils.GetVisibleChannels(ch13.ChannelType);
            ch13.Enable = DataloggerUtils.GetEnabledChannels(ch13.ChannelType);
            ch13.MinValue = 0;
            ch13.MaxValue = 100;

            DataloggerChannel ch14 = new DataloggerChannel();
            ch14.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            ch14.SampleRate = cutChannelBuffer.SampleRate;
            ch14.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch14.Smooth = 0;
            ch14.Visible = DataloggerUtils.GetVisibleChannels(ch14.ChannelType);
            ch14.Enable = DataloggerUtils.GetEnabledChannels(ch14.ChannelType);
            ch14.MinValue = 0;
            ch14.MaxValue = 100;

            DataloggerChannel ch15 = new DataloggerChannel();
            ch15.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            ch15.SampleRate = cutChannelBuffer.SampleRate;
            ch15.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch15.Smooth = 0;
            ch15.Visible = DataloggerUtils.GetVisibleChannels(ch15.ChannelType);
            ch15.Enable = DataloggerUtils.GetEnabledChannels(ch15.ChannelType);
            ch15.MinValue = 0;
            ch15.MaxValue = 100;

            DataloggerChannel ch16 = new DataloggerChannel();
            ch16.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            ch16.SampleRate = cutChannelBuffer.SampleRate;
            ch16.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch16.Smooth = 0;
            ch16.Visible = DataloggerUtils.GetVisibleChannels(ch16.ChannelType);
            ch16.Enable = DataloggerUtils.GetEnabledChannels(ch16.ChannelType);
            ch16.MinValue = 0;
            ch16.MaxValue = 100;


            // Every sample adds exactly one value to each of the sixteen channels, so they all
            // keep the collector's length and stay aligned in time.
            for (int x = 0; x < cutChannelBuffer.Values.Count; x++)
            {
                double val = cutChannelBuffer.Values[x];

                // Values outside the unsigned 16-bit range become 0, keeping Convert.ToUInt16 from
                // throwing. Fractional values in range are rounded by that conversion.
                if (val > 65535 || val < 0)
                    val = 0;

                // The high byte selects the cut kind and the low byte is its value. For 0x0250,
                // the channel whose CutTypeEnum member equals 2 receives 80 (0x50) and the other
                // fifteen receive 0. A high byte matching none of the sixteen members gives 0 to
                // all of them.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte((Convert.ToUInt16(val)));
                var cutVal = BitMisc.GetLowByte((Convert.ToUInt16(val)));

                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM) ch1.Values.Add(cutVal); else ch1.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM) ch2.Values.Add(cutVal); else ch2.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM) ch3.Values.Add(cutVal); else ch3.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM) ch4.Values.Add(cutVal); else ch4.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM) ch5.Values.Add(cutVal); else ch5.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL) ch6.Values.Add(cutVal); else ch6.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT) ch7.Values.Add(cutVal); else ch7.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT) ch8.Values.Add(cutVal); else ch8.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM) ch9.Values.Add(cutVal); else ch9.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM) ch10.Values.Add(cutVal); else ch10.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL) ch11.Values.Add(cutVal); else ch11.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL) ch12.Values.Add(cutVal); else ch12.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL) ch13.Values.Add(cutVal); else ch13.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL) ch14.Values.Add(cutVal); else ch14.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL) ch15.Values.Add(cutVal); else ch15.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL) ch16.Values.Add(cutVal); else ch16.Values.Add(0);
            }

            // A cut channel with no positive value is disabled but still added, so all sixteen are
            // always in the list.
            if (ch1.Values.Where(x => x > 0).Count() == 0)
                ch1.Enable = false;

            LogFile.Channels.Add(ch1);


            if (ch2.Values.Where(x => x > 0).Count() == 0)
                ch2.Enable = false;

            LogFile.Channels.Add(ch2);


            if (ch3.Values.Where(x => x > 0).Count() == 0)
                ch3.Enable = false;

            LogFile.Channels.Add(ch3);


            if (ch4.Values.Where(x => x > 0).Count() == 0)
                ch4.Enable = false;

            LogFile.Channels.Add(ch4);


            if (ch5.Values.Where(x => x > 0).Count() == 0)
                ch5.Enable = false;

            LogFile.Channels.Add(ch5);


            if (ch6.Values.Where(x => x > 0).Count() == 0)
                ch6.Enable = false;

            LogFile.Channels.Add(ch6);


            if (ch7.Values.Where(x => x > 0).Count() == 0)
                ch7.Enable = false;

            LogFile.Channels.Add(ch7);


            if (ch8.Values.Where(x => x > 0).Count() == 0)
                ch8.Enable = false;

            LogFile.Channels.Add(ch8);


            if (ch9.Values.Where(x => x > 0).Count() == 0)
                ch9.Enable = false;

            LogFile.Channels.Add(ch9);

            if (ch10.Values.Where(x => x > 0).Count() == 0)
                ch10.Enable = false;

            LogFile.Channels.Add(ch10);

            if (ch11.Values.Where(x => x > 0).Count() == 0)
                ch11.Enable = false;

            LogFile.Channels.Add(ch11);

            if (ch12.Values.Where(x => x > 0).Count() == 0)
                ch12.Enable = false;

            LogFile.Channels.Add(ch12);

            if (ch13.Values.Where(x => x > 0).Count() == 0)
                ch13.Enable = false;

            LogFile.Channels.Add(ch13);

            if (ch14.Values.Where(x => x > 0).Count() == 0)
                ch14.Enable = false;

            LogFile.Channels.Add(ch14);

            if (ch15.Values.Where(x => x > 0).Count() == 0)
                ch15.Enable = false;

            LogFile.Channels.Add(ch15);

            if (ch16.Values.Where(x => x > 0).Count() == 0)
                ch16.Enable = false;

            LogFile.Channels.Add(ch16);

        }

        /// <summary>
        /// Copies only the enabled channels from a decoder's list into the log; disabled ones are
        /// dropped.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> newList = list.Where(x => x.Enable == true).ToList();
            foreach (var item in newList)
                LogFile.Channels.Add(item);
        }

    }
}
