/*
 * Turns a raw word buffer from a version 140 datalogger log into the channels of a DataloggerFile.
 * UpdateData checks the start marker, reads a header of fixed and per-channel sample rates, then
 * deals the remaining words to the channels tick by tick in ascending sample-rate order. The raw
 * cut channel is split into one channel per cut type, and the three packed digital channels are
 * expanded by their helper classes, after which those four raw carriers are removed. Colours,
 * groups and order are assigned and derived math channels are appended. LocateEndTime and
 * LocateStartTime then settle the time range, and every step writes to the shared LogFile.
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
    /// Implements IConverter for log version 140; every method reads and writes the LogFile passed
    /// to the constructor, so all results of UpdateData land on that object.
    /// </summary>
    public class Converter_140 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue so raw words are converted with the rules
        /// for this log version.
        /// </summary>
        private static readonly int VERSION = 140;
        /// <summary>
        /// Target of every write in UpdateData; it must be set before UpdateData runs, since its
        /// Adjust, EndTime, OffSetTime and TopChannel are read during parsing.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_140(DataloggerFile logFile)
        {
            this.LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust ID from the third word without checking the start marker, so it works
        /// on a partial buffer; with two words or fewer it returns -1. Example: a buffer whose
        /// first three words are the marker, 140 and 7 yields 7.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;
        }

        /// <summary>
        /// Expects word 0 to be the start marker, 1 the version, 2 the adjust ID and 3 the total
        /// channel count. Words 4 to 9 are three pairs for the packed digital channels and 11 is
        /// the cut channel's sample rate. A type and sample-rate pair follows for each channel
        /// beyond the first four, then the interleaved samples. A buffer shorter than its header
        /// makes the list indexer throw.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // A wrong first word aborts the parse before LogFile is touched; the message shows the
            // word as four hex digits.
            if (buffer[0] != -21846)
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Replacing the list means a second call starts from an empty channel set instead of
            // appending to the previous result.
            LogFile.Channels = new List<DataloggerChannel>();

            // FileVersion takes DataloggerFile's constant, while Version keeps the word stored in
            // the log.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[1];

            LogFile.AdjustID = buffer[2];
            // ChannelsCount includes the four fixed channels and decides how many header pairs
            // follow.
            LogFile.ChannelsCount = buffer[3];

            // Each packed digital channel is built from a pair of header words; only its
            // SampleRate is used now, and its values are expanded after the samples are read.
            DataloggerDigitalChannel DigitalChannel1 = new DataloggerDigitalChannel(buffer[4], buffer[5]);
            DataloggerDigitalChannel2 DigitalChannel2 = new DataloggerDigitalChannel2(buffer[6], buffer[7]);
            DataloggerDigitalChannel3 DigitalChannel3 = new DataloggerDigitalChannel3(buffer[8], buffer[9]);

            // Channels 1 to 3 and the cut channel are temporary carriers: they collect raw words
            // like any other channel and are removed once their contents have been turned into
            // real channels.
            DataloggerChannel channel1 = new DataloggerChannel();
            channel1.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            channel1.SampleRate = DigitalChannel1.SampleRate;
            LogFile.Channels.Add(channel1);

            DataloggerChannel channel2 = new DataloggerChannel();
            channel2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            channel2.SampleRate = DigitalChannel2.SampleRate;
            LogFile.Channels.Add(channel2);

            DataloggerChannel channel3 = new DataloggerChannel();
            channel3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            channel3.SampleRate = DigitalChannel3.SampleRate;
            LogFile.Channels.Add(channel3);

            DataloggerChannel cutChannel = new DataloggerChannel();
            cutChannel.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            // The cut channel's rate is taken straight from word 11 rather than from a helper
            // object.
            cutChannel.SampleRate = buffer[11];
            LogFile.Channels.Add(cutChannel);

            // Per-channel header pairs start at word 12. The loop starts at 4 because
            // ChannelsCount includes the four fixed channels; with ChannelsCount 7, pairs are read
            // from words 12 to 17 and samples begin at word 18.
            int indexBuffer = 12;
            for (int cont = 4; cont < LogFile.ChannelsCount; cont++)
            {
                DataloggerChannel channel = new DataloggerChannel();
                // The channel's current type is given as the fallback for a word that does not
                // parse as a MeasureTypeEnum.
                channel.ChannelType = Util.Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[indexBuffer++], channel.ChannelType);

                channel.SampleRate = buffer[indexBuffer++];
                // Enable, Visible, Smooth and FixScale are looked up from the channel type alone,
                // so two channels of one type get the same display settings.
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

                // A rate of 0 is refused because the sampling loop computes e_cont % 0 in double
                // arithmetic, which is NaN, never 0, so the channel would never take a sample.
                if (channel.SampleRate == 0)
                    throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            // Sorting fixes the order in which words are dealt out within a tick. OrderBy is
            // stable, so channels with equal rates keep their insertion order, with the four fixed
            // channels ahead of the header channels.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Samples are dealt in blocks of 1000 ticks. In each tick, every channel whose
            // SampleRate divides the tick number takes the next word, so SampleRate is a period in
            // ticks. Rates 1 and 10 give 1000 and 100 values per block, and at tick 10 the rate-1
            // channel reads first.
            while (indexBuffer < buffer.Count)
            {
                // e_cont restarts at 1 for each block, so a rate that does not divide 1000 is
                // realigned every block: a rate of 3 takes ticks 3 to 999, giving 333 values per
                // block.
                for (int e_cont = 1; e_cont <= 1000; e_cont++)
                {
                    foreach (DataloggerChannel channel in LogFile.Channels)
                    {
                        double iQSample = Convert.ToDouble(e_cont) % Convert.ToDouble(channel.SampleRate);

                        if (iQSample == 0)
                        {
                            // The guard stops reading once the buffer is used up, so the last
                            // block can end partway through a tick, leaving channels later in the
                            // sorted order one sample short.
                            if (indexBuffer < buffer.Count)
                                channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[indexBuffer++], LogFile.Adjust, Converter_140.VERSION));
                        }
                    }
                }
            }

            // LocateEndTime reads the top channel's last sample. It runs before the cut and
            // digital channels are split out, so the temporary raw channels are still in the list.
            LocateEndTime();

            // Must run before channel1 to 3 and cutChannel are removed, since it reads
            // cutChannel's values; the new cut channels copy its sample rate.
            InsertCutChannel(cutChannel);

            // UpdateValues reads the raw words collected in each carrier channel;
            // InsertDigitalChannels then adds only the enabled channels that this produced.
            DigitalChannel1.UpdateValues(channel1);
            DigitalChannel2.UpdateValues(channel2);
            DigitalChannel3.UpdateValues(channel3);

            InsertDigitalChannels(DigitalChannel1.Channels);
            InsertDigitalChannels(DigitalChannel2.Channels);
            InsertDigitalChannels(DigitalChannel3.Channels);

            // The raw carriers are dropped once expanded, so the carriers themselves do not appear
            // in the result.
            LogFile.Channels.Remove(channel1);
            LogFile.Channels.Remove(channel2);
            LogFile.Channels.Remove(channel3);
            LogFile.Channels.Remove(cutChannel);

            // Colour, group and order come from the channel type. Math channels are added after
            // this loop, so they keep whatever their factory methods set.
            for (int cont = 0; cont < LogFile.Channels.Count; cont++)
            {
                LogFile.Channels[cont].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[cont].ChannelType).R;
                LogFile.Channels[cont].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[cont].ChannelType).G;
                LogFile.Channels[cont].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[cont].ChannelType).B;

                LogFile.Channels[cont].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[cont].ChannelType);
                LogFile.Channels[cont].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[cont].ChannelType);
            }

            // Runs after the carriers are removed and before the final sort, so the derived
            // channels are sorted together with the rest.
            InsertMathChannels();

            // Final display order is by Group, then by Order within a group.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last because it finds the two-step channel by type in the final list and may
            // shift OffSetTime, which changes the end time again.
            LocateStartTime();
        }

        /// <summary>
        /// Lowers LogFile.EndTime to the time of the top channel's last sample. It never raises
        /// EndTime, and leaves it unchanged when the top channel is absent.
        /// </summary>
        private void LocateEndTime()
        {
            // Starting from the current EndTime makes the check below keep the smaller of the two
            // times.
            double endTime = LogFile.EndTime;

            DataloggerChannel topChannel = LogFile.GetChannelByType(LogFile.TopChannel);

            // The last sample index is taken from topChannel. The time is evaluated on
            // topChannel using that index and the current OffSetTime.
            if (topChannel != null)
                endTime = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);

            // Example: an EndTime of 120 and a last sample at 95 gives 95; a last sample at 130
            // leaves 120.
            if (endTime < LogFile.EndTime)
                LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Moves the time origin to the last point where the two-step channel goes to 1, then
        /// recomputes the end time under the new offset. Without such a channel, nothing changes.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            // FirstOrDefault means only the first channel of that type is examined.
            DataloggerChannel twoStepChannel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();

            if (twoStepChannel != null)
            {
                bool mark = false;
                double markTime = 0;

                // mark stays true through a run of 1s, so only the first sample of each run is
                // timed, and a 0 rearms it. The values 0,1,1,0,1 leave markTime at the time of
                // index 4, the start of the last run. Values other than 0 and 1 leave mark as it
                // is.
                for (int cont = 0; cont < twoStepChannel.Values.Count; cont++)
                {
                    if (twoStepChannel.Values[cont] == 1 && !mark)
                    {
                        // The time is computed with the offset in force before this method
                        // replaces it.
                        markTime = twoStepChannel.GetTime(cont, LogFile.OffSetTime);
                        mark = true;
                    }
                    else if (twoStepChannel.Values[cont] == 0)
                    {
                        mark = false;
                    }
                }

                // With no 1 in the channel, markTime stays 0 and OffSetTime is set to 0,
                // overwriting any earlier offset.
                LogFile.OffSetTime = markTime;

                // A positive mark sets StartTime to -1; a mark at time 0 leaves StartTime
                // unchanged.
                if (markTime > 0)
                    LogFile.StartTime = -1;

                // EndTime depends on OffSetTime, so it is evaluated again. Because LocateEndTime
                // only lowers EndTime, the result is the smaller of the two evaluations.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Adds derived channels that LogFile builds from the channels already present. Nothing is
        /// added without LogFile.Adjust, and a factory that throws is skipped without stopping the
        /// others.
        /// </summary>
        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null)
                return;

            List<DataloggerChannel> auxList = new List<DataloggerChannel>();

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

            // The input-shaft channel computed from the driveshaft is added only when no measured
            // input-shaft RPM channel exists.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }
            }

            // The speed-based estimate is the last fallback. It is tried only when neither the
            // measured channel nor the driveshaft-based one is present, which includes the case
            // where the driveshaft factory threw.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
                LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }
            }

            LogFile.Channels.AddRange(auxList);
        }

        /// <summary>
        /// Splits the raw cut words into 14 channels, one per cut type. Each raw sample adds one
        /// value to every one of them: the cut value goes to the matching type and 0 to the rest.
        /// All 14 channels therefore share the raw channel's sample rate and length.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // Each cut channel is typed Cut, unsmoothed and scaled 0 to 100, with visibility and
            // enable taken from its type.
            DataloggerChannel cut_SecureRPMChannel = new DataloggerChannel();
            cut_SecureRPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cut_SecureRPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            cut_SecureRPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_SecureRPMChannel.Smooth = 0;

            cut_SecureRPMChannel.Visible = DataloggerUtils.GetVisibleChannels(cut_SecureRPMChannel.ChannelType);
            cut_SecureRPMChannel.Enable = DataloggerUtils.GetEnabledChannels(cut_SecureRPMChannel.ChannelType);
            cut_SecureRPMChannel.MinValue = 0;
            cut_SecureRPMChannel.MaxValue = 100;

            DataloggerChannel cut_HardCutRPMChannel = new DataloggerChannel();
            cut_HardCutRPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cut_HardCutRPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            cut_HardCutRPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_HardCutRPMChannel.Smooth = 0;

            cut_HardCutRPMChannel.Visible = DataloggerUtils.GetVisibleChannels(cut_HardCutRPMChannel.ChannelType);
            cut_HardCutRPMChannel.Enable = DataloggerUtils.GetEnabledChannels(cut_HardCutRPMChannel.ChannelType);
            cut_HardCutRPMChannel.MinValue = 0;
            cut_HardCutRPMChannel.MaxValue = 100;

            DataloggerChannel cut_BurnOutRPMChannel = new DataloggerChannel();
            cut_BurnOutRPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cut_BurnOutRPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            cut_BurnOutRPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_BurnOutRPMChannel.Smooth = 0;

            cut_BurnOutRPMChannel.Visible = DataloggerUtils.GetVisibleChannels(cut_BurnOutRPMChannel.ChannelType);
            cut_BurnOutRPMChannel.Enable = DataloggerUtils.GetEnabledChannels(cut_BurnOutRPMChannel.ChannelType);
            cut_BurnOutRPMChannel.MinValue = 0;
            cut_BurnOutRPMChannel.MaxValue = 100;

            DataloggerChannel cut_BurnOutLimitRPMChannel = new DataloggerChannel();
            cut_BurnOutLimitRPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cut_BurnOutLimitRPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            cut_BurnOutLimitRPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_BurnOutLimitRPMChannel.Smooth = 0;

            cut_BurnOutLimitRPMChannel.Visible = DataloggerUtils.GetVisibleChannels(cut_BurnOutLimitRPMChannel.ChannelType);
            cut_BurnOutLimitRPMChannel.Enable = DataloggerUtils.GetEnabledChannels(cut_BurnOutLimitRPMChannel.ChannelType);
            cut_BurnOutLimitRPMChannel.MinValue = 0;
            cut_BurnOutLimitRPMChannel.MaxValue = 100;

            DataloggerChannel cut_TwoStepRPMChannel = new DataloggerChannel();
            cut_TwoStepRPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cut_TwoStepRPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            cut_TwoStepRPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_TwoStepRPMChannel.Smooth = 0;

            cut_TwoStepRPMChannel.Visible = DataloggerUtils.GetVisibleChannels(cut_TwoStepRPMChannel.ChannelType);
            cut_TwoStepRPMChannel.Enable = DataloggerUtils.GetEnabledChannels(cut_TwoStepRPMChannel.ChannelType);
            cut_TwoStepRPMChannel.MinValue = 0;
            cut_TwoStepRPMChannel.MaxValue = 100;

            DataloggerChannel cut_RevLimiterRPMChannel = new DataloggerChannel();
            cut_RevLimiterRPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cut_RevLimiterRPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            cut_RevLimiterRPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_RevLimiterRPMChannel.Smooth = 0;

            cut_RevLimiterRPMChannel.Visible = DataloggerUtils.GetVisibleChannels(cut_RevLimiterRPMChannel.ChannelType);
            cut_RevLimiterRPMChannel.Enable = DataloggerUtils.GetEnabledChannels(cut_RevLimiterRPMChannel.ChannelType);
            cut_RevLimiterRPMChannel.MinValue = 0;
            cut_RevLimiterRPMChannel.MaxValue = 100;

            DataloggerChannel cut_FuncExternLimitRPMChannel = new DataloggerChannel();
            cut_FuncExternLimitRPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cut_FuncExternLimitRPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            cut_FuncExternLimitRPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_FuncExternLimitRPMChannel.Smooth = 0;

            cut_FuncExternLimitRPMChannel.Visible = DataloggerUtils.GetVisibleChannels(cut_FuncExternLimitRPMChannel.ChannelType);
            cut_FuncExternLimitRPMChannel.Enable = DataloggerUtils.GetEnabledChannels(cut_FuncExternLimitRPMChannel.ChannelType);
            cut_FuncExternLimitRPMChannel.MinValue = 0;
            cut_FuncExternLimitRPMChannel.MaxValue = 100;

            DataloggerChannel cut_DriveShaftLimiterRPMChannel = new DataloggerChannel();
            cut_DriveShaftLimiterRPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cut_DriveShaftLimiterRPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            cut_DriveShaftLimiterRPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_DriveShaftLimiterRPMChannel.Smooth = 0;

            cut_DriveShaftLimiterRPMChannel.Visible = DataloggerUtils.GetVisibleChannels(cut_DriveShaftLimiterRPMChannel.ChannelType);
            cut_DriveShaftLimiterRPMChannel.Enable = DataloggerUtils.GetEnabledChannels(cut_DriveShaftLimiterRPMChannel.ChannelType);
            cut_DriveShaftLimiterRPMChannel.MinValue = 0;
            cut_DriveShaftLimiterRPMChannel.MaxValue = 100;

            DataloggerChannel cut_ThreeStepRPMChannel = new DataloggerChannel();
            cut_ThreeStepRPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cut_ThreeStepRPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            cut_ThreeStepRPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_ThreeStepRPMChannel.Smooth = 0;

            cut_ThreeStepRPMChannel.Visible = DataloggerUtils.GetVisibleChannels(cut_ThreeStepRPMChannel.ChannelType);
            cut_ThreeStepRPMChannel.Enable = DataloggerUtils.GetEnabledChannels(cut_ThreeStepRPMChannel.ChannelType);
            cut_ThreeStepRPMChannel.MinValue = 0;
            cut_ThreeStepRPMChannel.MaxValue = 100;

            DataloggerChannel cut_MsdCutSecureRPMChannel = new DataloggerChannel();
            cut_MsdCutSecureRPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cut_MsdCutSecureRPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            cut_MsdCutSecureRPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_MsdCutSecureRPMChannel.Smooth = 0;

            cut_MsdCutSecureRPMChannel.Visible = DataloggerUtils.GetVisibleChannels(cut_MsdCutSecureRPMChannel.ChannelType);
            cut_MsdCutSecureRPMChannel.Enable = DataloggerUtils.GetEnabledChannels(cut_MsdCutSecureRPMChannel.ChannelType);
            cut_MsdCutSecureRPMChannel.MinValue = 0;
            cut_MsdCutSecureRPMChannel.MaxValue = 100;

            DataloggerChannel cut_Wheelie_Ctrl = new DataloggerChannel();
            cut_Wheelie_Ctrl.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cut_Wheelie_Ctrl.SampleRate = cutChannelBuffer.SampleRate;
            cut_Wheelie_Ctrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_Wheelie_Ctrl.Smooth = 0;

            cut_Wheelie_Ctrl.Visible = DataloggerUtils.GetVisibleChannels(cut_Wheelie_Ctrl.ChannelType);
            cut_Wheelie_Ctrl.Enable = DataloggerUtils.GetEnabledChannels(cut_Wheelie_Ctrl.ChannelType);
            cut_Wheelie_Ctrl.MinValue = 0;
            cut_Wheelie_Ctrl.MaxValue = 100;

            DataloggerChannel cut_Davis_Ctrl = new DataloggerChannel();
            cut_Davis_Ctrl.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cut_Davis_Ctrl.SampleRate = cutChannelBuffer.SampleRate;
            cut_Davis_Ctrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_Davis_Ctrl.Smooth = 0;

            cut_Davis_Ctrl.Visible = DataloggerUtils.GetVisibleChannels(cut_Davis_Ctrl.ChannelType);
            cut_Davis_Ctrl.Enable = DataloggerUtils.GetEnabledChannels(cut_Davis_Ctrl.ChannelType);
            cut_Davis_Ctrl.MinValue = 0;
            cut_Davis_Ctrl.MaxValue = 100;

            DataloggerChannel cut_GearchangeOut_Ctrl = new DataloggerChannel();
            cut_GearchangeOut_Ctrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cut_GearchangeOut_Ctrl.SampleRate = cutChannelBuffer.SampleRate;
            cut_GearchangeOut_Ctrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_GearchangeOut_Ctrl.Smooth = 0;

            cut_GearchangeOut_Ctrl.Visible = DataloggerUtils.GetVisibleChannels(cut_GearchangeOut_Ctrl.ChannelType);
            cut_GearchangeOut_Ctrl.Enable = DataloggerUtils.GetEnabledChannels(cut_GearchangeOut_Ctrl.ChannelType);
            cut_GearchangeOut_Ctrl.MinValue = 0;
            cut_GearchangeOut_Ctrl.MaxValue = 100;

            DataloggerChannel cut_GearchangeCtrl = new DataloggerChannel();
            cut_GearchangeCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cut_GearchangeCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cut_GearchangeCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_GearchangeCtrl.Smooth = 0;

            cut_GearchangeCtrl.Visible = DataloggerUtils.GetVisibleChannels(cut_GearchangeCtrl.ChannelType);
            cut_GearchangeCtrl.Enable = DataloggerUtils.GetEnabledChannels(cut_GearchangeCtrl.ChannelType);
            cut_GearchangeCtrl.MinValue = 0;
            cut_GearchangeCtrl.MaxValue = 100;

            for (int index = 0; index < cutChannelBuffer.Values.Count; index++)
            {
                double value = cutChannelBuffer.Values[index];

                // Convert.ToUInt16 throws OverflowException outside 0 to 65535, so such values are
                // replaced by 0 first; for example, -3 or 70000 becomes 0.
                if (value > 65535 || value < 0)
                    value = 0;

                DataloggerFile.CutTypeEnum cutType = DataloggerFile.CutTypeEnum.CUT_NONE;
                double cutValue = 0;

                // GetHighByte supplies the cut type and GetLowByte the value, so a word whose type
                // matches none of the listed types gives 0 to every cut channel.
                cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(value));
                cutValue = BitMisc.GetLowByte(Convert.ToUInt16(value));

                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cut_SecureRPMChannel.Values.Add(cutValue);
                else
                    cut_SecureRPMChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cut_HardCutRPMChannel.Values.Add(cutValue);
                else
                    cut_HardCutRPMChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cut_BurnOutRPMChannel.Values.Add(cutValue);
                else
                    cut_BurnOutRPMChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cut_BurnOutLimitRPMChannel.Values.Add(cutValue);
                else
                    cut_BurnOutLimitRPMChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cut_TwoStepRPMChannel.Values.Add(cutValue);
                else
                    cut_TwoStepRPMChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cut_RevLimiterRPMChannel.Values.Add(cutValue);
                else
                    cut_RevLimiterRPMChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cut_FuncExternLimitRPMChannel.Values.Add(cutValue);
                else
                    cut_FuncExternLimitRPMChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cut_DriveShaftLimiterRPMChannel.Values.Add(cutValue);
                else
                    cut_DriveShaftLimiterRPMChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cut_ThreeStepRPMChannel.Values.Add(cutValue);
                else
                    cut_ThreeStepRPMChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cut_MsdCutSecureRPMChannel.Values.Add(cutValue);
                else
                    cut_MsdCutSecureRPMChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cut_Wheelie_Ctrl.Values.Add(cutValue);
                else
                    cut_Wheelie_Ctrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cut_Davis_Ctrl.Values.Add(cutValue);
                else
                    cut_Davis_Ctrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cut_GearchangeOut_Ctrl.Values.Add(cutValue);
                else
                    cut_GearchangeOut_Ctrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cut_GearchangeCtrl.Values.Add(cutValue);
                else
                    cut_GearchangeCtrl.Values.Add(0);
            }

            // A cut channel with no positive value is disabled but still added, so it stays in the
            // list; a cut type that never occurred in the log yields an all-zero, disabled
            // channel.
            if (cut_SecureRPMChannel.Values.Where(x => x > 0).Count() == 0)
                cut_SecureRPMChannel.Enable = false;

            LogFile.Channels.Add(cut_SecureRPMChannel);

            if (cut_HardCutRPMChannel.Values.Where(x => x > 0).Count() == 0)
                cut_HardCutRPMChannel.Enable = false;

            LogFile.Channels.Add(cut_HardCutRPMChannel);

            if (cut_BurnOutRPMChannel.Values.Where(x => x > 0).Count() == 0)
                cut_BurnOutRPMChannel.Enable = false;

            LogFile.Channels.Add(cut_BurnOutRPMChannel);

            if (cut_BurnOutLimitRPMChannel.Values.Where(x => x > 0).Count() == 0)
                cut_BurnOutLimitRPMChannel.Enable = false;

            LogFile.Channels.Add(cut_BurnOutLimitRPMChannel);

            if (cut_TwoStepRPMChannel.Values.Where(x => x > 0).Count() == 0)
                cut_TwoStepRPMChannel.Enable = false;

            LogFile.Channels.Add(cut_TwoStepRPMChannel);

            if (cut_RevLimiterRPMChannel.Values.Where(x => x > 0).Count() == 0)
                cut_RevLimiterRPMChannel.Enable = false;

            LogFile.Channels.Add(cut_RevLimiterRPMChannel);

            if (cut_FuncExternLimitRPMChannel.Values.Where(x => x > 0).Count() == 0)
                cut_FuncExternLimitRPMChannel.Enable = false;

            LogFile.Channels.Add(cut_FuncExternLimitRPMChannel);

            if (cut_DriveShaftLimiterRPMChannel.Values.Where(x => x > 0).Count() == 0)
                cut_DriveShaftLimiterRPMChannel.Enable = false;

            LogFile.Channels.Add(cut_DriveShaftLimiterRPMChannel);

            if (cut_ThreeStepRPMChannel.Values.Where(x => x > 0).Count() == 0)
                cut_ThreeStepRPMChannel.Enable = false;

            LogFile.Channels.Add(cut_ThreeStepRPMChannel);

            if (cut_MsdCutSecureRPMChannel.Values.Where(x => x > 0).Count() == 0)
                cut_MsdCutSecureRPMChannel.Enable = false;

            LogFile.Channels.Add(cut_MsdCutSecureRPMChannel);

            if (cut_Wheelie_Ctrl.Values.Where(x => x > 0).Count() == 0)
                cut_Wheelie_Ctrl.Enable = false;

            LogFile.Channels.Add(cut_Wheelie_Ctrl);

            if (cut_Davis_Ctrl.Values.Where(x => x > 0).Count() == 0)
                cut_Davis_Ctrl.Enable = false;

            LogFile.Channels.Add(cut_Davis_Ctrl);

            if (cut_GearchangeOut_Ctrl.Values.Where(x => x > 0).Count() == 0)
                cut_GearchangeOut_Ctrl.Enable = false;

            LogFile.Channels.Add(cut_GearchangeOut_Ctrl);

            if (cut_GearchangeCtrl.Values.Where(x => x > 0).Count() == 0)
                cut_GearchangeCtrl.Enable = false;

            LogFile.Channels.Add(cut_GearchangeCtrl);
        }

        /// <summary>
        /// Adds only the channels whose Enable is true, so disabled channels from the digital
        /// expansion are left out entirely, unlike disabled cut channels.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> dataChannelsToAdd = list.Where(x => x.Enable).ToList();

            foreach (DataloggerChannel channel in dataChannelsToAdd)
                LogFile.Channels.Add(channel);
        }
    }
}
