/*
 * Decodes a buffer of 16-bit words into the channels of a DataloggerFile, using the version-128
 * slot layout. UpdateData checks the start marker, reads a header and channel descriptors, then
 * takes interleaved samples following the repeating LOG_STRUCT pattern, so channels with a smaller
 * SampleRate value take more words per cycle. The raw time and cut buffer channels filled along
 * the way are then expanded: cut words are split into one channel per cut type, the two digital
 * groups take their buffer channels, and injector channels gain derived duty and flow channels.
 * The buffer channels are then removed, the rest get colour, group and order and are sorted, and
 * the two-step channel finally moves the time offset. Every helper reads and writes the shared
 * LogFile, and they rely on UpdateData's call order, since the math channels need the RPM samples
 * and the cut split needs the cut buffer's samples.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;



namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// An instance is bound to one DataloggerFile and fills it in place rather than returning a new
    /// object.
    /// </summary>
    public class Converter_128 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue with every sample so the raw-to-measure
        /// conversion follows this layout; it is separate from LogFile.Version, which comes from
        /// header word 1.
        /// </summary>
        static readonly int VERSION = 128;

        /// <summary>
        /// One cycle of 40 slots; in each slot every loaded channel whose SampleRate is at most the
        /// slot value takes one word. Counting the slot values, per cycle a rate-5 channel gets 40
        /// words, rate 10 gets 20, rate 20 gets 10, rate 40 gets 5 and rate 200 gets 1.
        /// </summary>
        static readonly int[] LOG_STRUCT = { 
                5, 10, 
                5, 20, 
                5, 10, 
                5, 40, 
                5, 10, 
                5, 20, 
                5, 10, 
                5, 40, 
                5, 10, 
                5, 20,
                5, 10, 
                5, 40, 
                5, 10, 
                5, 20, 
                5, 10, 
                5, 40, 
                5, 10, 
                5, 20, 
                5, 10, 
                5, 200  };

        /// <summary>
        /// Only stores the target; nothing is read until UpdateData is called.
        /// </summary>
        public Converter_128(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Shared state for every private helper: each reads and changes this object's Channels,
        /// times or Adjust.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Reads the same header word that UpdateData stores in AdjustID; returns -1 when the
        /// buffer is too short to hold it, without checking the start marker.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2) return buffer[2];
            else return -1;
        }

        /// <summary>
        /// Rebuilds LogFile from the word buffer. The buffer must start with the 0xAAAA marker and
        /// hold at least the ten header words; otherwise the marker check or the list indexer
        /// throws.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig> settings)
        {

            // On an empty list buffer[0] already throws ArgumentOutOfRangeException; a wrong
            // marker raises a generic exception that shows the word in four hex digits.
            if (buffer[0] != unchecked((short)0xAAAA)) throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Replacing the list means each call starts from scratch; if a later step throws,
            // LogFile keeps whatever channels were added before the failure.
            LogFile.Channels = new List<DataloggerChannel>();
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[1];
            LogFile.AdjustID = buffer[2];
            // ChannelsCount includes the three buffer channels built below, which is why the
            // descriptor loop starts at 3.
            LogFile.ChannelsCount = buffer[3];            

            // Words 4-5 and 6-7 describe the two digital groups; these objects take only the
            // header here and get their buffer channels after sampling.
            DataloggerDigitalChannel DigITALChannel0 = new DataloggerDigitalChannel(buffer[4], buffer[5]);
            DataloggerDigitalChannel2 DigITALChannel1 = new DataloggerDigitalChannel2(buffer[6], buffer[7]);
            
            // Buffer channel carrying the digital group's sample rate, so the read loop feeds it
            // raw words; it is removed from the list before UpdateData returns.
            DataloggerChannel TimeChannelBuffer0 = new DataloggerChannel();
            TimeChannelBuffer0.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            TimeChannelBuffer0.SampleRate = DigITALChannel0.SampleRate;
            LogFile.Channels.Add(TimeChannelBuffer0);

            DataloggerChannel TimeChannelBuffer1 = new DataloggerChannel();
            TimeChannelBuffer1.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            TimeChannelBuffer1.SampleRate = DigITALChannel1.SampleRate;
            LogFile.Channels.Add(TimeChannelBuffer1);

            // Collects raw cut words at the rate in header word 9; InsertCutChannel later splits
            // these words into per-type channels.
            DataloggerChannel CutChannelBuffer = new DataloggerChannel();
            CutChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            CutChannelBuffer.SampleRate = buffer[9];
            LogFile.Channels.Add(CutChannelBuffer);

            // Each analog descriptor is two words, type then sample rate, starting at word 10.
            // With ChannelsCount 6 the loop reads words 10-15, so sampling starts at word 16.
            int channelBufferIdx = 10;                      // local index from buffter to read combination

            // Runs ChannelsCount - 3 times; a count of 3 or less means no analog channels and
            // sampling starts right at word 10.
            for (int channelIdx = 3; channelIdx < LogFile.ChannelsCount; channelIdx++)
            {
                DataloggerChannel channel = new DataloggerChannel();
                channel.ChannelType = ((int)buffer[channelBufferIdx++]).TryParseEnum(channel.ChannelType);
                channel.SampleRate = buffer[channelBufferIdx++];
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

                // A zero rate aborts the whole conversion; the check comes after Add, so that
                // channel is already in LogFile when the exception leaves.
                if (channel.SampleRate == 0) throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            // Builds the order in which words are handed out within a slot: all rate-5 channels
            // first, then rate 10, 20, 40 and 200, each group in channel-list order. The three
            // buffer channels are included, which is how they receive samples. A channel whose
            // rate is not one of these five never gets values.
            int[] samples = new int[] { 5, 10, 20, 40, 200 };
            List<int> channelToLoadData = new List<int>();
            for (int i = 0; i < samples.Length; i++)
            {
                for (int j = 0; j < LogFile.Channels.Count; j++)
                {
                    if (LogFile.Channels[j].SampleRate == samples[i])
                        channelToLoadData.Add(j);
                }
            }

            // Realiza leitura dos valores
            int structIdx = 0;
            // Cycles through LOG_STRUCT until the buffer runs out; with no channels to load
            // nothing is read. A trailing partial cycle leaves the later channels in the order one
            // sample short.
            while (channelBufferIdx < buffer.Count && channelToLoadData.Count > 0)
            {
                foreach (int idx in channelToLoadData)
                {
                    // Example: in a slot of value 20, channels with rates 5, 10 and 20 each take a
                    // word, in the order built above, while rate-40 and rate-200 channels wait for
                    // a later slot.
                    if (LogFile.Channels[idx].SampleRate <= LOG_STRUCT[structIdx])
                    {
                        // The index advances once per value taken, so which word lands in which
                        // channel depends entirely on channelToLoadData's order.
                        LogFile.Channels[idx].Values.Add(MeasureValueUtils.GetMeasureValue(LogFile.Channels[idx].ChannelType, buffer[channelBufferIdx++], LogFile.Adjust, VERSION));
                        // Leaves only the foreach; the while condition then ends the read.
                        if (channelBufferIdx >= buffer.Count)
                            break;
                    }
                }
                structIdx++;
                // Wraps to the first slot so the 40-slot pattern repeats over the whole buffer.
                if (structIdx >= LOG_STRUCT.Length) structIdx = 0;
            }

            // The top channel's sample count sets the end time.
            LocateEndTime();

            // Insert math channels
            InsertMathChannels();

            // Insert EnginePMS cuts & burnout configurations
            InsertCutChannel(CutChannelBuffer);

            // Insert digital channels combination
            DigITALChannel0.UpdateValues(TimeChannelBuffer0);
            // Each digital group takes its own buffer channel; afterwards only its channels with
            // Enable set are added to the file.
            DigITALChannel1.UpdateValues(TimeChannelBuffer1);

            // Digital channels are appended after the math and cut channels; their final position
            // comes from the sort below.
            InsertDigitalChannels(DigITALChannel0.Channels);
            InsertDigitalChannels(DigITALChannel1.Channels);

            // Remove buffer channes

            LogFile.Channels.Remove(TimeChannelBuffer0);
            // Only the list entries are dropped; the cut channels built from the cut buffer
            // already hold their own values.
            LogFile.Channels.Remove(TimeChannelBuffer1);
            LogFile.Channels.Remove(CutChannelBuffer);

            // StatusChannels
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                // GetChannelColor is called once per colour component; group and order set here
                // drive the sort below.
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            // LINQ OrderBy is stable, so channels with equal Group and Order keep the order in
            // which they were added.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Running this last means every derived value above was computed with the old
            // OffSetTime; only the end time is recomputed with the new one.
            LocateStartTime(InSensor.MeasureTypeEnum.TwoStep_Digital_Index);
        }

        /// <summary>
        /// Estimates the end time from the top channel, using its own sample count. EndTime is only ever lowered here, never raised.
        /// </summary>
        private void LocateEndTime()
        {
            // Localiza o tempo final do log
            double endTime = LogFile.EndTime;

            // When TopChannel matches no channel in the list, endTime keeps LogFile.EndTime and
            // nothing changes.
            DataloggerChannel topChannel = LogFile.GetChannelByType(LogFile.TopChannel);
            if (topChannel != null)
                endTime = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);

            if (endTime < LogFile.EndTime)
                LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Finds the last time the two-step signal stayed active for more than 0.600, as measured
        /// by GetTime, and makes that the file's time offset. Does nothing when no channel has the
        /// given type.
        /// </summary>
        private void LocateStartTime(InSensor.MeasureTypeEnum twoStepEnum)
        {
            // identificar disparo do two step
            DataloggerChannel twostepChannel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();

            if (twostepChannel != null)
            {
                // The active level is the less common one: 1 by default, 0 when ones outnumber
                // zeros. Example: 80 zeros and 20 ones keep 1; 30 zeros and 70 ones pick 0. A tie
                // keeps 1, and values other than 0 and 1 count toward neither side.
                int twostepVal = 1;

                try
                {
                    int turnoff = twostepChannel.Values.Where(x => x == 0).Count();
                    int turnon = twostepChannel.Values.Where(x => x == 1).Count();
                    if (turnon > turnoff)
                        twostepVal = 0;
                }
                catch (Exception) { }

                // btnontime marks the first active sample of the current run and btnofftime the
                // latest active sample; btnofftime is not reset between runs, so a new run's start
                // makes the difference negative until that run itself grows past the threshold.
                double boostTime = 0;
                double btnontime = 0;
                double btnofftime = 0;
                bool btnstate = false;

                for (int i = 0; i < twostepChannel.Values.Count; i++)
                {
                    if (twostepChannel.Values[i] == twostepVal)
                    {
                        // A single active sample only sets btnontime; a run needs at least two
                        // active samples before its length can be measured.
                        if (!btnstate)
                        {
                            btnstate = true;
                            btnontime = twostepChannel.GetTime(i, LogFile.OffSetTime);
                        }
                        else
                        {
                            btnofftime = twostepChannel.GetTime(i, LogFile.OffSetTime);
                        }
                    }
                    else
                    {
                        btnstate = false;
                    }

                    // Checked after every sample, so boostTime follows the latest active sample of
                    // a long run. Example: a run from 1.0 to 2.0 crosses 0.600 at samples after
                    // 1.6 and leaves boostTime at 2.0; a later run from 5.0 to 5.4 does not change
                    // it.
                    if ((btnofftime - btnontime) > 0.600)
                    {
                        boostTime = btnofftime;
                    }
                }

                // With no run over the threshold the offset becomes 0, replacing any earlier
                // offset.
                LogFile.OffSetTime = boostTime;

                // StartTime is set to -1 only when an offset was found; otherwise it is left as it
                // was.
                if (boostTime > 0)
                    LogFile.StartTime = -1;

                // Recomputes the end time with the new offset.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Adds derived duty and flow channels for the injector bank channels and a flow channel
        /// for the ProNitro enrichment channel. Does nothing without an Adjust, since bank modes,
        /// engine type and total flows come from its Config.
        /// </summary>
        private void InsertMathChannels()
        {
            // Canais matemáticos ProNitro e duty - Injetor Bank A e B
            if (LogFile.Adjust == null)
                return;

            // New channels are gathered here and appended after the loop, because adding to
            // LogFile.Channels while the foreach walks it would throw InvalidOperationException.
            List<DataloggerChannel> mathChannels = new List<DataloggerChannel>();

            foreach (DataloggerChannel channel in LogFile.Channels)
            {
                if (channel.ChannelType == InSensor.MeasureTypeEnum.InjBankAIndex)
                {
                    DataloggerChannel dutyChannel = CreateDutyChannel(channel, InSensor.MeasureTypeEnum.InjBankADutyIndex, LogFile.Channels.Count + mathChannels.Count,
                        LogFile.Adjust.Config.EngineFlags.BankA_Mode, LogFile.Adjust.Config.EngineFlags.EngineType);

                    // Null means the file has no RPM channel; then no derived channel is added.
                    if (dutyChannel != null)
                        mathChannels.Add(dutyChannel);

                    DataloggerChannel flowChannel = CreateFlowChannel(channel, InSensor.MeasureTypeEnum.FlowBankA, LogFile.Channels.Count + mathChannels.Count,
                        LogFile.Adjust.Config.EngineFlags.BankA_Mode, LogFile.Adjust.Config.EngineFlags.EngineType, LogFile.Adjust.Config.InjBankA_TotalFlow);

                    if (flowChannel != null)
                        mathChannels.Add(flowChannel);
                }
                else if (channel.ChannelType == InSensor.MeasureTypeEnum.InjBankBIndex)
                {
                    DataloggerChannel dutyChannel = CreateDutyChannel(channel, InSensor.MeasureTypeEnum.InjBankBDutyIndex, LogFile.Channels.Count + mathChannels.Count,
                        LogFile.Adjust.Config.EngineFlags.BankB_Mode, LogFile.Adjust.Config.EngineFlags.EngineType);

                    if (dutyChannel != null)
                        mathChannels.Add(dutyChannel);

                    DataloggerChannel flowChannel = CreateFlowChannel(channel, InSensor.MeasureTypeEnum.FlowBankB, LogFile.Channels.Count + mathChannels.Count,
                        LogFile.Adjust.Config.EngineFlags.BankB_Mode, LogFile.Adjust.Config.EngineFlags.EngineType, LogFile.Adjust.Config.InjBankB_TotalFlow);

                    if (flowChannel != null)
                        mathChannels.Add(flowChannel);
                }
                else if (channel.ChannelType == InSensor.MeasureTypeEnum.ProNitro_EnrichIndex)
                {
                    // ProNitro uses bank A's mode and total flow, and gets a flow channel but no
                    // duty channel.
                    DataloggerChannel flowChannel = CreateFlowChannel(channel, InSensor.MeasureTypeEnum.FlowProNitro, LogFile.Channels.Count + mathChannels.Count,
                        LogFile.Adjust.Config.EngineFlags.BankA_Mode, LogFile.Adjust.Config.EngineFlags.EngineType, LogFile.Adjust.Config.InjBankA_TotalFlow);

                    if (flowChannel != null)
                        mathChannels.Add(flowChannel);
                }
            }

            LogFile.Channels.AddRange(mathChannels);
        }

        /// <summary>
        /// Splits each raw cut word into twelve channels, one per cut type, all at the cut buffer's
        /// sample rate. Each output channel gets exactly one value per input word, so all twelve
        /// stay index-aligned with the buffer.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // Each cut channel is unsmoothed with a 0-1 range and ChannelValueType Cut; only
            // visibility and enable come from DataloggerUtils by type.
            DataloggerChannel SecureModeCutBufferChannel = new DataloggerChannel();
            SecureModeCutBufferChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            SecureModeCutBufferChannel.SampleRate = cutChannelBuffer.SampleRate;
            SecureModeCutBufferChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            SecureModeCutBufferChannel.Smooth = 0;
            SecureModeCutBufferChannel.Visible = DataloggerUtils.GetVisibleChannels(SecureModeCutBufferChannel.ChannelType);
            SecureModeCutBufferChannel.Enable = DataloggerUtils.GetEnabledChannels(SecureModeCutBufferChannel.ChannelType);
            SecureModeCutBufferChannel.MinValue = 0;
            SecureModeCutBufferChannel.MaxValue = 1;

            DataloggerChannel HardCutBufferChannel = new DataloggerChannel();
            HardCutBufferChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            HardCutBufferChannel.SampleRate = cutChannelBuffer.SampleRate;
            HardCutBufferChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            HardCutBufferChannel.Smooth = 0;
            HardCutBufferChannel.Visible = DataloggerUtils.GetVisibleChannels(HardCutBufferChannel.ChannelType);
            HardCutBufferChannel.Enable = DataloggerUtils.GetEnabledChannels(HardCutBufferChannel.ChannelType);
            HardCutBufferChannel.MinValue = 0;
            HardCutBufferChannel.MaxValue = 1;

            DataloggerChannel BurnOutBufferChannel = new DataloggerChannel();
            BurnOutBufferChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            BurnOutBufferChannel.SampleRate = cutChannelBuffer.SampleRate;
            BurnOutBufferChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            BurnOutBufferChannel.Smooth = 0;
            BurnOutBufferChannel.Visible = DataloggerUtils.GetVisibleChannels(BurnOutBufferChannel.ChannelType);
            BurnOutBufferChannel.Enable = DataloggerUtils.GetEnabledChannels(BurnOutBufferChannel.ChannelType);
            BurnOutBufferChannel.MinValue = 0;
            BurnOutBufferChannel.MaxValue = 1;

            DataloggerChannel BurnOutLimitChannel = new DataloggerChannel();
            BurnOutLimitChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            BurnOutLimitChannel.SampleRate = cutChannelBuffer.SampleRate;
            BurnOutLimitChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            BurnOutLimitChannel.Smooth = 0;
            BurnOutLimitChannel.Visible = DataloggerUtils.GetVisibleChannels(BurnOutLimitChannel.ChannelType);
            BurnOutLimitChannel.Enable = DataloggerUtils.GetEnabledChannels(BurnOutLimitChannel.ChannelType);
            BurnOutLimitChannel.MinValue = 0;
            BurnOutLimitChannel.MaxValue = 1;

            DataloggerChannel TwoStepBufferChannel = new DataloggerChannel();
            TwoStepBufferChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            TwoStepBufferChannel.SampleRate = cutChannelBuffer.SampleRate;
            TwoStepBufferChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            TwoStepBufferChannel.Smooth = 0;
            TwoStepBufferChannel.Visible = DataloggerUtils.GetVisibleChannels(TwoStepBufferChannel.ChannelType);
            TwoStepBufferChannel.Enable = DataloggerUtils.GetEnabledChannels(TwoStepBufferChannel.ChannelType);
            TwoStepBufferChannel.MinValue = 0;
            TwoStepBufferChannel.MaxValue = 1;

            DataloggerChannel RevLimiterBufferChannel = new DataloggerChannel();
            RevLimiterBufferChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            RevLimiterBufferChannel.SampleRate = cutChannelBuffer.SampleRate;
            RevLimiterBufferChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            RevLimiterBufferChannel.Smooth = 0;
            RevLimiterBufferChannel.Visible = DataloggerUtils.GetVisibleChannels(RevLimiterBufferChannel.ChannelType);
            RevLimiterBufferChannel.Enable = DataloggerUtils.GetEnabledChannels(RevLimiterBufferChannel.ChannelType);
            RevLimiterBufferChannel.MinValue = 0;
            RevLimiterBufferChannel.MaxValue = 1;

            DataloggerChannel ExtraCutBufferChannel = new DataloggerChannel();
            ExtraCutBufferChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            ExtraCutBufferChannel.SampleRate = cutChannelBuffer.SampleRate;
            ExtraCutBufferChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ExtraCutBufferChannel.Smooth = 0;
            ExtraCutBufferChannel.Visible = DataloggerUtils.GetVisibleChannels(ExtraCutBufferChannel.ChannelType);
            ExtraCutBufferChannel.Enable = DataloggerUtils.GetEnabledChannels(ExtraCutBufferChannel.ChannelType);
            ExtraCutBufferChannel.MinValue = 0;
            ExtraCutBufferChannel.MaxValue = 1;

            DataloggerChannel DriverShaftCutBufferChannel = new DataloggerChannel();
            DriverShaftCutBufferChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            DriverShaftCutBufferChannel.SampleRate = cutChannelBuffer.SampleRate;
            DriverShaftCutBufferChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DriverShaftCutBufferChannel.Smooth = 0;
            DriverShaftCutBufferChannel.Visible = DataloggerUtils.GetVisibleChannels(DriverShaftCutBufferChannel.ChannelType);
            DriverShaftCutBufferChannel.Enable = DataloggerUtils.GetEnabledChannels(DriverShaftCutBufferChannel.ChannelType);
            DriverShaftCutBufferChannel.MinValue = 0;
            DriverShaftCutBufferChannel.MaxValue = 1;

            DataloggerChannel ThreeStepBufferChannel = new DataloggerChannel();
            ThreeStepBufferChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            ThreeStepBufferChannel.SampleRate = cutChannelBuffer.SampleRate;
            ThreeStepBufferChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ThreeStepBufferChannel.Smooth = 0;
            ThreeStepBufferChannel.Visible = DataloggerUtils.GetVisibleChannels(ThreeStepBufferChannel.ChannelType);
            ThreeStepBufferChannel.Enable = DataloggerUtils.GetEnabledChannels(ThreeStepBufferChannel.ChannelType);
            ThreeStepBufferChannel.MinValue = 0;
            ThreeStepBufferChannel.MaxValue = 1;

            DataloggerChannel MSDCutBufferChannel = new DataloggerChannel();
            MSDCutBufferChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            MSDCutBufferChannel.SampleRate = cutChannelBuffer.SampleRate;
            MSDCutBufferChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            MSDCutBufferChannel.Smooth = 0;
            MSDCutBufferChannel.Visible = DataloggerUtils.GetVisibleChannels(MSDCutBufferChannel.ChannelType);
            MSDCutBufferChannel.Enable = DataloggerUtils.GetEnabledChannels(MSDCutBufferChannel.ChannelType);
            MSDCutBufferChannel.MinValue = 0;
            MSDCutBufferChannel.MaxValue = 1;

            DataloggerChannel WheelieCutBufferChannel = new DataloggerChannel();
            WheelieCutBufferChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            WheelieCutBufferChannel.SampleRate = cutChannelBuffer.SampleRate;
            WheelieCutBufferChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            WheelieCutBufferChannel.Smooth = 0;
            WheelieCutBufferChannel.Visible = DataloggerUtils.GetVisibleChannels(WheelieCutBufferChannel.ChannelType);
            WheelieCutBufferChannel.Enable = DataloggerUtils.GetEnabledChannels(WheelieCutBufferChannel.ChannelType);
            WheelieCutBufferChannel.MinValue = 0;
            WheelieCutBufferChannel.MaxValue = 1;

            DataloggerChannel DavisCutBufferChannel = new DataloggerChannel();
            DavisCutBufferChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            DavisCutBufferChannel.SampleRate = cutChannelBuffer.SampleRate;
            DavisCutBufferChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DavisCutBufferChannel.Smooth = 0;
            DavisCutBufferChannel.Visible = DataloggerUtils.GetVisibleChannels(DavisCutBufferChannel.ChannelType);
            DavisCutBufferChannel.Enable = DataloggerUtils.GetEnabledChannels(DavisCutBufferChannel.ChannelType);
            DavisCutBufferChannel.MinValue = 0;
            DavisCutBufferChannel.MaxValue = 1;

            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double val = cutChannelBuffer.Values[i];

                // Values outside the unsigned 16-bit range become 0, so Convert.ToUInt16 below
                // does not overflow on them; fractional values are rounded to the nearest integer,
                // ties to even.
                if (val > 65535 || val < 0) val = 0;

                // High byte selects the cut type, low byte is the value. Example: raw 0x0305 gives
                // type 3 and value 5; the channel for type 3 gets 5 and the others get 0. A high
                // byte matching none of the listed types adds 0 to all twelve.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(val));
                double cutValue = BitMisc.GetLowByte(Convert.ToUInt16(val));

                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    SecureModeCutBufferChannel.Values.Add(cutValue);
                else
                    SecureModeCutBufferChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    HardCutBufferChannel.Values.Add(cutValue);
                else
                    HardCutBufferChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    BurnOutBufferChannel.Values.Add(cutValue);
                else
                    BurnOutBufferChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    BurnOutLimitChannel.Values.Add(cutValue);
                else
                    BurnOutLimitChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    TwoStepBufferChannel.Values.Add(cutValue);
                else
                    TwoStepBufferChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    RevLimiterBufferChannel.Values.Add(cutValue);
                else
                    RevLimiterBufferChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    ExtraCutBufferChannel.Values.Add(cutValue);
                else
                    ExtraCutBufferChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    DriverShaftCutBufferChannel.Values.Add(cutValue);
                else
                    DriverShaftCutBufferChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    ThreeStepBufferChannel.Values.Add(cutValue);
                else
                    ThreeStepBufferChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    MSDCutBufferChannel.Values.Add(cutValue);
                else
                    MSDCutBufferChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    WheelieCutBufferChannel.Values.Add(cutValue);
                else
                    WheelieCutBufferChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    DavisCutBufferChannel.Values.Add(cutValue);
                else
                    DavisCutBufferChannel.Values.Add(0);
            }

            // A channel with no positive value is still added, but disabled.
            if (SecureModeCutBufferChannel.Values.Where(x => x > 0).Count() == 0)
                SecureModeCutBufferChannel.Enable = false;
            LogFile.Channels.Add(SecureModeCutBufferChannel);

            if (HardCutBufferChannel.Values.Where(x => x > 0).Count() == 0)
                HardCutBufferChannel.Enable = false;
            LogFile.Channels.Add(HardCutBufferChannel);

            if (BurnOutBufferChannel.Values.Where(x => x > 0).Count() == 0)
                BurnOutBufferChannel.Enable = false;
            LogFile.Channels.Add(BurnOutBufferChannel);

            if (BurnOutLimitChannel.Values.Where(x => x > 0).Count() == 0)
                BurnOutLimitChannel.Enable = false;
            LogFile.Channels.Add(BurnOutLimitChannel);

            if (TwoStepBufferChannel.Values.Where(x => x > 0).Count() == 0)
                TwoStepBufferChannel.Enable = false;
            LogFile.Channels.Add(TwoStepBufferChannel);

            if (RevLimiterBufferChannel.Values.Where(x => x > 0).Count() == 0)
                RevLimiterBufferChannel.Enable = false;
            LogFile.Channels.Add(RevLimiterBufferChannel);

            if (ExtraCutBufferChannel.Values.Where(x => x > 0).Count() == 0)
                ExtraCutBufferChannel.Enable = false;
            LogFile.Channels.Add(ExtraCutBufferChannel);

            if (DriverShaftCutBufferChannel.Values.Where(x => x > 0).Count() == 0)
                DriverShaftCutBufferChannel.Enable = false;
            LogFile.Channels.Add(DriverShaftCutBufferChannel);

            if (ThreeStepBufferChannel.Values.Where(x => x > 0).Count() == 0)
                ThreeStepBufferChannel.Enable = false;
            LogFile.Channels.Add(ThreeStepBufferChannel);

            if (MSDCutBufferChannel.Values.Where(x => x > 0).Count() == 0)
                MSDCutBufferChannel.Enable = false;
            LogFile.Channels.Add(MSDCutBufferChannel);

            if (WheelieCutBufferChannel.Values.Where(x => x > 0).Count() == 0)
                WheelieCutBufferChannel.Enable = false;
            LogFile.Channels.Add(WheelieCutBufferChannel);

            if (DavisCutBufferChannel.Values.Where(x => x > 0).Count() == 0)
                DavisCutBufferChannel.Enable = false;
            LogFile.Channels.Add(DavisCutBufferChannel);

        }

        /// <summary>
        /// Adds only channels whose Enable is set, in list order; disabled ones never reach the
        /// file.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> buff = list.Where(x => x.Enable).ToList();

            foreach (DataloggerChannel channel in buff)
                LogFile.Channels.Add(channel);
        }

        /// <summary>
        /// Builds a duty channel aligned sample for sample with the injector channel, or returns
        /// null when the file has no RPM channel. Example: sample 5, RPM 6000, sequential piston
        /// engine: 120 / 6000 × 1000 = 20, so the duty is 5 × 100 / 20 = 25.
        /// </summary>
        private DataloggerChannel CreateDutyChannel(DataloggerChannel channel, InSensor.MeasureTypeEnum type, int idx, EngineFlagsType.BankModeEnum bankMode,
            EngineFlagsType.EngineTypeEnum engineType)
        {
            DataloggerChannel channelBuffer = new DataloggerChannel();
            channelBuffer.ChannelType = type;
            channelBuffer.SampleRate = channel.SampleRate;
            channelBuffer.Enable = DataloggerUtils.GetEnabledChannels(channelBuffer.ChannelType);
            channelBuffer.Visible = DataloggerUtils.GetVisibleChannels(channelBuffer.ChannelType);
            channelBuffer.MinValue = MeasureValueUtils.GetMeasureMinValue(channelBuffer.ChannelType, LogFile.Adjust);
            channelBuffer.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channelBuffer.ChannelType, LogFile.Adjust);
            channelBuffer.FixScale = DataloggerUtils.GetFixedScaleConfig(channelBuffer.ChannelType);
            channelBuffer.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channelBuffer.ChannelType);

            DataloggerChannel channelRpmBuffer = LogFile.GetChannelByType(InSensor.MeasureTypeEnum.RPMIndex);

            if (channelRpmBuffer == null) return null;

            for (int i = 0; i < channel.Values.Count; i++)
            {
                double val = 0;

                // 60 / rpm is the length in seconds of one revolution and 120 / rpm of two;
                // sequential and semi-sequential piston modes use two revolutions, any other bank
                // mode or engine type uses one.
                double injCycles = 60;

                if (engineType == EngineFlagsType.EngineTypeEnum.Pistao)
                {

                    switch (bankMode)
                    {
                        case EngineFlagsType.BankModeEnum.Sequencial:
                        case EngineFlagsType.BankModeEnum.SemiSequencial: injCycles = 120; break;

                        case EngineFlagsType.BankModeEnum.Batch: injCycles = 60; break;
                    }
                }

                double time = channel.GetTime(i, LogFile.OffSetTime);
                // RPM is looked up by this sample's time rather than by index, since the two
                // channels may have different rates. injCycles is a double, so an RPM of 0 makes
                // the period infinite and the duty 0 instead of throwing.
                val = (channel.Values[i] * 100) / ((injCycles / channelRpmBuffer.GetValueByTime(time, LogFile.OffSetTime)) * 1000);

                channelBuffer.Values.Add(val);
            }

            return channelBuffer;
        }

        /// <summary>
        /// Same duty computation as CreateDutyChannel, then scaled by totalFlow: duty 25 with
        /// totalFlow 400 gives 400 × 25 / 100 = 100.
        /// </summary>
        private DataloggerChannel CreateFlowChannel(DataloggerChannel channel, InSensor.MeasureTypeEnum type, int idx, EngineFlagsType.BankModeEnum bankMode,
            EngineFlagsType.EngineTypeEnum engineType, double totalFlow)
        {
            DataloggerChannel channelBuffer = new DataloggerChannel();
            channelBuffer.ChannelType = type;
            channelBuffer.SampleRate = channel.SampleRate;
            channelBuffer.Enable = DataloggerUtils.GetEnabledChannels(channelBuffer.ChannelType);
            channelBuffer.Visible = DataloggerUtils.GetVisibleChannels(channelBuffer.ChannelType);
            channelBuffer.MinValue = MeasureValueUtils.GetMeasureMinValue(channelBuffer.ChannelType, LogFile.Adjust);
            channelBuffer.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channelBuffer.ChannelType, LogFile.Adjust);
            channelBuffer.FixScale = DataloggerUtils.GetFixedScaleConfig(channelBuffer.ChannelType);
            channelBuffer.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channelBuffer.ChannelType);

            // No RPM channel means null, which InsertMathChannels skips.
            DataloggerChannel channelRpmBuffer = LogFile.GetChannelByType(InSensor.MeasureTypeEnum.RPMIndex);

            if (channelRpmBuffer == null) return null;

            for (int i = 0; i < channel.Values.Count; i++)
            {
                double val = 0;

                double injCycles = 60;

                if (engineType == EngineFlagsType.EngineTypeEnum.Pistao)
                {
                    switch (bankMode)
                    {
                        case EngineFlagsType.BankModeEnum.Batch: injCycles = 60; break;

                        case EngineFlagsType.BankModeEnum.Sequencial:
                        case EngineFlagsType.BankModeEnum.SemiSequencial: injCycles = 120; break;
                    }
                }



                double time = channel.GetTime(i, LogFile.OffSetTime);
                val = (channel.Values[i] * 100) / ((injCycles / channelRpmBuffer.GetValueByTime(time, LogFile.OffSetTime)) * 1000);
                val = (totalFlow * val) / 100;

                channelBuffer.Values.Add(val);
            }

            return channelBuffer;
        }


    }


}
