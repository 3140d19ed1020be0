/*
 * Turns a datalogger dump, held as a list of 16-bit words, into the channel list of a
 * DataloggerFile. UpdateData checks the start marker, reads a fixed header and a channel table,
 * then deals the sample words out to the channels frame by frame; a channel takes a word whenever
 * the tick count is a multiple of its sample rate. Packed carrier channels are then expanded: the
 * cut word is split into one channel per cut type, and the digital carriers and flag channels are
 * decoded by their decoder objects, after which the carriers are dropped. Colors, groups and
 * orders are then applied, math channels are rebuilt from the settings and the list is sorted.
 * Last, the start offset and end time are fixed on LogFile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using FTManager_Bll;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Keeps no state besides LogFile, which UpdateData rewrites in place, so one instance decodes
    /// into one DataloggerFile at a time. GetAdjustID can be called on a buffer before UpdateData
    /// to read its adjust id alone.
    /// </summary>
    public class Converter_173 : IConverter
    {
        /// <summary>
        /// Passed with every sample word to MeasureValueUtils.GetMeasureValue, alongside the
        /// channel type and LogFile.Adjust; it is not written to LogFile.
        /// </summary>
        private static readonly int VERSION = 173;

        /// <summary>
        /// The file being filled. UpdateData replaces its Channels and header fields, but it reads
        /// LogFile.Adjust, EndTime, OffSetTime and TopChannel as they are on entry, so their values
        /// before the call shape the result. With Adjust null, no math channels are built.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Only stores the reference; nothing is read until UpdateData.
        /// </summary>
        public Converter_173(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust id from word 2 of the header, the same slot UpdateData copies to
        /// LogFile.AdjustID, without checking the start marker. Buffers of two words or fewer give
        /// -1; a three-word buffer {marker, version, 7} returns 7.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;
        }

        /// <summary>
        /// Decodes the whole buffer into LogFile. Word layout: 0 start marker, 1 version, 2 adjust
        /// id, 3 channel count, 4 to 11 four two-word counters, 12 to 31 two words for each of the
        /// ten digital decoders, 32 and 33 the cut channel type and sample rate, then a type and
        /// rate pair for each remaining channel, then the sample words to the end. A buffer shorter
        /// than its header fails with an index exception; settings is read only when LogFile.Adjust
        /// is set.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig> settings)
        {
            // The marker is cast unchecked because 0xAAAA is above short.MaxValue and the buffer
            // holds signed words; an empty buffer throws an index exception here instead.
            if (buffer[0] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Read cursor into buffer; every read below advances it, so the order of the reads is
            // the file layout and must be kept.
            int pos = 0;
            pos++;   //io da marca do inicio do log.

            // A fresh list, so a second call on the same LogFile does not keep channels from the
            // first.
            LogFile.Channels = new List<DataloggerChannel>();
            // FileVersion comes from the DataloggerFile constant, while the version word from the
            // buffer goes to Version.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[pos]; pos++;
            LogFile.AdjustID = buffer[pos]; pos++;
            // ChannelsCount counts every channel declared in the header, including the ten digital
            // carriers and the cut channel added below; it bounds the channel-table loop.
            LogFile.ChannelsCount = buffer[pos]; pos++;
            // Each counter spans two words; the casts to ushort keep the raw bit patterns, so a
            // word read as -1 reaches MakeUInt as 65535.
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[pos], (ushort)buffer[pos + 1]); pos += 2;
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[pos], (ushort)buffer[pos + 1]); pos += 2;
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[pos], (ushort)buffer[pos + 1]); pos += 2;
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[pos], (ushort)buffer[pos + 1]); pos += 2;

            // Each decoder is built from two header words and supplies the SampleRate of its
            // carrier channel; the same objects later expand the carrier's raw samples through
            // UpdateValues.
            DataloggerDigitalChannel channel = new DataloggerDigitalChannel(buffer[pos], buffer[pos + 1]); pos += 2;
            DataloggerDigitalChannel2 channel2 = new DataloggerDigitalChannel2(buffer[pos], buffer[pos + 1]); pos += 2;
            DataloggerDigitalChannel3 channel3 = new DataloggerDigitalChannel3(buffer[pos], buffer[pos + 1]); pos += 2;
            DataloggerDigitalChannel4 channel4 = new DataloggerDigitalChannel4(buffer[pos], buffer[pos + 1]); pos += 2;
            DataloggerDigitalChannel5 channel5 = new DataloggerDigitalChannel5(buffer[pos], buffer[pos + 1]); pos += 2;
            DataloggerDigitalChannel6 channel6 = new DataloggerDigitalChannel6(buffer[pos], buffer[pos + 1]); pos += 2;
            DataloggerDigitalChannel7 channel7 = new DataloggerDigitalChannel7(buffer[pos], buffer[pos + 1]); pos += 2;
            DataloggerDigitalChannel8 channel8 = new DataloggerDigitalChannel8(buffer[pos], buffer[pos + 1]); pos += 2;
            DataloggerDigitalChannel9 channel9 = new DataloggerDigitalChannel9(buffer[pos], buffer[pos + 1]); pos += 2;
            DataloggerDigitalChannel10 channel10 = new DataloggerDigitalChannel10(buffer[pos], buffer[pos + 1]); pos += 2;

            // Carrier channels hold the raw words of one digital decoder during sampling and are
            // removed once decoded. Only ChannelType and SampleRate are set, and the rate decides
            // how many words the carrier takes per frame.
            DataloggerChannel channelFTSport = new DataloggerChannel();
            channelFTSport.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            channelFTSport.SampleRate = channel.SampleRate;
            LogFile.Channels.Add(channelFTSport);

            DataloggerChannel channelFTS = new DataloggerChannel();
            channelFTS.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            channelFTS.SampleRate = channel2.SampleRate;
            LogFile.Channels.Add(channelFTS);

            DataloggerChannel channelFT = new DataloggerChannel();
            channelFT.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            channelFT.SampleRate = channel3.SampleRate;
            LogFile.Channels.Add(channelFT);

            // Local names from here on do not follow the decoder numbers (channel15 carries
            // decoder 4, channel14 decoder 5); the pairing that matters is the ChannelType and the
            // UpdateValues calls below.
            DataloggerChannel channel15 = new DataloggerChannel();
            channel15.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            channel15.SampleRate = channel4.SampleRate;
            LogFile.Channels.Add(channel15);

            DataloggerChannel channel14 = new DataloggerChannel();
            channel14.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            channel14.SampleRate = channel5.SampleRate;
            LogFile.Channels.Add(channel14);

            DataloggerChannel channel16 = new DataloggerChannel();
            channel16.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            channel16.SampleRate = channel6.SampleRate;
            LogFile.Channels.Add(channel16);

            DataloggerChannel channel17 = new DataloggerChannel();
            channel17.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            channel17.SampleRate = channel7.SampleRate;
            LogFile.Channels.Add(channel17);

            DataloggerChannel channel18 = new DataloggerChannel();
            channel18.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            channel18.SampleRate = channel8.SampleRate;
            LogFile.Channels.Add(channel18);

            DataloggerChannel channel19 = new DataloggerChannel();
            channel19.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            channel19.SampleRate = channel9.SampleRate;
            LogFile.Channels.Add(channel19);

            DataloggerChannel channel20 = new DataloggerChannel();
            channel20.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel10Index;
            channel20.SampleRate = channel10.SampleRate;
            LogFile.Channels.Add(channel20);

            // The cut channel's type comes from word 32 through TryParseEnum and its rate from
            // word 33; unlike the table channels, its rate is not checked for zero.
            DataloggerChannel cutSecure = new DataloggerChannel();
            cutSecure.ChannelType = ((int)buffer[pos]).TryParseEnum<InSensor.MeasureTypeEnum>(cutSecure.ChannelType); pos++;
            cutSecure.SampleRate = buffer[pos]; pos++;
            LogFile.Channels.Add(cutSecure);

            // Reads one type and rate pair per channel until the list holds ChannelsCount entries.
            // With ChannelsCount 15, eleven channels already exist, so four pairs (eight words)
            // are read; with 11 or less, none are.
            while (LogFile.Channels.Count < LogFile.ChannelsCount)
            {
                DataloggerChannel analogChannel = new DataloggerChannel();

                // Any failure here, including running past the end of buffer, is written to the
                // console and rethrown, so UpdateData stops with LogFile only partly filled.
                try
                {
                    analogChannel.ChannelType = ((int)buffer[pos]).TryParseEnum<InSensor.MeasureTypeEnum>(analogChannel.ChannelType); pos++;
                    analogChannel.SampleRate = buffer[pos]; pos++;

                    // Display defaults (enable, visibility, smoothing, range, fixed scale) are
                    // looked up by channel type.
                    analogChannel.Enable = DataloggerUtils.GetEnabledChannels(analogChannel.ChannelType);
                    analogChannel.Visible = DataloggerUtils.GetVisibleChannels(analogChannel.ChannelType);
                    analogChannel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, analogChannel.ChannelType);
                    analogChannel.MinValue = MeasureValueUtils.GetMeasureMinValue(analogChannel.ChannelType, LogFile.Adjust);
                    analogChannel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(analogChannel.ChannelType, LogFile.Adjust);
                    analogChannel.FixScale = DataloggerUtils.GetFixedScaleConfig(analogChannel.ChannelType);

                    // The stored range ends as 0 to 1, whatever the two lookups above returned.
                    analogChannel.MinValue = 0;
                    analogChannel.MaxValue = 1;

                    analogChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    // The channel is added before the rate check, so when the check throws it is
                    // already in LogFile.Channels.
                    LogFile.Channels.Add(analogChannel);

                    // A zero rate aborts the conversion. Carrier and cut channels with a zero rate
                    // just receive no samples, since the modulo below gives NaN for them.
                    if (analogChannel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    throw ex;
                }
            }

            // Sorting by rate fixes the order in which channels take words within a tick, so it
            // must match how the logger wrote them. OrderBy is stable: channels with equal rates
            // keep insertion order, that is the ten carriers, then the cut channel, then the table
            // channels.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            //LER O ARQUIVO
            while (pos < buffer.Count())
            {
                // Each pass of the outer loop is a frame of 1000 ticks. A channel with rate r
                // takes a word at ticks r, 2r and so on, so it gets 1000 / r words per frame,
                // rounded down. With rates 1 and 2, tick 1 gives one word to the first channel,
                // tick 2 one word to each, and a full frame uses 1500 words.
                for (int timer = 1; timer <= 1000; timer++)
                {
                    foreach (DataloggerChannel item in LogFile.Channels)
                    {
                        // Computed in double, so a zero rate gives NaN rather than a
                        // DivideByZeroException; NaN never equals 0 and that channel is skipped.
                        // Tick 30 with rate 10 gives 0 and takes a word; with rate 7 it gives 2
                        // and does not.
                        var aux = Convert.ToDouble(timer) % Convert.ToDouble(item.SampleRate);

                        if (aux == 0)
                        {
                            // Once the buffer is exhausted, the remaining ticks of the frame add
                            // nothing. The outer loop then ends because pos has reached Count.
                            if (pos < buffer.Count())
                                item.Values.Add(MeasureValueUtils.GetMeasureValue(item.ChannelType, buffer[pos++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            // End time is taken here, from the last sample of the top channel.
            LocateEndTime();

            // Must run after sampling and before cutSecure is removed below: it reads the raw cut
            // words from cutSecure and appends the per-type cut channels to LogFile.Channels.
            InsertCutChannel(cutSecure);

            //DIGITAL CHANNEL OS 3 CIRCUITOS
            channel.UpdateValues(channelFTSport);
            // Each decoder reads the raw samples its carrier collected and fills its own Channels
            // list; these calls must follow the sampling loop, since the carriers are empty before
            // it.
            channel2.UpdateValues(channelFTS);
            channel3.UpdateValues(channelFT);
            //DIGITAL CHANNEL 4 A 10
            channel4.UpdateValues(channel15);
            channel5.UpdateValues(channel14);
            channel6.UpdateValues(channel16);
            channel7.UpdateValues(channel17);
            channel8.UpdateValues(channel18);
            channel9.UpdateValues(channel19);
            channel10.UpdateValues(channel20);

            // Only decoded channels whose Enable is true are added; the rest are dropped.
            InsertDigitalChannels(channel.Channels);
            InsertDigitalChannels(channel2.Channels);
            InsertDigitalChannels(channel3.Channels);
            InsertDigitalChannels(channel4.Channels);
            InsertDigitalChannels(channel5.Channels);
            InsertDigitalChannels(channel6.Channels);
            InsertDigitalChannels(channel7.Channels);
            InsertDigitalChannels(channel8.Channels);
            InsertDigitalChannels(channel9.Channels);
            InsertDigitalChannels(channel10.Channels);

            // Carriers and the raw cut channel leave the list once their content is in the decoded
            // and cut channels, so they get no color, group or order and are not part of the final
            // sort.
            LogFile.Channels.Remove(channelFTSport);
            LogFile.Channels.Remove(channelFTS);
            LogFile.Channels.Remove(channelFT);
            LogFile.Channels.Remove(channel15);
            LogFile.Channels.Remove(channel14);
            LogFile.Channels.Remove(channel16);
            LogFile.Channels.Remove(channel17);
            LogFile.Channels.Remove(channel18);
            LogFile.Channels.Remove(channel19);
            LogFile.Channels.Remove(channel20);
            LogFile.Channels.Remove(cutSecure);

            //CARREGA SPARK FLAGS
            var extIgn_Flags = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            // Only the first channel of this type is decoded, by a decoder built from its rate;
            // its enabled outputs are added and the carrier is removed. A second channel of the
            // same type would stay as it is.
            if (extIgn_Flags != null)
            {
                DataloggerDigitalVeldeNixFlags c = new DataloggerDigitalVeldeNixFlags(extIgn_Flags.SampleRate);
                c.UpdateValues(extIgn_Flags);
                InsertDigitalChannels(c.Channels);

                LogFile.Channels.Remove(extIgn_Flags);
            }

            //CARREGA SPARK FLAGS B
            var extIgnB_Flags = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();
            // Same handling for the second flags type, using the same decoder class.
            if (extIgnB_Flags != null)
            {
                DataloggerDigitalVeldeNixFlags c = new DataloggerDigitalVeldeNixFlags(extIgnB_Flags.SampleRate);
                c.UpdateValues(extIgnB_Flags);
                InsertDigitalChannels(c.Channels);

                LogFile.Channels.Remove(extIgnB_Flags);
            }

            //CARREGA ADVANCED DIAGNOSTICS
            var advanceddiagflag = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            // Advanced diagnostics words are decoded the same way, by their own decoder class.
            if (advanceddiagflag != null)
            {
                DataloggerDigitalAdvancedDiag c = new DataloggerDigitalAdvancedDiag(advanceddiagflag.SampleRate);
                c.UpdateValues(advanceddiagflag);
                InsertDigitalChannels(c.Channels);

                LogFile.Channels.Remove(advanceddiagflag);
            }

            // Color, group and order are looked up by type for every channel now in the list,
            // including cut and decoded channels. Math channels are added after this loop, so they
            // keep whatever their Create_ methods give them.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            // Runs after the expansion and removals above, so the list it works on already holds
            // the final decoded channels.
            InsertMathChannels(settings);

            // Group then Order decide display order; OrderBy is stable, so channels with equal
            // keys keep their current order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last because it searches the final list and may move OffSetTime, after which it
            // recomputes the end time.
            LocateStartTime();
        }

        /// <summary>
        /// Lowers LogFile.EndTime to the time of the last sample of the top channel, and never
        /// raises it. If no channel of LogFile.TopChannel's type exists, EndTime is left as it was.
        /// </summary>
        private void LocateEndTime()
        {
            // Starts from the current EndTime, so with no top channel the comparison below sees
            // equal values and writes nothing.
            var endT = LogFile.EndTime;
            var ch = LogFile.GetChannelByType(LogFile.TopChannel);
            // The index comes from the value count of the top channel, which is then turned into
            // a time on that channel.
            if (ch != null)
                endT = ch.GetTime(ch.Values.Count - 1, LogFile.OffSetTime);

            //OBTEM O DELTA DE TEMPO DA TOP CHANNEL
            if (endT < LogFile.EndTime)
                LogFile.EndTime = endT;
        }

        /// <summary>
        /// Moves the time origin to the last rising edge of the two-step validated channel. A 1
        /// seen while the flag is off records that sample's time and sets the flag, a 0 clears it,
        /// and other values change nothing. For values 0,1,1,0,1 the edges are at indices 1 and 4,
        /// and the time of index 4 wins. Without that channel, nothing changes.
        /// </summary>
        private void LocateStartTime()
        {
            const InSensor.MeasureTypeEnum twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            DataloggerChannel ch = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();
            if (ch != null)
            {
                // True from a recorded rising edge until the next 0, so a run of 1s records only
                // its first sample.
                bool twoStep_ON = false;
                double max_PPR1 = 0;

                for (int i = 0; i < ch.Values.Count; i++)
                {
                    if (ch.Values[i] == 1 && !twoStep_ON)
                    {
                        // GetTime uses the offset in effect before this method, since OffSetTime
                        // is replaced only after the scan.
                        max_PPR1 = ch.GetTime(i, LogFile.OffSetTime);
                        twoStep_ON = true;
                    }
                    else if (ch.Values[i] == 0)
                    {
                        twoStep_ON = false;
                    }
                }

                // With no rising edge this sets OffSetTime to 0, even if it held another value
                // before.
                LogFile.OffSetTime = max_PPR1;

                // StartTime becomes -1 only when an edge gave a positive time.
                if (max_PPR1 > 0)
                    LogFile.StartTime = -1;

                // The end time is recomputed under the new offset; because LocateEndTime only
                // lowers EndTime, this can only shorten the log.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Rebuilds the math channels named in settings. Each is looked up by ChannelID and created
        /// by its LogFile factory; a factory that throws is ignored, so one failed math channel
        /// stops neither the others nor the conversion.
        /// </summary>
        private void InsertMathChannels(List<FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig> settings)
        {
            // Without an adjust the method returns before the removal below, so math-type channels
            // read from the log stay in the list and settings is not read.
            if (LogFile.Adjust == null)
                return;

            // Math-type channels already present are removed first, so those read from the log do
            // not sit beside the rebuilt ones.
            LogFile.Channels.RemoveAll(x => DataloggerFile.MATH_CHANNELS.Contains(x.ChannelType));

            //POE AS CONFIGURACOES DE CADA CANAL
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
                }
                catch //DO NOTHING
                { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.DiffSpeed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
                }
                catch //DO NOTHING
                { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch //DO NOTHING
                { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftBySpeed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch //DO NOTHING
                { }
            }

            // Either of the two clutch-slip ids yields a single clutch slip channel, not one per
            // id.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Flywheel_Clutch_Slip_Math) != null ||
                settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Clutch_Slip_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
                }
                catch //DO NOTHING
                { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.EGT_Average_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
                }
                catch //DO NOTHING
                { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlowTotal_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
                }
                catch //DO NOTHING
                { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelDiffPress_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel());
                }
                catch //DO NOTHING
                { }
            }
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Inputshaft_Compensed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel());
                }
                catch //DO NOTHING
                { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Distance_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_Distance_MathChannel());
                }
                catch //DO NOTHING
                { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Boost_FuelFlow_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_BoostFuelFlow_MathChannel());
                }
                catch //DO NOTHING
                { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlow_RPM_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_FuelFlowRPM_MathChannel());
                }
                catch //DO NOTHING
                { }
            }
        }

        /// <summary>
        /// Splits the raw cut channel into 18 cut channels, one per cut type. Each sample word
        /// holds a cut type in its high byte and a value in its low byte; each sample adds the
        /// value to the channel of that type and 0 to all others. All 18 channels therefore have as
        /// many values as the raw channel and share its rate. Channels that never see a value above
        /// 0 are disabled but still added.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // All cut channels share this setup: the raw channel's rate, the Cut value type, no
            // smoothing, a 0 to 100 range, and visibility and enable looked up by type.
            DataloggerChannel channelCUT_SECURE_MODE_RPM = new DataloggerChannel();
            channelCUT_SECURE_MODE_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            channelCUT_SECURE_MODE_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_SECURE_MODE_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_SECURE_MODE_RPM.Smooth = 0;
            channelCUT_SECURE_MODE_RPM.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_SECURE_MODE_RPM.ChannelType);
            channelCUT_SECURE_MODE_RPM.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_SECURE_MODE_RPM.ChannelType);
            channelCUT_SECURE_MODE_RPM.MinValue = 0;
            channelCUT_SECURE_MODE_RPM.MaxValue = 100;

            DataloggerChannel channelCUT_HARD_CUT_RPM = new DataloggerChannel();
            channelCUT_HARD_CUT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            channelCUT_HARD_CUT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_HARD_CUT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_HARD_CUT_RPM.Smooth = 0;
            channelCUT_HARD_CUT_RPM.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_HARD_CUT_RPM.ChannelType);
            channelCUT_HARD_CUT_RPM.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_HARD_CUT_RPM.ChannelType);
            channelCUT_HARD_CUT_RPM.MinValue = 0;
            channelCUT_HARD_CUT_RPM.MaxValue = 100;

            DataloggerChannel channelCUT_BURNOUT_CUT_RPM = new DataloggerChannel();
            channelCUT_BURNOUT_CUT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            channelCUT_BURNOUT_CUT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_BURNOUT_CUT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_BURNOUT_CUT_RPM.Smooth = 0;
            channelCUT_BURNOUT_CUT_RPM.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_BURNOUT_CUT_RPM.ChannelType);
            channelCUT_BURNOUT_CUT_RPM.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_BURNOUT_CUT_RPM.ChannelType);
            channelCUT_BURNOUT_CUT_RPM.MinValue = 0;
            channelCUT_BURNOUT_CUT_RPM.MaxValue = 100;

            DataloggerChannel channelCUT_BURNOUT_LIMIT_RPM = new DataloggerChannel();
            channelCUT_BURNOUT_LIMIT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            channelCUT_BURNOUT_LIMIT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_BURNOUT_LIMIT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_BURNOUT_LIMIT_RPM.Smooth = 0;
            channelCUT_BURNOUT_LIMIT_RPM.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_BURNOUT_LIMIT_RPM.ChannelType);
            channelCUT_BURNOUT_LIMIT_RPM.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_BURNOUT_LIMIT_RPM.ChannelType);
            channelCUT_BURNOUT_LIMIT_RPM.MinValue = 0;
            channelCUT_BURNOUT_LIMIT_RPM.MaxValue = 100;

            DataloggerChannel channelCUT_TWOSTEP_CUT_RPM = new DataloggerChannel();
            channelCUT_TWOSTEP_CUT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            channelCUT_TWOSTEP_CUT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_TWOSTEP_CUT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_TWOSTEP_CUT_RPM.Smooth = 0;
            channelCUT_TWOSTEP_CUT_RPM.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_TWOSTEP_CUT_RPM.ChannelType);
            channelCUT_TWOSTEP_CUT_RPM.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_TWOSTEP_CUT_RPM.ChannelType);
            channelCUT_TWOSTEP_CUT_RPM.MinValue = 0;
            channelCUT_TWOSTEP_CUT_RPM.MaxValue = 100;

            DataloggerChannel channelCUT_REVLIMITER_CTRL = new DataloggerChannel();
            channelCUT_REVLIMITER_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            channelCUT_REVLIMITER_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_REVLIMITER_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_REVLIMITER_CTRL.Smooth = 0;
            channelCUT_REVLIMITER_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_REVLIMITER_CTRL.ChannelType);
            channelCUT_REVLIMITER_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_REVLIMITER_CTRL.ChannelType);
            channelCUT_REVLIMITER_CTRL.MinValue = 0;
            channelCUT_REVLIMITER_CTRL.MaxValue = 100;

            DataloggerChannel channelCUT_EXTERN_LIMIT = new DataloggerChannel();
            channelCUT_EXTERN_LIMIT.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            channelCUT_EXTERN_LIMIT.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_EXTERN_LIMIT.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_EXTERN_LIMIT.Smooth = 0;
            channelCUT_EXTERN_LIMIT.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_EXTERN_LIMIT.ChannelType);
            channelCUT_EXTERN_LIMIT.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_EXTERN_LIMIT.ChannelType);
            channelCUT_EXTERN_LIMIT.MinValue = 0;
            channelCUT_EXTERN_LIMIT.MaxValue = 100;

            DataloggerChannel channelCUT_DRVSHFTLIMITER_Index = new DataloggerChannel();
            channelCUT_DRVSHFTLIMITER_Index.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            channelCUT_DRVSHFTLIMITER_Index.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_DRVSHFTLIMITER_Index.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_DRVSHFTLIMITER_Index.Smooth = 0;
            channelCUT_DRVSHFTLIMITER_Index.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_DRVSHFTLIMITER_Index.ChannelType);
            channelCUT_DRVSHFTLIMITER_Index.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_DRVSHFTLIMITER_Index.ChannelType);
            channelCUT_DRVSHFTLIMITER_Index.MinValue = 0;
            channelCUT_DRVSHFTLIMITER_Index.MaxValue = 100;

            DataloggerChannel channelCUT_THREESTEP_CUT_RPM = new DataloggerChannel();
            channelCUT_THREESTEP_CUT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            channelCUT_THREESTEP_CUT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_THREESTEP_CUT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_THREESTEP_CUT_RPM.Smooth = 0;
            channelCUT_THREESTEP_CUT_RPM.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_THREESTEP_CUT_RPM.ChannelType);
            channelCUT_THREESTEP_CUT_RPM.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_THREESTEP_CUT_RPM.ChannelType);
            channelCUT_THREESTEP_CUT_RPM.MinValue = 0;
            channelCUT_THREESTEP_CUT_RPM.MaxValue = 100;

            DataloggerChannel channelCUT_MSDCUTSECURE_RPM = new DataloggerChannel();
            channelCUT_MSDCUTSECURE_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            channelCUT_MSDCUTSECURE_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_MSDCUTSECURE_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_MSDCUTSECURE_RPM.Smooth = 0;
            channelCUT_MSDCUTSECURE_RPM.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_MSDCUTSECURE_RPM.ChannelType);
            channelCUT_MSDCUTSECURE_RPM.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_MSDCUTSECURE_RPM.ChannelType);
            channelCUT_MSDCUTSECURE_RPM.MinValue = 0;
            channelCUT_MSDCUTSECURE_RPM.MaxValue = 100;

            DataloggerChannel channelCUT_WHEELIE_CTRL = new DataloggerChannel();
            channelCUT_WHEELIE_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            channelCUT_WHEELIE_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_WHEELIE_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_WHEELIE_CTRL.Smooth = 0;
            channelCUT_WHEELIE_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_WHEELIE_CTRL.ChannelType);
            channelCUT_WHEELIE_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_WHEELIE_CTRL.ChannelType);
            channelCUT_WHEELIE_CTRL.MinValue = 0;
            channelCUT_WHEELIE_CTRL.MaxValue = 100;

            DataloggerChannel channelCUT_DAVIS_CTRL = new DataloggerChannel();
            channelCUT_DAVIS_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            channelCUT_DAVIS_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_DAVIS_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_DAVIS_CTRL.Smooth = 0;
            channelCUT_DAVIS_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_DAVIS_CTRL.ChannelType);
            channelCUT_DAVIS_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_DAVIS_CTRL.ChannelType);
            channelCUT_DAVIS_CTRL.MinValue = 0;
            channelCUT_DAVIS_CTRL.MaxValue = 100;

            DataloggerChannel channelCUT_GEARCHANGEOUT_CTRL = new DataloggerChannel();
            channelCUT_GEARCHANGEOUT_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            channelCUT_GEARCHANGEOUT_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_GEARCHANGEOUT_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_GEARCHANGEOUT_CTRL.Smooth = 0;
            channelCUT_GEARCHANGEOUT_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_GEARCHANGEOUT_CTRL.ChannelType);
            channelCUT_GEARCHANGEOUT_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_GEARCHANGEOUT_CTRL.ChannelType);
            channelCUT_GEARCHANGEOUT_CTRL.MinValue = 0;
            channelCUT_GEARCHANGEOUT_CTRL.MaxValue = 100;

            DataloggerChannel channelCUT_GEARCHANGE_CTRL = new DataloggerChannel();
            channelCUT_GEARCHANGE_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            channelCUT_GEARCHANGE_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_GEARCHANGE_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_GEARCHANGE_CTRL.Smooth = 0;
            channelCUT_GEARCHANGE_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_GEARCHANGE_CTRL.ChannelType);
            channelCUT_GEARCHANGE_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_GEARCHANGE_CTRL.ChannelType);
            channelCUT_GEARCHANGE_CTRL.MinValue = 0;
            channelCUT_GEARCHANGE_CTRL.MaxValue = 100;

            DataloggerChannel channelCUT_PITLIMIT_CTRL = new DataloggerChannel();
            channelCUT_PITLIMIT_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            channelCUT_PITLIMIT_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_PITLIMIT_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_PITLIMIT_CTRL.Smooth = 0;
            channelCUT_PITLIMIT_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_PITLIMIT_CTRL.ChannelType);
            channelCUT_PITLIMIT_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_PITLIMIT_CTRL.ChannelType);
            channelCUT_PITLIMIT_CTRL.MinValue = 0;
            channelCUT_PITLIMIT_CTRL.MaxValue = 100;

            DataloggerChannel channelCUT_TRACTION_CTRL = new DataloggerChannel();
            channelCUT_TRACTION_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            channelCUT_TRACTION_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_TRACTION_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_TRACTION_CTRL.Smooth = 0;
            channelCUT_TRACTION_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_TRACTION_CTRL.ChannelType);
            channelCUT_TRACTION_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_TRACTION_CTRL.ChannelType);
            channelCUT_TRACTION_CTRL.MinValue = 0;
            channelCUT_TRACTION_CTRL.MaxValue = 100;

            DataloggerChannel channelCUT_ALS_CTRL = new DataloggerChannel();
            channelCUT_ALS_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            channelCUT_ALS_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_ALS_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_ALS_CTRL.Smooth = 0;
            channelCUT_ALS_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_ALS_CTRL.ChannelType);
            channelCUT_ALS_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_ALS_CTRL.ChannelType);
            channelCUT_ALS_CTRL.MinValue = 0;
            channelCUT_ALS_CTRL.MaxValue = 100;

            DataloggerChannel channelCUT_GEARCHGMNGR_CTRL = new DataloggerChannel();
            channelCUT_GEARCHGMNGR_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            channelCUT_GEARCHGMNGR_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_GEARCHGMNGR_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_GEARCHGMNGR_CTRL.Smooth = 0;
            channelCUT_GEARCHGMNGR_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_GEARCHGMNGR_CTRL.ChannelType);
            channelCUT_GEARCHGMNGR_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_GEARCHGMNGR_CTRL.ChannelType);
            channelCUT_GEARCHGMNGR_CTRL.MinValue = 0;
            channelCUT_GEARCHGMNGR_CTRL.MaxValue = 100;

            // One pass per raw cut sample, in order, so index i of every cut channel matches index
            // i of the raw channel in time.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double value = cutChannelBuffer.Values[i];
                // Values outside 0 to 65535 are treated as 0, so Convert.ToUInt16 below cannot
                // overflow; such a sample adds 0 to every cut channel.
                if (value > ushort.MaxValue || value < 0)
                    value = 0;

                // Convert.ToUInt16 rounds the double to the nearest integer, ties to even. For a
                // sample of 0x0305 the cut type is the enum member with value 3 and the value is
                // 5; a high byte matching none of the listed members adds 0 everywhere.
                var cut = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(value));
                var val = BitMisc.GetLowByte(Convert.ToUInt16(value));

                if (cut == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    channelCUT_SECURE_MODE_RPM.Values.Add(val);
                else
                    channelCUT_SECURE_MODE_RPM.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    channelCUT_HARD_CUT_RPM.Values.Add(val);
                else
                    channelCUT_HARD_CUT_RPM.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    channelCUT_BURNOUT_CUT_RPM.Values.Add(val);
                else
                    channelCUT_BURNOUT_CUT_RPM.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    channelCUT_BURNOUT_LIMIT_RPM.Values.Add(val);
                else
                    channelCUT_BURNOUT_LIMIT_RPM.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    channelCUT_TWOSTEP_CUT_RPM.Values.Add(val);
                else
                    channelCUT_TWOSTEP_CUT_RPM.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    channelCUT_REVLIMITER_CTRL.Values.Add(val);
                else
                    channelCUT_REVLIMITER_CTRL.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    channelCUT_EXTERN_LIMIT.Values.Add(val);
                else
                    channelCUT_EXTERN_LIMIT.Values.Add(0);

                // The drive-shaft limiter channel is fed by CutTypeEnum.CUT_DRIVESHAFT_LIMIT,
                // whose name differs from that of its channel type.
                if (cut == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    channelCUT_DRVSHFTLIMITER_Index.Values.Add(val);
                else
                    channelCUT_DRVSHFTLIMITER_Index.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    channelCUT_THREESTEP_CUT_RPM.Values.Add(val);
                else
                    channelCUT_THREESTEP_CUT_RPM.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    channelCUT_MSDCUTSECURE_RPM.Values.Add(val);
                else
                    channelCUT_MSDCUTSECURE_RPM.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    channelCUT_WHEELIE_CTRL.Values.Add(val);
                else
                    channelCUT_WHEELIE_CTRL.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    channelCUT_DAVIS_CTRL.Values.Add(val);
                else
                    channelCUT_DAVIS_CTRL.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    channelCUT_GEARCHANGEOUT_CTRL.Values.Add(val);
                else
                    channelCUT_GEARCHANGEOUT_CTRL.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    channelCUT_GEARCHANGE_CTRL.Values.Add(val);
                else
                    channelCUT_GEARCHANGE_CTRL.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    channelCUT_PITLIMIT_CTRL.Values.Add(val);
                else
                    channelCUT_PITLIMIT_CTRL.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    channelCUT_TRACTION_CTRL.Values.Add(val);
                else
                    channelCUT_TRACTION_CTRL.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL)
                    channelCUT_ALS_CTRL.Values.Add(val);
                else
                    channelCUT_ALS_CTRL.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    channelCUT_GEARCHGMNGR_CTRL.Values.Add(val);
                else
                    channelCUT_GEARCHGMNGR_CTRL.Values.Add(0);
            }

            // A channel disabled here stays in the list; only its Enable flag changes. Enable is
            // only ever turned off here, so a type that GetEnabledChannels disables stays disabled
            // even when it has data.
            if (channelCUT_SECURE_MODE_RPM.Values.Where(x => x > 0).Count() == 0)
                channelCUT_SECURE_MODE_RPM.Enable = false;

            LogFile.Channels.Add(channelCUT_SECURE_MODE_RPM);

            if (channelCUT_HARD_CUT_RPM.Values.Where(x => x > 0).Count() == 0)
                channelCUT_HARD_CUT_RPM.Enable = false;

            LogFile.Channels.Add(channelCUT_HARD_CUT_RPM);

            if (channelCUT_BURNOUT_CUT_RPM.Values.Where(x => x > 0).Count() == 0)
                channelCUT_BURNOUT_CUT_RPM.Enable = false;

            LogFile.Channels.Add(channelCUT_BURNOUT_CUT_RPM);

            if (channelCUT_BURNOUT_LIMIT_RPM.Values.Where(x => x > 0).Count() == 0)
                channelCUT_BURNOUT_LIMIT_RPM.Enable = false;

            LogFile.Channels.Add(channelCUT_BURNOUT_LIMIT_RPM);

            if (channelCUT_TWOSTEP_CUT_RPM.Values.Where(x => x > 0).Count() == 0)
                channelCUT_TWOSTEP_CUT_RPM.Enable = false;

            LogFile.Channels.Add(channelCUT_TWOSTEP_CUT_RPM);

            if (channelCUT_REVLIMITER_CTRL.Values.Where(x => x > 0).Count() == 0)
                channelCUT_REVLIMITER_CTRL.Enable = false;

            LogFile.Channels.Add(channelCUT_REVLIMITER_CTRL);

            if (channelCUT_EXTERN_LIMIT.Values.Where(x => x > 0).Count() == 0)
                channelCUT_EXTERN_LIMIT.Enable = false;

            LogFile.Channels.Add(channelCUT_EXTERN_LIMIT);

            if (channelCUT_DRVSHFTLIMITER_Index.Values.Where(x => x > 0).Count() == 0)
                channelCUT_DRVSHFTLIMITER_Index.Enable = false;

            LogFile.Channels.Add(channelCUT_DRVSHFTLIMITER_Index);

            if (channelCUT_THREESTEP_CUT_RPM.Values.Where(x => x > 0).Count() == 0)
                channelCUT_THREESTEP_CUT_RPM.Enable = false;

            LogFile.Channels.Add(channelCUT_THREESTEP_CUT_RPM);

            if (channelCUT_MSDCUTSECURE_RPM.Values.Where(x => x > 0).Count() == 0)
                channelCUT_MSDCUTSECURE_RPM.Enable = false;

            LogFile.Channels.Add(channelCUT_MSDCUTSECURE_RPM);

            if (channelCUT_WHEELIE_CTRL.Values.Where(x => x > 0).Count() == 0)
                channelCUT_WHEELIE_CTRL.Enable = false;

            LogFile.Channels.Add(channelCUT_WHEELIE_CTRL);

            if (channelCUT_DAVIS_CTRL.Values.Where(x => x > 0).Count() == 0)
                channelCUT_DAVIS_CTRL.Enable = false;

            LogFile.Channels.Add(channelCUT_DAVIS_CTRL);

            if (channelCUT_GEARCHANGEOUT_CTRL.Values.Where(x => x > 0).Count() == 0)
                channelCUT_GEARCHANGEOUT_CTRL.Enable = false;

            LogFile.Channels.Add(channelCUT_GEARCHANGEOUT_CTRL);

            if (channelCUT_GEARCHANGE_CTRL.Values.Where(x => x > 0).Count() == 0)
                channelCUT_GEARCHANGE_CTRL.Enable = false;

            LogFile.Channels.Add(channelCUT_GEARCHANGE_CTRL);

            if (channelCUT_PITLIMIT_CTRL.Values.Where(x => x > 0).Count() == 0)
                channelCUT_PITLIMIT_CTRL.Enable = false;

            LogFile.Channels.Add(channelCUT_PITLIMIT_CTRL);

            if (channelCUT_TRACTION_CTRL.Values.Where(x => x > 0).Count() == 0)
                channelCUT_TRACTION_CTRL.Enable = false;

            LogFile.Channels.Add(channelCUT_TRACTION_CTRL);

            if (channelCUT_ALS_CTRL.Values.Where(x => x > 0).Count() == 0)
                channelCUT_ALS_CTRL.Enable = false;

            LogFile.Channels.Add(channelCUT_ALS_CTRL);

            if (channelCUT_GEARCHGMNGR_CTRL.Values.Where(x => x > 0).Count() == 0)
                channelCUT_GEARCHGMNGR_CTRL.Enable = false;

            LogFile.Channels.Add(channelCUT_GEARCHGMNGR_CTRL);
        }

        /// <summary>
        /// Adds the enabled entries of a decoder's list to LogFile.Channels in list order and drops
        /// the disabled ones, unlike cut channels, which are added either way.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            var digital = list.Where(x => x.Enable).ToList();
            foreach (var item in digital)
                LogFile.Channels.Add(item);
        }
    }
}
