/*
 * Rebuilds a DataloggerFile from a flat list of 16-bit words by checking a start marker, reading a
 * header and channel descriptors, then dealing the remaining words out to channels by the
 * repeating LOG_STRUCT schedule. Once raw samples are in place it derives duty and flow channels,
 * splits the packed cut word into one channel per cut type, expands the two digital words into bit
 * channels, and drops the three raw carrier channels. It then styles and sorts the channels and
 * trims start and end times. LogFile is the only shared state, and each step reads or extends its
 * Channels list, so the call order inside UpdateData matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Handles the layout tagged with VERSION 127 and fills the held LogFile in place; it keeps no
    /// other state between calls.
    /// </summary>
    public class Converter_127 : IConverter
    {
        /// <summary>
        /// Passed to every MeasureValueUtils.GetMeasureValue call so raw words are scaled by the
        /// rules for this layout version.
        /// </summary>
        private static readonly int VERSION = 127;

        /// <summary>
        /// Target that UpdateData clears and refills; its Adjust should be set before conversion,
        /// because sample scaling, min/max ranges and the derived duty and flow channels all read
        /// it, and InsertMathChannels does nothing when it is null.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// One 40-step cycle of the sample schedule: at step k every channel whose SampleRate is
        /// less than or equal to LOG_STRUCT[k] receives one word. Counting the entries (twenty 5s,
        /// ten 10s, five 20s, four 40s, one 200), a rate-5 channel gets 40 samples per cycle, rate
        /// 10 gets 20, rate 20 gets 10, rate 40 gets 5 and rate 200 gets 1, that is 200 /
        /// SampleRate samples per cycle.
        /// </summary>
        private static readonly int[] LOG_STRUCT = new int[]
        {
            5, 10, 5, 20, 5, 10, 5, 40, 5, 10, 5, 20, 5, 10, 5, 40, 5, 10, 5, 20, 5, 10, 5, 40, 5, 10, 5, 20, 5, 10, 5, 40, 5, 10, 5, 20, 5, 10, 5, 200
        };

        /// <summary>
        /// Only stores the target file; nothing is read or validated until UpdateData runs.
        /// </summary>
        public Converter_127(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Word 2 of the header holds the adjust id; the short widens to int, and a buffer of three
        /// words or fewer yields -1 instead of throwing.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2) return buffer[2];
            return -1;
        }

        /// <summary>
        /// Expects word 0 as the start marker, 1 version, 2 adjust id, 3 total channel count, 4-5
        /// and 6-7 the two digital channel words, 9 the cut channel rate, then two words per extra
        /// channel from index 10, followed by sample data. A buffer shorter than its own header and
        /// descriptors throws an index exception.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            int buffer_idx;

            // Any other first word aborts before LogFile is touched; the message prints the word
            // as four hex digits.
            if (buffer[0] != unchecked((short)0xaaaa)) throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Replacing the list means a second call discards the channels built by an earlier one
            // instead of appending to them.
            LogFile.Channels = new List<DataloggerChannel>();
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[1];
            LogFile.AdjustID = buffer[2]; 
            // The count includes the three fixed carrier channels built below, so only
            // ChannelsCount - 3 descriptors follow in the buffer.
            LogFile.ChannelsCount = buffer[3];

            // These two objects parse their header words and later turn the carrier channels'
            // samples into separate bit channels; their SampleRate is what the carriers use in the
            // schedule.
            DataloggerDigitalChannel digitalChannel0 = new DataloggerDigitalChannel(buffer[4], buffer[5]);
            DataloggerDigitalChannel2 digitalChannel1 = new DataloggerDigitalChannel2(buffer[6], buffer[7]);

            DataloggerChannel digitalInCut = new DataloggerChannel();
            digitalInCut.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalInCut.SampleRate = digitalChannel0.SampleRate;
            LogFile.Channels.Add(digitalInCut);

            DataloggerChannel digitalInCut2 = new DataloggerChannel();
            digitalInCut2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalInCut2.SampleRate = digitalChannel1.SampleRate;
            LogFile.Channels.Add(digitalInCut2);

            // Raw carrier for the packed cut word, whose rate comes straight from word 9;
            // InsertCutChannel later splits it and it is removed afterwards.
            DataloggerChannel cutChannelBuffer = new DataloggerChannel();
            cutChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            cutChannelBuffer.SampleRate = buffer[9];
            LogFile.Channels.Add(cutChannelBuffer);

            // Descriptors start right after the fixed header. Example: ChannelsCount 5 gives two
            // descriptors at words 10-11 and 12-13, and sample data begins at word 14.
            buffer_idx = 10;
            //Inciar no 3, as 3 primeiras canais já foram tratados
            for (int i = 3; i < LogFile.ChannelsCount; i++)
            {
                DataloggerChannel chBuff = new DataloggerChannel();
                chBuff.ChannelType = ((int)buffer[buffer_idx++]).TryParseEnum(chBuff.ChannelType);
                // The second descriptor word is the rate that decides, through LOG_STRUCT, how
                // often this channel takes a word from the data area.
                chBuff.SampleRate = buffer[buffer_idx++];
                chBuff.Enable = DataloggerUtils.GetEnabledChannels(chBuff.ChannelType);
                chBuff.Visible = DataloggerUtils.GetVisibleChannels(chBuff.ChannelType);
                chBuff.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, chBuff.ChannelType);
                chBuff.MinValue = MeasureValueUtils.GetMeasureMinValue(chBuff.ChannelType, LogFile.Adjust);
                chBuff.MaxValue = MeasureValueUtils.GetMeasureMaxValue(chBuff.ChannelType, LogFile.Adjust);
                chBuff.FixScale = DataloggerUtils.GetFixedScaleConfig(chBuff.ChannelType);
                chBuff.MinValue = 0d;
                chBuff.MaxValue = 1d;
                // Every descriptor channel is treated as analog, unlike the cut and digital
                // channels built later.
                chBuff.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                LogFile.Channels.Add(chBuff);

                // The channel is already added when this throws, so a zero rate leaves LogFile
                // partly rebuilt and the caller gets the exception.
                if (chBuff.SampleRate == 0) throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            // Builds the order in which words are read within each schedule step: grouped by rate
            // ascending, then by channel position. Example: channel rates [5, 20, 5] give indexes
            // [0, 2, 1]. A channel whose rate is none of these five values never appears here and
            // receives no samples.
            int[] sampleRate = new int[] { 5, 10, 20, 40, 200 };
            List<int> indexes = new List<int>();

            for (int i = 0; i < sampleRate.Length; i++)
            {
                for (int j = 0; j < LogFile.Channels.Count; j++)
                {
                    if (LogFile.Channels[j].SampleRate == sampleRate[i]) indexes.Add(j);
                }
            }

            // Position within LOG_STRUCT for the current step.
            int bufferMutex = 0;

            // Stops when the words run out; the empty-indexes guard prevents an endless loop when
            // no channel has a scheduled rate.
            while (buffer_idx < buffer.Count && indexes.Count > 0)
            {
                foreach (int tablecount in indexes)
                {
                    // Example: at a step whose schedule value is 20, channels with rate 5, 10 or
                    // 20 each take one word, while rate-40 and rate-200 channels wait.
                    if (LogFile.Channels[tablecount].SampleRate <= LOG_STRUCT[bufferMutex])
                    {
                        // The post-increment consumes exactly one word per qualifying channel, so
                        // word order in the buffer must match the order of indexes.
                        LogFile.Channels[tablecount].Values.Add(MeasureValueUtils.GetMeasureValue(LogFile.Channels[tablecount].ChannelType, buffer[buffer_idx++], LogFile.Adjust, VERSION));
                        if (buffer_idx >= buffer.Count)
                        {
                            // This leaves only the foreach; the while condition then ends the
                            // outer loop, so the last step may fill only some of its channels and
                            // lengths can differ by one.
                            break;
                        }
                    }
                }

                bufferMutex++;
                // Wraps back to the first step so the 40-step cycle repeats for the whole buffer.
                if (bufferMutex >= LOG_STRUCT.Length) bufferMutex = 0;
            }

            // The end time is trimmed before derived channels exist. Math channels need the
            // injector and RPM samples filled above, and the cut and digital carriers must be
            // split before they are removed below.
            LocateEndTime();
            InsertMathChannels();
            InsertCutChannel(cutChannelBuffer);
            // Carrier samples are decoded into each object's own bit channels;
            // InsertDigitalChannels then copies only the enabled ones into the file.
            digitalChannel0.UpdateValues(digitalInCut);
            digitalChannel1.UpdateValues(digitalInCut2);

            InsertDigitalChannels(digitalChannel0.Channels);
            InsertDigitalChannels(digitalChannel1.Channels);

            // The raw carriers have served their purpose and would otherwise show up as plain
            // channels; removal happens before styling and sorting so they get neither.
            LogFile.Channels.Remove(digitalInCut);
            LogFile.Channels.Remove(digitalInCut2);
            LogFile.Channels.Remove(cutChannelBuffer);

            // Colour, group and order come from tables keyed only by channel type, so channels of
            // the same type look and sort alike.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            // LINQ OrderBy is a stable sort, so channels with equal Group and Order keep their
            // insertion order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last because it rewrites OffSetTime and then recomputes the end time with that
            // offset.
            LocateStartTime(InSensor.MeasureTypeEnum.TwoStep_Digital_Index);
        }

        /// <summary>
        /// Shortens EndTime to the time of the last sample of the channel named by
        /// LogFile.TopChannel, using the current offset; when that channel is absent EndTime is
        /// left as it is.
        /// </summary>
        private void LocateEndTime()
        {
            double goodEndTime = LogFile.EndTime;
            DataloggerChannel engineTakeOff = LogFile.GetChannelByType(LogFile.TopChannel);
            if (engineTakeOff != null)
                goodEndTime = engineTakeOff.GetTime(engineTakeOff.Values.Count - 1, LogFile.OffSetTime);

            // Only ever shrinks EndTime, so repeated calls cannot extend the visible range.
            if (goodEndTime < LogFile.EndTime)
                LogFile.EndTime = goodEndTime;
        }

        /// <summary>
        /// Looks for the latest stretch longer than 0.6 time units in which the given digital
        /// channel holds its less frequent value, and uses that stretch's end as the new time
        /// offset. Nothing changes when no channel of that type exists.
        /// </summary>
        private void LocateStartTime(InSensor.MeasureTypeEnum twoStepEnum)
        {
            DataloggerChannel channel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();

            if (channel != null)
            {
                // Mode 1 is the default and also the result on a tie.
                int digitalMode = 1;

                // An exception during counting is swallowed, leaving digitalMode at 1.
                try
                {
                    // Counts zeros and ones; the rarer value becomes digitalMode, so when ones
                    // outnumber zeros the search looks for zeros.
                    int countT = channel.Values.Where(x => x == 0).Count();
                    int countF = channel.Values.Where(x => x == 1).Count();

                    if (countF > countT) digitalMode = 0;
                }
                catch (Exception) { }

                double currTime_start = 0.0d;
                double currTime_end = 0.0d;

                double result = 0.0d;

                // True while inside a run of samples equal to digitalMode; any other value ends
                // the run.
                bool MDT = false;

                for (int i = 0; i < channel.Values.Count; i++)
                {
                    if (channel.Values[i] == digitalMode)
                    {
                        if (MDT == false)
                        {
                            MDT = true;
                            // The first matching sample of a run fixes its start time;
                            // currTime_end still holds the previous run's end, so the difference
                            // is negative until the run grows.
                            currTime_start = channel.GetTime(i, LogFile.OffSetTime);
                        }
                        else
                        {
                            // Each further matching sample moves the end time forward.
                            currTime_end = channel.GetTime(i, LogFile.OffSetTime);
                        }
                    }
                    else
                    {
                        MDT = false;
                    }

                    // Example with samples 0.1 apart and a run from 1.0 to 1.8: at 1.7 the span is
                    // 0.7, so result becomes 1.7 and then 1.8. Later iterations keep rewriting the
                    // same value until a newer long run replaces it.
                    if (currTime_end - currTime_start > 0.6)
                    {
                        result = currTime_end;
                    }
                }              

                // With no run longer than 0.6 the offset is reset to 0 rather than kept.
                LogFile.OffSetTime = result;

                // A found offset also sets StartTime to -1; with none, StartTime is unchanged.
                if (result > 0.0d) LogFile.StartTime = -1.0d;

                // The end time depends on OffSetTime through GetTime, so it is recomputed against
                // the new offset.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Adds derived duty and flow channels after each injector bank channel and a flow channel
        /// after the ProNitro enrichment channel.
        /// </summary>
        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null) return;
            // New channels are gathered separately because adding to LogFile.Channels inside its
            // own foreach would throw an InvalidOperationException.
            List<DataloggerChannel> channelList = new List<DataloggerChannel>();

            foreach (var channel in LogFile.Channels)
            {
                if (channel.ChannelType == InSensor.MeasureTypeEnum.InjBankAIndex)
                {
                    DataloggerChannel channelBuff = CreateDutyChannel(channel,
                                                            InSensor.MeasureTypeEnum.InjBankADutyIndex, LogFile.Channels.Count + channelList.Count,
                                                            LogFile.Adjust.Config.EngineFlags.BankA_Mode,
                                                            LogFile.Adjust.Config.EngineFlags.EngineType);
                    if (channelBuff != null)
                        channelList.Add(channelBuff);

                    DataloggerChannel channelBuffFlow = CreateFlowChannel(channel, InSensor.MeasureTypeEnum.FlowBankA, LogFile.Channels.Count + channelList.Count,
                                                            LogFile.Adjust.Config.EngineFlags.BankA_Mode,
                                                            LogFile.Adjust.Config.EngineFlags.EngineType,
                                                            LogFile.Adjust.Config.InjBankA_TotalFlow);
                    if (channelBuffFlow != null)
                        channelList.Add(channelBuffFlow);
                }
                else if (channel.ChannelType == InSensor.MeasureTypeEnum.InjBankBIndex)
                {
                    DataloggerChannel channelBuff = CreateDutyChannel(channel, InSensor.MeasureTypeEnum.InjBankBDutyIndex,
                                                            LogFile.Channels.Count + channelList.Count,
                                                            LogFile.Adjust.Config.EngineFlags.BankB_Mode,
                                                            LogFile.Adjust.Config.EngineFlags.EngineType);
                    if (channelBuff != null) channelList.Add(channelBuff);

                    DataloggerChannel channelBuffFlow = CreateFlowChannel(channel, InSensor.MeasureTypeEnum.FlowBankB,
                                                            LogFile.Channels.Count + channelList.Count,
                                                            LogFile.Adjust.Config.EngineFlags.BankB_Mode,
                                                            LogFile.Adjust.Config.EngineFlags.EngineType,
                                                            LogFile.Adjust.Config.InjBankB_TotalFlow);
                    if (channelBuffFlow != null) channelList.Add(channelBuffFlow);
                }
                else if (channel.ChannelType == InSensor.MeasureTypeEnum.ProNitro_EnrichIndex)
                {
                    // The ProNitro flow channel is computed with the bank A mode and the bank A
                    // total flow.
                    DataloggerChannel channelBuffFlow = CreateFlowChannel(channel, InSensor.MeasureTypeEnum.FlowProNitro,
                                            LogFile.Channels.Count + channelList.Count,
                                            LogFile.Adjust.Config.EngineFlags.BankA_Mode,
                                            LogFile.Adjust.Config.EngineFlags.EngineType,
                                            LogFile.Adjust.Config.InjBankA_TotalFlow);
                    if (channelBuffFlow != null) channelList.Add(channelBuffFlow);
                }
            }

            // Derived channels land at the end of the list, after every raw channel; the later
            // sort reorders them.
            LogFile.Channels.AddRange(channelList);
        }

        /// <summary>
        /// Splits each packed cut sample into twelve channels, one per cut type, all sharing the
        /// carrier's rate and using the Cut value type with smoothing off and a fixed 0 to 1 range.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            DataloggerChannel cutChannelSecure = new DataloggerChannel();
            cutChannelSecure.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutChannelSecure.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelSecure.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelSecure.Smooth = 0;
            cutChannelSecure.Visible = DataloggerUtils.GetVisibleChannels(cutChannelSecure.ChannelType);
            cutChannelSecure.Enable = DataloggerUtils.GetEnabledChannels(cutChannelSecure.ChannelType);
            cutChannelSecure.MinValue = 0.0d;
            cutChannelSecure.MaxValue = 1.0d;

            DataloggerChannel hardCut = new DataloggerChannel();
            hardCut.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            hardCut.SampleRate = cutChannelBuffer.SampleRate;
            hardCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            hardCut.Smooth = 0;
            hardCut.Visible = DataloggerUtils.GetVisibleChannels(hardCut.ChannelType);
            hardCut.Enable = DataloggerUtils.GetEnabledChannels(hardCut.ChannelType);
            hardCut.MinValue = 0.0d;
            hardCut.MaxValue = 1.0d;

            DataloggerChannel burnout_cut = new DataloggerChannel();
            burnout_cut.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            burnout_cut.SampleRate = cutChannelBuffer.SampleRate;
            burnout_cut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            burnout_cut.Smooth = 0;
            burnout_cut.Visible = DataloggerUtils.GetVisibleChannels(burnout_cut.ChannelType);
            burnout_cut.Enable = DataloggerUtils.GetEnabledChannels(burnout_cut.ChannelType);
            burnout_cut.MinValue = 0.0d;
            burnout_cut.MaxValue = 1.0d;

            DataloggerChannel burnout_cut_limit = new DataloggerChannel();
            burnout_cut_limit.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            burnout_cut_limit.SampleRate = cutChannelBuffer.SampleRate;
            burnout_cut_limit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            burnout_cut_limit.Smooth = 0;
            burnout_cut_limit.Visible = DataloggerUtils.GetVisibleChannels(burnout_cut_limit.ChannelType);
            burnout_cut_limit.Enable = DataloggerUtils.GetEnabledChannels(burnout_cut_limit.ChannelType);
            burnout_cut_limit.MinValue = 0.0d;
            burnout_cut_limit.MaxValue = 1.0d;

            DataloggerChannel twostep = new DataloggerChannel();
            twostep.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            twostep.SampleRate = cutChannelBuffer.SampleRate;
            twostep.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            twostep.Smooth = 0;
            twostep.Visible = DataloggerUtils.GetVisibleChannels(twostep.ChannelType);
            twostep.Enable = DataloggerUtils.GetEnabledChannels(twostep.ChannelType);
            twostep.MinValue = 0.0d;
            twostep.MaxValue = 1.0d;

            DataloggerChannel revlimiter = new DataloggerChannel();
            revlimiter.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            revlimiter.SampleRate = cutChannelBuffer.SampleRate;
            revlimiter.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            revlimiter.Smooth = 0;
            revlimiter.Visible = DataloggerUtils.GetVisibleChannels(revlimiter.ChannelType);
            revlimiter.Enable = DataloggerUtils.GetEnabledChannels(revlimiter.ChannelType);
            revlimiter.MinValue = 0.0d;
            revlimiter.MaxValue = 1.0d;

            DataloggerChannel extern_cut = new DataloggerChannel();
            extern_cut.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            extern_cut.SampleRate = cutChannelBuffer.SampleRate;
            extern_cut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            extern_cut.Smooth = 0;
            extern_cut.Visible = DataloggerUtils.GetVisibleChannels(extern_cut.ChannelType);
            extern_cut.Enable = DataloggerUtils.GetEnabledChannels(extern_cut.ChannelType);
            extern_cut.MinValue = 0.0d;
            extern_cut.MaxValue = 1.0d;

            DataloggerChannel driveShaftChannel = new DataloggerChannel();
            driveShaftChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            driveShaftChannel.SampleRate = cutChannelBuffer.SampleRate;
            driveShaftChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            driveShaftChannel.Smooth = 0;
            driveShaftChannel.Visible = DataloggerUtils.GetVisibleChannels(driveShaftChannel.ChannelType);
            driveShaftChannel.Enable = DataloggerUtils.GetEnabledChannels(driveShaftChannel.ChannelType);
            driveShaftChannel.MinValue = 0.0d;
            driveShaftChannel.MaxValue = 1.0d;

            DataloggerChannel thrreStepCutRpmChannel = new DataloggerChannel();
            thrreStepCutRpmChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            thrreStepCutRpmChannel.SampleRate = cutChannelBuffer.SampleRate;
            thrreStepCutRpmChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            thrreStepCutRpmChannel.Smooth = 0;
            thrreStepCutRpmChannel.Visible = DataloggerUtils.GetVisibleChannels(thrreStepCutRpmChannel.ChannelType);
            thrreStepCutRpmChannel.Enable = DataloggerUtils.GetEnabledChannels(thrreStepCutRpmChannel.ChannelType);
            thrreStepCutRpmChannel.MinValue = 0.0d;
            thrreStepCutRpmChannel.MaxValue = 1.0d;

            DataloggerChannel msdCutSecureRpmChannel = new DataloggerChannel();
            msdCutSecureRpmChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            msdCutSecureRpmChannel.SampleRate = cutChannelBuffer.SampleRate;
            msdCutSecureRpmChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            msdCutSecureRpmChannel.Smooth = 0;
            msdCutSecureRpmChannel.Visible = DataloggerUtils.GetVisibleChannels(msdCutSecureRpmChannel.ChannelType);
            msdCutSecureRpmChannel.Enable = DataloggerUtils.GetEnabledChannels(msdCutSecureRpmChannel.ChannelType);
            msdCutSecureRpmChannel.MinValue = 0.0d;
            msdCutSecureRpmChannel.MaxValue = 1.0d;

            DataloggerChannel wheelieCut = new DataloggerChannel();
            wheelieCut.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            wheelieCut.SampleRate = cutChannelBuffer.SampleRate;
            wheelieCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            wheelieCut.Smooth = 0;
            wheelieCut.Visible = DataloggerUtils.GetVisibleChannels(wheelieCut.ChannelType);
            wheelieCut.Enable = DataloggerUtils.GetEnabledChannels(wheelieCut.ChannelType);
            wheelieCut.MinValue = 0.0d;
            wheelieCut.MaxValue = 1.0d;

            DataloggerChannel davisCut = new DataloggerChannel();
            davisCut.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            davisCut.SampleRate = cutChannelBuffer.SampleRate;
            davisCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            davisCut.Smooth = 0;
            davisCut.Visible = DataloggerUtils.GetVisibleChannels(davisCut.ChannelType);
            davisCut.Enable = DataloggerUtils.GetEnabledChannels(davisCut.ChannelType);
            davisCut.MinValue = 0.0d;
            davisCut.MaxValue = 1.0d;

            // Every output channel gets exactly one value per raw sample, so all twelve stay the
            // same length as the carrier and aligned in time.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double cutValue = cutChannelBuffer.Values[i];

                // Values outside the unsigned 16-bit range become 0, which keeps Convert.ToUInt16
                // from throwing an OverflowException.
                if (cutValue > 65535.0d || cutValue < 0.0d)
                    cutValue = 0.0d;

                // The high byte selects the cut type and the low byte is the value. Example: raw
                // 0x0305 gives type code 3 and value 5; the channel whose CutTypeEnum equals 3
                // gets 5 and every other channel gets 0 for that sample.
                DataloggerFile.CutTypeEnum type = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(cutValue));

                double _value = BitMisc.GetLowByte(Convert.ToUInt16(cutValue));

                if (type == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutChannelSecure.Values.Add(_value);
                else
                    cutChannelSecure.Values.Add(0.0d);

                if (type == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    hardCut.Values.Add(_value);
                else
                    hardCut.Values.Add(0.0d);

                if (type == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    burnout_cut.Values.Add(_value);
                else
                    burnout_cut.Values.Add(0.0d);

                if (type == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    burnout_cut_limit.Values.Add(_value);
                else
                    burnout_cut_limit.Values.Add(0.0d);

                if (type == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    twostep.Values.Add(_value);
                else
                    twostep.Values.Add(0.0d);

                if (type == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    revlimiter.Values.Add(_value);
                else
                    revlimiter.Values.Add(0.0d);

                if (type == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    extern_cut.Values.Add(_value);
                else
                    extern_cut.Values.Add(0.0d);

                if (type == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    driveShaftChannel.Values.Add(_value);
                else
                    driveShaftChannel.Values.Add(0.0d);

                if (type == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    thrreStepCutRpmChannel.Values.Add(_value);
                else
                    thrreStepCutRpmChannel.Values.Add(0.0d);

                if (type == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    msdCutSecureRpmChannel.Values.Add(_value);
                else
                    msdCutSecureRpmChannel.Values.Add(0.0d);

                if (type == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    wheelieCut.Values.Add(_value);
                else
                    wheelieCut.Values.Add(0.0d);

                if (type == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    davisCut.Values.Add(_value);
                else
                    davisCut.Values.Add(0.0d);
            }

            // A channel with no positive value is disabled but still added, so every cut type is
            // always present in the file.
            if (cutChannelSecure.Values.Where(x => x > 0).Count() == 0) cutChannelSecure.Enable = false;
            LogFile.Channels.Add(cutChannelSecure);

            if (hardCut.Values.Where(x => x > 0).Count() == 0) hardCut.Enable = false;
            LogFile.Channels.Add(hardCut);

            if (burnout_cut.Values.Where(x => x > 0).Count() == 0) burnout_cut.Enable = false;
            LogFile.Channels.Add(burnout_cut);

            if (burnout_cut_limit.Values.Where(x => x > 0).Count() == 0) burnout_cut_limit.Enable = false;
            LogFile.Channels.Add(burnout_cut_limit);

            if (twostep.Values.Where(x => x > 0).Count() == 0) twostep.Enable = false;
            LogFile.Channels.Add(twostep);

            if (revlimiter.Values.Where(x => x > 0).Count() == 0) revlimiter.Enable = false;
            LogFile.Channels.Add(revlimiter);

            if (extern_cut.Values.Where(x => x > 0).Count() == 0) extern_cut.Enable = false;
            LogFile.Channels.Add(extern_cut);

            if (driveShaftChannel.Values.Where(x => x > 0).Count() == 0) driveShaftChannel.Enable = false;
            LogFile.Channels.Add(driveShaftChannel);

            if (thrreStepCutRpmChannel.Values.Where(x => x > 0).Count() == 0) thrreStepCutRpmChannel.Enable = false;
            LogFile.Channels.Add(thrreStepCutRpmChannel);

            if (msdCutSecureRpmChannel.Values.Where(x => x > 0).Count() == 0) msdCutSecureRpmChannel.Enable = false;
            LogFile.Channels.Add(msdCutSecureRpmChannel);

            if (wheelieCut.Values.Where(x => x > 0).Count() == 0) wheelieCut.Enable = false;
            LogFile.Channels.Add(wheelieCut);

            if (davisCut.Values.Where(x => x > 0).Count() == 0) davisCut.Enable = false;
            LogFile.Channels.Add(davisCut);
        }

        /// <summary>
        /// Copies only channels whose Enable flag is set, after the digital object has decoded
        /// them; disabled bit channels are dropped entirely.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> _listBuff = list.Where(x => x.Enable == true).ToList();

            foreach (var c in _listBuff)
                LogFile.Channels.Add(c);
        }

        /// <summary>
        /// Builds a duty channel aligned sample by sample with the injector channel, using the RPM
        /// value at each sample's time. Returns null when there is no RPM channel, and the caller
        /// then adds nothing.
        /// </summary>
        private DataloggerChannel CreateDutyChannel(DataloggerChannel channel, InSensor.MeasureTypeEnum type, int idx, EngineFlagsType.BankModeEnum bankMode, EngineFlagsType.EngineTypeEnum engineType)
        {
            DataloggerChannel channelBuff = new DataloggerChannel();
            channelBuff.ChannelType = type;
            channelBuff.SampleRate = channel.SampleRate;
            channelBuff.Enable = DataloggerUtils.GetEnabledChannels(channelBuff.ChannelType);
            channelBuff.Visible = DataloggerUtils.GetVisibleChannels(channelBuff.ChannelType);
            channelBuff.MinValue = MeasureValueUtils.GetMeasureMinValue(channelBuff.ChannelType, LogFile.Adjust);
            channelBuff.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channelBuff.ChannelType, LogFile.Adjust);
            channelBuff.FixScale = DataloggerUtils.GetFixedScaleConfig(channelBuff.ChannelType);
            channelBuff.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channelBuff.ChannelType);

            DataloggerChannel rpmChannel = LogFile.GetChannelByType(InSensor.MeasureTypeEnum.RPMIndex);
            
            // The base is 120 only for the Pistao engine type in Sequencial or SemiSequencial
            // mode; every other combination keeps 60.
            double BUFF_BASE = 60.0d;

            if (engineType == EngineFlagsType.EngineTypeEnum.Pistao)
            {
                switch (bankMode)
                {
                    case EngineFlagsType.BankModeEnum.Batch:
                        BUFF_BASE = 60.0d;
                        break;
                    case EngineFlagsType.BankModeEnum.Sequencial:
                    case EngineFlagsType.BankModeEnum.SemiSequencial:
                        BUFF_BASE = 120.0d;
                        break;
                }
            }

            // The null check comes after the metadata is set, so that work is discarded when RPM
            // is missing.
            if (rpmChannel == null) return null;
            for (int i = 0; i < channel.Values.Count; i++)
            {
                double channelValueResult = 0.0d;
                double currentTime = channel.GetTime(i, LogFile.OffSetTime);

                // Duty = value * 100 / (BUFF_BASE / rpm * 1000). Example: rpm 6000 and base 120
                // give a divisor of 20, so a value of 5 becomes 25; with base 60 the divisor is 10
                // and it becomes 50. In double arithmetic an RPM of 0 makes the divisor infinite
                // and the result 0.
                channelValueResult = (channel.Values[i] * 100d) / (BUFF_BASE / rpmChannel.GetValueByTime(currentTime, LogFile.OffSetTime) * 1000.0d);
                channelBuff.Values.Add(channelValueResult);
            }

            return channelBuff;
        }

        /// <summary>
        /// Same per-sample duty calculation as CreateDutyChannel, then scaled by the bank's total
        /// flow; returns null when there is no RPM channel.
        /// </summary>
        private DataloggerChannel CreateFlowChannel(DataloggerChannel channel, InSensor.MeasureTypeEnum type, int idx, EngineFlagsType.BankModeEnum bankMode, EngineFlagsType.EngineTypeEnum engineType, double totalFlow)
        {
            DataloggerChannel channelBuff = new DataloggerChannel();
            channelBuff.ChannelType = type;
            channelBuff.SampleRate = channel.SampleRate;
            channelBuff.Enable = DataloggerUtils.GetEnabledChannels(channelBuff.ChannelType); ;
            channelBuff.Visible = DataloggerUtils.GetVisibleChannels(channelBuff.ChannelType);
            channelBuff.MinValue = MeasureValueUtils.GetMeasureMinValue(channelBuff.ChannelType, LogFile.Adjust);
            channelBuff.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channelBuff.ChannelType, LogFile.Adjust);
            channelBuff.FixScale = DataloggerUtils.GetFixedScaleConfig(channelBuff.ChannelType);
            channelBuff.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channelBuff.ChannelType);

            DataloggerChannel rpmChannel = LogFile.GetChannelByType(InSensor.MeasureTypeEnum.RPMIndex);

            if (rpmChannel == null) return null;
            for (int i = 0; i < channel.Values.Count; i++)
            {
                double channelValueResult = 0.0d;
                // The base is recomputed for each sample with the same rule as in
                // CreateDutyChannel: 120 for Pistao in Sequencial or SemiSequencial mode,
                // otherwise 60.
                double BUFF_BASE = 60.0d;
                if (engineType == EngineFlagsType.EngineTypeEnum.Pistao)
                {
                    switch (bankMode)
                    {
                        case EngineFlagsType.BankModeEnum.Batch:
                            BUFF_BASE = 60.0d;
                            break;
                        case EngineFlagsType.BankModeEnum.Sequencial:
                        case EngineFlagsType.BankModeEnum.SemiSequencial:
                            BUFF_BASE = 120.0d;
                            break;
                    }
                }

                double currentTime = channel.GetTime(i, LogFile.OffSetTime);

                channelValueResult = (channel.Values[i] * 100d) / (BUFF_BASE / rpmChannel.GetValueByTime(currentTime, LogFile.OffSetTime) * 1000.0d);
                // Flow = totalFlow * duty / 100. Example: a duty of 25 with totalFlow 400 gives
                // 100.
                channelBuff.Values.Add(totalFlow * channelValueResult / 100d);
            }

            return channelBuff;
        }
    }
}
