/*
 * Decodes a datalogger buffer of 16-bit words into channels of the DataloggerFile given to the
 * constructor, tagging each analog value with the format number 136. UpdateData checks the start
 * marker and reads the header. It declares channels and sorts them by sample rate, then deals out
 * the interleaved data words. Next it expands four raw channels (three digital, one cut) into
 * separate channels, removes the raw ones, and styles and sorts the rest. All steps share LogFile.
 * The private helpers adjust its Channels list and its EndTime, OffSetTime and StartTime, so their
 * call order inside UpdateData matters.
 */
using FTManager_Bll.Converters.CalbeTro.Converters;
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
    /// Each UpdateData call replaces LogFile.Channels, so decoding a second buffer with the same
    /// instance rebuilds the list rather than appending to it.
    /// </summary>
    public class Converter_136 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue with every data word; the buffer's own
        /// version word (buffer[1]) is stored in LogFile.Version but never compared with it.
        /// </summary>
        private static readonly int VERSION = 136;

        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Only keeps the reference; UpdateData and its helpers write their results straight into
        /// this object instead of returning them.
        /// </summary>
        public Converter_136(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust ID from the third word, the same word UpdateData stores in
        /// LogFile.AdjustID. A buffer of two or fewer words, including an empty one, gives -1
        /// instead of throwing.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
            {
                return buffer[2];
            }
            else
            {
                return -1;
            }
        }

        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // The first word must be the start marker 0xAAAA, which as a short is -21846, hence
            // the unchecked cast. Any other value throws before LogFile is touched; an empty
            // buffer fails on the index itself.
            if (buffer[0] != unchecked((short)0xAAAA)) throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // A fresh list drops any channels from an earlier call, so the file holds only what
            // this buffer describes.
            LogFile.Channels = new List<DataloggerChannel>();

            // FileVersion comes from the DataloggerFile constant, not from the buffer; the three
            // header words after the marker are copied without checks.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[1];
            LogFile.AdjustID = buffer[2];
            // ChannelsCount includes the four raw channels built below, so the declaration loop
            // reads ChannelsCount - 4 entries. For example, a count of 10 means six declared
            // channels at words 12 to 23.
            LogFile.ChannelsCount = buffer[3];

            // Words 4 to 9 form three pairs, one per digital decoder. Each decoder gives the
            // sample rate of its raw channel and later expands that channel's words into separate
            // channels.
            DataloggerDigitalChannel dcb = new DataloggerDigitalChannel(buffer[4], buffer[5]);
            DataloggerDigitalChannel2 dcb2 = new DataloggerDigitalChannel2(buffer[6], buffer[7]);
            DataloggerDigitalChannel3 dcb3 = new DataloggerDigitalChannel3(buffer[8], buffer[9]);

            // The raw channels take part in the read loop like any other channel, then are decoded
            // and removed before UpdateData returns.
            DataloggerChannel digitalBufferChannel = new DataloggerChannel();
            digitalBufferChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            // Unlike declared channels, the raw channels' rates are not checked for zero.
            digitalBufferChannel.SampleRate = dcb.SampleRate;
            LogFile.Channels.Add(digitalBufferChannel);

            DataloggerChannel digitalBufferChannel2 = new DataloggerChannel();
            digitalBufferChannel2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digitalBufferChannel2.SampleRate = dcb2.SampleRate;
            LogFile.Channels.Add(digitalBufferChannel2);

            DataloggerChannel digitalBufferChannel3 = new DataloggerChannel();
            digitalBufferChannel3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digitalBufferChannel3.SampleRate = dcb3.SampleRate;
            LogFile.Channels.Add(digitalBufferChannel3);

            DataloggerChannel cutBufferChannel = new DataloggerChannel();
            cutBufferChannel.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            // Word 11 is the raw cut channel's rate; word 10 is not read.
            cutBufferChannel.SampleRate = buffer[11];
            LogFile.Channels.Add(cutBufferChannel);

            // Channel declarations start at word 12 (0xC), two words each: measure type, then
            // sample rate. After the loop, index points at the first data word.
            int index = 0xC;

            //Monta os canais finais
            for (int x = 4; x < LogFile.ChannelsCount; x++)
            {
                DataloggerChannel config = new DataloggerChannel();
                config.ChannelType = ((int)buffer[index++]).TryParseEnum(config.ChannelType);
                config.SampleRate = buffer[index++];
                config.Enable = DataloggerUtils.GetEnabledChannels(config.ChannelType);
                config.Visible = DataloggerUtils.GetVisibleChannels(config.ChannelType);
                // Declared channels are all analog: smoothing is looked up as Analog, and
                // ChannelValueType is set to Analog below.
                config.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, config.ChannelType);
                config.MinValue = MeasureValueUtils.GetMeasureMinValue(config.ChannelType, LogFile.Adjust);
                config.MaxValue = MeasureValueUtils.GetMeasureMaxValue(config.ChannelType, LogFile.Adjust);
                config.FixScale = DataloggerUtils.GetFixedScaleConfig(config.ChannelType);
                config.MinValue = 0;
                config.MaxValue = 1;
                config.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                LogFile.Channels.Add(config);

                // The check runs after the Add, so when it throws, LogFile.Channels already holds
                // the channels added so far. SampleRate is the divisor in the read loop below.
                if (config.SampleRate == 0) throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            // Sorted ascending by rate. OrderBy is stable, so channels with equal rates keep their
            // order: raw digital 1 to 3, raw cut, then declarations in buffer order. This order
            // decides which channel each data word belongs to.
            LogFile.Channels = (from x in LogFile.Channels
                                orderby x.SampleRate
                                select x).ToList();

            // Data words are interleaved in frames of 1000 ticks. At tick x, every channel whose
            // SampleRate divides x takes the next word, in the sorted order, so SampleRate acts as
            // a period in ticks. Example with A at rate 1 and B at rate 2: tick 1 reads A, tick 2
            // reads A then B, tick 3 reads A, so the words run A,A,B,A,A,B.
            while (index < buffer.Count)
            {
                // The tick counter restarts at 1 each frame. A rate that does not divide 1000,
                // such as 3, gets its last sample at tick 999 and its next at tick 3 of the
                // following frame, 4 ticks later.
                for (int x = 1; x <= 1000; x++)
                {
                    foreach (DataloggerChannel config in LogFile.Channels)
                    {
                        // Computed in double. For a SampleRate of 0 the result is NaN, which never
                        // equals 0, so such a channel takes no words.
                        double mod = Convert.ToDouble(x) % Convert.ToDouble(config.SampleRate);
                        if (mod == 0)
                        {
                            // The buffer may end mid-frame. This check stops reading there, the
                            // rest of the frame runs without effect, and the while condition then
                            // ends decoding, so channels can end with different value counts.
                            if (index < buffer.Count)
                                config.Values.Add(MeasureValueUtils.GetMeasureValue(config.ChannelType, buffer[index++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }
            // The end time is computed right after reading, from the last sample of the top
            // channel.
            LocateEndTime();
            InsertMathChannels();
            // Must run before the raw cut channel is removed below, since it reads that channel's
            // values.
            InsertCutChannel(cutBufferChannel);

            // Each decoder receives the raw channel filled by the read loop and fills its own
            // Channels list; only those marked Enable are added next.
            dcb.UpdateValues(digitalBufferChannel);
            dcb2.UpdateValues(digitalBufferChannel2);
            dcb3.UpdateValues(digitalBufferChannel3);

            InsertDigitalChannels(dcb.Channels);
            InsertDigitalChannels(dcb2.Channels);
            InsertDigitalChannels(dcb3.Channels);


            // Removal is by reference and drops the four raw channels. The cut channels built
            // earlier own separate value lists, so removing the raw cut channel leaves them
            // filled.
            LogFile.Channels.Remove(digitalBufferChannel);
            LogFile.Channels.Remove(digitalBufferChannel2);
            LogFile.Channels.Remove(digitalBufferChannel3);
            LogFile.Channels.Remove(cutBufferChannel);

            for (int x = 0; x < LogFile.Channels.Count; x++)
            {
                LogFile.Channels[x].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[x].ChannelType).R;
                LogFile.Channels[x].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[x].ChannelType).G;
                LogFile.Channels[x].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[x].ChannelType).B;
                LogFile.Channels[x].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[x].ChannelType);
                // Group and Order set here drive the final sort below.
                LogFile.Channels[x].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[x].ChannelType);
            }

            // Final display order is by group, then by order within the group; ties keep their
            // previous order because OrderBy is stable.
            LogFile.Channels = (from x in LogFile.Channels
                                orderby x.Group, x.Order
                                select x).ToList();
            // Runs last because it searches the final list for a decoded digital channel, which
            // exists only after InsertDigitalChannels. It may also change OffSetTime and EndTime.
            LocateStartTime();
        }

        /// <summary>
        /// Can only lower LogFile.EndTime, to the time of the top channel's last sample, passing
        /// the current OffSetTime to GetTime. Example: EndTime 120 and a last sample at 95 give 95;
        /// a last sample at 130 leaves 120. If no channel has the TopChannel type, EndTime is
        /// unchanged.
        /// </summary>
        private void LocateEndTime()
        {
            double endTimeSelection = LogFile.EndTime;
            DataloggerChannel topChannel = LogFile.GetChannelByType(LogFile.TopChannel);
            if (topChannel != null)
                endTimeSelection = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);

            if (endTimeSelection < LogFile.EndTime)
                LogFile.EndTime = endTimeSelection;
        }

        /// <summary>
        /// Sets OffSetTime to the time of the last rising edge of the first
        /// TwoStep_Validated_Digital_Index channel. That channel is in the list only if its decoder
        /// marked it enabled; otherwise nothing changes.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            DataloggerChannel channelLaunch = (from x in LogFile.Channels
                                               where x.ChannelType == twoStepEnum
                                               select x).FirstOrDefault();
            if (channelLaunch != null)
            {
                // open marks being inside a run of 1s, so only the first 1 of each run records a
                // time. A 0 ends the run, any other value leaves the state alone, and later runs
                // overwrite earlier ones. Example: values 0,1,1,0,1 record times at indexes 1 and
                // then 4, so offset ends as the time at index 4.
                bool open = false;
                double offset = 0;
                for (int x = 0; x < channelLaunch.Values.Count; x++)
                {
                    if (channelLaunch.Values[x] == 1 && !open)
                    {
                        // GetTime receives the OffSetTime in force before this method replaces it.
                        offset = channelLaunch.GetTime(x, LogFile.OffSetTime);
                        open = true;
                    }
                    else if (channelLaunch.Values[x] == 0)
                    {
                        open = false;
                    }
                }

                // With no 1 in the channel, offset stays 0, so OffSetTime is reset to 0 whatever
                // it held. A positive offset also sets StartTime to -1.
                LogFile.OffSetTime = offset;
                if (offset > 0) LogFile.StartTime = -1;

                // EndTime is recomputed because the top channel's last sample time depends on
                // OffSetTime.
                LocateEndTime();
            }
        }

        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null) return;

            List<DataloggerChannel> mathConfigs = new List<DataloggerChannel>();

            LogFile.Channels.AddRange(mathConfigs);
        }

        /// <summary>
        /// Splits the raw cut channel into 14 channels, one per cut type, each with the raw
        /// channel's rate, no smoothing and a 0 to 100 range. Every raw sample adds exactly one
        /// value to each of the 14 lists, so all of them stay aligned sample for sample with the
        /// raw channel.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            DataloggerChannel cutChannelConfig = new DataloggerChannel();
            cutChannelConfig.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutChannelConfig.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelConfig.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelConfig.Smooth = 0;
            cutChannelConfig.Visible = DataloggerUtils.GetVisibleChannels(cutChannelConfig.ChannelType);
            cutChannelConfig.Enable = DataloggerUtils.GetEnabledChannels(cutChannelConfig.ChannelType);
            cutChannelConfig.MinValue = 0;
            cutChannelConfig.MaxValue = 100;

            DataloggerChannel cutChannelConfig2 = new DataloggerChannel();
            cutChannelConfig2.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutChannelConfig2.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelConfig2.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelConfig2.Smooth = 0;
            cutChannelConfig2.Visible = DataloggerUtils.GetVisibleChannels(cutChannelConfig2.ChannelType);
            cutChannelConfig2.Enable = DataloggerUtils.GetEnabledChannels(cutChannelConfig2.ChannelType);
            cutChannelConfig2.MinValue = 0;
            cutChannelConfig2.MaxValue = 100;

            DataloggerChannel cutChannelConfig3 = new DataloggerChannel();
            cutChannelConfig3.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutChannelConfig3.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelConfig3.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelConfig3.Smooth = 0;
            cutChannelConfig3.Visible = DataloggerUtils.GetVisibleChannels(cutChannelConfig3.ChannelType);
            cutChannelConfig3.Enable = DataloggerUtils.GetEnabledChannels(cutChannelConfig3.ChannelType);
            cutChannelConfig3.MinValue = 0;
            cutChannelConfig3.MaxValue = 100;

            DataloggerChannel cutChannelConfig4 = new DataloggerChannel();
            cutChannelConfig4.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutChannelConfig4.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelConfig4.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelConfig4.Smooth = 0;
            cutChannelConfig4.Visible = DataloggerUtils.GetVisibleChannels(cutChannelConfig4.ChannelType);
            cutChannelConfig4.Enable = DataloggerUtils.GetEnabledChannels(cutChannelConfig4.ChannelType);
            cutChannelConfig4.MinValue = 0;
            cutChannelConfig4.MaxValue = 100;

            DataloggerChannel cutChannelConfig5 = new DataloggerChannel();
            cutChannelConfig5.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutChannelConfig5.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelConfig5.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelConfig5.Smooth = 0;
            cutChannelConfig5.Visible = DataloggerUtils.GetVisibleChannels(cutChannelConfig5.ChannelType);
            cutChannelConfig5.Enable = DataloggerUtils.GetEnabledChannels(cutChannelConfig5.ChannelType);
            cutChannelConfig5.MinValue = 0;
            cutChannelConfig5.MaxValue = 100;

            DataloggerChannel cutChannelConfig6 = new DataloggerChannel();
            cutChannelConfig6.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutChannelConfig6.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelConfig6.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelConfig6.Smooth = 0;
            cutChannelConfig6.Visible = DataloggerUtils.GetVisibleChannels(cutChannelConfig6.ChannelType);
            cutChannelConfig6.Enable = DataloggerUtils.GetEnabledChannels(cutChannelConfig6.ChannelType);
            cutChannelConfig6.MinValue = 0;
            cutChannelConfig6.MaxValue = 100;

            DataloggerChannel cutChannelConfig7 = new DataloggerChannel();
            cutChannelConfig7.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutChannelConfig7.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelConfig7.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelConfig7.Smooth = 0;
            cutChannelConfig7.Visible = DataloggerUtils.GetVisibleChannels(cutChannelConfig7.ChannelType);
            cutChannelConfig7.Enable = DataloggerUtils.GetEnabledChannels(cutChannelConfig7.ChannelType);
            cutChannelConfig7.MinValue = 0;
            cutChannelConfig7.MaxValue = 100;

            DataloggerChannel cutChannelConfig8 = new DataloggerChannel();
            cutChannelConfig8.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutChannelConfig8.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelConfig8.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelConfig8.Smooth = 0;
            cutChannelConfig8.Visible = DataloggerUtils.GetVisibleChannels(cutChannelConfig8.ChannelType);
            cutChannelConfig8.Enable = DataloggerUtils.GetEnabledChannels(cutChannelConfig8.ChannelType);
            cutChannelConfig8.MinValue = 0;
            cutChannelConfig8.MaxValue = 100;

            DataloggerChannel cutChannelConfig9 = new DataloggerChannel();
            cutChannelConfig9.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutChannelConfig9.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelConfig9.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelConfig9.Smooth = 0;
            cutChannelConfig9.Visible = DataloggerUtils.GetVisibleChannels(cutChannelConfig9.ChannelType);
            cutChannelConfig9.Enable = DataloggerUtils.GetEnabledChannels(cutChannelConfig9.ChannelType);
            cutChannelConfig9.MinValue = 0;
            cutChannelConfig9.MaxValue = 100;

            DataloggerChannel cutChannelConfig10 = new DataloggerChannel();
            cutChannelConfig10.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutChannelConfig10.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelConfig10.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelConfig10.Smooth = 0;
            cutChannelConfig10.Visible = DataloggerUtils.GetVisibleChannels(cutChannelConfig10.ChannelType);
            cutChannelConfig10.Enable = DataloggerUtils.GetEnabledChannels(cutChannelConfig10.ChannelType);
            cutChannelConfig10.MinValue = 0;
            cutChannelConfig10.MaxValue = 100;

            DataloggerChannel cutChannelConfig11= new DataloggerChannel();
            cutChannelConfig11.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutChannelConfig11.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelConfig11.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelConfig11.Smooth = 0;
            cutChannelConfig11.Visible = DataloggerUtils.GetVisibleChannels(cutChannelConfig11.ChannelType);
            cutChannelConfig11.Enable = DataloggerUtils.GetEnabledChannels(cutChannelConfig11.ChannelType);
            cutChannelConfig11.MinValue = 0;
            cutChannelConfig11.MaxValue = 100;

            DataloggerChannel cutChannelConfig12 = new DataloggerChannel();
            cutChannelConfig12.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutChannelConfig12.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelConfig12.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelConfig12.Smooth = 0;
            cutChannelConfig12.Visible = DataloggerUtils.GetVisibleChannels(cutChannelConfig12.ChannelType);
            cutChannelConfig12.Enable = DataloggerUtils.GetEnabledChannels(cutChannelConfig12.ChannelType);
            cutChannelConfig12.MinValue = 0;
            cutChannelConfig12.MaxValue = 100;

            DataloggerChannel cutChannelConfig13 = new DataloggerChannel();
            cutChannelConfig13.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutChannelConfig13.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelConfig13.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelConfig13.Smooth = 0;
            cutChannelConfig13.Visible = DataloggerUtils.GetVisibleChannels(cutChannelConfig13.ChannelType);
            cutChannelConfig13.Enable = DataloggerUtils.GetEnabledChannels(cutChannelConfig13.ChannelType);
            cutChannelConfig13.MinValue = 0;
            cutChannelConfig13.MaxValue = 100;

            DataloggerChannel cutChannelConfig14 = new DataloggerChannel();
            cutChannelConfig14.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutChannelConfig14.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelConfig14.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelConfig14.Smooth = 0;
            cutChannelConfig14.Visible = DataloggerUtils.GetVisibleChannels(cutChannelConfig14.ChannelType);
            cutChannelConfig14.Enable = DataloggerUtils.GetEnabledChannels(cutChannelConfig14.ChannelType);
            cutChannelConfig14.MinValue = 0;
            cutChannelConfig14.MaxValue = 100;



            // Each raw value packs the cut type in the high byte and the level in the low byte.
            for (int x = 0; x < cutChannelBuffer.Values.Count; x++)
            {
                double cutValue = cutChannelBuffer.Values[x];
                // Values outside the ushort range become 0, which Convert.ToUInt16 would otherwise
                // reject with an OverflowException. A 0 decodes to level 0, which every channel
                // stores as 0 either way.
                if (cutValue > 65535 || cutValue < 0) cutValue = 0;
                // Example: 0x0532 gives type 5 and level 0x32 = 50. The channel whose CutTypeEnum
                // value is 5 gets 50, and the other 13 get 0.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(cutValue));
                double cutValueRpm = BitMisc.GetLowByte(Convert.ToUInt16(cutValue));

                // Each line tests one type, so a type that matches none of the 14 puts 0 in all of
                // them.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM) cutChannelConfig.Values.Add(cutValueRpm); else cutChannelConfig.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM) cutChannelConfig2.Values.Add(cutValueRpm); else cutChannelConfig2.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM) cutChannelConfig3.Values.Add(cutValueRpm); else cutChannelConfig3.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM) cutChannelConfig4.Values.Add(cutValueRpm); else cutChannelConfig4.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM) cutChannelConfig5.Values.Add(cutValueRpm); else cutChannelConfig5.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL) cutChannelConfig6.Values.Add(cutValueRpm); else cutChannelConfig6.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT) cutChannelConfig7.Values.Add(cutValueRpm); else cutChannelConfig7.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT) cutChannelConfig8.Values.Add(cutValueRpm); else cutChannelConfig8.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM) cutChannelConfig9.Values.Add(cutValueRpm); else cutChannelConfig9.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM) cutChannelConfig10.Values.Add(cutValueRpm); else cutChannelConfig10.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL) cutChannelConfig11.Values.Add(cutValueRpm); else cutChannelConfig11.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL) cutChannelConfig12.Values.Add(cutValueRpm); else cutChannelConfig12.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL) cutChannelConfig13.Values.Add(cutValueRpm); else cutChannelConfig13.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL) cutChannelConfig14.Values.Add(cutValueRpm); else cutChannelConfig14.Values.Add(0);
            }

            // A channel with no positive value is still added, but disabled; a raw cut channel
            // with no values disables all 14.
            if (cutChannelConfig.Values.Where(x => x > 0).Count() == 0) cutChannelConfig.Enable = false;
            LogFile.Channels.Add(cutChannelConfig);
            if (cutChannelConfig2.Values.Where(x => x > 0).Count() == 0) cutChannelConfig2.Enable = false;
            LogFile.Channels.Add(cutChannelConfig2);
            if (cutChannelConfig3.Values.Where(x => x > 0).Count() == 0) cutChannelConfig3.Enable = false;
            LogFile.Channels.Add(cutChannelConfig3);
            if (cutChannelConfig4.Values.Where(x => x > 0).Count() == 0) cutChannelConfig4.Enable = false;
            LogFile.Channels.Add(cutChannelConfig4);
            if (cutChannelConfig5.Values.Where(x => x > 0).Count() == 0) cutChannelConfig5.Enable = false;
            LogFile.Channels.Add(cutChannelConfig5);
            if (cutChannelConfig6.Values.Where(x => x > 0).Count() == 0) cutChannelConfig6.Enable = false;
            LogFile.Channels.Add(cutChannelConfig6);
            if (cutChannelConfig7.Values.Where(x => x > 0).Count() == 0) cutChannelConfig7.Enable = false;
            LogFile.Channels.Add(cutChannelConfig7);
            if (cutChannelConfig8.Values.Where(x => x > 0).Count() == 0) cutChannelConfig8.Enable = false;
            LogFile.Channels.Add(cutChannelConfig8);
            if (cutChannelConfig9.Values.Where(x => x > 0).Count() == 0) cutChannelConfig9.Enable = false;
            LogFile.Channels.Add(cutChannelConfig9);
            if (cutChannelConfig10.Values.Where(x => x > 0).Count() == 0) cutChannelConfig10.Enable = false;
            LogFile.Channels.Add(cutChannelConfig10);
            if (cutChannelConfig11.Values.Where(x => x > 0).Count() == 0) cutChannelConfig11.Enable = false;
            LogFile.Channels.Add(cutChannelConfig11);
            if (cutChannelConfig12.Values.Where(x => x > 0).Count() == 0) cutChannelConfig12.Enable = false;
            LogFile.Channels.Add(cutChannelConfig12);
            if (cutChannelConfig13.Values.Where(x => x > 0).Count() == 0) cutChannelConfig13.Enable = false;
            LogFile.Channels.Add(cutChannelConfig13);
            if (cutChannelConfig14.Values.Where(x => x > 0).Count() == 0) cutChannelConfig14.Enable = false;
            LogFile.Channels.Add(cutChannelConfig14);
        }

        /// <summary>
        /// Adds only channels marked Enable, keeping their order; disabled ones from the decoder
        /// are dropped rather than added as hidden.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> enabledChannels = list.Where(x => x.Enable).ToList();
            foreach (DataloggerChannel channel in enabledChannels)
                LogFile.Channels.Add(channel);
        }
    }
}
