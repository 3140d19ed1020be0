/*
 * Rebuilds a DataloggerFile from a list of 16-bit words in the log layout this class handles.
 * UpdateData checks the start marker, reads the header fields and a table of channel type and
 * sample-rate pairs, then deals the interleaved sample words out to the channels by their rates.
 * Packed channels are then unpacked: the cut word becomes sixteen cut channels, the five digital
 * headers and the ExtIgn flags become sub-channels, and the packed sources are removed. It then
 * styles the channels, adds derived math channels and sorts by group and order. LocateStartTime
 * and LocateEndTime finish by adjusting the time offset and end time directly on LogFile.
 */
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Implements IConverter for one log layout. Each UpdateData call starts LogFile.Channels from
    /// a new list, but EndTime and OffSetTime are read from LogFile as they stand, so earlier
    /// values on the file affect the result.
    /// </summary>
    public class Converter_155 : IConverter
    {
        /// <summary>
        /// Layout number passed to MeasureValueUtils.GetMeasureValue with every sample word. It is
        /// not compared with the version word read from the buffer.
        /// </summary>
        private static readonly Int32 VERSION = 155;

        /// <summary>
        /// Target that UpdateData fills in place. Its Adjust is only read here, by the min/max and
        /// value lookups and by InsertMathChannels, which adds nothing when Adjust is null.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        #region Constructor

        /// <summary>
        /// Only stores the file to fill; nothing is parsed until UpdateData is called.
        /// </summary>
        public Converter_155(DataloggerFile logFile)
        {
            LogFile = logFile;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Reads word 2, the same slot UpdateData stores in LogFile.AdjustID, without checking the
        /// start marker. A buffer of two words or fewer returns -1; a three-word buffer returns its
        /// third word, sign-extended from Int16.
        /// </summary>
        public Int32 GetAdjustID(List<Int16> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];

            return -1;
        }

        /// <summary>
        /// Parses the whole buffer into LogFile in one pass. position is the single read cursor and
        /// every buffer[position++] consumes the next word, so the order of the reads below is the
        /// file layout and must not be rearranged. Word 0 is the marker, 1 the version, 2 the
        /// adjust ID, 3 the channel count, 4 to 11 four 32-bit counters, 12 to 21 five digital
        /// headers, 22 and 23 the cut channel's type and rate, then one type and rate pair per
        /// further channel. A buffer too short for the header throws ArgumentOutOfRangeException
        /// from the list indexer.
        /// </summary>
        public void UpdateData(List<Int16> buffer, List<FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig> settings)
        {
            Int32 position = 0;
 
            // unchecked is needed because 0xAAAA is above Int16.MaxValue; the cast keeps the bit
            // pattern, giving the signed value -21846 that the list holds for that word.
            if (buffer[position++] != unchecked((Int16)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            LogFile.Channels                     = new List<DataloggerChannel>();
            // FileVersion gets the DataloggerFile constant, while Version keeps the raw word from
            // the buffer.
            LogFile.FileVersion                  = DataloggerFile.FILE_VERSION;
            LogFile.Version                      = buffer[position++];
            LogFile.AdjustID                     = buffer[position++];
            // ChannelsCount includes the six channels built from header fields below, so the loop
            // further down reads ChannelsCount minus 6 type and rate pairs. A count of 6 or less
            // reads none.
            LogFile.ChannelsCount                = buffer[position++];

            // Each 32-bit counter comes from two consecutive words. The Int16 to UInt16 casts keep
            // the bits, so a negative word becomes a value above 32767 instead of failing. C#
            // evaluates arguments left to right, so the first word read is always the first
            // argument.
            LogFile.OdometerTotal                = BitMisc.MakeUInt(unchecked((UInt16)buffer[position++]), unchecked((UInt16)buffer[position++]));
            LogFile.OdometerPartial              = BitMisc.MakeUInt(unchecked((UInt16)buffer[position++]), unchecked((UInt16)buffer[position++]));
            LogFile.HourmeterTotal               = BitMisc.MakeUInt(unchecked((UInt16)buffer[position++]), unchecked((UInt16)buffer[position++]));
            LogFile.HourmeterPartial             = BitMisc.MakeUInt(unchecked((UInt16)buffer[position++]), unchecked((UInt16)buffer[position++]));

            // Each digital header object takes two consecutive words and exposes a SampleRate. The
            // channels built below are placeholders that collect raw samples and are later handed
            // back to these objects through UpdateValues.
            DataloggerDigitalChannel  digitalBuffer           = new DataloggerDigitalChannel(buffer[position++], buffer[position++]);
            DataloggerDigitalChannel2 digitalBuffer2          = new DataloggerDigitalChannel2(buffer[position++], buffer[position++]);
            DataloggerDigitalChannel3 digitalBuffer3          = new DataloggerDigitalChannel3(buffer[position++], buffer[position++]);
            DataloggerDigitalChannel4 digitalBuffer4          = new DataloggerDigitalChannel4(buffer[position++], buffer[position++]);
            DataloggerDigitalChannel5 digitalBuffer5          = new DataloggerDigitalChannel5(buffer[position++], buffer[position++]);
            // Placeholder for the first digital header's raw samples. Like the other placeholders,
            // it is removed from the list again after unpacking.
            DataloggerChannel         cutChannelBuffer        = new DataloggerChannel();
            cutChannelBuffer.ChannelType                      = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            // Placeholders take their header object's rate, so the sampling loop feeds them at
            // that period.
            cutChannelBuffer.SampleRate                       = digitalBuffer.SampleRate;
            LogFile.Channels.Add(cutChannelBuffer);

            DataloggerChannel         digitalChannelBuffer2   = new DataloggerChannel();
            digitalChannelBuffer2.ChannelType                 = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digitalChannelBuffer2.SampleRate                  = digitalBuffer2.SampleRate;
            LogFile.Channels.Add(digitalChannelBuffer2);

            DataloggerChannel         digitalChannelBuffer3   = new DataloggerChannel();
            digitalChannelBuffer3.ChannelType                 = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digitalChannelBuffer3.SampleRate                  = digitalBuffer3.SampleRate;
            LogFile.Channels.Add(digitalChannelBuffer3);

            DataloggerChannel         digitalChannelBuffer4   = new DataloggerChannel();
            digitalChannelBuffer4.ChannelType                 = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            digitalChannelBuffer4.SampleRate                  = digitalBuffer4.SampleRate;
            LogFile.Channels.Add(digitalChannelBuffer4);

            DataloggerChannel         digitalChannelBuffer5   = new DataloggerChannel();
            digitalChannelBuffer5.ChannelType                 = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            digitalChannelBuffer5.SampleRate                  = digitalBuffer5.SampleRate;
            LogFile.Channels.Add(digitalChannelBuffer5);

            DataloggerChannel         digitalChannelCutBuffer = new DataloggerChannel();
            // The cut channel's type and rate come straight from words 22 and 23 rather than from
            // a header object. The channel's current ChannelType is passed as TryParseEnum's
            // fallback argument.
            digitalChannelCutBuffer.ChannelType               = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[position++], digitalChannelCutBuffer.ChannelType);
            digitalChannelCutBuffer.SampleRate                = buffer[position++];
            LogFile.Channels.Add(digitalChannelCutBuffer);

            // Reads one type and rate pair per remaining channel until the list reaches
            // ChannelsCount. Enable, Visible, Smooth and FixScale come from lookups keyed by type,
            // and every channel read here is marked Analog.
            while (LogFile.Channels.Count < LogFile.ChannelsCount)
            {
                try
                {
                    DataloggerChannel channel    = new DataloggerChannel();
                    channel.ChannelType          = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[position++], channel.ChannelType);
                    channel.SampleRate           = buffer[position++];
                    channel.Enable               = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                    channel.Visible              = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                    channel.Smooth               = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                    channel.MinValue             = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, LogFile.Adjust);
                    channel.MaxValue             = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, LogFile.Adjust);
                    channel.FixScale             = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);
                    channel.MinValue             = 0.0;
                    channel.MaxValue             = 1.0;
                    channel.ChannelValueType     = DataloggerChannel.ChannelValueTypeEnum.Analog;
                    LogFile.Channels.Add(channel);

                    // The channel is already in the list when this check runs. A zero rate aborts
                    // the whole conversion, since it could never match a tick in the sampling loop
                    // below.
                    if (channel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // The error is printed to the console and rethrown, so a bad channel entry
                    // ends UpdateData with LogFile only partly filled.
                    Console.WriteLine(ex);
                    throw ex;
                }
            }

            // Sorting by rate fixes the order in which channels take words at each tick below.
            // OrderBy is stable, so channels with equal rates keep their header order.
            LogFile.Channels = (from channel in LogFile.Channels
                orderby channel.SampleRate
                select channel).ToList();

            // Data words come in repeating blocks of 1000 ticks. This loop restarts the block
            // until every word after the header has been consumed.
            while (position < buffer.Count)
            {
                // SampleRate acts as a period in ticks: a channel with rate 10 takes a word at
                // ticks 10, 20 and so on up to 1000, which is 100 words per block. With rates 1
                // and 5, ticks 1 to 4 feed only the rate-1 channel, and tick 5 feeds the rate-1
                // channel first and then the rate-5 channel.
                for (UInt64 time = 1; time <= 1000; time++)
                {
                    foreach (DataloggerChannel channel in LogFile.Channels)
                    {
                        // A zero rate gives NaN here, which never equals 0, so such a channel gets
                        // no samples. Only the six header-built channels can reach this point with
                        // a zero rate.
                        Double sample = Convert.ToDouble(time) % Convert.ToDouble(channel.SampleRate);

                        if (sample != 0)
                            continue;

                        // The data may end in the middle of a block. Once the cursor reaches the
                        // end, the remaining ticks add nothing and the while loop exits. Each word
                        // is converted according to its channel type, using LogFile.Adjust and
                        // VERSION.
                        if (position < buffer.Count)
                            channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[position++], LogFile.Adjust, VERSION));
                    }
                }
            }
            // End time is found from the top channel's own samples, so it does not depend on the
            // channel order.
            LocateEndTime();
            // Must run after sampling because it reads the cut source channel's values. It splits
            // the channel built from words 22 and 23 and appends the resulting cut channels to
            // LogFile.Channels.
            InsertCutChannel(digitalChannelCutBuffer);

            // Each header object receives its placeholder, now holding raw samples. This happens
            // before InsertDigitalChannels reads the objects' Channels lists.
            digitalBuffer.UpdateValues(cutChannelBuffer);
            digitalBuffer2.UpdateValues(digitalChannelBuffer2);
            digitalBuffer3.UpdateValues(digitalChannelBuffer3);
            digitalBuffer4.UpdateValues(digitalChannelBuffer4);
            digitalBuffer5.UpdateValues(digitalChannelBuffer5);
            // Only sub-channels with Enable set are added; see InsertDigitalChannels.
            InsertDigitalChannels(digitalBuffer.Channels);
            InsertDigitalChannels(digitalBuffer2.Channels);
            InsertDigitalChannels(digitalBuffer3.Channels);
            InsertDigitalChannels(digitalBuffer4.Channels);
            InsertDigitalChannels(digitalBuffer5.Channels);
            // The packed source channels are removed by reference now that their contents live in
            // the unpacked channels, so they never reach the styling, math or sort steps.
            LogFile.Channels.Remove(cutChannelBuffer);
            LogFile.Channels.Remove(digitalChannelBuffer2);
            LogFile.Channels.Remove(digitalChannelBuffer3);
            LogFile.Channels.Remove(digitalChannelBuffer4);
            LogFile.Channels.Remove(digitalChannelBuffer5);
            LogFile.Channels.Remove(digitalChannelCutBuffer);

            // Only the first channel of the ExtIgn flags type is unpacked. Its sample rate is
            // passed to the flags object, and the source channel is removed the same way as the
            // digital placeholders.
            DataloggerChannel channelExtIgn = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            if (channelExtIgn != null)
            {
                DataloggerDigitalVeldeNixFlags digitalVeldeNixFlags = new DataloggerDigitalVeldeNixFlags(channelExtIgn.SampleRate);
                digitalVeldeNixFlags.UpdateValues(channelExtIgn);
                InsertDigitalChannels(digitalVeldeNixFlags.Channels);
                LogFile.Channels.Remove(channelExtIgn);
            }

            // Colour, group and order come from lookups by channel type. Math channels are added
            // after this loop, so they are not restyled here.
            for (Int32 loop = 0; loop < LogFile.Channels.Count; loop++)
            {
                LogFile.Channels[loop].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[loop].ChannelType).R;
                LogFile.Channels[loop].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[loop].ChannelType).G;
                LogFile.Channels[loop].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[loop].ChannelType).B;
                LogFile.Channels[loop].Group  = DataloggerUtils.GetGroupChannels(LogFile.Channels[loop].ChannelType);
                LogFile.Channels[loop].Order  = DataloggerUtils.GetOrderChannels(LogFile.Channels[loop].ChannelType);
            }
            // Math channels are added before the final sort, so they are placed by Group and Order
            // like every other channel.
            InsertMathChannels();

            // Final display order is by Group, then by Order within a group. OrderBy and ThenBy
            // are stable, so ties keep their current relative order.
            LogFile.Channels = (LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order)).ToList();
            // Runs last. It may move OffSetTime and lower EndTime, based on the validated two-step
            // channel.
            LocateStartTime();
        }

        /// <summary>
        /// Lowers LogFile.EndTime to the time of the top channel's last sample and never raises it.
        /// Calling it again after OffSetTime changes can therefore only keep or shrink the end.
        /// </summary>
        private void LocateEndTime()
        {
            // Starting from the current EndTime means that, when no top channel is found, the
            // comparison below leaves the file unchanged.
            Double endTime       = LogFile.EndTime;
            DataloggerChannel rpm = LogFile.GetChannelByType(LogFile.TopChannel);

            // The sample index comes from the top channel's own value count and is mapped to time
            // with the same channel's rate, so the result does not depend on the list order.
            if (rpm != null)
                endTime = rpm.GetTime(rpm.Values.Count - 1, LogFile.OffSetTime);

            // Example: with EndTime 120, a last top-channel sample at 95 sets EndTime to 95, while
            // a last sample at 130 leaves it at 120.
            if (endTime < LogFile.EndTime)
                LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Moves the log's time origin to the last rising edge of the validated two-step channel.
        /// It does nothing if that channel is absent.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum twoStepEnum  = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            // The channel is found by type, so the preceding sort by Group and Order does not
            // affect which one is used.
            DataloggerChannel twoStepChannel      = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();

            if (twoStepChannel != null)
            {
                // pulseInit stays true while inside a run of 1s, so only the first 1 of each run
                // is taken. Later runs overwrite newOffSetTime, leaving the last edge. Example:
                // values 0,1,1,0,1 take index 1 and then index 4, so the result is the time of
                // index 4.
                Boolean pulseInit     = false;
                Double newOffSetTime  = 0;
                for (Int32 loop = 0; loop < twoStepChannel.Values.Count; loop++)
                {
                    // A 1 at index 0 counts as an edge because pulseInit starts false. Values
                    // other than 0 and 1 neither start nor end a run.
                    if (twoStepChannel.Values[loop] == 1 && pulseInit == false)
                    {
                        // The time is computed with the offset in force when this method started,
                        // because LogFile.OffSetTime is only replaced after the scan.
                        newOffSetTime = twoStepChannel.GetTime(loop, LogFile.OffSetTime);
                        pulseInit = true;
                    }
                    else if (twoStepChannel.Values[loop] == 0)
                    {
                        pulseInit = false;
                    }
                }

                // If the channel contains no 1, newOffSetTime stays 0 and the offset is reset to 0
                // rather than left as it was.
                LogFile.OffSetTime = newOffSetTime;
                // A positive offset sets StartTime to -1. A zero offset leaves StartTime as it
                // was.
                if (newOffSetTime > 0)
                    LogFile.StartTime = -1;

                // The end time is recomputed now that the offset has changed.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Appends derived channels built by LogFile's Create_ methods. Each call has its own try
        /// with an empty catch, so a channel that cannot be built is skipped and the rest are still
        /// tried.
        /// </summary>
        private void InsertMathChannels()
        {
            // Without an adjust, no math channels are added at all.
            if (LogFile.Adjust == null)
                return;

            List<DataloggerChannel> channels = new List<DataloggerChannel>();
            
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

            // Input-shaft speed is derived from the driveshaft only when no measured
            // InputShaftRPMIndex channel exists.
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
            // The speed-based estimate is the last fallback, tried only when neither the measured
            // channel nor the driveshaft-based one is present. This Find must follow the previous
            // block so it can see whether that channel was added.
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

            LogFile.Channels.AddRange(channels);
        }

        /// <summary>
        /// Expands the packed cut channel into sixteen Cut channels, one per cut type. Each gets
        /// the source's sample rate, range 0 to 100 and no smoothing. Every output receives exactly
        /// one value per source sample, so all sixteen lists match the source's length index by
        /// index.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            DataloggerChannel CUT_SECURE_MODE_RPMBuffer = new DataloggerChannel();
            CUT_SECURE_MODE_RPMBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            CUT_SECURE_MODE_RPMBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_SECURE_MODE_RPMBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_SECURE_MODE_RPMBuffer.Smooth = 0;
            CUT_SECURE_MODE_RPMBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_SECURE_MODE_RPMBuffer.ChannelType);
            CUT_SECURE_MODE_RPMBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_SECURE_MODE_RPMBuffer.ChannelType);
            CUT_SECURE_MODE_RPMBuffer.MinValue = 0;
            CUT_SECURE_MODE_RPMBuffer.MaxValue = 100;

            DataloggerChannel CUT_HARD_CUT_RPMBuffer = new DataloggerChannel();
            CUT_HARD_CUT_RPMBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            CUT_HARD_CUT_RPMBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_HARD_CUT_RPMBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_HARD_CUT_RPMBuffer.Smooth = 0;
            CUT_HARD_CUT_RPMBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_HARD_CUT_RPMBuffer.ChannelType);
            CUT_HARD_CUT_RPMBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_HARD_CUT_RPMBuffer.ChannelType);
            CUT_HARD_CUT_RPMBuffer.MinValue = 0;
            CUT_HARD_CUT_RPMBuffer.MaxValue = 100;

            DataloggerChannel CUT_BURNOUT_CUT_RPMBuffer = new DataloggerChannel();
            CUT_BURNOUT_CUT_RPMBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            CUT_BURNOUT_CUT_RPMBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_BURNOUT_CUT_RPMBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_BURNOUT_CUT_RPMBuffer.Smooth = 0;
            CUT_BURNOUT_CUT_RPMBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_BURNOUT_CUT_RPMBuffer.ChannelType);
            CUT_BURNOUT_CUT_RPMBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_BURNOUT_CUT_RPMBuffer.ChannelType);
            CUT_BURNOUT_CUT_RPMBuffer.MinValue = 0;
            CUT_BURNOUT_CUT_RPMBuffer.MaxValue = 100;

            DataloggerChannel CUT_BURNOUT_LIMIT_RPMBuffer = new DataloggerChannel();
            CUT_BURNOUT_LIMIT_RPMBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            CUT_BURNOUT_LIMIT_RPMBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_BURNOUT_LIMIT_RPMBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_BURNOUT_LIMIT_RPMBuffer.Smooth = 0;
            CUT_BURNOUT_LIMIT_RPMBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_BURNOUT_LIMIT_RPMBuffer.ChannelType);
            CUT_BURNOUT_LIMIT_RPMBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_BURNOUT_LIMIT_RPMBuffer.ChannelType);
            CUT_BURNOUT_LIMIT_RPMBuffer.MinValue = 0;
            CUT_BURNOUT_LIMIT_RPMBuffer.MaxValue = 100;

            DataloggerChannel CUT_TWOSTEP_CUT_RPMBuffer = new DataloggerChannel();
            CUT_TWOSTEP_CUT_RPMBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            CUT_TWOSTEP_CUT_RPMBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_TWOSTEP_CUT_RPMBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_TWOSTEP_CUT_RPMBuffer.Smooth = 0;
            CUT_TWOSTEP_CUT_RPMBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_TWOSTEP_CUT_RPMBuffer.ChannelType);
            CUT_TWOSTEP_CUT_RPMBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_TWOSTEP_CUT_RPMBuffer.ChannelType);
            CUT_TWOSTEP_CUT_RPMBuffer.MinValue = 0;
            CUT_TWOSTEP_CUT_RPMBuffer.MaxValue = 100;

            DataloggerChannel CUT_REVLIMITER_CTRLBuffer = new DataloggerChannel();
            CUT_REVLIMITER_CTRLBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            CUT_REVLIMITER_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_REVLIMITER_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_REVLIMITER_CTRLBuffer.Smooth = 0;
            CUT_REVLIMITER_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_REVLIMITER_CTRLBuffer.ChannelType);
            CUT_REVLIMITER_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_REVLIMITER_CTRLBuffer.ChannelType);
            CUT_REVLIMITER_CTRLBuffer.MinValue = 0;
            CUT_REVLIMITER_CTRLBuffer.MaxValue = 100;

            DataloggerChannel CUT_EXTERN_LIMITBuffer = new DataloggerChannel();
            CUT_EXTERN_LIMITBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            CUT_EXTERN_LIMITBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_EXTERN_LIMITBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_EXTERN_LIMITBuffer.Smooth = 0;
            CUT_EXTERN_LIMITBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_EXTERN_LIMITBuffer.ChannelType);
            CUT_EXTERN_LIMITBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_EXTERN_LIMITBuffer.ChannelType);
            CUT_EXTERN_LIMITBuffer.MinValue = 0;
            CUT_EXTERN_LIMITBuffer.MaxValue = 100;

            DataloggerChannel CUT_DRVSHFTLIMITERBuffer = new DataloggerChannel();
            CUT_DRVSHFTLIMITERBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            CUT_DRVSHFTLIMITERBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_DRVSHFTLIMITERBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_DRVSHFTLIMITERBuffer.Smooth = 0;
            CUT_DRVSHFTLIMITERBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_DRVSHFTLIMITERBuffer.ChannelType);
            CUT_DRVSHFTLIMITERBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_DRVSHFTLIMITERBuffer.ChannelType);
            CUT_DRVSHFTLIMITERBuffer.MinValue = 0;
            CUT_DRVSHFTLIMITERBuffer.MaxValue = 100;

            DataloggerChannel CUT_THREESTEP_CUT_RPMBuffer = new DataloggerChannel();
            CUT_THREESTEP_CUT_RPMBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            CUT_THREESTEP_CUT_RPMBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_THREESTEP_CUT_RPMBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_THREESTEP_CUT_RPMBuffer.Smooth = 0;
            CUT_THREESTEP_CUT_RPMBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_THREESTEP_CUT_RPMBuffer.ChannelType);
            CUT_THREESTEP_CUT_RPMBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_THREESTEP_CUT_RPMBuffer.ChannelType);
            CUT_THREESTEP_CUT_RPMBuffer.MinValue = 0;
            CUT_THREESTEP_CUT_RPMBuffer.MaxValue = 100;

            DataloggerChannel CUT_MSDCUTSECURE_RPMBuffer = new DataloggerChannel();
            CUT_MSDCUTSECURE_RPMBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            CUT_MSDCUTSECURE_RPMBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_MSDCUTSECURE_RPMBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_MSDCUTSECURE_RPMBuffer.Smooth = 0;
            CUT_MSDCUTSECURE_RPMBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_MSDCUTSECURE_RPMBuffer.ChannelType);
            CUT_MSDCUTSECURE_RPMBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_MSDCUTSECURE_RPMBuffer.ChannelType);
            CUT_MSDCUTSECURE_RPMBuffer.MinValue = 0;
            CUT_MSDCUTSECURE_RPMBuffer.MaxValue = 100;

            DataloggerChannel CUT_WHEELIE_CTRLBuffer = new DataloggerChannel();
            CUT_WHEELIE_CTRLBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            CUT_WHEELIE_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_WHEELIE_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_WHEELIE_CTRLBuffer.Smooth = 0;
            CUT_WHEELIE_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_WHEELIE_CTRLBuffer.ChannelType);
            CUT_WHEELIE_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_WHEELIE_CTRLBuffer.ChannelType);
            CUT_WHEELIE_CTRLBuffer.MinValue = 0;
            CUT_WHEELIE_CTRLBuffer.MaxValue = 100;

            DataloggerChannel CUT_DAVIS_CTRLBuffer = new DataloggerChannel();
            CUT_DAVIS_CTRLBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            CUT_DAVIS_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_DAVIS_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_DAVIS_CTRLBuffer.Smooth = 0;
            CUT_DAVIS_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_DAVIS_CTRLBuffer.ChannelType);
            CUT_DAVIS_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_DAVIS_CTRLBuffer.ChannelType);
            CUT_DAVIS_CTRLBuffer.MinValue = 0;
            CUT_DAVIS_CTRLBuffer.MaxValue = 100;

            DataloggerChannel CUT_GEARCHANGEOUT_CTRLBuffer = new DataloggerChannel();
            CUT_GEARCHANGEOUT_CTRLBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            CUT_GEARCHANGEOUT_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_GEARCHANGEOUT_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_GEARCHANGEOUT_CTRLBuffer.Smooth = 0;
            CUT_GEARCHANGEOUT_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_GEARCHANGEOUT_CTRLBuffer.ChannelType);
            CUT_GEARCHANGEOUT_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_GEARCHANGEOUT_CTRLBuffer.ChannelType);
            CUT_GEARCHANGEOUT_CTRLBuffer.MinValue = 0;
            CUT_GEARCHANGEOUT_CTRLBuffer.MaxValue = 100;

            DataloggerChannel CUT_GEARCHANGE_CTRLBuffer = new DataloggerChannel();
            CUT_GEARCHANGE_CTRLBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            CUT_GEARCHANGE_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_GEARCHANGE_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_GEARCHANGE_CTRLBuffer.Smooth = 0;
            CUT_GEARCHANGE_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_GEARCHANGE_CTRLBuffer.ChannelType);
            CUT_GEARCHANGE_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_GEARCHANGE_CTRLBuffer.ChannelType);
            CUT_GEARCHANGE_CTRLBuffer.MinValue = 0;
            CUT_GEARCHANGE_CTRLBuffer.MaxValue = 100;

            DataloggerChannel CUT_PITLIMIT_CTRLBuffer = new DataloggerChannel();
            CUT_PITLIMIT_CTRLBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            CUT_PITLIMIT_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_PITLIMIT_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_PITLIMIT_CTRLBuffer.Smooth = 0;
            CUT_PITLIMIT_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_PITLIMIT_CTRLBuffer.ChannelType);
            CUT_PITLIMIT_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_PITLIMIT_CTRLBuffer.ChannelType);
            CUT_PITLIMIT_CTRLBuffer.MinValue = 0;
            CUT_PITLIMIT_CTRLBuffer.MaxValue = 100;

            DataloggerChannel CUT_TRACTION_CTRLBuffer = new DataloggerChannel();
            CUT_TRACTION_CTRLBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            CUT_TRACTION_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_TRACTION_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_TRACTION_CTRLBuffer.Smooth = 0;
            CUT_TRACTION_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_TRACTION_CTRLBuffer.ChannelType);
            CUT_TRACTION_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_TRACTION_CTRLBuffer.ChannelType);
            CUT_TRACTION_CTRLBuffer.MinValue = 0;
            CUT_TRACTION_CTRLBuffer.MaxValue = 100;

            // For each sample, only the output whose type matches the high byte gets the low byte;
            // every other output gets 0.
            for (Int32 loop = 0; loop < cutChannelBuffer.Values.Count; loop++)
            {
                Double cut = cutChannelBuffer.Values[loop];
                // Values outside 0 to 0xFFFF are set to 0, so Convert.ToUInt16, which throws
                // OverflowException outside its range, always gets an in-range value. A clamped
                // sample then splits into type 0 and value 0.
                if (cut > 0xFFFF || cut < 0)
                    cut = 0;
                
                // The high byte selects the cut type and the low byte is its value. For example, a
                // word of 0x0250 gives type 2 and value 0x50, which is 80. A high byte that
                // matches none of the branches below puts 0 into all sixteen outputs.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(cut));
                Double cutValue             = BitMisc.GetLowByte(Convert.ToUInt16(cut));
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    CUT_SECURE_MODE_RPMBuffer.Values.Add(cutValue);
                else
                    CUT_SECURE_MODE_RPMBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    CUT_HARD_CUT_RPMBuffer.Values.Add(cutValue);
                else
                    CUT_HARD_CUT_RPMBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    CUT_BURNOUT_CUT_RPMBuffer.Values.Add(cutValue);
                else
                    CUT_BURNOUT_CUT_RPMBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    CUT_BURNOUT_LIMIT_RPMBuffer.Values.Add(cutValue);
                else
                    CUT_BURNOUT_LIMIT_RPMBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    CUT_TWOSTEP_CUT_RPMBuffer.Values.Add(cutValue);
                else
                    CUT_TWOSTEP_CUT_RPMBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    CUT_REVLIMITER_CTRLBuffer.Values.Add(cutValue);
                else
                    CUT_REVLIMITER_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    CUT_EXTERN_LIMITBuffer.Values.Add(cutValue);
                else
                    CUT_EXTERN_LIMITBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    CUT_DRVSHFTLIMITERBuffer.Values.Add(cutValue);
                else
                    CUT_DRVSHFTLIMITERBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    CUT_THREESTEP_CUT_RPMBuffer.Values.Add(cutValue);
                else
                    CUT_THREESTEP_CUT_RPMBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    CUT_MSDCUTSECURE_RPMBuffer.Values.Add(cutValue);
                else
                    CUT_MSDCUTSECURE_RPMBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    CUT_WHEELIE_CTRLBuffer.Values.Add(cutValue);
                else
                    CUT_WHEELIE_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    CUT_DAVIS_CTRLBuffer.Values.Add(cutValue);
                else
                    CUT_DAVIS_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    CUT_GEARCHANGEOUT_CTRLBuffer.Values.Add(cutValue);
                else
                    CUT_GEARCHANGEOUT_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    CUT_GEARCHANGE_CTRLBuffer.Values.Add(cutValue);
                else
                    CUT_GEARCHANGE_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    CUT_PITLIMIT_CTRLBuffer.Values.Add(cutValue);
                else
                    CUT_PITLIMIT_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    CUT_TRACTION_CTRLBuffer.Values.Add(cutValue);
                else
                    CUT_TRACTION_CTRLBuffer.Values.Add(0);
            }

            // An output with no positive value is still added, but with Enable cleared.
            // InsertDigitalChannels differs here: it drops disabled sub-channels instead.
            if (CUT_SECURE_MODE_RPMBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_SECURE_MODE_RPMBuffer.Enable = false;
            LogFile.Channels.Add(CUT_SECURE_MODE_RPMBuffer);

            if (CUT_HARD_CUT_RPMBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_HARD_CUT_RPMBuffer.Enable = false;
            LogFile.Channels.Add(CUT_HARD_CUT_RPMBuffer);

            if (CUT_BURNOUT_CUT_RPMBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_BURNOUT_CUT_RPMBuffer.Enable = false;
            LogFile.Channels.Add(CUT_BURNOUT_CUT_RPMBuffer);

            if (CUT_BURNOUT_LIMIT_RPMBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_BURNOUT_LIMIT_RPMBuffer.Enable = false;
            LogFile.Channels.Add(CUT_BURNOUT_LIMIT_RPMBuffer);

            if (CUT_TWOSTEP_CUT_RPMBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_TWOSTEP_CUT_RPMBuffer.Enable = false;
            LogFile.Channels.Add(CUT_TWOSTEP_CUT_RPMBuffer);

            if (CUT_REVLIMITER_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_REVLIMITER_CTRLBuffer.Enable = false;
            LogFile.Channels.Add(CUT_REVLIMITER_CTRLBuffer);

            if (CUT_EXTERN_LIMITBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_EXTERN_LIMITBuffer.Enable = false;
            LogFile.Channels.Add(CUT_EXTERN_LIMITBuffer);

            if (CUT_DRVSHFTLIMITERBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_DRVSHFTLIMITERBuffer.Enable = false;
            LogFile.Channels.Add(CUT_DRVSHFTLIMITERBuffer);

            if (CUT_THREESTEP_CUT_RPMBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_THREESTEP_CUT_RPMBuffer.Enable = false;
            LogFile.Channels.Add(CUT_THREESTEP_CUT_RPMBuffer);

            if (CUT_MSDCUTSECURE_RPMBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_MSDCUTSECURE_RPMBuffer.Enable = false;
            LogFile.Channels.Add(CUT_MSDCUTSECURE_RPMBuffer);

            if (CUT_WHEELIE_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_WHEELIE_CTRLBuffer.Enable = false;
            LogFile.Channels.Add(CUT_WHEELIE_CTRLBuffer);

            if (CUT_DAVIS_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_DAVIS_CTRLBuffer.Enable = false;
            LogFile.Channels.Add(CUT_DAVIS_CTRLBuffer);

            if (CUT_GEARCHANGEOUT_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_GEARCHANGEOUT_CTRLBuffer.Enable = false;
            LogFile.Channels.Add(CUT_GEARCHANGEOUT_CTRLBuffer);

            if (CUT_GEARCHANGE_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_GEARCHANGE_CTRLBuffer.Enable = false;
            LogFile.Channels.Add(CUT_GEARCHANGE_CTRLBuffer);

            if (CUT_PITLIMIT_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_PITLIMIT_CTRLBuffer.Enable = false;
            LogFile.Channels.Add(CUT_PITLIMIT_CTRLBuffer);

            if (CUT_TRACTION_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_TRACTION_CTRLBuffer.Enable = false;
            LogFile.Channels.Add(CUT_TRACTION_CTRLBuffer);
        }

        /// <summary>
        /// Appends only the enabled sub-channels of an unpacked digital group to LogFile.Channels,
        /// in list order. Disabled ones are dropped rather than added hidden.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            // The filtered copy is built first, so the loop below iterates a separate list while
            // LogFile.Channels grows.
            List<DataloggerChannel> channels = list.Where(x => x.Enable == true).ToList();

            foreach (DataloggerChannel subChannel in channels)
                LogFile.Channels.Add(subChannel);
        }
        #endregion
    }
}
