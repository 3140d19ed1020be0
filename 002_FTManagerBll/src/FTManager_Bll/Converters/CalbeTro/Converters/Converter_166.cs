/*
 * Decodes a version-166 datalogger dump, given as a list of 16-bit words, into the channels of a
 * DataloggerFile. UpdateData checks the start marker and reads a fixed header and a table of
 * channel descriptors. It then deals the remaining words out to channels according to each
 * channel's sample rate. Packed channels are expanded next: the cut source word becomes eighteen
 * cut channels, and the nine bit-field carriers plus any flag or advanced-diagnostic channels
 * become digital channels, after which the packed carriers are removed. Colors, groups, order and
 * math channels are added last, the list is sorted for display, and start and end times are set
 * from reference channels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Fills the DataloggerFile it was given in place. UpdateData replaces LogFile.Channels and the
    /// header fields each time it runs, so one instance decodes one buffer at a time.
    /// </summary>
    public class Converter_166 : IConverter
    {
        /// <summary>
        /// Format version passed to MeasureValueUtils.GetMeasureValue for every sample. It is fixed
        /// for this converter and is separate from LogFile.Version, which is read from the buffer.
        /// </summary>
        private static readonly int VERSION = 166;

        public DataloggerFile LogFile { get; set; }
        /// <summary>
        /// The file object is kept and changed by UpdateData rather than built there, so the caller
        /// sees the decoded result through the same reference.
        /// </summary>
        public Converter_166(DataloggerFile logFile)
        {
            LogFile = logFile;
        }
        /// <summary>
        /// Reads the adjust ID without full decoding. Word 2 is the slot UpdateData stores in
        /// LogFile.AdjustID, after the start marker at 0 and the version at 1. The start marker is
        /// not checked here, and a buffer of fewer than three words returns -1.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
           if (buffer.Count > 2) return buffer[2];
           return -1;
        }

        /// <summary>
        /// Decodes the whole buffer into LogFile. Header layout by word index: 0 marker, 1 version,
        /// 2 adjust ID, 3 total channel count, 4–11 four 32-bit counters of two words each, 12–29
        /// nine digital descriptors of two words each, and 30–31 type and rate of the cut source.
        /// After that come two words per further channel until ChannelsCount is reached, then
        /// sample data. A buffer shorter than its header throws from the list indexer.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // i is the single read cursor shared by the header, descriptor and sample stages.
            // Every read advances it, so the order of the statements below is the file layout.
            var i = 0;
            
            // The buffer holds signed shorts, so the unchecked cast turns 0xAAAA into the same
            // negative value for the comparison. Any other first word aborts decoding before
            // LogFile is changed.
            if (buffer[i++] != unchecked ((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Starting from a new list drops channels left over from any earlier decode into the
            // same LogFile.
            LogFile.Channels = new List<DataloggerChannel>();
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[i++];
            LogFile.AdjustID = buffer[i++];
            // ChannelsCount also counts the nine digital carriers and the cut source, which is why
            // the descriptor loop below starts at ten.
            LogFile.ChannelsCount = buffer[i++];
            // C# evaluates arguments left to right, so the first word of each pair is always
            // passed as MakeUInt's first argument. Swapping the two reads would change the counter
            // value.
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[i++],(ushort)buffer[i++]);        
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            
            // Each digital descriptor uses two words. These helper objects are kept until after
            // the sample stage, because their UpdateValues later splits the sampled words into bit
            // channels.
            var dc = new DataloggerDigitalChannel(buffer[i++], buffer[i++]);
            var dc2 = new DataloggerDigitalChannel2(buffer[i++], buffer[i++]);
            var dc3 = new DataloggerDigitalChannel3(buffer[i++], buffer[i++]);
            var dc4 = new DataloggerDigitalChannel4(buffer[i++], buffer[i++]);
            var dc5 = new DataloggerDigitalChannel5(buffer[i++], buffer[i++]);
            var dc6 = new DataloggerDigitalChannel6(buffer[i++], buffer[i++]);
            var dc7 = new DataloggerDigitalChannel7(buffer[i++], buffer[i++]);
            var dc8 = new DataloggerDigitalChannel8(buffer[i++], buffer[i++]);
            var dc9 = new DataloggerDigitalChannel9(buffer[i++], buffer[i++]);

            // A plain carrier channel is created for each descriptor so the sample stage can fill
            // it like any other channel. Only its type and the descriptor's sample rate are set
            // here.
            var digital = new DataloggerChannel();
            digital.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digital.SampleRate = dc.SampleRate;
            LogFile.Channels.Add(digital);
            
            var digital2 = new DataloggerChannel();
            digital2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digital2.SampleRate = dc2.SampleRate;
            LogFile.Channels.Add(digital2);

            var digital3 = new DataloggerChannel();
            digital3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digital3.SampleRate = dc3.SampleRate;
            LogFile.Channels.Add(digital3);

            var digital4 = new DataloggerChannel();
            digital4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            digital4.SampleRate = dc4.SampleRate;
            LogFile.Channels.Add(digital4);

            var digital5 = new DataloggerChannel();
            digital5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            digital5.SampleRate = dc5.SampleRate;
            LogFile.Channels.Add(digital5);

            var digital6 = new DataloggerChannel();
            digital6.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            digital6.SampleRate = dc6.SampleRate;
            LogFile.Channels.Add(digital6);

            var digital7 = new DataloggerChannel();
            digital7.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            digital7.SampleRate = dc7.SampleRate;
            LogFile.Channels.Add(digital7);

            var digital8 = new DataloggerChannel();
            digital8.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            digital8.SampleRate = dc8.SampleRate;
            LogFile.Channels.Add(digital8);

            var digital9 = new DataloggerChannel();
            digital9.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            digital9.SampleRate = dc9.SampleRate;
            LogFile.Channels.Add(digital9);

            // The tenth descriptor is the cut source. It gets only a type and a rate because it is
            // removed once InsertCutChannel has expanded its words.
            var channel = new DataloggerChannel();
            channel.ChannelType = ((int)buffer[i++]).TryParseEnum(channel.ChannelType);
            channel.SampleRate = buffer[i++];
            LogFile.Channels.Add(channel);
            
            
            // Starts at the current count of ten so the channels already read are not read again.
            // If ChannelsCount is ten or less, no further descriptors are read.
            for (int c = LogFile.Channels.Count; c < LogFile.ChannelsCount;c++)
            {    
                var channelRead = new DataloggerChannel();
                try
                {
                    // Each further descriptor is a type word followed by a rate word.
                    channelRead.ChannelType = ((int)buffer[i++]).TryParseEnum(channelRead.ChannelType);
                    channelRead.SampleRate = buffer[i++];                                
                    // Display settings and scale come from per-type lookups in DataloggerUtils and
                    // MeasureValueUtils. The measure range lookups use LogFile.Adjust.
                    channelRead.Enable = DataloggerUtils.GetEnabledChannels(channelRead.ChannelType);
                    channelRead.Visible = DataloggerUtils.GetVisibleChannels(channelRead.ChannelType);
                    channelRead.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog,channelRead.ChannelType);
                    channelRead.MinValue = MeasureValueUtils.GetMeasureMinValue(channelRead.ChannelType,LogFile.Adjust);
                    channelRead.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channelRead.ChannelType, LogFile.Adjust);
                    channelRead.FixScale = DataloggerUtils.GetFixedScaleConfig(channelRead.ChannelType);
                    channelRead.MinValue = 0;
                    channelRead.MaxValue = 1;
                    // Every channel from the descriptor loop is marked Analog, while the channels
                    // built later by InsertCutChannel are marked Cut.
                    channelRead.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;
                    LogFile.Channels.Add(channelRead);
                    // A zero rate is rejected because the rate is the divisor in the sample stage:
                    // for doubles, s % 0 is NaN, so such a channel would never match a tick. The
                    // channel has already been added, but the exception aborts the whole decode.
                    if (channelRead.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // The failure is written to the console and then passed on to the caller.
                    Console.WriteLine(ex);
                    throw ex;
                }
            }

            // The sample stage reads channels in list order within each tick, so they must be
            // sorted by rate first for each word to reach the right channel. OrderBy is stable, so
            // channels with equal rates keep their descriptor order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();
            
            // Samples are interleaved in blocks of 1000 ticks: at tick s, every channel whose rate
            // divides s takes the next word. Example with rates 1, 2 and 5: tick 1 reads one word
            // for rate 1, tick 2 reads for rates 1 and 2, and tick 10 reads for all three. A full
            // block holds 1000 + 500 + 200 = 1700 words. A channel with a rate above 1000 never
            // matches a tick.
            while (i < buffer.Count)
            {
                for (var s = 1; s <= 1000; s++)
                {
                    foreach (var c in LogFile.Channels)
                    {
                        // Both operands become doubles, so the test is exact for integer rates,
                        // and a rate of 1 matches every tick.
                        var mod = Convert.ToDouble(s) % (Convert.ToDouble(c.SampleRate));
                        
                        if (mod == 0)
                        {
                            // The buffer can run out inside a block. After that the remaining
                            // ticks are still walked but no more words are read, so the last block
                            // may be filled for only some of the channels.
                            if (i < buffer.Count)
                                c.Values.Add(MeasureValueUtils.GetMeasureValue(c.ChannelType, buffer[i++], LogFile.Adjust, VERSION));
                        }
                    }
                }
                
                
            }

            // This runs while the list is still sorted by SampleRate, so Channels[0] is the
            // channel with the smallest rate, meaning the most samples. The end time itself is
            // taken from the top channel's own sample count.
            LocateEndTime();


            // InsertCutChannel reads the cut source's sampled Values, so it must run after the
            // sample stage and before the source is removed below. It appends eighteen cut
            // channels, each with one value per source sample.
            InsertCutChannel(channel);

            #region Insere os digitais dos campos de bits nos canais Digitais

            // Each carrier is handed to its helper after it has been filled with samples. The bit
            // channels the helper builds in its Channels list are added next, and the carriers
            // themselves are removed, so only the expanded channels remain.
            dc.UpdateValues(digital);
            dc2.UpdateValues(digital2);
            dc3.UpdateValues(digital3);
            dc4.UpdateValues(digital4);
            dc5.UpdateValues(digital5);
            dc6.UpdateValues(digital6);
            dc7.UpdateValues(digital7);
            dc8.UpdateValues(digital8);
            dc9.UpdateValues(digital9);

            InsertDigitalChannels(dc.Channels);
            InsertDigitalChannels(dc2.Channels);
            InsertDigitalChannels(dc3.Channels);
            InsertDigitalChannels(dc4.Channels);
            InsertDigitalChannels(dc5.Channels);
            InsertDigitalChannels(dc6.Channels);
            InsertDigitalChannels(dc7.Channels);
            InsertDigitalChannels(dc8.Channels);
            InsertDigitalChannels(dc9.Channels);

            // Remove matches the local references, so it finds each carrier even though the list
            // has been re-sorted and appended to since the carriers were added.
            LogFile.Channels.Remove(digital);
            LogFile.Channels.Remove(digital2);
            LogFile.Channels.Remove(digital3);
            LogFile.Channels.Remove(digital4);
            LogFile.Channels.Remove(digital5);
            LogFile.Channels.Remove(digital6);
            LogFile.Channels.Remove(digital7);
            LogFile.Channels.Remove(digital8);
            LogFile.Channels.Remove(digital9);
            LogFile.Channels.Remove(channel);
            #endregion

            #region Busca e cria os digitais do Flags

            // Only the first channel of this type is expanded. If the log holds one, its flag bits
            // become separate digital channels and the packed channel is dropped. The B flags and
            // the advanced diagnostics follow the same pattern.
            var flags = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            if (flags != null)
            {
                var ft29Flags = new DataloggerDigitalVeldeNixFlags(flags.SampleRate);
                ft29Flags.UpdateValues(flags);
                InsertDigitalChannels(ft29Flags.Channels);
                LogFile.Channels.Remove(flags);
            }

                      
            var flagsB = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();
            if (flagsB != null)
            {
                var ft29FlagsB = new DataloggerDigitalVeldeNixFlags(flagsB.SampleRate);
                ft29FlagsB.UpdateValues(flagsB);
                InsertDigitalChannels(ft29FlagsB.Channels);
                LogFile.Channels.Remove(flagsB);
            }

            #endregion

            #region Busca e Cria os digitais do Flags Advanced Rc Diag 
           
            // Channels from these expansions are appended at the end for now. Their final position
            // comes from the Group and Order sort that runs after the math channels are added.
            var advDiagChannel = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            if (advDiagChannel != null)
            {
                var ft29AdvDiag = new DataloggerDigitalAdvancedDiag(advDiagChannel.SampleRate);
                ft29AdvDiag.UpdateValues(advDiagChannel);
                InsertDigitalChannels(ft29AdvDiag.Channels);
                LogFile.Channels.Remove(advDiagChannel);
            }


            #endregion

            // Color, group and order are set only for the channels present at this point. Math
            // channels appended next keep whatever their creation methods set. Group and Order
            // drive the final sort.
            for (var x = 0; x < LogFile.Channels.Count; x++)
            {
                LogFile.Channels[x].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[x].ChannelType).R;
                LogFile.Channels[x].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[x].ChannelType).G;
                LogFile.Channels[x].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[x].ChannelType).B; ;
                LogFile.Channels[x].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[x].ChannelType);
                LogFile.Channels[x].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[x].ChannelType);
            }

            // Math channels are built from the channels already decoded, so they are added only
            // after all expansion is finished. The sort that follows sets display order by Group,
            // then Order.
            InsertMathChannels();
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();
            
            // Runs last because it looks up the two-step digital channel, which exists only after
            // the bit-field expansion. It may change OffSetTime and then recompute the end time.
            LocateStartTime();            
        }

        /// <summary>
        /// Trims EndTime to the time of the TopChannel's last sample, using the current OffSetTime.
        /// EndTime can only get lower here: if the reference channel is absent, or its last sample
        /// lies beyond EndTime, EndTime stays as it is. Example: with EndTime 120, a last sample at
        /// 95 gives 95, while a last sample at 130 leaves 120.
        /// </summary>
        private void LocateEndTime()
        {
            var endTime = LogFile.EndTime;

            var channel = LogFile.GetChannelByType(LogFile.TopChannel);
            if (channel != null) //Ref canal 
                endTime = channel.GetTime(channel.Values.Count - 1, LogFile.OffSetTime);

            if (endTime < LogFile.EndTime)
                LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Sets OffSetTime from the two-step validated digital channel. The scan records the time
        /// of each rising edge, meaning a 1 that follows a 0 or starts the data, so the value kept
        /// is the last edge. Example: for values 0,1,1,0,1,0, times are recorded at index 1 and
        /// then index 4, and index 4 is kept. A value other than 0 or 1 leaves the edge state
        /// unchanged. If the channel is absent, nothing changes.
        /// </summary>
        private void LocateStartTime()
        {
            var twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            var channel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault(); //Ref canal 
            if (channel != null)
            {
                var first = false;
                double timeOffset = 0;
                for (var i = 0; i < channel.Values.Count; i++)
                {
                    if (channel.Values[i] == 1 && !first)
                    {
                        // GetTime is called with the OffSetTime from before this method, because
                        // the new offset is stored only after the scan ends.
                        timeOffset = channel.GetTime(i, LogFile.OffSetTime);
                        first = true;
                    }
                    else if (channel.Values[i] == 0)
                    {
                        first = false;
                    }
                }
                // If the channel never holds a 1, the offset becomes 0.
                LogFile.OffSetTime = timeOffset;

                // A positive offset sets StartTime to -1. LocateEndTime is then run again so
                // EndTime reflects the new offset.
                if (timeOffset > 0)
                    LogFile.StartTime = -1;

                LocateEndTime();
            }
                
        }

     
        /// <summary>
        /// Adds derived channels that LogFile builds from channels already in the list. Nothing is
        /// added when LogFile.Adjust is null. Each creation has its own empty catch, so a failure
        /// skips only that channel and the remaining ones are still tried.
        /// </summary>
        private void InsertMathChannels()
        {

            if (LogFile.Adjust == null)
                return;

            var mathList = new List<DataloggerChannel>();

            try
            {
                LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
            }
            catch
            {
            }

            try
            {
                LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
            }
            catch
            {
            }
            
            // Input-shaft RPM uses a fallback chain. The drive-shaft version is tried only when no
            // measured input-shaft channel exists. The speed version is tried only when there is
            // neither a measured channel nor a channel of the drive-shaft math type.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch
                {
                }
            }
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null && 
                LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch
                {
                }
            }
            
            // These creations are not gated, so they are attempted on every decode that has an
            // Adjust. They run after the input-shaft block, so any input-shaft math channel
            // created there is already in the list.
            try
            {
                LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
            }
            catch
            {
            }

            

            try
            {
                LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
            }
            catch
            {
            }

            try
            {
                LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
            }
            catch
            {
            }

            try
            {
                LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel());
            }
            catch
            {
            }
            try
            {
                LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel());
            }
            catch
            {
            }
           
            

            LogFile.Channels.AddRange(mathList);

        }

        /// <summary>
        /// Splits each word of the cut source into one value for each of eighteen cut channels. All
        /// eighteen share the source's sample rate, use the Cut value type with no smoothing and a
        /// 0 to 100 range, and take per-type visibility and enable flags.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            //insere os canais de cut control FT28+.   
            var cutChannel = new DataloggerChannel();
            cutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel.Smooth = 0;
            cutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutChannel.ChannelType);
            cutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutChannel.ChannelType);
            cutChannel.MinValue = 0;
            cutChannel.MaxValue = 100;

            var cutChannel2 = new DataloggerChannel();
            cutChannel2.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutChannel2.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel2.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel2.Smooth = 0;
            cutChannel2.Visible = DataloggerUtils.GetVisibleChannels(cutChannel2.ChannelType);
            cutChannel2.Enable = DataloggerUtils.GetEnabledChannels(cutChannel2.ChannelType);
            cutChannel2.MinValue = 0;
            cutChannel2.MaxValue = 100;

            var cutChannel3 = new DataloggerChannel();
            cutChannel3.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutChannel3.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel3.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel3.Smooth = 0;
            cutChannel3.Visible = DataloggerUtils.GetVisibleChannels(cutChannel3.ChannelType);
            cutChannel3.Enable = DataloggerUtils.GetEnabledChannels(cutChannel3.ChannelType);
            cutChannel3.MinValue = 0;
            cutChannel3.MaxValue = 100;

            var cutChannel4 = new DataloggerChannel();
            cutChannel4.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutChannel4.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel4.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel4.Smooth = 0;
            cutChannel4.Visible = DataloggerUtils.GetVisibleChannels(cutChannel4.ChannelType);
            cutChannel4.Enable = DataloggerUtils.GetEnabledChannels(cutChannel4.ChannelType);
            cutChannel4.MinValue = 0;
            cutChannel4.MaxValue = 100;

            var cutChannel5 = new DataloggerChannel();
            cutChannel5.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutChannel5.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel5.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel5.Smooth = 0;
            cutChannel5.Visible = DataloggerUtils.GetVisibleChannels(cutChannel5.ChannelType);
            cutChannel5.Enable = DataloggerUtils.GetEnabledChannels(cutChannel5.ChannelType);
            cutChannel5.MinValue = 0;
            cutChannel5.MaxValue = 100;

            var cutChannel6 = new DataloggerChannel();
            cutChannel6.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutChannel6.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel6.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel6.Smooth = 0;
            cutChannel6.Visible = DataloggerUtils.GetVisibleChannels(cutChannel6.ChannelType);
            cutChannel6.Enable = DataloggerUtils.GetEnabledChannels(cutChannel6.ChannelType);
            cutChannel6.MinValue = 0;
            cutChannel6.MaxValue = 100;

            var cutChannel7 = new DataloggerChannel();
            cutChannel7.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutChannel7.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel7.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel7.Smooth = 0;
            cutChannel7.Visible = DataloggerUtils.GetVisibleChannels(cutChannel7.ChannelType);
            cutChannel7.Enable = DataloggerUtils.GetEnabledChannels(cutChannel7.ChannelType);
            cutChannel7.MinValue = 0;
            cutChannel7.MaxValue = 100;

            var cutChannel8 = new DataloggerChannel();
            cutChannel8.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutChannel8.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel8.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel8.Smooth = 0;
            cutChannel8.Visible = DataloggerUtils.GetVisibleChannels(cutChannel8.ChannelType);
            cutChannel8.Enable = DataloggerUtils.GetEnabledChannels(cutChannel8.ChannelType);
            cutChannel8.MinValue = 0;
            cutChannel8.MaxValue = 100;

            var cutChannel9 = new DataloggerChannel();
            cutChannel9.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutChannel9.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel9.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel9.Smooth = 0;
            cutChannel9.Visible = DataloggerUtils.GetVisibleChannels(cutChannel9.ChannelType);
            cutChannel9.Enable = DataloggerUtils.GetEnabledChannels(cutChannel9.ChannelType);
            cutChannel9.MinValue = 0;
            cutChannel9.MaxValue = 100;

            var cutChannel10 = new DataloggerChannel();
            cutChannel10.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutChannel10.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel10.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel10.Smooth = 0;
            cutChannel10.Visible = DataloggerUtils.GetVisibleChannels(cutChannel10.ChannelType);
            cutChannel10.Enable = DataloggerUtils.GetEnabledChannels(cutChannel10.ChannelType);
            cutChannel10.MinValue = 0;
            cutChannel10.MaxValue = 100;


            var cutChannel11 = new DataloggerChannel();
            cutChannel11.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutChannel11.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel11.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel11.Smooth = 0;
            cutChannel11.Visible = DataloggerUtils.GetVisibleChannels(cutChannel11.ChannelType);
            cutChannel11.Enable = DataloggerUtils.GetEnabledChannels(cutChannel11.ChannelType);
            cutChannel11.MinValue = 0;
            cutChannel11.MaxValue = 100;

            var cutChannel12 = new DataloggerChannel();
            cutChannel12.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutChannel12.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel12.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel12.Smooth = 0;
            cutChannel12.Visible = DataloggerUtils.GetVisibleChannels(cutChannel12.ChannelType);
            cutChannel12.Enable = DataloggerUtils.GetEnabledChannels(cutChannel12.ChannelType);
            cutChannel12.MinValue = 0;
            cutChannel12.MaxValue = 100;

            var cutChannel13 = new DataloggerChannel();
            cutChannel13.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutChannel13.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel13.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel13.Smooth = 0;
            cutChannel13.Visible = DataloggerUtils.GetVisibleChannels(cutChannel13.ChannelType);
            cutChannel13.Enable = DataloggerUtils.GetEnabledChannels(cutChannel13.ChannelType);
            cutChannel13.MinValue = 0;
            cutChannel13.MaxValue = 100;

            var cutChannel14 = new DataloggerChannel();
            cutChannel14.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutChannel14.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel14.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel14.Smooth = 0;
            cutChannel14.Visible = DataloggerUtils.GetVisibleChannels(cutChannel14.ChannelType);
            cutChannel14.Enable = DataloggerUtils.GetEnabledChannels(cutChannel14.ChannelType);
            cutChannel14.MinValue = 0;
            cutChannel14.MaxValue = 100;

            var cutChannel15 = new DataloggerChannel();
            cutChannel15.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            cutChannel15.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel15.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel15.Smooth = 0;
            cutChannel15.Visible = DataloggerUtils.GetVisibleChannels(cutChannel15.ChannelType);
            cutChannel15.Enable = DataloggerUtils.GetEnabledChannels(cutChannel15.ChannelType);
            cutChannel15.MinValue = 0;
            cutChannel15.MaxValue = 100;

            var cutChannel16 = new DataloggerChannel();
            cutChannel16.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            cutChannel16.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel16.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel16.Smooth = 0;
            cutChannel16.Visible = DataloggerUtils.GetVisibleChannels(cutChannel16.ChannelType);
            cutChannel16.Enable = DataloggerUtils.GetEnabledChannels(cutChannel16.ChannelType);
            cutChannel16.MinValue = 0;
            cutChannel16.MaxValue = 100;

            var cutChannel17 = new DataloggerChannel();
            cutChannel17.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            cutChannel17.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel17.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel17.Smooth = 0;
            cutChannel17.Visible = DataloggerUtils.GetVisibleChannels(cutChannel17.ChannelType);
            cutChannel17.Enable = DataloggerUtils.GetEnabledChannels(cutChannel17.ChannelType);
            cutChannel17.MinValue = 0;
            cutChannel17.MaxValue = 100;

            var cutChannel18 = new DataloggerChannel();
            cutChannel18.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            cutChannel18.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel18.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel18.Smooth = 0;
            cutChannel18.Visible = DataloggerUtils.GetVisibleChannels(cutChannel18.ChannelType);
            cutChannel18.Enable = DataloggerUtils.GetEnabledChannels(cutChannel18.ChannelType);
            cutChannel18.MinValue = 0;
            cutChannel18.MaxValue = 100;


            // Each source sample appends exactly one value to every cut channel, so all eighteen
            // stay index-aligned with the source and with each other.
            for (var c = 0; c < cutChannelBuffer.Values.Count; c++)
            {
                var cutWord =cutChannelBuffer.Values[c];
                // Values outside the unsigned 16-bit range are treated as 0, so Convert.ToUInt16
                // below cannot overflow. A zero word decodes as cut type 0 with value 0.
                if (cutWord > ushort.MaxValue || cutWord < 0)
                    cutWord = 0;

                // The high byte selects the cut type and the low byte is the value stored for it.
                // Example: word 0x0312 gives type 3 and value 18. Any channel whose CutTypeEnum
                // test matches 3 gets 18 for that sample, and every other channel gets 0.
                var cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(cutWord));
                var rpm = (double)BitMisc.GetLowByte(Convert.ToUInt16(cutWord));
                
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutChannel.Values.Add(rpm);
                else 
                    cutChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutChannel2.Values.Add(rpm);
                else
                    cutChannel2.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutChannel3.Values.Add(rpm);
                else
                    cutChannel3.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutChannel4.Values.Add(rpm);
                else
                    cutChannel4.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutChannel5.Values.Add(rpm);
                else
                    cutChannel5.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutChannel6.Values.Add(rpm);
                else
                    cutChannel6.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutChannel7.Values.Add(rpm);
                else
                    cutChannel7.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutChannel8.Values.Add(rpm);
                else
                    cutChannel8.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutChannel9.Values.Add(rpm);
                else
                    cutChannel9.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutChannel10.Values.Add(rpm);
                else
                    cutChannel10.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutChannel11.Values.Add(rpm);
                else
                    cutChannel11.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cutChannel12.Values.Add(rpm);
                else
                    cutChannel12.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutChannel13.Values.Add(rpm);
                else
                    cutChannel13.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cutChannel14.Values.Add(rpm);
                else
                    cutChannel14.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    cutChannel15.Values.Add(rpm);
                else
                    cutChannel15.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    cutChannel16.Values.Add(rpm);
                else
                    cutChannel16.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL)
                    cutChannel17.Values.Add(rpm);
                else
                    cutChannel17.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    cutChannel18.Values.Add(rpm);
                else
                    cutChannel18.Values.Add(0);
            }

            // A cut channel with no positive value is still added to the list, but disabled. A cut
            // recorded with value 0 also counts as no activity here.
            if (cutChannel.Values.Where(x => x > 0).Count() == 0)
                cutChannel.Enable = false;
            LogFile.Channels.Add(cutChannel);

            if (cutChannel2.Values.Where(x => x > 0).Count() == 0)
                cutChannel2.Enable = false;
            LogFile.Channels.Add(cutChannel2);

            if (cutChannel3.Values.Where(x => x > 0).Count() == 0)
                cutChannel3.Enable = false;
            LogFile.Channels.Add(cutChannel3);

            if (cutChannel4.Values.Where(x => x > 0).Count() == 0)
                cutChannel4.Enable = false;
            LogFile.Channels.Add(cutChannel4);

            if (cutChannel5.Values.Where(x => x > 0).Count() == 0)
                cutChannel5.Enable = false;
            LogFile.Channels.Add(cutChannel5);

            if (cutChannel6.Values.Where(x => x > 0).Count() == 0)
                cutChannel6.Enable = false;
            LogFile.Channels.Add(cutChannel6);

            if (cutChannel7.Values.Where(x => x > 0).Count() == 0)
                cutChannel7.Enable = false;
            LogFile.Channels.Add(cutChannel7);

            if (cutChannel8.Values.Where(x => x > 0).Count() == 0)
                cutChannel8.Enable = false;
            LogFile.Channels.Add(cutChannel8);

            if (cutChannel9.Values.Where(x => x > 0).Count() == 0)
                cutChannel9.Enable = false;
            LogFile.Channels.Add(cutChannel9);

            if (cutChannel10.Values.Where(x => x > 0).Count() == 0)
                cutChannel10.Enable = false;
            LogFile.Channels.Add(cutChannel10);

            if (cutChannel11.Values.Where(x => x > 0).Count() == 0)
                cutChannel11.Enable = false;
            LogFile.Channels.Add(cutChannel11);

            if (cutChannel12.Values.Where(x => x > 0).Count() == 0)
                cutChannel12.Enable = false;
            LogFile.Channels.Add(cutChannel12);

            if (cutChannel13.Values.Where(x => x > 0).Count() == 0)
                cutChannel13.Enable = false;
            LogFile.Channels.Add(cutChannel13);

            if (cutChannel14.Values.Where(x => x > 0).Count() == 0)
                cutChannel14.Enable = false;
            LogFile.Channels.Add(cutChannel14);

            if (cutChannel15.Values.Where(x => x > 0).Count() == 0)
                cutChannel15.Enable = false;
            LogFile.Channels.Add(cutChannel15);

            if (cutChannel16.Values.Where(x => x > 0).Count() == 0)
                cutChannel16.Enable = false;
            LogFile.Channels.Add(cutChannel16);

            if (cutChannel17.Values.Where(x => x > 0).Count() == 0)
                cutChannel17.Enable = false;
            LogFile.Channels.Add(cutChannel17);

            if (cutChannel18.Values.Where(x => x > 0).Count() == 0)
                cutChannel18.Enable = false;
            LogFile.Channels.Add(cutChannel18);

        }
        /// <summary>
        /// Only enabled channels are added. Disabled ones are left out of the log entirely, unlike
        /// the cut channels, which are kept but disabled.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            var channels = list.Where(x => x.Enable == true).ToList();
            foreach (var channel in channels)
                LogFile.Channels.Add(channel);
        }
    }

}
