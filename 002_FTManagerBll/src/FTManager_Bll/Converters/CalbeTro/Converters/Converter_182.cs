/*
 * Parses one raw datalogger dump, given as a list of 16-bit words, into the channels of the
 * DataloggerFile passed to the constructor. UpdateData reads a fixed header of counters, ten
 * digital carrier descriptors and a cut-channel descriptor, then further channel descriptors, then
 * de-interleaves the sample stream by sample rate. It then expands the packed carriers into
 * individual channels: cut words go through InsertCutChannel, and bit-field carriers go through
 * the digital decoder classes and InsertDigitalChannels. The carriers are removed afterwards.
 * Colours, groups and math channels are added, the list is sorted, and the time window is set last
 * by LocateEndTime and LocateStartTime, which share EndTime and OffSetTime on the file.
 */
using FTManager_Bll.CalbeTro;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Datalogger;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{ 
    /// <summary>
    /// Decoder for one dump layout. Each instance writes into the single DataloggerFile it was
    /// built with, so two dumps need two instances or two UpdateData calls, each of which replaces
    /// the channel list.
    /// </summary>
    public class Converter_182 : IConverter
    {
        /// <summary>
        /// Passed to every GetMeasureValue call as the format number for raw-to-measure conversion;
        /// the version word read from the header at index 1 is stored on the file but not compared
        /// with this.
        /// </summary>
        private static readonly int VERSION = 182;

        /// <summary>
        /// Target of all parsing. UpdateData reads LogFile.Adjust and LogFile.TopChannel but never
        /// assigns them, so the caller must set them before parsing if conversions and end-time
        /// trimming are to use them.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_182(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust ID straight from the raw buffer without a full parse, using the same
        /// slot (index 2) that UpdateData stores into LogFile.AdjustID.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            // A buffer of length 0, 1 or 2 has no third word, so -1 is returned instead of an
            // index exception.
            if (buffer.Count > 2)
                return buffer[2];

            return -1;
        }

        /// <summary>
        /// Builds the whole channel list from the raw words. Header layout by index: 0 is the start
        /// marker, 1 the version, 2 the adjust ID, 3 the declared channel count, 4–11 four 32-bit
        /// counters, 12–31 ten carrier pairs, 32–33 the cut-channel type and rate, then one
        /// type/rate pair per remaining channel, then samples. A buffer shorter than the header
        /// throws from the List indexer.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {

            // Single read cursor shared by the header, descriptor and sample stages; every read
            // advances it, so the order of the reads below is the file layout.
            int index = 0;
            // The first word must equal a fixed marker, otherwise parsing stops before anything on
            // LogFile is touched; the message shows the word in four hex digits.
            if (buffer[index++] != -21846) throw (new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4")));

            // Any channels from a previous parse are discarded here, after the marker check, so a
            // bad marker leaves the old list intact.
            LogFile.Channels = new List<DataloggerChannel>();

            // Stamps the file with the current in-memory format number, independent of the version
            // word read next.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;

            LogFile.Version = buffer[index++];
            LogFile.AdjustID = buffer[index++];
            // This count includes the eleven fixed channels (ten carriers plus the cut channel),
            // as the descriptor loop below starts from Channels.Count.
            LogFile.ChannelsCount = buffer[index++];

            // Each counter is built from two consecutive words; the evaluation order of the
            // arguments makes the first word read the first argument of MakeUInt.
            LogFile.OdometerTotal = BitMisc.MakeUInt((UInt16)buffer[index++], (UInt16)buffer[index++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((UInt16)buffer[index++], (UInt16)buffer[index++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((UInt16)buffer[index++], (UInt16)buffer[index++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((UInt16)buffer[index++], (UInt16)buffer[index++]);

            // Each carrier takes two consecutive words (indices 12–31 in total) and exposes a
            // SampleRate that is copied into its placeholder channel below.
            DataloggerDigitalChannel DigitalChannel = new DataloggerDigitalChannel(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel2 DigitalChannel2 = new DataloggerDigitalChannel2(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel3 DigitalChannel3 = new DataloggerDigitalChannel3(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel4 DigitalChannel4 = new DataloggerDigitalChannel4(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel5 DigitalChannel5 = new DataloggerDigitalChannel5(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel6 DigitalChannel6 = new DataloggerDigitalChannel6(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel7 DigitalChannel7 = new DataloggerDigitalChannel7(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel8 DigitalChannel8 = new DataloggerDigitalChannel8(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel9 DigitalChannel9 = new DataloggerDigitalChannel9(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel10 DigitalChannel10 = new DataloggerDigitalChannel10(buffer[index++], buffer[index++]);

            // Placeholder that collects the raw carrier samples during de-interleaving;
            // DigitalChannel.UpdateValues later expands it and it is then removed from the list.
            DataloggerChannel tractionChannel = new DataloggerChannel();
            tractionChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            tractionChannel.SampleRate = DigitalChannel.SampleRate;

            LogFile.Channels.Add(tractionChannel);

            DataloggerChannel tractionChannel2 = new DataloggerChannel();
            tractionChannel2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            tractionChannel2.SampleRate = DigitalChannel2.SampleRate;

            LogFile.Channels.Add(tractionChannel2);

            DataloggerChannel tractionChannel3 = new DataloggerChannel();
            tractionChannel3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            tractionChannel3.SampleRate = DigitalChannel3.SampleRate;

            LogFile.Channels.Add(tractionChannel3);

            DataloggerChannel tractionChannel4 = new DataloggerChannel();
            tractionChannel4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            tractionChannel4.SampleRate = DigitalChannel4.SampleRate;

            LogFile.Channels.Add(tractionChannel4);

            DataloggerChannel tractionChannel5 = new DataloggerChannel();
            tractionChannel5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            tractionChannel5.SampleRate = DigitalChannel5.SampleRate;

            LogFile.Channels.Add(tractionChannel5);

            DataloggerChannel tractionChannel6 = new DataloggerChannel();
            tractionChannel6.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            tractionChannel6.SampleRate = DigitalChannel6.SampleRate;

            LogFile.Channels.Add(tractionChannel6);

            DataloggerChannel tractionChannel7 = new DataloggerChannel();
            tractionChannel7.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            tractionChannel7.SampleRate = DigitalChannel7.SampleRate;

            LogFile.Channels.Add(tractionChannel7);

            DataloggerChannel tractionChannel8 = new DataloggerChannel();
            tractionChannel8.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            tractionChannel8.SampleRate = DigitalChannel8.SampleRate;

            LogFile.Channels.Add(tractionChannel8);

            DataloggerChannel tractionChannel9 = new DataloggerChannel();
            tractionChannel9.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            tractionChannel9.SampleRate = DigitalChannel9.SampleRate;

            LogFile.Channels.Add(tractionChannel9);

            DataloggerChannel tractionChannel10 = new DataloggerChannel();
            tractionChannel10.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel10Index;
            tractionChannel10.SampleRate = DigitalChannel10.SampleRate;

            LogFile.Channels.Add(tractionChannel10);

            // Carrier for packed cut words. Its type comes from the buffer (falling back to the
            // default when the word is not a valid enum value), and InsertCutChannel splits it
            // into eighteen cut channels.
            DataloggerChannel channel17 = new DataloggerChannel();

            channel17.ChannelType = Extensions.TryParseEnum(buffer[index++], channel17.ChannelType);
            channel17.SampleRate = buffer[index++];

            LogFile.Channels.Add(channel17);

            // Starts at 11 because eleven channels are already in the list. Example: ChannelsCount
            // 15 reads four more type/rate pairs from indices 34–41, and samples then start at
            // index 42. A count of 11 or less reads no extra descriptors.
            for (int i = LogFile.Channels.Count; i < LogFile.ChannelsCount; i++)
            {
                DataloggerChannel channel = new DataloggerChannel();

                try
                {
                    channel.ChannelType = Extensions.TryParseEnum(buffer[index++], channel.ChannelType);
                    channel.SampleRate = buffer[index++];
                    channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                    channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                    // The smoothing lookup is always made with the Analog value type, matching the
                    // type assigned a few lines further down.
                    channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                    channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, LogFile.Adjust);
                    channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, LogFile.Adjust);
                    channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);
                    channel.MinValue = 0;
                    channel.MaxValue = 1;
                    channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    // The channel is added before the rate check, but a zero rate throws and
                    // aborts the whole parse, so the partly built list is not used further by this
                    // method.
                    LogFile.Channels.Add(channel);

                    // Only these extra channels are checked for a zero rate; the carriers and the
                    // cut channel take their rates unchecked.
                    if (channel.SampleRate == 0)
                        throw (new Exception("Não é possível montar o log: Sample inválido."));
                }
                catch (Exception e)
                {
                    // Logs to the console and rethrows the same exception, so the caller still
                    // sees the failure with its stack intact.
                    Console.WriteLine(e);
                    throw;
                }
            }

            // Sorts by rate so that at each tick the faster channels read their word first;
            // OrderBy is stable, so channels with equal rates keep their header order, which is
            // part of the sample layout.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // The stream is a repeating frame of 1000 ticks. At tick i, each channel whose
            // SampleRate divides i takes the next word. Example: rates 1 and 10 give 1000 and 100
            // samples per frame, and at tick 10 the rate-1 channel reads first.
            while (index < buffer.Count)
            {
                for (int i = 1; i <= 1000; i++)
                {
                    foreach (var ch in LogFile.Channels)
                    {
                        // A rate of 0 makes the double remainder NaN, which never equals 0, so
                        // such a channel receives no samples.
                        double sample = (Convert.ToDouble(i) % Convert.ToDouble(ch.SampleRate));

                        if (sample == 0)
                        {
                            // When the words run out mid-frame, the remaining ticks add nothing,
                            // so the last frame may give channels fewer samples; the while
                            // condition then ends the loop.
                            if (index < buffer.Count)
                                ch.Values.Add(MeasureValueUtils.GetMeasureValue(ch.ChannelType, buffer[index++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            #region LocateEndTime()

            // Must run before the carriers are removed.
            LocateEndTime();
            // Needs the cut carrier fully filled, which is why it runs after de-interleaving; the
            // eighteen cut channels it adds are kept, while the carrier itself is removed further
            // down.
            InsertCutChannel(channel17);

            #endregion

            #region Digital Channels

            // Each decoder is handed its own filled placeholder before its Channels list is read
            // by InsertDigitalChannels; pairing a decoder with the wrong placeholder would
            // attribute bits to the wrong carrier.
            DigitalChannel.UpdateValues(tractionChannel);
            DigitalChannel2.UpdateValues(tractionChannel2);
            DigitalChannel3.UpdateValues(tractionChannel3);
            DigitalChannel4.UpdateValues(tractionChannel4);
            DigitalChannel5.UpdateValues(tractionChannel5);
            DigitalChannel6.UpdateValues(tractionChannel6);
            DigitalChannel7.UpdateValues(tractionChannel7);
            DigitalChannel8.UpdateValues(tractionChannel8);
            DigitalChannel9.UpdateValues(tractionChannel9);
            DigitalChannel10.UpdateValues(tractionChannel10);

            // Only sub-channels marked Enable are added; disabled ones are dropped here and never
            // reach the file.
            InsertDigitalChannels(DigitalChannel.Channels);
            InsertDigitalChannels(DigitalChannel2.Channels);
            InsertDigitalChannels(DigitalChannel3.Channels);
            InsertDigitalChannels(DigitalChannel4.Channels);
            InsertDigitalChannels(DigitalChannel5.Channels);
            InsertDigitalChannels(DigitalChannel6.Channels);
            InsertDigitalChannels(DigitalChannel7.Channels);
            InsertDigitalChannels(DigitalChannel8.Channels);
            InsertDigitalChannels(DigitalChannel9.Channels);
            InsertDigitalChannels(DigitalChannel10.Channels);

            // With their contents expanded, the carriers and the cut carrier are taken out so only
            // the decoded channels remain.
            LogFile.Channels.Remove(tractionChannel);
            LogFile.Channels.Remove(tractionChannel2);
            LogFile.Channels.Remove(tractionChannel3);
            LogFile.Channels.Remove(tractionChannel4);
            LogFile.Channels.Remove(tractionChannel5);
            LogFile.Channels.Remove(tractionChannel6);
            LogFile.Channels.Remove(tractionChannel7);
            LogFile.Channels.Remove(tractionChannel8);
            LogFile.Channels.Remove(tractionChannel9);
            LogFile.Channels.Remove(tractionChannel10);
            LogFile.Channels.Remove(channel17);

            #endregion

            #region FT-SPARK/DTA-Flags ChT

            // Flag channels are ordinary descriptors from the header. When present, the first
            // channel of the type is expanded into bit sub-channels and removed; a second channel
            // of the same type would stay unexpanded.
            DataloggerChannel extIgnFlagsChannel = (from x in LogFile.Channels where x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex select x).FirstOrDefault();
            if (extIgnFlagsChannel != null)
            {
                // The decoder is built with the carrier's rate, presumably so its sub-channels are
                // timed like the carrier; the same pattern repeats for the two blocks below.
                DataloggerDigitalVeldeNixFlags channel = new DataloggerDigitalVeldeNixFlags(extIgnFlagsChannel.SampleRate);

                channel.UpdateValues(extIgnFlagsChannel);
                InsertDigitalChannels(channel.Channels);
                LogFile.Channels.Remove(extIgnFlagsChannel);
            }

            DataloggerChannel extIgnBFlagsChannel = (from x in LogFile.Channels where x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex select x).FirstOrDefault();
            if (extIgnBFlagsChannel != null)
            {
                DataloggerDigitalVeldeNixFlags channel = new DataloggerDigitalVeldeNixFlags(extIgnBFlagsChannel.SampleRate);

                channel.UpdateValues(extIgnBFlagsChannel);
                InsertDigitalChannels(channel.Channels);
                LogFile.Channels.Remove(extIgnBFlagsChannel);
            }

            DataloggerChannel advancedDiagChannel = (from x in LogFile.Channels where x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex select x).FirstOrDefault();
            if (advancedDiagChannel != null)
            {
                DataloggerDigitalAdvancedDiag channel = new DataloggerDigitalAdvancedDiag(advancedDiagChannel.SampleRate);

                channel.UpdateValues(advancedDiagChannel);
                InsertDigitalChannels(channel.Channels);
                LogFile.Channels.Remove(advancedDiagChannel);
            }

            #endregion

            // Styling and grouping come from per-type lookups; Group and Order set here are the
            // sort keys used after the math channels are added.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            // Runs after styling, so math channels keep whatever colour and group their factory
            // methods give them and are not restyled by the loop above.
            InsertMathChannels(settings);

            // Final display order is by group, then order within group; stable sorting keeps
            // insertion order for ties.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Must run last: it changes OffSetTime and re-runs LocateEndTime, so any earlier time
            // computation would use the old offset.
            LocateStartTime();
        }

        /// <summary>
        /// EndTime is only ever lowered, never raised. The candidate is the time of the last sample
        /// of the TopChannel. No change is made when the TopChannel type is not present.
        /// </summary>
        private void LocateEndTime()
        {
            // Starts from the current EndTime, so with no TopChannel the comparison below is equal
            // and nothing changes.
            double EndTime = LogFile.EndTime;

            DataloggerChannel time = LogFile.GetChannelByType(LogFile.TopChannel);
            // Values.Count - 1 is -1 when the TopChannel is empty. The result then depends on how
            // GetTime treats that index.
            if (time != null)
                EndTime = time.GetTime((time.Values.Count - 1), LogFile.OffSetTime);

            // Called once from UpdateData and again from LocateStartTime after the offset moves;
            // because it only lowers, the second call can tighten EndTime but never undo the
            // first.
            if (EndTime < LogFile.EndTime)
                LogFile.EndTime = EndTime;
        }

        /// <summary>
        /// Sets the time origin to the last rising edge of the validated two-step channel; files
        /// without that channel keep their offset and start time untouched.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum TwoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;

            DataloggerChannel channel = (from x in LogFile.Channels where x.ChannelType == TwoStepEnum select x).FirstOrDefault();

            if (channel != null)
            {
                // TwoStepHeader tracks whether the channel is currently in a 1-run, so only the
                // first sample of each run records a time.
                bool TwoStepHeader = false;
                double TwoStepTime = 0;

                // Example: values 0,1,1,0,1 record the time at index 1, reset at index 3, then
                // record index 4, so the last run's start wins. Values other than 0 or 1 neither
                // start nor end a run.
                for (int i = 0; i < channel.Values.Count; i++)
                {
                    if (channel.Values[i] == 1 && !TwoStepHeader)
                    {
                        // GetTime is given the offset that was in effect before this method
                        // changes it.
                        TwoStepTime = channel.GetTime(i, LogFile.OffSetTime);
                        TwoStepHeader = true;
                    }
                    else if (channel.Values[i] == 0)
                    {
                        TwoStepHeader = false;
                    }
                }

                // Assigned even when no 1 was found, in which case the offset becomes 0.
                LogFile.OffSetTime = TwoStepTime;

                    // A start time of -1 is written only when an edge time above zero was found.
                    if(TwoStepTime > 0)
                    LogFile.StartTime = -1;

                // Recomputes the end with the new offset, since the end is a time of the top
                // channel's last sample.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Replaces any math channels carried in the dump with freshly computed ones, one per math
        /// type requested in settings; does nothing at all when no adjust is loaded.
        /// </summary>
        private void InsertMathChannels(List<FTManagerChannelConfig> settings)
        {
            //verifica se o dispositivo tem algum arquivo .adj para carregar :/
            if (LogFile.Adjust == null)
                return;

            // Remove as possivesis taag de dados MAth que vieram dentro do DataLog do Ft
            LogFile.Channels.RemoveAll(x => DataloggerFile.MATH_CHANNELS.Contains(x.ChannelType));

            /****** Rrpm Vs Drive Shaft *****/
            var channelRrmDrive = settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math);

            if (channelRrmDrive != null)
            {
                // A failing factory is swallowed, so that math channel is simply absent while the
                // others are still attempted; the same holds for every block below.
                try { LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel()); } catch { }
            }


            /****** DiffSpeed_Math *****/
            var channelDifSpeed = settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.DiffSpeed_Math);

            if (channelDifSpeed != null)
            {

                try { LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel()); }
                catch { }
            }


            /****** Rpm Inputshaft By DriveShaft *****/
            var channelInputshaftByDriveShaft_Math = settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math);

            if (channelInputshaftByDriveShaft_Math != null)
            {

                try { LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel()); }
                catch { }
            }


            /****** Rpm Input shaft By By Speed_Math *****/
            var channelInputshaftByByVar_Math = settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftBySpeed_Math);

            if (channelInputshaftByByVar_Math != null)
            {

                try { LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel()); }
                catch { }
            }


            /****** Clutch_Slip_Rpm_Math *****/
            var channelFwClutchSlip_Math = settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Flywheel_Clutch_Slip_Math);
            // Either clutch-slip setting produces the single channel built by
            // Create_ClutchSlip_MathChannel, and one channel is added even when both are present.
            var channelClutchSlip_Math = settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Clutch_Slip_Math);

            if (channelFwClutchSlip_Math != null || channelClutchSlip_Math != null)
            {

                try { LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel()); }
                catch { }
            }

            /****** EGT AVERAGE *****/
            var channelEGT_Average_Math = settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.EGT_Average_Math);

            if (channelEGT_Average_Math != null)
            {
                try { LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel()); }
                catch { }
            }

            /****** Pulses_Flow *****/
            var channelPulses_Flow_Math = settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlowTotal_Math);

            if (channelPulses_Flow_Math != null)
            {
                try { LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel()); }
                catch { }
            }

            /****** Fuel_Pressure_Math *****/
            var channelFuelDifPress_Flow_Math = settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelDiffPress_Math);

            if (channelFuelDifPress_Flow_Math != null)
            {
                try { LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel()); }
                catch { }
            }

            /****** Inputshaft_Compensed_Math *****/
            var channelInputshaft_Compensed_Math = settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Inputshaft_Compensed_Math);

            if (channelInputshaft_Compensed_Math != null)
            {
                try { LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel()); }
                catch { }
            }

            /****** Distance_Math *****/
            var channel_Distance_Math = settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Distance_Math);

            if (channel_Distance_Math != null)
            {
                try { LogFile.Channels.Add(LogFile.Create_Distance_MathChannel()); }
                catch { }
            }

            /****** Boot / Fuel flow *****/
            var channel_Boost_Fuelflow_Math = settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Boost_FuelFlow_Math);

            if (channel_Boost_Fuelflow_Math != null)
            {
                try { LogFile.Channels.Add(LogFile.Create_BoostFuelFlow_MathChannel()); }
                catch { }
            }

            /****** Fuel flow/ RPM *****/
            var channel_Fuelflow_RPM_Math = settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlow_RPM_Math);

            if (channel_Fuelflow_RPM_Math != null)
            {
                try { LogFile.Channels.Add(LogFile.Create_FuelFlowRPM_MathChannel()); }
                catch { }
            }
        }

        /// <summary>
        /// Splits each packed cut word into eighteen parallel cut channels. All of them share the
        /// carrier's rate, have a range of 0–100 and no smoothing, and have exactly one value per
        /// carrier sample.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            DataloggerChannel cutChannel = new DataloggerChannel();
            cutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel.Smooth = 0;
            cutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutChannel.ChannelType);
            cutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutChannel.ChannelType);
            cutChannel.MinValue = 0;
            cutChannel.MaxValue = 100;

            DataloggerChannel cutChannel2 = new DataloggerChannel();
            cutChannel2.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutChannel2.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel2.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel2.Smooth = 0;
            cutChannel2.Visible = DataloggerUtils.GetVisibleChannels(cutChannel2.ChannelType);
            cutChannel2.Enable = DataloggerUtils.GetEnabledChannels(cutChannel2.ChannelType);
            cutChannel2.MinValue = 0;
            cutChannel2.MaxValue = 100;

            DataloggerChannel cutChannel3 = new DataloggerChannel();
            cutChannel3.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutChannel3.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel3.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel3.Smooth = 0;
            cutChannel3.Visible = DataloggerUtils.GetVisibleChannels(cutChannel3.ChannelType);
            cutChannel3.Enable = DataloggerUtils.GetEnabledChannels(cutChannel3.ChannelType);
            cutChannel3.MinValue = 0;
            cutChannel3.MaxValue = 100;

            DataloggerChannel cutChannel4 = new DataloggerChannel();
            cutChannel4.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutChannel4.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel4.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel4.Smooth = 0;
            cutChannel4.Visible = DataloggerUtils.GetVisibleChannels(cutChannel4.ChannelType);
            cutChannel4.Enable = DataloggerUtils.GetEnabledChannels(cutChannel4.ChannelType);
            cutChannel4.MinValue = 0;
            cutChannel4.MaxValue = 100;

            DataloggerChannel cutChannel5 = new DataloggerChannel();
            cutChannel5.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutChannel5.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel5.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel5.Smooth = 0;
            cutChannel5.Visible = DataloggerUtils.GetVisibleChannels(cutChannel5.ChannelType);
            cutChannel5.Enable = DataloggerUtils.GetEnabledChannels(cutChannel5.ChannelType);
            cutChannel5.MinValue = 0;
            cutChannel5.MaxValue = 100;

            DataloggerChannel cutChannel6 = new DataloggerChannel();
            cutChannel6.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutChannel6.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel6.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel6.Smooth = 0;
            cutChannel6.Visible = DataloggerUtils.GetVisibleChannels(cutChannel6.ChannelType);
            cutChannel6.Enable = DataloggerUtils.GetEnabledChannels(cutChannel6.ChannelType);
            cutChannel6.MinValue = 0;
            cutChannel6.MaxValue = 100;

            DataloggerChannel cutChannel7 = new DataloggerChannel();
            cutChannel7.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutChannel7.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel7.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel7.Smooth = 0;
            cutChannel7.Visible = DataloggerUtils.GetVisibleChannels(cutChannel7.ChannelType);
            cutChannel7.Enable = DataloggerUtils.GetEnabledChannels(cutChannel7.ChannelType);
            cutChannel7.MinValue = 0;
            cutChannel7.MaxValue = 100;

            DataloggerChannel cutChannel8 = new DataloggerChannel();
            cutChannel8.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutChannel8.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel8.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel8.Smooth = 0;
            cutChannel8.Visible = DataloggerUtils.GetVisibleChannels(cutChannel8.ChannelType);
            cutChannel8.Enable = DataloggerUtils.GetEnabledChannels(cutChannel8.ChannelType);
            cutChannel8.MinValue = 0;
            cutChannel8.MaxValue = 100;

            DataloggerChannel cutChannel9 = new DataloggerChannel();
            cutChannel9.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutChannel9.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel9.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel9.Smooth = 0;
            cutChannel9.Visible = DataloggerUtils.GetVisibleChannels(cutChannel9.ChannelType);
            cutChannel9.Enable = DataloggerUtils.GetEnabledChannels(cutChannel9.ChannelType);
            cutChannel9.MinValue = 0;
            cutChannel9.MaxValue = 100;

            DataloggerChannel cutChannel10 = new DataloggerChannel();
            cutChannel10.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutChannel10.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel10.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel10.Smooth = 0;
            cutChannel10.Visible = DataloggerUtils.GetVisibleChannels(cutChannel10.ChannelType);
            cutChannel10.Enable = DataloggerUtils.GetEnabledChannels(cutChannel10.ChannelType);
            cutChannel10.MinValue = 0;
            cutChannel10.MaxValue = 100;

            DataloggerChannel cutChannel11 = new DataloggerChannel();
            cutChannel11.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutChannel11.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel11.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel11.Smooth = 0;
            cutChannel11.Visible = DataloggerUtils.GetVisibleChannels(cutChannel11.ChannelType);
            cutChannel11.Enable = DataloggerUtils.GetEnabledChannels(cutChannel11.ChannelType);
            cutChannel11.MinValue = 0;
            cutChannel11.MaxValue = 100;

            DataloggerChannel cutChannel12 = new DataloggerChannel();
            cutChannel12.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutChannel12.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel12.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel12.Smooth = 0;
            cutChannel12.Visible = DataloggerUtils.GetVisibleChannels(cutChannel12.ChannelType);
            cutChannel12.Enable = DataloggerUtils.GetEnabledChannels(cutChannel12.ChannelType);
            cutChannel12.MinValue = 0;
            cutChannel12.MaxValue = 100;

            DataloggerChannel cutChannel13 = new DataloggerChannel();
            cutChannel13.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutChannel13.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel13.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel13.Smooth = 0;
            cutChannel13.Visible = DataloggerUtils.GetVisibleChannels(cutChannel13.ChannelType);
            cutChannel13.Enable = DataloggerUtils.GetEnabledChannels(cutChannel13.ChannelType);
            cutChannel13.MinValue = 0;
            cutChannel13.MaxValue = 100;

            DataloggerChannel cutChannel14 = new DataloggerChannel();
            cutChannel14.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutChannel14.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel14.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel14.Smooth = 0;
            cutChannel14.Visible = DataloggerUtils.GetVisibleChannels(cutChannel14.ChannelType);
            cutChannel14.Enable = DataloggerUtils.GetEnabledChannels(cutChannel14.ChannelType);
            cutChannel14.MinValue = 0;
            cutChannel14.MaxValue = 100;

            DataloggerChannel cutChannel15 = new DataloggerChannel();
            cutChannel15.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            cutChannel15.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel15.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel15.Smooth = 0;
            cutChannel15.Visible = DataloggerUtils.GetVisibleChannels(cutChannel15.ChannelType);
            cutChannel15.Enable = DataloggerUtils.GetEnabledChannels(cutChannel15.ChannelType);
            cutChannel15.MinValue = 0;
            cutChannel15.MaxValue = 100;

            DataloggerChannel cutChannel16 = new DataloggerChannel();
            cutChannel16.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            cutChannel16.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel16.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel16.Smooth = 0;
            cutChannel16.Visible = DataloggerUtils.GetVisibleChannels(cutChannel16.ChannelType);
            cutChannel16.Enable = DataloggerUtils.GetEnabledChannels(cutChannel16.ChannelType);
            cutChannel16.MinValue = 0;
            cutChannel16.MaxValue = 100;

            DataloggerChannel cutChannel17 = new DataloggerChannel();
            cutChannel17.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            cutChannel17.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel17.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel17.Smooth = 0;
            cutChannel17.Visible = DataloggerUtils.GetVisibleChannels(cutChannel17.ChannelType);
            cutChannel17.Enable = DataloggerUtils.GetEnabledChannels(cutChannel17.ChannelType);
            cutChannel17.MinValue = 0;
            cutChannel17.MaxValue = 100;

            DataloggerChannel cutChannel18 = new DataloggerChannel();
            cutChannel18.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            cutChannel18.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel18.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel18.Smooth = 0;
            cutChannel18.Visible = DataloggerUtils.GetVisibleChannels(cutChannel18.ChannelType);
            cutChannel18.Enable = DataloggerUtils.GetEnabledChannels(cutChannel18.ChannelType);
            cutChannel18.MinValue = 0;
            cutChannel18.MaxValue = 100;

            // For each sample, the high byte picks the cut type and the low byte is the value.
            // Example: 770 splits into type 3 and value 2; the channel matching enum value 3 gets
            // 2 and the other seventeen get 0.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double cutWord = cutChannelBuffer.Values[i];

                // Convert.ToUInt16 throws outside 0–65535, so such words are forced to 0 (low byte
                // 0, type 0) instead of aborting the parse. Fractional values are rounded by the
                // conversion.
                if (cutWord > 65535 || cutWord < 0)
                    cutWord = 0;

                // A high byte matching no enum member gives a cut type that none of the tests
                // below accept, so every channel receives 0 for that sample.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(cutWord));
                double cutValue = BitMisc.GetLowByte(Convert.ToUInt16(cutWord));

                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutChannel.Values.Add(cutValue);
                else
                    cutChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutChannel2.Values.Add(cutValue);
                else
                    cutChannel2.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutChannel3.Values.Add(cutValue);
                else
                    cutChannel3.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutChannel4.Values.Add(cutValue);
                else
                    cutChannel4.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutChannel5.Values.Add(cutValue);
                else
                    cutChannel5.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutChannel6.Values.Add(cutValue);
                else
                    cutChannel6.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutChannel7.Values.Add(cutValue);
                else
                    cutChannel7.Values.Add(0);

                // The driveshaft channel, created with type CUT_DRVSHFTLIMITER_Index, is fed by
                // the CUT_DRIVESHAFT_LIMIT cut type.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutChannel8.Values.Add(cutValue);
                else
                    cutChannel8.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutChannel9.Values.Add(cutValue);
                else
                    cutChannel9.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutChannel10.Values.Add(cutValue);
                else
                    cutChannel10.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutChannel11.Values.Add(cutValue);
                else
                    cutChannel11.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cutChannel12.Values.Add(cutValue);
                else
                    cutChannel12.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutChannel13.Values.Add(cutValue);
                else
                    cutChannel13.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cutChannel14.Values.Add(cutValue);
                else
                    cutChannel14.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    cutChannel15.Values.Add(cutValue);
                else
                    cutChannel15.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    cutChannel16.Values.Add(cutValue);
                else
                    cutChannel16.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL)
                    cutChannel17.Values.Add(cutValue);
                else
                    cutChannel17.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    cutChannel18.Values.Add(cutValue);
                else
                    cutChannel18.Values.Add(0);

            }

            // A cut channel with no positive value is still added but disabled, so every file
            // carries all eighteen cut channels whatever was logged.
            if ((from x in cutChannel.Values where x > 0 select x).Count() == 0)
                cutChannel.Enable = false;

            LogFile.Channels.Add(cutChannel);


            if ((from x in cutChannel2.Values where x > 0 select x).Count() == 0)
                cutChannel2.Enable = false;

            LogFile.Channels.Add(cutChannel2);


            if ((from x in cutChannel3.Values where x > 0 select x).Count() == 0)
                cutChannel3.Enable = false;

            LogFile.Channels.Add(cutChannel3);


            if ((from x in cutChannel4.Values where x > 0 select x).Count() == 0)
                cutChannel4.Enable = false;

            LogFile.Channels.Add(cutChannel4);


            if ((from x in cutChannel5.Values where x > 0 select x).Count() == 0)
                cutChannel5.Enable = false;

            LogFile.Channels.Add(cutChannel5);


            if ((from x in cutChannel6.Values where x > 0 select x).Count() == 0)
                cutChannel6.Enable = false;

            LogFile.Channels.Add(cutChannel6);


            if ((from x in cutChannel7.Values where x > 0 select x).Count() == 0)
                cutChannel7.Enable = false;

            LogFile.Channels.Add(cutChannel7);


            if ((from x in cutChannel8.Values where x > 0 select x).Count() == 0)
                cutChannel8.Enable = false;

            LogFile.Channels.Add(cutChannel8);


            if ((from x in cutChannel9.Values where x > 0 select x).Count() == 0)
                cutChannel9.Enable = false;

            LogFile.Channels.Add(cutChannel9);


            if ((from x in cutChannel10.Values where x > 0 select x).Count() == 0)
                cutChannel10.Enable = false;

            LogFile.Channels.Add(cutChannel10);


            if ((from x in cutChannel11.Values where x > 0 select x).Count() == 0)
                cutChannel11.Enable = false;

            LogFile.Channels.Add(cutChannel11);


            if ((from x in cutChannel12.Values where x > 0 select x).Count() == 0)
                cutChannel12.Enable = false;

            LogFile.Channels.Add(cutChannel12);


            if ((from x in cutChannel13.Values where x > 0 select x).Count() == 0)
                cutChannel13.Enable = false;

            LogFile.Channels.Add(cutChannel13);


            if ((from x in cutChannel14.Values where x > 0 select x).Count() == 0)
                cutChannel14.Enable = false;

            LogFile.Channels.Add(cutChannel14);


            if ((from x in cutChannel15.Values where x > 0 select x).Count() == 0)
                cutChannel15.Enable = false;

            LogFile.Channels.Add(cutChannel15);


            if ((from x in cutChannel16.Values where x > 0 select x).Count() == 0)
                cutChannel16.Enable = false;

            LogFile.Channels.Add(cutChannel16);


            if ((from x in cutChannel17.Values where x > 0 select x).Count() == 0)
                cutChannel17.Enable = false;

            LogFile.Channels.Add(cutChannel17);


            if ((from x in cutChannel18.Values where x > 0 select x).Count() == 0)
                cutChannel18.Enable = false;

            LogFile.Channels.Add(cutChannel18);

        }

        /// <summary>
        /// Adds only the enabled channels from a decoder's list to the file, in list order; the
        /// passed list itself is not changed.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> digitalList = list.Where(x => x.Enable).ToList();

            foreach (DataloggerChannel dc in digitalList)
                LogFile.Channels.Add(dc);
        }

    }
}
