/*
 * Decodes one raw buffer of 16-bit words into the channel list of a DataloggerFile. UpdateData
 * checks the start marker and reads the header. It builds four fixed carrier channels (three
 * digital, one cut) plus the analog channels the header describes, then deals the remaining words
 * out to those channels according to each channel's sample period. It then expands the cut carrier
 * into one channel per cut type and the digital carriers into their sub-channels, and drops the
 * carriers. Finally it assigns colours, groups and order, adds derived math channels, sorts the
 * list, and moves the time origin to the last two-step activation. All steps share and mutate
 * LogFile, so the order of calls inside UpdateData matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// An instance decodes into one DataloggerFile. A second UpdateData call replaces Channels, but
    /// it starts from the OffSetTime and EndTime values that the first call may have changed.
    /// </summary>
    public class Converter_145 : IConverter
    {
        /// <summary>
        /// Target that UpdateData fills in place. Besides receiving Channels and the header fields,
        /// it supplies Adjust, TopChannel, EndTime and OffSetTime, which the decoding reads.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Only stores the target; nothing is read from it until UpdateData runs.
        /// </summary>
        public Converter_145(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Reads the same word that UpdateData stores as AdjustID, without checking the start
        /// marker. A buffer of 0, 1 or 2 words gives -1; for example [marker, version, 7] gives 7.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            return -1;
        }

        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // Word 0 must be 0xAAAA. The unchecked cast turns it into -21846, the signed value a
            // List<short> holds, so the comparison needs no widening; the message prints the word
            // back as unsigned hex. A buffer shorter than 12 words fails in the header reads below
            // with the list's index exception.
            if (buffer[0] != unchecked((Int16)0xAAAA)) throw new Exception("Identificador de inicio de log inválido => 0x" + ((UInt16)buffer[0]).ToString("X4"));

            // A fresh list, so a repeated call does not append to channels from an earlier decode.
            LogFile.Channels = new List<DataloggerChannel>();

            // FileVersion comes from DataloggerFile's own constant, while Version is whatever word
            // 1 holds; no check ties word 1 to this converter's VERSION.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[1];
            LogFile.AdjustID = buffer[2];
            // The count includes the four fixed channels, so the descriptor loop below reads
            // ChannelsCount - 4 pairs.
            LogFile.ChannelsCount = buffer[3];

            // Each digital decoder is built from a pair of header words (4–5, 6–7, 8–9) and
            // supplies the sample rate for its carrier channel. The carriers get only a type and
            // rate here; they receive their samples in the fill loop like any other channel.
            DataloggerDigitalChannel digChannel1 = new DataloggerDigitalChannel(buffer[4], buffer[5]);
            DataloggerDigitalChannel2 digChannel2 = new DataloggerDigitalChannel2(buffer[6], buffer[7]);
            DataloggerDigitalChannel3 digChannel3 = new DataloggerDigitalChannel3(buffer[8], buffer[9]);
            DataloggerChannel channel1 = new DataloggerChannel();
            channel1.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            channel1.SampleRate = digChannel1.SampleRate;
            LogFile.Channels.Add(channel1);

            DataloggerChannel channel2 = new DataloggerChannel();
            channel2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            channel2.SampleRate = digChannel2.SampleRate;
            LogFile.Channels.Add(channel2);

            DataloggerChannel channel3 = new DataloggerChannel();
            channel3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            channel3.SampleRate = digChannel3.SampleRate;
            LogFile.Channels.Add(channel3);

            // The cut carrier's rate comes straight from word 11. Its values are later split by
            // InsertCutChannel into the per-cut-type channels.
            DataloggerChannel cutChannel = new DataloggerChannel();
            cutChannel.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            cutChannel.SampleRate = buffer[11];
            LogFile.Channels.Add(cutChannel);

            // Descriptors start at word 12 as (type, rate) pairs. With ChannelsCount = 6, words
            // 12–15 describe two analog channels and sample data starts at word 16, the value i
            // holds after the loop.
            int i = 12;
            for (int _x = 4; _x < LogFile.ChannelsCount; _x++)
            {
                DataloggerChannel item = new DataloggerChannel();
                // A type word that does not parse falls back to the channel's current ChannelType.
                item.ChannelType = ((int)buffer[i++]).TryParseEnum<InSensor.MeasureTypeEnum>(item.ChannelType);
                item.SampleRate = buffer[i++];
                item.Enable = DataloggerUtils.GetEnabledChannels(item.ChannelType);
                item.Visible = DataloggerUtils.GetVisibleChannels(item.ChannelType);
                item.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, item.ChannelType);
                item.MinValue = item.ChannelType.GetMeasureMinValue(LogFile.Adjust);
                item.MaxValue = item.ChannelType.GetMeasureMaxValue(LogFile.Adjust);
                item.FixScale = DataloggerUtils.GetFixedScaleConfig(item.ChannelType);

                item.MinValue = 0;
                item.MaxValue = 1;

                item.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;


                LogFile.Channels.Add(item);

                // The fill loop uses the rate as a modulus. With a rate of 0, j % 0 is NaN, never
                // 0.0, so such a channel would never receive a value. The channel is already in
                // the list when this throws, but the exception aborts the whole decode.
                if (item.SampleRate == 0) throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            // The buffer interleaves samples in ascending rate order, and OrderBy is stable, so
            // channels with equal rates keep header order. The carriers come first among equal
            // rates because they were added first.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Samples arrive in blocks of 1000 ticks. For each tick j, every channel whose rate
            // divides j takes the next word, so the rate acts as a period in ticks.
            while (i < buffer.Count)
            {
                for (int j = 1; j <= 1000; j++)
                {
                    foreach (DataloggerChannel channel in LogFile.Channels)
                    {
                        // With rates 1 and 10, tick 10 gives one word to each. A block gives 1000
                        // words to the first and 100 to the second. A rate that does not divide
                        // 1000, such as 3, gets 333 words per block, and its count restarts at j =
                        // 1 in the next block.
                        double divAux = Convert.ToDouble(j) % Convert.ToDouble(channel.SampleRate);
                        // The i < buffer.Count guard lets the last block end part-way; the
                        // remaining ticks of that block then add nothing.
                        if (divAux == 0.0 && (i < buffer.Count)) channel.Values.Add(channel.ChannelType.GetMeasureValue(buffer[i++], LogFile.Adjust, VERSION));
                    }
                }
            }

            // LocateEndTime runs here, once every channel has been filled from the buffer. The
            // end time is set by the last sample of the top channel, on its own timebase.
            LocateEndTime();
            // Reads cutChannel.Values, so it has to run before the carriers are removed below.
            InsertCutChannel(cutChannel);
            // Each digital decoder takes the raw samples of its carrier channel. Its Channels list
            // is what InsertDigitalChannels adds next.
            digChannel1.UpdateValues(channel1);
            digChannel2.UpdateValues(channel2);
            digChannel3.UpdateValues(channel3);

            // Runs once per decoder, after all three have their values.
            InsertDigitalChannels(digChannel1.Channels);
            InsertDigitalChannels(digChannel2.Channels);
            InsertDigitalChannels(digChannel3.Channels);

            // The carriers only transported raw words. Their decoded channels are already in the
            // list, so the carriers themselves are dropped here.
            LogFile.Channels.Remove(channel1);
            LogFile.Channels.Remove(channel2);
            LogFile.Channels.Remove(channel3);
            LogFile.Channels.Remove(cutChannel);

            // Only the channels present now get colour, group and order. Math channels are added
            // after this loop and keep whatever their Create_ methods set.
            for (int _x = 0; _x < LogFile.Channels.Count; _x++)
            {
                LogFile.Channels[_x].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[_x].ChannelType).R;
                LogFile.Channels[_x].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[_x].ChannelType).G;
                LogFile.Channels[_x].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[_x].ChannelType).B;
                LogFile.Channels[_x].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[_x].ChannelType);
                LogFile.Channels[_x].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[_x].ChannelType);
            }

            // Math channels are created after the measured channels are final, because
            // InsertMathChannels looks up channel types in the list. The sort that follows orders
            // by Group, then Order, keeping list order for ties.
            InsertMathChannels();
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last so the search sees the decoded and sorted list. It may shift OffSetTime
            // and then recompute EndTime.
            LocateStartTime();
        }

        /// <summary>
        /// EndTime can only go down here, never up. It is capped at the time of the last sample of
        /// the TopChannel, measured on the TopChannel's timebase.
        /// </summary>
        private void LocateEndTime()
        {
            // When TopChannel names no channel in the list, topTime stays equal to EndTime and
            // EndTime is left as it was.
            double topTime = LogFile.EndTime;
            DataloggerChannel topChannel = LogFile.GetChannelByType(LogFile.TopChannel);

            // The sample index and the time are both taken from topChannel.
            if (topChannel != null) topTime = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);
            if (topTime < LogFile.EndTime) LogFile.EndTime = topTime;
        }

        private void LocateStartTime()
        {
            // Without a channel of this type, OffSetTime, StartTime and EndTime are not touched.
            InSensor.MeasureTypeEnum channelEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            DataloggerChannel twoStepChannel = LogFile.Channels.Where(x => x.ChannelType == channelEnum).FirstOrDefault();
            if (twoStepChannel != null)
            {
                bool twoStepChannelActived = false;
                double startTime = 0;
                // Tracks rising edges: a 1 after a 0 (or at the start) records a time, and further
                // 1s do not. startTime ends at the last rising edge. For values 0,1,1,0,1 it is
                // the time of index 4. Values other than 0 and 1 leave the state unchanged.
                for (int y = 0; y < twoStepChannel.Values.Count; y++)
                {
                    if (twoStepChannel.Values[y] == 1 && !twoStepChannelActived)
                    {
                        // GetTime uses the OffSetTime in effect before this method changes it.
                        startTime = twoStepChannel.GetTime(y, LogFile.OffSetTime);
                        twoStepChannelActived = true;
                    }
                    else if (twoStepChannel.Values[y] == 0)
                    {
                        twoStepChannelActived = false;
                    }
                }

                // OffSetTime is overwritten even when no rising edge was found, which sets it to
                // 0. StartTime becomes -1 only for a positive start time.
                LogFile.OffSetTime = startTime;
                if (startTime > 0)
                    LogFile.StartTime = -1;

                // Called again because the end time depends on OffSetTime, which was just changed.
                LocateEndTime();
            }
        }

        private void InsertMathChannels()
        {
            // Without an Adjust, no math channel is added at all.
            if (LogFile.Adjust == null) return;
            List<DataloggerChannel> channels = new List<DataloggerChannel>();
            // Each math channel is attempted on its own. An exception from one Create_ call is
            // swallowed, so only that channel is skipped.
            try { LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel()); } catch { }
            try { LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel()); } catch { }

            // A measured input-shaft RPM channel takes precedence. The driveshaft-based estimate
            // is tried only without one.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
                try { LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel()); } catch { }

            // The speed-based estimate is the last fallback. It is tried only when there is
            // neither a measured input-shaft channel nor a channel of type
            // Rpm_InputshaftByDriveShaft_Math, which the step above may have just added.
            if (
                LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
                LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null
            )
                try { LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel()); } catch { }

            try { LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel()); } catch { }
            try { LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel()); } catch { }
            LogFile.Channels.AddRange(channels);
        }

        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // All sixteen cut channels share one setup: the carrier's sample rate, Cut value type,
            // no smoothing and a fixed 0–100 range. Each one pairs with one CutTypeEnum member
            // tested in the loop below.
            DataloggerChannel channelSecureModeRpm = new DataloggerChannel();
            channelSecureModeRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            channelSecureModeRpm.SampleRate = cutChannelBuffer.SampleRate;
            channelSecureModeRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelSecureModeRpm.Smooth = 0;
            channelSecureModeRpm.Visible = DataloggerUtils.GetVisibleChannels(channelSecureModeRpm.ChannelType);
            channelSecureModeRpm.Enable = DataloggerUtils.GetEnabledChannels(channelSecureModeRpm.ChannelType);
            channelSecureModeRpm.MinValue = 0;
            channelSecureModeRpm.MaxValue = 100;

            DataloggerChannel channelHardCutRpm = new DataloggerChannel();
            channelHardCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            channelHardCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            channelHardCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelHardCutRpm.Smooth = 0;
            channelHardCutRpm.Visible = DataloggerUtils.GetVisibleChannels(channelHardCutRpm.ChannelType);
            channelHardCutRpm.Enable = DataloggerUtils.GetEnabledChannels(channelHardCutRpm.ChannelType);
            channelHardCutRpm.MinValue = 0;
            channelHardCutRpm.MaxValue = 100;

            DataloggerChannel channelBurnoutCutRpm = new DataloggerChannel();
            channelBurnoutCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            channelBurnoutCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            channelBurnoutCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelBurnoutCutRpm.Smooth = 0;
            channelBurnoutCutRpm.Visible = DataloggerUtils.GetVisibleChannels(channelBurnoutCutRpm.ChannelType);
            channelBurnoutCutRpm.Enable = DataloggerUtils.GetEnabledChannels(channelBurnoutCutRpm.ChannelType);
            channelBurnoutCutRpm.MinValue = 0;
            channelBurnoutCutRpm.MaxValue = 100;

            DataloggerChannel channelBurnoutLimitRpm = new DataloggerChannel();
            channelBurnoutLimitRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            channelBurnoutLimitRpm.SampleRate = cutChannelBuffer.SampleRate;
            channelBurnoutLimitRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelBurnoutLimitRpm.Smooth = 0;
            channelBurnoutLimitRpm.Visible = DataloggerUtils.GetVisibleChannels(channelBurnoutLimitRpm.ChannelType);
            channelBurnoutLimitRpm.Enable = DataloggerUtils.GetEnabledChannels(channelBurnoutLimitRpm.ChannelType);
            channelBurnoutLimitRpm.MinValue = 0;
            channelBurnoutLimitRpm.MaxValue = 100;

            DataloggerChannel channelTwoStepCutRpm = new DataloggerChannel();
            channelTwoStepCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            channelTwoStepCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            channelTwoStepCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelTwoStepCutRpm.Smooth = 0;
            channelTwoStepCutRpm.Visible = DataloggerUtils.GetVisibleChannels(channelTwoStepCutRpm.ChannelType);
            channelTwoStepCutRpm.Enable = DataloggerUtils.GetEnabledChannels(channelTwoStepCutRpm.ChannelType);
            channelTwoStepCutRpm.MinValue = 0;
            channelTwoStepCutRpm.MaxValue = 100;

            DataloggerChannel channelRevlimiterCtrl = new DataloggerChannel();
            channelRevlimiterCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            channelRevlimiterCtrl.SampleRate = cutChannelBuffer.SampleRate;
            channelRevlimiterCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelRevlimiterCtrl.Smooth = 0;
            channelRevlimiterCtrl.Visible = DataloggerUtils.GetVisibleChannels(channelRevlimiterCtrl.ChannelType);
            channelRevlimiterCtrl.Enable = DataloggerUtils.GetEnabledChannels(channelRevlimiterCtrl.ChannelType);
            channelRevlimiterCtrl.MinValue = 0;
            channelRevlimiterCtrl.MaxValue = 100;

            DataloggerChannel channelExternLimit = new DataloggerChannel();
            channelExternLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            channelExternLimit.SampleRate = cutChannelBuffer.SampleRate;
            channelExternLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelExternLimit.Smooth = 0;
            channelExternLimit.Visible = DataloggerUtils.GetVisibleChannels(channelExternLimit.ChannelType);
            channelExternLimit.Enable = DataloggerUtils.GetEnabledChannels(channelExternLimit.ChannelType);
            channelExternLimit.MinValue = 0;
            channelExternLimit.MaxValue = 100;

            DataloggerChannel channelDriveshaftLimiter = new DataloggerChannel();
            channelDriveshaftLimiter.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            channelDriveshaftLimiter.SampleRate = cutChannelBuffer.SampleRate;
            channelDriveshaftLimiter.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelDriveshaftLimiter.Smooth = 0;
            channelDriveshaftLimiter.Visible = DataloggerUtils.GetVisibleChannels(channelDriveshaftLimiter.ChannelType);
            channelDriveshaftLimiter.Enable = DataloggerUtils.GetEnabledChannels(channelDriveshaftLimiter.ChannelType);
            channelDriveshaftLimiter.MinValue = 0;
            channelDriveshaftLimiter.MaxValue = 100;

            DataloggerChannel channelThreeStepCutRpm = new DataloggerChannel();
            channelThreeStepCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            channelThreeStepCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            channelThreeStepCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelThreeStepCutRpm.Smooth = 0;
            channelThreeStepCutRpm.Visible = DataloggerUtils.GetVisibleChannels(channelThreeStepCutRpm.ChannelType);
            channelThreeStepCutRpm.Enable = DataloggerUtils.GetEnabledChannels(channelThreeStepCutRpm.ChannelType);
            channelThreeStepCutRpm.MinValue = 0;
            channelThreeStepCutRpm.MaxValue = 100;

            DataloggerChannel channelMSDCutSecureRpm = new DataloggerChannel();
            channelMSDCutSecureRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            channelMSDCutSecureRpm.SampleRate = cutChannelBuffer.SampleRate;
            channelMSDCutSecureRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelMSDCutSecureRpm.Smooth = 0;
            channelMSDCutSecureRpm.Visible = DataloggerUtils.GetVisibleChannels(channelMSDCutSecureRpm.ChannelType);
            channelMSDCutSecureRpm.Enable = DataloggerUtils.GetEnabledChannels(channelMSDCutSecureRpm.ChannelType);
            channelMSDCutSecureRpm.MinValue = 0;
            channelMSDCutSecureRpm.MaxValue = 100;

            DataloggerChannel channelWheelieCtrl = new DataloggerChannel();
            channelWheelieCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            channelWheelieCtrl.SampleRate = cutChannelBuffer.SampleRate;
            channelWheelieCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelWheelieCtrl.Smooth = 0;
            channelWheelieCtrl.Visible = DataloggerUtils.GetVisibleChannels(channelWheelieCtrl.ChannelType);
            channelWheelieCtrl.Enable = DataloggerUtils.GetEnabledChannels(channelWheelieCtrl.ChannelType);
            channelWheelieCtrl.MinValue = 0;
            channelWheelieCtrl.MaxValue = 100;

            DataloggerChannel channelDavisCtrl = new DataloggerChannel();
            channelDavisCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            channelDavisCtrl.SampleRate = cutChannelBuffer.SampleRate;
            channelDavisCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelDavisCtrl.Smooth = 0;
            channelDavisCtrl.Visible = DataloggerUtils.GetVisibleChannels(channelDavisCtrl.ChannelType);
            channelDavisCtrl.Enable = DataloggerUtils.GetEnabledChannels(channelDavisCtrl.ChannelType);
            channelDavisCtrl.MinValue = 0;
            channelDavisCtrl.MaxValue = 100;

            DataloggerChannel channelGearchangeOutCtrl = new DataloggerChannel();
            channelGearchangeOutCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            channelGearchangeOutCtrl.SampleRate = cutChannelBuffer.SampleRate;
            channelGearchangeOutCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelGearchangeOutCtrl.Smooth = 0;
            channelGearchangeOutCtrl.Visible = DataloggerUtils.GetVisibleChannels(channelGearchangeOutCtrl.ChannelType);
            channelGearchangeOutCtrl.Enable = DataloggerUtils.GetEnabledChannels(channelGearchangeOutCtrl.ChannelType);
            channelGearchangeOutCtrl.MinValue = 0;
            channelGearchangeOutCtrl.MaxValue = 100;

            DataloggerChannel channelGearChangeCtrl = new DataloggerChannel();
            channelGearChangeCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            channelGearChangeCtrl.SampleRate = cutChannelBuffer.SampleRate;
            channelGearChangeCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelGearChangeCtrl.Smooth = 0;
            channelGearChangeCtrl.Visible = DataloggerUtils.GetVisibleChannels(channelGearChangeCtrl.ChannelType);
            channelGearChangeCtrl.Enable = DataloggerUtils.GetEnabledChannels(channelGearChangeCtrl.ChannelType);
            channelGearChangeCtrl.MinValue = 0;
            channelGearChangeCtrl.MaxValue = 100;

            DataloggerChannel channelPitlimitCtrl = new DataloggerChannel();
            channelPitlimitCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            channelPitlimitCtrl.SampleRate = cutChannelBuffer.SampleRate;
            channelPitlimitCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelPitlimitCtrl.Smooth = 0;
            channelPitlimitCtrl.Visible = DataloggerUtils.GetVisibleChannels(channelPitlimitCtrl.ChannelType);
            channelPitlimitCtrl.Enable = DataloggerUtils.GetEnabledChannels(channelPitlimitCtrl.ChannelType);
            channelPitlimitCtrl.MinValue = 0;
            channelPitlimitCtrl.MaxValue = 100;

            DataloggerChannel channelTractionCtrl = new DataloggerChannel();
            channelTractionCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            channelTractionCtrl.SampleRate = cutChannelBuffer.SampleRate;
            channelTractionCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelTractionCtrl.Smooth = 0;
            channelTractionCtrl.Visible = DataloggerUtils.GetVisibleChannels(channelTractionCtrl.ChannelType);
            channelTractionCtrl.Enable = DataloggerUtils.GetEnabledChannels(channelTractionCtrl.ChannelType);
            channelTractionCtrl.MinValue = 0;
            channelTractionCtrl.MaxValue = 100;

            // Every cut channel gets exactly one value per carrier sample, so all sixteen stay
            // aligned index for index with the carrier and with each other.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double value = cutChannelBuffer.Values[i];
                // Values outside 0–65535 are treated as 0 so Convert.ToUInt16 cannot overflow.
                // Convert.ToUInt16 rounds a fractional double to the nearest integer.
                if (value > UInt16.MaxValue || value < 0) value = 0;

                // The high byte selects the cut type and the low byte is the value. For 848
                // (0x0350), type 3 receives 80.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(value));
                double cutValue = BitMisc.GetLowByte(Convert.ToUInt16(value));

                // At most one channel receives cutValue for a given sample; all others get 0. A
                // high byte matching none of the sixteen types puts 0 in all of them.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    channelSecureModeRpm.Values.Add(cutValue);
                else channelSecureModeRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    channelHardCutRpm.Values.Add(cutValue);
                else channelHardCutRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    channelBurnoutCutRpm.Values.Add(cutValue);
                else channelBurnoutCutRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    channelBurnoutLimitRpm.Values.Add(cutValue);
                else channelBurnoutLimitRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    channelTwoStepCutRpm.Values.Add(cutValue);
                else channelTwoStepCutRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    channelRevlimiterCtrl.Values.Add(cutValue);
                else channelRevlimiterCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    channelExternLimit.Values.Add(cutValue);
                else channelExternLimit.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    channelDriveshaftLimiter.Values.Add(cutValue);
                else channelDriveshaftLimiter.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    channelThreeStepCutRpm.Values.Add(cutValue);
                else channelThreeStepCutRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    channelMSDCutSecureRpm.Values.Add(cutValue);
                else channelMSDCutSecureRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    channelWheelieCtrl.Values.Add(cutValue);
                else channelWheelieCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    channelDavisCtrl.Values.Add(cutValue);
                else channelDavisCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    channelGearchangeOutCtrl.Values.Add(cutValue);
                else channelGearchangeOutCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    channelGearChangeCtrl.Values.Add(cutValue);
                else channelGearChangeCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    channelPitlimitCtrl.Values.Add(cutValue);
                else channelPitlimitCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    channelTractionCtrl.Values.Add(cutValue);
                else channelTractionCtrl.Values.Add(0);
            }

            // A channel with no positive value is still added, but disabled.
            // InsertDigitalChannels, by contrast, drops disabled channels entirely.
            if (channelSecureModeRpm.Values.Where(x => x > 0).Count() == 0) channelSecureModeRpm.Enable = false;
            LogFile.Channels.Add(channelSecureModeRpm);

            if (channelHardCutRpm.Values.Where(x => x > 0).Count() == 0) channelHardCutRpm.Enable = false;
            LogFile.Channels.Add(channelHardCutRpm);

            if (channelBurnoutCutRpm.Values.Where(x => x > 0).Count() == 0) channelBurnoutCutRpm.Enable = false;
            LogFile.Channels.Add(channelBurnoutCutRpm);

            if (channelBurnoutLimitRpm.Values.Where(x => x > 0).Count() == 0) channelBurnoutLimitRpm.Enable = false;
            LogFile.Channels.Add(channelBurnoutLimitRpm);

            if (channelTwoStepCutRpm.Values.Where(x => x > 0).Count() == 0) channelTwoStepCutRpm.Enable = false;
            LogFile.Channels.Add(channelTwoStepCutRpm);

            if (channelRevlimiterCtrl.Values.Where(x => x > 0).Count() == 0) channelRevlimiterCtrl.Enable = false;
            LogFile.Channels.Add(channelRevlimiterCtrl);

            if (channelExternLimit.Values.Where(x => x > 0).Count() == 0) channelExternLimit.Enable = false;
            LogFile.Channels.Add(channelExternLimit);

            if (channelDriveshaftLimiter.Values.Where(x => x > 0).Count() == 0) channelDriveshaftLimiter.Enable = false;
            LogFile.Channels.Add(channelDriveshaftLimiter);

            if (channelThreeStepCutRpm.Values.Where(x => x > 0).Count() == 0) channelThreeStepCutRpm.Enable = false;
            LogFile.Channels.Add(channelThreeStepCutRpm);

            if (channelMSDCutSecureRpm.Values.Where(x => x > 0).Count() == 0) channelMSDCutSecureRpm.Enable = false;
            LogFile.Channels.Add(channelMSDCutSecureRpm);

            if (channelWheelieCtrl.Values.Where(x => x > 0).Count() == 0) channelWheelieCtrl.Enable = false;
            LogFile.Channels.Add(channelWheelieCtrl);

            if (channelDavisCtrl.Values.Where(x => x > 0).Count() == 0) channelDavisCtrl.Enable = false;
            LogFile.Channels.Add(channelDavisCtrl);

            if (channelGearchangeOutCtrl.Values.Where(x => x > 0).Count() == 0) channelGearchangeOutCtrl.Enable = false;
            LogFile.Channels.Add(channelGearchangeOutCtrl);

            if (channelGearChangeCtrl.Values.Where(x => x > 0).Count() == 0) channelGearChangeCtrl.Enable = false;
            LogFile.Channels.Add(channelGearChangeCtrl);

            if (channelPitlimitCtrl.Values.Where(x => x > 0).Count() == 0) channelPitlimitCtrl.Enable = false;
            LogFile.Channels.Add(channelPitlimitCtrl);

            if (channelTractionCtrl.Values.Where(x => x > 0).Count() == 0) channelTractionCtrl.Enable = false;
            LogFile.Channels.Add(channelTractionCtrl);
        }

        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            // Channels the digital decoder left disabled never enter LogFile.Channels.
            List<DataloggerChannel> channelsToAdd = list.Where(x => x.Enable).ToList();
            foreach (DataloggerChannel channel in channelsToAdd) LogFile.Channels.Add(channel);
        }

        /// <summary>
        /// Format number passed to GetMeasureValue for every sample this converter decodes.
        /// </summary>
        private static readonly int VERSION = 145;
    }
}
