/*
 * Turns a flat list of 16-bit words from a datalogger dump into the channels of the DataloggerFile
 * given to the constructor. UpdateData checks the start word, reads a header and per-channel
 * descriptors, then hands the remaining words to channels tick by tick according to each channel's
 * sample rate. The packed cut channel and three digital carrier channels are then expanded into
 * separate channels, the carriers are removed, display settings are assigned and derived math
 * channels are added. Finally the channels are sorted by group and order, and the start and end
 * times are trimmed. UpdateData replaces LogFile.Channels on every call, so the file holds only
 * the latest conversion.
 */
using System;
using System.Collections.Generic;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using System.Linq;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Datalogger;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Converter for the log layout parsed below; every decoded sample is tagged with VERSION when
    /// passed to MeasureValueUtils.GetMeasureValue.
    /// </summary>
    public class Converter_139 : IConverter
    {
        /// <summary>
        /// Passed on every GetMeasureValue call so the value conversion can depend on the log
        /// version.
        /// </summary>
        private static readonly int VERSION = 139;

        /// <summary>
        /// Target of UpdateData, which overwrites its header fields, Channels, EndTime, OffSetTime
        /// and possibly StartTime; its Adjust, TopChannel and EndTime are read during conversion,
        /// so they should be set before UpdateData is called.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_139(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust ID from the third header word without validating the start marker; a
        /// buffer of three or fewer words still returns a value as long as index 2 exists.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
            {
                return buffer[2];
            }
            else
            {
                // -1 signals a buffer too short to hold the ID; a stored ID of -1 would look the
                // same.
                return -1;
            }
        }

        /// <summary>
        /// Buffer layout: [0] start marker, [1] version, [2] adjust ID, [3] total channel count,
        /// [4..9] three word pairs for the digital carriers, [10] unused, [11] cut channel sample
        /// rate, then one (type, sample rate) pair per further channel, then interleaved samples
        /// until the end of the buffer. The settings argument is not read.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // Any other first word aborts before LogFile is touched; the message shows the word as
            // four hex digits.
            if (buffer[0] != -21846)
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // A fresh list is created here, so any earlier channels are discarded even if a later
            // exception aborts the conversion.
            LogFile.Channels = new List<DataloggerChannel>();

            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[1];
            LogFile.AdjustID = buffer[2];
            LogFile.ChannelsCount = buffer[3];

            // Each carrier helper is built from its own pair of header words; only its SampleRate
            // is read now, and its UpdateValues later expands the matching raw channel into its
            // Channels list.
            var ignCutDigital = new DataloggerDigitalChannel(buffer[4], buffer[5]);
            var ignCutDigital2 = new DataloggerDigitalChannel2(buffer[6], buffer[7]);
            var ignCutDigital3 = new DataloggerDigitalChannel3(buffer[8], buffer[9]);
            // The four channels created here are raw carriers: they collect samples like any other
            // channel but are removed after being expanded.
            var ignCut = new DataloggerChannel();
            //buffer[10] => Ignore for now

            ignCut.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            // Only type and sample rate are set on the carriers, because they never reach the
            // final list.
            ignCut.SampleRate = ignCutDigital.SampleRate;
            LogFile.Channels.Add(ignCut);

            var ignCut2 = new DataloggerChannel();
            ignCut2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            ignCut2.SampleRate = ignCutDigital2.SampleRate;
            LogFile.Channels.Add(ignCut2);

            var ignCut3 = new DataloggerChannel();
            ignCut3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            ignCut3.SampleRate = ignCutDigital3.SampleRate;
            LogFile.Channels.Add(ignCut3);

            var ignCutVirtual = new DataloggerChannel();
            ignCutVirtual.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            // The cut carrier's rate comes straight from header word 11 rather than from a helper.
            ignCutVirtual.SampleRate = buffer[11];
            LogFile.Channels.Add(ignCutVirtual);

            // Descriptor pairs start right after the 12 header words; index keeps advancing into
            // the sample area afterwards.
            int index = 12;
            // Starts at 4 because ChannelsCount includes the four carriers. For example,
            // ChannelsCount 6 reads two pairs at 12..15 and samples start at 16; with
            // ChannelsCount 4 or less, no pairs are read and samples start at 12.
            for (int channelCount = 4; channelCount < LogFile.ChannelsCount; channelCount++)
            {
                var logChannel = new DataloggerChannel();
                // The channel's initial ChannelType is passed as the fallback for a type word that
                // TryParseEnum cannot use.
                logChannel.ChannelType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[index++], logChannel.ChannelType);
                logChannel.SampleRate = buffer[index++];
                logChannel.Enable = DataloggerUtils.GetEnabledChannels(logChannel.ChannelType);
                logChannel.Visible = DataloggerUtils.GetVisibleChannels(logChannel.ChannelType);
                logChannel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, logChannel.ChannelType);
                logChannel.MinValue = MeasureValueUtils.GetMeasureMinValue(logChannel.ChannelType, LogFile.Adjust);
                logChannel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(logChannel.ChannelType, LogFile.Adjust);
                logChannel.FixScale = DataloggerUtils.GetFixedScaleConfig(logChannel.ChannelType);

                logChannel.MinValue = 0;
                logChannel.MaxValue = 1;
                logChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                LogFile.Channels.Add(logChannel);

                // The check runs after the Add, so the failing channel is already in
                // LogFile.Channels when the exception leaves the method.
                if (logChannel.SampleRate == 0)
                    throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            // OrderBy is stable, so channels with equal rates keep their header order. The
            // resulting order is exactly the order in which their words appear within each tick,
            // so it must match how the logger wrote them.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Sample words are consumed in blocks of 1000 ticks until the buffer is exhausted; a
            // channel whose rate is R takes one word on every tick that is a multiple of R.
            while (index < buffer.Count)
            {
                // Example with rates 1 and 2: tick 1 reads one word for the rate-1 channel; tick 2
                // reads one for rate 1, then one for rate 2; so over 1000 ticks they get 1000 and
                // 500 values.
                for (int i = 1; i <= 1000; ++i)
                {
                    foreach (DataloggerChannel currentChannel in LogFile.Channels)
                    {
                        // A rate of 0 gives NaN here, so such a channel never matches and never
                        // receives samples.
                        double sample = Convert.ToDouble(i) % Convert.ToDouble(currentChannel.SampleRate);
                        if (sample == 0)
                        {
                            // Stops taking words in the middle of a tick once the buffer ends, so
                            // channels may finish with different value counts.
                            if (index < buffer.Count)
                                currentChannel.Values.Add(MeasureValueUtils.GetMeasureValue(currentChannel.ChannelType, buffer[index++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            // Runs while only the raw channels exist. The top channel's value count sets the last
            // sample index.
            LocateEndTime();
            // Must run while the cut carrier is still in the list and already filled, because it
            // splits that carrier's values into separate cut channels.
            InsertCutChannel(ignCutVirtual);

            // Each helper reads its carrier's decoded samples, so this step needs the sample loop
            // finished and the carriers still holding their values.
            ignCutDigital.UpdateValues(ignCut);
            ignCutDigital2.UpdateValues(ignCut2);
            ignCutDigital3.UpdateValues(ignCut3);

            // Only channels the helpers mark as enabled are added.
            InsertDigitalChannels(ignCutDigital.Channels);
            InsertDigitalChannels(ignCutDigital2.Channels);
            InsertDigitalChannels(ignCutDigital3.Channels);

            // The carriers have been expanded by this point, so they are dropped to keep only the
            // decoded channels.
            LogFile.Channels.Remove(ignCut);
            LogFile.Channels.Remove(ignCut2);
            LogFile.Channels.Remove(ignCut3);
            LogFile.Channels.Remove(ignCutVirtual);

            // Colour, group and order come from lookups by channel type. Math channels are added
            // after this loop, so they keep whatever these properties their Create_ methods give
            // them.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            // Runs after the carriers are removed and display settings are assigned, so math
            // channels are built from the decoded channels.
            InsertMathChannels();

            // Final display order is by Group, then by Order; the sort is stable, so ties keep
            // their insertion order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last so it searches the final channel list for the two-step channel, which may
            // come from a digital helper; it also recomputes the end time after moving the offset.
            LocateStartTime();
        }

        /// <summary>
        /// EndTime can only shrink here: it is lowered to the time of the top channel's last sample
        /// when that time is earlier, and it stays unchanged when there is no top channel.
        /// </summary>
        private void LocateEndTime()
        {
            double endTime = LogFile.EndTime;

            // LogFile.TopChannel names a channel type; the lookup returns null when no channel of
            // that type was decoded.
            DataloggerChannel topChannel = LogFile.GetChannelByType(LogFile.TopChannel);
            // The index comes from the top channel itself.
            if (topChannel != null)
                endTime = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);

            if (endTime < LogFile.EndTime)
                LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Moves the time origin to the start of the last run of 1s in the two-step channel and
        /// then re-trims the end time against the new offset; with no such channel nothing changes.
        /// </summary>
        private void LocateStartTime()
        {
            var twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            // Only the first channel of this type is used.
            DataloggerChannel twoStepChannel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();

            if (twoStepChannel != null)
            {
                bool startFound = false;
                double startTime = 0;
                // startFound is reset only by a 0, so startTime ends on the last rising edge.
                // Example: values 0,1,1,0,1 set startTime from index 1, then reset at index 3,
                // then index 4 wins. Values other than 0 and 1 neither start nor end a run.
                for (int i = 0; i < twoStepChannel.Values.Count; i++)
                {
                    if (twoStepChannel.Values[i] == 1 && startFound == false)
                    {
                        // GetTime is given the offset still in force, not the one being computed.
                        startTime = twoStepChannel.GetTime(i, LogFile.OffSetTime);
                        startFound = true;
                    }
                    else if (twoStepChannel.Values[i] == 0)
                    {
                        startFound = false;
                    }
                }

                // The offset is written even when no 1 was seen, in which case it becomes 0.
                LogFile.OffSetTime = startTime;
                // StartTime is set to -1 only when a positive start was found.
                if (startTime > 0)
                    LogFile.StartTime = -1;

                // OffSetTime has just changed, so the top channel's last sample time is recomputed
                // with it.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Adds derived channels that need LogFile.Adjust; each creator runs in its own try block,
        /// so a failing one is skipped without affecting the others.
        /// </summary>
        private void InsertMathChannels()
        {
            // Without an adjust no math channels are built.
            if (LogFile.Adjust == null)
                return;

            var mathChannels = new List<DataloggerChannel>();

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

            // The input-shaft channel is derived from the driveshaft only when no measured
            // input-shaft channel exists.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }
            }

            // Speed is the last fallback: used only when neither a measured nor a
            // driveshaft-derived input-shaft channel is present, so at most one input-shaft source
            // ends up in the list.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
                LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }
            }

            LogFile.Channels.AddRange(mathChannels);
        }

        /// <summary>
        /// Splits each value of the cut carrier into 14 cut channels that share its sample rate;
        /// every cut channel gets exactly one value per carrier value, so all of them stay aligned
        /// with the carrier.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // Each cut channel is set up the same way: Cut value type, no smoothing, a fixed 0 to
            // 100 range, and visibility and enable state looked up by type.
            var cutChannel = new DataloggerChannel();
            cutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel.Smooth = 0;
            cutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutChannel.ChannelType);
            cutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutChannel.ChannelType);
            cutChannel.MinValue = 0;
            cutChannel.MaxValue = 100;

            var hardCutChannel = new DataloggerChannel();
            hardCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            hardCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            hardCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            hardCutChannel.Smooth = 0;
            hardCutChannel.Visible = DataloggerUtils.GetVisibleChannels(hardCutChannel.ChannelType);
            hardCutChannel.Enable = DataloggerUtils.GetEnabledChannels(hardCutChannel.ChannelType);
            hardCutChannel.MinValue = 0;
            hardCutChannel.MaxValue = 100;

            var burnoutCutChannel = new DataloggerChannel();
            burnoutCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            burnoutCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            burnoutCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            burnoutCutChannel.Smooth = 0;
            burnoutCutChannel.Visible = DataloggerUtils.GetVisibleChannels(burnoutCutChannel.ChannelType);
            burnoutCutChannel.Enable = DataloggerUtils.GetEnabledChannels(burnoutCutChannel.ChannelType);
            burnoutCutChannel.MinValue = 0;
            burnoutCutChannel.MaxValue = 100;

            var burnoutLimitChannel = new DataloggerChannel();
            burnoutLimitChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            burnoutLimitChannel.SampleRate = cutChannelBuffer.SampleRate;
            burnoutLimitChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            burnoutLimitChannel.Smooth = 0;
            burnoutLimitChannel.Visible = DataloggerUtils.GetVisibleChannels(burnoutLimitChannel.ChannelType);
            burnoutLimitChannel.Enable = DataloggerUtils.GetEnabledChannels(burnoutLimitChannel.ChannelType);
            burnoutLimitChannel.MinValue = 0;
            burnoutLimitChannel.MaxValue = 100;

            var twoStepCutChannel = new DataloggerChannel();
            twoStepCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            twoStepCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            twoStepCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            twoStepCutChannel.Smooth = 0;
            twoStepCutChannel.Visible = DataloggerUtils.GetVisibleChannels(twoStepCutChannel.ChannelType);
            twoStepCutChannel.Enable = DataloggerUtils.GetEnabledChannels(twoStepCutChannel.ChannelType);
            twoStepCutChannel.MinValue = 0;
            twoStepCutChannel.MaxValue = 100;

            var revLimiterCtrlCutChannel = new DataloggerChannel();
            revLimiterCtrlCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            revLimiterCtrlCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            revLimiterCtrlCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            revLimiterCtrlCutChannel.Smooth = 0;
            revLimiterCtrlCutChannel.Visible = DataloggerUtils.GetVisibleChannels(revLimiterCtrlCutChannel.ChannelType);
            revLimiterCtrlCutChannel.Enable = DataloggerUtils.GetEnabledChannels(revLimiterCtrlCutChannel.ChannelType);
            revLimiterCtrlCutChannel.MinValue = 0;
            revLimiterCtrlCutChannel.MaxValue = 100;

            var externLinmitCutChannel = new DataloggerChannel();
            externLinmitCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            externLinmitCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            externLinmitCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            externLinmitCutChannel.Smooth = 0;
            externLinmitCutChannel.Visible = DataloggerUtils.GetVisibleChannels(externLinmitCutChannel.ChannelType);
            externLinmitCutChannel.Enable = DataloggerUtils.GetEnabledChannels(externLinmitCutChannel.ChannelType);
            externLinmitCutChannel.MinValue = 0;
            externLinmitCutChannel.MaxValue = 100;

            var driveshaftLimitCutChannel = new DataloggerChannel();
            driveshaftLimitCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            driveshaftLimitCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            driveshaftLimitCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            driveshaftLimitCutChannel.Smooth = 0;
            driveshaftLimitCutChannel.Visible = DataloggerUtils.GetVisibleChannels(driveshaftLimitCutChannel.ChannelType);
            driveshaftLimitCutChannel.Enable = DataloggerUtils.GetEnabledChannels(driveshaftLimitCutChannel.ChannelType);
            driveshaftLimitCutChannel.MinValue = 0;
            driveshaftLimitCutChannel.MaxValue = 100;

            var threestepCutChannel = new DataloggerChannel();
            threestepCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            threestepCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            threestepCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            threestepCutChannel.Smooth = 0;
            threestepCutChannel.Visible = DataloggerUtils.GetVisibleChannels(threestepCutChannel.ChannelType);
            threestepCutChannel.Enable = DataloggerUtils.GetEnabledChannels(threestepCutChannel.ChannelType);
            threestepCutChannel.MinValue = 0;
            threestepCutChannel.MaxValue = 100;

            var msdCutChannel = new DataloggerChannel();
            msdCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            msdCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            msdCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            msdCutChannel.Smooth = 0;
            msdCutChannel.Visible = DataloggerUtils.GetVisibleChannels(msdCutChannel.ChannelType);
            msdCutChannel.Enable = DataloggerUtils.GetEnabledChannels(msdCutChannel.ChannelType);
            msdCutChannel.MinValue = 0;
            msdCutChannel.MaxValue = 100;

            var wheelieCutChannel = new DataloggerChannel();
            wheelieCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            wheelieCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            wheelieCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            wheelieCutChannel.Smooth = 0;
            wheelieCutChannel.Visible = DataloggerUtils.GetVisibleChannels(wheelieCutChannel.ChannelType);
            wheelieCutChannel.Enable = DataloggerUtils.GetEnabledChannels(wheelieCutChannel.ChannelType);
            wheelieCutChannel.MinValue = 0;
            wheelieCutChannel.MaxValue = 100;

            var davisCutChannel = new DataloggerChannel();
            davisCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            davisCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            davisCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            davisCutChannel.Smooth = 0;
            davisCutChannel.Visible = DataloggerUtils.GetVisibleChannels(davisCutChannel.ChannelType);
            davisCutChannel.Enable = DataloggerUtils.GetEnabledChannels(davisCutChannel.ChannelType);
            davisCutChannel.MinValue = 0;
            davisCutChannel.MaxValue = 100;

            var gearchangeOutCutChannel = new DataloggerChannel();
            gearchangeOutCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            gearchangeOutCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            gearchangeOutCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            gearchangeOutCutChannel.Smooth = 0;
            gearchangeOutCutChannel.Visible = DataloggerUtils.GetVisibleChannels(gearchangeOutCutChannel.ChannelType);
            gearchangeOutCutChannel.Enable = DataloggerUtils.GetEnabledChannels(gearchangeOutCutChannel.ChannelType);
            gearchangeOutCutChannel.MinValue = 0;
            gearchangeOutCutChannel.MaxValue = 100;

            var gearchangeCutChannel = new DataloggerChannel();
            gearchangeCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            gearchangeCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            gearchangeCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            gearchangeCutChannel.Smooth = 0;
            gearchangeCutChannel.Visible = DataloggerUtils.GetVisibleChannels(gearchangeCutChannel.ChannelType);
            gearchangeCutChannel.Enable = DataloggerUtils.GetEnabledChannels(gearchangeCutChannel.ChannelType);
            gearchangeCutChannel.MinValue = 0;
            gearchangeCutChannel.MaxValue = 100;

            // The carrier's values have already been converted by GetMeasureValue; each one is
            // treated as a 16-bit word.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double currentValue = cutChannelBuffer.Values[i];
                // Values outside the 0..65535 range become 0 so that Convert.ToUInt16 cannot
                // throw.
                if (currentValue > 65535 || currentValue < 0)
                    currentValue = 0;

                // High byte selects the cut type and low byte is the cut value; Convert.ToUInt16
                // rounds a fractional value to the nearest integer first. Example: 592 is 0x0250,
                // giving type 2 and value 80, so the channel whose enum value is 2 gets 80 and
                // every other channel gets 0.
                var cut = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(currentValue));
                double cutValue = BitMisc.GetLowByte(Convert.ToUInt16(currentValue));

                if (cut == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutChannel.Values.Add(cutValue);
                else
                    cutChannel.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    hardCutChannel.Values.Add(cutValue);
                else
                    hardCutChannel.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    burnoutCutChannel.Values.Add(cutValue);
                else
                    burnoutCutChannel.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    burnoutLimitChannel.Values.Add(cutValue);
                else
                    burnoutLimitChannel.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    twoStepCutChannel.Values.Add(cutValue);
                else
                    twoStepCutChannel.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    revLimiterCtrlCutChannel.Values.Add(cutValue);
                else
                    revLimiterCtrlCutChannel.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    externLinmitCutChannel.Values.Add(cutValue);
                else
                    externLinmitCutChannel.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    driveshaftLimitCutChannel.Values.Add(cutValue);
                else
                    driveshaftLimitCutChannel.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    threestepCutChannel.Values.Add(cutValue);
                else
                    threestepCutChannel.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    msdCutChannel.Values.Add(cutValue);
                else
                    msdCutChannel.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    wheelieCutChannel.Values.Add(cutValue);
                else
                    wheelieCutChannel.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    davisCutChannel.Values.Add(cutValue);
                else
                    davisCutChannel.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    gearchangeOutCutChannel.Values.Add(cutValue);
                else
                    gearchangeOutCutChannel.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    gearchangeCutChannel.Values.Add(cutValue);
                else
                    gearchangeCutChannel.Values.Add(0);
            }

            // A cut channel with no positive value is still added but disabled. A cut whose low
            // byte is 0 counts as absent.
            if (cutChannel.Values.Where(x => x > 0).ToList().Count == 0)
                cutChannel.Enable = false;
            LogFile.Channels.Add(cutChannel);

            if (hardCutChannel.Values.Where(x => x > 0).ToList().Count == 0)
                hardCutChannel.Enable = false;
            LogFile.Channels.Add(hardCutChannel);

            if (burnoutCutChannel.Values.Where(x => x > 0).ToList().Count == 0)
                burnoutCutChannel.Enable = false;
            LogFile.Channels.Add(burnoutCutChannel);

            if (burnoutLimitChannel.Values.Where(x => x > 0).ToList().Count == 0)
                burnoutLimitChannel.Enable = false;
            LogFile.Channels.Add(burnoutLimitChannel);

            if (twoStepCutChannel.Values.Where(x => x > 0).ToList().Count == 0)
                twoStepCutChannel.Enable = false;
            LogFile.Channels.Add(twoStepCutChannel);

            if (revLimiterCtrlCutChannel.Values.Where(x => x > 0).ToList().Count == 0)
                revLimiterCtrlCutChannel.Enable = false;
            LogFile.Channels.Add(revLimiterCtrlCutChannel);

            if (externLinmitCutChannel.Values.Where(x => x > 0).ToList().Count == 0)
                externLinmitCutChannel.Enable = false;
            LogFile.Channels.Add(externLinmitCutChannel);

            if (driveshaftLimitCutChannel.Values.Where(x => x > 0).ToList().Count == 0)
                driveshaftLimitCutChannel.Enable = false;
            LogFile.Channels.Add(driveshaftLimitCutChannel);

            if (threestepCutChannel.Values.Where(x => x > 0).ToList().Count == 0)
                threestepCutChannel.Enable = false;
            LogFile.Channels.Add(threestepCutChannel);

            if (msdCutChannel.Values.Where(x => x > 0).ToList().Count == 0)
                msdCutChannel.Enable = false;
            LogFile.Channels.Add(msdCutChannel);

            if (wheelieCutChannel.Values.Where(x => x > 0).ToList().Count == 0)
                wheelieCutChannel.Enable = false;
            LogFile.Channels.Add(wheelieCutChannel);

            if (davisCutChannel.Values.Where(x => x > 0).ToList().Count == 0)
                davisCutChannel.Enable = false;
            LogFile.Channels.Add(davisCutChannel);

            if (gearchangeOutCutChannel.Values.Where(x => x > 0).ToList().Count == 0)
                gearchangeOutCutChannel.Enable = false;
            LogFile.Channels.Add(gearchangeOutCutChannel);

            if (gearchangeCutChannel.Values.Where(x => x > 0).ToList().Count == 0)
                gearchangeCutChannel.Enable = false;
            LogFile.Channels.Add(gearchangeCutChannel);
        }

        /// <summary>
        /// Adds only the enabled channels from a helper's list; the helper's own list is left
        /// unchanged.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> channels = list.Where(x => x.Enable == true).ToList();

            foreach (DataloggerChannel digitalChannel in channels)
                LogFile.Channels.Add(digitalChannel);
        }
    }
}
