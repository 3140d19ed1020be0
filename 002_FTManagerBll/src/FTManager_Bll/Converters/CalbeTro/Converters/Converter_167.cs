/*
 * Decodes a datalogger dump, given as a list of 16-bit words, into the channels of the
 * DataloggerFile held in LogFile. UpdateData checks the start marker and reads a fixed header of
 * counters. It then reads nine two-word digital descriptors, one cut descriptor and a run of
 * two-word analog descriptors, and fills the channels' values by interleaving samples in blocks of
 * 1000 ticks. The packed channels are then expanded: the cut channel into eighteen cut channels by
 * InsertCutChannel, and the digital and flag channels into their enabled sub-channels through
 * InsertDigitalChannels, after which the packed ones are removed. Colours, groups and orders are
 * looked up, math channels are appended, the list is sorted by group and order, and
 * LocateStartTime and LocateEndTime adjust the time window on the same LogFile object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// One instance is bound to one DataloggerFile through its constructor. GetAdjustID reads a
    /// buffer without touching LogFile, while UpdateData rewrites LogFile's header fields and its
    /// Channels list in place.
    /// </summary>
    public class Converter_167 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue with every sample, so the raw-to-measure
        /// conversion can depend on this format number; the version word read from the buffer is
        /// stored but not compared with it.
        /// </summary>
        private static readonly int VERSION = 167;

        /// <summary>
        /// Target of every write made by UpdateData and the private helpers. UpdateData also reads
        /// its Adjust, EndTime, OffSetTime and TopChannel as inputs, so those must hold the
        /// caller's values before the call.
        /// </summary>
        public DataloggerFile LogFile
        {
            get; set;
        }


        /// <summary>
        /// Only stores the reference; no parsing happens until UpdateData is called.
        /// </summary>
        public Converter_167(DataloggerFile logFile)
        {
            this.LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust ID from word 2, the same slot UpdateData stores in LogFile.AdjustID,
        /// without checking the start marker. A buffer of two words or fewer gives -1, while
        /// {marker, 167, 5} gives 5.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2) return buffer[2];
            return -1;
        }


        /// <summary>
        /// Parses the whole buffer in one pass with the running index i. Every read advances i, so
        /// the order of the statements below is the file layout and cannot be rearranged without
        /// changing which word lands where. An empty buffer fails on the first read with the list's
        /// out-of-range exception, and a wrong marker throws before LogFile is touched.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig> settings)
        {
            int i = 0;

            // The marker is compared as a signed short, so 0xAAAA is cast through ushort to the
            // short value -21846; the int literal 43690 on its own could never equal a short
            // element.
            if (buffer[i++] != unchecked((short)(ushort)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // A new list replaces any channels from an earlier call, so later lookups by type only
            // see what this call builds; scalar fields such as EndTime and OffSetTime are not
            // reset here.
            LogFile.Channels = new List<DataloggerChannel>();

            // FileVersion is DataloggerFile's in-memory format constant, while Version below comes
            // from the buffer's own word 1.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            
            /// 1
            LogFile.Version = buffer[i++];

            /// 2
            LogFile.AdjustID = buffer[i++];

            /// 3
            LogFile.ChannelsCount = buffer[i++];

            /// 4
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);

            /// 5
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);

            /// 6
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);

            /// 7
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);            


            // Words 0 to 11 are consumed by this point: marker, version, adjust ID, channel count
            // and four 32-bit counters of two words each. Each counter is joined by
            // BitMisc.MakeUInt with the earlier word as its first argument, because C# evaluates
            // arguments left to right. Each digital descriptor below takes two more words, so the
            // nine of them occupy words 12 to 29.
            DataloggerDigitalChannel digital_channel_00_07 = new DataloggerDigitalChannel(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel2 digital_channel_08_15 = new DataloggerDigitalChannel2(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel3 digital_channel_16_23 = new DataloggerDigitalChannel3(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel4 digital_channel_24_31 = new DataloggerDigitalChannel4(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel5 digital_channel_32_39 = new DataloggerDigitalChannel5(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel6 digital_channel_40_47 = new DataloggerDigitalChannel6(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel7 digital_channel_48_55 = new DataloggerDigitalChannel7(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel8 digital_channel_56_63 = new DataloggerDigitalChannel8(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel9 digital_channel_64_71 = new DataloggerDigitalChannel9(buffer[i++], buffer[i++]);


            /// Não vale a pena mais de 1 registros para digitais
            DataloggerChannel digital_channel_00_07_Header = new DataloggerChannel();
            // This header channel takes part in the sample loop like an analog channel, so it
            // collects the packed digital words at the descriptor's rate. UpdateValues works on it
            // after sampling, and the header itself is removed before the channels are coloured
            // and sorted.
            digital_channel_00_07_Header.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            // The rate comes from the descriptor object, not from a buffer word. A zero here makes
            // the remainder in the sample loop NaN, so the header would collect nothing.
            digital_channel_00_07_Header.SampleRate = digital_channel_00_07.SampleRate;
            LogFile.Channels.Add(digital_channel_00_07_Header);


            /// Não vale a pena mais de 1 registros para digitais
            DataloggerChannel digital_channel_08_15_Header = new DataloggerChannel();
            digital_channel_08_15_Header.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digital_channel_08_15_Header.SampleRate = digital_channel_08_15.SampleRate;
            LogFile.Channels.Add(digital_channel_08_15_Header);


            /// Não vale a pena mais de 1 registros para digitais
            DataloggerChannel digital_channel_16_23_Header = new DataloggerChannel();
            digital_channel_16_23_Header.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digital_channel_16_23_Header.SampleRate = digital_channel_16_23.SampleRate;
            LogFile.Channels.Add(digital_channel_16_23_Header);
            

            /// Não vale a pena mais de 1 registros para digitais
            DataloggerChannel digital_channel_24_31_Header = new DataloggerChannel();
            digital_channel_24_31_Header.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            digital_channel_24_31_Header.SampleRate = digital_channel_24_31.SampleRate;
            LogFile.Channels.Add(digital_channel_24_31_Header);


            /// Não vale a pena mais de 1 registros para digitais
            DataloggerChannel digital_channel_32_39_Header = new DataloggerChannel();
            digital_channel_32_39_Header.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            digital_channel_32_39_Header.SampleRate = digital_channel_32_39.SampleRate;
            LogFile.Channels.Add(digital_channel_32_39_Header);


            /// Não vale a pena mais de 1 registros para digitais
            DataloggerChannel digital_channel_40_47_Header = new DataloggerChannel();
            digital_channel_40_47_Header.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            digital_channel_40_47_Header.SampleRate = digital_channel_40_47.SampleRate;
            LogFile.Channels.Add(digital_channel_40_47_Header);


            /// Não vale a pena mais de 1 registros para digitais
            DataloggerChannel digital_channel_48_55_Header = new DataloggerChannel();
            digital_channel_48_55_Header.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            digital_channel_48_55_Header.SampleRate = digital_channel_48_55.SampleRate;
            LogFile.Channels.Add(digital_channel_48_55_Header);


            /// Não vale a pena mais de 1 registros para digitais
            DataloggerChannel digital_channel_56_63_Header = new DataloggerChannel();
            digital_channel_56_63_Header.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            digital_channel_56_63_Header.SampleRate = digital_channel_56_63.SampleRate;
            LogFile.Channels.Add(digital_channel_56_63_Header);


            /// Não vale a pena mais de 1 registros para digitais
            DataloggerChannel digital_channel_64_71_Header = new DataloggerChannel();
            // Ninth and last digital header; with the cut header that follows, these ten fixed
            // entries are why the analog loop starts counting at ten.
            digital_channel_64_71_Header.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            digital_channel_64_71_Header.SampleRate = digital_channel_64_71.SampleRate;
            LogFile.Channels.Add(digital_channel_64_71_Header);


            /// CUT byte map
            DataloggerChannel cut_header = new DataloggerChannel();
            // The cut descriptor is words 30 and 31. Word 30 goes through Extensions.TryParseEnum
            // together with the channel's current type, and word 31 is the sample rate taken as
            // is.
            cut_header.ChannelType = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer[i++], cut_header.ChannelType);
            cut_header.SampleRate = buffer[i++];
            // Added now so it is sampled in the main loop and counts towards ChannelsCount;
            // InsertCutChannel later splits its values and the header is removed.
            LogFile.Channels.Add(cut_header);


            /// Canais analógicos
            for(int z = LogFile.Channels.Count; z < LogFile.ChannelsCount; z++)
            {
                // z starts at the ten fixed headers already in the list, so ChannelsCount includes
                // them. A count of 14 reads 4 analog descriptors from words 32 to 39, and a count
                // of 10 or less reads none. Each descriptor is two words, type then sample rate.
                DataloggerChannel channelBuffer = new DataloggerChannel();

                // Enable, Visible, Smooth, the limits and FixScale are looked up from the channel
                // type alone, so two descriptors of the same type get identical settings and
                // differ only in SampleRate.
                try
                {
                    /// LogType
                    channelBuffer.ChannelType = Extensions.TryParseEnum<FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum>(buffer[i++], channelBuffer.ChannelType);

                    /// Sample
                    channelBuffer.SampleRate = buffer[i++];

                    /// Enable
                    channelBuffer.Enable = DataloggerUtils.GetEnabledChannels(channelBuffer.ChannelType);

                    /// Visible
                    channelBuffer.Visible = DataloggerUtils.GetVisibleChannels(channelBuffer.ChannelType);

                    /// Smooth
                    channelBuffer.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channelBuffer.ChannelType);

                    /// MinValue
                    channelBuffer.MinValue = MeasureValueUtils.GetMeasureMinValue(channelBuffer.ChannelType, LogFile.Adjust);

                    /// MaxValue
                    channelBuffer.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channelBuffer.ChannelType, LogFile.Adjust);

                    /// FixScale
                    channelBuffer.FixScale = DataloggerUtils.GetFixedScaleConfig(channelBuffer.ChannelType);

                    channelBuffer.MinValue = 0;
                    channelBuffer.MaxValue = 1;

                    /// CHANNEL TYPE
                    channelBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;



                    // The channel is added before the rate check. When the check throws,
                    // LogFile.Channels already holds it along with every channel read so far.
                    LogFile.Channels.Add(channelBuffer);

                    // A zero rate could never match in the sample loop, since the remainder by
                    // zero is NaN, so such a log is refused here; the digital and cut headers are
                    // not checked this way.
                    if (channelBuffer.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");

                }
                catch (Exception ex)
                {
                    // The exception is printed and then rethrown, so UpdateData still fails and
                    // LogFile is left partly filled.
                    Console.WriteLine(ex);
                    throw ex;
                }
            }


            /// Ordena os DENTRO CHANNELS pelo Sample rate
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();
            

            // Everything after the descriptors is sample data, read in blocks of 1000 ticks. At
            // each tick a channel takes the next word when the tick is a multiple of its
            // SampleRate, and channels are visited in ascending rate order, which is why the list
            // was sorted first. With rates 1, 10 and 100 a full block holds 1000 + 100 + 10 = 1110
            // words, and at tick 100 the three words go to the rate-1, rate-10 and rate-100
            // channels in that order.
            while (i < buffer.Count)
            {
                // Remembered so a block that consumes no word can be detected below.
                int blockStart = i;

                // The tick counter restarts at 1 for every block. A rate above 1000 therefore
                // never matches, and a rate of 300 matches at ticks 300, 600 and 900 only, taking
                // three words per block.
                for (int count = 1; count <= 1000; count++)
                {
                    foreach (DataloggerChannel ch in LogFile.Channels)
                    {
                        // The remainder is computed in double, so a zero rate yields NaN and never
                        // equals 0; that channel simply gets no values.
                        double mod = Convert.ToDouble(count) % Convert.ToDouble(ch.SampleRate);

                        if (mod == 0)
                        {
                            // When the words run out mid-block, the remaining matches are skipped.
                            // Channels can therefore end with different value counts, and the last
                            // partial block is kept.
                            if (i < buffer.Count)
                                ch.Values.Add(MeasureValueUtils.GetMeasureValue(ch.ChannelType, buffer[i++], LogFile.Adjust, VERSION));
                        }
                    }
                }

                // Stops an endless loop: if no channel matched during a whole block, for example
                // when every rate is zero or above 1000 while words remain, i would never advance.
                if (i == blockStart)
                    throw new Exception("Não é possível montar o log: Sample inválido.");
            }


            // This runs while the digital and cut headers are still in the list.
            LocateEndTime();


            /// CUT CHANNELS
            InsertCutChannel(cut_header);


            /// DIGITAIS
            digital_channel_00_07.UpdateValues(digital_channel_00_07_Header);
            // Each descriptor object is given its header channel, whose Values the sample loop
            // above has just filled, so these calls must come after sampling.
            digital_channel_08_15.UpdateValues(digital_channel_08_15_Header);
            digital_channel_16_23.UpdateValues(digital_channel_16_23_Header);
            digital_channel_24_31.UpdateValues(digital_channel_24_31_Header);
            digital_channel_32_39.UpdateValues(digital_channel_32_39_Header);
            digital_channel_40_47.UpdateValues(digital_channel_40_47_Header);
            digital_channel_48_55.UpdateValues(digital_channel_48_55_Header);
            digital_channel_56_63.UpdateValues(digital_channel_56_63_Header);
            digital_channel_64_71.UpdateValues(digital_channel_64_71_Header);

            // Copied only after all nine UpdateValues calls. Only the enabled sub-channels of each
            // descriptor are appended.
            InsertDigitalChannels(digital_channel_00_07.Channels);
            InsertDigitalChannels(digital_channel_08_15.Channels);
            InsertDigitalChannels(digital_channel_16_23.Channels);
            InsertDigitalChannels(digital_channel_24_31.Channels);
            InsertDigitalChannels(digital_channel_32_39.Channels);
            InsertDigitalChannels(digital_channel_40_47.Channels);
            InsertDigitalChannels(digital_channel_48_55.Channels);
            InsertDigitalChannels(digital_channel_56_63.Channels);
            InsertDigitalChannels(digital_channel_64_71.Channels);

            // The packed headers leave the list before colours, groups and sorting are applied, so
            // only the unpacked channels reach the finished log; List.Remove drops the first entry
            // equal to each header.
            LogFile.Channels.Remove(digital_channel_00_07_Header);
            LogFile.Channels.Remove(digital_channel_08_15_Header);
            LogFile.Channels.Remove(digital_channel_16_23_Header);
            LogFile.Channels.Remove(digital_channel_24_31_Header);
            LogFile.Channels.Remove(digital_channel_32_39_Header);
            LogFile.Channels.Remove(digital_channel_40_47_Header);
            LogFile.Channels.Remove(digital_channel_48_55_Header);
            LogFile.Channels.Remove(digital_channel_56_63_Header);
            LogFile.Channels.Remove(digital_channel_64_71_Header);
            // The cut header goes too, after InsertCutChannel has already appended its eighteen
            // split channels.
            LogFile.Channels.Remove(cut_header);



            /// Separa os flags de ignição
            if (LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault() is DataloggerChannel extIgnFlags)
            {
                // Only the first channel of this type is expanded, and a second one would remain
                // packed in the list. Its sample rate is passed to the expander's constructor and
                // its values through UpdateValues.
                DataloggerDigitalVeldeNixFlags extIgnFlagsBuffer = new DataloggerDigitalVeldeNixFlags(extIgnFlags.SampleRate);
                extIgnFlagsBuffer.UpdateValues(extIgnFlags);

                InsertDigitalChannels(extIgnFlagsBuffer.Channels);
                // The packed flags channel is removed once its enabled sub-channels are in the
                // list.
                LogFile.Channels.Remove(extIgnFlags);
            }


            /// Separa os flags de ignição B
            if (LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault() is DataloggerChannel extIgnBFlags)
            {
                // Same find, expand, insert and remove sequence for the second ignition flags
                // type, using the same expander class.
                DataloggerDigitalVeldeNixFlags extIgnBFlagsBuffer = new DataloggerDigitalVeldeNixFlags(extIgnBFlags.SampleRate);
                extIgnBFlagsBuffer.UpdateValues(extIgnBFlags);

                InsertDigitalChannels(extIgnBFlagsBuffer.Channels);
                LogFile.Channels.Remove(extIgnBFlags);
            }


            /// Separa os flags de diagostico avançado
            if (LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault() is DataloggerChannel advancedDiagChannnel)
            {
                // Advanced diagnostics use their own expander class but follow the same sequence,
                // again for the first matching channel only.
                DataloggerDigitalAdvancedDiag advancedDiagChannnelBuffer = new DataloggerDigitalAdvancedDiag(advancedDiagChannnel.SampleRate);
                advancedDiagChannnelBuffer.UpdateValues(advancedDiagChannnel);

                InsertDigitalChannels(advancedDiagChannnelBuffer.Channels);
                LogFile.Channels.Remove(advancedDiagChannnel);
            }



            /// Load DataloggerUtils Group Order and Color
            for (int z = 0; z < LogFile.Channels.Count; z++)
            {
                // Colour, group and order are looked up by channel type for every channel present
                // now, with the colour lookup repeated once per component. Math channels are
                // appended after this loop, so it assigns them nothing.
                LogFile.Channels[z].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[z].ChannelType).R;
                LogFile.Channels[z].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[z].ChannelType).G;
                LogFile.Channels[z].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[z].ChannelType).B;

                // Group and Order are the keys of the final sort; channels of the same type get
                // equal keys and keep their relative order, since OrderBy is stable.
                LogFile.Channels[z].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[z].ChannelType);
                LogFile.Channels[z].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[z].ChannelType);
            }



            /// Inseri os canais matemáticos
            InsertMathChannels();


            /// Reordena GROUP + ORDER
            LogFile.Channels = LogFile.Channels
                .OrderBy(x => x.Group)
                .ThenBy(x => x.Order)
                .ToList();



            // Runs last because it searches the finished, sorted channel list for the two-step
            // channel and may move OffSetTime, which then changes the EndTime it recomputes.
            LocateStartTime();
        }



        /// <summary>
        /// Takes the time of the last sample index of the top channel, measured on the top
        /// channel's time base. EndTime only ever shrinks here, and if there is no top channel it
        /// is left unchanged.
        /// </summary>
        private void LocateEndTime()
        {
            double eTime = LogFile.EndTime;

            DataloggerChannel eTopChannel = LogFile.GetChannelByType(LogFile.TopChannel);

            // GetTime is given the file's current OffSetTime, so the second call made from
            // LocateStartTime measures against the updated offset.
            if (eTopChannel != null)
                eTime = eTopChannel.GetTime(eTopChannel.Values.Count - 1, LogFile.OffSetTime);

            // With EndTime 120 and a computed 95.5, EndTime becomes 95.5; a computed 130 leaves
            // 120. UpdateData never resets EndTime, so its value before the call is the ceiling.
            if (eTime < LogFile.EndTime)
                LogFile.EndTime = eTime;
        }



        /// <summary>
        /// Moves the time origin to the two-step channel when the finished log has one; without it
        /// nothing here changes. OffSetTime becomes the time of the last sample that starts a run
        /// of 1s, and EndTime is then recomputed against that offset.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;


            /// Digital 2 Step
            if (LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault() is DataloggerChannel twoStep)
            {

                /// Se não achar o primeiro pulso pega o offset do próximo canal
                bool pulse1 = false;
                // Stays 0 when the channel never reads 1, and OffSetTime is then set to 0 below.
                double sTime = 0;

                // Scanning the whole list keeps the last qualifying start. With values 0, 1, 1, 0,
                // 1, 0 sTime ends at the time of index 4, not index 1. A value that is neither 0
                // nor 1 does not reset pulse1, so 1, 2, 1 yields only index 0.
                for (int z = 0; z < twoStep.Values.Count; z++)
                {
                    if (twoStep.Values[z] == 1 && !pulse1)
                    {
                        // The time uses the offset in force before this method changes it.
                        sTime = twoStep.GetTime(z, LogFile.OffSetTime);
                        pulse1 = true;
                    }
                    else if (twoStep.Values[z] == 0)
                    {
                        pulse1 = false;
                    }
                }


                // OffSetTime is overwritten even when no pulse was found.
                LogFile.OffSetTime = sTime;
                // StartTime is only touched when sTime is positive; a pulse whose time is exactly
                // 0 leaves it as it was.
                if (sTime > 0) LogFile.StartTime = -1;


                /// Calcula o end time novamente
                LocateEndTime();
            }
        }



        /// <summary>
        /// Appends derived channels built by DataloggerFile's Create_ methods. Each creation sits
        /// in its own empty catch, so a creation that throws is skipped without stopping the
        /// others, and the order of the calls matters where a condition searches the list built so
        /// far.
        /// </summary>
        private void InsertMathChannels()
        {
            // Without an adjust, no math channel is created at all.
            if (LogFile.Adjust == null) return;

            List<DataloggerChannel> channelList = new List<DataloggerChannel>();

            /// RPM VS DRIVESHAFT  DELTA
            try
            {
                LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
            }
            catch { }


            /// DIFF SPEED
            try
            {
                LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
            }
            catch { }


            /// InputShaft By DriveShaft
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                // Attempted only when the log has no InputShaftRPMIndex channel of its own.
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }
            }


            /// InputShaft By Speed
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
                LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                // Attempted only when there is neither an InputShaftRPMIndex channel nor an
                // Rpm_InputshaftByDriveShaft_Math channel, so it has to run after the step above.
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }
            }


            /// Cluct Slip
            try
            {
                // From here on each math channel is tried regardless of which earlier ones were
                // added.
                LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
            }
            catch { }


            /// EGT_AVERAGE
            try
            {
                LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
            }
            catch { }


            /// TotalFlow
            try
            {
                LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
            }
            catch { }


            /// Fuel Deff Press
            try
            {
                LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel());
            }
            catch { }


            /// InputShaft RPM Out
            try
            {
                // Runs after both input-shaft fallbacks, so any channel either of them added is
                // already in the list when this one is created.
                LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel());
            }
            catch { }


            LogFile.Channels.AddRange(channelList);
        }



        /// <summary>
        /// Splits the packed cut channel into eighteen channels, one per cut type, each with the
        /// header's sample rate, a range of 0 to 100 and no smoothing. Every packed sample writes
        /// one value to each of the eighteen, so each ends with as many values as the header
        /// collected in the sample loop.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // Visible and Enable come from the per-type lookups; Enable is switched off later if
            // the channel never carries a positive value.
            DataloggerChannel channel_00 = new DataloggerChannel();
            channel_00.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            channel_00.SampleRate = cutChannelBuffer.SampleRate;
            channel_00.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_00.Smooth = 0;
            channel_00.Visible = DataloggerUtils.GetVisibleChannels(channel_00.ChannelType);
            channel_00.Enable = DataloggerUtils.GetEnabledChannels(channel_00.ChannelType);
            channel_00.MinValue = 0;
            channel_00.MaxValue = 100;


            DataloggerChannel channel_01 = new DataloggerChannel();
            channel_01.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            channel_01.SampleRate = cutChannelBuffer.SampleRate;
            channel_01.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_01.Smooth = 0;
            channel_01.Visible = DataloggerUtils.GetVisibleChannels(channel_01.ChannelType);
            channel_01.Enable = DataloggerUtils.GetEnabledChannels(channel_01.ChannelType);
            channel_01.MinValue = 0;
            channel_01.MaxValue = 100;


            DataloggerChannel channel_02 = new DataloggerChannel();
            channel_02.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            channel_02.SampleRate = cutChannelBuffer.SampleRate;
            channel_02.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_02.Smooth = 0;
            channel_02.Visible = DataloggerUtils.GetVisibleChannels(channel_02.ChannelType);
            channel_02.Enable = DataloggerUtils.GetEnabledChannels(channel_02.ChannelType);
            channel_02.MinValue = 0;
            channel_02.MaxValue = 100;


            DataloggerChannel channel_03 = new DataloggerChannel();
            channel_03.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            channel_03.SampleRate = cutChannelBuffer.SampleRate;
            channel_03.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_03.Smooth = 0;
            channel_03.Visible = DataloggerUtils.GetVisibleChannels(channel_03.ChannelType);
            channel_03.Enable = DataloggerUtils.GetEnabledChannels(channel_03.ChannelType);
            channel_03.MinValue = 0;
            channel_03.MaxValue = 100;


            DataloggerChannel channel_04 = new DataloggerChannel();
            channel_04.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            channel_04.SampleRate = cutChannelBuffer.SampleRate;
            channel_04.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_04.Smooth = 0;
            channel_04.Visible = DataloggerUtils.GetVisibleChannels(channel_04.ChannelType);
            channel_04.Enable = DataloggerUtils.GetEnabledChannels(channel_04.ChannelType);
            channel_04.MinValue = 0;
            channel_04.MaxValue = 100;


            DataloggerChannel channel_05 = new DataloggerChannel();
            channel_05.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            channel_05.SampleRate = cutChannelBuffer.SampleRate;
            channel_05.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_05.Smooth = 0;
            channel_05.Visible = DataloggerUtils.GetVisibleChannels(channel_05.ChannelType);
            channel_05.Enable = DataloggerUtils.GetEnabledChannels(channel_05.ChannelType);
            channel_05.MinValue = 0;
            channel_05.MaxValue = 100;


            DataloggerChannel channel_06 = new DataloggerChannel();
            channel_06.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            channel_06.SampleRate = cutChannelBuffer.SampleRate;
            channel_06.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_06.Smooth = 0;
            channel_06.Visible = DataloggerUtils.GetVisibleChannels(channel_06.ChannelType);
            channel_06.Enable = DataloggerUtils.GetEnabledChannels(channel_06.ChannelType);
            channel_06.MinValue = 0;
            channel_06.MaxValue = 100;


            DataloggerChannel channel_07 = new DataloggerChannel();
            channel_07.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            channel_07.SampleRate = cutChannelBuffer.SampleRate;
            channel_07.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_07.Smooth = 0;
            channel_07.Visible = DataloggerUtils.GetVisibleChannels(channel_07.ChannelType);
            channel_07.Enable = DataloggerUtils.GetEnabledChannels(channel_07.ChannelType);
            channel_07.MinValue = 0;
            channel_07.MaxValue = 100;


            DataloggerChannel channel_08 = new DataloggerChannel();
            channel_08.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            channel_08.SampleRate = cutChannelBuffer.SampleRate;
            channel_08.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_08.Smooth = 0;
            channel_08.Visible = DataloggerUtils.GetVisibleChannels(channel_08.ChannelType);
            channel_08.Enable = DataloggerUtils.GetEnabledChannels(channel_08.ChannelType);
            channel_08.MinValue = 0;
            channel_08.MaxValue = 100;


            DataloggerChannel channel_09 = new DataloggerChannel();
            channel_09.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            channel_09.SampleRate = cutChannelBuffer.SampleRate;
            channel_09.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_09.Smooth = 0;
            channel_09.Visible = DataloggerUtils.GetVisibleChannels(channel_09.ChannelType);
            channel_09.Enable = DataloggerUtils.GetEnabledChannels(channel_09.ChannelType);
            channel_09.MinValue = 0;
            channel_09.MaxValue = 100;


            DataloggerChannel channel_10 = new DataloggerChannel();
            channel_10.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            channel_10.SampleRate = cutChannelBuffer.SampleRate;
            channel_10.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_10.Smooth = 0;
            channel_10.Visible = DataloggerUtils.GetVisibleChannels(channel_10.ChannelType);
            channel_10.Enable = DataloggerUtils.GetEnabledChannels(channel_10.ChannelType);
            channel_10.MinValue = 0;
            channel_10.MaxValue = 100;


            DataloggerChannel channel_11 = new DataloggerChannel();
            channel_11.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            channel_11.SampleRate = cutChannelBuffer.SampleRate;
            channel_11.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_11.Smooth = 0;
            channel_11.Visible = DataloggerUtils.GetVisibleChannels(channel_11.ChannelType);
            channel_11.Enable = DataloggerUtils.GetEnabledChannels(channel_11.ChannelType);
            channel_11.MinValue = 0;
            channel_11.MaxValue = 100;


            DataloggerChannel channel_12 = new DataloggerChannel();
            channel_12.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            channel_12.SampleRate = cutChannelBuffer.SampleRate;
            channel_12.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_12.Smooth = 0;
            channel_12.Visible = DataloggerUtils.GetVisibleChannels(channel_12.ChannelType);
            channel_12.Enable = DataloggerUtils.GetEnabledChannels(channel_12.ChannelType);
            channel_12.MinValue = 0;
            channel_12.MaxValue = 100;


            DataloggerChannel channel_13 = new DataloggerChannel();
            channel_13.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            channel_13.SampleRate = cutChannelBuffer.SampleRate;
            channel_13.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_13.Smooth = 0;
            channel_13.Visible = DataloggerUtils.GetVisibleChannels(channel_13.ChannelType);
            channel_13.Enable = DataloggerUtils.GetEnabledChannels(channel_13.ChannelType);
            channel_13.MinValue = 0;
            channel_13.MaxValue = 100;


            DataloggerChannel channel_14 = new DataloggerChannel();
            channel_14.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            channel_14.SampleRate = cutChannelBuffer.SampleRate;
            channel_14.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_14.Smooth = 0;
            channel_14.Visible = DataloggerUtils.GetVisibleChannels(channel_14.ChannelType);
            channel_14.Enable = DataloggerUtils.GetEnabledChannels(channel_14.ChannelType);
            channel_14.MinValue = 0;
            channel_14.MaxValue = 100;


            DataloggerChannel channel_15 = new DataloggerChannel();
            channel_15.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            channel_15.SampleRate = cutChannelBuffer.SampleRate;
            channel_15.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_15.Smooth = 0;
            channel_15.Visible = DataloggerUtils.GetVisibleChannels(channel_15.ChannelType);
            channel_15.Enable = DataloggerUtils.GetEnabledChannels(channel_15.ChannelType);
            channel_15.MinValue = 0;
            channel_15.MaxValue = 100;


            DataloggerChannel channel_16 = new DataloggerChannel();
            channel_16.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            channel_16.SampleRate = cutChannelBuffer.SampleRate;
            channel_16.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_16.Smooth = 0;
            channel_16.Visible = DataloggerUtils.GetVisibleChannels(channel_16.ChannelType);
            channel_16.Enable = DataloggerUtils.GetEnabledChannels(channel_16.ChannelType);
            channel_16.MinValue = 0;
            channel_16.MaxValue = 100;


            DataloggerChannel channel_17 = new DataloggerChannel();
            channel_17.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            channel_17.SampleRate = cutChannelBuffer.SampleRate;
            channel_17.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channel_17.Smooth = 0;
            channel_17.Visible = DataloggerUtils.GetVisibleChannels(channel_17.ChannelType);
            channel_17.Enable = DataloggerUtils.GetEnabledChannels(channel_17.ChannelType);
            channel_17.MinValue = 0;
            channel_17.MaxValue = 100;



            /// Converte os valores e insere no canal correto
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                /// Lê o valor do buffer
                double bValue = cutChannelBuffer.Values[i];

                /// Valida o valor
                if (bValue > UInt16.MaxValue || bValue < 0)
                    bValue = 0;

                /// TYPE
                DataloggerFile.CutTypeEnum type = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(bValue));

                /// VALUE
                double result = BitMisc.GetLowByte(Convert.ToUInt16(bValue));


                /// 00
                if (type == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    channel_00.Values.Add(result);
                else
                    channel_00.Values.Add(0);


                /// 01
                if (type == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    channel_01.Values.Add(result);
                else
                    channel_01.Values.Add(0);


                /// 02
                if (type == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    channel_02.Values.Add(result);
                else
                    channel_02.Values.Add(0);


                /// 03
                if (type == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    channel_03.Values.Add(result);
                else
                    channel_03.Values.Add(0);

                /// 04
                if (type == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    channel_04.Values.Add(result);
                else
                    channel_04.Values.Add(0);

                /// 05
                if (type == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    channel_05.Values.Add(result);
                else
                    channel_05.Values.Add(0);

                /// 06
                if (type == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    channel_06.Values.Add(result);
                else
                    channel_06.Values.Add(0);

                /// 07
                if (type == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    channel_07.Values.Add(result);
                else
                    channel_07.Values.Add(0);

                /// 08
                if (type == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    channel_08.Values.Add(result);
                else
                    channel_08.Values.Add(0);

                /// 09
                if (type == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    channel_09.Values.Add(result);
                else
                    channel_09.Values.Add(0);

                /// 10
                if (type == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    channel_10.Values.Add(result);
                else
                    channel_10.Values.Add(0);

                /// 11
                if (type == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    channel_11.Values.Add(result);
                else
                    channel_11.Values.Add(0);

                /// 12
                if (type == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    channel_12.Values.Add(result);
                else
                    channel_12.Values.Add(0);

                /// 13
                if (type == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    channel_13.Values.Add(result);
                else
                    channel_13.Values.Add(0);

                /// 14
                if (type == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    channel_14.Values.Add(result);
                else
                    channel_14.Values.Add(0);

                /// 15
                if (type == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    channel_15.Values.Add(result);
                else
                    channel_15.Values.Add(0);

                /// 16
                if (type == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL)
                    channel_16.Values.Add(result);
                else
                    channel_16.Values.Add(0);

                // Last of the eighteen checks. For each sample, GetHighByte of the clamped word
                // selects the cut type and GetLowByte is the value. If they give 3 and 5, the
                // channel matched by cut type 3 gets 5 and the others get 0, and a type matching
                // none of the checks adds 0 everywhere. Samples outside 0 to 65535 become 0 first,
                // and Convert.ToUInt16 rounds fractional samples to the nearest integer.
                if (type == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    channel_17.Values.Add(result);
                else
                    channel_17.Values.Add(0);

            }



            /// 00
            if (channel_00.Values.Where(x => x > 0).Count() == 0)
                channel_00.Enable = false;
            // A channel is disabled when none of its values is positive, as for a cut type that
            // never occurred. It is still added, unlike disabled digital sub-channels.
            LogFile.Channels.Add(channel_00);


            /// 01
            if (channel_01.Values.Where(x => x > 0).Count() == 0)
                channel_01.Enable = false;
            LogFile.Channels.Add(channel_01);


            /// 02
            if (channel_02.Values.Where(x => x > 0).Count() == 0)
                channel_02.Enable = false;
            LogFile.Channels.Add(channel_02);


            /// 03
            if (channel_03.Values.Where(x => x > 0).Count() == 0)
                channel_03.Enable = false;
            LogFile.Channels.Add(channel_03);


            /// 04
            if (channel_04.Values.Where(x => x > 0).Count() == 0)
                channel_04.Enable = false;
            LogFile.Channels.Add(channel_04);


            /// 05
            if (channel_05.Values.Where(x => x > 0).Count() == 0)
                channel_05.Enable = false;
            LogFile.Channels.Add(channel_05);


            /// 06
            if (channel_06.Values.Where(x => x > 0).Count() == 0)
                channel_06.Enable = false;
            LogFile.Channels.Add(channel_06);


            /// 07
            if (channel_07.Values.Where(x => x > 0).Count() == 0)
                channel_07.Enable = false;
            LogFile.Channels.Add(channel_07);

            /// 08
            if (channel_08.Values.Where(x => x > 0).Count() == 0)
                channel_08.Enable = false;
            LogFile.Channels.Add(channel_08);

            /// 09
            if (channel_09.Values.Where(x => x > 0).Count() == 0)
                channel_09.Enable = false;
            LogFile.Channels.Add(channel_09);

            /// 10
            if (channel_10.Values.Where(x => x > 0).Count() == 0)
                channel_10.Enable = false;
            LogFile.Channels.Add(channel_10);


            /// 11
            if (channel_11.Values.Where(x => x > 0).Count() == 0)
                channel_11.Enable = false;
            LogFile.Channels.Add(channel_11);


            /// 12
            if (channel_12.Values.Where(x => x > 0).Count() == 0)
                channel_12.Enable = false;
            LogFile.Channels.Add(channel_12);


            /// 13
            if (channel_13.Values.Where(x => x > 0).Count() == 0)
                channel_13.Enable = false;
            LogFile.Channels.Add(channel_13);


            /// 14
            if (channel_14.Values.Where(x => x > 0).Count() == 0)
                channel_14.Enable = false;
            LogFile.Channels.Add(channel_14);


            /// 15
            if (channel_15.Values.Where(x => x > 0).Count() == 0)
                channel_15.Enable = false;
            LogFile.Channels.Add(channel_15);


            /// 16
            if (channel_16.Values.Where(x => x > 0).Count() == 0)
                channel_16.Enable = false;
            LogFile.Channels.Add(channel_16);


            /// 17
            if (channel_17.Values.Where(x => x > 0).Count() == 0)
                channel_17.Enable = false;
            // All eighteen are appended in type order, enabled or not; the group and order sort in
            // UpdateData later decides where they sit.
            LogFile.Channels.Add(channel_17);


        }

        /// <summary>
        /// Appends the entries of list whose Enable is true, in their list order; disabled entries
        /// are left out of the log entirely, and an empty list adds nothing.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> cList = (from x in list
                                             where x.Enable == true
                                             select x).ToList();



            foreach (DataloggerChannel channel in cList)
                LogFile.Channels.Add(channel);
        }
    }
}
