/*
 * Rebuilds a DataloggerFile from a flat list of 16-bit words laid out as log format 132.
 * UpdateData checks the start marker and reads a header of channel descriptors. It then splits the
 * interleaved samples with the repeating LOG_STRUCT slot cycle. From the filled channels it
 * derives injector duty and flow channels, one channel per packed cut type, and the per-bit
 * digital channels, and then drops the four raw carrier channels. Finally it assigns colours and
 * groups, sorts the channels, and works out the end time and the start offset. All results go into
 * LogFile, and each later step reads what the earlier steps wrote there, so the steps must keep
 * their order.
 */
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// An instance is bound to one DataloggerFile through LogFile. Each UpdateData call replaces
    /// that file's channel list, so reusing the converter overwrites the same file.
    /// </summary>
    public class Converter_132 : IConverter
    {
        /// <summary>
        /// Target of every write in UpdateData. Its Adjust feeds the min/max lookups and the sample
        /// conversion, and the math channels are skipped when it is null.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Passed to every MeasureValueUtils.GetMeasureValue call, so raw words are decoded by the
        /// rules for this format.
        /// </summary>
        private static readonly int VERSION = 132;
        /// <summary>
        /// One 40-slot cycle of the sample stream. In slot k, every channel whose SampleRate is at
        /// most LOG_STRUCT[k] takes one word. Per cycle, a rate-5 channel therefore gets 40 words,
        /// rate 10 gets 20, rate 20 gets 10, rate 40 gets 5 and rate 200 gets 1.
        /// </summary>
        private static readonly int[] LOG_STRUCT = new int[] { 5, 10, 5, 20, 5, 10, 5, 40, 5, 10, 5, 20, 5, 10, 5, 40,
                                                               5, 10, 5, 20, 5, 10, 5, 40, 5, 10, 5, 20, 5, 10, 5, 40,
                                                               5, 10, 5, 20, 5, 10, 5, 200 };

        #region CONSTRUCTOR

        public Converter_132(DataloggerFile logFile)
        {
            this.LogFile = logFile;
        }

        #endregion

        /// <summary>
        /// Returns word 2, the same word UpdateData stores as AdjustID. It returns -1 when the
        /// buffer holds three words or fewer.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;
        }

        public void UpdateData(List<short> buffer, List<FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig> settings)
        {
            // The first word must be the 0xAAAA start marker, compared as the signed short the
            // list holds. On any other value it throws before LogFile is modified.
            if (buffer[0] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Header words: 1 is the version, 2 the adjust ID, 3 the channel count, 4–9 three
            // pairs for the digital carriers, and 11 the cut carrier's rate. Analog descriptors
            // start at word 12. The channel list is recreated here, so a repeat call discards the
            // earlier channels.
            LogFile.Channels = new List<DataloggerChannel>();
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[1];
            LogFile.AdjustID = buffer[2];
            LogFile.ChannelsCount = buffer[3];

            // Each helper takes one pair of header words. Only its SampleRate is used until the
            // samples are split; after that, UpdateValues expands the matching carrier into the
            // helper's Channels.
            var digital = new DataloggerDigitalChannel(buffer[4], buffer[5]);
            var digital2 = new DataloggerDigitalChannel2(buffer[6], buffer[7]);
            var digital3 = new DataloggerDigitalChannel3(buffer[8], buffer[9]);

            // The three digital carriers and the cut carrier sit at list positions 0–3 so that
            // they take part in the sample split. They are removed again once their values have
            // been expanded.
            DataloggerChannel digitalChannel = new DataloggerChannel();
            digitalChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalChannel.SampleRate = digital.SampleRate;
            LogFile.Channels.Add(digitalChannel);

            DataloggerChannel digitalChannel2 = new DataloggerChannel();
            digitalChannel2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalChannel2.SampleRate = digital2.SampleRate;
            LogFile.Channels.Add(digitalChannel2);

            DataloggerChannel digitalChannel3 = new DataloggerChannel();
            digitalChannel3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalChannel3.SampleRate = digital3.SampleRate;
            LogFile.Channels.Add(digitalChannel3);

            DataloggerChannel cutChannel = new DataloggerChannel();
            cutChannel.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            cutChannel.SampleRate = buffer[11];
            LogFile.Channels.Add(cutChannel);

            // ChannelsCount includes the four carriers, so the loop reads ChannelsCount - 4
            // descriptor pairs. For example, ChannelsCount 10 reads six pairs from words 12–23,
            // and the samples then start at word 24. A count of 4 or less reads no descriptors.
            int idx = 12;
            for (int i = 4; i < LogFile.ChannelsCount; i++)
            {
                DataloggerChannel channel = new DataloggerChannel();
                // Reads the type and the rate in that order, advancing idx once each. The
                // channel's default type is passed to TryParseEnum as its second argument.
                channel.ChannelType = ((int)buffer[idx++]).TryParseEnum<InSensor.MeasureTypeEnum>(channel.ChannelType);
                channel.SampleRate = buffer[idx++];
                channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, LogFile.Adjust);
                channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, LogFile.Adjust);

                channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);
                // These assignments replace the measure-based limits set above, so analog channels
                // end up with a 0..1 range here.
                channel.MinValue = 0;
                channel.MaxValue = 1;

                channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                LogFile.Channels.Add(channel);

                // The channel has already been added when a zero rate aborts the conversion, so
                // LogFile is left partly filled.
                if (channel.SampleRate == 0)
                    throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            // 5, 10, 20, 40, 200
            int[] SAMPLES = new int[] { 5, 10, 20, 40, 200 };
            // Builds the read order for each slot: first all rate-5 channel indices in list order,
            // then rate 10, 20, 40 and 200. For example, rates [10,10,10,5,20] give [3,0,1,2,4]. A
            // channel whose rate is outside these five never appears and receives no values.
            List<int> samples = new List<int>();
            for (int i = 0; i < SAMPLES.Length; i++)
            {
                for (int j = 0; j < LogFile.Channels.Count; j++)
                {
                    if (LogFile.Channels[j].SampleRate == SAMPLES[i])
                        samples.Add(j);
                }
            }

            int k = 0;
            // Consumes words until the buffer ends. For example, with one rate-5 channel A and one
            // rate-40 channel B, slots 0–6 each read A, and slot 7 (40) reads A then B, so the
            // stream runs A×8, B, and so on.
            while (idx < buffer.Count && samples.Count > 0)
            {
                foreach (int i in samples)
                {
                    // Zero-based slot index k selects the threshold. A lower rate value passes in
                    // more slots and so collects more samples.
                    if (LogFile.Channels[i].SampleRate <= LOG_STRUCT[k])
                    {
                        LogFile.Channels[i].Values.Add(MeasureValueUtils.GetMeasureValue(LogFile.Channels[i].ChannelType, buffer[idx++], LogFile.Adjust, VERSION));
                        // Stops the slot midway when the last word is used; the outer while then
                        // ends as well.
                        if (!(idx < buffer.Count))
                            break;
                    }
                }
                // Wraps back to slot 0 after the 40th slot, so the cycle repeats for the whole
                // log.
                k++;
                if (k >= LOG_STRUCT.Length)
                    k = 0;
            }

            // Must run after the samples are split, since it reads the sample count of the top
            // channel.
            LocateEndTime();

            // Inserção de canais de calculados
            InsertMathChannels();

            // Runs after the sample split because it reads the cut carrier's values. The digital
            // helpers likewise read their carriers, which are filled by now.
            InsertCutChannel(cutChannel);
            digital.UpdateValues(digitalChannel);
            digital2.UpdateValues(digitalChannel2);
            digital3.UpdateValues(digitalChannel3);

            // Inseri os canais digitais
            InsertDigitalChannels(digital.Channels);
            InsertDigitalChannels(digital2.Channels);
            InsertDigitalChannels(digital3.Channels);

            // The carriers are removed only after their values have been expanded into the cut and
            // digital channels added above.
            LogFile.Channels.Remove(digitalChannel);
            LogFile.Channels.Remove(digitalChannel2);
            LogFile.Channels.Remove(digitalChannel3);
            LogFile.Channels.Remove(cutChannel);

            // Each channel is looked up by its final ChannelType. The Group and Order set here are
            // the keys for the sort that follows.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            // Ordena por ordem de grupo de amostra
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Carrega o offset da aquisição
            LocateStartTime();
        }

        /// <summary>
        /// Computes the time of the top channel's last sample under the current OffSetTime. It only
        /// ever lowers EndTime, never raises it, and it leaves EndTime unchanged when no channel of
        /// the top type exists.
        /// </summary>
        private void LocateEndTime()
        {
            var endTime = LogFile.EndTime;

            var channel = LogFile.GetChannelByType(LogFile.TopChannel);
            if (channel != null)
                endTime = channel.GetTime(channel.Values.Count - 1, LogFile.OffSetTime);

            if (endTime < LogFile.EndTime)
                LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Finds the first channel of the two-step validated type, which may come from one of the
        /// digital groups added earlier, and derives the acquisition offset from its runs of value
        /// 1.
        /// </summary>
        private void LocateStartTime()
        {
            var enumValueToFind = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            var channel = LogFile.Channels.Where(x => x.ChannelType == enumValueToFind).FirstOrDefault();
            if (channel != null)
            {
                double cutTime = 0;
                double time = 0;

                var offset = 0.0;
                var inside = false;
                // Scans for runs of 1s. The first sample of a run only opens it, and each later
                // sample in the run updates time. Because offset copies time on every pass, it
                // ends as the time of the last non-first 1 in any run. For example, values
                // [0,1,1,1,0,1] give the time of index 3. A log whose runs are never longer than
                // one sample leaves the offset at 0.
                for (int i = 0; i < channel.Values.Count; i++)
                {
                    if (channel.Values[i] == 1)
                    {
                        if (!inside)
                        {
                            inside = true;
                            cutTime = channel.GetTime(i, LogFile.OffSetTime);
                        }
                        else
                            time = channel.GetTime(i, LogFile.OffSetTime);
                    }
                    else
                        inside = false;

                    offset = time;
                }

                // GetTime in the other methods takes OffSetTime, so every time computed after this
                // line is shifted by the new offset.
                LogFile.OffSetTime = offset;

                // A positive offset sets StartTime to -1. A zero offset leaves StartTime
                // unchanged.
                if (offset > 0)
                    LogFile.StartTime = -1;

                // Recomputed because the last-sample time depends on the offset just stored. As
                // before, EndTime can only decrease.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Adds injector duty and flow channels for bank A and bank B, and a flow channel for the
        /// ProNitro enrichment. Both the engine flags and the total-flow figures come from
        /// LogFile.Adjust, so nothing is added when it is null.
        /// </summary>
        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null)
                return;

            // New channels are collected here and appended after the loop. Adding to
            // LogFile.Channels inside the foreach would make the enumerator throw.
            List<DataloggerChannel> mathChannels = new List<DataloggerChannel>();

            foreach (DataloggerChannel channel in LogFile.Channels)
            {
                if (channel.ChannelType == InSensor.MeasureTypeEnum.InjBankAIndex)
                {
                    DataloggerChannel dutyChannel = CreateDutyChannel(channel, InSensor.MeasureTypeEnum.InjBankADutyIndex, LogFile.Channels.Count + mathChannels.Count, LogFile.Adjust.Config.EngineFlags.BankA_Mode, LogFile.Adjust.Config.EngineFlags.EngineType);
                    if (dutyChannel != null)
                        mathChannels.Add(dutyChannel);
                    DataloggerChannel flowChannel = CreateFlowChannel(channel, InSensor.MeasureTypeEnum.FlowBankA, LogFile.Channels.Count + mathChannels.Count, LogFile.Adjust.Config.EngineFlags.BankA_Mode, LogFile.Adjust.Config.EngineFlags.EngineType, LogFile.Adjust.Config.InjBankA_TotalFlow);
                    if (flowChannel != null)
                        mathChannels.Add(flowChannel);
                }
                else if (channel.ChannelType == InSensor.MeasureTypeEnum.InjBankBIndex)
                {
                    DataloggerChannel dutyChannel = CreateDutyChannel(channel, InSensor.MeasureTypeEnum.InjBankBDutyIndex, LogFile.Channels.Count + mathChannels.Count, LogFile.Adjust.Config.EngineFlags.BankB_Mode, LogFile.Adjust.Config.EngineFlags.EngineType);
                    if (dutyChannel != null)
                        mathChannels.Add(dutyChannel);
                    DataloggerChannel flowChannel = CreateFlowChannel(channel, InSensor.MeasureTypeEnum.FlowBankB, LogFile.Channels.Count + mathChannels.Count, LogFile.Adjust.Config.EngineFlags.BankB_Mode, LogFile.Adjust.Config.EngineFlags.EngineType, LogFile.Adjust.Config.InjBankB_TotalFlow);
                    if (flowChannel != null)
                        mathChannels.Add(flowChannel);
                }
                else if (channel.ChannelType == InSensor.MeasureTypeEnum.ProNitro_EnrichIndex)
                {
                    // The ProNitro flow uses the bank A mode and the bank A total flow.
                    DataloggerChannel flowChannel = CreateFlowChannel(channel, InSensor.MeasureTypeEnum.FlowProNitro, LogFile.Channels.Count + mathChannels.Count, LogFile.Adjust.Config.EngineFlags.BankA_Mode, LogFile.Adjust.Config.EngineFlags.EngineType, LogFile.Adjust.Config.InjBankA_TotalFlow);
                    if (flowChannel != null)
                        mathChannels.Add(flowChannel);
                }
            }

            LogFile.Channels.AddRange(mathChannels);
        }

        /// <summary>
        /// Splits each word of the cut carrier into a cut type (high byte) and a value (low byte).
        /// The value is spread across 13 cut channels, which all share the carrier's rate, the Cut
        /// value type and a 0..1 range.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            DataloggerChannel cutSecureChannel = new DataloggerChannel();
            cutSecureChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutSecureChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutSecureChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutSecureChannel.Smooth = 0;
            cutSecureChannel.Visible = DataloggerUtils.GetVisibleChannels(cutSecureChannel.ChannelType);
            cutSecureChannel.Enable = DataloggerUtils.GetEnabledChannels(cutSecureChannel.ChannelType);
            cutSecureChannel.MinValue = 0;
            cutSecureChannel.MaxValue = 1;

            DataloggerChannel cutHardCutChannel = new DataloggerChannel();
            cutHardCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutHardCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutHardCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutHardCutChannel.Smooth = 0;
            cutHardCutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutHardCutChannel.ChannelType);
            cutHardCutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutHardCutChannel.ChannelType);
            cutHardCutChannel.MinValue = 0;
            cutHardCutChannel.MaxValue = 1;

            DataloggerChannel cutBurnOutChannel = new DataloggerChannel();
            cutBurnOutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutBurnOutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnOutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutBurnOutChannel.Smooth = 0;
            cutBurnOutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutBurnOutChannel.ChannelType);
            cutBurnOutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutBurnOutChannel.ChannelType);
            cutBurnOutChannel.MinValue = 0;
            cutBurnOutChannel.MaxValue = 1;

            DataloggerChannel cutStartErrChannel = new DataloggerChannel();
            cutStartErrChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutStartErrChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutStartErrChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutStartErrChannel.Smooth = 0;
            cutStartErrChannel.Visible = DataloggerUtils.GetVisibleChannels(cutStartErrChannel.ChannelType);
            cutStartErrChannel.Enable = DataloggerUtils.GetEnabledChannels(cutStartErrChannel.ChannelType);
            cutStartErrChannel.MinValue = 0;
            cutStartErrChannel.MaxValue = 1;

            DataloggerChannel cutTwoStepChannel = new DataloggerChannel();
            cutTwoStepChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutTwoStepChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutTwoStepChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutTwoStepChannel.Smooth = 0;
            cutTwoStepChannel.Visible = DataloggerUtils.GetVisibleChannels(cutTwoStepChannel.ChannelType);
            cutTwoStepChannel.Enable = DataloggerUtils.GetEnabledChannels(cutTwoStepChannel.ChannelType);
            cutTwoStepChannel.MinValue = 0;
            cutTwoStepChannel.MaxValue = 1;

            DataloggerChannel cutRevLimiterChannel = new DataloggerChannel();
            cutRevLimiterChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutRevLimiterChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRevLimiterChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRevLimiterChannel.Smooth = 0;
            cutRevLimiterChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRevLimiterChannel.ChannelType);
            cutRevLimiterChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRevLimiterChannel.ChannelType);
            cutRevLimiterChannel.MinValue = 0;
            cutRevLimiterChannel.MaxValue = 1;

            DataloggerChannel cutExtLimitChannel = new DataloggerChannel();
            cutExtLimitChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutExtLimitChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutExtLimitChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutExtLimitChannel.Smooth = 0;
            cutExtLimitChannel.Visible = DataloggerUtils.GetVisibleChannels(cutExtLimitChannel.ChannelType);
            cutExtLimitChannel.Enable = DataloggerUtils.GetEnabledChannels(cutExtLimitChannel.ChannelType);
            cutExtLimitChannel.MinValue = 0;
            cutExtLimitChannel.MaxValue = 1;

            DataloggerChannel cutDriveShaftLimitChannel = new DataloggerChannel();
            cutDriveShaftLimitChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutDriveShaftLimitChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutDriveShaftLimitChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutDriveShaftLimitChannel.Smooth = 0;
            cutDriveShaftLimitChannel.Visible = DataloggerUtils.GetVisibleChannels(cutDriveShaftLimitChannel.ChannelType);
            cutDriveShaftLimitChannel.Enable = DataloggerUtils.GetEnabledChannels(cutDriveShaftLimitChannel.ChannelType);
            cutDriveShaftLimitChannel.MinValue = 0;
            cutDriveShaftLimitChannel.MaxValue = 1;

            DataloggerChannel cutThreeStepChannel = new DataloggerChannel();
            cutThreeStepChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutThreeStepChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutThreeStepChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutThreeStepChannel.Smooth = 0;
            cutThreeStepChannel.Visible = DataloggerUtils.GetVisibleChannels(cutThreeStepChannel.ChannelType);
            cutThreeStepChannel.Enable = DataloggerUtils.GetEnabledChannels(cutThreeStepChannel.ChannelType);
            cutThreeStepChannel.MinValue = 0;
            cutThreeStepChannel.MaxValue = 1;

            DataloggerChannel cutMSDCutSecureChannel = new DataloggerChannel();
            cutMSDCutSecureChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutMSDCutSecureChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutMSDCutSecureChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutMSDCutSecureChannel.Smooth = 0;
            cutMSDCutSecureChannel.Visible = DataloggerUtils.GetVisibleChannels(cutMSDCutSecureChannel.ChannelType);
            cutMSDCutSecureChannel.Enable = DataloggerUtils.GetEnabledChannels(cutMSDCutSecureChannel.ChannelType);
            cutMSDCutSecureChannel.MinValue = 0;
            cutMSDCutSecureChannel.MaxValue = 1;

            DataloggerChannel cutWheelieCtrlChannel = new DataloggerChannel();
            cutWheelieCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutWheelieCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutWheelieCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutWheelieCtrlChannel.Smooth = 0;
            cutWheelieCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutWheelieCtrlChannel.ChannelType);
            cutWheelieCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutWheelieCtrlChannel.ChannelType);
            cutWheelieCtrlChannel.MinValue = 0;
            cutWheelieCtrlChannel.MaxValue = 1;

            DataloggerChannel cutDavisCtrlChannel = new DataloggerChannel();
            cutDavisCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutDavisCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutDavisCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutDavisCtrlChannel.Smooth = 0;
            cutDavisCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutDavisCtrlChannel.ChannelType);
            cutDavisCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutDavisCtrlChannel.ChannelType);
            cutDavisCtrlChannel.MinValue = 0;
            cutDavisCtrlChannel.MaxValue = 1;

            DataloggerChannel cutGearShiftCtrlChannel = new DataloggerChannel();
            cutGearShiftCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutGearShiftCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutGearShiftCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutGearShiftCtrlChannel.Smooth = 0;
            cutGearShiftCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutGearShiftCtrlChannel.ChannelType);
            cutGearShiftCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutGearShiftCtrlChannel.ChannelType);
            cutGearShiftCtrlChannel.MinValue = 0;
            cutGearShiftCtrlChannel.MaxValue = 1;

            // Every output channel gets exactly one value per carrier sample: the low byte when
            // the type matches, otherwise 0. All 13 channels therefore match the carrier's length
            // and timing.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                var value = cutChannelBuffer.Values[i];

                // Values outside the unsigned 16-bit range are treated as 0 so that
                // Convert.ToUInt16 can accept them.
                if (value > 65535 || value < 0)
                    value = 0;

                // For example, a value of 773 (0x0305) gives cut type 3 and a value of 5. Only the
                // channel whose CutTypeEnum equals 3 receives 5.
                var enumCut = (DataloggerFile.CutTypeEnum)(BitMisc.GetHighByte(Convert.ToUInt16(value)));
                var val = BitMisc.GetLowByte(Convert.ToUInt16(value));

                if (enumCut == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutSecureChannel.Values.Add(val);
                else
                    cutSecureChannel.Values.Add(0);
                if (enumCut == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutHardCutChannel.Values.Add(val);
                else
                    cutHardCutChannel.Values.Add(0);
                if (enumCut == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutBurnOutChannel.Values.Add(val);
                else
                    cutBurnOutChannel.Values.Add(0);
                // cutStartErrChannel carries the CUT_BURNOUT_LIMIT_RPM type, both in its
                // ChannelType and in this test.
                if (enumCut == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutStartErrChannel.Values.Add(val);
                else
                    cutStartErrChannel.Values.Add(0);
                if (enumCut == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutTwoStepChannel.Values.Add(val);
                else
                    cutTwoStepChannel.Values.Add(0);
                if (enumCut == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutRevLimiterChannel.Values.Add(val);
                else
                    cutRevLimiterChannel.Values.Add(0);
                if (enumCut == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutExtLimitChannel.Values.Add(val);
                else
                    cutExtLimitChannel.Values.Add(0);
                if (enumCut == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutDriveShaftLimitChannel.Values.Add(val);
                else
                    cutDriveShaftLimitChannel.Values.Add(0);
                if (enumCut == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutThreeStepChannel.Values.Add(val);
                else
                    cutThreeStepChannel.Values.Add(0);
                if (enumCut == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutMSDCutSecureChannel.Values.Add(val);
                else
                    cutMSDCutSecureChannel.Values.Add(0);
                if (enumCut == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutWheelieCtrlChannel.Values.Add(val);
                else
                    cutWheelieCtrlChannel.Values.Add(0);
                if (enumCut == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cutDavisCtrlChannel.Values.Add(val);
                else
                    cutDavisCtrlChannel.Values.Add(0);
                if (enumCut == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutGearShiftCtrlChannel.Values.Add(val);
                else
                    cutGearShiftCtrlChannel.Values.Add(0);
            }

            // A cut channel with no positive sample is disabled but still added, unlike digital
            // channels, which are dropped.
            if (cutSecureChannel.Values.Where(x => x > 0).Count() == 0)
                cutSecureChannel.Enable = false;
            LogFile.Channels.Add(cutSecureChannel);
            if (cutHardCutChannel.Values.Where(x => x > 0).Count() == 0)
                cutHardCutChannel.Enable = false;
            LogFile.Channels.Add(cutHardCutChannel);
            if (cutBurnOutChannel.Values.Where(x => x > 0).Count() == 0)
                cutBurnOutChannel.Enable = false;
            LogFile.Channels.Add(cutBurnOutChannel);
            if (cutStartErrChannel.Values.Where(x => x > 0).Count() == 0)
                cutStartErrChannel.Enable = false;
            LogFile.Channels.Add(cutStartErrChannel);
            if (cutTwoStepChannel.Values.Where(x => x > 0).Count() == 0)
                cutTwoStepChannel.Enable = false;
            LogFile.Channels.Add(cutTwoStepChannel);
            if (cutRevLimiterChannel.Values.Where(x => x > 0).Count() == 0)
                cutRevLimiterChannel.Enable = false;
            LogFile.Channels.Add(cutRevLimiterChannel);
            if (cutExtLimitChannel.Values.Where(x => x > 0).Count() == 0)
                cutExtLimitChannel.Enable = false;
            LogFile.Channels.Add(cutExtLimitChannel);
            if (cutDriveShaftLimitChannel.Values.Where(x => x > 0).Count() == 0)
                cutDriveShaftLimitChannel.Enable = false;
            LogFile.Channels.Add(cutDriveShaftLimitChannel);
            if (cutThreeStepChannel.Values.Where(x => x > 0).Count() == 0)
                cutThreeStepChannel.Enable = false;
            LogFile.Channels.Add(cutThreeStepChannel);
            if (cutMSDCutSecureChannel.Values.Where(x => x > 0).Count() == 0)
                cutMSDCutSecureChannel.Enable = false;
            LogFile.Channels.Add(cutMSDCutSecureChannel);
            if (cutWheelieCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutWheelieCtrlChannel.Enable = false;
            LogFile.Channels.Add(cutWheelieCtrlChannel);
            if (cutDavisCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutDavisCtrlChannel.Enable = false;
            LogFile.Channels.Add(cutDavisCtrlChannel);
            if (cutGearShiftCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutGearShiftCtrlChannel.Enable = false;
            LogFile.Channels.Add(cutGearShiftCtrlChannel);
        }

        /// <summary>
        /// Adds only the helper channels flagged Enable; the disabled ones are left out of LogFile
        /// entirely.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            var channels = list.Where(x => x.Enable).ToList();
            foreach (DataloggerChannel channel in channels)
                LogFile.Channels.Add(channel);
        }

        /// <summary>
        /// Computes a duty value for each injector sample and returns null when the log has no RPM
        /// channel; the caller skips null results. The RPM value is taken at the injector sample's
        /// time, so the two channels may have different rates.
        /// </summary>
        private DataloggerChannel CreateDutyChannel(DataloggerChannel channel, InSensor.MeasureTypeEnum type, int idx, EngineFlagsType.BankModeEnum bankMode, EngineFlagsType.EngineTypeEnum engineType)
        {
            DataloggerChannel newChannel = new DataloggerChannel();
            newChannel.ChannelType = type;
            newChannel.SampleRate = channel.SampleRate;
            newChannel.Enable = DataloggerUtils.GetEnabledChannels(newChannel.ChannelType);
            newChannel.Visible = DataloggerUtils.GetVisibleChannels(newChannel.ChannelType);
            newChannel.MinValue = MeasureValueUtils.GetMeasureMinValue(newChannel.ChannelType, LogFile.Adjust);
            newChannel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(newChannel.ChannelType, LogFile.Adjust);

            newChannel.FixScale = DataloggerUtils.GetFixedScaleConfig(newChannel.ChannelType);

            newChannel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, newChannel.ChannelType);

            DataloggerChannel rpmChannel = LogFile.GetChannelByType(InSensor.MeasureTypeEnum.RPMIndex);

            if (rpmChannel == null)
                return null;

            for (int i = 0; i < channel.Values.Count; i++)
            {
                double duty = 0;
                // Starts at 60. Piston engines in sequential or semi-sequential mode use 120;
                // batch mode and all other engine types keep 60.
                double divisor = 60;

                if (engineType == EngineFlagsType.EngineTypeEnum.Pistao)
                {
                    switch (bankMode)
                    {
                        case EngineFlagsType.BankModeEnum.Batch:
                            divisor = 60;
                            break;
                        case EngineFlagsType.BankModeEnum.Sequencial:
                        case EngineFlagsType.BankModeEnum.SemiSequencial:
                            divisor = 120;
                            break;
                    }
                }

                var time = channel.GetTime(i, LogFile.OffSetTime);
                // The formula is duty = value·100 / ((divisor / rpm)·1000). For example, a value
                // of 5 at 6000 rpm with a divisor of 120 gives 120/6000 = 0.02, times 1000 = 20,
                // so the duty is 500 / 20 = 25.
                duty = ((channel.Values[i] * 100) / ((divisor / rpmChannel.GetValueByTime(time, LogFile.OffSetTime)) * 1000));

                newChannel.Values.Add(duty);
            }

            return newChannel;
        }

        /// <summary>
        /// Repeats CreateDutyChannel's duty calculation for each sample and scales the result by
        /// totalFlow. It also returns null when no RPM channel exists.
        /// </summary>
        private DataloggerChannel CreateFlowChannel(DataloggerChannel channel, InSensor.MeasureTypeEnum type, int idx, EngineFlagsType.BankModeEnum bankMode, EngineFlagsType.EngineTypeEnum engineType, double totalFlow)
        {
            DataloggerChannel newChannel = new DataloggerChannel();
            newChannel.ChannelType = type;
            newChannel.SampleRate = channel.SampleRate;
            newChannel.Enable = DataloggerUtils.GetEnabledChannels(newChannel.ChannelType);
            newChannel.Visible = DataloggerUtils.GetVisibleChannels(newChannel.ChannelType);
            newChannel.MinValue = MeasureValueUtils.GetMeasureMinValue(newChannel.ChannelType, LogFile.Adjust);
            newChannel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(newChannel.ChannelType, LogFile.Adjust);

            newChannel.FixScale = DataloggerUtils.GetFixedScaleConfig(newChannel.ChannelType);

            newChannel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, newChannel.ChannelType);

            DataloggerChannel rpmChannel = LogFile.GetChannelByType(InSensor.MeasureTypeEnum.RPMIndex);

            if (rpmChannel == null)
                return null;

            for (int i = 0; i < channel.Values.Count; i++)
            {
                double duty = 0;
                double divisor = 60;

                if (engineType == EngineFlagsType.EngineTypeEnum.Pistao)
                {
                    switch (bankMode)
                    {
                        case EngineFlagsType.BankModeEnum.Batch:
                            divisor = 60;
                            break;
                        case EngineFlagsType.BankModeEnum.Sequencial:
                        case EngineFlagsType.BankModeEnum.SemiSequencial:
                            divisor = 120;
                            break;
                    }
                }

                var time = channel.GetTime(i, LogFile.OffSetTime);
                duty = ((channel.Values[i] * 100) / ((divisor / rpmChannel.GetValueByTime(time, LogFile.OffSetTime)) * 1000));

                // Flow is the total flow times the duty fraction. For example, a total flow of 300
                // at a duty of 25 gives 300·25/100 = 75.
                newChannel.Values.Add((totalFlow * duty) / 100);
            }

            return newChannel;
        }
    }
}
