/*
 * Rebuilds a DataloggerFile's channel list from a buffer of 16-bit words in log format 130.
 * UpdateData checks the start word and reads a header of channel types and sample rates. It then
 * deals the remaining words out to channels through a fixed, repeating slot pattern, so faster
 * channels receive more samples. The packed digital and cut channels are split into separate
 * channels, and duty and flow channels are derived from the injector and RPM channels. The result
 * is coloured, grouped and sorted, and the file's end time and time offset are then located from
 * the top channel and the two-step channel.
 */
using FTManager_Bll.FTAdjust.Configuration.Engine;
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
    /// Each instance writes into the one DataloggerFile it holds, so every UpdateData call replaces
    /// that file's channel list instead of adding to it.
    /// </summary>
    public class Converter_130 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue with every sample, so the conversion of raw
        /// words can depend on the format.
        /// </summary>
        private static readonly int VERSION = 130;

        /// <summary>
        /// Slot pattern for the interleaved samples, repeated every 40 slots. In each slot, every
        /// channel whose SampleRate is at most the slot's value takes one word. Per cycle, rate 5
        /// matches all 40 slots, rate 10 matches 20, rate 20 matches 10, rate 40 matches 5 and rate
        /// 200 matches only the last slot. A channel with rate r therefore gets 200/r samples per
        /// cycle.
        /// </summary>
        private static readonly int[] LOG_STRUCT =
            new int[]{5, 10, 5, 20, 5, 10, 5, 40,
                      5, 10, 5, 20, 5, 10, 5, 40,
                      5, 10, 5, 20, 5, 10, 5, 40,
                      5, 10, 5, 20, 5, 10, 5, 40,
                      5, 10, 5, 20, 5, 10, 5, 200};

        /// <summary>
        /// Target of all parsing. UpdateData replaces its Channels and header fields, and the
        /// private helpers read and modify it, so it must be set before any call.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_130(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust ID from word 2, the same word UpdateData stores in LogFile.AdjustID,
        /// without checking the start word. A buffer of two words or fewer gives -1.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];

            return -1;
        }

        /// <summary>
        /// The buffer must hold at least 12 header words plus two per channel beyond the first
        /// four. Otherwise the List indexer throws ArgumentOutOfRangeException before any sample is
        /// read.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // 0xAAAA is above short.MaxValue, so it is cast unchecked to the matching negative
            // short before it is compared with the first word.
            if (buffer[0] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // The old channel list is discarded. FileVersion is set to the current DataloggerFile
            // constant rather than read from the buffer, while Version holds the word from the
            // buffer.
            LogFile.Channels = new List<DataloggerChannel>();
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[1];
            LogFile.AdjustID = buffer[2];
            LogFile.ChannelsCount = buffer[3];

            // Three packed digital channels are built from the word pairs 4–5, 6–7 and 8–9. Here
            // only their SampleRate is used; their samples are filled in later through
            // UpdateValues.
            DataloggerDigitalChannel digChannel = new DataloggerDigitalChannel(buffer[4], buffer[5]);
            DataloggerDigitalChannel2 digChannel2 = new DataloggerDigitalChannel2(buffer[6], buffer[7]);
            DataloggerDigitalChannel3 digChannel3 = new DataloggerDigitalChannel3(buffer[8], buffer[9]);

            // The four holder channels go in at indexes 0 to 3 so that the interleave loop fills
            // them like any other channel. They are removed again once their values have been
            // split into real channels.
            DataloggerChannel digChannelBuffer = new DataloggerChannel();
            digChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digChannelBuffer.SampleRate = digChannel.SampleRate;
            LogFile.Channels.Add(digChannelBuffer);

            DataloggerChannel digChannelBuffer2 = new DataloggerChannel();
            digChannelBuffer2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digChannelBuffer2.SampleRate = digChannel2.SampleRate;
            LogFile.Channels.Add(digChannelBuffer2);

            DataloggerChannel digChannelBuffer3 = new DataloggerChannel();
            digChannelBuffer3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digChannelBuffer3.SampleRate = digChannel3.SampleRate;
            LogFile.Channels.Add(digChannelBuffer3);

            DataloggerChannel cutBuffer = new DataloggerChannel();
            cutBuffer.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            // The cut holder's sample rate comes from word 11; its samples arrive in the
            // interleaved data like the others.
            cutBuffer.SampleRate = buffer[11];
            LogFile.Channels.Add(cutBuffer);

            // Preenche os valores das colunas
            int bufferIdx = 12;
            // ChannelsCount includes the four holders, so the loop starts at 4 and reads one
            // type/rate pair per further channel from word 12. For example, ChannelsCount 10 reads
            // six pairs from words 12 to 23, and sample data then starts at word 24.
            for (int i = 4; i < LogFile.ChannelsCount; i++)
            {
                DataloggerChannel channel = new DataloggerChannel();
                // The type word is widened to int and turned into a MeasureTypeEnum by
                // TryParseEnum, with the channel's initial ChannelType passed as its second
                // argument.
                channel.ChannelType = ((int)buffer[bufferIdx++]).TryParseEnum<InSensor.MeasureTypeEnum>(channel.ChannelType);
                channel.SampleRate = buffer[bufferIdx++];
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

                // The check runs after the channel has been added, so the exception leaves LogFile
                // partly filled. Only zero is rejected: a nonzero rate that is not in sampleOrder
                // passes here but never receives samples.
                if (channel.SampleRate == 0)
                    throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            // These are the only rates the interleave loop serves, listed in ascending order so
            // that faster channels come first within each slot.
            int[] sampleOrder = {5, 10, 20, 40, 200};

            // Pega o indice dos canais em ordem de SampleRate
            List<int> channelSampleIdx = new List<int>();
            // Builds the order in which channels read within a slot: by rate ascending, and by
            // list index for equal rates. A channel whose rate is not listed is never indexed, so
            // it keeps an empty Values list.
            for (int i = 0; i < sampleOrder.Length; i++)
            {
                for (int j = 0; j < LogFile.Channels.Count; j++)
                {
                    if (LogFile.Channels[j].SampleRate == sampleOrder[i])
                        channelSampleIdx.Add(j);
                }
            }

            int idx_log = 0;
            // The loop always ends. Every listed rate is at most 200 and the last slot is 200, so
            // each cycle takes at least one word. The Count check covers the case where no channel
            // has a listed rate.
            while (bufferIdx < buffer.Count && channelSampleIdx.Count > 0)
            {
                foreach (int chDx in channelSampleIdx)
                {
                    // A channel reads only in slots whose value is at least its own rate. With
                    // rates 5 and 20 and slots 5, 10, 5, 20, the rate-5 channel reads in all four
                    // slots and the rate-20 channel only in the fourth.
                    if (LogFile.Channels[chDx].SampleRate <= LOG_STRUCT[idx_log])
                    {
                        LogFile.Channels[chDx].Values.Add(MeasureValueUtils.GetMeasureValue(LogFile.Channels[chDx].ChannelType, buffer[bufferIdx++], LogFile.Adjust, VERSION));
                        // This break leaves only the foreach. The while condition then sees the
                        // exhausted buffer and stops, so a cycle cut short by the end of the data
                        // is not an error.
                        if(bufferIdx >= buffer.Count)
                        {
                            break;
                        }
                    }
                }

                // The slot index wraps to 0 after the last entry, so the pattern repeats for as
                // long as words remain.
                idx_log++;
                if (idx_log >= LOG_STRUCT.Length)
                    idx_log = 0;
            }

            // End time is located from the filled samples first. The math channels need the
            // injector and RPM values, and they are built before the cut and digital channels are
            // added, so only channels from the header are scanned for them.
            LocateEndTime();
            InsertMathChannels();
            InsertCutChannel(cutBuffer);

            // Each digital decoder reads the samples collected in its holder channel to build its
            // own channels.
            digChannel.UpdateValues(digChannelBuffer);
            digChannel2.UpdateValues(digChannelBuffer2);
            digChannel3.UpdateValues(digChannelBuffer3);

            // Only the digital channels whose Enable flag is set are added to the file.
            InsertDigitalChannels(digChannel.Channels);
            InsertDigitalChannels(digChannel2.Channels);
            InsertDigitalChannels(digChannel3.Channels);

            // The holders are removed by reference after every consumer has read them, and before
            // colouring and sorting, so they never appear in the final list.
            LogFile.Channels.Remove(digChannelBuffer);
            LogFile.Channels.Remove(digChannelBuffer2);
            LogFile.Channels.Remove(digChannelBuffer3);
            LogFile.Channels.Remove(cutBuffer);

            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                // Colour, group and order are looked up from the channel type, after all derived
                // channels exist, so that added channels get them too.
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;

                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            // LINQ OrderBy is stable, so channels with equal Group and Order keep the order in
            // which they were added.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last so that it searches the final list, which includes the expanded digital
            // channels. It can change OffSetTime and then locates EndTime again.
            LocateStartTime(InSensor.MeasureTypeEnum.TwoStep_Digital_Index);
        }

        /// <summary>
        /// Shrinks EndTime to the time of the last sample of the TopChannel. It never moves EndTime
        /// later. The index comes from the TopChannel's own count of values.
        /// </summary>
        private void LocateEndTime()
        {
            // If no channel matches TopChannel, time stays at EndTime and the comparison below
            // leaves it unchanged.
            double time = LogFile.EndTime;

            DataloggerChannel ch = LogFile.GetChannelByType(LogFile.TopChannel);
            if (ch != null)
                time = ch.GetTime(ch.Values.Count - 1, LogFile.OffSetTime);

            if (time < LogFile.EndTime)
                LogFile.EndTime = time;
        }

        /// <summary>
        /// Finds the last run of the two-step channel's engaged value that lasts longer than 0.6
        /// time units and sets OffSetTime to that run's last sample time, or to 0 if no run
        /// qualifies. If the channel is absent, nothing changes.
        /// </summary>
        private void LocateStartTime(InSensor.MeasureTypeEnum twoStepEnum)
        {
            DataloggerChannel chTwoStep = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();
            if (chTwoStep != null)
            {
                // The engaged value is whichever of 1 and 0 is less common. It stays 1 unless the
                // 1s outnumber the 0s, so a tie keeps 1.
                int posEngage = 1;

                try
                {
                    // An exception while counting is swallowed and the engaged value stays 1.
                    int zeroValues = chTwoStep.Values.Where(x => x == 0).Count();
                    int oneValues = chTwoStep.Values.Where(x => x == 1).Count();

                    if (oneValues > zeroValues)
                        posEngage = 0;
                }
                catch (Exception)
                {
                    // Deixa o valor default em caso de exceção
                }

                double startTime = 0, endTime = 0, offSet = 0;
                bool engaged = false;

                // startTime is set at the first sample of each engaged run, and endTime follows
                // each later sample of the run. Neither is reset when a run ends, so endTime −
                // startTime is negative at the start of a new run until that run gets a second
                // sample.
                for (int i = 0; i < chTwoStep.Values.Count; i++)
                {
                    if (chTwoStep.Values[i] == posEngage)
                    {
                        if (!engaged)
                        {
                            engaged = true;
                            // These times are computed with the offset still in force from before
                            // this method, which is only replaced after the scan.
                            startTime = chTwoStep.GetTime(i, LogFile.OffSetTime);
                        }
                        else
                        {
                            endTime = chTwoStep.GetTime(i, LogFile.OffSetTime);
                        }
                    }
                    else
                    {
                        engaged = false;
                    }

                    // Tested on every sample, so offSet keeps following a qualifying run to its
                    // end. With samples every 0.1 and a run from 2.0 to 3.0, offSet becomes 2.7
                    // once the span exceeds 0.6 and ends at 3.0. A later run that lasts 0.2 leaves
                    // it at 3.0.
                    if (endTime - startTime > 0.6)
                    {
                        offSet = endTime;
                    }
                }

                // The offset is overwritten even with 0, which clears any earlier offset.
                // StartTime is set to -1 only when a run qualified.
                LogFile.OffSetTime = offSet;
                if (offSet > 0)
                    LogFile.StartTime = -1;

                // The end time is recomputed because GetTime depends on the offset that was just
                // changed.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Adds duty and flow channels derived from the injector bank channels, and a flow channel
        /// for the ProNitro enrichment channel. Nothing is added when LogFile.Adjust is null,
        /// because the bank modes and total flows come from it. New channels are gathered in a
        /// separate list, because adding to LogFile.Channels inside the foreach would make the
        /// enumerator throw.
        /// </summary>
        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null)
                return;

            List<DataloggerChannel> channels = new List<DataloggerChannel>();

            foreach (DataloggerChannel ch in LogFile.Channels)
            {
                if (ch.ChannelType == InSensor.MeasureTypeEnum.InjBankAIndex)
                {
                    // Duty banco A
                    DataloggerChannel dFlow = CreateDutyChannel(ch, InSensor.MeasureTypeEnum.InjBankADutyIndex, LogFile.Channels.Count + channels.Count, LogFile.Adjust.Config.EngineFlags.BankA_Mode, LogFile.Adjust.Config.EngineFlags.EngineType);
                    if (dFlow != null)
                        channels.Add(dFlow);

                    // Fluxo banco A
                    DataloggerChannel fFlow = CreateFlowChannel(ch, InSensor.MeasureTypeEnum.FlowBankA, LogFile.Channels.Count + channels.Count, LogFile.Adjust.Config.EngineFlags.BankA_Mode, LogFile.Adjust.Config.EngineFlags.EngineType, LogFile.Adjust.Config.InjBankA_TotalFlow);
                    if (fFlow != null)
                        channels.Add(fFlow);
                }

                if (ch.ChannelType == InSensor.MeasureTypeEnum.InjBankBIndex)
                {
                    // Duty banco B
                    DataloggerChannel dFlow = CreateDutyChannel(ch, InSensor.MeasureTypeEnum.InjBankBDutyIndex, LogFile.Channels.Count + channels.Count, LogFile.Adjust.Config.EngineFlags.BankB_Mode, LogFile.Adjust.Config.EngineFlags.EngineType);
                    if (dFlow != null)
                        channels.Add(dFlow);

                    // Fluxo banco B
                    DataloggerChannel fFlow = CreateFlowChannel(ch, InSensor.MeasureTypeEnum.FlowBankB, LogFile.Channels.Count + channels.Count, LogFile.Adjust.Config.EngineFlags.BankB_Mode, LogFile.Adjust.Config.EngineFlags.EngineType, LogFile.Adjust.Config.InjBankB_TotalFlow);
                    if (fFlow != null)
                        channels.Add(fFlow);
                }

                // The ProNitro flow is computed with bank A's mode and bank A's total flow.
                if (ch.ChannelType == InSensor.MeasureTypeEnum.ProNitro_EnrichIndex)
                {
                    // Fluxo ProNitro
                    DataloggerChannel fFlow = CreateFlowChannel(ch, InSensor.MeasureTypeEnum.FlowProNitro, LogFile.Channels.Count + channels.Count, LogFile.Adjust.Config.EngineFlags.BankA_Mode, LogFile.Adjust.Config.EngineFlags.EngineType, LogFile.Adjust.Config.InjBankA_TotalFlow);
                    if (fFlow != null)
                        channels.Add(fFlow);
                }
            }

            // The collected channels are appended after the loop, after every existing channel.
            LogFile.Channels.AddRange(channels);
        }

        /// <summary>
        /// Splits the cut holder into thirteen cut channels, one per CutTypeEnum member tested
        /// below. Each raw value carries the cut type in its high byte and a value in its low byte.
        /// Every output channel gets exactly one value per raw sample: the low byte where the type
        /// matches, otherwise 0. All thirteen therefore share the holder's sample count and rate.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            DataloggerChannel channelNone = new DataloggerChannel();
            channelNone.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            channelNone.SampleRate = cutChannelBuffer.SampleRate;
            channelNone.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelNone.Smooth = 0;
            channelNone.Visible = DataloggerUtils.GetVisibleChannels(channelNone.ChannelType);
            channelNone.Enable = DataloggerUtils.GetEnabledChannels(channelNone.ChannelType);
            channelNone.MinValue = 0;
            channelNone.MaxValue = 1;

            DataloggerChannel channel1 = new DataloggerChannel();
            channel1.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            channel1.SampleRate = cutChannelBuffer.SampleRate;
            channel1.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel1.Smooth = 0;
            channel1.Visible = DataloggerUtils.GetVisibleChannels(channel1.ChannelType);
            channel1.Enable = DataloggerUtils.GetEnabledChannels(channel1.ChannelType);
            channel1.MinValue = 0;
            channel1.MaxValue = 1;

            DataloggerChannel channel2 = new DataloggerChannel();
            channel2.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            channel2.SampleRate = cutChannelBuffer.SampleRate;
            channel2.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel2.Smooth = 0;
            channel2.Visible = DataloggerUtils.GetVisibleChannels(channel2.ChannelType);
            channel2.Enable = DataloggerUtils.GetEnabledChannels(channel2.ChannelType);
            channel2.MinValue = 0;
            channel2.MaxValue = 1;

            DataloggerChannel channel3 = new DataloggerChannel();
            channel3.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            channel3.SampleRate = cutChannelBuffer.SampleRate;
            channel3.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel3.Smooth = 0;
            channel3.Visible = DataloggerUtils.GetVisibleChannels(channel3.ChannelType);
            channel3.Enable = DataloggerUtils.GetEnabledChannels(channel3.ChannelType);
            channel3.MinValue = 0;
            channel3.MaxValue = 1;

            DataloggerChannel channel4 = new DataloggerChannel();
            channel4.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            channel4.SampleRate = cutChannelBuffer.SampleRate;
            channel4.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel4.Smooth = 0;
            channel4.Visible = DataloggerUtils.GetVisibleChannels(channel4.ChannelType);
            channel4.Enable = DataloggerUtils.GetEnabledChannels(channel4.ChannelType);
            channel4.MinValue = 0;
            channel4.MaxValue = 1;

            DataloggerChannel channel5 = new DataloggerChannel();
            channel5.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            channel5.SampleRate = cutChannelBuffer.SampleRate;
            channel5.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel5.Smooth = 0;
            channel5.Visible = DataloggerUtils.GetVisibleChannels(channel5.ChannelType);
            channel5.Enable = DataloggerUtils.GetEnabledChannels(channel5.ChannelType);
            channel5.MinValue = 0;
            channel5.MaxValue = 1;

            DataloggerChannel channel6 = new DataloggerChannel();
            channel6.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            channel6.SampleRate = cutChannelBuffer.SampleRate;
            channel6.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel6.Smooth = 0;
            channel6.Visible = DataloggerUtils.GetVisibleChannels(channel6.ChannelType);
            channel6.Enable = DataloggerUtils.GetEnabledChannels(channel6.ChannelType);
            channel6.MinValue = 0;
            channel6.MaxValue = 1;

            DataloggerChannel channel7 = new DataloggerChannel();
            channel7.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            channel7.SampleRate = cutChannelBuffer.SampleRate;
            channel7.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel7.Smooth = 0;
            channel7.Visible = DataloggerUtils.GetVisibleChannels(channel7.ChannelType);
            channel7.Enable = DataloggerUtils.GetEnabledChannels(channel7.ChannelType);
            channel7.MinValue = 0;
            channel7.MaxValue = 1;

            DataloggerChannel channel8 = new DataloggerChannel();
            channel8.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            channel8.SampleRate = cutChannelBuffer.SampleRate;
            channel8.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel8.Smooth = 0;
            channel8.Visible = DataloggerUtils.GetVisibleChannels(channel8.ChannelType);
            channel8.Enable = DataloggerUtils.GetEnabledChannels(channel8.ChannelType);
            channel8.MinValue = 0;
            channel8.MaxValue = 1;

            DataloggerChannel channel9 = new DataloggerChannel();
            channel9.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            channel9.SampleRate = cutChannelBuffer.SampleRate;
            channel9.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel9.Smooth = 0;
            channel9.Visible = DataloggerUtils.GetVisibleChannels(channel9.ChannelType);
            channel9.Enable = DataloggerUtils.GetEnabledChannels(channel9.ChannelType);
            channel9.MinValue = 0;
            channel9.MaxValue = 1;

            DataloggerChannel channel10 = new DataloggerChannel();
            channel10.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            channel10.SampleRate = cutChannelBuffer.SampleRate;
            channel10.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel10.Smooth = 0;
            channel10.Visible = DataloggerUtils.GetVisibleChannels(channel10.ChannelType);
            channel10.Enable = DataloggerUtils.GetEnabledChannels(channel10.ChannelType);
            channel10.MinValue = 0;
            channel10.MaxValue = 1;

            DataloggerChannel channel11 = new DataloggerChannel();
            channel11.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            channel11.SampleRate = cutChannelBuffer.SampleRate;
            channel11.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel11.Smooth = 0;
            channel11.Visible = DataloggerUtils.GetVisibleChannels(channel11.ChannelType);
            channel11.Enable = DataloggerUtils.GetEnabledChannels(channel11.ChannelType);
            channel11.MinValue = 0;
            channel11.MaxValue = 1;

            DataloggerChannel channel12 = new DataloggerChannel();
            channel12.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            channel12.SampleRate = cutChannelBuffer.SampleRate;
            channel12.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel12.Smooth = 0;
            channel12.Visible = DataloggerUtils.GetVisibleChannels(channel12.ChannelType);
            channel12.Enable = DataloggerUtils.GetEnabledChannels(channel12.ChannelType);
            channel12.MinValue = 0;
            channel12.MaxValue = 1;

            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                // Values outside 0 to 65535 are replaced by 0 before the conversion, because
                // Convert.ToUInt16 throws OverflowException for out-of-range doubles. It also
                // rounds fractional values to the nearest integer.
                double val = cutChannelBuffer.Values[i];
                if (val > UInt16.MaxValue || val < 0)
                    val = 0;

                // For example, a raw value of 0x0205 gives a high byte of 2, cast to CutTypeEnum,
                // and a low byte of 5. Only the channel whose enum value is 2 gets 5 at that
                // sample; all the others get 0.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(val));
                double cutPosVal = BitMisc.GetLowByte(Convert.ToUInt16(val));

                // A high byte that matches none of the tested members still adds a 0 to every
                // channel, which keeps all thirteen aligned with the raw samples.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    channelNone.Values.Add(cutPosVal);
                else
                    channelNone.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    channel1.Values.Add(cutPosVal);
                else
                    channel1.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    channel2.Values.Add(cutPosVal);
                else
                    channel2.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    channel3.Values.Add(cutPosVal);
                else
                    channel3.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    channel4.Values.Add(cutPosVal);
                else
                    channel4.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    channel5.Values.Add(cutPosVal);
                else
                    channel5.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    channel6.Values.Add(cutPosVal);
                else
                    channel6.Values.Add(0);

                // The enum member CUT_DRIVESHAFT_LIMIT feeds the channel typed
                // CUT_DRVSHFTLIMITER_Index.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    channel7.Values.Add(cutPosVal);
                else
                    channel7.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    channel8.Values.Add(cutPosVal);
                else
                    channel8.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    channel9.Values.Add(cutPosVal);
                else
                    channel9.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    channel10.Values.Add(cutPosVal);
                else
                    channel10.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    channel11.Values.Add(cutPosVal);
                else
                    channel11.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    channel12.Values.Add(cutPosVal);
                else
                    channel12.Values.Add(0);
            }

            // A channel with no positive value is disabled but still added, so the list always
            // gains all thirteen cut channels.
            if (channelNone.Values.Where(x => x > 0).Count() == 0)
                channelNone.Enable = false;

            LogFile.Channels.Add(channelNone);

            if (channel1.Values.Where(x => x > 0).Count() == 0)
                channel1.Enable = false;

            LogFile.Channels.Add(channel1);

            if (channel2.Values.Where(x => x > 0).Count() == 0)
                channel2.Enable = false;

            LogFile.Channels.Add(channel2);

            if (channel3.Values.Where(x => x > 0).Count() == 0)
                channel3.Enable = false;

            LogFile.Channels.Add(channel3);

            if (channel4.Values.Where(x => x > 0).Count() == 0)
                channel4.Enable = false;

            LogFile.Channels.Add(channel4);

            if (channel5.Values.Where(x => x > 0).Count() == 0)
                channel5.Enable = false;

            LogFile.Channels.Add(channel5);

            if (channel6.Values.Where(x => x > 0).Count() == 0)
                channel6.Enable = false;

            LogFile.Channels.Add(channel6);

            if (channel7.Values.Where(x => x > 0).Count() == 0)
                channel7.Enable = false;

            LogFile.Channels.Add(channel7);

            if (channel8.Values.Where(x => x > 0).Count() == 0)
                channel8.Enable = false;

            LogFile.Channels.Add(channel8);

            if (channel9.Values.Where(x => x > 0).Count() == 0)
                channel9.Enable = false;

            LogFile.Channels.Add(channel9);

            if (channel10.Values.Where(x => x > 0).Count() == 0)
                channel10.Enable = false;

            LogFile.Channels.Add(channel10);

            if (channel11.Values.Where(x => x > 0).Count() == 0)
                channel11.Enable = false;

            LogFile.Channels.Add(channel11);

            if (channel12.Values.Where(x => x > 0).Count() == 0)
                channel12.Enable = false;

            LogFile.Channels.Add(channel12);
        }

        /// <summary>
        /// Only channels with Enable set are added. The others from the decoder are dropped rather
        /// than hidden.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> channels = list.Where(x => x.Enable).ToList();
            foreach (DataloggerChannel ch in channels)
                LogFile.Channels.Add(ch);
        }

        /// <summary>
        /// Builds a duty channel with the same rate and sample count as the injector channel. It
        /// returns null if the file has no RPM channel, and callers then skip it. The channel's
        /// metadata is prepared before that check, but it is discarded when null is returned.
        /// </summary>
        private DataloggerChannel CreateDutyChannel(DataloggerChannel channel, InSensor.MeasureTypeEnum type, int idx, EngineFlagsType.BankModeEnum bankMode, EngineFlagsType.EngineTypeEnum engineType)
        {
            DataloggerChannel DutyChannel = new DataloggerChannel();
            DutyChannel.ChannelType = type;
            DutyChannel.SampleRate = channel.SampleRate;

            DutyChannel.Enable = DataloggerUtils.GetEnabledChannels(DutyChannel.ChannelType);
            DutyChannel.Visible = DataloggerUtils.GetVisibleChannels(DutyChannel.ChannelType);
            DutyChannel.MinValue = MeasureValueUtils.GetMeasureMinValue(DutyChannel.ChannelType, LogFile.Adjust);
            DutyChannel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(DutyChannel.ChannelType, LogFile.Adjust);
            DutyChannel.FixScale = DataloggerUtils.GetFixedScaleConfig(DutyChannel.ChannelType);
            DutyChannel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, DutyChannel.ChannelType);

            DataloggerChannel rpmChannel = LogFile.GetChannelByType(InSensor.MeasureTypeEnum.RPMIndex);

            if (rpmChannel == null)
                return null;

            // Calcula o duty a partir do Pw e RPM
            for (int i = 0; i < channel.Values.Count; i++)
            {
                double duty = 0;
                // The cycle length in seconds per minute of revolutions is 60 by default. Piston
                // engines in Sequencial or SemiSequencial mode use 120, which spans two
                // revolutions. Any other engine type keeps 60 whatever its bank mode.
                double time = 60;

                if (engineType == EngineFlagsType.EngineTypeEnum.Pistao)
                {
                    switch (bankMode)
                    {
                        case EngineFlagsType.BankModeEnum.Batch:
                            time = 60;
                            break;

                        case EngineFlagsType.BankModeEnum.Sequencial:
                        case EngineFlagsType.BankModeEnum.SemiSequencial:
                            time = 60 * 2;
                            break;
                    }
                }

                // RPM is read at this sample's time rather than by index, because the RPM channel
                // can have a different sample rate.
                double puTime = channel.GetTime(i, LogFile.OffSetTime);

                // time / RPM × 1000 is the cycle length in thousandths of a second, and the pulse
                // value as a share of it gives the percentage. Example: Sequencial at 6000 RPM
                // gives 120 / 6000 × 1000 = 20, so a pulse of 5 gives 25. In Batch mode the cycle
                // is 10, so the same pulse gives 50. An RPM of 0 makes the divisor infinite, so a
                // finite pulse gives a duty of 0.
                duty = (channel.Values[i] * 100.0) / (time / rpmChannel.GetValueByTime(puTime, LogFile.OffSetTime) * 1000);
                DutyChannel.Values.Add(duty);
            }

            return DutyChannel;
        }

        /// <summary>
        /// Uses the same duty calculation and null return as CreateDutyChannel, then scales the
        /// duty into a share of totalFlow. Each duty sample becomes one flow sample at the same
        /// rate.
        /// </summary>
        private DataloggerChannel CreateFlowChannel(DataloggerChannel channel, InSensor.MeasureTypeEnum type, int idx, EngineFlagsType.BankModeEnum bankMode, EngineFlagsType.EngineTypeEnum engineType, double totalFlow)
        {
            DataloggerChannel FlowChannel = new DataloggerChannel();
            FlowChannel.ChannelType = type;
            FlowChannel.SampleRate = channel.SampleRate;

            FlowChannel.Enable = DataloggerUtils.GetEnabledChannels(FlowChannel.ChannelType);
            FlowChannel.Visible = DataloggerUtils.GetVisibleChannels(FlowChannel.ChannelType);
            FlowChannel.MinValue = MeasureValueUtils.GetMeasureMinValue(FlowChannel.ChannelType, LogFile.Adjust);
            FlowChannel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(FlowChannel.ChannelType, LogFile.Adjust);
            FlowChannel.FixScale = DataloggerUtils.GetFixedScaleConfig(FlowChannel.ChannelType);
            FlowChannel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, FlowChannel.ChannelType);

            DataloggerChannel rpmChannel = LogFile.GetChannelByType(InSensor.MeasureTypeEnum.RPMIndex);

            if (rpmChannel == null)
                return null;

            // Calcula o duty a partir do Pw e RPM
            for (int i = 0; i < channel.Values.Count; i++)
            {
                double duty = 0;
                double time = 60;

                if (engineType == EngineFlagsType.EngineTypeEnum.Pistao)
                {
                    switch (bankMode)
                    {
                        case EngineFlagsType.BankModeEnum.Batch:
                            time = 60;
                            break;

                        case EngineFlagsType.BankModeEnum.Sequencial:
                        case EngineFlagsType.BankModeEnum.SemiSequencial:
                            time = 60 * 2;
                            break;
                    }
                }

                double puTime = channel.GetTime(i, LogFile.OffSetTime);

                duty = (channel.Values[i] * 100.0) / (time / rpmChannel.GetValueByTime(puTime, LogFile.OffSetTime) * 1000);

                // Calcula o fluxo instantaneo usado
                double flow = totalFlow * duty / 100.0;
                // Example: totalFlow 400 at a duty of 25 gives a flow of 400 × 25 / 100 = 100, in
                // whatever unit totalFlow is configured in.
                FlowChannel.Values.Add(flow);
            }

            return FlowChannel;
        }
    }
}
