/*
 * Turns a raw datalogger dump, given as a list of 16-bit words, into the channel list of a
 * DataloggerFile. UpdateData checks the start marker and reads the header. It builds four fixed
 * carrier channels and one channel per descriptor, then fills them all by replaying a 1000-tick
 * schedule in which a channel takes the next word on each tick that is a multiple of its sample
 * rate. The carriers are then expanded: the cut word is split into one channel per cut type, and
 * the three digital words go to their decoder objects, whose enabled channels are added before the
 * carriers are removed. Last, each channel gets its colour, group and order, the list is sorted
 * for display, and the end and start times are set from the top channel and the two-step channel.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using FTManager_Bll.CalbeTro;
using System.Collections.Generic;
using System;
using System.Linq;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Implements IConverter for one dump layout. An instance is bound to one DataloggerFile and
    /// writes its result into it instead of returning anything.
    /// </summary>
    public class Converter_134 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue with every decoded sample, so value
        /// conversion can depend on this layout number.
        /// </summary>
        private static readonly int VERSION = 134;

        /// <summary>
        /// Target of every write in UpdateData. The object given to the constructor is filled in
        /// place, and its Adjust, TopChannel, OffSetTime, StartTime and EndTime are read while
        /// decoding.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_134(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust ID from the third header word, the same word UpdateData stores in
        /// AdjustID. A buffer with fewer than three words gives -1 instead of an exception.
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
        /// ID, 3 channel count, 4 to 9 three pairs for the digital decoders, 11 sample rate of the
        /// cut channel, then one (type, sample rate) pair per remaining channel from word 12, then
        /// the sample stream. It throws on a wrong marker or on a zero rate in a descriptor, and a
        /// buffer shorter than the header throws from the list indexer.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // 0xAAAA does not fit in a short, so it is cast unchecked to the same bit pattern
            // (-21846 as a signed value) before the compare. The message shows the word that was
            // found as four hex digits.
            if (buffer[0] != unchecked((short)0xAAAA))
                throw new Exception(@"Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // A fresh list, so a second call rebuilds the channels instead of appending to the
            // earlier ones.
            LogFile.Channels = new List<DataloggerChannel>();
            // FileVersion is the format of the in-memory file, while Version below keeps the
            // number read from the dump.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;

            LogFile.Version = buffer[1];
            LogFile.AdjustID = buffer[2];
            // ChannelsCount includes the four fixed channels built below as well as the described
            // ones, which is why the descriptor loop starts at 4.
            LogFile.ChannelsCount = buffer[3];

            // Each digital decoder takes its own pair of header words and exposes a SampleRate for
            // its carrier channel. Its decoded channels only exist after UpdateValues runs further
            // down.
            DataloggerDigitalChannel digitalChannel = new DataloggerDigitalChannel(buffer[4], buffer[5]);
            DataloggerDigitalChannel2 digital2Channel = new DataloggerDigitalChannel2(buffer[6], buffer[7]);
            DataloggerDigitalChannel3 digital3Channel = new DataloggerDigitalChannel3(buffer[8], buffer[9]);

            // Carrier channel: during sampling it only collects the raw words of the first digital
            // group, and it is removed once its decoder has produced the real channels.
            DataloggerChannel digitalChannelBuffer = new DataloggerChannel();
            digitalChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalChannelBuffer.SampleRate = digitalChannel.SampleRate;
            LogFile.Channels.Add(digitalChannelBuffer);

            DataloggerChannel digitalChannel2Buffer = new DataloggerChannel();
            digitalChannel2Buffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digitalChannel2Buffer.SampleRate = digital2Channel.SampleRate;
            LogFile.Channels.Add(digitalChannel2Buffer);

            DataloggerChannel digitalChannel3Buffer = new DataloggerChannel();
            digitalChannel3Buffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digitalChannel3Buffer.SampleRate = digital3Channel.SampleRate;
            LogFile.Channels.Add(digitalChannel3Buffer);

            // Carrier for the packed cut words, split later by InsertCutChannel. Its rate is read
            // from word 11.
            DataloggerChannel cutChannel = new DataloggerChannel();
            cutChannel.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            cutChannel.SampleRate = buffer[11];
            LogFile.Channels.Add(cutChannel);

            // Descriptors start right after the header. Example: ChannelsCount 6 gives two pairs
            // in words 12 to 15, and sampling then begins at word 16.
            int position = 12;
            //inicio na data 12
            for (int i = 4; i < LogFile.ChannelsCount; i++)
            {
                DataloggerChannel channelBuffer = new DataloggerChannel();
                // Both reads advance position, so each descriptor takes exactly two words. The
                // channel's default type is passed to TryParseEnum along with the raw code.
                channelBuffer.ChannelType = ((int)buffer[position++]).TryParseEnum(channelBuffer.ChannelType);
                channelBuffer.SampleRate = buffer[position++];
                // Enable, visibility, smoothing and fixed-scale defaults are looked up by channel
                // type in DataloggerUtils.
                channelBuffer.Enable = DataloggerUtils.GetEnabledChannels(channelBuffer.ChannelType);
                channelBuffer.Visible = DataloggerUtils.GetVisibleChannels(channelBuffer.ChannelType);
                channelBuffer.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channelBuffer.ChannelType);
                channelBuffer.MinValue = MeasureValueUtils.GetMeasureMinValue(channelBuffer.ChannelType, LogFile.Adjust);
                channelBuffer.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channelBuffer.ChannelType, LogFile.Adjust);
                channelBuffer.FixScale = DataloggerUtils.GetFixedScaleConfig(channelBuffer.ChannelType);
                channelBuffer.MinValue = 0;
                channelBuffer.MaxValue = 1;
                channelBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                // The channel is added before the check, but the exception aborts the whole
                // decode. A rate of zero could never be sampled by the tick schedule, because i %
                // 0.0 is NaN and never equals 0.
                LogFile.Channels.Add(channelBuffer);
                if (channelBuffer.SampleRate == 0)
                    throw new Exception("Não é possível montar o log: Sample inválido.");
            }
            //Ordena os canais com base no sample mais rápido
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();
            // Relies on the ascending sort just above: within one tick, channels take their words
            // from the stream in that order, and OrderBy is stable, so equal rates keep insertion
            // order. Each pass of the while loop replays ticks 1 to 1000 until the stream is used
            // up.
            while (position < buffer.Count)
            {
                for (int i = 1; i <= 1000; i++)
                {
                    foreach (DataloggerChannel channel in LogFile.Channels)
                    {
                        // The rate acts as a divisor of the tick. A channel with SampleRate 1
                        // reads on every tick and one with SampleRate 10 reads on ticks 10, 20 and
                        // so on, so one 1000-tick pass gives them 1000 and 100 words. On tick 10
                        // the rate-1 channel reads first.
                        double rad = Convert.ToDouble(i) % (Convert.ToDouble(channel.SampleRate));
                        if (rad == 0)
                        {
                            // The stream can end partway through a tick. This check stops reads
                            // past the end, so in the last pass the later channels get fewer
                            // samples and the remaining ticks read nothing.
                            if (position < buffer.Count)
                                channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[position++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }
            // The end time is the time of the last sample of the top channel.
            LocateEndTime();
            // The steps below run in a fixed order. The carriers must still hold their samples
            // when they are split, the derived channels are added before the carriers are removed,
            // and colours and sorting apply to the final list.
            InsertMathChannels();
            // Adds the per-cut-type channels built from the samples the cut carrier collected in
            // the tick loop.
            InsertCutChannel(cutChannel);
            // Each decoder reads the words its carrier collected. InsertDigitalChannels then adds
            // only the decoded channels marked enabled.
            digitalChannel.UpdateValues(digitalChannelBuffer);
            digital2Channel.UpdateValues(digitalChannel2Buffer);
            digital3Channel.UpdateValues(digitalChannel3Buffer);
            InsertDigitalChannels(digitalChannel.Channels);
            InsertDigitalChannels(digital2Channel.Channels);
            InsertDigitalChannels(digital3Channel.Channels);
            // The carriers are dropped once expanded, so the list keeps only the decoded and
            // described channels.
            LogFile.Channels.Remove(digitalChannelBuffer);
            LogFile.Channels.Remove(digitalChannel2Buffer);
            LogFile.Channels.Remove(digitalChannel3Buffer);
            LogFile.Channels.Remove(cutChannel);
            // Colour, group and order are looked up by type for every remaining channel, including
            // those the helpers added.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }
            // Display order is by Group, then Order inside a group. It replaces the sample-rate
            // order, which only mattered while reading the stream.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();
            // Runs last because it searches the final channel list for the two-step channel and
            // may change OffSetTime, which shifts the times LocateEndTime reads.
            LocateStartTime();
        }

        /// <summary>
        /// Pulls EndTime down to the time of the last sample of the TopChannel channel, computed
        /// with the current OffSetTime. It can only lower EndTime: if the channel is missing, value
        /// stays equal to EndTime and nothing changes, and a later time never extends it.
        /// </summary>
        private void LocateEndTime()
        {
            double value = LogFile.EndTime;
            DataloggerChannel bufferChannel = LogFile.GetChannelByType(LogFile.TopChannel);
            if (bufferChannel != null)
                value = bufferChannel.GetTime((bufferChannel.Values.Count - 1), LogFile.OffSetTime);

            if (value < LogFile.EndTime)
                LogFile.EndTime = value;
        }

        /// <summary>
        /// Sets the time origin to the last rising edge of the two-step channel. Example: values
        /// 0,1,1,0,1 record an offset at index 1, reset at index 3, and end with the time of index
        /// 4. If no value is 1, OffSetTime becomes 0. If the channel is absent, nothing changes.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            DataloggerChannel twoStepChannel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();
            if (twoStepChannel != null)
            {
                bool encontrou = false;
                double offSetTime = 0;
                // Values other than 0 and 1 neither record nor reset an edge.
                for (int i = 0; i < twoStepChannel.Values.Count; i++)
                {
                    // encontrou stops a run of consecutive 1s from moving the offset. Only the
                    // first 1 in the channel or the first 1 after a 0 records a time, and each
                    // later edge overwrites the earlier one.
                    if (twoStepChannel.Values[i] == 1 && !encontrou)
                    {
                        //Pega o tempo e coloca o ponto de encontro
                        offSetTime = twoStepChannel.GetTime(i, LogFile.OffSetTime);
                        encontrou = true;
                    }
                    else if (twoStepChannel.Values[i] == 0)
                    {
                        //Remarca que foi desligado
                        encontrou = false;
                    }
                }
                // GetTime in the scan used the old OffSetTime. The new value is stored only after
                // the scan ends.
                LogFile.OffSetTime = offSetTime;
                // StartTime is reset only when an edge was found at a positive time. With no edge,
                // or an edge at time 0, StartTime keeps its value.
                if (offSetTime > 0)
                    LogFile.StartTime = -1;//ZERA O TEMPO INICIAL PARA MOSTRAR O LOG
                // EndTime is recomputed under the new offset, and it can still only move earlier.
                LocateEndTime();
            }
        }

        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null)
                return;
            List<DataloggerChannel> mathChannels = new List<DataloggerChannel>();
            LogFile.Channels.AddRange(mathChannels);
        }

        /// <summary>
        /// Splits each packed cut word of the carrier into 14 channels, one per cut type. All of
        /// them share the carrier's sample rate, value type Cut, no smoothing and a 0 to 100 scale.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            DataloggerChannel cutRpmTypeCutSecureModeChannel = new DataloggerChannel();
            cutRpmTypeCutSecureModeChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutRpmTypeCutSecureModeChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRpmTypeCutSecureModeChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRpmTypeCutSecureModeChannel.Smooth = 0; //Desabilita o smooth
            cutRpmTypeCutSecureModeChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRpmTypeCutSecureModeChannel.ChannelType);
            cutRpmTypeCutSecureModeChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRpmTypeCutSecureModeChannel.ChannelType);
            cutRpmTypeCutSecureModeChannel.MinValue = 0;
            cutRpmTypeCutSecureModeChannel.MaxValue = 100;

            DataloggerChannel cutRpmTypeCutHardCutChannel = new DataloggerChannel();
            cutRpmTypeCutHardCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutRpmTypeCutHardCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRpmTypeCutHardCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRpmTypeCutHardCutChannel.Smooth = 0; //Desabilita o smooth
            cutRpmTypeCutHardCutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRpmTypeCutHardCutChannel.ChannelType);
            cutRpmTypeCutHardCutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRpmTypeCutHardCutChannel.ChannelType);
            cutRpmTypeCutHardCutChannel.MinValue = 0;
            cutRpmTypeCutHardCutChannel.MaxValue = 100;

            DataloggerChannel cutRpmTypeBurnoutCutChannel = new DataloggerChannel();
            cutRpmTypeBurnoutCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutRpmTypeBurnoutCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRpmTypeBurnoutCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRpmTypeBurnoutCutChannel.Smooth = 0; //Desabilita o smooth
            cutRpmTypeBurnoutCutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRpmTypeBurnoutCutChannel.ChannelType);
            cutRpmTypeBurnoutCutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRpmTypeBurnoutCutChannel.ChannelType);
            cutRpmTypeBurnoutCutChannel.MinValue = 0;
            cutRpmTypeBurnoutCutChannel.MaxValue = 100;

            DataloggerChannel cutRpmTypeCutBurnoutLimitChannel = new DataloggerChannel();
            cutRpmTypeCutBurnoutLimitChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutRpmTypeCutBurnoutLimitChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRpmTypeCutBurnoutLimitChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRpmTypeCutBurnoutLimitChannel.Smooth = 0; //Desabilita o smooth
            cutRpmTypeCutBurnoutLimitChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRpmTypeCutBurnoutLimitChannel.ChannelType);
            cutRpmTypeCutBurnoutLimitChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRpmTypeCutBurnoutLimitChannel.ChannelType);
            cutRpmTypeCutBurnoutLimitChannel.MinValue = 0;
            cutRpmTypeCutBurnoutLimitChannel.MaxValue = 100;

            DataloggerChannel cutRpmTypeCutTwoStepChannel = new DataloggerChannel();
            cutRpmTypeCutTwoStepChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutRpmTypeCutTwoStepChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRpmTypeCutTwoStepChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRpmTypeCutTwoStepChannel.Smooth = 0; //Desabilita o smooth
            cutRpmTypeCutTwoStepChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRpmTypeCutTwoStepChannel.ChannelType);
            cutRpmTypeCutTwoStepChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRpmTypeCutTwoStepChannel.ChannelType);
            cutRpmTypeCutTwoStepChannel.MinValue = 0;
            cutRpmTypeCutTwoStepChannel.MaxValue = 100;

            DataloggerChannel cutRpmTypeCutRevLimiterChannel = new DataloggerChannel();
            cutRpmTypeCutRevLimiterChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutRpmTypeCutRevLimiterChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRpmTypeCutRevLimiterChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRpmTypeCutRevLimiterChannel.Smooth = 0; //Desabilita o smooth
            cutRpmTypeCutRevLimiterChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRpmTypeCutRevLimiterChannel.ChannelType);
            cutRpmTypeCutRevLimiterChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRpmTypeCutRevLimiterChannel.ChannelType);
            cutRpmTypeCutRevLimiterChannel.MinValue = 0;
            cutRpmTypeCutRevLimiterChannel.MaxValue = 100;

            DataloggerChannel cutRpmTypeCutExternLimitChannel = new DataloggerChannel();
            cutRpmTypeCutExternLimitChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutRpmTypeCutExternLimitChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRpmTypeCutExternLimitChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRpmTypeCutExternLimitChannel.Smooth = 0; //Desabilita o smooth
            cutRpmTypeCutExternLimitChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRpmTypeCutExternLimitChannel.ChannelType);
            cutRpmTypeCutExternLimitChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRpmTypeCutExternLimitChannel.ChannelType);
            cutRpmTypeCutExternLimitChannel.MinValue = 0;
            cutRpmTypeCutExternLimitChannel.MaxValue = 100;

            DataloggerChannel cutRpmTypeCutDriveshaftLimitChannel = new DataloggerChannel();
            cutRpmTypeCutDriveshaftLimitChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutRpmTypeCutDriveshaftLimitChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRpmTypeCutDriveshaftLimitChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRpmTypeCutDriveshaftLimitChannel.Smooth = 0; //Desabilita o smooth
            cutRpmTypeCutDriveshaftLimitChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRpmTypeCutDriveshaftLimitChannel.ChannelType);
            cutRpmTypeCutDriveshaftLimitChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRpmTypeCutDriveshaftLimitChannel.ChannelType);
            cutRpmTypeCutDriveshaftLimitChannel.MinValue = 0;
            cutRpmTypeCutDriveshaftLimitChannel.MaxValue = 100;

            DataloggerChannel cutRpmTypeCutThreeStepChannel = new DataloggerChannel();
            cutRpmTypeCutThreeStepChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutRpmTypeCutThreeStepChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRpmTypeCutThreeStepChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRpmTypeCutThreeStepChannel.Smooth = 0; //Desabilita o smooth
            cutRpmTypeCutThreeStepChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRpmTypeCutThreeStepChannel.ChannelType);
            cutRpmTypeCutThreeStepChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRpmTypeCutThreeStepChannel.ChannelType);
            cutRpmTypeCutThreeStepChannel.MinValue = 0;
            cutRpmTypeCutThreeStepChannel.MaxValue = 100;

            DataloggerChannel cutRpmTypeCutCutSecureChannel = new DataloggerChannel();
            cutRpmTypeCutCutSecureChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutRpmTypeCutCutSecureChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRpmTypeCutCutSecureChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRpmTypeCutCutSecureChannel.Smooth = 0; //Desabilita o smooth
            cutRpmTypeCutCutSecureChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRpmTypeCutCutSecureChannel.ChannelType);
            cutRpmTypeCutCutSecureChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRpmTypeCutCutSecureChannel.ChannelType);
            cutRpmTypeCutCutSecureChannel.MinValue = 0;
            cutRpmTypeCutCutSecureChannel.MaxValue = 100;

            DataloggerChannel cutRpmTypeCutWheelieCtrlChannel = new DataloggerChannel();
            cutRpmTypeCutWheelieCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutRpmTypeCutWheelieCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRpmTypeCutWheelieCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRpmTypeCutWheelieCtrlChannel.Smooth = 0; //Desabilita o smooth
            cutRpmTypeCutWheelieCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRpmTypeCutWheelieCtrlChannel.ChannelType);
            cutRpmTypeCutWheelieCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRpmTypeCutWheelieCtrlChannel.ChannelType);
            cutRpmTypeCutWheelieCtrlChannel.MinValue = 0;
            cutRpmTypeCutWheelieCtrlChannel.MaxValue = 100;

            DataloggerChannel cutRpmTypeCutDavisCtrlChannel = new DataloggerChannel();
            cutRpmTypeCutDavisCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutRpmTypeCutDavisCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRpmTypeCutDavisCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRpmTypeCutDavisCtrlChannel.Smooth = 0; //Desabilita o smooth
            cutRpmTypeCutDavisCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRpmTypeCutDavisCtrlChannel.ChannelType);
            cutRpmTypeCutDavisCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRpmTypeCutDavisCtrlChannel.ChannelType);
            cutRpmTypeCutDavisCtrlChannel.MinValue = 0;
            cutRpmTypeCutDavisCtrlChannel.MaxValue = 100;

            DataloggerChannel cutRpmTypeCutGearchangeOutChannel = new DataloggerChannel();
            cutRpmTypeCutGearchangeOutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutRpmTypeCutGearchangeOutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRpmTypeCutGearchangeOutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRpmTypeCutGearchangeOutChannel.Smooth = 0; //Desabilita o smooth
            cutRpmTypeCutGearchangeOutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRpmTypeCutGearchangeOutChannel.ChannelType);
            cutRpmTypeCutGearchangeOutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRpmTypeCutGearchangeOutChannel.ChannelType);
            cutRpmTypeCutGearchangeOutChannel.MinValue = 0;
            cutRpmTypeCutGearchangeOutChannel.MaxValue = 100;

            DataloggerChannel cutRpmTypeCutGearchangeCtrlChannel = new DataloggerChannel();
            cutRpmTypeCutGearchangeCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutRpmTypeCutGearchangeCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRpmTypeCutGearchangeCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRpmTypeCutGearchangeCtrlChannel.Smooth = 0; //Desabilita o smooth
            cutRpmTypeCutGearchangeCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRpmTypeCutGearchangeCtrlChannel.ChannelType);
            cutRpmTypeCutGearchangeCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRpmTypeCutGearchangeCtrlChannel.ChannelType);
            cutRpmTypeCutGearchangeCtrlChannel.MinValue = 0;
            cutRpmTypeCutGearchangeCtrlChannel.MaxValue = 100;

            // Each input sample appends exactly one value to each of the 14 channels: the low byte
            // goes to the channel whose type matches the high byte, and 0 goes to the rest. This
            // keeps all 14 as long as the carrier, so equal indices map to equal times under the
            // shared rate.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double valCutType = cutChannelBuffer.Values[i];
                // Values outside 0 to 65535 become 0 so Convert.ToUInt16 cannot throw, and 0
                // decodes as type 0 with value 0. Fractional values are rounded by
                // Convert.ToUInt16.
                if (valCutType > 65535 || valCutType < 0)
                    valCutType = 0;

                // Example: 0x0350 (848) has high byte 3 as the cut type and low byte 0x50, so 80
                // goes to the matching channel. A high byte that matches none of the listed types
                // puts 0 in all 14 channels.
                DataloggerFile.CutTypeEnum bufCutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(valCutType));
                double valCutRpm = BitMisc.GetLowByte(Convert.ToUInt16(valCutType));

                if (bufCutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutRpmTypeCutSecureModeChannel.Values.Add(valCutRpm);
                else
                    cutRpmTypeCutSecureModeChannel.Values.Add(0);

                if (bufCutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutRpmTypeCutHardCutChannel.Values.Add(valCutRpm);
                else
                    cutRpmTypeCutHardCutChannel.Values.Add(0);

                if (bufCutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutRpmTypeBurnoutCutChannel.Values.Add(valCutRpm); 
                else
                    cutRpmTypeBurnoutCutChannel.Values.Add(0);

                if (bufCutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutRpmTypeCutBurnoutLimitChannel.Values.Add(valCutRpm);
                else
                    cutRpmTypeCutBurnoutLimitChannel.Values.Add(0);

                if (bufCutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutRpmTypeCutTwoStepChannel.Values.Add(valCutRpm);
                else
                    cutRpmTypeCutTwoStepChannel.Values.Add(0);

                if (bufCutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutRpmTypeCutRevLimiterChannel.Values.Add(valCutRpm);
                else
                    cutRpmTypeCutRevLimiterChannel.Values.Add(0);

                if (bufCutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutRpmTypeCutExternLimitChannel.Values.Add(valCutRpm);
                else
                    cutRpmTypeCutExternLimitChannel.Values.Add(0);

                if (bufCutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutRpmTypeCutDriveshaftLimitChannel.Values.Add(valCutRpm);
                else
                    cutRpmTypeCutDriveshaftLimitChannel.Values.Add(0);

                if (bufCutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutRpmTypeCutThreeStepChannel.Values.Add(valCutRpm);
                else
                    cutRpmTypeCutThreeStepChannel.Values.Add(0);

                if (bufCutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutRpmTypeCutCutSecureChannel.Values.Add(valCutRpm);
                else
                    cutRpmTypeCutCutSecureChannel.Values.Add(0);

                if (bufCutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutRpmTypeCutWheelieCtrlChannel.Values.Add(valCutRpm);
                else
                    cutRpmTypeCutWheelieCtrlChannel.Values.Add(0);

                if (bufCutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cutRpmTypeCutDavisCtrlChannel.Values.Add(valCutRpm);
                else
                    cutRpmTypeCutDavisCtrlChannel.Values.Add(0);

                if (bufCutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutRpmTypeCutGearchangeOutChannel.Values.Add(valCutRpm);
                else
                    cutRpmTypeCutGearchangeOutChannel.Values.Add(0);

                if (bufCutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cutRpmTypeCutGearchangeCtrlChannel.Values.Add(valCutRpm);
                else
                    cutRpmTypeCutGearchangeCtrlChannel.Values.Add(0);
            }

            // Every channel is added either way, but one that never holds a value above 0 gets
            // Enable set to false. The same rule is applied to each of the 14 channels below.
            if (cutRpmTypeCutSecureModeChannel.Values.Where(x => x > 0).Count() == 0)
                cutRpmTypeCutSecureModeChannel.Enable = false;
            LogFile.Channels.Add(cutRpmTypeCutSecureModeChannel);
            if (cutRpmTypeCutHardCutChannel.Values.Where(x => x > 0).Count() == 0)
                cutRpmTypeCutHardCutChannel.Enable = false;
            LogFile.Channels.Add(cutRpmTypeCutHardCutChannel);
            if (cutRpmTypeBurnoutCutChannel.Values.Where(x => x > 0).Count() == 0)
                cutRpmTypeBurnoutCutChannel.Enable = false;
            LogFile.Channels.Add(cutRpmTypeBurnoutCutChannel);
            if (cutRpmTypeCutBurnoutLimitChannel.Values.Where(x => x > 0).Count() == 0)
                cutRpmTypeCutBurnoutLimitChannel.Enable = false;
            LogFile.Channels.Add(cutRpmTypeCutBurnoutLimitChannel);
            if (cutRpmTypeCutTwoStepChannel.Values.Where(x => x > 0).Count() == 0)
                cutRpmTypeCutTwoStepChannel.Enable = false;
            LogFile.Channels.Add(cutRpmTypeCutTwoStepChannel);
            if (cutRpmTypeCutRevLimiterChannel.Values.Where(x => x > 0).Count() == 0)
                cutRpmTypeCutRevLimiterChannel.Enable = false;
            LogFile.Channels.Add(cutRpmTypeCutRevLimiterChannel);
            if (cutRpmTypeCutExternLimitChannel.Values.Where(x => x > 0).Count() == 0)
                cutRpmTypeCutExternLimitChannel.Enable = false;
            LogFile.Channels.Add(cutRpmTypeCutExternLimitChannel);
            if (cutRpmTypeCutDriveshaftLimitChannel.Values.Where(x => x > 0).Count() == 0)
                cutRpmTypeCutDriveshaftLimitChannel.Enable = false;
            LogFile.Channels.Add(cutRpmTypeCutDriveshaftLimitChannel);
            if (cutRpmTypeCutThreeStepChannel.Values.Where(x => x > 0).Count() == 0)
                cutRpmTypeCutThreeStepChannel.Enable = false;
            LogFile.Channels.Add(cutRpmTypeCutThreeStepChannel);
            if (cutRpmTypeCutCutSecureChannel.Values.Where(x => x > 0).Count() == 0)
                cutRpmTypeCutCutSecureChannel.Enable = false;
            LogFile.Channels.Add(cutRpmTypeCutCutSecureChannel);
            if (cutRpmTypeCutWheelieCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutRpmTypeCutWheelieCtrlChannel.Enable = false;
            LogFile.Channels.Add(cutRpmTypeCutWheelieCtrlChannel);
            if (cutRpmTypeCutDavisCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutRpmTypeCutDavisCtrlChannel.Enable = false;
            LogFile.Channels.Add(cutRpmTypeCutDavisCtrlChannel);
            if (cutRpmTypeCutGearchangeOutChannel.Values.Where(x => x > 0).Count() == 0)
                cutRpmTypeCutGearchangeOutChannel.Enable = false;
            LogFile.Channels.Add(cutRpmTypeCutGearchangeOutChannel);
            if (cutRpmTypeCutGearchangeCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutRpmTypeCutGearchangeCtrlChannel.Enable = false;
            LogFile.Channels.Add(cutRpmTypeCutGearchangeCtrlChannel);
        }

        /// <summary>
        /// Appends, in their given order, only the decoder channels whose Enable is true. Disabled
        /// ones are not added to LogFile at all.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> enableDigitalChannels = list.Where(x => x.Enable).ToList();
            foreach (DataloggerChannel channel in enableDigitalChannels)
            {
                LogFile.Channels.Add(channel);
            }
        }
    }
}
