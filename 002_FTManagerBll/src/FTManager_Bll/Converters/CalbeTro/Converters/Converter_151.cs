/*
 * Turns a flat list of 16-bit words read from a logger into the channel set of the DataloggerFile
 * held in LogFile. UpdateData walks the buffer with one running offset through a header that
 * starts with 0xAAAA, counters built from word pairs, five digital descriptors, a cut descriptor,
 * analog descriptors, and finally samples interleaved by sample rate. After sampling it fixes the
 * end time, expands the cut channel into sixteen cut channels and each digital descriptor into its
 * enabled channels, then drops the six raw placeholder channels. Colors, groups and order are
 * applied, math channels are appended, the list is sorted by group and order, and the start offset
 * is located last.
 */
using FTManager_Bll.FTAdjust;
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
    /// Converter buffer to DataLogger
    /// </summary>
    public class Converter_151 : IConverter
    {
        /// <summary>
        /// Target of every UpdateData call, which rewrites its Channels, counters and times in
        /// place. Sample conversion and InsertMathChannels read LogFile.Adjust, and with Adjust
        /// null no math channels are added.
        /// </summary>
        public FTManager_Bll.CalbeTro.DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Format number passed to MeasureValueUtils.GetMeasureValue for every sample. It is fixed
        /// for this converter and separate from LogFile.Version, which UpdateData takes from word 1
        /// of the buffer.
        /// </summary>
        private static readonly int VERSION = 151;

        /// <summary>
        /// Converter buffer to Log
        /// </summary>
        public Converter_151(DataloggerFile logFile)
        {
            // UpdateData writes its results into this object rather than returning a new file.
            this.LogFile = logFile;
        }

        public int GetAdjustID(List<short> buffer)
        {
            // Word 2 holds the adjust ID, the same word UpdateData stores in LogFile.AdjustID. The
            // start marker in word 0 is not checked here, and a buffer of two or fewer words gives
            // -1.
            if (buffer.Count > 2) return buffer[2];
            return -1;
        }

        /// <summary>
        /// Buffer to log converter
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // offSet is the single read cursor shared by every step below. Each buffer[offSet++]
            // consumes one word, so the fields must be read in exactly this order.
            int offSet = 0;

            // Word 0 must be the start marker, and anything else throws with that word shown as
            // four hex digits. An empty buffer fails here with ArgumentOutOfRangeException from
            // the list indexer.
            if (buffer[offSet++] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Replaces any earlier channel list, so calling UpdateData again on the same file
            // starts from no channels.
            LogFile.Channels = new List<DataloggerChannel>();


            // FileVersion comes from the DataloggerFile constant, while Version is the word read
            // from the buffer.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[offSet++];
            LogFile.AdjustID = buffer[offSet++];

            // ChannelsCount includes the six fixed descriptors (five digital plus cut) as well as
            // the analog ones, and the analog loop relies on this. For example, a value of 10
            // means four analog descriptors follow.
            LogFile.ChannelsCount = buffer[offSet++];

            // Each counter takes two consecutive words. C# evaluates arguments left to right, so
            // the first word read becomes MakeUInt's first argument. In the default unchecked
            // context the short-to-UInt16 cast keeps the 16 bits, so a word read as -1 becomes
            // 65535.
            LogFile.OdometerTotal = BitMisc.MakeUInt((UInt16)buffer[offSet++], (UInt16)buffer[offSet++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((UInt16)buffer[offSet++], (UInt16)buffer[offSet++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((UInt16)buffer[offSet++], (UInt16)buffer[offSet++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((UInt16)buffer[offSet++], (UInt16)buffer[offSet++]);

            // Each digital descriptor consumes two words, passed to its constructor in buffer
            // order. Words 12 to 21 cover all five, after the four header words and the eight
            // counter words.
            DataloggerDigitalChannel digital1 = new DataloggerDigitalChannel(buffer[offSet++], buffer[offSet++]);
            DataloggerDigitalChannel2 digital2 = new DataloggerDigitalChannel2(buffer[offSet++], buffer[offSet++]);
            DataloggerDigitalChannel3 digital3 = new DataloggerDigitalChannel3(buffer[offSet++], buffer[offSet++]);
            DataloggerDigitalChannel4 digital4 = new DataloggerDigitalChannel4(buffer[offSet++], buffer[offSet++]);
            DataloggerDigitalChannel5 digital5 = new DataloggerDigitalChannel5(buffer[offSet++], buffer[offSet++]);

            // Placeholder that only collects the raw words of digital descriptor 1 during
            // sampling. digital1.UpdateValues later turns them into separate channels, and the
            // placeholder is then removed.
            DataloggerChannel digChannel1 = new DataloggerChannel();
            digChannel1.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digChannel1.SampleRate = digital1.SampleRate;
            LogFile.Channels.Add(digChannel1);

            DataloggerChannel digChannel2 = new DataloggerChannel();
            digChannel2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digChannel2.SampleRate = digital2.SampleRate;
            LogFile.Channels.Add(digChannel2);

            DataloggerChannel digChannel3 = new DataloggerChannel();
            digChannel3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digChannel3.SampleRate = digital3.SampleRate;
            LogFile.Channels.Add(digChannel3);

            DataloggerChannel digChannel4 = new DataloggerChannel();
            digChannel4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            digChannel4.SampleRate = digital4.SampleRate;
            LogFile.Channels.Add(digChannel4);

            DataloggerChannel digChannel5 = new DataloggerChannel();
            digChannel5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            digChannel5.SampleRate = digital5.SampleRate;
            LogFile.Channels.Add(digChannel5);

            // Cut placeholder, read from words 22 and 23 as type then sample rate. It holds packed
            // cut samples until InsertCutChannel splits them. Unlike the analog channels, its
            // sample rate is not checked for zero.
            DataloggerChannel cutChannel = new DataloggerChannel();
            cutChannel.ChannelType = ((int)buffer[offSet++]).TryParseEnum(cutChannel.ChannelType);
            cutChannel.SampleRate = buffer[offSet++];
            LogFile.Channels.Add(cutChannel);

            // Starts at 6, the fixed channels already added, so the loop reads ChannelsCount minus
            // 6 analog descriptors of two words each.
            int analogs = LogFile.Channels.Count;

            while (analogs < LogFile.ChannelsCount)
            {
                // Any failure in this block, including reading past the buffer end, is printed to
                // the console and rethrown. UpdateData then aborts with LogFile only partly
                // filled.
                try
                {
                    DataloggerChannel channel = new DataloggerChannel();

                    channel.ChannelType = ((int)buffer[offSet++]).TryParseEnum(channel.ChannelType);
                    channel.SampleRate = buffer[offSet++];

                    channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                    channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                    channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                    channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, LogFile.Adjust);
                    channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, LogFile.Adjust);
                    channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);
                    channel.MinValue = 0d;
                    channel.MaxValue = 1d;

                    // Marks these channels as analog, the same value type used for their smoothing
                    // lookup above.
                    channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    LogFile.Channels.Add(channel);

                    // The check comes after Add, so on a zero rate the channel is already in
                    // LogFile.Channels when the exception leaves.
                    if (channel.SampleRate == 0) throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    throw ex;
                }
                analogs++;
            }

            // Order within each sampling tick follows ascending sample rate, which must match the
            // order in which the words sit in the buffer. OrderBy is stable, so channels with
            // equal rates keep their descriptor order: digital 1 to 5, then cut, then the analogs.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Samples are interleaved in cycles of 1000 ticks, and at tick i every channel whose
            // SampleRate divides i reads one word. For example, with rates 1 and 5 the first
            // channel reads at every tick, and at ticks 5, 10 and so on the second channel reads a
            // word right after it. Cycles repeat until the buffer is used up.
            while(offSet < buffer.Count)
            {
                for (int i = 1; i <= 1000; i++)
                {
                    foreach(DataloggerChannel dataloggerChannel in LogFile.Channels)
                    {
                        // A SampleRate of 0 gives NaN here, which never equals 0, so such a
                        // channel receives no samples. A rate above 1000 never divides any tick,
                        // so that channel reads nothing in any cycle.
                        var r = Convert.ToDouble(i) % Convert.ToDouble(dataloggerChannel.SampleRate);
                        if (r == 0)
                        {
                            // The buffer may end mid-cycle. This check stops reads at that point,
                            // the remaining ticks run without effect, and the outer loop then
                            // ends.
                            if (offSet < buffer.Count)
                                dataloggerChannel.Values.Add(MeasureValueUtils.GetMeasureValue(dataloggerChannel.ChannelType, buffer[offSet++], LogFile.Adjust, VERSION));
                        }
                    }                    
                }
            }

            // This runs before any channel is added or removed. EndTime is only ever lowered here,
            // never raised.
            LocateEndTime();

            // Must run while cutChannel still holds its sampled values, before it is removed
            // below.
            InsertCutChannel(cutChannel);

            // Each digital descriptor expands its placeholder's raw values into its own Channels
            // list, which the inserts below read.
            digital1.UpdateValues(digChannel1);
            digital2.UpdateValues(digChannel2);
            digital3.UpdateValues(digChannel3);
            digital4.UpdateValues(digChannel4);
            digital5.UpdateValues(digChannel5);

            // Only the enabled channels from each descriptor reach LogFile.Channels.
            InsertDigitalChannels(digital1.Channels);
            InsertDigitalChannels(digital2.Channels);
            InsertDigitalChannels(digital3.Channels);
            InsertDigitalChannels(digital4.Channels);
            InsertDigitalChannels(digital5.Channels);

            // Removal is by reference. It drops the raw placeholders and the packed cut channel
            // once their data has been copied into derived channels.
            LogFile.Channels.Remove(digChannel1);
            LogFile.Channels.Remove(digChannel2);
            LogFile.Channels.Remove(digChannel3);
            LogFile.Channels.Remove(digChannel4);
            LogFile.Channels.Remove(digChannel5);
            LogFile.Channels.Remove(cutChannel);

            // Math channels are added after this loop, so they keep whatever color, group and
            // order their creators set.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            // Runs after the placeholders are removed, so the Find checks inside see only the
            // final converted channels plus math channels added earlier in that method.
            InsertMathChannels();

            // OrderBy and ThenBy are stable, so channels with equal Group and Order keep their
            // insertion order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last because it searches the final channel list and may change OffSetTime,
            // after which it recomputes EndTime.
            LocateStartTime();
        }

        #region PRIVATE METHODS
        /// <summary>
        /// The end time comes from the last index of the top channel, converted with the current
        /// OffSetTime. It is left unchanged when the top channel is absent.
        /// </summary>
        private void LocateEndTime()
        {
            double value = LogFile.EndTime;
            DataloggerChannel channel = LogFile.GetChannelByType(LogFile.TopChannel);
            if (channel != null) value = channel.GetTime(channel.Values.Count - 1, LogFile.OffSetTime);
            // Keeps the smaller of the stored EndTime and the top channel's last sample time. For
            // example, EndTime 120 with a last sample at 95 gives 95, while a last sample at 130
            // leaves 120.
            if (value < LogFile.EndTime)
                LogFile.EndTime = value;
        }

        /// <summary>
        /// Detecta a largada para calcular corretamente o tempo do log.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum twoStep = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            // The first channel of this type in the final list. Without one, OffSetTime, StartTime
            // and EndTime all stay as they are.
            DataloggerChannel twoStepChannel = LogFile.Channels.Where(x => x.ChannelType == twoStep).FirstOrDefault();
            if (twoStepChannel != null)
            {
                // oneValueFound marks being inside a run of 1s, so time is taken only at the first
                // 1 after a 0 or at the start, and each later run overwrites it. For example,
                // values 0,1,1,0,1 give the time of index 4. Values other than 0 and 1 neither
                // start nor end a run.
                bool oneValueFound = false;
                double time = 0;
                for (int i = 0; i < twoStepChannel.Values.Count; i++)
                {
                    if (twoStepChannel.Values[i] == 1 && !oneValueFound)
                    {
                        // GetTime receives the OffSetTime in force before this method changes it.
                        time = twoStepChannel.GetTime(i, LogFile.OffSetTime);
                        oneValueFound = true;
                    }
                    else if (twoStepChannel.Values[i] == 0)
                    {
                        oneValueFound = false;
                    }
                }

                // With no 1 in the channel, time stays 0 and OffSetTime becomes 0.
                LogFile.OffSetTime = time;
                // StartTime becomes -1 only when a positive time was found.
                if (time > 0) LogFile.StartTime = -1;
                // EndTime is recomputed against the new offset and, as in LocateEndTime, it can
                // only fall.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Appends derived channels that LogFile builds from the channels already present, and does
        /// nothing when LogFile.Adjust is null. Each creator runs in its own try, so a failure
        /// skips only that channel.
        /// </summary>
        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null) return;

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

            // A measured input-shaft RPM channel takes precedence, and the driveshaft-based
            // estimate is built only when it is absent.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }
            }

            // The speed-based estimate is the last choice: both the measured channel and the
            // driveshaft-based estimate must be absent. This check therefore depends on the step
            // above having run first.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
                LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }
            }

            try
            {
                LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
            }
            catch { }


            try
            {
                LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
            }
            catch { }

            LogFile.Channels.AddRange(mathChannels);
        }

        /// <summary>
        /// Splits the packed cut channel into sixteen cut channels that share its sample rate. Each
        /// holds one value per source sample, so their timing stays aligned, and all use a 0 to 100
        /// range with no smoothing.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {

            // 0
            DataloggerChannel cutChannelTotal = new DataloggerChannel();
            // Index 0 of sixteen. The blocks below repeat this setup, each with a different
            // measure type.
            cutChannelTotal.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutChannelTotal.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelTotal.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelTotal.Smooth = 0;
            cutChannelTotal.Visible = DataloggerUtils.GetVisibleChannels(cutChannelTotal.ChannelType);
            cutChannelTotal.Enable = DataloggerUtils.GetEnabledChannels(cutChannelTotal.ChannelType);
            cutChannelTotal.MinValue = 0;
            cutChannelTotal.MaxValue = 100;

            // 1
            DataloggerChannel cutChannelHardCut = new DataloggerChannel();
            cutChannelHardCut.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutChannelHardCut.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelHardCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelHardCut.Smooth = 0;
            cutChannelHardCut.Visible = DataloggerUtils.GetVisibleChannels(cutChannelHardCut.ChannelType);
            cutChannelHardCut.Enable = DataloggerUtils.GetEnabledChannels(cutChannelHardCut.ChannelType);
            cutChannelHardCut.MinValue = 0;
            cutChannelHardCut.MaxValue = 100;

            // 2
            DataloggerChannel cutChannelBurnoutCutRpm = new DataloggerChannel();
            cutChannelBurnoutCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutChannelBurnoutCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelBurnoutCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelBurnoutCutRpm.Smooth = 0;
            cutChannelBurnoutCutRpm.Visible = DataloggerUtils.GetVisibleChannels(cutChannelBurnoutCutRpm.ChannelType);
            cutChannelBurnoutCutRpm.Enable = DataloggerUtils.GetEnabledChannels(cutChannelBurnoutCutRpm.ChannelType);
            cutChannelBurnoutCutRpm.MinValue = 0;
            cutChannelBurnoutCutRpm.MaxValue = 100;

            // 3
            DataloggerChannel cutChannelBurnoutLimitRpm = new DataloggerChannel();
            cutChannelBurnoutLimitRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutChannelBurnoutLimitRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelBurnoutLimitRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelBurnoutLimitRpm.Smooth = 0;
            cutChannelBurnoutLimitRpm.Visible = DataloggerUtils.GetVisibleChannels(cutChannelBurnoutLimitRpm.ChannelType);
            cutChannelBurnoutLimitRpm.Enable = DataloggerUtils.GetEnabledChannels(cutChannelBurnoutLimitRpm.ChannelType);
            cutChannelBurnoutLimitRpm.MinValue = 0;
            cutChannelBurnoutLimitRpm.MaxValue = 100;

            // 4
            DataloggerChannel cutChannelTwoStepCutRPM = new DataloggerChannel();
            cutChannelTwoStepCutRPM.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutChannelTwoStepCutRPM.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelTwoStepCutRPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelTwoStepCutRPM.Smooth = 0;
            cutChannelTwoStepCutRPM.Visible = DataloggerUtils.GetVisibleChannels(cutChannelTwoStepCutRPM.ChannelType);
            cutChannelTwoStepCutRPM.Enable = DataloggerUtils.GetEnabledChannels(cutChannelTwoStepCutRPM.ChannelType);
            cutChannelTwoStepCutRPM.MinValue = 0;
            cutChannelTwoStepCutRPM.MaxValue = 100;

            // 5
            DataloggerChannel cutChannelRevLimiter = new DataloggerChannel();
            cutChannelRevLimiter.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutChannelRevLimiter.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelRevLimiter.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelRevLimiter.Smooth = 0;
            cutChannelRevLimiter.Visible = DataloggerUtils.GetVisibleChannels(cutChannelRevLimiter.ChannelType);
            cutChannelRevLimiter.Enable = DataloggerUtils.GetEnabledChannels(cutChannelRevLimiter.ChannelType);
            cutChannelRevLimiter.MinValue = 0;
            cutChannelRevLimiter.MaxValue = 100;

            // 6
            DataloggerChannel cutChannelExternLimit = new DataloggerChannel();
            cutChannelExternLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutChannelExternLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelExternLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelExternLimit.Smooth = 0;
            cutChannelExternLimit.Visible = DataloggerUtils.GetVisibleChannels(cutChannelExternLimit.ChannelType);
            cutChannelExternLimit.Enable = DataloggerUtils.GetEnabledChannels(cutChannelExternLimit.ChannelType);
            cutChannelExternLimit.MinValue = 0;
            cutChannelExternLimit.MaxValue = 100;

            // 7
            DataloggerChannel cutChannelDriveShaftLimit = new DataloggerChannel();
            cutChannelDriveShaftLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutChannelDriveShaftLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelDriveShaftLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelDriveShaftLimit.Smooth = 0;
            cutChannelDriveShaftLimit.Visible = DataloggerUtils.GetVisibleChannels(cutChannelDriveShaftLimit.ChannelType);
            cutChannelDriveShaftLimit.Enable = DataloggerUtils.GetEnabledChannels(cutChannelDriveShaftLimit.ChannelType);
            cutChannelDriveShaftLimit.MinValue = 0;
            cutChannelDriveShaftLimit.MaxValue = 100;

            // 8
            DataloggerChannel cutChannelThreeStepCutRpm = new DataloggerChannel();
            cutChannelThreeStepCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutChannelThreeStepCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelThreeStepCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelThreeStepCutRpm.Smooth = 0;
            cutChannelThreeStepCutRpm.Visible = DataloggerUtils.GetVisibleChannels(cutChannelThreeStepCutRpm.ChannelType);
            cutChannelThreeStepCutRpm.Enable = DataloggerUtils.GetEnabledChannels(cutChannelThreeStepCutRpm.ChannelType);
            cutChannelThreeStepCutRpm.MinValue = 0;
            cutChannelThreeStepCutRpm.MaxValue = 100;

            // 9
            DataloggerChannel cutChannelMSDCutSecure = new DataloggerChannel();
            cutChannelMSDCutSecure.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutChannelMSDCutSecure.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelMSDCutSecure.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelMSDCutSecure.Smooth = 0;
            cutChannelMSDCutSecure.Visible = DataloggerUtils.GetVisibleChannels(cutChannelMSDCutSecure.ChannelType);
            cutChannelMSDCutSecure.Enable = DataloggerUtils.GetEnabledChannels(cutChannelMSDCutSecure.ChannelType);
            cutChannelMSDCutSecure.MinValue = 0;
            cutChannelMSDCutSecure.MaxValue = 100;

            // 10
            DataloggerChannel cutChannelWheelie = new DataloggerChannel();
            cutChannelWheelie.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutChannelWheelie.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelWheelie.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelWheelie.Smooth = 0;
            cutChannelWheelie.Visible = DataloggerUtils.GetVisibleChannels(cutChannelWheelie.ChannelType);
            cutChannelWheelie.Enable = DataloggerUtils.GetEnabledChannels(cutChannelWheelie.ChannelType);
            cutChannelWheelie.MinValue = 0;
            cutChannelWheelie.MaxValue = 100;

            // 11
            DataloggerChannel cutChannelDavis = new DataloggerChannel();
            cutChannelDavis.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutChannelDavis.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelDavis.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelDavis.Smooth = 0;
            cutChannelDavis.Visible = DataloggerUtils.GetVisibleChannels(cutChannelDavis.ChannelType);
            cutChannelDavis.Enable = DataloggerUtils.GetEnabledChannels(cutChannelDavis.ChannelType);
            cutChannelDavis.MinValue = 0;
            cutChannelDavis.MaxValue = 100;

            // 12
            DataloggerChannel cutChannelGearChangeOut = new DataloggerChannel();
            cutChannelGearChangeOut.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutChannelGearChangeOut.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelGearChangeOut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelGearChangeOut.Smooth = 0;
            cutChannelGearChangeOut.Visible = DataloggerUtils.GetVisibleChannels(cutChannelGearChangeOut.ChannelType);
            cutChannelGearChangeOut.Enable = DataloggerUtils.GetEnabledChannels(cutChannelGearChangeOut.ChannelType);
            cutChannelGearChangeOut.MinValue = 0;
            cutChannelGearChangeOut.MaxValue = 100;

            // 13
            DataloggerChannel cutChannelGearChange = new DataloggerChannel();
            cutChannelGearChange.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutChannelGearChange.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelGearChange.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelGearChange.Smooth = 0;
            cutChannelGearChange.Visible = DataloggerUtils.GetVisibleChannels(cutChannelGearChange.ChannelType);
            cutChannelGearChange.Enable = DataloggerUtils.GetEnabledChannels(cutChannelGearChange.ChannelType);
            cutChannelGearChange.MinValue = 0;
            cutChannelGearChange.MaxValue = 100;

            // 14
            DataloggerChannel cutChannelPitLimit = new DataloggerChannel();
            cutChannelPitLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            cutChannelPitLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelPitLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelPitLimit.Smooth = 0;
            cutChannelPitLimit.Visible = DataloggerUtils.GetVisibleChannels(cutChannelPitLimit.ChannelType);
            cutChannelPitLimit.Enable = DataloggerUtils.GetEnabledChannels(cutChannelPitLimit.ChannelType);
            cutChannelPitLimit.MinValue = 0;
            cutChannelPitLimit.MaxValue = 100;

            // 15
            DataloggerChannel cutChannelTraction = new DataloggerChannel();
            cutChannelTraction.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            cutChannelTraction.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelTraction.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelTraction.Smooth = 0;
            cutChannelTraction.Visible = DataloggerUtils.GetVisibleChannels(cutChannelTraction.ChannelType);
            cutChannelTraction.Enable = DataloggerUtils.GetEnabledChannels(cutChannelTraction.ChannelType);
            cutChannelTraction.MinValue = 0;
            cutChannelTraction.MaxValue = 100;

            // Each source value is reduced to 16 bits: the high byte gives the cut type and the
            // low byte the cut amount.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double value = cutChannelBuffer.Values[i];
                // Values outside 0 to 65535 are treated as 0, which keeps Convert.ToUInt16 from
                // overflowing. Inside that range, Convert.ToUInt16 rounds to the nearest integer,
                // with ties going to even.
                if (value > UInt16.MaxValue || value < 0)
                    value = 0;

                // For example, a value of 1282 is 0x0502, meaning type 5 and cut 2. The channel
                // compared against CutTypeEnum value 5 gets 2, and the other fifteen get 0 at that
                // index. A type that matches no branch gives 0 in every channel.
                var cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(value));
                var cut = (double)BitMisc.GetLowByte(Convert.ToUInt16(value));

                // 0
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutChannelTotal.Values.Add(cut);
                else
                    cutChannelTotal.Values.Add(0);

                // 1
                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutChannelHardCut.Values.Add(cut);
                else
                    cutChannelHardCut.Values.Add(0);

                // 2
                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutChannelBurnoutCutRpm.Values.Add(cut);
                else
                    cutChannelBurnoutCutRpm.Values.Add(0);

                // 3
                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutChannelBurnoutLimitRpm.Values.Add(cut);
                else
                    cutChannelBurnoutLimitRpm.Values.Add(0);

                // 4
                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutChannelTwoStepCutRPM.Values.Add(cut);
                else
                    cutChannelTwoStepCutRPM.Values.Add(0);

                // 5
                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutChannelRevLimiter.Values.Add(cut);
                else
                    cutChannelRevLimiter.Values.Add(0);

                // 6
                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutChannelExternLimit.Values.Add(cut);
                else
                    cutChannelExternLimit.Values.Add(0);

                // 7
                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutChannelDriveShaftLimit.Values.Add(cut);
                else
                    cutChannelDriveShaftLimit.Values.Add(0);

                // 8
                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutChannelThreeStepCutRpm.Values.Add(cut);
                else
                    cutChannelThreeStepCutRpm.Values.Add(0);

                // 9
                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutChannelMSDCutSecure.Values.Add(cut);
                else
                    cutChannelMSDCutSecure.Values.Add(0);

                // 10
                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutChannelWheelie.Values.Add(cut);
                else
                    cutChannelWheelie.Values.Add(0);

                // 11
                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cutChannelDavis.Values.Add(cut);
                else
                    cutChannelDavis.Values.Add(0);

                // 12
                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutChannelGearChangeOut.Values.Add(cut);
                else
                    cutChannelGearChangeOut.Values.Add(0);

                // 13
                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cutChannelGearChange.Values.Add(cut);
                else
                    cutChannelGearChange.Values.Add(0);

                // 14
                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    cutChannelPitLimit.Values.Add(cut);
                else
                    cutChannelPitLimit.Values.Add(0);

                // 15
                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    cutChannelTraction.Values.Add(cut);
                else
                    cutChannelTraction.Values.Add(0);
            }

            // 0
            if (cutChannelTotal.Values.Where(x => x > 0).Count() == 0)
                cutChannelTotal.Enable = false;
            // Channels with no positive value are disabled but still added, so every cut type is
            // present in the list.
            LogFile.Channels.Add(cutChannelTotal);

            // 1
            if (cutChannelHardCut.Values.Where(x => x > 0).Count() == 0)
                cutChannelHardCut.Enable = false;
            LogFile.Channels.Add(cutChannelHardCut);

            // 2
            if (cutChannelBurnoutCutRpm.Values.Where(x => x > 0).Count() == 0)
                cutChannelBurnoutCutRpm.Enable = false;
            LogFile.Channels.Add(cutChannelBurnoutCutRpm);

            // 3
            if (cutChannelBurnoutLimitRpm.Values.Where(x => x > 0).Count() == 0)
                cutChannelBurnoutLimitRpm.Enable = false;
            LogFile.Channels.Add(cutChannelBurnoutLimitRpm);

            // 4
            if (cutChannelTwoStepCutRPM.Values.Where(x => x > 0).Count() == 0)
                cutChannelTwoStepCutRPM.Enable = false;
            LogFile.Channels.Add(cutChannelTwoStepCutRPM);

            // 5
            if (cutChannelRevLimiter.Values.Where(x => x > 0).Count() == 0)
                cutChannelRevLimiter.Enable = false;
            LogFile.Channels.Add(cutChannelRevLimiter);

            // 6
            if (cutChannelExternLimit.Values.Where(x => x > 0).Count() == 0)
                cutChannelExternLimit.Enable = false;
            LogFile.Channels.Add(cutChannelExternLimit);

            // 7
            if (cutChannelDriveShaftLimit.Values.Where(x => x > 0).Count() == 0)
                cutChannelDriveShaftLimit.Enable = false;
            LogFile.Channels.Add(cutChannelDriveShaftLimit);

            // 8
            if (cutChannelThreeStepCutRpm.Values.Where(x => x > 0).Count() == 0)
                cutChannelThreeStepCutRpm.Enable = false;
            LogFile.Channels.Add(cutChannelThreeStepCutRpm);

            // 9
            if (cutChannelMSDCutSecure.Values.Where(x => x > 0).Count() == 0)
                cutChannelMSDCutSecure.Enable = false;
            LogFile.Channels.Add(cutChannelMSDCutSecure);

            // 10
            if (cutChannelWheelie.Values.Where(x => x > 0).Count() == 0)
                cutChannelWheelie.Enable = false;
            LogFile.Channels.Add(cutChannelWheelie);

            // 11
            if (cutChannelDavis.Values.Where(x => x > 0).Count() == 0)
                cutChannelDavis.Enable = false;
            LogFile.Channels.Add(cutChannelDavis);

            // 12
            if (cutChannelGearChangeOut.Values.Where(x => x > 0).Count() == 0)
                cutChannelGearChangeOut.Enable = false;
            LogFile.Channels.Add(cutChannelGearChangeOut);

            // 13
            if (cutChannelGearChange.Values.Where(x => x > 0).Count() == 0)
                cutChannelGearChange.Enable = false;
            LogFile.Channels.Add(cutChannelGearChange);

            // 14
            if (cutChannelPitLimit.Values.Where(x => x > 0).Count() == 0)
                cutChannelPitLimit.Enable = false;
            LogFile.Channels.Add(cutChannelPitLimit);

            // 15
            if (cutChannelTraction.Values.Where(x => x > 0).Count() == 0)
                cutChannelTraction.Enable = false;
            LogFile.Channels.Add(cutChannelTraction);
        }

        /// <summary>
        /// Adds only the channels with Enable true, in list order. Disabled channels are left out
        /// entirely rather than added as hidden.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> channels = list.Where(x => x.Enable == true).ToList();
            foreach (DataloggerChannel channel in channels)
                LogFile.Channels.Add(channel);
        }
        #endregion
    }
}
