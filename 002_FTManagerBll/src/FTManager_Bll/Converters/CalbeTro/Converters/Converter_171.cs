/*
 * Decodes a version-171 datalogger word stream into the channel list of a DataloggerFile.
 * UpdateData first reads a fixed header and the channel descriptors. It then de-interleaves the
 * samples according to each channel's rate. After that, the packed digital, cut and flag channels
 * are expanded into separate channels and their packed placeholders are removed. Finally it
 * tightens the end time, adds the math channels the settings ask for, sorts by group and order,
 * and moves the time offset to the last two-step entry. Every helper writes into the shared
 * LogFile, so the order of calls inside UpdateData matters.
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
    /// Converter for one buffer layout. It has no instance state besides LogFile, so each
    /// UpdateData call rebuilds the channel list of whatever file was given to the constructor.
    /// </summary>
    public class Converter_171: IConverter
    {
        /// <summary>
        /// Passed to every GetMeasureValue call in the sample loop, whatever version word the
        /// header carries. The header's own version word is only stored in LogFile.Version.
        /// </summary>
        static readonly int VERSION = 171;

        /// <summary>
        /// Target object: UpdateData and every private helper read and write its Channels, times
        /// and Adjust. A second UpdateData call on the same instance replaces the Channels list
        /// built by the first.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// The file is stored as given. A null file makes UpdateData throw NullReferenceException
        /// at its first assignment to LogFile.Channels.
        /// </summary>
        public Converter_171(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust identifier straight from word 2, the same slot UpdateData stores in
        /// LogFile.AdjustID, without checking the start marker. A buffer of zero, one or two words
        /// gives -1; for example, words 0xAAAA, 171, 12, … return 12.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];

            return -1;
        }

        /// <summary>
        /// Fills LogFile from the whole buffer in one pass. Word 0 is the marker, 1 the version, 2
        /// the adjust id and 3 the total channel count. Words 4–11 hold four 32-bit counters as
        /// word pairs, and 12–31 hold ten digital channel word pairs. Words 32–33 are the cut
        /// channel's type and rate, then come one type/rate pair per remaining channel, then the
        /// interleaved samples up to the end. settings chooses the math channels and must be
        /// non-null when LogFile.Adjust is set.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // One read cursor is shared by the header, the descriptors and the samples. Each
            // buffer[Index++] consumes exactly one word, so the layout is purely positional and
            // one extra or missing read shifts everything after it.
            int Index = 0;

            //Versão 171
            if (buffer[Index++] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + (buffer[0]).ToString("X4"));
            // Reached only when word 0 equals 0xAAAA, which the unchecked cast turns into the
            // short -21846. An empty buffer throws ArgumentOutOfRangeException from the indexer
            // instead. The channel list is replaced rather than appended to, so channels from an
            // earlier load are dropped.
            LogFile.Channels = new List<DataloggerChannel>();
            // FileVersion comes from the DataloggerFile constant, not from the buffer, while
            // Version on the next line keeps the header word as read.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;

            LogFile.Version = buffer[Index++];
            LogFile.AdjustID = buffer[Index++];
            // ChannelsCount includes the eleven channels built below from the header (ten digital
            // placeholders plus the cut channel). The descriptor loop starts at the current list
            // size, so only the remainder is read as type/rate pairs.
            LogFile.ChannelsCount = buffer[Index++];

            // C# evaluates arguments left to right, so the first Index++ supplies the lower
            // position: odometer total uses words 4 and 5, partial 6 and 7, hour meter total 8 and
            // 9, partial 10 and 11. BitMisc.MakeUInt's parameter order decides which word becomes
            // the high half.
            LogFile.OdometerTotal = BitMisc.MakeUInt((UInt16)buffer[Index++], (UInt16)buffer[Index++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((UInt16)buffer[Index++], (UInt16)buffer[Index++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((UInt16)buffer[Index++], (UInt16)buffer[Index++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((UInt16)buffer[Index++], (UInt16)buffer[Index++]);

            // Each digital object receives two consecutive header words, 12–13 for the first up to
            // 30–31 for the tenth. The objects get their samples only later, through UpdateValues,
            // from the placeholder channels built next.
            DataloggerDigitalChannel Digital1ChannelBuffer = new DataloggerDigitalChannel(buffer[Index++], buffer[Index++]);
            DataloggerDigitalChannel2 Digital2ChannelBuffer = new DataloggerDigitalChannel2(buffer[Index++], buffer[Index++]);
            DataloggerDigitalChannel3 Digital3ChannelBuffer = new DataloggerDigitalChannel3(buffer[Index++], buffer[Index++]);
            DataloggerDigitalChannel4 Digital4ChannelBuffer = new DataloggerDigitalChannel4(buffer[Index++], buffer[Index++]);
            DataloggerDigitalChannel5 Digital5ChannelBuffer = new DataloggerDigitalChannel5(buffer[Index++], buffer[Index++]);
            DataloggerDigitalChannel6 Digital6ChannelBuffer = new DataloggerDigitalChannel6(buffer[Index++], buffer[Index++]);
            DataloggerDigitalChannel7 Digital7ChannelBuffer = new DataloggerDigitalChannel7(buffer[Index++], buffer[Index++]);
            DataloggerDigitalChannel8 Digital8ChannelBuffer = new DataloggerDigitalChannel8(buffer[Index++], buffer[Index++]);
            DataloggerDigitalChannel9 Digital9ChannelBuffer = new DataloggerDigitalChannel9(buffer[Index++], buffer[Index++]);
            DataloggerDigitalChannel10 Digital10ChannelBuffer = new DataloggerDigitalChannel10(buffer[Index++], buffer[Index++]);
            // Placeholder for the first digital object's packed samples. It must sit in
            // LogFile.Channels during the sample loop to receive its share of words, and it copies
            // the object's SampleRate so it takes them at the matching ticks.
            DataloggerChannel Digital11ChannelBuffer = new DataloggerChannel();

            Digital11ChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            Digital11ChannelBuffer.SampleRate = Digital1ChannelBuffer.SampleRate;
            LogFile.Channels.Add(Digital11ChannelBuffer);

            // Same placeholder pattern for digital objects 2 to 10. The placeholders get no
            // Enable, Visible or range settings because each one is removed once its samples have
            // been handed over.
            InSensor.MeasureTypeEnum ChannelTypeDigital2 = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            DataloggerChannel Digital2ChannelBuffer2 = new DataloggerChannel();
            Digital2ChannelBuffer2.ChannelType = ChannelTypeDigital2;
            Digital2ChannelBuffer2.SampleRate = Digital2ChannelBuffer.SampleRate;
            LogFile.Channels.Add(Digital2ChannelBuffer2);

            InSensor.MeasureTypeEnum ChannelTypeDigital3 = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            DataloggerChannel Digital3ChannelBuffer2 = new DataloggerChannel();
            Digital3ChannelBuffer2.ChannelType = ChannelTypeDigital3;
            Digital3ChannelBuffer2.SampleRate = Digital3ChannelBuffer.SampleRate;
            LogFile.Channels.Add(Digital3ChannelBuffer2);


            InSensor.MeasureTypeEnum ChannelTypeDigital4 = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            DataloggerChannel Digital4ChannelBuffer2 = new DataloggerChannel();
            Digital4ChannelBuffer2.ChannelType = ChannelTypeDigital4;
            Digital4ChannelBuffer2.SampleRate = Digital4ChannelBuffer.SampleRate;
            LogFile.Channels.Add(Digital4ChannelBuffer2);

            InSensor.MeasureTypeEnum ChannelTypeDigital5 = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            DataloggerChannel Digital5ChannelBuffer2 = new DataloggerChannel();
            Digital5ChannelBuffer2.ChannelType = ChannelTypeDigital5;
            Digital5ChannelBuffer2.SampleRate = Digital5ChannelBuffer.SampleRate;
            LogFile.Channels.Add(Digital5ChannelBuffer2);

            InSensor.MeasureTypeEnum ChannelTypeDigital6 = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            DataloggerChannel Digital6ChannelBuffer2 = new DataloggerChannel();
            Digital6ChannelBuffer2.ChannelType = ChannelTypeDigital6;
            Digital6ChannelBuffer2.SampleRate = Digital6ChannelBuffer.SampleRate;
            LogFile.Channels.Add(Digital6ChannelBuffer2);

            InSensor.MeasureTypeEnum ChannelTypeDigital7 = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            DataloggerChannel Digital7ChannelBuffer2 = new DataloggerChannel();
            Digital7ChannelBuffer2.ChannelType = ChannelTypeDigital7;
            Digital7ChannelBuffer2.SampleRate = Digital7ChannelBuffer.SampleRate;
            LogFile.Channels.Add(Digital7ChannelBuffer2);

            InSensor.MeasureTypeEnum ChannelTypeDigital8 = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            DataloggerChannel Digital8ChannelBuffer2 = new DataloggerChannel();
            Digital8ChannelBuffer2.ChannelType = ChannelTypeDigital8;
            Digital8ChannelBuffer2.SampleRate = Digital8ChannelBuffer.SampleRate;
            LogFile.Channels.Add(Digital8ChannelBuffer2);

            InSensor.MeasureTypeEnum ChannelTypeDigital9 = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            DataloggerChannel Digital9ChannelBuffer2 = new DataloggerChannel();
            Digital9ChannelBuffer2.ChannelType = ChannelTypeDigital9;
            Digital9ChannelBuffer2.SampleRate = Digital9ChannelBuffer.SampleRate;
            LogFile.Channels.Add(Digital9ChannelBuffer2);

            InSensor.MeasureTypeEnum ChannelTypeDigital10 = InSensor.MeasureTypeEnum.DigitalChannel10Index;
            DataloggerChannel Digital10ChannelBuffer2 = new DataloggerChannel();
            Digital10ChannelBuffer2.ChannelType = ChannelTypeDigital10;
            Digital10ChannelBuffer2.SampleRate = Digital10ChannelBuffer.SampleRate;
            LogFile.Channels.Add(Digital10ChannelBuffer2);


            // The cut descriptor is the word pair 32–33, read before the generic descriptors. Its
            // type comes from the buffer through TryParseEnum, with the new channel's current
            // ChannelType as second argument. The packed words it gathers are split later by
            // InsertCutChannel.
            DataloggerChannel CutChannelBuffer = new DataloggerChannel();
            CutChannelBuffer.ChannelType = ((int)buffer[Index++]).TryParseEnum<InSensor.MeasureTypeEnum>(CutChannelBuffer.ChannelType);
            CutChannelBuffer.SampleRate = buffer[Index++];
            LogFile.Channels.Add(CutChannelBuffer);




            // ChannelIndex starts at 11 here. With ChannelsCount 20 the loop reads 9 pairs from
            // words 34–51, and samples begin at word 52. A count of 11 or less reads no
            // descriptors, so samples begin at word 34.
            for (int ChannelIndex = LogFile.Channels.Count; ChannelIndex < LogFile.ChannelsCount; ChannelIndex++)
            {
                DataloggerChannel Channel = new DataloggerChannel();

                try
                {

                    // The first word of each pair is the type code, and the second is the rate.
                    Channel.ChannelType = ((int)buffer[Index++]).TryParseEnum<InSensor.MeasureTypeEnum>(Channel.ChannelType);

                    Channel.SampleRate = buffer[Index++];
                    // Display flags and smoothing are looked up by type alone, and every generic
                    // channel is treated as Analog for smoothing.
                    Channel.Enable = DataloggerUtils.GetEnabledChannels(Channel.ChannelType);
                    Channel.Visible = DataloggerUtils.GetVisibleChannels(Channel.ChannelType);
                    Channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, Channel.ChannelType);

                    Channel.MinValue = MeasureValueUtils.GetMeasureMinValue(Channel.ChannelType, LogFile.Adjust);
                    Channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(Channel.ChannelType, LogFile.Adjust);
                    Channel.FixScale = DataloggerUtils.GetFixedScaleConfig(Channel.ChannelType);
                    Channel.MinValue = 0;
                    Channel.MaxValue = 1;

                    Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    LogFile.Channels.Add(Channel);
                    // A zero rate aborts the whole decode because the sample loop takes each tick
                    // modulo the rate. The channel is already in the list when this throws.
                    if (Channel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // Writes the exception to the console and throws it again, so UpdateData stops
                    // with the header fields set and only the channels added so far.
                    Console.WriteLine(ex);
                    throw ex;
                }
            }


            // Sorting by rate fixes the order in which words are taken within one tick. LINQ
            // OrderBy is stable, so channels with equal rates keep their order of addition
            // (digital placeholders, cut, then descriptors). The buffer is read as if written in
            // exactly this order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Samples come in frames of 1000 ticks. At tick i a channel takes one word when i is a
            // multiple of its SampleRate, so SampleRate acts as a period in ticks. With rates 1
            // and 10, one frame is 1000 + 100 = 1100 words: one word at ticks 1–9, then two at
            // tick 10 with the rate-1 channel first. The outer loop repeats frames until the
            // buffer runs out.
            while (Index < buffer.Count)
            {
                for (int i = 1; i < 1001; i++)
                {
                    foreach (var Channel in LogFile.Channels)
                    {
                        // Resto is 0 exactly when i is a whole multiple of the rate. With a rate
                        // of 4 that happens at ticks 4, 8, …, 1000, giving 250 words per frame.
                        Double Resto = Convert.ToDouble(i) % Convert.ToDouble(Channel.SampleRate);

                        // This bounds check lets the last frame stop in mid-tick. The final frame
                        // can therefore be partial, and channels may end with different numbers of
                        // values.
                        if (Resto == 0)
                            if (Index < buffer.Count)
                                Channel.Values.Add(Channel.ChannelType.GetMeasureValue(buffer[Index++], LogFile.Adjust ,VERSION));
                    }
                }
            }

            // This runs before digital expansion and the final sort.
            LocateEndTime();

            // Splits the cut placeholder's collected words into typed cut channels. It needs the
            // placeholder's values, so it must run after the sample loop and before the
            // placeholder is removed below.
            InsertCutChannel(CutChannelBuffer);

            // Each digital object takes the samples its placeholder gathered. This must happen
            // before InsertDigitalChannels reads the objects' Channels lists and before the
            // placeholders are removed.
            Digital1ChannelBuffer.UpdateValues(Digital11ChannelBuffer);
            Digital2ChannelBuffer.UpdateValues(Digital2ChannelBuffer2);
            Digital3ChannelBuffer.UpdateValues(Digital3ChannelBuffer2);
            Digital4ChannelBuffer.UpdateValues(Digital4ChannelBuffer2);
            Digital5ChannelBuffer.UpdateValues(Digital5ChannelBuffer2);
            Digital6ChannelBuffer.UpdateValues(Digital6ChannelBuffer2);
            Digital7ChannelBuffer.UpdateValues(Digital7ChannelBuffer2);
            Digital8ChannelBuffer.UpdateValues(Digital8ChannelBuffer2);
            Digital9ChannelBuffer.UpdateValues(Digital9ChannelBuffer2);
            Digital10ChannelBuffer.UpdateValues(Digital10ChannelBuffer2);

            // New values for digital channels. Data showed in individual channel's buttons.
            InsertDigitalChannels(Digital1ChannelBuffer.Channels);
            InsertDigitalChannels(Digital2ChannelBuffer.Channels);
            InsertDigitalChannels(Digital3ChannelBuffer.Channels);
            InsertDigitalChannels(Digital4ChannelBuffer.Channels);
            InsertDigitalChannels(Digital5ChannelBuffer.Channels);
            InsertDigitalChannels(Digital6ChannelBuffer.Channels);
            InsertDigitalChannels(Digital7ChannelBuffer.Channels);
            InsertDigitalChannels(Digital8ChannelBuffer.Channels);
            InsertDigitalChannels(Digital9ChannelBuffer.Channels);
            InsertDigitalChannels(Digital10ChannelBuffer.Channels);


            // The placeholders and the cut placeholder leave the list only now, after every step
            // that reads their values has run. The expanded channels added above take their place.
            LogFile.Channels.Remove(Digital11ChannelBuffer);//Old digital channel
            LogFile.Channels.Remove(Digital2ChannelBuffer2);//Old digital channel
            LogFile.Channels.Remove(Digital3ChannelBuffer2);//Old digital channel
            LogFile.Channels.Remove(Digital4ChannelBuffer2);//Old digital channel
            LogFile.Channels.Remove(Digital5ChannelBuffer2);//Old digital channel
            LogFile.Channels.Remove(Digital6ChannelBuffer2);//Old digital channel
            LogFile.Channels.Remove(Digital7ChannelBuffer2);//Old digital channel
            LogFile.Channels.Remove(Digital8ChannelBuffer2);//Old digital channel
            LogFile.Channels.Remove(Digital9ChannelBuffer2);//Old digital channel
            LogFile.Channels.Remove(Digital10ChannelBuffer2);//Old digital channel
            LogFile.Channels.Remove(CutChannelBuffer);//Old cut channel
           
            // VeldeNix Flags

            var ExtIgn_Chaneel = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            // Only the first channel of this type is expanded and removed; any further channel of
            // the same type stays packed in the list. Expansion follows the digital steps: build
            // the expander with the source's SampleRate, feed it the source, add its enabled
            // channels, then drop the source.
            if (ExtIgn_Chaneel != null)
            {
                var ExtIgn_ChannelValue = new DataloggerDigitalVeldeNixFlags(ExtIgn_Chaneel.SampleRate);
                ExtIgn_ChannelValue.UpdateValues(ExtIgn_Chaneel);
                InsertDigitalChannels(ExtIgn_ChannelValue.Channels);
                LogFile.Channels.Remove(ExtIgn_Chaneel);//Old digital channel
            }

            // Same steps for the B flags type, with its own expander instance.
            var ExtIgnB_Chaneel = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();
            if (ExtIgnB_Chaneel != null)
            {
                var ExtIgnB_ChannelValue = new DataloggerDigitalVeldeNixFlags(ExtIgnB_Chaneel.SampleRate);
                ExtIgnB_ChannelValue.UpdateValues(ExtIgnB_Chaneel);
                InsertDigitalChannels(ExtIgnB_ChannelValue.Channels);
                LogFile.Channels.Remove(ExtIgnB_Chaneel);//Old digital channel
            }

            // Same steps for the advanced diagnostic channel, using a separate expander type.
            var ADVDiag_Chaneel = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            if (ADVDiag_Chaneel != null)
            {
                var ADVDiag_ChannelValue = new DataloggerDigitalAdvancedDiag(ADVDiag_Chaneel.SampleRate);
                ADVDiag_ChannelValue.UpdateValues(ADVDiag_Chaneel);
                InsertDigitalChannels(ADVDiag_ChannelValue.Channels);
                LogFile.Channels.Remove(ADVDiag_Chaneel);//Old digital channel
            }
          
            // Color, group and order are looked up by type, and Group and Order drive the final
            // sort. GetChannelColor is called once per color component. The math channels are
            // added after this loop, so it never touches them.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }
            //Insere os canais matemáticos
            InsertMathChannels(settings);

            // Final display order is by Group, then Order, with ties keeping list order. This
            // replaces the rate order used for reading. Math channels take part with whatever
            // Group and Order their Create methods set.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last, so its search sees the channels added by the digital and flag expansions.
            // It can move OffSetTime and then run LocateEndTime again.
            LocateStartTime();
              
        }
        /// <summary>
        /// Localiza o fim do LOG
        /// </summary>
        private void LocateEndTime()
        {
            // Starts from the stored end time, so this method can only keep or lower
            // LogFile.EndTime.
            double EndTime = LogFile.EndTime;

            // If no channel of the file's TopChannel type is in the list, EndTime stays at the
            // stored value and nothing changes.
            DataloggerChannel TopChannel = LogFile.GetChannelByType(LogFile.TopChannel);

            // The sample index comes from the top channel's own length, and the time is converted
            // with the top channel's own rate.
            if (TopChannel != null)
                EndTime = TopChannel.GetTime(TopChannel.Values.Count - 1, LogFile.OffSetTime);

            // Only a shorter end replaces the stored one. With 120.0 stored, a top channel ending
            // at 95.5 gives 95.5, while one ending at 130.0 leaves 120.0.
            if (EndTime < LogFile.EndTime)
                LogFile.EndTime = EndTime;
        }

        /// <summary>
        /// Moves the time offset to the last rising edge of the validated two-step channel when a
        /// channel of that type is in the list. If it is absent, OffSetTime, StartTime and EndTime
        /// are left as they were.
        /// </summary>
        private void LocateStartTime()
        {

            InSensor.MeasureTypeEnum TWO_STEP_Validated = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;

            //Verifica se existe a entrada Validade do TwoStep
            var TWO_STEP_Validated_Channel = LogFile.Channels.Where(x => x.ChannelType == TWO_STEP_Validated).FirstOrDefault();

            //Caso exista refaz o OffSetTime
            if (TWO_STEP_Validated_Channel != null)
            {

                // InTwoStep marks being inside a run of 1s, so only the first sample of each run
                // is recorded.
                bool InTwoStep = false;
                double StartTime = 0;

                // Values 0,1,1,0,1,0 record index 1, reset at index 3, then record index 4, so
                // StartTime ends as the time of sample 4. Values other than 0 and 1 neither start
                // nor end a run.
                for (int i = 0; i < TWO_STEP_Validated_Channel.Values.Count; i++)
                {
                    //Loca a entrada do TwoStep
                    if (TWO_STEP_Validated_Channel.Values[i] == 1 && !InTwoStep)
                    {
                        // The time is computed with the offset in force before this method changes
                        // it.
                        StartTime = TWO_STEP_Validated_Channel.GetTime(i, LogFile.OffSetTime);
                        InTwoStep = true;
                    }
                    else if (TWO_STEP_Validated_Channel.Values[i] == 0)
                    {
                        InTwoStep = false;
                    }
                }

                // When the channel holds no 1, StartTime stays 0, so the offset is set to 0 rather
                // than left unchanged.
                LogFile.OffSetTime = StartTime;

                // -1 is written only when an entry was found at a positive time. Otherwise
                // LogFile.StartTime keeps its value.
                if (StartTime > 0)
                    LogFile.StartTime = -1;

                // The end is evaluated again because the top channel's last time is computed with
                // OffSetTime, which has just changed. It can still only lower EndTime.
                LocateEndTime();

            }
        }

        /// <summary>
        /// Rebuilds the math channels from settings: channels with a math type are dropped, then
        /// each requested one is created from LogFile. Each creation has its own empty catch, so
        /// one failing math channel is just missing and the others are still added. With no adjust
        /// the method returns at once and removes nothing.
        /// </summary>
        private void InsertMathChannels(List<FTManagerChannelConfig> Settings)
        {
            if (LogFile.Adjust == null)
                return;

            // Removal runs before the additions, so math types that came from the buffer's
            // descriptors are replaced rather than duplicated.
            LogFile.Channels.RemoveAll(x => DataloggerFile.MATH_CHANNELS.Contains(x.ChannelType));

            // Find only tests whether the ID is present, so duplicate settings for one ID still
            // produce a single channel.
            if (Settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
                }
                catch
                {
                }
            }

            if (Settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.DiffSpeed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
                }
                catch
                {
                }
            }

            if (Settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch
                {
                }
            }

            if (Settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftBySpeed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch
                {
                }
            }

            // Either of the two slip IDs triggers the clutch slip channel, and having both still
            // adds it only once.
            if (Settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Flywheel_Clutch_Slip_Math) != null || Settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Clutch_Slip_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
                }
                catch
                {
                }
            }

            if (Settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.EGT_Average_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
                }
                catch
                {
                }
            }

            if (Settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlowTotal_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
                }
                catch
                {
                }
            }

            if (Settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelDiffPress_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel());
                }
                catch
                {
                }
            }

            if (Settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Inputshaft_Compensed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel());
                }
                catch
                {
                }
            }

            if (Settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Distance_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_Distance_MathChannel());
                }
                catch
                {
                }
            }

            if (Settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Boost_FuelFlow_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_BoostFuelFlow_MathChannel());
                }
                catch
                {
                }
            }

            if (Settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlow_RPM_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_FuelFlowRPM_MathChannel());
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Splits each packed cut word into one value per cut kind: the high byte chooses the kind
        /// and the low byte is the value. Each new channel copies the placeholder's rate and gets
        /// Cut value type, no smoothing and a 0–100 range. Each one also receives exactly one value
        /// per placeholder sample, so it stays as long as the source.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            //New cut channels
            DataloggerChannel CUT_SECURE_MODE_RPMChannelBuffer = new DataloggerChannel();
            // The blocks below repeat the same setup for the other cut types. Only ChannelType
            // differs, and Visible and Enable are looked up for that type.
            CUT_SECURE_MODE_RPMChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            CUT_SECURE_MODE_RPMChannelBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_SECURE_MODE_RPMChannelBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_SECURE_MODE_RPMChannelBuffer.Smooth = 0;
            CUT_SECURE_MODE_RPMChannelBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_SECURE_MODE_RPMChannelBuffer.ChannelType);
            CUT_SECURE_MODE_RPMChannelBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_SECURE_MODE_RPMChannelBuffer.ChannelType);
            CUT_SECURE_MODE_RPMChannelBuffer.MinValue = 0;
            CUT_SECURE_MODE_RPMChannelBuffer.MaxValue = 100;

            DataloggerChannel CUT_HARD_CUT_RPMChannelBuffer = new DataloggerChannel();
            CUT_HARD_CUT_RPMChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            CUT_HARD_CUT_RPMChannelBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_HARD_CUT_RPMChannelBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_HARD_CUT_RPMChannelBuffer.Smooth = 0;
            CUT_HARD_CUT_RPMChannelBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_HARD_CUT_RPMChannelBuffer.ChannelType);
            CUT_HARD_CUT_RPMChannelBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_HARD_CUT_RPMChannelBuffer.ChannelType);
            CUT_HARD_CUT_RPMChannelBuffer.MinValue = 0;
            CUT_HARD_CUT_RPMChannelBuffer.MaxValue = 100;

            DataloggerChannel CUT_BURNOUT_CUT_RPMChannelBuffer = new DataloggerChannel();
            CUT_BURNOUT_CUT_RPMChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            CUT_BURNOUT_CUT_RPMChannelBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_BURNOUT_CUT_RPMChannelBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_BURNOUT_CUT_RPMChannelBuffer.Smooth = 0;
            CUT_BURNOUT_CUT_RPMChannelBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_BURNOUT_CUT_RPMChannelBuffer.ChannelType);
            CUT_BURNOUT_CUT_RPMChannelBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_BURNOUT_CUT_RPMChannelBuffer.ChannelType);
            CUT_BURNOUT_CUT_RPMChannelBuffer.MinValue = 0;
            CUT_BURNOUT_CUT_RPMChannelBuffer.MaxValue = 100;

            DataloggerChannel CUT_BURNOUT_LIMIT_RPMChannelBuffer = new DataloggerChannel();
            CUT_BURNOUT_LIMIT_RPMChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            CUT_BURNOUT_LIMIT_RPMChannelBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_BURNOUT_LIMIT_RPMChannelBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_BURNOUT_LIMIT_RPMChannelBuffer.Smooth = 0;
            CUT_BURNOUT_LIMIT_RPMChannelBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_BURNOUT_LIMIT_RPMChannelBuffer.ChannelType);
            CUT_BURNOUT_LIMIT_RPMChannelBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_BURNOUT_LIMIT_RPMChannelBuffer.ChannelType);
            CUT_BURNOUT_LIMIT_RPMChannelBuffer.MinValue = 0;
            CUT_BURNOUT_LIMIT_RPMChannelBuffer.MaxValue = 100;

            DataloggerChannel CUT_TWOSTEP_CUT_RPMChannelBuffer = new DataloggerChannel();
            CUT_TWOSTEP_CUT_RPMChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            CUT_TWOSTEP_CUT_RPMChannelBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_TWOSTEP_CUT_RPMChannelBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_TWOSTEP_CUT_RPMChannelBuffer.Smooth = 0;
            CUT_TWOSTEP_CUT_RPMChannelBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_TWOSTEP_CUT_RPMChannelBuffer.ChannelType);
            CUT_TWOSTEP_CUT_RPMChannelBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_TWOSTEP_CUT_RPMChannelBuffer.ChannelType);
            CUT_TWOSTEP_CUT_RPMChannelBuffer.MinValue = 0;
            CUT_TWOSTEP_CUT_RPMChannelBuffer.MaxValue = 100;

            DataloggerChannel CUT_REVLIMITER_CTRLChannelBuffer = new DataloggerChannel();
            CUT_REVLIMITER_CTRLChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            CUT_REVLIMITER_CTRLChannelBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_REVLIMITER_CTRLChannelBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_REVLIMITER_CTRLChannelBuffer.Smooth = 0;
            CUT_REVLIMITER_CTRLChannelBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_REVLIMITER_CTRLChannelBuffer.ChannelType);
            CUT_REVLIMITER_CTRLChannelBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_REVLIMITER_CTRLChannelBuffer.ChannelType);
            CUT_REVLIMITER_CTRLChannelBuffer.MinValue = 0;
            CUT_REVLIMITER_CTRLChannelBuffer.MaxValue = 100;

            DataloggerChannel CUT_EXTERN_LIMITChannelBuffer = new DataloggerChannel();
            CUT_EXTERN_LIMITChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            CUT_EXTERN_LIMITChannelBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_EXTERN_LIMITChannelBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_EXTERN_LIMITChannelBuffer.Smooth = 0;
            CUT_EXTERN_LIMITChannelBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_EXTERN_LIMITChannelBuffer.ChannelType);
            CUT_EXTERN_LIMITChannelBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_EXTERN_LIMITChannelBuffer.ChannelType);
            CUT_EXTERN_LIMITChannelBuffer.MinValue = 0;
            CUT_EXTERN_LIMITChannelBuffer.MaxValue = 100;

            DataloggerChannel CUT_DRVSHFTLIMITERChannelBuffer = new DataloggerChannel();
            CUT_DRVSHFTLIMITERChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            CUT_DRVSHFTLIMITERChannelBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_DRVSHFTLIMITERChannelBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_DRVSHFTLIMITERChannelBuffer.Smooth = 0;
            CUT_DRVSHFTLIMITERChannelBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_DRVSHFTLIMITERChannelBuffer.ChannelType);
            CUT_DRVSHFTLIMITERChannelBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_DRVSHFTLIMITERChannelBuffer.ChannelType);
            CUT_DRVSHFTLIMITERChannelBuffer.MinValue = 0;
            CUT_DRVSHFTLIMITERChannelBuffer.MaxValue = 100;

            DataloggerChannel CUT_THREESTEP_CUT_RPMChannelBuffer = new DataloggerChannel();
            CUT_THREESTEP_CUT_RPMChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            CUT_THREESTEP_CUT_RPMChannelBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_THREESTEP_CUT_RPMChannelBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_THREESTEP_CUT_RPMChannelBuffer.Smooth = 0;
            CUT_THREESTEP_CUT_RPMChannelBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_THREESTEP_CUT_RPMChannelBuffer.ChannelType);
            CUT_THREESTEP_CUT_RPMChannelBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_THREESTEP_CUT_RPMChannelBuffer.ChannelType);
            CUT_THREESTEP_CUT_RPMChannelBuffer.MinValue = 0;
            CUT_THREESTEP_CUT_RPMChannelBuffer.MaxValue = 100;

            DataloggerChannel CUT_MSDCUTSECURE_RPMChannelBuffer = new DataloggerChannel();
            CUT_MSDCUTSECURE_RPMChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            CUT_MSDCUTSECURE_RPMChannelBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_MSDCUTSECURE_RPMChannelBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_MSDCUTSECURE_RPMChannelBuffer.Smooth = 0;
            CUT_MSDCUTSECURE_RPMChannelBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_MSDCUTSECURE_RPMChannelBuffer.ChannelType);
            CUT_MSDCUTSECURE_RPMChannelBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_MSDCUTSECURE_RPMChannelBuffer.ChannelType);
            CUT_MSDCUTSECURE_RPMChannelBuffer.MinValue = 0;
            CUT_MSDCUTSECURE_RPMChannelBuffer.MaxValue = 100;

            DataloggerChannel CUT_WHEELIE_CTRLChannelBuffer = new DataloggerChannel();
            CUT_WHEELIE_CTRLChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            CUT_WHEELIE_CTRLChannelBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_WHEELIE_CTRLChannelBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_WHEELIE_CTRLChannelBuffer.Smooth = 0;
            CUT_WHEELIE_CTRLChannelBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_WHEELIE_CTRLChannelBuffer.ChannelType);
            CUT_WHEELIE_CTRLChannelBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_WHEELIE_CTRLChannelBuffer.ChannelType);
            CUT_WHEELIE_CTRLChannelBuffer.MinValue = 0;
            CUT_WHEELIE_CTRLChannelBuffer.MaxValue = 100;

            DataloggerChannel CUT_DAVIS_CTRLChannelBuffer = new DataloggerChannel();
            CUT_DAVIS_CTRLChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            CUT_DAVIS_CTRLChannelBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_DAVIS_CTRLChannelBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_DAVIS_CTRLChannelBuffer.Smooth = 0;
            CUT_DAVIS_CTRLChannelBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_DAVIS_CTRLChannelBuffer.ChannelType);
            CUT_DAVIS_CTRLChannelBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_DAVIS_CTRLChannelBuffer.ChannelType);
            CUT_DAVIS_CTRLChannelBuffer.MinValue = 0;
            CUT_DAVIS_CTRLChannelBuffer.MaxValue = 100;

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

            DataloggerChannel CUT_ALS_CTRLBuffer = new DataloggerChannel();
            CUT_ALS_CTRLBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            CUT_ALS_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_ALS_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_ALS_CTRLBuffer.Smooth = 0;
            CUT_ALS_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_ALS_CTRLBuffer.ChannelType);
            CUT_ALS_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_ALS_CTRLBuffer.ChannelType);
            CUT_ALS_CTRLBuffer.MinValue = 0;
            CUT_ALS_CTRLBuffer.MaxValue = 100;

            DataloggerChannel CUT_GEARCHGMNGR_CTRLBuffer = new DataloggerChannel();
            CUT_GEARCHGMNGR_CTRLBuffer.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            CUT_GEARCHGMNGR_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            CUT_GEARCHGMNGR_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_GEARCHGMNGR_CTRLBuffer.Smooth = 0;
            CUT_GEARCHGMNGR_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(CUT_GEARCHGMNGR_CTRLBuffer.ChannelType);
            CUT_GEARCHGMNGR_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(CUT_GEARCHGMNGR_CTRLBuffer.ChannelType);
            CUT_GEARCHGMNGR_CTRLBuffer.MinValue = 0;
            CUT_GEARCHGMNGR_CTRLBuffer.MaxValue = 100;



            // One pass over the placeholder's samples appends to every cut channel at once,
            // keeping their indexes aligned with the source.
            for (int sample = 0; sample < cutChannelBuffer.Values.Count; sample++)
            {
                double cutValue = cutChannelBuffer.Values[sample];

                // Convert.ToUInt16 throws OverflowException outside 0–65535, so such values are
                // treated as 0 instead.
                if (cutValue > UInt16.MaxValue || cutValue < 0)
                    cutValue = 0;

                // For example, 1000 is 0x03E8, giving high byte 3 as the cut kind and low byte 232
                // as the value, and 0 gives kind 0 with value 0. Convert.ToUInt16 rounds a
                // fractional value to the nearest integer, ties to even.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(cutValue));
                double cutRpm = BitMisc.GetLowByte(Convert.ToUInt16(cutValue));

                // At most one channel matches per sample and all the others get 0. A kind outside
                // every comparison gives 0 to all, and a match with low byte 0 also adds 0.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    CUT_SECURE_MODE_RPMChannelBuffer.Values.Add(cutRpm);
                else
                    CUT_SECURE_MODE_RPMChannelBuffer.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    CUT_HARD_CUT_RPMChannelBuffer.Values.Add(cutRpm);
                else
                    CUT_HARD_CUT_RPMChannelBuffer.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    CUT_BURNOUT_CUT_RPMChannelBuffer.Values.Add(cutRpm);
                else
                    CUT_BURNOUT_CUT_RPMChannelBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    CUT_BURNOUT_LIMIT_RPMChannelBuffer.Values.Add(cutRpm);
                else
                    CUT_BURNOUT_LIMIT_RPMChannelBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    CUT_TWOSTEP_CUT_RPMChannelBuffer.Values.Add(cutRpm);
                else
                    CUT_TWOSTEP_CUT_RPMChannelBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    CUT_REVLIMITER_CTRLChannelBuffer.Values.Add(cutRpm);
                else
                    CUT_REVLIMITER_CTRLChannelBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    CUT_EXTERN_LIMITChannelBuffer.Values.Add(cutRpm);
                else
                    CUT_EXTERN_LIMITChannelBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    CUT_DRVSHFTLIMITERChannelBuffer.Values.Add(cutRpm);
                else
                    CUT_DRVSHFTLIMITERChannelBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    CUT_THREESTEP_CUT_RPMChannelBuffer.Values.Add(cutRpm);
                else
                    CUT_THREESTEP_CUT_RPMChannelBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    CUT_MSDCUTSECURE_RPMChannelBuffer.Values.Add(cutRpm);
                else
                    CUT_MSDCUTSECURE_RPMChannelBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    CUT_WHEELIE_CTRLChannelBuffer.Values.Add(cutRpm);
                else
                    CUT_WHEELIE_CTRLChannelBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    CUT_DAVIS_CTRLChannelBuffer.Values.Add(cutRpm);
                else
                    CUT_DAVIS_CTRLChannelBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    CUT_GEARCHANGEOUT_CTRLBuffer.Values.Add(cutRpm);
                else
                    CUT_GEARCHANGEOUT_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    CUT_GEARCHANGE_CTRLBuffer.Values.Add(cutRpm);
                else
                    CUT_GEARCHANGE_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    CUT_PITLIMIT_CTRLBuffer.Values.Add(cutRpm);
                else
                    CUT_PITLIMIT_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    CUT_TRACTION_CTRLBuffer.Values.Add(cutRpm);
                else
                    CUT_TRACTION_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL)
                    CUT_ALS_CTRLBuffer.Values.Add(cutRpm);
                else
                    CUT_ALS_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    CUT_GEARCHGMNGR_CTRLBuffer.Values.Add(cutRpm);
                else
                    CUT_GEARCHGMNGR_CTRLBuffer.Values.Add(0);


            }

            //** Disable channel if all values == 0
            if (CUT_SECURE_MODE_RPMChannelBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_SECURE_MODE_RPMChannelBuffer.Enable = false;

            // A cut channel with no positive value is still added, only disabled.
            // InsertDigitalChannels, by contrast, leaves disabled channels out. An empty
            // placeholder disables every cut channel.
            LogFile.Channels.Add(CUT_SECURE_MODE_RPMChannelBuffer);


            if (CUT_HARD_CUT_RPMChannelBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_HARD_CUT_RPMChannelBuffer.Enable = false;

            LogFile.Channels.Add(CUT_HARD_CUT_RPMChannelBuffer);


            if (CUT_BURNOUT_CUT_RPMChannelBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_BURNOUT_CUT_RPMChannelBuffer.Enable = false;

            LogFile.Channels.Add(CUT_BURNOUT_CUT_RPMChannelBuffer);

            if (CUT_BURNOUT_LIMIT_RPMChannelBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_BURNOUT_LIMIT_RPMChannelBuffer.Enable = false;

            LogFile.Channels.Add(CUT_BURNOUT_LIMIT_RPMChannelBuffer);

            if (CUT_TWOSTEP_CUT_RPMChannelBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_TWOSTEP_CUT_RPMChannelBuffer.Enable = false;

            LogFile.Channels.Add(CUT_TWOSTEP_CUT_RPMChannelBuffer);

            if (CUT_REVLIMITER_CTRLChannelBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_REVLIMITER_CTRLChannelBuffer.Enable = false;

            LogFile.Channels.Add(CUT_REVLIMITER_CTRLChannelBuffer);

            if (CUT_EXTERN_LIMITChannelBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_EXTERN_LIMITChannelBuffer.Enable = false;

            LogFile.Channels.Add(CUT_EXTERN_LIMITChannelBuffer);

            if (CUT_DRVSHFTLIMITERChannelBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_DRVSHFTLIMITERChannelBuffer.Enable = false;

            LogFile.Channels.Add(CUT_DRVSHFTLIMITERChannelBuffer);

            if (CUT_THREESTEP_CUT_RPMChannelBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_THREESTEP_CUT_RPMChannelBuffer.Enable = false;

            LogFile.Channels.Add(CUT_THREESTEP_CUT_RPMChannelBuffer);

            if (CUT_MSDCUTSECURE_RPMChannelBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_MSDCUTSECURE_RPMChannelBuffer.Enable = false;

            LogFile.Channels.Add(CUT_MSDCUTSECURE_RPMChannelBuffer);

            if (CUT_WHEELIE_CTRLChannelBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_WHEELIE_CTRLChannelBuffer.Enable = false;

            LogFile.Channels.Add(CUT_WHEELIE_CTRLChannelBuffer);

            if (CUT_DAVIS_CTRLChannelBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_DAVIS_CTRLChannelBuffer.Enable = false;

            LogFile.Channels.Add(CUT_DAVIS_CTRLChannelBuffer);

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

            if (CUT_ALS_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_ALS_CTRLBuffer.Enable = false;

            LogFile.Channels.Add(CUT_ALS_CTRLBuffer);

            if (CUT_GEARCHGMNGR_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                CUT_GEARCHGMNGR_CTRLBuffer.Enable = false;

            LogFile.Channels.Add(CUT_GEARCHGMNGR_CTRLBuffer);
        }
        /// <summary>
        ///     Obtain the values form the selected digital channels and add them in the channel view.
        /// </summary>
        /// <param name="list">List of selected digital channels data per channel.</param>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            // Channels not marked Enable are left out of the file entirely. The rest are appended
            // at the end, and the final sort in UpdateData places them.
            List<DataloggerChannel> EnableChannels = list.Where(x => x.Enable).ToList();

            foreach(DataloggerChannel ch in EnableChannels)
                LogFile.Channels.Add(ch);
        }
    }
}
