using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Converts a version-137 raw log, a list of 16-bit words, into the viewer channels on LogFile.
    /// Each call to UpdateData replaces LogFile.Channels.
    /// </summary>
    public class Converter_137 : IConverter
    {
        private static readonly int VERSION = 137;

        public FTManager_Bll.CalbeTro.DataloggerFile LogFile { get; set; }

        public Converter_137(FTManager_Bll.CalbeTro.DataloggerFile logFile)
        {
            this.LogFile = logFile;
        }

        /// <summary>
        /// Returns -1 when the buffer is too short to hold the adjust id word at index 2.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            return buffer.Count > 2 ? buffer[2] : -1;
        }


        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // The first word must be this start-of-log marker. Anything else stops the whole
            // conversion before LogFile is touched, and the hex form of the bad word goes into the
            // message.
            if (buffer[0] != -21846)
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            this.LogFile.Channels = new List<FTManager_Bll.CalbeTro.DataloggerChannel>();
            this.LogFile.FileVersion = FTManager_Bll.CalbeTro.DataloggerFile.FILE_VERSION;
            this.LogFile.Version = buffer[1];
            this.LogFile.AdjustID = buffer[2];
            this.LogFile.ChannelsCount = buffer[3];
            FTManager_Bll.CalbeTro.DataloggerDigitalChannel dataloggerDigitalChannel1 = new FTManager_Bll.CalbeTro.DataloggerDigitalChannel(buffer[4], buffer[5]);
            FTManager_Bll.CalbeTro.DataloggerDigitalChannel2 dataloggerDigitalChannel2 = new FTManager_Bll.CalbeTro.DataloggerDigitalChannel2(buffer[6], buffer[7]);
            FTManager_Bll.CalbeTro.DataloggerDigitalChannel3 dataloggerDigitalChannel3 = new FTManager_Bll.CalbeTro.DataloggerDigitalChannel3(buffer[8], buffer[9]);
            FTManager_Bll.CalbeTro.DataloggerChannel digitalBufferChannel = new FTManager_Bll.CalbeTro.DataloggerChannel();
            digitalBufferChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalBufferChannel.SampleRate = dataloggerDigitalChannel1.SampleRate;
            this.LogFile.Channels.Add(digitalBufferChannel);
            FTManager_Bll.CalbeTro.DataloggerChannel digitalBufferChannel2 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            digitalBufferChannel2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digitalBufferChannel2.SampleRate = dataloggerDigitalChannel2.SampleRate;
            this.LogFile.Channels.Add(digitalBufferChannel2);
            FTManager_Bll.CalbeTro.DataloggerChannel digitalBufferChannel3 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            digitalBufferChannel3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digitalBufferChannel3.SampleRate = dataloggerDigitalChannel3.SampleRate;
            this.LogFile.Channels.Add(digitalBufferChannel3);
            FTManager_Bll.CalbeTro.DataloggerChannel cutBufferChannel = new FTManager_Bll.CalbeTro.DataloggerChannel();
            cutBufferChannel.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            cutBufferChannel.SampleRate = buffer[11];
            this.LogFile.Channels.Add(cutBufferChannel);
            // Header layout by word: [0] marker, [1] version, [2] adjust id, [3] channel count,
            // [4..9] three pairs for the digital channels, [11] cut sample rate. Word 10 is not
            // read here. Channel descriptors start at word 12 as (type, sample rate) pairs.
            int index = 12;
            // ChannelsCount includes the four fixed channels built above, so only the rest have
            // descriptors. For example, ChannelsCount 10 gives 6 pairs in words 12..23, and sample
            // data then starts at word 24.
            for (int channelIndex = 4; channelIndex < this.LogFile.ChannelsCount; ++channelIndex)
            {
                FTManager_Bll.CalbeTro.DataloggerChannel analogChannel = new FTManager_Bll.CalbeTro.DataloggerChannel();
                // An unknown type code keeps the channel's default ChannelType instead of
                // throwing, so the descriptor pair is still consumed and later pairs stay aligned.
                analogChannel.ChannelType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[index], analogChannel.ChannelType);
                analogChannel.SampleRate = buffer[index + 1];

                // Settings
                analogChannel.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(analogChannel.ChannelType);
                analogChannel.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(analogChannel.ChannelType);
                analogChannel.Smooth = FTManager_Bll.CalbeTro.DataloggerUtils.GetSmoothChannels(FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Analog, analogChannel.ChannelType);


                analogChannel.MinValue = MeasureValueUtils.GetMeasureMinValue(analogChannel.ChannelType, LogFile.Adjust);
                analogChannel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(analogChannel.ChannelType, LogFile.Adjust);
                analogChannel.FixScale = FTManager_Bll.CalbeTro.DataloggerUtils.GetFixedScaleConfig(analogChannel.ChannelType);
                analogChannel.MinValue = 0d;
                analogChannel.MaxValue = 1d;
                analogChannel.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Analog;

                this.LogFile.Channels.Add(analogChannel);
                index += 2;
                // The check runs after the channel is added and the index advanced, but it throws
                // before any sample is read. A sample rate here acts as a divider in the sampling
                // loop below, so zero cannot be used.
                if (analogChannel.SampleRate == 0)
                    throw new Exception("Não é possível montar o log: Sample inválido.");
            }
            // This sort sets the order in which channels take their words within each tick, so it
            // must match the order the unit wrote them. It also leaves the channel with the
            // smallest rate (the most samples) first.
            this.LogFile.Channels = this.LogFile.Channels.OrderBy<FTManager_Bll.CalbeTro.DataloggerChannel, int>(x => x.SampleRate).ToList<FTManager_Bll.CalbeTro.DataloggerChannel>();
            while (index < buffer.Count)
            {
                // Each pass covers ticks 1..1000. A channel takes the next word on every tick
                // divisible by its SampleRate. With rate 1 it takes 1000 words per pass, with rate
                // 5 it takes 200, and with rate 1000 it takes one.
                for (int tick = 1; tick <= 1000; ++tick)
                {
                    foreach (FTManager_Bll.CalbeTro.DataloggerChannel channel in this.LogFile.Channels)
                    {
                        double mod = Convert.ToDouble(tick) % Convert.ToDouble(channel.SampleRate);
                        // The bound check stops reading mid-pass when the buffer ends, so the last
                        // pass can leave channels with uneven value counts.
                        if (mod == 0.0 && index < buffer.Count)
                            channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[index++], this.LogFile.Adjust, VERSION));
                    }
                }
            }
            // The end time has to be found from the raw sampled channels, before derived channels
            // are added and the carrier channels are removed.
            this.LocateEndTime();
            this.InsertMathChannels();
            // The cut channel's values must already be filled by the sampling loop; each one is
            // split into the cut-type channels here.
            this.InsertCutChannel(cutBufferChannel);
            // The three digital carriers are expanded into their own channel lists from the values
            // just sampled. This must happen before the carriers are removed below.
            dataloggerDigitalChannel1.UpdateValues(digitalBufferChannel);
            dataloggerDigitalChannel2.UpdateValues(digitalBufferChannel2);
            dataloggerDigitalChannel3.UpdateValues(digitalBufferChannel3);
            this.InsertDigitalChannels(dataloggerDigitalChannel1.Channels);
            this.InsertDigitalChannels(dataloggerDigitalChannel2.Channels);
            this.InsertDigitalChannels(dataloggerDigitalChannel3.Channels);
            // The four fixed carrier channels only held packed raw words. Once expanded, they are
            // dropped so that only decoded channels reach the viewer.
            this.LogFile.Channels.Remove(digitalBufferChannel);
            this.LogFile.Channels.Remove(digitalBufferChannel2);
            this.LogFile.Channels.Remove(digitalBufferChannel3);
            this.LogFile.Channels.Remove(cutBufferChannel);
            // Colour, group and order come from the channel type alone, so they are set after
            // every derived channel exists.
            for (int i = 0; i < this.LogFile.Channels.Count; ++i)
            {
                this.LogFile.Channels[i].ColorR = FTManager_Bll.CalbeTro.DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).R;
                this.LogFile.Channels[i].ColorG = FTManager_Bll.CalbeTro.DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).G;
                this.LogFile.Channels[i].ColorB = FTManager_Bll.CalbeTro.DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).B;
                this.LogFile.Channels[i].Group = FTManager_Bll.CalbeTro.DataloggerUtils.GetGroupChannels(this.LogFile.Channels[i].ChannelType);
                this.LogFile.Channels[i].Order = FTManager_Bll.CalbeTro.DataloggerUtils.GetOrderChannels(this.LogFile.Channels[i].ChannelType);
            }
            // The final display order is by group, then by order inside the group. OrderBy is
            // stable, so ties keep their current sequence.
            this.LogFile.Channels = this.LogFile.Channels.OrderBy<FTManager_Bll.CalbeTro.DataloggerChannel, int>(x => x.Group).ThenBy<FTManager_Bll.CalbeTro.DataloggerChannel, int>(x => x.Order).ToList<FTManager_Bll.CalbeTro.DataloggerChannel>();
            // This runs last because it searches the final channel list for the two-step channel.
            // It then moves the time offset, which in turn changes the end time.
            this.LocateStartTime();
        }

        /// <summary>
        /// Only ever shortens EndTime, to the time of the last sample of the top channel, using
        /// the top channel's timing. If the top channel is not found, EndTime stays as it was.
        /// </summary>
        private void LocateEndTime()
        {
            double endTime = this.LogFile.EndTime;
            FTManager_Bll.CalbeTro.DataloggerChannel topChannel = this.LogFile.GetChannelByType(this.LogFile.TopChannel);
            if (topChannel != null)
                endTime = topChannel.GetTime(topChannel.Values.Count - 1, this.LogFile.OffSetTime);
            if (endTime >= this.LogFile.EndTime)
                return;
            this.LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Puts time zero at the last point where the two-step channel rises to 1. A 1 that follows
        /// another 1 is ignored until a 0 resets the edge flag. With values 0,1,1,0,1 the offset is
        /// the time of the fifth sample.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            FTManager_Bll.CalbeTro.DataloggerChannel twoStepChannel = this.LogFile.Channels.Where<FTManager_Bll.CalbeTro.DataloggerChannel>(x => x.ChannelType == twoStepEnum).FirstOrDefault<FTManager_Bll.CalbeTro.DataloggerChannel>();
            if (twoStepChannel == null)
                return;
            bool locked = false;
            double offset = 0.0;
            for (int index = 0; index < twoStepChannel.Values.Count; ++index)
            {
                if (twoStepChannel.Values[index] == 1.0 && !locked)
                {
                    // The time is computed with the offset that is current before it is replaced
                    // below.
                    offset = twoStepChannel.GetTime(index, this.LogFile.OffSetTime);
                    locked = true;
                }
                else if (twoStepChannel.Values[index] == 0.0)
                    locked = false;
            }
            // If the channel never reaches 1, the offset becomes 0.
            this.LogFile.OffSetTime = offset;
            // A positive offset means data exists before the new zero, so the start is moved to
            // -1.
            if (offset > 0.0)
                this.LogFile.StartTime = -1.0;
            // The end time depends on the offset, so it is worked out again after the offset
            // changes.
            this.LocateEndTime();
        }


        private void InsertMathChannels()
        {
            if (this.LogFile.Adjust == null)
                return;
            List<FTManager_Bll.CalbeTro.DataloggerChannel> mathChannels = new List<FTManager_Bll.CalbeTro.DataloggerChannel>();
            this.LogFile.Channels.AddRange(mathChannels);
        }

        /// <summary>
        /// Splits each packed cut word into one channel per cut type. Every output channel gets
        /// exactly one value per input sample, either the cut value or 0, so all of them stay as
        /// long as the source and in step with it.
        /// </summary>
        private void InsertCutChannel(FTManager_Bll.CalbeTro.DataloggerChannel cutChannelBuffer)
        {
            FTManager_Bll.CalbeTro.DataloggerChannel dataloggerChannel1 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            dataloggerChannel1.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            dataloggerChannel1.SampleRate = cutChannelBuffer.SampleRate;
            dataloggerChannel1.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            dataloggerChannel1.Smooth = 0;
            dataloggerChannel1.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(dataloggerChannel1.ChannelType);
            dataloggerChannel1.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(dataloggerChannel1.ChannelType);
            dataloggerChannel1.MinValue = 0.0;
            dataloggerChannel1.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel dataloggerChannel2 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            dataloggerChannel2.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            dataloggerChannel2.SampleRate = cutChannelBuffer.SampleRate;
            dataloggerChannel2.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            dataloggerChannel2.Smooth = 0;
            dataloggerChannel2.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(dataloggerChannel2.ChannelType);
            dataloggerChannel2.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(dataloggerChannel2.ChannelType);
            dataloggerChannel2.MinValue = 0.0;
            dataloggerChannel2.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel dataloggerChannel3 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            dataloggerChannel3.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            dataloggerChannel3.SampleRate = cutChannelBuffer.SampleRate;
            dataloggerChannel3.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            dataloggerChannel3.Smooth = 0;
            dataloggerChannel3.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(dataloggerChannel3.ChannelType);
            dataloggerChannel3.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(dataloggerChannel3.ChannelType);
            dataloggerChannel3.MinValue = 0.0;
            dataloggerChannel3.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel dataloggerChannel4 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            dataloggerChannel4.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            dataloggerChannel4.SampleRate = cutChannelBuffer.SampleRate;
            dataloggerChannel4.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            dataloggerChannel4.Smooth = 0;
            dataloggerChannel4.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(dataloggerChannel4.ChannelType);
            dataloggerChannel4.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(dataloggerChannel4.ChannelType);
            dataloggerChannel4.MinValue = 0.0;
            dataloggerChannel4.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel dataloggerChannel5 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            dataloggerChannel5.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            dataloggerChannel5.SampleRate = cutChannelBuffer.SampleRate;
            dataloggerChannel5.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            dataloggerChannel5.Smooth = 0;
            dataloggerChannel5.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(dataloggerChannel5.ChannelType);
            dataloggerChannel5.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(dataloggerChannel5.ChannelType);
            dataloggerChannel5.MinValue = 0.0;
            dataloggerChannel5.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel dataloggerChannel6 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            dataloggerChannel6.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            dataloggerChannel6.SampleRate = cutChannelBuffer.SampleRate;
            dataloggerChannel6.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            dataloggerChannel6.Smooth = 0;
            dataloggerChannel6.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(dataloggerChannel6.ChannelType);
            dataloggerChannel6.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(dataloggerChannel6.ChannelType);
            dataloggerChannel6.MinValue = 0.0;
            dataloggerChannel6.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel dataloggerChannel7 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            dataloggerChannel7.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            dataloggerChannel7.SampleRate = cutChannelBuffer.SampleRate;
            dataloggerChannel7.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            dataloggerChannel7.Smooth = 0;
            dataloggerChannel7.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(dataloggerChannel7.ChannelType);
            dataloggerChannel7.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(dataloggerChannel7.ChannelType);
            dataloggerChannel7.MinValue = 0.0;
            dataloggerChannel7.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel dataloggerChannel8 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            dataloggerChannel8.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            dataloggerChannel8.SampleRate = cutChannelBuffer.SampleRate;
            dataloggerChannel8.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            dataloggerChannel8.Smooth = 0;
            dataloggerChannel8.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(dataloggerChannel8.ChannelType);
            dataloggerChannel8.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(dataloggerChannel8.ChannelType);
            dataloggerChannel8.MinValue = 0.0;
            dataloggerChannel8.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel dataloggerChannel9 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            dataloggerChannel9.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            dataloggerChannel9.SampleRate = cutChannelBuffer.SampleRate;
            dataloggerChannel9.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            dataloggerChannel9.Smooth = 0;
            dataloggerChannel9.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(dataloggerChannel9.ChannelType);
            dataloggerChannel9.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(dataloggerChannel9.ChannelType);
            dataloggerChannel9.MinValue = 0.0;
            dataloggerChannel9.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel dataloggerChannel10 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            dataloggerChannel10.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            dataloggerChannel10.SampleRate = cutChannelBuffer.SampleRate;
            dataloggerChannel10.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            dataloggerChannel10.Smooth = 0;
            dataloggerChannel10.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(dataloggerChannel10.ChannelType);
            dataloggerChannel10.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(dataloggerChannel10.ChannelType);
            dataloggerChannel10.MinValue = 0.0;
            dataloggerChannel10.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel dataloggerChannel11 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            dataloggerChannel11.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            dataloggerChannel11.SampleRate = cutChannelBuffer.SampleRate;
            dataloggerChannel11.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            dataloggerChannel11.Smooth = 0;
            dataloggerChannel11.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(dataloggerChannel11.ChannelType);
            dataloggerChannel11.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(dataloggerChannel11.ChannelType);
            dataloggerChannel11.MinValue = 0.0;
            dataloggerChannel11.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel dataloggerChannel12 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            dataloggerChannel12.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            dataloggerChannel12.SampleRate = cutChannelBuffer.SampleRate;
            dataloggerChannel12.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            dataloggerChannel12.Smooth = 0;
            dataloggerChannel12.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(dataloggerChannel12.ChannelType);
            dataloggerChannel12.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(dataloggerChannel12.ChannelType);
            dataloggerChannel12.MinValue = 0.0;
            dataloggerChannel12.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel dataloggerChannel13 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            dataloggerChannel13.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            dataloggerChannel13.SampleRate = cutChannelBuffer.SampleRate;
            dataloggerChannel13.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            dataloggerChannel13.Smooth = 0;
            dataloggerChannel13.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(dataloggerChannel13.ChannelType);
            dataloggerChannel13.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(dataloggerChannel13.ChannelType);
            dataloggerChannel13.MinValue = 0.0;
            dataloggerChannel13.MaxValue = 100.0;
            FTManager_Bll.CalbeTro.DataloggerChannel dataloggerChannel14 = new FTManager_Bll.CalbeTro.DataloggerChannel();
            dataloggerChannel14.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            dataloggerChannel14.SampleRate = cutChannelBuffer.SampleRate;
            dataloggerChannel14.ChannelValueType = FTManager_Bll.CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            dataloggerChannel14.Smooth = 0;
            dataloggerChannel14.Visible = FTManager_Bll.CalbeTro.DataloggerUtils.GetVisibleChannels(dataloggerChannel14.ChannelType);
            dataloggerChannel14.Enable = FTManager_Bll.CalbeTro.DataloggerUtils.GetEnabledChannels(dataloggerChannel14.ChannelType);
            dataloggerChannel14.MinValue = 0.0;
            dataloggerChannel14.MaxValue = 100.0;
            for (int index = 0; index < cutChannelBuffer.Values.Count; ++index)
            {
                double cutValue = cutChannelBuffer.Values[index];
                // Convert.ToUInt16 throws on values outside 0..65535, so any such value is treated
                // as "no cut" instead.
                if (cutValue > ushort.MaxValue || cutValue < 0.0)
                    cutValue = 0.0;
                // The high byte is the cut type and the low byte is its value. For example, 0x0532
                // gives type 5 and value 50 (0x32).
                FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum cutTypeEnum = (FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(cutValue));
                double cutValueRpm = BitMisc.GetLowByte(Convert.ToUInt16(cutValue));
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    dataloggerChannel1.Values.Add(cutValueRpm);
                else
                    dataloggerChannel1.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    dataloggerChannel2.Values.Add(cutValueRpm);
                else
                    dataloggerChannel2.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    dataloggerChannel3.Values.Add(cutValueRpm);
                else
                    dataloggerChannel3.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    dataloggerChannel4.Values.Add(cutValueRpm);
                else
                    dataloggerChannel4.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    dataloggerChannel5.Values.Add(cutValueRpm);
                else
                    dataloggerChannel5.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    dataloggerChannel6.Values.Add(cutValueRpm);
                else
                    dataloggerChannel6.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    dataloggerChannel7.Values.Add(cutValueRpm);
                else
                    dataloggerChannel7.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    dataloggerChannel8.Values.Add(cutValueRpm);
                else
                    dataloggerChannel8.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    dataloggerChannel9.Values.Add(cutValueRpm);
                else
                    dataloggerChannel9.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    dataloggerChannel10.Values.Add(cutValueRpm);
                else
                    dataloggerChannel10.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    dataloggerChannel11.Values.Add(cutValueRpm);
                else
                    dataloggerChannel11.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    dataloggerChannel12.Values.Add(cutValueRpm);
                else
                    dataloggerChannel12.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    dataloggerChannel13.Values.Add(cutValueRpm);
                else
                    dataloggerChannel13.Values.Add(0.0);
                if (cutTypeEnum == FTManager_Bll.CalbeTro.DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    dataloggerChannel14.Values.Add(cutValueRpm);
                else
                    dataloggerChannel14.Values.Add(0.0);
            }
            // A cut type that never shows a positive value is still added, but disabled.
            if (dataloggerChannel1.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                dataloggerChannel1.Enable = false;
            this.LogFile.Channels.Add(dataloggerChannel1);
            if (dataloggerChannel2.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                dataloggerChannel2.Enable = false;
            this.LogFile.Channels.Add(dataloggerChannel2);
            if (dataloggerChannel3.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                dataloggerChannel3.Enable = false;
            this.LogFile.Channels.Add(dataloggerChannel3);
            if (dataloggerChannel4.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                dataloggerChannel4.Enable = false;
            this.LogFile.Channels.Add(dataloggerChannel4);
            if (dataloggerChannel5.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                dataloggerChannel5.Enable = false;
            this.LogFile.Channels.Add(dataloggerChannel5);
            if (dataloggerChannel6.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                dataloggerChannel6.Enable = false;
            this.LogFile.Channels.Add(dataloggerChannel6);
            if (dataloggerChannel7.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                dataloggerChannel7.Enable = false;
            this.LogFile.Channels.Add(dataloggerChannel7);
            if (dataloggerChannel8.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                dataloggerChannel8.Enable = false;
            this.LogFile.Channels.Add(dataloggerChannel8);
            if (dataloggerChannel9.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                dataloggerChannel9.Enable = false;
            this.LogFile.Channels.Add(dataloggerChannel9);
            if (dataloggerChannel10.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                dataloggerChannel10.Enable = false;
            this.LogFile.Channels.Add(dataloggerChannel10);
            if (dataloggerChannel11.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                dataloggerChannel11.Enable = false;
            this.LogFile.Channels.Add(dataloggerChannel11);
            if (dataloggerChannel12.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                dataloggerChannel12.Enable = false;
            this.LogFile.Channels.Add(dataloggerChannel12);
            if (dataloggerChannel13.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                dataloggerChannel13.Enable = false;
            this.LogFile.Channels.Add(dataloggerChannel13);
            if (dataloggerChannel14.Values.Where<double>(x => x > 0.0).Count<double>() == 0)
                dataloggerChannel14.Enable = false;
            this.LogFile.Channels.Add(dataloggerChannel14);
        }

        /// <summary>
        /// Only channels already marked enabled by the digital channel expansion are added. The
        /// rest are dropped entirely, not just hidden.
        /// </summary>
        private void InsertDigitalChannels(List<FTManager_Bll.CalbeTro.DataloggerChannel> list)
        {
            List<FTManager_Bll.CalbeTro.DataloggerChannel> enabledChannels = list.Where<FTManager_Bll.CalbeTro.DataloggerChannel>(x => x.Enable).ToList<FTManager_Bll.CalbeTro.DataloggerChannel>();
            foreach (FTManager_Bll.CalbeTro.DataloggerChannel channel in enabledChannels)
                this.LogFile.Channels.Add(channel);
        }
    }
}
