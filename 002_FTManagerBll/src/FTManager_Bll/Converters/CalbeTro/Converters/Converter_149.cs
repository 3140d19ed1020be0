/*
 * Turns a buffer of 16-bit words into the channel list of a DataloggerFile for log version 149.
 * UpdateData reads a fixed header and then a table of channel type and rate pairs. It then deals
 * out the interleaved samples to the channels in 1000-tick frames. Four digital carrier channels
 * and one cut carrier channel collect raw words during that pass. Afterwards they are expanded
 * into per-bit and per-cut-type channels and then removed. All steps share and mutate LogFile, so
 * the private helpers depend on UpdateData's order: sampling, end time, expansion, styling, math
 * channels, sorting, and start time last.
 */
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using static FTManager_Bll.CalbeTro.DataloggerChannel;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Each call to UpdateData rebuilds LogFile.Channels from scratch, so one instance can be
    /// reused for a new buffer, but it must not be shared across concurrent parses of the same
    /// LogFile.
    /// </summary>
    public class Converter_149 : IConverter
    {
        /// <summary>
        /// Passed to GetMeasureValue so each raw word is converted with the rules for this log
        /// version rather than the version word read from the buffer.
        /// </summary>
        static readonly int VERSION = 149;

        /// <summary>
        /// Target of the parse, mutated in place. Its Adjust is read during sampling and
        /// math-channel creation, and may be null.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_149(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust ID from the same position UpdateData uses: word 0 is the start marker
        /// and word 1 the version, so word 2 is the ID. For buffer {marker, 149, 7} the result is
        /// 7. A buffer of two words or fewer returns -1 instead of throwing.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;
        }

        /// <summary>
        /// Parses the whole buffer into LogFile, throwing when the start marker is wrong or a
        /// listed channel has a zero sample rate. The header layout by word index is: marker 0,
        /// version 1, adjust ID 2, channel count 3, four 32-bit counters 4–11, four digital pairs
        /// 12–19, cut type 20 and cut rate 21, then extra type and rate pairs from 22 onward.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig> settings)
        {
            int index = 0;

            // The unchecked cast is required because 0xAAAA is above short.MaxValue, so it is
            // compared as its 16-bit signed value. The post-increment also moves index past the
            // marker, so the next read is the version.
            if (buffer[index++] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Any channels left from an earlier parse are discarded here.
            LogFile.Channels = new List<DataloggerChannel>();
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[index++];

            LogFile.AdjustID = buffer[index++];
            // This count includes the four digital carriers and the cut carrier created below,
            // because the extra-channel loop starts counting from the list's size.
            LogFile.ChannelsCount = buffer[index++];
            // C# evaluates arguments left to right, so the first index++ supplies the first word
            // to MakeUInt and the second supplies the next one. For example, words at 4 and 5
            // become the total odometer and index ends at 6.
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);

            // Each digital container consumes two consecutive words, eight words in total, and
            // exposes the SampleRate that its carrier channel below inherits.
            DataloggerDigitalChannel digitalChannels0 = new DataloggerDigitalChannel(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel2 digitalChannels1 = new DataloggerDigitalChannel2(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel3 digitalChannels2 = new DataloggerDigitalChannel3(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel4 digitalChannels3 = new DataloggerDigitalChannel4(buffer[index++], buffer[index++]);

            // Carrier channels give the sampling loop a place to collect each container's raw
            // words. They are expanded into bit channels and removed near the end of UpdateData.
            DataloggerChannel cDataTY = new DataloggerChannel
            {
                ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex,
                SampleRate = digitalChannels0.SampleRate
            };
            LogFile.Channels.Add(cDataTY);

            DataloggerChannel cDataTY2 = new DataloggerChannel
            {
                ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index,
                SampleRate = digitalChannels1.SampleRate
            };
            LogFile.Channels.Add(cDataTY2);

            DataloggerChannel cDataTY3 = new DataloggerChannel
            {
                ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index,
                SampleRate = digitalChannels2.SampleRate
            };
            LogFile.Channels.Add(cDataTY3);

            DataloggerChannel cDataTY4 = new DataloggerChannel
            {
                ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index,
                SampleRate = digitalChannels3.SampleRate
            };
            LogFile.Channels.Add(cDataTY4);

            // The cut carrier's type and rate come from the buffer (words 20 and 21) rather than
            // from a container. Its collected words are later split by InsertCutChannel.
            DataloggerChannel cDataTY5 = new DataloggerChannel();

            // The channel's current ChannelType is passed as the second argument to TryParseEnum,
            // alongside the raw word cast to int.
            cDataTY5.ChannelType = ((int)buffer[index++]).TryParseEnum<InSensor.MeasureTypeEnum>(cDataTY5.ChannelType);
            cDataTY5.SampleRate = buffer[index++];
            LogFile.Channels.Add(cDataTY5);

            // Starts at the five channels already in the list. With ChannelsCount = 12, seven more
            // type and rate pairs are read, at words 22 to 35. With ChannelsCount of 5 or less, no
            // pairs are read and sampling begins at word 22.
            for (int channelCount = LogFile.Channels.Count; channelCount < LogFile.ChannelsCount; channelCount++)
            {
                try
                {
                    DataloggerChannel channel = new DataloggerChannel();
                    channel.ChannelType = ((int)buffer[index++]).TryParseEnum<InSensor.MeasureTypeEnum>(channel.ChannelType);
                    channel.SampleRate = buffer[index++];

                    // Enable, visibility, smoothing and fixed-scale settings all come from the
                    // measure type, so channels of the same type share the same defaults.
                    channel.Enable = channel.ChannelType.GetEnabledChannels();
                    channel.Visible = channel.ChannelType.GetVisibleChannels();
                    channel.Smooth = ChannelValueTypeEnum.Analog.GetSmoothChannels(channel.ChannelType);
                    channel.MinValue = channel.ChannelType.GetMeasureMinValue(LogFile.Adjust);
                    channel.MaxValue = channel.ChannelType.GetMeasureMaxValue(LogFile.Adjust);
                    channel.FixScale = channel.ChannelType.GetFixedScaleConfig();
                    channel.MinValue = 0;
                    channel.MaxValue = 1;
                    channel.ChannelValueType = ChannelValueTypeEnum.Analog;
                    LogFile.Channels.Add(channel);

                    // A zero rate would make the modulo in the sampling loop NaN, so the channel
                    // would never receive a sample. The whole parse is therefore aborted instead
                    // of producing an empty channel.
                    if (channel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // The error is written to the console before it propagates, so the caller
                    // still sees the exception.
                    Console.WriteLine(ex);
                    throw ex;
                }
            }

            // The interleaved samples must appear in the buffer in this order: ascending
            // SampleRate, ties kept in header order because OrderBy is stable. A different order
            // would hand words to the wrong channels.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Each pass of this loop is one frame of 1000 ticks, repeated until the buffer is
            // consumed. The last frame may end partway through.
            while (index < buffer.Count)
            {
                // SampleRate acts as a tick period. A channel takes the next word on every tick
                // divisible by its rate, so a rate of 1 gets 1000 words per frame and a rate of 10
                // gets 100 words, at ticks 10, 20 and so on up to 1000.
                for (int count = 1; count <= 1000; count++) //1000Hz é a amostra mais rápida, baseado nesse valor pegar amostras de LogFile.Channels
                {
                    foreach (DataloggerChannel channel in LogFile.Channels)
                    {
                        // Within one tick, channels are visited in the sorted list order, so
                        // several channels hitting the same tick read consecutive words.
                        double mult = Convert.ToDouble(count) % Convert.ToDouble(channel.SampleRate);

                        if (mult == 0)
                        {
                            // Once the buffer runs out, the remaining ticks of the frame do
                            // nothing, and channels simply end with fewer values.
                            if (index < buffer.Count)
                                channel.Values.Add(channel.ChannelType.GetMeasureValue(buffer[index++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }
            // The end time is taken from the last sample of the top channel.
            LocateEndTime();


            // Must run before the cut carrier is removed, because the split channels copy its
            // SampleRate and read its collected words.
            InsertCutChannel(cDataTY5);

            // Each container receives its carrier with the raw words gathered by the sampling
            // loop, so the containers' Channels lists are filled before they are inserted.
            digitalChannels0.UpdateValues(cDataTY);
            digitalChannels1.UpdateValues(cDataTY2);
            digitalChannels2.UpdateValues(cDataTY3);
            digitalChannels3.UpdateValues(cDataTY4);

            // Only bit channels marked as enabled are added, and the rest are dropped here.
            InsertDigitalChannels(digitalChannels0.Channels);
            InsertDigitalChannels(digitalChannels1.Channels);
            InsertDigitalChannels(digitalChannels2.Channels);
            InsertDigitalChannels(digitalChannels3.Channels);

            // Removal is by reference, so only these five carrier objects leave the list, leaving
            // the expanded bit and cut channels in their place.
            LogFile.Channels.Remove(cDataTY);
            LogFile.Channels.Remove(cDataTY2);
            LogFile.Channels.Remove(cDataTY3);
            LogFile.Channels.Remove(cDataTY4);
            LogFile.Channels.Remove(cDataTY5);

            // Runs before the math channels are added, so those keep whatever colour, group and
            // order their Create methods set.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                LogFile.Channels[i].ColorR = LogFile.Channels[i].ChannelType.GetChannelColor().R;
                LogFile.Channels[i].ColorG = LogFile.Channels[i].ChannelType.GetChannelColor().G;
                LogFile.Channels[i].ColorB = LogFile.Channels[i].ChannelType.GetChannelColor().B;
                LogFile.Channels[i].Group = LogFile.Channels[i].ChannelType.GetGroupChannels();
                LogFile.Channels[i].Order = LogFile.Channels[i].ChannelType.GetOrderChannels();
            }

            InsertMathChannels();
            // The final display order is by Group, then by Order within a group.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();
            // Runs last because it searches the final list, including expanded digital channels,
            // and then recomputes the end time with the new offset.
            LocateStartTime();
        }

        /// <summary>
        /// Can only shrink EndTime, never extend it. If EndTime is 120 and the top channel's last
        /// sample falls at 95.5, EndTime becomes 95.5; if that sample falls at 130, EndTime stays
        /// 120.
        /// </summary>
        private void LocateEndTime()
        {
            double topChannelLogEndTime = LogFile.EndTime;
            // When no channel has the TopChannel type, the current EndTime is kept unchanged.
            // Inside UpdateData, the first call sees the list before the cut, digital and math
            // channels are added.
            DataloggerChannel channel = LogFile.GetChannelByType(LogFile.TopChannel);
            if (channel != null)
                topChannelLogEndTime = channel.GetTime(channel.Values.Count - 1, LogFile.OffSetTime);

            if (topChannelLogEndTime < LogFile.EndTime)
                LogFile.EndTime = topChannelLogEndTime;
        }

        /// <summary>
        /// Sets OffSetTime to the time of the last rising edge of the validated two-step channel,
        /// where an edge is a 1 after a 0 or at the start. If that channel is absent, nothing
        /// changes.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;

            DataloggerChannel twoStepChannel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();

            if (twoStepChannel != null)
            {
                // The launch flag blocks repeated 1s from moving the offset. Only a later 0
                // re-arms it. For values 0,1,1,0,1, edges occur at indexes 1 and 4, and the offset
                // ends as the time of index 4.
                bool launch = false;
                double offsetOut = 0;

                for (int i = 0; i < twoStepChannel.Values.Count; i++)
                {
                    // Values other than 0 and 1 neither start an edge nor re-arm it.
                    if (twoStepChannel.Values[i] == 1 && !launch)
                    {
                        // GetTime uses the OffSetTime in force before this method replaces it.
                        offsetOut = twoStepChannel.GetTime(i, LogFile.OffSetTime);
                        launch = true;
                    }
                    else
                    {
                        if (twoStepChannel.Values[i] == 0)
                            launch = false;
                    }
                }

                // With no rising edge, the offset is reset to 0 rather than left as it was.
                LogFile.OffSetTime = offsetOut;
                // A positive offset sets StartTime to -1. A zero offset leaves StartTime
                // untouched.
                if (offsetOut > 0)
                    LogFile.StartTime = -1;
                // The end time is recomputed because the last sample's time depends on the offset
                // just set.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Adds the derived channels that LogFile can build. Without an Adjust nothing is added.
        /// Each Create call is wrapped separately, so one failing channel is omitted without
        /// stopping the others.
        /// </summary>
        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null)
                return;

            List<DataloggerChannel> addChannels = new List<DataloggerChannel>();

            try
            {
                LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
            }
            catch (Exception ex) {; }

            try
            {
                LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
            }
            catch (Exception ex) {; }

            // The driveshaft-based input-shaft channel is built only when no measured input-shaft
            // RPM channel exists.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch (Exception ex) {; }
            }

            // The speed-based input-shaft channel is the last fallback. It is built only when
            // neither the measured channel nor the driveshaft-derived one is present, so the try
            // above must stay before this check.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
                LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch (Exception ex) {; }
            }

            try
            {
                LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
            }
            catch (Exception ex) {; }

            try
            {
                LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
            }
            catch (Exception ex) {; }

            LogFile.Channels.AddRange(addChannels);
        }

        /// <summary>
        /// Splits the cut carrier into one channel per cut type. All of them share the carrier's
        /// SampleRate, Cut value type, no smoothing and a 0–100 range, and each gets exactly one
        /// value per carrier sample so their time bases match.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            DataloggerChannel CUT_CTRL_EXTERN_MIN_RPM_CHANNEL = new DataloggerChannel();
            CUT_CTRL_EXTERN_MIN_RPM_CHANNEL.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            CUT_CTRL_EXTERN_MIN_RPM_CHANNEL.SampleRate = cutChannelBuffer.SampleRate;
            CUT_CTRL_EXTERN_MIN_RPM_CHANNEL.ChannelValueType = ChannelValueTypeEnum.Cut;
            CUT_CTRL_EXTERN_MIN_RPM_CHANNEL.Smooth = 0;
            CUT_CTRL_EXTERN_MIN_RPM_CHANNEL.Visible = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index.GetVisibleChannels();
            CUT_CTRL_EXTERN_MIN_RPM_CHANNEL.Enable = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index.GetEnabledChannels();
            CUT_CTRL_EXTERN_MIN_RPM_CHANNEL.MinValue = 0;
            CUT_CTRL_EXTERN_MIN_RPM_CHANNEL.MaxValue = 100;

            DataloggerChannel CUT_CTRL_EXTERN_MAX_RPM_CHANNEL = new DataloggerChannel();
            CUT_CTRL_EXTERN_MAX_RPM_CHANNEL.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            CUT_CTRL_EXTERN_MAX_RPM_CHANNEL.SampleRate = cutChannelBuffer.SampleRate;
            CUT_CTRL_EXTERN_MAX_RPM_CHANNEL.ChannelValueType = ChannelValueTypeEnum.Cut;
            CUT_CTRL_EXTERN_MAX_RPM_CHANNEL.Smooth = 0;
            CUT_CTRL_EXTERN_MAX_RPM_CHANNEL.Visible = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index.GetVisibleChannels();
            CUT_CTRL_EXTERN_MAX_RPM_CHANNEL.Enable = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index.GetEnabledChannels();
            CUT_CTRL_EXTERN_MAX_RPM_CHANNEL.MinValue = 0;
            CUT_CTRL_EXTERN_MAX_RPM_CHANNEL.MaxValue = 100;

            //Burnout Atual
            DataloggerChannel CUT_BURNOUT_SPEED_CHANNEL = new DataloggerChannel();
            CUT_BURNOUT_SPEED_CHANNEL.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            CUT_BURNOUT_SPEED_CHANNEL.SampleRate = cutChannelBuffer.SampleRate;
            CUT_BURNOUT_SPEED_CHANNEL.ChannelValueType = ChannelValueTypeEnum.Cut;
            CUT_BURNOUT_SPEED_CHANNEL.Smooth = 0;
            CUT_BURNOUT_SPEED_CHANNEL.Visible = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index.GetVisibleChannels();
            CUT_BURNOUT_SPEED_CHANNEL.Enable = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index.GetEnabledChannels();
            CUT_BURNOUT_SPEED_CHANNEL.MinValue = 0;
            CUT_BURNOUT_SPEED_CHANNEL.MaxValue = 100;

            // This channel is matched against CUT_BURNOUT_LIMIT_RPM below, whatever its variable
            // name suggests. Other channels in this method follow the same pattern, where the
            // ChannelType is what matters.
            DataloggerChannel CUT_LAUNCH_SPEED_CHANNEL = new DataloggerChannel();
            CUT_LAUNCH_SPEED_CHANNEL.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            CUT_LAUNCH_SPEED_CHANNEL.SampleRate = cutChannelBuffer.SampleRate;
            CUT_LAUNCH_SPEED_CHANNEL.ChannelValueType = ChannelValueTypeEnum.Cut;
            CUT_LAUNCH_SPEED_CHANNEL.Smooth = 0;
            CUT_LAUNCH_SPEED_CHANNEL.Visible = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index.GetVisibleChannels();
            CUT_LAUNCH_SPEED_CHANNEL.Enable = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index.GetEnabledChannels();
            CUT_LAUNCH_SPEED_CHANNEL.MinValue = 0;
            CUT_LAUNCH_SPEED_CHANNEL.MaxValue = 100;

            DataloggerChannel CUT_LAUNCH_TPS_CHANNEL = new DataloggerChannel();
            CUT_LAUNCH_TPS_CHANNEL.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            CUT_LAUNCH_TPS_CHANNEL.SampleRate = cutChannelBuffer.SampleRate;
            CUT_LAUNCH_TPS_CHANNEL.ChannelValueType = ChannelValueTypeEnum.Cut;
            CUT_LAUNCH_TPS_CHANNEL.Smooth = 0;
            CUT_LAUNCH_TPS_CHANNEL.Visible = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index.GetVisibleChannels();
            CUT_LAUNCH_TPS_CHANNEL.Enable = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index.GetEnabledChannels();
            CUT_LAUNCH_TPS_CHANNEL.MinValue = 0;
            CUT_LAUNCH_TPS_CHANNEL.MaxValue = 100;

            DataloggerChannel CUT_SHIFTER_GEAR_CHANNEL = new DataloggerChannel();
            CUT_SHIFTER_GEAR_CHANNEL.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            CUT_SHIFTER_GEAR_CHANNEL.SampleRate = cutChannelBuffer.SampleRate;
            CUT_SHIFTER_GEAR_CHANNEL.ChannelValueType = ChannelValueTypeEnum.Cut;
            CUT_SHIFTER_GEAR_CHANNEL.Smooth = 0;
            CUT_SHIFTER_GEAR_CHANNEL.Visible = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index.GetVisibleChannels();
            CUT_SHIFTER_GEAR_CHANNEL.Enable = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index.GetEnabledChannels();
            CUT_SHIFTER_GEAR_CHANNEL.MinValue = 0;
            CUT_SHIFTER_GEAR_CHANNEL.MaxValue = 100;

            DataloggerChannel CUT_EXTERN_CHANNEL = new DataloggerChannel();
            CUT_EXTERN_CHANNEL.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            CUT_EXTERN_CHANNEL.SampleRate = cutChannelBuffer.SampleRate;
            CUT_EXTERN_CHANNEL.ChannelValueType = ChannelValueTypeEnum.Cut;
            CUT_EXTERN_CHANNEL.Smooth = 0;
            CUT_EXTERN_CHANNEL.Visible = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index.GetVisibleChannels();
            CUT_EXTERN_CHANNEL.Enable = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index.GetEnabledChannels();
            CUT_EXTERN_CHANNEL.MinValue = 0;
            CUT_EXTERN_CHANNEL.MaxValue = 100;

            DataloggerChannel CUT_DRVSHAFT_CHANNEL = new DataloggerChannel();
            CUT_DRVSHAFT_CHANNEL.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            CUT_DRVSHAFT_CHANNEL.SampleRate = cutChannelBuffer.SampleRate;
            CUT_DRVSHAFT_CHANNEL.ChannelValueType = ChannelValueTypeEnum.Cut;
            CUT_DRVSHAFT_CHANNEL.Smooth = 0;
            CUT_DRVSHAFT_CHANNEL.Visible = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index.GetVisibleChannels();
            CUT_DRVSHAFT_CHANNEL.Enable = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index.GetEnabledChannels();
            CUT_DRVSHAFT_CHANNEL.MinValue = 0;
            CUT_DRVSHAFT_CHANNEL.MaxValue = 100;

            DataloggerChannel CUT_3STEP_SPEED_CHANNEL = new DataloggerChannel();
            CUT_3STEP_SPEED_CHANNEL.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            CUT_3STEP_SPEED_CHANNEL.SampleRate = cutChannelBuffer.SampleRate;
            CUT_3STEP_SPEED_CHANNEL.ChannelValueType = ChannelValueTypeEnum.Cut;
            CUT_3STEP_SPEED_CHANNEL.Smooth = 0;
            CUT_3STEP_SPEED_CHANNEL.Visible = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index.GetVisibleChannels();
            CUT_3STEP_SPEED_CHANNEL.Enable = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index.GetEnabledChannels();
            CUT_3STEP_SPEED_CHANNEL.MinValue = 0;
            CUT_3STEP_SPEED_CHANNEL.MaxValue = 100;

            DataloggerChannel CUT_MSD_SPEED_CHANNEL = new DataloggerChannel();
            CUT_MSD_SPEED_CHANNEL.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            CUT_MSD_SPEED_CHANNEL.SampleRate = cutChannelBuffer.SampleRate;
            CUT_MSD_SPEED_CHANNEL.ChannelValueType = ChannelValueTypeEnum.Cut;
            CUT_MSD_SPEED_CHANNEL.Smooth = 0;
            CUT_MSD_SPEED_CHANNEL.Visible = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index.GetVisibleChannels();
            CUT_MSD_SPEED_CHANNEL.Enable = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index.GetEnabledChannels();
            CUT_MSD_SPEED_CHANNEL.MinValue = 0;
            CUT_MSD_SPEED_CHANNEL.MaxValue = 100;

            //Wheelie Ctrl
            DataloggerChannel CUT_WHEELIE_CTRL = new DataloggerChannel();
            CUT_WHEELIE_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            CUT_WHEELIE_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            CUT_WHEELIE_CTRL.ChannelValueType = ChannelValueTypeEnum.Cut;
            CUT_WHEELIE_CTRL.Smooth = 0;
            CUT_WHEELIE_CTRL.Visible = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL.GetVisibleChannels();
            CUT_WHEELIE_CTRL.Enable = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL.GetEnabledChannels();
            CUT_WHEELIE_CTRL.MinValue = 0;
            CUT_WHEELIE_CTRL.MaxValue = 100;

            //Davis Ctrl
            DataloggerChannel CUT_DAVIS_CTRL = new DataloggerChannel();
            CUT_DAVIS_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            CUT_DAVIS_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            CUT_DAVIS_CTRL.ChannelValueType = ChannelValueTypeEnum.Cut;
            CUT_DAVIS_CTRL.Smooth = 0;
            CUT_DAVIS_CTRL.Visible = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL.GetVisibleChannels();
            CUT_DAVIS_CTRL.Enable = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL.GetEnabledChannels();
            CUT_DAVIS_CTRL.MinValue = 0;
            CUT_DAVIS_CTRL.MaxValue = 100;

            //Gear Control Out
            DataloggerChannel CUT_SHIFTERGEAROut_CHANNEL = new DataloggerChannel();
            CUT_SHIFTERGEAROut_CHANNEL.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            CUT_SHIFTERGEAROut_CHANNEL.SampleRate = cutChannelBuffer.SampleRate;
            CUT_SHIFTERGEAROut_CHANNEL.ChannelValueType = ChannelValueTypeEnum.Cut;
            CUT_SHIFTERGEAROut_CHANNEL.Smooth = 0;
            CUT_SHIFTERGEAROut_CHANNEL.Visible = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL.GetVisibleChannels();
            CUT_SHIFTERGEAROut_CHANNEL.Enable = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL.GetEnabledChannels();
            CUT_SHIFTERGEAROut_CHANNEL.MinValue = 0;
            CUT_SHIFTERGEAROut_CHANNEL.MaxValue = 100;

            //Gear Control In
            DataloggerChannel CUT_SHIFTERGEARIn_CHANNEL = new DataloggerChannel();
            CUT_SHIFTERGEARIn_CHANNEL.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            CUT_SHIFTERGEARIn_CHANNEL.SampleRate = cutChannelBuffer.SampleRate;
            CUT_SHIFTERGEARIn_CHANNEL.ChannelValueType = ChannelValueTypeEnum.Cut;
            CUT_SHIFTERGEARIn_CHANNEL.Smooth = 0;
            CUT_SHIFTERGEARIn_CHANNEL.Visible = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL.GetVisibleChannels();
            CUT_SHIFTERGEARIn_CHANNEL.Enable = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL.GetEnabledChannels();
            CUT_SHIFTERGEARIn_CHANNEL.MinValue = 0;
            CUT_SHIFTERGEARIn_CHANNEL.MaxValue = 100;

            //Pit Limit Control
            DataloggerChannel CUT_PITLIMITCTRL_CHANNEL = new DataloggerChannel();
            CUT_PITLIMITCTRL_CHANNEL.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            CUT_PITLIMITCTRL_CHANNEL.SampleRate = cutChannelBuffer.SampleRate;
            CUT_PITLIMITCTRL_CHANNEL.ChannelValueType = ChannelValueTypeEnum.Cut;
            CUT_PITLIMITCTRL_CHANNEL.Smooth = 0;
            CUT_PITLIMITCTRL_CHANNEL.Visible = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL.GetVisibleChannels();
            CUT_PITLIMITCTRL_CHANNEL.Enable = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL.GetEnabledChannels();
            CUT_PITLIMITCTRL_CHANNEL.MinValue = 0;
            CUT_PITLIMITCTRL_CHANNEL.MaxValue = 100;

            //Traction Ctrl
            DataloggerChannel CUT_TRACTION_CTRL = new DataloggerChannel();
            CUT_TRACTION_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            CUT_TRACTION_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            CUT_TRACTION_CTRL.ChannelValueType = ChannelValueTypeEnum.Cut;
            CUT_TRACTION_CTRL.Smooth = 0;
            CUT_TRACTION_CTRL.Visible = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL.GetVisibleChannels();
            CUT_TRACTION_CTRL.Enable = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL.GetEnabledChannels();
            CUT_TRACTION_CTRL.MinValue = 0;
            CUT_TRACTION_CTRL.MaxValue = 100;

            // Values outside 0–65535 are forced to 0, because Convert.ToUInt16 throws for
            // out-of-range input. A sample of 0x0A32 gives cut type 10 from the high byte and
            // value 50 from the low byte.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double cutValue = cutChannelBuffer.Values[i];
                if (cutValue > 65535) cutValue = 0;
                if (cutValue < 0) cutValue = 0;

                // The high byte is cast straight to CutTypeEnum. A byte that matches none of the
                // cases below adds 0 to every split channel.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(cutValue));
                double value = BitMisc.GetLowByte(Convert.ToUInt16(cutValue));

                // Every split channel gets an entry for every sample: the low byte when the type
                // matches, otherwise 0. For a type-10 sample, only the channel whose type equals
                // 10 gets the 50, and the other fifteen get 0.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    CUT_CTRL_EXTERN_MIN_RPM_CHANNEL.Values.Add(value);
                else
                    CUT_CTRL_EXTERN_MIN_RPM_CHANNEL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    CUT_CTRL_EXTERN_MAX_RPM_CHANNEL.Values.Add(value);
                else
                    CUT_CTRL_EXTERN_MAX_RPM_CHANNEL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    CUT_BURNOUT_SPEED_CHANNEL.Values.Add(value);
                else
                    CUT_BURNOUT_SPEED_CHANNEL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    CUT_LAUNCH_SPEED_CHANNEL.Values.Add(value);
                else
                    CUT_LAUNCH_SPEED_CHANNEL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    CUT_LAUNCH_TPS_CHANNEL.Values.Add(value);
                else
                    CUT_LAUNCH_TPS_CHANNEL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    CUT_SHIFTER_GEAR_CHANNEL.Values.Add(value);
                else
                    CUT_SHIFTER_GEAR_CHANNEL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    CUT_EXTERN_CHANNEL.Values.Add(value);
                else
                    CUT_EXTERN_CHANNEL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    CUT_DRVSHAFT_CHANNEL.Values.Add(value);
                else
                    CUT_DRVSHAFT_CHANNEL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    CUT_3STEP_SPEED_CHANNEL.Values.Add(value);
                else
                    CUT_3STEP_SPEED_CHANNEL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    CUT_MSD_SPEED_CHANNEL.Values.Add(value);
                else
                    CUT_MSD_SPEED_CHANNEL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    CUT_WHEELIE_CTRL.Values.Add(value);
                else
                    CUT_WHEELIE_CTRL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    CUT_DAVIS_CTRL.Values.Add(value);
                else
                    CUT_DAVIS_CTRL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    CUT_SHIFTERGEAROut_CHANNEL.Values.Add(value);
                else
                    CUT_SHIFTERGEAROut_CHANNEL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    CUT_SHIFTERGEARIn_CHANNEL.Values.Add(value);
                else
                    CUT_SHIFTERGEARIn_CHANNEL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    CUT_PITLIMITCTRL_CHANNEL.Values.Add(value);
                else
                    CUT_PITLIMITCTRL_CHANNEL.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    CUT_TRACTION_CTRL.Values.Add(value);
                else
                    CUT_TRACTION_CTRL.Values.Add(0);
            }

            // A cut type that never fired is still added, but disabled, so the channel exists with
            // all-zero values.
            if (CUT_CTRL_EXTERN_MIN_RPM_CHANNEL.Values.Where(x => x > 0).Count() == 0)
                CUT_CTRL_EXTERN_MIN_RPM_CHANNEL.Enable = false;

            LogFile.Channels.Add(CUT_CTRL_EXTERN_MIN_RPM_CHANNEL);
            if (CUT_CTRL_EXTERN_MAX_RPM_CHANNEL.Values.Where(x => x > 0).Count() == 0)
                CUT_CTRL_EXTERN_MAX_RPM_CHANNEL.Enable = false;

            LogFile.Channels.Add(CUT_CTRL_EXTERN_MAX_RPM_CHANNEL);
            if (CUT_BURNOUT_SPEED_CHANNEL.Values.Where(x => x > 0).Count() == 0)
                CUT_BURNOUT_SPEED_CHANNEL.Enable = false;

            LogFile.Channels.Add(CUT_BURNOUT_SPEED_CHANNEL);
            if (CUT_LAUNCH_SPEED_CHANNEL.Values.Where(x => x > 0).Count() == 0)
                CUT_LAUNCH_SPEED_CHANNEL.Enable = false;

            LogFile.Channels.Add(CUT_LAUNCH_SPEED_CHANNEL);

            if (CUT_LAUNCH_TPS_CHANNEL.Values.Where(x => x > 0).Count() == 0)
                CUT_LAUNCH_TPS_CHANNEL.Enable = false;

            LogFile.Channels.Add(CUT_LAUNCH_TPS_CHANNEL);

            if (CUT_SHIFTER_GEAR_CHANNEL.Values.Where(x => x > 0).Count() == 0)
                CUT_SHIFTER_GEAR_CHANNEL.Enable = false;

            LogFile.Channels.Add(CUT_SHIFTER_GEAR_CHANNEL);

            if (CUT_EXTERN_CHANNEL.Values.Where(x => x > 0).Count() == 0)
                CUT_EXTERN_CHANNEL.Enable = false;

            LogFile.Channels.Add(CUT_EXTERN_CHANNEL);

            if (CUT_DRVSHAFT_CHANNEL.Values.Where(x => x > 0).Count() == 0)
                CUT_DRVSHAFT_CHANNEL.Enable = false;

            LogFile.Channels.Add(CUT_DRVSHAFT_CHANNEL);

            if (CUT_3STEP_SPEED_CHANNEL.Values.Where(x => x > 0).Count() == 0)
                CUT_3STEP_SPEED_CHANNEL.Enable = false;

            LogFile.Channels.Add(CUT_3STEP_SPEED_CHANNEL);

            if (CUT_MSD_SPEED_CHANNEL.Values.Where(x => x > 0).Count() == 0)
                CUT_MSD_SPEED_CHANNEL.Enable = false;

            LogFile.Channels.Add(CUT_MSD_SPEED_CHANNEL);

            if (CUT_WHEELIE_CTRL.Values.Where(x => x > 0).Count() == 0)
                CUT_WHEELIE_CTRL.Enable = false;

            LogFile.Channels.Add(CUT_WHEELIE_CTRL);

            if (CUT_DAVIS_CTRL.Values.Where(x => x > 0).Count() == 0)
                CUT_DAVIS_CTRL.Enable = false;

            LogFile.Channels.Add(CUT_DAVIS_CTRL);

            if (CUT_SHIFTERGEAROut_CHANNEL.Values.Where(x => x > 0).Count() == 0)
                CUT_SHIFTERGEAROut_CHANNEL.Enable = false;

            LogFile.Channels.Add(CUT_SHIFTERGEAROut_CHANNEL);

            if (CUT_SHIFTERGEARIn_CHANNEL.Values.Where(x => x > 0).Count() == 0)
                CUT_SHIFTERGEARIn_CHANNEL.Enable = false;

            LogFile.Channels.Add(CUT_SHIFTERGEARIn_CHANNEL);

            if (CUT_PITLIMITCTRL_CHANNEL.Values.Where(x => x > 0).Count() == 0)
                CUT_PITLIMITCTRL_CHANNEL.Enable = false;

            LogFile.Channels.Add(CUT_PITLIMITCTRL_CHANNEL);

            if (CUT_TRACTION_CTRL.Values.Where(x => x > 0).Count() == 0)
                CUT_TRACTION_CTRL.Enable = false;

            LogFile.Channels.Add(CUT_TRACTION_CTRL);
        }

        /// <summary>
        /// Adds the enabled channels of an expanded digital container to LogFile in their list
        /// order. Disabled entries are not added at all, so they cannot be re-enabled from this
        /// file.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            var digitalChannels = list.Where(x => x.Enable).ToList();
            foreach (var cannel in digitalChannels)
                LogFile.Channels.Add(cannel);
        }
    }
}
