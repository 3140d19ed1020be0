/*
 * Turns a buffer of 16-bit words from a datalogger into a populated DataloggerFile: header fields,
 * a channel list, each channel's samples, derived channels, and start and end times. UpdateData
 * does all the work in a fixed order. It reads the header and the channel table, then deals the
 * remaining words out to the channels on a 1000-tick schedule. It then expands the packed cut and
 * digital carrier channels into separate channels and drops the carriers. Finally it styles the
 * channels, adds math channels, sorts the list and fixes the time window. All state lives in
 * LogFile, whose Adjust, TopChannel and time fields are read and written along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.Util;


namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    using CalbeTro = FTManager_Bll.CalbeTro;

    /// <summary>
    /// Reads format-142 log buffers into the DataloggerFile given at construction; GetAdjustID only
    /// looks at the header, UpdateData builds the whole file.
    /// </summary>
    public class Converter_142 : IConverter
    {
        /// <summary>
        /// Handed to GetMeasureValue with every sample, so each raw word is converted under the
        /// rules for this format number.
        /// </summary>
        private static readonly int VERSION = 142;

        #region Construtor

        /// <summary>
        /// The file being filled; UpdateData replaces its Channels and overwrites header and time
        /// fields, so callers should read results from this same object.
        /// </summary>
        public CalbeTro.DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Only stores the target file; nothing is parsed until UpdateData is called.
        /// </summary>
        public Converter_142(CalbeTro.DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Returns the header word at index 2, the same word UpdateData stores as AdjustID; a
        /// buffer of two words or fewer gives -1 instead of throwing.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2) return buffer[2];
            else return -1;
        }

        /// <summary>
        /// Needs at least 12 header words plus 2 per channel beyond the fourth, or the indexing
        /// throws; a wrong first word throws before LogFile is touched.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig> settings)
        {
            //首先几个标志位是否正确
            if (buffer[0] != -21846)
                throw new System.Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // A fresh list means a second call rebuilds the channels instead of appending to
            // earlier ones.
            LogFile.Channels = new List<CalbeTro.DataloggerChannel>();

            LogFile.FileVersion = CalbeTro.DataloggerFile.FILE_VERSION;  //文件版本
            LogFile.Version = buffer[1];       
            LogFile.AdjustID = buffer[2];       //路盘ID
            // This count includes the four fixed channels built next, which is why the table loop
            // below starts at 4.
            LogFile.ChannelsCount = buffer[3]; // CHANNELS_COUNT

            //前3位强制：3个数字通道 依次是采样频率
            CalbeTro.DataloggerDigitalChannel dc1 = new CalbeTro.DataloggerDigitalChannel(buffer[4], buffer[5]);
            // Each digital carrier is built from a pair of header words: 4 and 5, 6 and 7, 8 and
            // 9.
            CalbeTro.DataloggerDigitalChannel2 dc2 = new CalbeTro.DataloggerDigitalChannel2(buffer[6], buffer[7]);
            CalbeTro.DataloggerDigitalChannel3 dc3 = new CalbeTro.DataloggerDigitalChannel3(buffer[8], buffer[9]);
            
            // These first four channels only carry raw samples during parsing; their content is
            // split out later and they are then removed from the list.
            CalbeTro.DataloggerChannel channel = new CalbeTro.DataloggerChannel();
            channel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            channel.SampleRate = dc1.SampleRate;
            LogFile.Channels.Add(channel);

            CalbeTro.DataloggerChannel channel2 = new CalbeTro.DataloggerChannel();
            channel2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            channel2.SampleRate = dc2.SampleRate;
            LogFile.Channels.Add(channel2);

            CalbeTro.DataloggerChannel channel3 = new CalbeTro.DataloggerChannel();
            channel3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            channel3.SampleRate = dc3.SampleRate;
            LogFile.Channels.Add(channel3);

            CalbeTro.DataloggerChannel channel4 = new CalbeTro.DataloggerChannel();
            channel4.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            // The cut carrier takes its rate straight from word 11; word 10 is not read by this
            // method.
            channel4.SampleRate = buffer[11];
            LogFile.Channels.Add(channel4);

            // Read cursor, first used for the channel table and then for samples. Example:
            // ChannelsCount 6 means 2 table entries in words 12 to 15, so samples start at word
            // 16.
            int ctrl = 12;

            // Each table entry is two words: channel type, then sample rate.
            for (int f = 4; f < LogFile.ChannelsCount; f++)
            {
                CalbeTro.DataloggerChannel newLogChannel = new CalbeTro.DataloggerChannel();
                newLogChannel.ChannelType = ((int)buffer[ctrl++]).TryParseEnum(newLogChannel.ChannelType);
                newLogChannel.SampleRate = buffer[ctrl++];

                // ChannelType must be set before these lookups, since every helper is keyed on it.
                newLogChannel.Enable = CalbeTro.DataloggerUtils.GetEnabledChannels(newLogChannel.ChannelType);
                newLogChannel.Visible = CalbeTro.DataloggerUtils.GetVisibleChannels(newLogChannel.ChannelType);
                // Analog is passed explicitly because ChannelValueType is only assigned a few
                // lines below.
                newLogChannel.Smooth = CalbeTro.DataloggerUtils.GetSmoothChannels(CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Analog, newLogChannel.ChannelType);
                newLogChannel.MinValue = Util.MeasureValueUtils.GetMeasureMinValue(newLogChannel.ChannelType, LogFile.Adjust);
                newLogChannel.MaxValue = Util.MeasureValueUtils.GetMeasureMaxValue(newLogChannel.ChannelType, LogFile.Adjust);
                newLogChannel.FixScale = CalbeTro.DataloggerUtils.GetFixedScaleConfig(newLogChannel.ChannelType);

                newLogChannel.MinValue = 0;
                newLogChannel.MaxValue = 1;

                newLogChannel.ChannelValueType = CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Analog;
                LogFile.Channels.Add(newLogChannel);

                // The rate becomes the divisor in the sample loop; a double remainder by 0 is NaN,
                // never 0, so such a channel could never receive a sample.
                if (newLogChannel.SampleRate == 0) throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            //按采样频率排序
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Each pass covers one second; passes repeat until every word of the buffer has been
            // handed out.
            while (ctrl < buffer.Count)
            {
                // Ticks act as milliseconds, and a channel takes a word at each tick that is a
                // multiple of its SampleRate. Example: rates 1, 10 and 100 take 1000, 100 and 10
                // words per pass, 1110 in all.
                for (int i = 1; i <= 1000; i++)//1s 1000ms
                {
                    // Channels were sorted by rate, so at a shared tick the faster channel reads
                    // first. Equal rates keep their table order because LINQ OrderBy is stable.
                    // This order must match how the logger wrote the words.
                    foreach (CalbeTro.DataloggerChannel ch in LogFile.Channels)
                    {
                        //这里面赋值 就是把采样时间排序 采样时间小的先赋值
                        //循环剩下的数据就是按时间 把小时间的赋值 把对应的数赋值 
                        double module = Convert.ToDouble(i) % Convert.ToDouble(ch.SampleRate);
                        if (module == 0)
                        {
                            // The bounds check lets the last second end part-way, so channels can
                            // end with different sample counts.
                            if (ctrl < buffer.Count) ch.Values.Add(Util.MeasureValueUtils.GetMeasureValue(ch.ChannelType, buffer[ctrl++], this.LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            // Runs before the fixed channels are removed. It uses the last sample of the top
            // channel.
            LocateEndTime();

            // Must follow the sample loop, since it splits the values just read into channel4.
            InsertCutChannel(channel4);

            // The digital carriers get their values only now, after sampling, and expose their
            // derived channels through Channels.
            dc1.UpdateValues(channel);
            dc2.UpdateValues(channel2);
            dc3.UpdateValues(channel3);

            // Only derived digital channels marked enabled are added to the file.
            InsertDigitalChannels(dc1.Channels);
            InsertDigitalChannels(dc2.Channels);
            InsertDigitalChannels(dc3.Channels);

            // The carriers are removed by reference; the channels derived from them stay.
            LogFile.Channels.Remove(channel);
            LogFile.Channels.Remove(channel2);
            LogFile.Channels.Remove(channel3);
            LogFile.Channels.Remove(channel4);

            for (int rc = 0; rc < LogFile.Channels.Count; rc++)
            {
                // Colour, group and order come from lookups by channel type. Math channels are
                // added after this loop, so they keep whatever the create methods gave them.
                LogFile.Channels[rc].ColorR = CalbeTro.DataloggerUtils.GetChannelColor(LogFile.Channels[rc].ChannelType).R;
                LogFile.Channels[rc].ColorG = CalbeTro.DataloggerUtils.GetChannelColor(LogFile.Channels[rc].ChannelType).G;
                LogFile.Channels[rc].ColorB = CalbeTro.DataloggerUtils.GetChannelColor(LogFile.Channels[rc].ChannelType).B;
                LogFile.Channels[rc].Group = CalbeTro.DataloggerUtils.GetGroupChannels(LogFile.Channels[rc].ChannelType);
                LogFile.Channels[rc].Order = CalbeTro.DataloggerUtils.GetOrderChannels(LogFile.Channels[rc].ChannelType);
            }

            // Runs after the cut and digital channels are in the list and before the final sort,
            // so the math channels are sorted with the rest.
            InsertMathChannels();

            //按组别和顺序排序
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            //判读时间，根据传感器定位时间
            LocateStartTime();
        }

        /// <summary>
        /// EndTime can only move earlier here, never later. It is clamped to the time of the last
        /// sample of the top channel, using the current OffSetTime.
        /// </summary>
        private void LocateEndTime()
        {
            //End Time
            double endTime = LogFile.EndTime;
            // Without a channel of the TopChannel type, endTime keeps the current EndTime and
            // nothing changes.
            CalbeTro.DataloggerChannel ch = LogFile.GetChannelByType(LogFile.TopChannel);
            if (ch != null) endTime = ch.GetTime(ch.Values.Count - 1, LogFile.OffSetTime);
            if (endTime < LogFile.EndTime) LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Moves OffSetTime to where the two-step validated channel last switched from off to on,
        /// then clamps EndTime again under the new offset. It does nothing when no such channel
        /// exists.
        /// </summary>
        private void LocateStartTime()
        {
            CalbeTro.DataloggerChannel ch = null;
            InSensor.MeasureTypeEnum measureTypeEnum;

            //如果类型为two step的通道存在，且该值为1，则log开始时间以该通道值为准
            measureTypeEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            ch = LogFile.Channels.Where(x => x.ChannelType == measureTypeEnum).FirstOrDefault();
            if (ch != null)// 2步存在
            {
                bool hasStarted = false;
                double startTime = 0;
                // A 1 sets the start only when no 0 has come since the last start; a 0 re-arms it,
                // and any other value does neither. Example: values 0,1,1,0,1 give the time of
                // index 4, the start of the last run of ones.
                for (int i = 0; i < ch.Values.Count; i++)
                {
                    if (ch.Values[i] == 1 && hasStarted == false)// 2步通道有值，使用该值为准
                    {
                        startTime = ch.GetTime(i, LogFile.OffSetTime);
                        hasStarted = true;
                    }
                    else if (ch.Values[i] == 0)// 2步=0，重新等待激活
                    {
                        hasStarted = false;
                    }
                }

                // The offset is overwritten whenever the channel exists, with 0 if no 1 was seen;
                // times above were computed with the previous offset.
                LogFile.OffSetTime = startTime;
                //找到开始时间时 StartTime 设为 -1
                if (startTime > 0) LogFile.StartTime = -1;
                // EndTime is recalculated with the new offset; LocateEndTime can only lower it.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Adds derived channels built by LogFile from the channels already present, skipping all
        /// of them when Adjust is null.
        /// </summary>
        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null) return;

            List<CalbeTro.DataloggerChannel> list = new List<CalbeTro.DataloggerChannel>();

            // Each creation is caught on its own, so one failed math channel does not stop the
            // others.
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

            // The driveshaft-based input-shaft channel is added only when no measured input-shaft
            // channel exists.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }
            }

            // The speed-based version is a last resort. It is tried only if neither the measured
            // channel nor the driveshaft-based one is present, so at most one of the two fallbacks
            // is added.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null
                && LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }
            }

            LogFile.Channels.AddRange(list);
        }

        /// <summary>
        /// Splits the packed cut carrier into 14 channels, one per cut type. Each output holds the
        /// cut value at samples of its own type and 0 at all others, so all 14 line up sample for
        /// sample with the source.
        /// </summary>
        private void InsertCutChannel(CalbeTro.DataloggerChannel cutChannelBuffer)
        {
            //Cut_OverRpm_Secure
            CalbeTro.DataloggerChannel cut01 = new CalbeTro.DataloggerChannel();
            // All 14 channels share the source's sample rate, the Cut value type, no smoothing and
            // a 0 to 100 range; they differ only in type.
            cut01.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cut01.SampleRate = cutChannelBuffer.SampleRate;
            cut01.ChannelValueType = CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut01.Smooth = 0;
            cut01.Visible = CalbeTro.DataloggerUtils.GetVisibleChannels(cut01.ChannelType);
            cut01.Enable = CalbeTro.DataloggerUtils.GetEnabledChannels(cut01.ChannelType);
            cut01.MinValue = 0;
            cut01.MaxValue = 100;

            //Cut_OverRpm_HardCut
            CalbeTro.DataloggerChannel cut02 = new CalbeTro.DataloggerChannel();
            cut02.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cut02.SampleRate = cutChannelBuffer.SampleRate;
            cut02.ChannelValueType = CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut02.Smooth = 0;
            cut02.Visible = CalbeTro.DataloggerUtils.GetVisibleChannels(cut02.ChannelType);
            cut02.Enable = CalbeTro.DataloggerUtils.GetEnabledChannels(cut02.ChannelType);
            cut02.MinValue = 0;
            cut02.MaxValue = 100;

            //Cut_OverRpm_BurnOut
            CalbeTro.DataloggerChannel cut03 = new CalbeTro.DataloggerChannel();
            cut03.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cut03.SampleRate = cutChannelBuffer.SampleRate;
            cut03.ChannelValueType = CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut03.Smooth = 0;
            cut03.Visible = CalbeTro.DataloggerUtils.GetVisibleChannels(cut03.ChannelType);
            cut03.Enable = CalbeTro.DataloggerUtils.GetEnabledChannels(cut03.ChannelType);
            cut03.MinValue = 0;
            cut03.MaxValue = 100;

            //Cut_OverLimit_BurnOut
            CalbeTro.DataloggerChannel cut04 = new CalbeTro.DataloggerChannel();
            cut04.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cut04.SampleRate = cutChannelBuffer.SampleRate;
            cut04.ChannelValueType = CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut04.Smooth = 0;
            cut04.Visible = CalbeTro.DataloggerUtils.GetVisibleChannels(cut04.ChannelType);
            cut04.Enable = CalbeTro.DataloggerUtils.GetEnabledChannels(cut04.ChannelType);
            cut04.MinValue = 0;
            cut04.MaxValue = 100;

            //Cut_OverRpm_TwoStep
            CalbeTro.DataloggerChannel cut05 = new CalbeTro.DataloggerChannel();
            cut05.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cut05.SampleRate = cutChannelBuffer.SampleRate;
            cut05.ChannelValueType = CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut05.Smooth = 0;
            cut05.Visible = CalbeTro.DataloggerUtils.GetVisibleChannels(cut05.ChannelType);
            cut05.Enable = CalbeTro.DataloggerUtils.GetEnabledChannels(cut05.ChannelType);
            cut05.MinValue = 0;
            cut05.MaxValue = 100;

            //Cut_Over_RpmLimiter
            CalbeTro.DataloggerChannel cut06 = new CalbeTro.DataloggerChannel();
            cut06.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cut06.SampleRate = cutChannelBuffer.SampleRate;
            cut06.ChannelValueType = CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut06.Smooth = 0;
            cut06.Visible = CalbeTro.DataloggerUtils.GetVisibleChannels(cut06.ChannelType);
            cut06.Enable = CalbeTro.DataloggerUtils.GetEnabledChannels(cut06.ChannelType);
            cut06.MinValue = 0;
            cut06.MaxValue = 100;

            //Cut_OverExtern
            CalbeTro.DataloggerChannel cut07 = new CalbeTro.DataloggerChannel();
            cut07.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cut07.SampleRate = cutChannelBuffer.SampleRate;
            cut07.ChannelValueType = CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut07.Smooth = 0;
            cut07.Visible = CalbeTro.DataloggerUtils.GetVisibleChannels(cut07.ChannelType);
            cut07.Enable = CalbeTro.DataloggerUtils.GetEnabledChannels(cut07.ChannelType);
            cut07.MinValue = 0;
            cut07.MaxValue = 100;

            //Cut_OverDriveshaft
            CalbeTro.DataloggerChannel cut08 = new CalbeTro.DataloggerChannel();
            cut08.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cut08.SampleRate = cutChannelBuffer.SampleRate;
            cut08.ChannelValueType = CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut08.Smooth = 0;
            cut08.Visible = CalbeTro.DataloggerUtils.GetVisibleChannels(cut08.ChannelType);
            cut08.Enable = CalbeTro.DataloggerUtils.GetEnabledChannels(cut08.ChannelType);
            cut08.MinValue = 0;
            cut08.MaxValue = 100;

            //Cut_OverRPM_ThreeStep
            CalbeTro.DataloggerChannel cut09 = new CalbeTro.DataloggerChannel();
            cut09.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cut09.SampleRate = cutChannelBuffer.SampleRate;
            cut09.ChannelValueType = CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut09.Smooth = 0;
            cut09.Visible = CalbeTro.DataloggerUtils.GetVisibleChannels(cut09.ChannelType);
            cut09.Enable = CalbeTro.DataloggerUtils.GetEnabledChannels(cut09.ChannelType);
            cut09.MinValue = 0;
            cut09.MaxValue = 100;

            //Cut_OverMSDCutSecure
            CalbeTro.DataloggerChannel cut10 = new CalbeTro.DataloggerChannel();
            cut10.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cut10.SampleRate = cutChannelBuffer.SampleRate;
            cut10.ChannelValueType = CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut10.Smooth = 0;
            cut10.Visible = CalbeTro.DataloggerUtils.GetVisibleChannels(cut10.ChannelType);
            cut10.Enable = CalbeTro.DataloggerUtils.GetEnabledChannels(cut10.ChannelType);
            cut10.MinValue = 0;
            cut10.MaxValue = 100;

            //Cut_Wheelie_Ctrl
            CalbeTro.DataloggerChannel cut11 = new CalbeTro.DataloggerChannel();
            cut11.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cut11.SampleRate = cutChannelBuffer.SampleRate;
            cut11.ChannelValueType = CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut11.Smooth = 0;
            cut11.Visible = CalbeTro.DataloggerUtils.GetVisibleChannels(cut11.ChannelType);
            cut11.Enable = CalbeTro.DataloggerUtils.GetEnabledChannels(cut11.ChannelType);
            cut11.MinValue = 0;
            cut11.MaxValue = 100;

            //Cut_Davis_Ctrl
            CalbeTro.DataloggerChannel cut12 = new CalbeTro.DataloggerChannel();
            cut12.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cut12.SampleRate = cutChannelBuffer.SampleRate;
            cut12.ChannelValueType = CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut12.Smooth = 0;
            cut12.Visible = CalbeTro.DataloggerUtils.GetVisibleChannels(cut12.ChannelType);
            cut12.Enable = CalbeTro.DataloggerUtils.GetEnabledChannels(cut12.ChannelType);
            cut12.MinValue = 0;
            cut12.MaxValue = 100;

            //Cut_By_GearchangeOut
            CalbeTro.DataloggerChannel cut13 = new CalbeTro.DataloggerChannel();
            cut13.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cut13.SampleRate = cutChannelBuffer.SampleRate;
            cut13.ChannelValueType = CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut13.Smooth = 0;
            cut13.Visible = CalbeTro.DataloggerUtils.GetVisibleChannels(cut13.ChannelType);
            cut13.Enable = CalbeTro.DataloggerUtils.GetEnabledChannels(cut13.ChannelType);
            cut13.MinValue = 0;
            cut13.MaxValue = 100;

            //Cut_By_Gearchange
            CalbeTro.DataloggerChannel cut14 = new CalbeTro.DataloggerChannel();
            cut14.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cut14.SampleRate = cutChannelBuffer.SampleRate;
            cut14.ChannelValueType = CalbeTro.DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut14.Smooth = 0;
            cut14.Visible = CalbeTro.DataloggerUtils.GetVisibleChannels(cut14.ChannelType);
            cut14.Enable = CalbeTro.DataloggerUtils.GetEnabledChannels(cut14.ChannelType);
            cut14.MinValue = 0;
            cut14.MaxValue = 100;

            //Loop
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                // Sample values are doubles after conversion, and each one is re-read as a 16-bit
                // word.
                double value = cutChannelBuffer.Values[i];
                // Values outside the 16-bit range become 0, a sample with no cut, because
                // Convert.ToUInt16 would throw on them.
                if (value > 65535 || value < 0) value = 0;

                // The high byte selects the cut type and the low byte is its value. Example: 770
                // gives high byte 3 and low byte 2, so the type whose enum value is 3 gets 2.
                // Convert.ToUInt16 rounds a fraction to the nearest whole number.
                CalbeTro.DataloggerFile.CutTypeEnum cutType = (CalbeTro.DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(value));
                double cutValue = BitMisc.GetLowByte(Convert.ToUInt16(value));

                // Every output list grows by one per source sample, whether or not the type
                // matches.
                if (cutType == CalbeTro.DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM) cut01.Values.Add(cutValue); else cut01.Values.Add(0);
                if (cutType == CalbeTro.DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM) cut02.Values.Add(cutValue); else cut02.Values.Add(0);
                if (cutType == CalbeTro.DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM) cut03.Values.Add(cutValue); else cut03.Values.Add(0);
                if (cutType == CalbeTro.DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM) cut04.Values.Add(cutValue); else cut04.Values.Add(0);
                if (cutType == CalbeTro.DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM) cut05.Values.Add(cutValue); else cut05.Values.Add(0);
                if (cutType == CalbeTro.DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL) cut06.Values.Add(cutValue); else cut06.Values.Add(0);
                if (cutType == CalbeTro.DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT) cut07.Values.Add(cutValue); else cut07.Values.Add(0);
                if (cutType == CalbeTro.DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT) cut08.Values.Add(cutValue); else cut08.Values.Add(0);
                if (cutType == CalbeTro.DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM) cut09.Values.Add(cutValue); else cut09.Values.Add(0);
                if (cutType == CalbeTro.DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM) cut10.Values.Add(cutValue); else cut10.Values.Add(0);
                if (cutType == CalbeTro.DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL) cut11.Values.Add(cutValue); else cut11.Values.Add(0);
                if (cutType == CalbeTro.DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL) cut12.Values.Add(cutValue); else cut12.Values.Add(0);
                if (cutType == CalbeTro.DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL) cut13.Values.Add(cutValue); else cut13.Values.Add(0);
                if (cutType == CalbeTro.DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL) cut14.Values.Add(cutValue); else cut14.Values.Add(0);
            }

            // A channel with no positive value is disabled but still added; the Add after each if
            // runs every time.
            if (cut01.Values.Where(x => x > 0).Count() == 0) cut01.Enable = false; LogFile.Channels.Add(cut01);
            if (cut02.Values.Where(x => x > 0).Count() == 0) cut02.Enable = false; LogFile.Channels.Add(cut02);
            if (cut03.Values.Where(x => x > 0).Count() == 0) cut03.Enable = false; LogFile.Channels.Add(cut03);
            if (cut04.Values.Where(x => x > 0).Count() == 0) cut04.Enable = false; LogFile.Channels.Add(cut04);
            if (cut05.Values.Where(x => x > 0).Count() == 0) cut05.Enable = false; LogFile.Channels.Add(cut05);
            if (cut06.Values.Where(x => x > 0).Count() == 0) cut06.Enable = false; LogFile.Channels.Add(cut06);
            if (cut07.Values.Where(x => x > 0).Count() == 0) cut07.Enable = false; LogFile.Channels.Add(cut07);
            if (cut08.Values.Where(x => x > 0).Count() == 0) cut08.Enable = false; LogFile.Channels.Add(cut08);
            if (cut09.Values.Where(x => x > 0).Count() == 0) cut09.Enable = false; LogFile.Channels.Add(cut09);
            if (cut10.Values.Where(x => x > 0).Count() == 0) cut10.Enable = false; LogFile.Channels.Add(cut10);
            if (cut11.Values.Where(x => x > 0).Count() == 0) cut11.Enable = false; LogFile.Channels.Add(cut11);
            if (cut12.Values.Where(x => x > 0).Count() == 0) cut12.Enable = false; LogFile.Channels.Add(cut12);
            if (cut13.Values.Where(x => x > 0).Count() == 0) cut13.Enable = false; LogFile.Channels.Add(cut13);
            if (cut14.Values.Where(x => x > 0).Count() == 0) cut14.Enable = false; LogFile.Channels.Add(cut14);
        }

        /// <summary>
        /// Adds only the enabled entries of a derived digital channel list; disabled ones are
        /// dropped and never reach the file.
        /// </summary>
        private void InsertDigitalChannels(List<CalbeTro.DataloggerChannel> list)
        {
            List<CalbeTro.DataloggerChannel> channels = list.Where(x => x.Enable == true).ToList();

            foreach (CalbeTro.DataloggerChannel ch in channels)
                LogFile.Channels.Add(ch);
        }

        #endregion
    }


}
