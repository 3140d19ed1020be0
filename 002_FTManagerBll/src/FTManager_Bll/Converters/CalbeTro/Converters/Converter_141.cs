/*
 * Turns a raw dump of signed 16-bit words from a datalogger into the channel list of LogFile.
 * UpdateData checks the start word and reads a fixed header plus one type/rate pair per extra
 * channel. It then deals the remaining words out to channels on a step schedule set by each
 * channel's rate. After that it splits the packed cut words into separate cut channels, expands
 * the three digital buffers, drops the raw buffer channels, sets colour, group and order, adds
 * derived math channels, sorts, and places the start offset. All private methods share LogFile as
 * their state, reading and writing its Channels, Adjust, OffSetTime and EndTime, so they depend on
 * the order in which UpdateData calls them.
 */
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
    /// Returns nothing from the decode and writes every result into LogFile, so each UpdateData
    /// call replaces LogFile.Channels and changes its timing fields.
    /// </summary>
    public class Converter_141 : IConverter
    {
        /// <summary>
        /// Handed with every raw sample word to MeasureValueUtils.GetMeasureValue, together with
        /// the channel type and LogFile.Adjust, when sample words are turned into values.
        /// </summary>
        private static readonly Int32 VERSION = 141;

        /// <summary>
        /// Target of the decode; it must be set before UpdateData runs, and the Adjust it holds at
        /// that moment is what the value conversion, the scale lookups and the math channels use.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_141(DataloggerFile logFile)
        {
            this.LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust id from word 2 without checking the start word; this is the same word
        /// UpdateData stores in AdjustID. With fewer than three words it returns -1, e.g. a
        /// two-word buffer gives -1 and [-21846, 141, 7] gives 7.
        /// </summary>
        public int GetAdjustID(List<Int16> buffer)
        {
            if (buffer.Count > 2)
            {
                return buffer[2];
            }
            return -1;
        }

        /// <summary>
        /// Buffer layout as read here: word 0 start marker, 1 version, 2 adjust id, 3 total channel
        /// count, 4 to 9 three word pairs for the digital decoders, 11 cut rate, then a (type,
        /// rate) pair per further channel from word 12, then the sample words. A buffer too short
        /// for the header makes the list indexer throw part way through.
        /// </summary>
        public void UpdateData(List<Int16> buffer, List<FTManagerChannelConfig> settings)
        {
            #region Header
            // The first word must equal the fixed start marker; otherwise the call throws before
            // LogFile is touched, with the word shown as four hex digits.
            if (buffer[0] != -21846)
            {
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));
            }

            // Any channels from an earlier decode are discarded here, so every later step only
            // sees channels of this buffer.
            LogFile.Channels = new List<DataloggerChannel>();
            // FileVersion comes from the DataloggerFile constant, while Version below is taken as
            // read from word 1.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[1];
            LogFile.AdjustID = buffer[2];
            // The count includes the four fixed channels (three digital buffers and the cut
            // buffer), which is why the descriptor loop starts at 4. For example, a count of 10
            // means six descriptor pairs in words 12 to 23, and sample words start at 24.
            LogFile.ChannelsCount = buffer[3];

            // Entradas digitais
            DataloggerDigitalChannel digitalChannel = new DataloggerDigitalChannel(buffer[4], buffer[5]);
            DataloggerDigitalChannel2 digitalChannel2 = new DataloggerDigitalChannel2(buffer[6], buffer[7]);
            DataloggerDigitalChannel3 digitalChannel3 = new DataloggerDigitalChannel3(buffer[8], buffer[9]);

            // These four buffer channels only gather raw words during sampling; their values are
            // decoded into real channels later, and the buffers themselves are then removed from
            // the list.
            DataloggerChannel digitalBufferChannel = new DataloggerChannel();
            digitalBufferChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalBufferChannel.SampleRate = digitalChannel.SampleRate;
            LogFile.Channels.Add(digitalBufferChannel);

            DataloggerChannel digitalBufferChannel2 = new DataloggerChannel();
            digitalBufferChannel2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digitalBufferChannel2.SampleRate = digitalChannel2.SampleRate;
            LogFile.Channels.Add(digitalBufferChannel2);

            DataloggerChannel digitalBufferChannel3 = new DataloggerChannel();
            digitalBufferChannel3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digitalBufferChannel3.SampleRate = digitalChannel3.SampleRate;
            LogFile.Channels.Add(digitalBufferChannel3);

            // Cut
            DataloggerChannel cutChannel = new DataloggerChannel();
            cutChannel.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            // The cut buffer takes its rate straight from word 11 rather than from a decoder
            // object.
            cutChannel.SampleRate = buffer[11];
            LogFile.Channels.Add(cutChannel);
            #endregion

            #region Data

            // The header fills words 0 to 11, so the descriptor pairs start at word 12, and the
            // cursor runs on from them into the sample words.
            Int32 cursor = 12;

            for (Int32 index = 4; index < LogFile.ChannelsCount; index++)
            {
                DataloggerChannel channel = new DataloggerChannel();
                // An unknown type code leaves the channel at its default ChannelType instead of
                // failing.
                channel.ChannelType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[cursor++], channel.ChannelType);
                channel.SampleRate = buffer[cursor++];

                // Display flags, smoothing and scale settings are looked up by type; every
                // descriptor channel is treated as analog.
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

                // The check runs after the channel is added. On a zero rate the call throws with
                // LogFile already holding the header channels and the descriptors read so far.
                if (channel.SampleRate == 0)
                {
                    throw new Exception("Não é possível montar o log: Sample inválido.");
                }
            }

            // The sample loop pulls words in the order of this list, so the order has to match the
            // one the device wrote. OrderBy is stable, so channels with equal rates keep their
            // header order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Each pass of the outer loop is a frame of 1000 steps; frames repeat until every word
            // is consumed.
            while (cursor < buffer.Count)
            {
                for (Int32 stepCounter = 1; stepCounter <= 1000; stepCounter++)
                {
                    foreach (DataloggerChannel item in LogFile.Channels)
                    {
                        // SampleRate works as a period in steps: a channel takes a word on every
                        // step that its rate divides. With rates 1 and 2, the words go ch1; ch1,
                        // ch2; ch1; ch1, ch2 and so on, with lower rates first within a step
                        // because of the sort. A header channel with rate 0 gives NaN here and so
                        // never takes a word.
                        Double residual = Convert.ToDouble(stepCounter) % Convert.ToDouble(item.SampleRate);
                        if (residual == 0)
                        {
                            // The guard lets the buffer end in the middle of a step, so channels
                            // after the last one served get no word for that step and channel
                            // lengths can differ by one.
                            if (cursor < buffer.Count)
                            {
                                // Each word is converted as it is taken, so Values holds converted
                                // measures, including the words gathered by the digital and cut
                                // buffers.
                                item.Values.Add(MeasureValueUtils.GetMeasureValue(item.ChannelType, buffer[cursor++], LogFile.Adjust, VERSION));
                            }
                        }
                    }
                }
            }
            #endregion

            // The count comes from the top channel's own samples.
            LocateEndTime();

            // Must run before the cut buffer is removed below, because it reads that buffer's
            // values.
            InsertCutChannel(cutChannel);

            // Each decoder is handed the words its buffer channel gathered; this has to happen
            // before those buffers are removed.
            digitalChannel.UpdateValues(digitalBufferChannel);
            digitalChannel2.UpdateValues(digitalBufferChannel2);
            digitalChannel3.UpdateValues(digitalBufferChannel3);

            // Only channels the decoder marked as enabled are added.
            InsertDigitalChannels(digitalChannel.Channels);
            InsertDigitalChannels(digitalChannel2.Channels);
            InsertDigitalChannels(digitalChannel3.Channels);

            // Removal is by reference, so exactly the four buffer objects built in the header are
            // dropped, and only decoded channels remain.
            LogFile.Channels.Remove(digitalBufferChannel);
            LogFile.Channels.Remove(digitalBufferChannel2);
            LogFile.Channels.Remove(digitalBufferChannel3);
            LogFile.Channels.Remove(cutChannel);

            // Colour, group and order are set for the channels present now. Math channels are
            // appended after this loop, so they keep whatever the Create_ methods gave them.
            for (Int32 index = 0; index < LogFile.Channels.Count; index++)
            {
                LogFile.Channels[index].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[index].ChannelType).R;
                LogFile.Channels[index].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[index].ChannelType).G;
                LogFile.Channels[index].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[index].ChannelType).B;
                LogFile.Channels[index].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[index].ChannelType);
                LogFile.Channels[index].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[index].ChannelType);
            }

            // Appends derived channels; nothing is added when LogFile.Adjust is null.
            InsertMathChannels();
            
            // Final display order is by Group, then by Order within a group; OrderBy is stable, so
            // ties keep their list order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last because it needs the decoded two-step digital channel, and it rechecks the
            // end time with the new offset.
            LocateStartTime();
        }

        /// <summary>
        /// Lowers LogFile.EndTime to the time of the top channel's last sample, using the current
        /// OffSetTime. It never raises EndTime.
        /// </summary>
        private void LocateEndTime()
        {
            Double endTime = LogFile.EndTime;

            // The top channel is looked up by its type; when that lookup returns null, the stored
            // EndTime is kept.
            DataloggerChannel topChannel = LogFile.GetChannelByType(LogFile.TopChannel);

            // The time is taken at the last index of the top channel, on its own time base.
            if (topChannel != null)
                endTime = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);

            // Example: with EndTime 60, a top channel ending at 42.5 gives 42.5, while one ending
            // at 75 leaves 60.
            if (endTime < LogFile.EndTime)
                LogFile.EndTime = endTime;
        }

        private void LocateStartTime()
        {
            // The start offset is taken from the validated two-step digital channel, the first of
            // that type in the list; without one, the offset is left untouched.
            InSensor.MeasureTypeEnum startEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;

            DataloggerChannel channel = LogFile.Channels.Where(x => x.ChannelType == startEnum).FirstOrDefault();

            if (channel != null)
            {
                Boolean onStart = false;

                Double result = 0;

                // Rising-edge scan: a 1 records the time and sets onStart, so further 1s are
                // ignored until a 0 clears it. Result therefore ends as the time of the last
                // rising edge. With values 0,1,1,0,1 the edges are at indexes 1 and 4, and the
                // time at index 4 wins. Values other than 0 and 1 neither record nor clear.
                for (int i = 0; i < channel.Values.Count; i++)
                {
                    if (channel.Values[i] == 1 && !onStart)
                    {
                        // The time is computed with the offset in force before this method, and it
                        // becomes the new offset.
                        result = channel.GetTime(i, LogFile.OffSetTime);
                        onStart = true;
                    }
                    else if (channel.Values[i] == 0)
                    {
                        onStart = false;
                    }
                }

                // With no 1 in the channel, result stays 0 and the offset is reset to 0.
                LogFile.OffSetTime = result;

                if (result > 0)
                {
                    // A positive offset sets StartTime to -1; with 0, StartTime is left as it was.
                    LogFile.StartTime = -1;
                }

                // EndTime is rechecked against the top channel under the new offset; like the
                // first call, this can only lower it.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Adds derived channels that LogFile builds from what is already in its channel list.
        /// </summary>
        private void InsertMathChannels()
        {
            // Without an Adjust, no derived channel is attempted.
            if (LogFile.Adjust == null)
                return;

            List<DataloggerChannel> mathChannelList = new List<DataloggerChannel>();

            // RPM INPUT vs DRIVESHAFT VELOCITY
            try
            {
                // Each creation is wrapped on its own, so a failure drops only that derived
                // channel and the others are still tried.
                LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
            }
            catch { }

            // DIFF SPEED: DRIVESHAFT - WHEEL SPEED
            try
            {
                LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
            }
            catch {}
        
            //RPM INPUTSHAFT BY DRIVESHAFT (ONLY BIKES AND HRD)
            if ((LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null))
            {
                // Only tried when no measured input-shaft RPM channel is in the list.
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }
            }

            //RPM INPUTSHAFT BY SPEED (USING SPEED SENSOR)
            if ((LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null) &&
                (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null))
            {
                // Skipped when a measured input-shaft channel or a Rpm_InputshaftByDriveShaft_Math
                // channel is already present, so the speed-based version acts as the fallback
                // after the driveshaft-based one.
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }
            }

            LogFile.Channels.AddRange(mathChannelList);
        }

        /// <summary>
        /// Splits each cut word into fourteen cut channels, one per cut type, all with the cut
        /// buffer's rate, range 0 to 100 and no smoothing. Each buffer value yields one value in
        /// every channel, so the fourteen stay as long as the buffer and aligned in time.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            #region Criação dos corte
            //----------------- SECURE MODE ----------------------------------
            DataloggerChannel secureModeChannel = new DataloggerChannel();
            // The fourteen blocks below differ only in ChannelType; visibility and enable state
            // come from the per-type lookups.
            secureModeChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            secureModeChannel.SampleRate = cutChannelBuffer.SampleRate;
            secureModeChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            secureModeChannel.Smooth = 0;
            secureModeChannel.Visible = DataloggerUtils.GetVisibleChannels(secureModeChannel.ChannelType);
            secureModeChannel.Enable = DataloggerUtils.GetEnabledChannels(secureModeChannel.ChannelType);
            secureModeChannel.MinValue = 0;
            secureModeChannel.MaxValue = 100;

            //----------------- HARD CUT -------------------------------------
            DataloggerChannel hardCutChannel = new DataloggerChannel();
            hardCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            hardCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            hardCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            hardCutChannel.Smooth = 0;
            hardCutChannel.Visible = DataloggerUtils.GetVisibleChannels(hardCutChannel.ChannelType);
            hardCutChannel.Enable = DataloggerUtils.GetEnabledChannels(hardCutChannel.ChannelType);
            hardCutChannel.MinValue = 0;
            hardCutChannel.MaxValue = 100;

            //----------------- BURNOUT CUT ----------------------------------
            DataloggerChannel burnoutCutChannel = new DataloggerChannel();
            burnoutCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            burnoutCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            burnoutCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            burnoutCutChannel.Smooth = 0;
            burnoutCutChannel.Visible = DataloggerUtils.GetVisibleChannels(burnoutCutChannel.ChannelType);
            burnoutCutChannel.Enable = DataloggerUtils.GetEnabledChannels(burnoutCutChannel.ChannelType);
            burnoutCutChannel.MinValue = 0;
            burnoutCutChannel.MaxValue = 100;

            //----------------- BURNOUT LIMIT --------------------------------
            DataloggerChannel burnoutLimitChannel = new DataloggerChannel();
            burnoutLimitChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            burnoutLimitChannel.SampleRate = cutChannelBuffer.SampleRate;
            burnoutLimitChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            burnoutLimitChannel.Smooth = 0;
            burnoutLimitChannel.Visible = DataloggerUtils.GetVisibleChannels(burnoutLimitChannel.ChannelType);
            burnoutLimitChannel.Enable = DataloggerUtils.GetEnabledChannels(burnoutLimitChannel.ChannelType);
            burnoutLimitChannel.MinValue = 0;
            burnoutLimitChannel.MaxValue = 100;

            //----------------- TWOSETP --------------------------------------
            DataloggerChannel twostepChannel = new DataloggerChannel();
            twostepChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            twostepChannel.SampleRate = cutChannelBuffer.SampleRate;
            twostepChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            twostepChannel.Smooth = 0;
            twostepChannel.Visible = DataloggerUtils.GetVisibleChannels(twostepChannel.ChannelType);
            twostepChannel.Enable = DataloggerUtils.GetEnabledChannels(twostepChannel.ChannelType);
            twostepChannel.MinValue = 0;
            twostepChannel.MaxValue = 100;

            //----------------- REV LIMITER ----------------------------------
            DataloggerChannel revLimiterChannel = new DataloggerChannel();
            revLimiterChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            revLimiterChannel.SampleRate = cutChannelBuffer.SampleRate;
            revLimiterChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            revLimiterChannel.Smooth = 0;
            revLimiterChannel.Visible = DataloggerUtils.GetVisibleChannels(revLimiterChannel.ChannelType);
            revLimiterChannel.Enable = DataloggerUtils.GetEnabledChannels(revLimiterChannel.ChannelType);
            revLimiterChannel.MinValue = 0;
            revLimiterChannel.MaxValue = 100;

            //----------------- EXTERN LIMIT ---------------------------------
            DataloggerChannel externLimitChannel = new DataloggerChannel();
            externLimitChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            externLimitChannel.SampleRate = cutChannelBuffer.SampleRate;
            externLimitChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            externLimitChannel.Smooth = 0;
            externLimitChannel.Visible = DataloggerUtils.GetVisibleChannels(externLimitChannel.ChannelType);
            externLimitChannel.Enable = DataloggerUtils.GetEnabledChannels(externLimitChannel.ChannelType);
            externLimitChannel.MinValue = 0;
            externLimitChannel.MaxValue = 100;

            //----------------- DRIVESHAFT -----------------------------------
            DataloggerChannel driveshaftLimitChannel = new DataloggerChannel();
            driveshaftLimitChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            driveshaftLimitChannel.SampleRate = cutChannelBuffer.SampleRate;
            driveshaftLimitChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            driveshaftLimitChannel.Smooth = 0;
            driveshaftLimitChannel.Visible = DataloggerUtils.GetVisibleChannels(driveshaftLimitChannel.ChannelType);
            driveshaftLimitChannel.Enable = DataloggerUtils.GetEnabledChannels(driveshaftLimitChannel.ChannelType);
            driveshaftLimitChannel.MinValue = 0;
            driveshaftLimitChannel.MaxValue = 100;

            //----------------- THREE STEP -----------------------------------
            DataloggerChannel threeStepCutChannel = new DataloggerChannel();
            threeStepCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            threeStepCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            threeStepCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            threeStepCutChannel.Smooth = 0;
            threeStepCutChannel.Visible = DataloggerUtils.GetVisibleChannels(threeStepCutChannel.ChannelType);
            threeStepCutChannel.Enable = DataloggerUtils.GetEnabledChannels(threeStepCutChannel.ChannelType);
            threeStepCutChannel.MinValue = 0;
            threeStepCutChannel.MaxValue = 100;

            //----------------- SPEED CUT ------------------------------------
            DataloggerChannel speedCutChannel = new DataloggerChannel();
            speedCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            speedCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            speedCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            speedCutChannel.Smooth = 0;
            speedCutChannel.Visible = DataloggerUtils.GetVisibleChannels(speedCutChannel.ChannelType);
            speedCutChannel.Enable = DataloggerUtils.GetEnabledChannels(speedCutChannel.ChannelType);
            speedCutChannel.MinValue = 0;
            speedCutChannel.MaxValue = 100;

            //----------------- WHEELIE CTRL ---------------------------------
            DataloggerChannel wheelieCtrlChannel = new DataloggerChannel();
            wheelieCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            wheelieCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            wheelieCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            wheelieCtrlChannel.Smooth = 0;
            wheelieCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(wheelieCtrlChannel.ChannelType);
            wheelieCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(wheelieCtrlChannel.ChannelType);
            wheelieCtrlChannel.MinValue = 0;
            wheelieCtrlChannel.MaxValue = 100;

            //----------------- DAVIS CTRL ---------------------------------
            DataloggerChannel davisCtrlChannel = new DataloggerChannel();
            davisCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            davisCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            davisCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            davisCtrlChannel.Smooth = 0;
            davisCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(davisCtrlChannel.ChannelType);
            davisCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(davisCtrlChannel.ChannelType);
            davisCtrlChannel.MinValue = 0;
            davisCtrlChannel.MaxValue = 100;

            //----------------- GCM CUT OUT ---------------------------------
            DataloggerChannel gearchangeoutCtrlChannel = new DataloggerChannel();
            gearchangeoutCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            gearchangeoutCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            gearchangeoutCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            gearchangeoutCtrlChannel.Smooth = 0;
            gearchangeoutCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(gearchangeoutCtrlChannel.ChannelType);
            gearchangeoutCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(gearchangeoutCtrlChannel.ChannelType);
            gearchangeoutCtrlChannel.MinValue = 0;
            gearchangeoutCtrlChannel.MaxValue = 100;

            //----------------- GCM CUT ---------------------------------
            DataloggerChannel gearchangeCtrlChannel = new DataloggerChannel();
            gearchangeCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            gearchangeCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            gearchangeCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            gearchangeCtrlChannel.Smooth = 0;
            gearchangeCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(gearchangeCtrlChannel.ChannelType);
            gearchangeCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(gearchangeCtrlChannel.ChannelType);
            gearchangeCtrlChannel.MinValue = 0;
            gearchangeCtrlChannel.MaxValue = 100;
            #endregion

            // The values are doubles because they passed through GetMeasureValue with the other
            // samples.
            for (Int32 index = 0; index < cutChannelBuffer.Values.Count; index++)
            {
                Double item = cutChannelBuffer.Values[index];
                // Out-of-range values become 0 so the UInt16 conversion cannot overflow, and a
                // zero word gives 0 to every cut channel for that sample. Convert.ToUInt16 rounds
                // a fractional value to the nearest integer before the bytes are split.
                if (item > 0xFFFF ||
                    item < 0)
                    item = 0;

                // 1º Passo: Pegar o byte alto --> o cut
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(item));

                // 2º Passo: Pegar o byte baixo --> valor do corte
                Double cutAvoidValue = BitMisc.GetLowByte(Convert.ToUInt16(item));


                // A channel gets the low byte only when the high byte names its type, and 0
                // otherwise. For example, word 1330 (0x0532) gives 50 to the channel whose cut
                // type equals 5 and 0 to the others. A high byte that names no listed type gives 0
                // everywhere.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    secureModeChannel.Values.Add(cutAvoidValue);
                else
                    secureModeChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    hardCutChannel.Values.Add(cutAvoidValue);
                else
                    hardCutChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    burnoutCutChannel.Values.Add(cutAvoidValue);
                else
                    burnoutCutChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    burnoutLimitChannel.Values.Add(cutAvoidValue);
                else
                    burnoutLimitChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    twostepChannel.Values.Add(cutAvoidValue);
                else
                    twostepChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    revLimiterChannel.Values.Add(cutAvoidValue);
                else
                    revLimiterChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    externLimitChannel.Values.Add(cutAvoidValue);
                else
                    externLimitChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    driveshaftLimitChannel.Values.Add(cutAvoidValue);
                else
                    driveshaftLimitChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    threeStepCutChannel.Values.Add(cutAvoidValue);
                else
                    threeStepCutChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    speedCutChannel.Values.Add(cutAvoidValue);
                else
                    speedCutChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    wheelieCtrlChannel.Values.Add(cutAvoidValue);
                else
                    wheelieCtrlChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    davisCtrlChannel.Values.Add(cutAvoidValue);
                else
                    davisCtrlChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    gearchangeoutCtrlChannel.Values.Add(cutAvoidValue);
                else
                    gearchangeoutCtrlChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    gearchangeCtrlChannel.Values.Add(cutAvoidValue);
                else
                    gearchangeCtrlChannel.Values.Add(0);
            }

            // Cut CUT_SECURE_MODE_RPM
            if (secureModeChannel.Values.Where(x => x > 0).Count() == 0)
                secureModeChannel.Enable = false;
            // A channel with no positive sample is disabled but still added, so all fourteen cut
            // channels end up in the list.
            LogFile.Channels.Add(secureModeChannel);

            // Cut CUT_HARD_CUT_RPM
            if (hardCutChannel.Values.Where(x => x > 0).Count() == 0)
                hardCutChannel.Enable = false;
            LogFile.Channels.Add(hardCutChannel);

            // Cut CUT_BURNOUT_CUT_RPM
            if (burnoutCutChannel.Values.Where(x => x > 0).Count() == 0)
                burnoutCutChannel.Enable = false;
            LogFile.Channels.Add(burnoutCutChannel);

            // Cut CUT_BURNOUT_LIMIT_RPM
            if (burnoutLimitChannel.Values.Where(x => x > 0).Count() == 0)
                burnoutLimitChannel.Enable = false;
            LogFile.Channels.Add(burnoutLimitChannel);

            // Cut CUT_TWOSTEP_CUT_RPM
            if (twostepChannel.Values.Where(x => x > 0).Count() == 0)
                twostepChannel.Enable = false;
            LogFile.Channels.Add(twostepChannel);

            // Cut CUT_REVLIMITER_CTRL
            if (revLimiterChannel.Values.Where(x => x > 0).Count() == 0)
                revLimiterChannel.Enable = false;
            LogFile.Channels.Add(revLimiterChannel);

            // Cut CUT_EXTERN_LIMIT
            if (externLimitChannel.Values.Where(x => x > 0).Count() == 0)
                externLimitChannel.Enable = false;
            LogFile.Channels.Add(externLimitChannel);

            // Cut CUT_DRIVESHAFT_LIMIT
            if (driveshaftLimitChannel.Values.Where(x => x > 0).Count() == 0)
                driveshaftLimitChannel.Enable = false;
            LogFile.Channels.Add(driveshaftLimitChannel);

            // Cut CUT_THREESTEP_CUT_RPM
            if (threeStepCutChannel.Values.Where(x => x > 0).Count() == 0)
                threeStepCutChannel.Enable = false;
            LogFile.Channels.Add(threeStepCutChannel);

            // Cut CUT_MSDCUTSECURE_RPM
            if (speedCutChannel.Values.Where(x => x > 0).Count() == 0)
                speedCutChannel.Enable = false;
            LogFile.Channels.Add(speedCutChannel);

            // Cut CUT_WHEELIE_CTRL
            if (wheelieCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                wheelieCtrlChannel.Enable = false;
            LogFile.Channels.Add(wheelieCtrlChannel);

            // Cut CUT_DAVIS_CTRL
            if (davisCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                davisCtrlChannel.Enable = false;
            LogFile.Channels.Add(davisCtrlChannel);

            // Cut CUT_GEARCHANGEOUT_CTRL
            if (gearchangeoutCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                gearchangeoutCtrlChannel.Enable = false;
            LogFile.Channels.Add(gearchangeoutCtrlChannel);

            // Cut CUT_GEARCHANGE_CTRL
            if (gearchangeCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                gearchangeCtrlChannel.Enable = false;
            LogFile.Channels.Add(gearchangeCtrlChannel);
        }

        /// <summary>
        /// Adds only the enabled channels of a decoder's list, keeping their order; disabled ones
        /// are left out of LogFile entirely.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            var validList = list.Where(x => x.Enable).ToList();

            foreach (var channel in validList)
            {
                LogFile.Channels.Add(channel);
            }
        }
    }
}
