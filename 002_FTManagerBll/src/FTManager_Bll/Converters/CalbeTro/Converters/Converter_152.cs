/*
 * Decodes a datalogger buffer of 16-bit words into the channels of the DataloggerFile held in
 * LogFile. UpdateData reads a fixed header, then descriptors for five digital groups, a cut
 * channel and the analog channels, and hands out the sample words among all of them according to
 * their sample rates. It then splits the cut words into per-type channels, expands the digital and
 * flags words through their descriptor objects, and drops the raw carrier channels. Finally it
 * styles the channels, adds math channels, sorts them, and works out the start offset and end
 * time. Every step changes LogFile in place, so the constructor must bind it before UpdateData
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Implements IConverter. GetAdjustID only peeks at the header, while UpdateData does the whole
    /// decode into LogFile.
    /// </summary>
    public class Converter_152 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue for every sample, whatever version word the
        /// buffer carries into LogFile.Version.
        /// </summary>
        static readonly int VERSION = 152;

        /// <summary>
        /// Target of the decode; each method here reads or rewrites its fields and its Channels
        /// list.
        /// </summary>
        public DataloggerFile LogFile { get; set; }
        /// <summary>
        /// Binds the converter to one DataloggerFile; UpdateData fills that object instead of
        /// returning a new one.
        /// </summary>
        public Converter_152(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Returns the third word, which is the adjust ID in the header layout UpdateData reads
        /// (marker, version, adjust ID). Buffers of two words or fewer give -1, and the start
        /// marker is not checked here.
        /// </summary>
        public int GetAdjustID(List<Int16> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;
        }

        /// <summary>
        /// Words are consumed strictly in order through index. The header takes 12 words, the five
        /// digital descriptors take words 12 to 21 and the cut descriptor takes 22 and 23. The
        /// analog descriptors therefore start at word 24, and the sample words follow them.
        /// </summary>
        public void UpdateData(List<Int16> buffer, List<FTManagerChannelConfig> settings)
        {
            int index = 0;

            // 0xAAAA does not fit in Int16, so unchecked reinterprets the bit pattern. A first
            // word that does not match stops the decode before LogFile is touched.
            if (buffer[index++] != unchecked((Int16)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Replaces any earlier channel list, so a second call on the same file starts from
            // empty channels.
            LogFile.Channels = new List<DataloggerChannel>();

            // FileVersion is the format constant of DataloggerFile, not a value from the buffer.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[index++];
            LogFile.AdjustID = buffer[index++];
            LogFile.ChannelsCount = buffer[index++];
            // Each 32-bit counter spans two consecutive words. Casting to UInt16 first keeps the
            // raw bit pattern of words that read as negative Int16.
            LogFile.OdometerTotal = BitMisc.MakeUInt((UInt16)buffer[index++], (UInt16)buffer[index++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((UInt16)buffer[index++], (UInt16)buffer[index++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((UInt16)buffer[index++], (UInt16)buffer[index++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((UInt16)buffer[index++], (UInt16)buffer[index++]);

            // Each digital descriptor is built from two header words. Its SampleRate is copied
            // onto a placeholder channel below, so the raw digital words are sampled like any
            // other channel.
            var digitalChannel = new DataloggerDigitalChannel(buffer[index++], buffer[index++]);
            var digitalChannel2 = new DataloggerDigitalChannel2(buffer[index++], buffer[index++]);
            var digitalChannel3 = new DataloggerDigitalChannel3(buffer[index++], buffer[index++]);
            var digitalChannel4 = new DataloggerDigitalChannel4(buffer[index++], buffer[index++]);
            var digitalChannel5 = new DataloggerDigitalChannel5(buffer[index++], buffer[index++]);

            // Placeholders carry only a type and a rate; they collect raw words and are removed
            // once those words are decoded.
            var digitalChannelId = new DataloggerChannel() { ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex };
            digitalChannelId.SampleRate = digitalChannel.SampleRate;
            LogFile.Channels.Add(digitalChannelId);

            var digitalChannel2Id = new DataloggerChannel() { ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index };
            digitalChannel2Id.SampleRate = digitalChannel2.SampleRate;
            LogFile.Channels.Add(digitalChannel2Id);

            var digitalChannel3Id = new DataloggerChannel() { ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index };
            digitalChannel3Id.SampleRate = digitalChannel3.SampleRate;
            LogFile.Channels.Add(digitalChannel3Id);

            var digitalChannel4Id = new DataloggerChannel() { ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index };
            digitalChannel4Id.SampleRate = digitalChannel4.SampleRate;
            LogFile.Channels.Add(digitalChannel4Id);

            var digitalChannel5Id = new DataloggerChannel() { ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index };
            digitalChannel5Id.SampleRate = digitalChannel5.SampleRate;
            LogFile.Channels.Add(digitalChannel5Id);

            // The cut descriptor is the sixth channel, read as a type word and a rate word. It
            // only carries raw words until InsertCutChannel splits them.
            var cutChannel = new DataloggerChannel();
            cutChannel.ChannelType = ((int)buffer[index++]).TryParseEnum(cutChannel.ChannelType);
            cutChannel.SampleRate = buffer[index++];
            LogFile.Channels.Add(cutChannel);

            // ChannelsCount includes the five placeholders and the cut channel already in the
            // list. A count of 6 or less reads no further descriptors, while a count of 10 reads
            // four analog descriptors (8 words). A buffer that ends early makes the List indexer
            // throw.
            while (LogFile.Channels.Count < LogFile.ChannelsCount)
            {
                try
                {
                    var channel = new DataloggerChannel();
                    channel.ChannelType = ((int)buffer[index++]).TryParseEnum(channel.ChannelType);
                    channel.SampleRate = buffer[index++];

                    // Display settings are looked up by channel type, and every channel read in
                    // this loop is treated as analog.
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

                    // Checked after the Add, so a failing channel is already in the list when the
                    // exception leaves UpdateData. A zero rate is refused because such a channel
                    // could never match the tick test in the sampling loop.
                    if (channel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // The error is written to the console and raised again, so the caller still
                    // sees the decode fail.
                    Console.WriteLine(ex);
                    throw ex;
                }
            }

            // Within each tick, sample words go to channels in list order, so this sort decides
            // which channel gets which word. OrderBy is stable, so channels with equal rates keep
            // their descriptor order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Each pass is a frame of 1000 ticks, and a channel gets a word on every tick that is
            // a multiple of its SampleRate. With rates 1, 2 and 5, tick 10 reads three words, one
            // per channel in that order. A full frame then uses 1000 + 500 + 200 = 1700 words, and
            // frames repeat until the buffer is used up.
            while (index < buffer.Count)
            {
                for (int i = 1; i <= 1000; i++)
                {
                    foreach (var channel in LogFile.Channels)
                    {
                        // The modulo is done in double, so a zero rate gives NaN rather than a
                        // DivideByZeroException, and that channel simply gets no values. Rates
                        // above 1000 never match within a frame.
                        var buff = Convert.ToDouble(i) % Convert.ToDouble(channel.SampleRate);
                        if (buff == 0)
                        {
                            // The buffer may end mid-frame; the remaining ticks then read nothing,
                            // and the outer loop ends after that frame.
                            if(index < buffer.Count)
                            channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[index++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            // End time is worked out before the cut and digital channels are added.
            LocateEndTime();
            // Turns the raw cut words into sixteen per-type cut channels in LogFile.Channels. The
            // raw cutChannel stays in the list until it is removed below.
            InsertCutChannel(cutChannel);

            // Each descriptor object receives the placeholder that collected its raw words. The
            // Channels list it produces is then inserted, enabled channels only.
            digitalChannel.UpdateValues(digitalChannelId);
            digitalChannel2.UpdateValues(digitalChannel2Id);
            digitalChannel3.UpdateValues(digitalChannel3Id);
            digitalChannel4.UpdateValues(digitalChannel4Id);
            digitalChannel5.UpdateValues(digitalChannel5Id);

            InsertDigitalChannels(digitalChannel.Channels);
            InsertDigitalChannels(digitalChannel2.Channels);
            InsertDigitalChannels(digitalChannel3.Channels);
            InsertDigitalChannels(digitalChannel4.Channels);
            InsertDigitalChannels(digitalChannel5.Channels);

            // Removal is by reference; afterwards only the decoded channels are left of the
            // digital and cut data.
            LogFile.Channels.Remove(digitalChannelId);
            LogFile.Channels.Remove(digitalChannel2Id);
            LogFile.Channels.Remove(digitalChannel3Id);
            LogFile.Channels.Remove(digitalChannel4Id);
            LogFile.Channels.Remove(digitalChannel5Id);
            LogFile.Channels.Remove(cutChannel);

            // Only the first channel of this type is expanded. Like the digital groups above, it
            // is decoded with its own sample rate and then dropped.
            var flagsChannel = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            if(flagsChannel != null)
            {
                var DigitalVeldeNixFlags = new DataloggerDigitalVeldeNixFlags(flagsChannel.SampleRate);
                DigitalVeldeNixFlags.UpdateValues(flagsChannel);
                InsertDigitalChannels(DigitalVeldeNixFlags.Channels);

                LogFile.Channels.Remove(flagsChannel);
            }

            // Colour, group and order come from DataloggerUtils by channel type. Math channels are
            // added after this loop, so they are not styled here.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            // Placed after decoding so that the presence checks inside InsertMathChannels see the
            // final measured channels.
            InsertMathChannels();

            // Final display order is by Group, then by Order; the sort is stable, so ties keep
            // insertion order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last because it changes OffSetTime and then runs LocateEndTime again against
            // the finished channel list.
            LocateStartTime();
        }

        /// <summary>
        /// The end time can only shrink here. It is capped at the time of the last sample of
        /// the top channel, as measured on its own timebase. If there is no top channel, the
        /// end time stays as it was.
        /// </summary>
        private void LocateEndTime()
        {
            // Starting from the current end time makes the comparison below do nothing when there
            // is no top channel.
            var channelEndTime = LogFile.EndTime;
            var topChannel = LogFile.GetChannelByType(LogFile.TopChannel);
            if (topChannel != null)
                channelEndTime = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);

            if (channelEndTime < LogFile.EndTime)
                LogFile.EndTime = channelEndTime;
        }

        /// <summary>
        /// Sets OffSetTime to the time where the last run of 1s begins in the two-step validated
        /// channel. For values 0,1,1,0,1,1 the flag is set at index 1, cleared at index 3 and set
        /// again at index 4, so the offset is the time of index 4. Values other than 0 and 1 change
        /// nothing, and without that channel this method changes nothing.
        /// </summary>
        private void LocateStartTime()
        {
            var twoStep = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;

            var channel = LogFile.Channels.Where(x => x.ChannelType == twoStep).FirstOrDefault();
            if (channel != null)
            {
                var find = false;
                double offset = 0;

                for (int i = 0; i < channel.Values.Count; i++)
                {
                    if (channel.Values[i] == 1 && !find)
                    {
                        // Times are taken with the old offset still in effect, before it is
                        // replaced below.
                        offset = channel.GetTime(i, LogFile.OffSetTime);
                        find = true;
                    }
                    else if (channel.Values[i] == 0)
                    {
                        find = false;
                    }
                }

                // Written even when no 1 was found, which sets the offset to 0.
                LogFile.OffSetTime = offset;

                // A positive offset marks StartTime as -1.
                if (offset > 0)
                    LogFile.StartTime = -1;

                // Caps the end time again under the new offset.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Each math channel creator is tried on its own, and any exception it throws is swallowed.
        /// A channel whose creator fails is left out while the rest are still added. Without an
        /// Adjust no math channel is added.
        /// </summary>
        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null)
                return;

            var newChannels = new List<DataloggerChannel>();

            try { LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel()); } catch { }

            try { LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel()); } catch { }

            // The driveshaft-based input shaft channel is only a substitute for a measured one.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                try { LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel()); } catch { }
            }

            // The speed-based channel is the last fallback, tried only when neither the measured
            // nor the driveshaft-based channel exists. It must stay after the driveshaft attempt
            // for this check to see that channel.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
                LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                try { LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel()); } catch { }
            }

            try { LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel()); } catch { }

            try { LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel()); } catch { }

            try { LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel()); } catch { }

            try { LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel()); } catch { }


            LogFile.Channels.AddRange(newChannels);
        }

        /// <summary>
        /// Each raw cut word holds a cut type in its high byte and a value in its low byte. Sixteen
        /// channels, one per type, share the raw channel's sample rate with MinValue 0 and MaxValue
        /// 100. For each raw sample, every channel gets the low byte when its type matches and 0
        /// otherwise. With high byte CUT_HARD_CUT_RPM and low byte 40, cutHardCutRpm gets 40 at
        /// that index and the other fifteen get 0, so all sixteen stay aligned with the raw
        /// channel.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            var cutSecureModeRpm = new DataloggerChannel();
            cutSecureModeRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutSecureModeRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutSecureModeRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutSecureModeRpm.Smooth = 0;
            cutSecureModeRpm.Visible = DataloggerUtils.GetVisibleChannels(cutSecureModeRpm.ChannelType);
            cutSecureModeRpm.Enable = DataloggerUtils.GetEnabledChannels(cutSecureModeRpm.ChannelType);
            cutSecureModeRpm.MinValue = 0;
            cutSecureModeRpm.MaxValue = 100;

            var cutHardCutRpm = new DataloggerChannel();
            cutHardCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutHardCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutHardCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutHardCutRpm.Smooth = 0;
            cutHardCutRpm.Visible = DataloggerUtils.GetVisibleChannels(cutHardCutRpm.ChannelType);
            cutHardCutRpm.Enable = DataloggerUtils.GetEnabledChannels(cutHardCutRpm.ChannelType);
            cutHardCutRpm.MinValue = 0;
            cutHardCutRpm.MaxValue = 100;

            var cutBurnoutCutRpm = new DataloggerChannel();
            cutBurnoutCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutBurnoutCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnoutCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutBurnoutCutRpm.Smooth = 0;
            cutBurnoutCutRpm.Visible = DataloggerUtils.GetVisibleChannels(cutBurnoutCutRpm.ChannelType);
            cutBurnoutCutRpm.Enable = DataloggerUtils.GetEnabledChannels(cutBurnoutCutRpm.ChannelType);
            cutBurnoutCutRpm.MinValue = 0;
            cutBurnoutCutRpm.MaxValue = 100;

            var CUT_BURNOUT_LIMIT_RPM = new DataloggerChannel();
            CUT_BURNOUT_LIMIT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            CUT_BURNOUT_LIMIT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            CUT_BURNOUT_LIMIT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_BURNOUT_LIMIT_RPM.Smooth = 0;
            CUT_BURNOUT_LIMIT_RPM.Visible = DataloggerUtils.GetVisibleChannels(CUT_BURNOUT_LIMIT_RPM.ChannelType);
            CUT_BURNOUT_LIMIT_RPM.Enable = DataloggerUtils.GetEnabledChannels(CUT_BURNOUT_LIMIT_RPM.ChannelType);
            CUT_BURNOUT_LIMIT_RPM.MinValue = 0;
            CUT_BURNOUT_LIMIT_RPM.MaxValue = 100;

            var cutTwostepCutRpm = new DataloggerChannel();
            cutTwostepCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutTwostepCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutTwostepCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutTwostepCutRpm.Smooth = 0;
            cutTwostepCutRpm.Visible = DataloggerUtils.GetVisibleChannels(cutTwostepCutRpm.ChannelType);
            cutTwostepCutRpm.Enable = DataloggerUtils.GetEnabledChannels(cutTwostepCutRpm.ChannelType);
            cutTwostepCutRpm.MinValue = 0;
            cutTwostepCutRpm.MaxValue = 100;

            var cutRevlimiterCtrl = new DataloggerChannel();
            cutRevlimiterCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutRevlimiterCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutRevlimiterCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRevlimiterCtrl.Smooth = 0;
            cutRevlimiterCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutRevlimiterCtrl.ChannelType);
            cutRevlimiterCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutRevlimiterCtrl.ChannelType);
            cutRevlimiterCtrl.MinValue = 0;
            cutRevlimiterCtrl.MaxValue = 100;

            var cutExternLimit = new DataloggerChannel();
            cutExternLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutExternLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutExternLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutExternLimit.Smooth = 0;
            cutExternLimit.Visible = DataloggerUtils.GetVisibleChannels(cutExternLimit.ChannelType);
            cutExternLimit.Enable = DataloggerUtils.GetEnabledChannels(cutExternLimit.ChannelType);
            cutExternLimit.MinValue = 0;
            cutExternLimit.MaxValue = 100;

            var cutDrvshftLimiter = new DataloggerChannel();
            cutDrvshftLimiter.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutDrvshftLimiter.SampleRate = cutChannelBuffer.SampleRate;
            cutDrvshftLimiter.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutDrvshftLimiter.Smooth = 0;
            cutDrvshftLimiter.Visible = DataloggerUtils.GetVisibleChannels(cutDrvshftLimiter.ChannelType);
            cutDrvshftLimiter.Enable = DataloggerUtils.GetEnabledChannels(cutDrvshftLimiter.ChannelType);
            cutDrvshftLimiter.MinValue = 0;
            cutDrvshftLimiter.MaxValue = 100;

            var cutThreestepCtrl = new DataloggerChannel();
            cutThreestepCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutThreestepCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutThreestepCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutThreestepCtrl.Smooth = 0;
            cutThreestepCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutThreestepCtrl.ChannelType);
            cutThreestepCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutThreestepCtrl.ChannelType);
            cutThreestepCtrl.MinValue = 0;
            cutThreestepCtrl.MaxValue = 100;

            var cutMsdCutsecureRpm = new DataloggerChannel();
            cutMsdCutsecureRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutMsdCutsecureRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutMsdCutsecureRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutMsdCutsecureRpm.Smooth = 0;
            cutMsdCutsecureRpm.Visible = DataloggerUtils.GetVisibleChannels(cutMsdCutsecureRpm.ChannelType);
            cutMsdCutsecureRpm.Enable = DataloggerUtils.GetEnabledChannels(cutMsdCutsecureRpm.ChannelType);
            cutMsdCutsecureRpm.MinValue = 0;
            cutMsdCutsecureRpm.MaxValue = 100;

            var cutWheelieCtrl = new DataloggerChannel();
            cutWheelieCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutWheelieCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutWheelieCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutWheelieCtrl.Smooth = 0;
            cutWheelieCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutWheelieCtrl.ChannelType);
            cutWheelieCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutWheelieCtrl.ChannelType);
            cutWheelieCtrl.MinValue = 0;
            cutWheelieCtrl.MaxValue = 100;

            var cutDavisCtrl = new DataloggerChannel();
            cutDavisCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutDavisCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutDavisCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutDavisCtrl.Smooth = 0;
            cutDavisCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutDavisCtrl.ChannelType);
            cutDavisCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutDavisCtrl.ChannelType);
            cutDavisCtrl.MinValue = 0;
            cutDavisCtrl.MaxValue = 100;

            var cutGearchangeoutCtrl = new DataloggerChannel();
            cutGearchangeoutCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutGearchangeoutCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutGearchangeoutCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutGearchangeoutCtrl.Smooth = 0;
            cutGearchangeoutCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutGearchangeoutCtrl.ChannelType);
            cutGearchangeoutCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutGearchangeoutCtrl.ChannelType);
            cutGearchangeoutCtrl.MinValue = 0;
            cutGearchangeoutCtrl.MaxValue = 100;

            var cutGearchangeCtrl = new DataloggerChannel();
            cutGearchangeCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutGearchangeCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutGearchangeCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutGearchangeCtrl.Smooth = 0;
            cutGearchangeCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutGearchangeCtrl.ChannelType);
            cutGearchangeCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutGearchangeCtrl.ChannelType);
            cutGearchangeCtrl.MinValue = 0;
            cutGearchangeCtrl.MaxValue = 100;

            var cutPitlimitCtrl = new DataloggerChannel();
            cutPitlimitCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            cutPitlimitCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutPitlimitCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutPitlimitCtrl.Smooth = 0;
            cutPitlimitCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutPitlimitCtrl.ChannelType);
            cutPitlimitCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutPitlimitCtrl.ChannelType);
            cutPitlimitCtrl.MinValue = 0;
            cutPitlimitCtrl.MaxValue = 100;

            var cutTractionCtrl = new DataloggerChannel();
            cutTractionCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            cutTractionCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutTractionCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutTractionCtrl.Smooth = 0;
            cutTractionCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutTractionCtrl.ChannelType);
            cutTractionCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutTractionCtrl.ChannelType);
            cutTractionCtrl.MinValue = 0;
            cutTractionCtrl.MaxValue = 100;

            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                var CUT_BUFFER = cutChannelBuffer.Values[i];
                // Out-of-range values become 0 before Convert.ToUInt16, which would otherwise
                // throw OverflowException. A 0 word has a zero low byte, so it adds only zeros.
                if (CUT_BUFFER > 65535 || CUT_BUFFER < 0)
                    CUT_BUFFER = 0;

                var HighByte = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(CUT_BUFFER));
                var LowByte = BitMisc.GetLowByte(Convert.ToUInt16(CUT_BUFFER));

                // A high byte that matches none of the listed types adds 0 to every channel at
                // that index.
                if (HighByte == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutSecureModeRpm.Values.Add(LowByte);
                else
                    cutSecureModeRpm.Values.Add(0);

                if (HighByte == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutHardCutRpm.Values.Add(LowByte);
                else
                    cutHardCutRpm.Values.Add(0);

                if (HighByte == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutBurnoutCutRpm.Values.Add(LowByte);
                else
                    cutBurnoutCutRpm.Values.Add(0);

                if (HighByte == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    CUT_BURNOUT_LIMIT_RPM.Values.Add(LowByte);
                else
                    CUT_BURNOUT_LIMIT_RPM.Values.Add(0);

                if (HighByte == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutTwostepCutRpm.Values.Add(LowByte);
                else
                    cutTwostepCutRpm.Values.Add(0);

                if (HighByte == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutRevlimiterCtrl.Values.Add(LowByte);
                else
                    cutRevlimiterCtrl.Values.Add(0);

                if (HighByte == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutExternLimit.Values.Add(LowByte);
                else
                    cutExternLimit.Values.Add(0);

                // The driveshaft channel is matched by CUT_DRIVESHAFT_LIMIT, while its channel
                // type is CUT_DRVSHFTLIMITER_Index.
                if (HighByte == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutDrvshftLimiter.Values.Add(LowByte);
                else
                    cutDrvshftLimiter.Values.Add(0);

                if (HighByte == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutThreestepCtrl.Values.Add(LowByte);
                else
                    cutThreestepCtrl.Values.Add(0);

                if (HighByte == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutMsdCutsecureRpm.Values.Add(LowByte);
                else
                    cutMsdCutsecureRpm.Values.Add(0);

                if (HighByte == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutWheelieCtrl.Values.Add(LowByte);
                else
                    cutWheelieCtrl.Values.Add(0);

                if (HighByte == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cutDavisCtrl.Values.Add(LowByte);
                else
                    cutDavisCtrl.Values.Add(0);

                if (HighByte == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutGearchangeoutCtrl.Values.Add(LowByte);
                else
                    cutGearchangeoutCtrl.Values.Add(0);

                if (HighByte == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cutGearchangeCtrl.Values.Add(LowByte);
                else
                    cutGearchangeCtrl.Values.Add(0);

                if (HighByte == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    cutPitlimitCtrl.Values.Add(LowByte);
                else
                    cutPitlimitCtrl.Values.Add(0);

                if (HighByte == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    cutTractionCtrl.Values.Add(LowByte);
                else
                    cutTractionCtrl.Values.Add(0);
            }

            // A cut channel with no value above 0 is still added, but with Enable false, unlike
            // InsertDigitalChannels, which leaves disabled channels out altogether. A matching
            // type with a low byte of 0 cannot be told apart from no cut.
            if (cutSecureModeRpm.Values.Where(x => x > 0).Count() == 0)
                cutSecureModeRpm.Enable = false;
            LogFile.Channels.Add(cutSecureModeRpm);

            if (cutHardCutRpm.Values.Where(x => x > 0).Count() == 0)
                cutHardCutRpm.Enable = false;
            LogFile.Channels.Add(cutHardCutRpm);

            if (cutBurnoutCutRpm.Values.Where(x => x > 0).Count() == 0)
                cutBurnoutCutRpm.Enable = false;
            LogFile.Channels.Add(cutBurnoutCutRpm);

            if (CUT_BURNOUT_LIMIT_RPM.Values.Where(x => x > 0).Count() == 0)
                CUT_BURNOUT_LIMIT_RPM.Enable = false;
            LogFile.Channels.Add(CUT_BURNOUT_LIMIT_RPM);

            if (cutTwostepCutRpm.Values.Where(x => x > 0).Count() == 0)
                cutTwostepCutRpm.Enable = false;
            LogFile.Channels.Add(cutTwostepCutRpm);

            if (cutRevlimiterCtrl.Values.Where(x => x > 0).Count() == 0)
                cutRevlimiterCtrl.Enable = false;
            LogFile.Channels.Add(cutRevlimiterCtrl);

            if (cutExternLimit.Values.Where(x => x > 0).Count() == 0)
                cutExternLimit.Enable = false;
            LogFile.Channels.Add(cutExternLimit);

            if (cutDrvshftLimiter.Values.Where(x => x > 0).Count() == 0)
                cutDrvshftLimiter.Enable = false;
            LogFile.Channels.Add(cutDrvshftLimiter);

            if (cutThreestepCtrl.Values.Where(x => x > 0).Count() == 0)
                cutThreestepCtrl.Enable = false;
            LogFile.Channels.Add(cutThreestepCtrl);

            if (cutMsdCutsecureRpm.Values.Where(x => x > 0).Count() == 0)
                cutMsdCutsecureRpm.Enable = false;
            LogFile.Channels.Add(cutMsdCutsecureRpm);

            if (cutWheelieCtrl.Values.Where(x => x > 0).Count() == 0)
                cutWheelieCtrl.Enable = false;
            LogFile.Channels.Add(cutWheelieCtrl);

            if (cutDavisCtrl.Values.Where(x => x > 0).Count() == 0)
                cutDavisCtrl.Enable = false;
            LogFile.Channels.Add(cutDavisCtrl);

            if (cutGearchangeoutCtrl.Values.Where(x => x > 0).Count() == 0)
                cutGearchangeoutCtrl.Enable = false;
            LogFile.Channels.Add(cutGearchangeoutCtrl);

            if (cutGearchangeCtrl.Values.Where(x => x > 0).Count() == 0)
                cutGearchangeCtrl.Enable = false;
            LogFile.Channels.Add(cutGearchangeCtrl);

            if (cutPitlimitCtrl.Values.Where(x => x > 0).Count() == 0)
                cutPitlimitCtrl.Enable = false;
            LogFile.Channels.Add(cutPitlimitCtrl);

            if (cutTractionCtrl.Values.Where(x => x > 0).Count() == 0)
                cutTractionCtrl.Enable = false;
            LogFile.Channels.Add(cutTractionCtrl);
        }

        /// <summary>
        /// Adds only the channels whose Enable is set; disabled ones never reach LogFile.Channels.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            var aux = list.Where(x => x.Enable).ToList();

            foreach (var item in aux)
            {
                LogFile.Channels.Add(item);
            }
        }
    }
}
