/*
 * Turns a raw buffer of 16-bit words from a datalogger into the channels of a DataloggerFile.
 * UpdateData first reads a fixed header and a table of channel types and sample rates. It then
 * splits the interleaved sample stream into per-channel value lists, in rising sample-rate order.
 * Next it expands the packed cut channel into one channel per cut type and the three digital words
 * into their sub-channels, and drops the raw containers. Finally it sets display attributes, adds
 * derived math channels and adjusts start and end times. Every helper reads and writes LogFile, so
 * they depend on running in the order UpdateData calls them.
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
    /// One instance fills the DataloggerFile it was built with; calling UpdateData again replaces
    /// that file's channel list and header fields.
    /// </summary>
    public class Converter_143 : IConverter
    {
        /// <summary>
        /// Used only in the GetMeasureValue call of the sample loop, where it goes along with every
        /// raw word converted.
        /// </summary>
        private static readonly int VERSION = 143;

        /// <summary>
        /// Target of every write in this class; UpdateData also reads its Adjust and TopChannel,
        /// which this class never sets, and its EndTime and OffSetTime before changing them.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_143(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        #region IConverter Members

        /// <summary>
        /// Reads word 2, the same word UpdateData stores as AdjustID, without checking the start
        /// marker. A buffer of two words or fewer yields -1, which a caller cannot tell apart from
        /// a stored word of -1.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            return -1;
        }

        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // The marker is compared as a signed short, so unchecked is needed to turn 0xAAAA into
            // a negative short. An empty buffer fails before this check, inside the List indexer,
            // with ArgumentOutOfRangeException rather than this message; a buffer shorter than
            // twelve words fails the same way further down.
            if (buffer[0] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // A fresh list, so a second call does not append to channels left from an earlier
            // call.
            LogFile.Channels = new List<DataloggerChannel>();

            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[1];
            LogFile.AdjustID = buffer[2];
            // The count includes the four fixed channels built below (three digital, one cut),
            // which is why the table loop starts at 4; a count of 6 means two table entries.
            LogFile.ChannelsCount = buffer[3];

            // Words 4 to 9 form three pairs handed whole to the digital helpers; each raw channel
            // built below takes only its SampleRate from them. Word 10 is not read anywhere in
            // this method.
            DataloggerDigitalChannel digitalChannelBuffer = new DataloggerDigitalChannel(buffer[4], buffer[5]);
            DataloggerDigitalChannel2 digital2ChannelBuffer = new DataloggerDigitalChannel2(buffer[6], buffer[7]);
            DataloggerDigitalChannel3 digital3ChannelBuffer = new DataloggerDigitalChannel3(buffer[8], buffer[9]);

            DataloggerChannel digital = new DataloggerChannel();
            digital.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digital.SampleRate = digitalChannelBuffer.SampleRate;
            LogFile.Channels.Add(digital);

            DataloggerChannel digital2 = new DataloggerChannel();
            digital2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digital2.SampleRate = digital2ChannelBuffer.SampleRate;
            LogFile.Channels.Add(digital2);

            DataloggerChannel digital3 = new DataloggerChannel();
            digital3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digital3.SampleRate = digital3ChannelBuffer.SampleRate;
            LogFile.Channels.Add(digital3);

            // The cut channel's rate comes from word 11; its samples arrive packed and are split
            // later by InsertCutChannel.
            DataloggerChannel cut = new DataloggerChannel();
            cut.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            cut.SampleRate = buffer[11];
            LogFile.Channels.Add(cut);

            int index = 12;

            // Each table entry is two words, type then sample rate. With ChannelsCount 6 this
            // reads words 12 to 15 and leaves index at 16, where the sample stream begins.
            for (int x = 4; x < LogFile.ChannelsCount; x++)
            {
                DataloggerChannel c = new DataloggerChannel();
                // The word is widened to int and passed to TryParseEnum together with the
                // channel's current type.
                c.ChannelType = ((int)buffer[index++]).TryParseEnum(c.ChannelType);
                c.SampleRate = buffer[index++];
                c.Enable = DataloggerUtils.GetEnabledChannels(c.ChannelType);
                c.Visible = DataloggerUtils.GetVisibleChannels(c.ChannelType);
                c.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, c.ChannelType);
                c.MinValue = MeasureValueUtils.GetMeasureMinValue(c.ChannelType, LogFile.Adjust);
                c.MaxValue = MeasureValueUtils.GetMeasureMaxValue(c.ChannelType, LogFile.Adjust);
                c.FixScale = DataloggerUtils.GetFixedScaleConfig(c.ChannelType);
                c.MinValue = 0;
                c.MaxValue = 1;
                c.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                LogFile.Channels.Add(c);

                // The check runs after the channel is added, and the exception leaves LogFile half
                // built. A zero rate would make x % 0 NaN in the loop below, so the channel would
                // never take a sample.
                if (c.SampleRate == 0)
                    throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            // The stream interleaves samples in this order, so the sort must come before decoding.
            // OrderBy is stable: channels with equal rates keep their earlier order, with the four
            // fixed channels ahead of table entries.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            while (index < buffer.Count)
            {
                int passStartIndex = index;

                // Within a 1000-tick pass, a channel takes the next word on every tick its
                // SampleRate divides. With rates 1 and 10, tick 10 gives one word to the rate-1
                // channel and then one to the rate-10 channel, and a full pass uses 1000 + 100 =
                // 1100 words. The last pass may stop part way, so channels can end with different
                // value counts.
                for (int x = 1; x <= 1000; x++)
                {
                    foreach (DataloggerChannel c in LogFile.Channels)
                    {
                        double flag = Convert.ToDouble(x) % Convert.ToDouble(c.SampleRate);

                        if (flag == 0)
                        {
                            // Stops reading at the end of the buffer but lets the tick loops
                            // finish; the outer while then ends because index has reached Count.
                            if (index < buffer.Count)
                                c.Values.Add(MeasureValueUtils.GetMeasureValue(c.ChannelType, buffer[index++], LogFile.Adjust, VERSION));
                        }
                    }
                }

                // A pass that takes no word, as when every rate exceeds 1000 or is zero, would
                // repeat forever; this throws instead.
                if (index == passStartIndex)
                    throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            // Trims EndTime with the OffSetTime in force now; LocateStartTime may trim it again
            // after changing the offset.
            LocateEndTime();
            // Cut and digital expansions are appended after the rate sort, so their place in the
            // list is set only by the final Group/Order sort.
            InsertCutChannel(cut);

            // Each helper receives its raw channel after the sample loop, so that channel's Values
            // list is already filled.
            digitalChannelBuffer.UpdateValues(digital);
            digital2ChannelBuffer.UpdateValues(digital2);
            digital3ChannelBuffer.UpdateValues(digital3);

            InsertDigitalChannels(digitalChannelBuffer.Channels);
            InsertDigitalChannels(digital2ChannelBuffer.Channels);
            InsertDigitalChannels(digital3ChannelBuffer.Channels);

            // The raw containers go only after their contents have been expanded into separate
            // channels, so they never reach the final list.
            LogFile.Channels.Remove(digital);
            LogFile.Channels.Remove(digital2);
            LogFile.Channels.Remove(digital3);
            LogFile.Channels.Remove(cut);

            // Colour, group and order are set for every channel present now, including the
            // expanded cut and digital ones; math channels are added afterwards, so this loop does
            // not set them.
            for (int x = 0; x < LogFile.Channels.Count; x++)
            {
                LogFile.Channels[x].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[x].ChannelType).R;
                LogFile.Channels[x].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[x].ChannelType).G;
                LogFile.Channels[x].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[x].ChannelType).B;
                LogFile.Channels[x].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[x].ChannelType);
                LogFile.Channels[x].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[x].ChannelType);
            }

            InsertMathChannels();
            // Group then Order gives the final sequence; the rate order is no longer needed once
            // decoding is done.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();
            // Runs last and searches the finished list, so any channel added above, digital
            // sub-channels included, can be found.
            LocateStartTime();
        }

        #endregion IConverter Members

        #region Methods

        /// <summary>
        /// Takes the time of the last sample of the channel whose type is LogFile.TopChannel,
        /// computed with the current OffSetTime, and only ever lowers EndTime. If no such channel
        /// exists, value stays EndTime and nothing changes.
        /// </summary>
        private void LocateEndTime()
        {
            double value = LogFile.EndTime;

            DataloggerChannel topChannel = LogFile.GetChannelByType(LogFile.TopChannel);
            if (topChannel != null)
                value = topChannel.GetTime(topChannel.Values.Count-1, LogFile.OffSetTime);

            if (value < LogFile.EndTime)
                LogFile.EndTime = value;
        }

        /// <summary>
        /// Moves the time origin to the last rising edge of the validated two-step channel. With
        /// values 0,1,1,0,1 the flag is set at index 1, cleared at index 3 and set again at index
        /// 4, so offSet is the time of sample 4. Values other than 0 and 1 neither set nor clear
        /// the flag. If the channel is absent nothing changes; if it is present without a rising
        /// edge, OffSetTime becomes 0.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            DataloggerChannel channel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();
            if (channel != null)
            {
                bool isActived = false;
                double offSet = 0;

                for (int x = 0; x < channel.Values.Count; x++)
                {
                    if (channel.Values[x] == 1 && !isActived)
                    {
                        // GetTime is given the offset in force before this method assigns the new
                        // one.
                        offSet = channel.GetTime(x, LogFile.OffSetTime);
                        isActived = true;
                    }
                    else if (channel.Values[x] == 0)
                        isActived = false;
                }
                LogFile.OffSetTime = offSet;
                // StartTime is set to -1 only for a positive offset; a zero offset leaves it as it
                // was.
                if (offSet > 0)
                    LogFile.StartTime = -1;
                // EndTime is recomputed with the new offset; since LocateEndTime only lowers it,
                // this can never extend the end time.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Each math channel is attempted on its own; an exception from one creator is swallowed
        /// and skips only that channel. Nothing is added when LogFile.Adjust is null.
        /// </summary>
        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null)
                return;

            List<DataloggerChannel> mathChannels = new List<DataloggerChannel>();

            try { LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel()); }
            catch { }
            try { LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel()); }
            catch { }
            // The driveshaft-derived input shaft channel is tried only when no measured input
            // shaft channel is in the list.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
                try { LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel()); }
                catch { }

            // The speed-derived version is tried only if neither the measured channel nor the
            // driveshaft-derived one is now present, so at most one of the two derived input shaft
            // channels is added.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
                LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
                try { LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel()); }
                catch { }

            try { LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel()); }
            catch { }
            try { LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel()); }
            catch { }

            LogFile.Channels.AddRange(mathChannels);
        }

        /// <summary>
        /// Splits the packed cut channel into fourteen channels, one per cut type, each with the
        /// raw channel's sample rate, a 0 to 100 range and no smoothing.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            DataloggerChannel cutLimitRPM = new DataloggerChannel();
            cutLimitRPM.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutLimitRPM.SampleRate = cutChannelBuffer.SampleRate;
            cutLimitRPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutLimitRPM.Smooth = 0;
            cutLimitRPM.Visible = DataloggerUtils.GetVisibleChannels(cutLimitRPM.ChannelType);
            cutLimitRPM.Enable = DataloggerUtils.GetEnabledChannels(cutLimitRPM.ChannelType);
            cutLimitRPM.MinValue = 0;
            cutLimitRPM.MaxValue = 100;

            DataloggerChannel cutHardRPM = new DataloggerChannel();
            cutHardRPM.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutHardRPM.SampleRate = cutChannelBuffer.SampleRate;
            cutHardRPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutHardRPM.Smooth = 0;
            cutHardRPM.Visible = DataloggerUtils.GetVisibleChannels(cutHardRPM.ChannelType);
            cutHardRPM.Enable = DataloggerUtils.GetEnabledChannels(cutHardRPM.ChannelType);
            cutHardRPM.MinValue = 0;
            cutHardRPM.MaxValue = 100;

            DataloggerChannel cutBurnoutCutRPM = new DataloggerChannel();
            cutBurnoutCutRPM.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutBurnoutCutRPM.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnoutCutRPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutBurnoutCutRPM.Smooth = 0;
            cutBurnoutCutRPM.Visible = DataloggerUtils.GetVisibleChannels(cutBurnoutCutRPM.ChannelType);
            cutBurnoutCutRPM.Enable = DataloggerUtils.GetEnabledChannels(cutBurnoutCutRPM.ChannelType);
            cutBurnoutCutRPM.MinValue = 0;
            cutBurnoutCutRPM.MaxValue = 100;

            DataloggerChannel cutBurnoutLimitRPM = new DataloggerChannel();
            cutBurnoutLimitRPM.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutBurnoutLimitRPM.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnoutLimitRPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutBurnoutLimitRPM.Smooth = 0;
            cutBurnoutLimitRPM.Visible = DataloggerUtils.GetVisibleChannels(cutBurnoutLimitRPM.ChannelType);
            cutBurnoutLimitRPM.Enable = DataloggerUtils.GetEnabledChannels(cutBurnoutLimitRPM.ChannelType);
            cutBurnoutLimitRPM.MinValue = 0;
            cutBurnoutLimitRPM.MaxValue = 100;

            DataloggerChannel twostepCutRPM = new DataloggerChannel();
            twostepCutRPM.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            twostepCutRPM.SampleRate = cutChannelBuffer.SampleRate;
            twostepCutRPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            twostepCutRPM.Smooth = 0;
            twostepCutRPM.Visible = DataloggerUtils.GetVisibleChannels(twostepCutRPM.ChannelType);
            twostepCutRPM.Enable = DataloggerUtils.GetEnabledChannels(twostepCutRPM.ChannelType);
            twostepCutRPM.MinValue = 0;
            twostepCutRPM.MaxValue = 100;

            DataloggerChannel cutRevLimiterCtrl = new DataloggerChannel();
            cutRevLimiterCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutRevLimiterCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutRevLimiterCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRevLimiterCtrl.Smooth = 0;
            cutRevLimiterCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutRevLimiterCtrl.ChannelType);
            cutRevLimiterCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutRevLimiterCtrl.ChannelType);
            cutRevLimiterCtrl.MinValue = 0;
            cutRevLimiterCtrl.MaxValue = 100;

            DataloggerChannel cutExternLimitBuffer = new DataloggerChannel();
            cutExternLimitBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutExternLimitBuffer.SampleRate = cutChannelBuffer.SampleRate;
            cutExternLimitBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutExternLimitBuffer.Smooth = 0;
            cutExternLimitBuffer.Visible = DataloggerUtils.GetVisibleChannels(cutExternLimitBuffer.ChannelType);
            cutExternLimitBuffer.Enable = DataloggerUtils.GetEnabledChannels(cutExternLimitBuffer.ChannelType);
            cutExternLimitBuffer.MinValue = 0;
            cutExternLimitBuffer.MaxValue = 100;

            DataloggerChannel cutShaftLimitBuffer = new DataloggerChannel();
            cutShaftLimitBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutShaftLimitBuffer.SampleRate = cutChannelBuffer.SampleRate;
            cutShaftLimitBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutShaftLimitBuffer.Smooth = 0;
            cutShaftLimitBuffer.Visible = DataloggerUtils.GetVisibleChannels(cutShaftLimitBuffer.ChannelType);
            cutShaftLimitBuffer.Enable = DataloggerUtils.GetEnabledChannels(cutShaftLimitBuffer.ChannelType);
            cutShaftLimitBuffer.MinValue = 0;
            cutShaftLimitBuffer.MaxValue = 100;

            DataloggerChannel cutShiftCut = new DataloggerChannel();
            cutShiftCut.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutShiftCut.SampleRate = cutChannelBuffer.SampleRate;
            cutShiftCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutShiftCut.Smooth = 0;
            cutShiftCut.Visible = DataloggerUtils.GetVisibleChannels(cutShiftCut.ChannelType);
            cutShiftCut.Enable = DataloggerUtils.GetEnabledChannels(cutShiftCut.ChannelType);
            cutShiftCut.MinValue = 0;
            cutShiftCut.MaxValue = 100;

            DataloggerChannel cutMsdCut = new DataloggerChannel();
            cutMsdCut.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutMsdCut.SampleRate = cutChannelBuffer.SampleRate;
            cutMsdCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutMsdCut.Smooth = 0;
            cutMsdCut.Visible = DataloggerUtils.GetVisibleChannels(cutMsdCut.ChannelType);
            cutMsdCut.Enable = DataloggerUtils.GetEnabledChannels(cutMsdCut.ChannelType);
            cutMsdCut.MinValue = 0;
            cutMsdCut.MaxValue = 100;

            DataloggerChannel cutWheelieCtrl = new DataloggerChannel();
            cutWheelieCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutWheelieCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutWheelieCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutWheelieCtrl.Smooth = 0;
            cutWheelieCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutWheelieCtrl.ChannelType);
            cutWheelieCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutWheelieCtrl.ChannelType);
            cutWheelieCtrl.MinValue = 0;
            cutWheelieCtrl.MaxValue = 100;

            DataloggerChannel cutDavisCtrl = new DataloggerChannel();
            cutDavisCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutDavisCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutDavisCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutDavisCtrl.Smooth = 0;
            cutDavisCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutDavisCtrl.ChannelType);
            cutDavisCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutDavisCtrl.ChannelType);
            cutDavisCtrl.MinValue = 0;
            cutDavisCtrl.MaxValue = 100;

            DataloggerChannel cutGearChangeOutCtrl = new DataloggerChannel();
            cutGearChangeOutCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutGearChangeOutCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutGearChangeOutCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutGearChangeOutCtrl.Smooth = 0;
            cutGearChangeOutCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutGearChangeOutCtrl.ChannelType);
            cutGearChangeOutCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutGearChangeOutCtrl.ChannelType);
            cutGearChangeOutCtrl.MinValue = 0;
            cutGearChangeOutCtrl.MaxValue = 100;

            DataloggerChannel cutGearChangeCtrl = new DataloggerChannel();
            cutGearChangeCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutGearChangeCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutGearChangeCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutGearChangeCtrl.Smooth = 0;
            cutGearChangeCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutGearChangeCtrl.ChannelType);
            cutGearChangeCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutGearChangeCtrl.ChannelType);
            cutGearChangeCtrl.MinValue = 0;
            cutGearChangeCtrl.MaxValue = 100;

            // Every output channel receives one value per raw sample, the low byte or 0, so all
            // fourteen stay aligned index for index with the raw channel.
            for (int x = 0; x < cutChannelBuffer.Values.Count; x++)
            {
                double value = cutChannelBuffer.Values[x];
                // Values above the 16-bit unsigned range or below zero are treated as 0 (high byte
                // 0, low byte 0); without this Convert.ToUInt16 would throw OverflowException.
                if (value > UInt16.MaxValue || value < 0)
                    value = 0;

                // Convert.ToUInt16 first rounds a fractional value to the nearest integer, ties to
                // even. The high byte is cast to CutTypeEnum and the low byte is the cut value: a
                // stored 0x0532 gives the enum member with value 5 and a cut value of 0x32, that
                // is 50.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(value));
                double cutValue = BitMisc.GetLowByte(Convert.ToUInt16(value));

                // A type that none of these fourteen tests covers leaves every output channel at 0
                // for that sample.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutLimitRPM.Values.Add(cutValue);
                else
                    cutLimitRPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutHardRPM.Values.Add(cutValue);
                else
                    cutHardRPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutBurnoutCutRPM.Values.Add(cutValue);
                else
                    cutBurnoutCutRPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutBurnoutLimitRPM.Values.Add(cutValue);
                else
                    cutBurnoutLimitRPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    twostepCutRPM.Values.Add(cutValue);
                else
                    twostepCutRPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutRevLimiterCtrl.Values.Add(cutValue);
                else
                    cutRevLimiterCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutExternLimitBuffer.Values.Add(cutValue);
                else
                    cutExternLimitBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutShaftLimitBuffer.Values.Add(cutValue);
                else
                    cutShaftLimitBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutShiftCut.Values.Add(cutValue);
                else
                    cutShiftCut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutMsdCut.Values.Add(cutValue);
                else
                    cutMsdCut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutWheelieCtrl.Values.Add(cutValue);
                else
                    cutWheelieCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cutDavisCtrl.Values.Add(cutValue);
                else
                    cutDavisCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutGearChangeOutCtrl.Values.Add(cutValue);
                else
                    cutGearChangeOutCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cutGearChangeCtrl.Values.Add(cutValue);
                else
                    cutGearChangeCtrl.Values.Add(0);
            }

            // For each of the fourteen channels, one whose values never rise above zero is
            // disabled but still added, so it stays in the file with Enable false.
            if (cutLimitRPM.Values.Where(x => x > 0).Count() == 0)
                cutLimitRPM.Enable = false;
            LogFile.Channels.Add(cutLimitRPM);

            if (cutHardRPM.Values.Where(x => x > 0).Count() == 0)
                cutHardRPM.Enable = false;
            LogFile.Channels.Add(cutHardRPM);

            if (cutBurnoutCutRPM.Values.Where(x => x > 0).Count() == 0)
                cutBurnoutCutRPM.Enable = false;
            LogFile.Channels.Add(cutBurnoutCutRPM);

            if (cutBurnoutLimitRPM.Values.Where(x => x > 0).Count() == 0)
                cutBurnoutLimitRPM.Enable = false;
            LogFile.Channels.Add(cutBurnoutLimitRPM);

            if (twostepCutRPM.Values.Where(x => x > 0).Count() == 0)
                twostepCutRPM.Enable = false;
            LogFile.Channels.Add(twostepCutRPM);

            if (cutRevLimiterCtrl.Values.Where(x => x > 0).Count() == 0)
                cutRevLimiterCtrl.Enable = false;
            LogFile.Channels.Add(cutRevLimiterCtrl);

            if (cutExternLimitBuffer.Values.Where(x => x > 0).Count() == 0)
                cutExternLimitBuffer.Enable = false;
            LogFile.Channels.Add(cutExternLimitBuffer);

            if (cutShaftLimitBuffer.Values.Where(x => x > 0).Count() == 0)
                cutShaftLimitBuffer.Enable = false;
            LogFile.Channels.Add(cutShaftLimitBuffer);

            if (cutShiftCut.Values.Where(x => x > 0).Count() == 0)
                cutShiftCut.Enable = false;
            LogFile.Channels.Add(cutShiftCut);

            if (cutMsdCut.Values.Where(x => x > 0).Count() == 0)
                cutMsdCut.Enable = false;
            LogFile.Channels.Add(cutMsdCut);

            if (cutWheelieCtrl.Values.Where(x => x > 0).Count() == 0)
                cutWheelieCtrl.Enable = false;
            LogFile.Channels.Add(cutWheelieCtrl);

            if (cutDavisCtrl.Values.Where(x => x > 0).Count() == 0)
                cutDavisCtrl.Enable = false;
            LogFile.Channels.Add(cutDavisCtrl);

            if (cutGearChangeOutCtrl.Values.Where(x => x > 0).Count() == 0)
                cutGearChangeOutCtrl.Enable = false;
            LogFile.Channels.Add(cutGearChangeOutCtrl);

            if (cutGearChangeCtrl.Values.Where(x => x > 0).Count() == 0)
                cutGearChangeCtrl.Enable = false;
            LogFile.Channels.Add(cutGearChangeCtrl);
        }

        /// <summary>
        /// Appends only the sub-channels with Enable set, in list order; disabled ones are dropped
        /// rather than kept hidden.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> digitalChannels = list.Where(x => x.Enable).ToList();
            foreach (DataloggerChannel c in digitalChannels)
                LogFile.Channels.Add(c);
        }

        #endregion Methods
    }
}
