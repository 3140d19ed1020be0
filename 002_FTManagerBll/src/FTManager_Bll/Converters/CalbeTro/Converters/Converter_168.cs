/*
 * Converts a raw datalogger dump of signed 16-bit words into the channels of a DataloggerFile,
 * passing 168 to the value conversion for every sample. UpdateData walks the buffer with a single
 * cursor. It checks a start marker and fills the header fields, then defines nine packed digital
 * channels, one packed cut channel and the analog channels the header lists. It then reads
 * interleaved samples in blocks of 1000 ticks. Afterwards it expands the packed channels into
 * individual digital and cut channels, drops the packed sources, assigns colors, groups and
 * orders, adds derived math channels, sorts the result and locates the end and start times.
 * GetAdjustID reads the adjust ID from the same header slot UpdateData uses, so the ID can be
 * taken from a buffer without converting it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using static FTManager_Bll.CalbeTro.DataloggerFile;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Fills the DataloggerFile in place. Each step of UpdateData writes into LogFile.Channels, so
    /// every helper depends on the state of the channel list left by the steps before it.
    /// </summary>
    public class Converter_168 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue with each sample, so value conversion
        /// receives 168 whatever version word is stored in LogFile.Version.
        /// </summary>
        private static readonly int VERSION = 168; 

        /// <summary>
        /// File being filled. UpdateData replaces its channel list and header fields, and the
        /// private helpers read and write it as shared state.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_168(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Returns the third word, which is the adjust ID slot in the layout UpdateData reads
        /// (marker, version, adjust ID). Buffers with fewer than three words give -1.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;
        }

        /// <summary>
        /// Parses the whole buffer into LogFile, and the order of its steps matters. Samples are
        /// read only after the channel list is sorted by rate, and packed channels are expanded
        /// only after they hold samples. Group and Order must be set before the final sort. A bad
        /// marker, a zero analog sample rate or a block that consumes nothing throws, leaving
        /// LogFile partly filled.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // Single read cursor for the whole buffer, so fields must be read in exactly this
            // order. Word 0 must equal -21846 (0xAAAA as a signed 16-bit value), or the log is
            // rejected before anything is written.
            int i = 0;

            //Cabeçalho
            if (buffer[i++] != -21846)
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // A fresh list, so channels left in the same LogFile by an earlier conversion are
            // dropped.
            LogFile.Channels = new List<DataloggerChannel>();
            // FileVersion gets the application constant, while Version keeps the version word read
            // from index 1 of the buffer.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[i++];
            LogFile.AdjustID = buffer[i++];
            LogFile.ChannelsCount = buffer[i++];
            // Each of these four totals combines two consecutive words, in buffer order, through
            // BitMisc.MakeUInt. The header up to here spans indices 0 to 11.
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);

            // Nine packed digital channel descriptors, two words each, occupy indices 12 to 29.
            // The objects are kept so that their UpdateValues can later split the sampled words
            // into individual channels.
            var DigitalChannels = new DataloggerDigitalChannel(buffer[i++], buffer[i++]);
            var DigitalChannels_2 = new DataloggerDigitalChannel2(buffer[i++], buffer[i++]);
            var DigitalChannels_3 = new DataloggerDigitalChannel3(buffer[i++], buffer[i++]);
            var DigitalChannels_4 = new DataloggerDigitalChannel4(buffer[i++], buffer[i++]);
            var DigitalChannels_5 = new DataloggerDigitalChannel5(buffer[i++], buffer[i++]);
            var DigitalChannels_6 = new DataloggerDigitalChannel6(buffer[i++], buffer[i++]);
            var DigitalChannels_7 = new DataloggerDigitalChannel7(buffer[i++], buffer[i++]);
            var DigitalChannels_8 = new DataloggerDigitalChannel8(buffer[i++], buffer[i++]);
            var DigitalChannels_9 = new DataloggerDigitalChannel9(buffer[i++], buffer[i++]);

            // ch0 to ch8 are placeholders that only collect raw samples. Each takes its sample
            // rate from its descriptor, and all are removed once expanded.
            DataloggerChannel ch0 = new DataloggerChannel();
            ch0.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            ch0.SampleRate = DigitalChannels.SampleRate;
            LogFile.Channels.Add(ch0);

            DataloggerChannel ch1 = new DataloggerChannel();
            ch1.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            ch1.SampleRate = DigitalChannels_2.SampleRate;
            LogFile.Channels.Add(ch1);

            DataloggerChannel ch2 = new DataloggerChannel();
            ch2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            ch2.SampleRate = DigitalChannels_3.SampleRate;
            LogFile.Channels.Add(ch2);

            DataloggerChannel ch3 = new DataloggerChannel();
            ch3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            ch3.SampleRate = DigitalChannels_4.SampleRate;
            LogFile.Channels.Add(ch3);

            DataloggerChannel ch4 = new DataloggerChannel();
            ch4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            ch4.SampleRate = DigitalChannels_5.SampleRate;
            LogFile.Channels.Add(ch4);

            DataloggerChannel ch5 = new DataloggerChannel();
            ch5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            ch5.SampleRate = DigitalChannels_6.SampleRate;
            LogFile.Channels.Add(ch5);

            DataloggerChannel ch6 = new DataloggerChannel();
            ch6.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            ch6.SampleRate = DigitalChannels_7.SampleRate;
            LogFile.Channels.Add(ch6);

            DataloggerChannel ch7 = new DataloggerChannel();
            ch7.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            ch7.SampleRate = DigitalChannels_8.SampleRate;
            LogFile.Channels.Add(ch7);

            DataloggerChannel ch8 = new DataloggerChannel();
            ch8.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            ch8.SampleRate = DigitalChannels_9.SampleRate;
            LogFile.Channels.Add(ch8);

            // ch9 collects packed cut words. Its type and rate come from indices 30 and 31, and
            // InsertCutChannel later splits its samples.
            DataloggerChannel ch9 = new DataloggerChannel();
            ch9.ChannelType = ((int)buffer[i++]).TryParseEnum(ch9.ChannelType);
            ch9.SampleRate = buffer[i++];
            LogFile.Channels.Add(ch9);

            // Reads the remaining analog channel definitions, type word then rate word, until the
            // list reaches the header's ChannelsCount. Example: with ChannelsCount 12 the loop
            // runs for c = 10 and 11 and reads indices 32 to 35, so sampling starts at 36. With
            // ChannelsCount 10 or less, nothing is read here.
            for (int c = LogFile.Channels.Count; c < LogFile.ChannelsCount; c++)
            {
                DataloggerChannel ch = new DataloggerChannel();
                try
                {                    
                    ch.ChannelType = ((int)buffer[i++]).TryParseEnum(ch.ChannelType);
                    ch.SampleRate = buffer[i++];
                    ch.Enable = DataloggerUtils.GetEnabledChannels(ch.ChannelType);
                    ch.Visible = DataloggerUtils.GetVisibleChannels(ch.ChannelType);
                    ch.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, ch.ChannelType);
                    ch.MinValue = MeasureValueUtils.GetMeasureMinValue(ch.ChannelType, LogFile.Adjust);
                    ch.MaxValue = MeasureValueUtils.GetMeasureMaxValue(ch.ChannelType, LogFile.Adjust);                   
                    ch.FixScale = DataloggerUtils.GetFixedScaleConfig(ch.ChannelType);

                    // These channels end with a 0 to 1 range; the limits computed just above from
                    // MeasureValueUtils are replaced.
                    ch.MinValue = 0;
                    ch.MaxValue = 1;

                    ch.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;
                    LogFile.Channels.Add(ch);

                    // A zero rate is checked after the channel was already added. The exception
                    // goes through the catch below and aborts the whole conversion.
                    if (ch.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");

                }
                catch (Exception exc)
                {
                    // The failure is printed to the console and then passed on to the caller.
                    Console.WriteLine(exc);
                    throw exc;
                }
            }

            //Organiza os canais pelo sample
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            //Adiciona a amostra básica (1ms)
            while (i < buffer.Count)
            {
                // Each pass reads one block of 1000 ticks. The sort just above sets the order of
                // words within a tick: channels are visited by ascending sample rate. Because
                // OrderBy is stable, equal rates keep creation order (ch0 to ch9, then the analog
                // channels in header order).
                int startIndex = i;

                // A channel takes a word at every tick that is a multiple of its rate. Example:
                // rates 1, 10 and 100 take 1000, 100 and 10 words per block. At tick 10 the word
                // for the rate-1 channel comes first, then the word for the rate-10 channel.
                for (int sample = 1; sample <= 1000; sample++)
                {
                    foreach(DataloggerChannel ch in LogFile.Channels)
                    {
                        // Computed in double, so a zero rate gives NaN instead of a
                        // DivideByZeroException. NaN is not equal to 0, so a placeholder with rate
                        // 0 collects no samples.
                        double modSample = Convert.ToDouble(sample) % Convert.ToDouble(ch.SampleRate);
                        
                        if(modSample == 0)
                        {
                            // If the buffer ends in the middle of a block, the remaining ticks
                            // read nothing. Channels can then end with counts that are not whole
                            // multiples of one block.
                            if(i < buffer.Count)
                                ch.Values.Add(MeasureValueUtils.GetMeasureValue(ch.ChannelType, buffer[i++], LogFile.Adjust, VERSION));
                        }
                    }
                }

                // Keeps the outer loop from spinning forever when words remain but no channel's
                // rate divides any tick from 1 to 1000, for example when every rate is 0 or
                // greater than 1000.
                if (i == startIndex)
                    throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            // Runs while the raw channels are still in the list. It uses the value count of the
            // top channel.
            LocateEndTime();

            // Must come after sampling, since the cut channels copy ch9's rate and one value per
            // ch9 sample.
            InsertCutChannel(ch9);

            //Digital Channels
            DigitalChannels.UpdateValues(ch0);
            // Each descriptor splits the samples of its own placeholder. The pairing, ch0 with the
            // first descriptor through ch8 with the ninth, must match the order in which they were
            // created above.
            DigitalChannels_2.UpdateValues(ch1);
            DigitalChannels_3.UpdateValues(ch2);
            DigitalChannels_4.UpdateValues(ch3);
            DigitalChannels_5.UpdateValues(ch4);
            DigitalChannels_6.UpdateValues(ch5);
            DigitalChannels_7.UpdateValues(ch6);
            DigitalChannels_8.UpdateValues(ch7);
            DigitalChannels_9.UpdateValues(ch8);

            // Only the expanded channels marked enabled are added to the file.
            InsertDigitalChannels(DigitalChannels.Channels);
            InsertDigitalChannels(DigitalChannels_2.Channels);
            InsertDigitalChannels(DigitalChannels_3.Channels);
            InsertDigitalChannels(DigitalChannels_4.Channels);
            InsertDigitalChannels(DigitalChannels_5.Channels);
            InsertDigitalChannels(DigitalChannels_6.Channels);
            InsertDigitalChannels(DigitalChannels_7.Channels);
            InsertDigitalChannels(DigitalChannels_8.Channels);
            InsertDigitalChannels(DigitalChannels_9.Channels);

            //Deleta os canais da 
            LogFile.Channels.Remove(ch0);
            // The placeholders and ch9 are removed only after their samples have been expanded, so
            // the list keeps just the individual channels.
            LogFile.Channels.Remove(ch1);
            LogFile.Channels.Remove(ch2);
            LogFile.Channels.Remove(ch3);
            LogFile.Channels.Remove(ch4);
            LogFile.Channels.Remove(ch5);
            LogFile.Channels.Remove(ch6);
            LogFile.Channels.Remove(ch7);
            LogFile.Channels.Remove(ch8);
            LogFile.Channels.Remove(ch9);

            // Only the first channel of this type is expanded. DataloggerDigitalVeldeNixFlags
            // splits its words into flag channels at the same sample rate, and the packed source
            // channel is then removed.
            var ExtIgn_FlagsChannelItem = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            if (ExtIgn_FlagsChannelItem != null)
            {
                var ExtIgnFlags = new DataloggerDigitalVeldeNixFlags(ExtIgn_FlagsChannelItem.SampleRate);
                ExtIgnFlags.UpdateValues(ExtIgn_FlagsChannelItem);
                InsertDigitalChannels(ExtIgnFlags.Channels);
                LogFile.Channels.Remove(ExtIgn_FlagsChannelItem);
            }

            // Same expansion for the second flags channel type, using its own
            // DataloggerDigitalVeldeNixFlags instance.
            var ExtIgnB_FlagsChannelItem = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();
            if (ExtIgnB_FlagsChannelItem != null)
            {
                var ExtIgnB_Flags = new DataloggerDigitalVeldeNixFlags(ExtIgnB_FlagsChannelItem.SampleRate);
                ExtIgnB_Flags.UpdateValues(ExtIgnB_FlagsChannelItem);
                InsertDigitalChannels(ExtIgnB_Flags.Channels);
                LogFile.Channels.Remove(ExtIgnB_FlagsChannelItem);
            }

            // Same pattern for the advanced diagnostic word, split by
            // DataloggerDigitalAdvancedDiag. If the header defined no channel of this type,
            // nothing is added.
            var AdvancedDiagItem = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            if (AdvancedDiagItem != null)
            {
                var AdvancedDiag = new DataloggerDigitalAdvancedDiag(AdvancedDiagItem.SampleRate);
                AdvancedDiag.UpdateValues(AdvancedDiagItem);
                InsertDigitalChannels(AdvancedDiag.Channels);
                LogFile.Channels.Remove(AdvancedDiagItem);
            }




            //Atualiza as cores dos canais
            for (int c = 0; c < LogFile.Channels.Count; c++)
            {
                // Color components, group and order are looked up from the channel type. The Group
                // and Order set here are the keys of the final sort below.
                LogFile.Channels[c].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[c].ChannelType).R;
                LogFile.Channels[c].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[c].ChannelType).G;
                LogFile.Channels[c].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[c].ChannelType).B;
                LogFile.Channels[c].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[c].ChannelType);
                LogFile.Channels[c].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[c].ChannelType);
            }
            
            // Math channels are added after the loop above, so their color, group and order are
            // whatever their factory methods set.
            InsertMathChannels();

            // Final display order is by Group, then Order. OrderBy is stable, so channels with
            // equal keys keep their current relative order.
            LogFile.Channels =
                LogFile.Channels.OrderBy(x => x.Group)
                    .ThenBy(x => x.Order)
                    .ToList();

            // Runs last because it searches the final list for the expanded two-step validation
            // channel and may change OffSetTime, StartTime and EndTime.
            LocateStartTime();
        }

        /// <summary>
        /// Cuts LogFile.EndTime down to the time of the last sample of the top channel. It only
        /// ever lowers EndTime, so repeated calls keep the smallest result.
        /// </summary>
        private void LocateEndTime()
        {
            double EndTime = LogFile.EndTime;
            // When GetChannelByType returns null, EndTime keeps its current value and nothing
            // changes.
            DataloggerChannel ch = LogFile.GetChannelByType(LogFile.TopChannel);

            if (ch != null)
                EndTime = ch.GetTime(ch.Values.Count - 1, LogFile.OffSetTime);

            if (EndTime < LogFile.EndTime)
                LogFile.EndTime = EndTime;
        }

        /// <summary>
        /// Finds the last point where the two-step validation channel switches to 1.0 and makes
        /// that time the offset of the log. Without that channel, offset and times are left as they
        /// are.
        /// </summary>
        private void LocateStartTime()
        {
            //Valida se o back true é válido
            InSensor.MeasureTypeEnum enumItem = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            DataloggerChannel ch = LogFile.Channels.Where(x => x.ChannelType == enumItem).FirstOrDefault();
            
            if (ch != null)
            {
                bool IsOnZeroPeriod = false;
                double OffSetTimeLocal = 0;

                // Records the time of each rising edge into 1.0 and keeps only the last one.
                // Example: values 0,1,1,0,1,0 record index 1 and then index 4, so the offset
                // becomes the time of index 4. Values other than 0.0 and 1.0 leave the edge state
                // unchanged.
                for (int i = 0; i < ch.Values.Count; i++)
                {
                    if (ch.Values[i] == 1.0 && IsOnZeroPeriod == false)
                    {
                        // Times are computed with the offset in force before this method, because
                        // LogFile.OffSetTime is replaced only after the scan.
                        OffSetTimeLocal = ch.GetTime(i, LogFile.OffSetTime);
                        IsOnZeroPeriod = true;
                    }
                    else if (ch.Values[i] == 0.0)
                    {
                        IsOnZeroPeriod = false;
                    }
                }
                                
                // The offset is written even when it is 0, which happens when the channel never
                // reaches 1.0. Only a positive offset sets StartTime to -1.
                LogFile.OffSetTime = OffSetTimeLocal;
                if (OffSetTimeLocal > 0) LogFile.StartTime = -1;

                // The end time is recomputed against the new offset, but LocateEndTime can only
                // lower it.
                LocateEndTime();
            }

        }

        /// <summary>
        /// Adds derived channels built by LogFile's factory methods, and adds nothing when there is
        /// no Adjust. Each factory runs in its own try block, so one that throws is skipped without
        /// stopping the rest.
        /// </summary>
        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null)
                return;

            List<DataloggerChannel> RetChannels = new List<DataloggerChannel>();

            try { LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel()); } catch { }
            try { LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel()); } catch { }

            // Input shaft speed is derived only when no measured input shaft RPM channel exists.
            // The driveshaft-based version is tried first. The speed-based one is tried only if
            // neither the measured channel nor the driveshaft-based one is present.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                try { LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel()); } catch { }
            }
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
                LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null
                )
            {
                try { LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel()); } catch { }
            }

            try { LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel()); } catch { }
            try { LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel()); } catch { }
            try { LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel()); } catch { }
            try { LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel()); } catch { }

            // Runs after the input shaft steps above, so any input shaft channel they added is
            // already in the list when this one is created.
            try { LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel()); } catch { }

            LogFile.Channels.AddRange(RetChannels);
        }
        /// <summary>
        /// Insere o canal de CUT por mode
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {

            // Eighteen cut channels share ch9's sample rate, a 0 to 100 range, the Cut value type
            // and no smoothing. Visibility and enable state come from DataloggerUtils for each
            // type.
            DataloggerChannel CUT_SECURE_MODE_RPMChannel = new DataloggerChannel();
            CUT_SECURE_MODE_RPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            CUT_SECURE_MODE_RPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_SECURE_MODE_RPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_SECURE_MODE_RPMChannel.Smooth = 0;
            CUT_SECURE_MODE_RPMChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_SECURE_MODE_RPMChannel.ChannelType);
            CUT_SECURE_MODE_RPMChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_SECURE_MODE_RPMChannel.ChannelType);            
            CUT_SECURE_MODE_RPMChannel.MinValue = 0;
            CUT_SECURE_MODE_RPMChannel.MaxValue = 100;

            DataloggerChannel CUT_HARD_CUT_RPMChannel = new DataloggerChannel();
            CUT_HARD_CUT_RPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            CUT_HARD_CUT_RPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_HARD_CUT_RPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_HARD_CUT_RPMChannel.Smooth = 0;
            CUT_HARD_CUT_RPMChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_HARD_CUT_RPMChannel.ChannelType);
            CUT_HARD_CUT_RPMChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_HARD_CUT_RPMChannel.ChannelType);
            CUT_HARD_CUT_RPMChannel.MinValue = 0;
            CUT_HARD_CUT_RPMChannel.MaxValue = 100;

            DataloggerChannel CUT_BURNOUT_CUT_RPMChannel = new DataloggerChannel();
            CUT_BURNOUT_CUT_RPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            CUT_BURNOUT_CUT_RPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_BURNOUT_CUT_RPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_BURNOUT_CUT_RPMChannel.Smooth = 0;
            CUT_BURNOUT_CUT_RPMChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_BURNOUT_CUT_RPMChannel.ChannelType);
            CUT_BURNOUT_CUT_RPMChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_BURNOUT_CUT_RPMChannel.ChannelType);
            CUT_BURNOUT_CUT_RPMChannel.MinValue = 0;
            CUT_BURNOUT_CUT_RPMChannel.MaxValue = 100;

            DataloggerChannel CUT_BURNOUT_LIMIT_RPMChannel = new DataloggerChannel();
            CUT_BURNOUT_LIMIT_RPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            CUT_BURNOUT_LIMIT_RPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_BURNOUT_LIMIT_RPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_BURNOUT_LIMIT_RPMChannel.Smooth = 0;
            CUT_BURNOUT_LIMIT_RPMChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_BURNOUT_LIMIT_RPMChannel.ChannelType);
            CUT_BURNOUT_LIMIT_RPMChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_BURNOUT_LIMIT_RPMChannel.ChannelType);
            CUT_BURNOUT_LIMIT_RPMChannel.MinValue = 0;
            CUT_BURNOUT_LIMIT_RPMChannel.MaxValue = 100;

            DataloggerChannel CUT_TWOSTEP_CUT_RPMChannel = new DataloggerChannel();
            CUT_TWOSTEP_CUT_RPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            CUT_TWOSTEP_CUT_RPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_TWOSTEP_CUT_RPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_TWOSTEP_CUT_RPMChannel.Smooth = 0;
            CUT_TWOSTEP_CUT_RPMChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_TWOSTEP_CUT_RPMChannel.ChannelType);
            CUT_TWOSTEP_CUT_RPMChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_TWOSTEP_CUT_RPMChannel.ChannelType);
            CUT_TWOSTEP_CUT_RPMChannel.MinValue = 0;
            CUT_TWOSTEP_CUT_RPMChannel.MaxValue = 100;

            DataloggerChannel CUT_REVLIMITER_CTRLChannel = new DataloggerChannel();
            CUT_REVLIMITER_CTRLChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            CUT_REVLIMITER_CTRLChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_REVLIMITER_CTRLChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_REVLIMITER_CTRLChannel.Smooth = 0;
            CUT_REVLIMITER_CTRLChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_REVLIMITER_CTRLChannel.ChannelType);
            CUT_REVLIMITER_CTRLChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_REVLIMITER_CTRLChannel.ChannelType);
            CUT_REVLIMITER_CTRLChannel.MinValue = 0;
            CUT_REVLIMITER_CTRLChannel.MaxValue = 100;

            DataloggerChannel CUT_EXTERN_LIMITChannel = new DataloggerChannel();
            CUT_EXTERN_LIMITChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            CUT_EXTERN_LIMITChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_EXTERN_LIMITChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_EXTERN_LIMITChannel.Smooth = 0;
            CUT_EXTERN_LIMITChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_EXTERN_LIMITChannel.ChannelType);
            CUT_EXTERN_LIMITChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_EXTERN_LIMITChannel.ChannelType);
            CUT_EXTERN_LIMITChannel.MinValue = 0;
            CUT_EXTERN_LIMITChannel.MaxValue = 100;

            DataloggerChannel CUT_DRVSHFTLIMITERChannel = new DataloggerChannel();
            CUT_DRVSHFTLIMITERChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            CUT_DRVSHFTLIMITERChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_DRVSHFTLIMITERChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_DRVSHFTLIMITERChannel.Smooth = 0;
            CUT_DRVSHFTLIMITERChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_DRVSHFTLIMITERChannel.ChannelType);
            CUT_DRVSHFTLIMITERChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_DRVSHFTLIMITERChannel.ChannelType);
            CUT_DRVSHFTLIMITERChannel.MinValue = 0;
            CUT_DRVSHFTLIMITERChannel.MaxValue = 100;

            DataloggerChannel CUT_THREESTEP_CUT_RPMChannel = new DataloggerChannel();
            CUT_THREESTEP_CUT_RPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            CUT_THREESTEP_CUT_RPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_THREESTEP_CUT_RPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_THREESTEP_CUT_RPMChannel.Smooth = 0;
            CUT_THREESTEP_CUT_RPMChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_THREESTEP_CUT_RPMChannel.ChannelType);
            CUT_THREESTEP_CUT_RPMChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_THREESTEP_CUT_RPMChannel.ChannelType);
            CUT_THREESTEP_CUT_RPMChannel.MinValue = 0;
            CUT_THREESTEP_CUT_RPMChannel.MaxValue = 100;

            DataloggerChannel CUT_MSDCUTSECURE_RPMChannel = new DataloggerChannel();
            CUT_MSDCUTSECURE_RPMChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            CUT_MSDCUTSECURE_RPMChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_MSDCUTSECURE_RPMChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_MSDCUTSECURE_RPMChannel.Smooth = 0;
            CUT_MSDCUTSECURE_RPMChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_MSDCUTSECURE_RPMChannel.ChannelType);
            CUT_MSDCUTSECURE_RPMChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_MSDCUTSECURE_RPMChannel.ChannelType);
            CUT_MSDCUTSECURE_RPMChannel.MinValue = 0;
            CUT_MSDCUTSECURE_RPMChannel.MaxValue = 100;

            DataloggerChannel CUT_WHEELIE_CTRLChannel = new DataloggerChannel();
            CUT_WHEELIE_CTRLChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            CUT_WHEELIE_CTRLChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_WHEELIE_CTRLChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_WHEELIE_CTRLChannel.Smooth = 0;
            CUT_WHEELIE_CTRLChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_WHEELIE_CTRLChannel.ChannelType);
            CUT_WHEELIE_CTRLChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_WHEELIE_CTRLChannel.ChannelType);
            CUT_WHEELIE_CTRLChannel.MinValue = 0;
            CUT_WHEELIE_CTRLChannel.MaxValue = 100;

            DataloggerChannel CUT_DAVIS_CTRLChannel = new DataloggerChannel();
            CUT_DAVIS_CTRLChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            CUT_DAVIS_CTRLChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_DAVIS_CTRLChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_DAVIS_CTRLChannel.Smooth = 0;
            CUT_DAVIS_CTRLChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_DAVIS_CTRLChannel.ChannelType);
            CUT_DAVIS_CTRLChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_DAVIS_CTRLChannel.ChannelType);
            CUT_DAVIS_CTRLChannel.MinValue = 0;
            CUT_DAVIS_CTRLChannel.MaxValue = 100;

            DataloggerChannel CUT_GEARCHANGEOUT_CTRLChannel = new DataloggerChannel();
            CUT_GEARCHANGEOUT_CTRLChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            CUT_GEARCHANGEOUT_CTRLChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_GEARCHANGEOUT_CTRLChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_GEARCHANGEOUT_CTRLChannel.Smooth = 0;
            CUT_GEARCHANGEOUT_CTRLChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_GEARCHANGEOUT_CTRLChannel.ChannelType);
            CUT_GEARCHANGEOUT_CTRLChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_GEARCHANGEOUT_CTRLChannel.ChannelType);
            CUT_GEARCHANGEOUT_CTRLChannel.MinValue = 0;
            CUT_GEARCHANGEOUT_CTRLChannel.MaxValue = 100;

            DataloggerChannel CUT_GEARCHANGE_CTRLChannel = new DataloggerChannel();
            CUT_GEARCHANGE_CTRLChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            CUT_GEARCHANGE_CTRLChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_GEARCHANGE_CTRLChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_GEARCHANGE_CTRLChannel.Smooth = 0;
            CUT_GEARCHANGE_CTRLChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_GEARCHANGE_CTRLChannel.ChannelType);
            CUT_GEARCHANGE_CTRLChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_GEARCHANGE_CTRLChannel.ChannelType);
            CUT_GEARCHANGE_CTRLChannel.MinValue = 0;
            CUT_GEARCHANGE_CTRLChannel.MaxValue = 100;

            DataloggerChannel CUT_PITLIMIT_CTRLChannel = new DataloggerChannel();
            CUT_PITLIMIT_CTRLChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            CUT_PITLIMIT_CTRLChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_PITLIMIT_CTRLChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_PITLIMIT_CTRLChannel.Smooth = 0;
            CUT_PITLIMIT_CTRLChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_PITLIMIT_CTRLChannel.ChannelType);
            CUT_PITLIMIT_CTRLChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_PITLIMIT_CTRLChannel.ChannelType);
            CUT_PITLIMIT_CTRLChannel.MinValue = 0;
            CUT_PITLIMIT_CTRLChannel.MaxValue = 100;

            DataloggerChannel CUT_TRACTION_CTRLChannel = new DataloggerChannel();
            CUT_TRACTION_CTRLChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            CUT_TRACTION_CTRLChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_TRACTION_CTRLChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_TRACTION_CTRLChannel.Smooth = 0;
            CUT_TRACTION_CTRLChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_TRACTION_CTRLChannel.ChannelType);
            CUT_TRACTION_CTRLChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_TRACTION_CTRLChannel.ChannelType);
            CUT_TRACTION_CTRLChannel.MinValue = 0;
            CUT_TRACTION_CTRLChannel.MaxValue = 100;

            DataloggerChannel CUT_ALS_CTRLChannel = new DataloggerChannel();
            CUT_ALS_CTRLChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            CUT_ALS_CTRLChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_ALS_CTRLChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_ALS_CTRLChannel.Smooth = 0;
            CUT_ALS_CTRLChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_ALS_CTRLChannel.ChannelType);
            CUT_ALS_CTRLChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_ALS_CTRLChannel.ChannelType);
            CUT_ALS_CTRLChannel.MinValue = 0;
            CUT_ALS_CTRLChannel.MaxValue = 100;

            DataloggerChannel CUT_GEARCHGMNGR_CTRLChannel = new DataloggerChannel();
            CUT_GEARCHGMNGR_CTRLChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            CUT_GEARCHGMNGR_CTRLChannel.SampleRate = cutChannelBuffer.SampleRate;
            CUT_GEARCHGMNGR_CTRLChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CUT_GEARCHGMNGR_CTRLChannel.Smooth = 0;
            CUT_GEARCHGMNGR_CTRLChannel.Visible = DataloggerUtils.GetVisibleChannels(CUT_GEARCHGMNGR_CTRLChannel.ChannelType);
            CUT_GEARCHGMNGR_CTRLChannel.Enable = DataloggerUtils.GetEnabledChannels(CUT_GEARCHGMNGR_CTRLChannel.ChannelType);
            CUT_GEARCHGMNGR_CTRLChannel.MinValue = 0;
            CUT_GEARCHGMNGR_CTRLChannel.MaxValue = 100;

            // Each source word adds exactly one value to every cut channel. All eighteen therefore
            // stay index-aligned with ch9 and share its time axis.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double value = cutChannelBuffer.Values[i];
                // Values outside 0 to 65535 become 0, so Convert.ToUInt16 cannot overflow. A
                // fractional value is rounded by Convert.ToUInt16 to the nearest integer.
                if (value > ushort.MaxValue || value < 0)
                    value = 0;

                // The high byte selects the cut type and the low byte is its value. Example:
                // 0x0332 gives type 3 and value 50 (0x32). The channel for cut type 3, if any,
                // gets 50, and every other channel gets 0 at that index. A type matching none of
                // the eighteen gives 0 in all of them.
                CutTypeEnum cutType = (CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(value));
                double cutValue = (BitMisc.GetLowByte(Convert.ToUInt16(value)));

                if (cutType == CutTypeEnum.CUT_SECURE_MODE_RPM)
                    CUT_SECURE_MODE_RPMChannel.Values.Add(cutValue);
                else
                    CUT_SECURE_MODE_RPMChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_HARD_CUT_RPM)
                    CUT_HARD_CUT_RPMChannel.Values.Add(cutValue);
                else
                    CUT_HARD_CUT_RPMChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    CUT_BURNOUT_CUT_RPMChannel.Values.Add(cutValue);
                else
                    CUT_BURNOUT_CUT_RPMChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    CUT_BURNOUT_LIMIT_RPMChannel.Values.Add(cutValue);
                else
                    CUT_BURNOUT_LIMIT_RPMChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    CUT_TWOSTEP_CUT_RPMChannel.Values.Add(cutValue);
                else
                    CUT_TWOSTEP_CUT_RPMChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_REVLIMITER_CTRL)
                    CUT_REVLIMITER_CTRLChannel.Values.Add(cutValue);
                else
                    CUT_REVLIMITER_CTRLChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_EXTERN_LIMIT)
                    CUT_EXTERN_LIMITChannel.Values.Add(cutValue);
                else
                    CUT_EXTERN_LIMITChannel.Values.Add(0);

                // The enum member CUT_DRIVESHAFT_LIMIT feeds the channel typed
                // CUT_DRVSHFTLIMITER_Index.
                if (cutType == CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    CUT_DRVSHFTLIMITERChannel.Values.Add(cutValue);
                else
                    CUT_DRVSHFTLIMITERChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    CUT_THREESTEP_CUT_RPMChannel.Values.Add(cutValue);
                else
                    CUT_THREESTEP_CUT_RPMChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    CUT_MSDCUTSECURE_RPMChannel.Values.Add(cutValue);
                else
                    CUT_MSDCUTSECURE_RPMChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_WHEELIE_CTRL)
                    CUT_WHEELIE_CTRLChannel.Values.Add(cutValue);
                else
                    CUT_WHEELIE_CTRLChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_DAVIS_CTRL)
                    CUT_DAVIS_CTRLChannel.Values.Add(cutValue);
                else
                    CUT_DAVIS_CTRLChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    CUT_GEARCHANGEOUT_CTRLChannel.Values.Add(cutValue);
                else
                    CUT_GEARCHANGEOUT_CTRLChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    CUT_GEARCHANGE_CTRLChannel.Values.Add(cutValue);
                else
                    CUT_GEARCHANGE_CTRLChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_PITLIMIT_CTRL)
                    CUT_PITLIMIT_CTRLChannel.Values.Add(cutValue);
                else
                    CUT_PITLIMIT_CTRLChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_TRACTION_CTRL)
                    CUT_TRACTION_CTRLChannel.Values.Add(cutValue);
                else
                    CUT_TRACTION_CTRLChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_ALS_CTRL)
                    CUT_ALS_CTRLChannel.Values.Add(cutValue);
                else
                    CUT_ALS_CTRLChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    CUT_GEARCHGMNGR_CTRLChannel.Values.Add(cutValue);
                else
                    CUT_GEARCHGMNGR_CTRLChannel.Values.Add(0);                                
            }

            // A cut channel with no positive value is still added but disabled, overriding the
            // enable state taken from DataloggerUtils.
            if (CUT_SECURE_MODE_RPMChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_SECURE_MODE_RPMChannel.Enable = false;
            LogFile.Channels.Add(CUT_SECURE_MODE_RPMChannel);

            if (CUT_HARD_CUT_RPMChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_HARD_CUT_RPMChannel.Enable = false;
            LogFile.Channels.Add(CUT_HARD_CUT_RPMChannel);

            if (CUT_BURNOUT_CUT_RPMChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_BURNOUT_CUT_RPMChannel.Enable = false;
            LogFile.Channels.Add(CUT_BURNOUT_CUT_RPMChannel);

            if (CUT_BURNOUT_LIMIT_RPMChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_BURNOUT_LIMIT_RPMChannel.Enable = false;
            LogFile.Channels.Add(CUT_BURNOUT_LIMIT_RPMChannel);

            if (CUT_TWOSTEP_CUT_RPMChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_TWOSTEP_CUT_RPMChannel.Enable = false;
            LogFile.Channels.Add(CUT_TWOSTEP_CUT_RPMChannel);

            if (CUT_REVLIMITER_CTRLChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_REVLIMITER_CTRLChannel.Enable = false;
            LogFile.Channels.Add(CUT_REVLIMITER_CTRLChannel);

            if (CUT_EXTERN_LIMITChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_EXTERN_LIMITChannel.Enable = false;
            LogFile.Channels.Add(CUT_EXTERN_LIMITChannel);

            if (CUT_DRVSHFTLIMITERChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_DRVSHFTLIMITERChannel.Enable = false;
            LogFile.Channels.Add(CUT_DRVSHFTLIMITERChannel);

            if (CUT_THREESTEP_CUT_RPMChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_THREESTEP_CUT_RPMChannel.Enable = false;
            LogFile.Channels.Add(CUT_THREESTEP_CUT_RPMChannel);

            if (CUT_MSDCUTSECURE_RPMChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_MSDCUTSECURE_RPMChannel.Enable = false;
            LogFile.Channels.Add(CUT_MSDCUTSECURE_RPMChannel);

            if (CUT_WHEELIE_CTRLChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_WHEELIE_CTRLChannel.Enable = false;
            LogFile.Channels.Add(CUT_WHEELIE_CTRLChannel);

            if (CUT_DAVIS_CTRLChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_DAVIS_CTRLChannel.Enable = false;
            LogFile.Channels.Add(CUT_DAVIS_CTRLChannel);

            if (CUT_GEARCHANGEOUT_CTRLChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_GEARCHANGEOUT_CTRLChannel.Enable = false;
            LogFile.Channels.Add(CUT_GEARCHANGEOUT_CTRLChannel);

            if (CUT_GEARCHANGE_CTRLChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_GEARCHANGE_CTRLChannel.Enable = false;
            LogFile.Channels.Add(CUT_GEARCHANGE_CTRLChannel);

            if (CUT_PITLIMIT_CTRLChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_PITLIMIT_CTRLChannel.Enable = false;
            LogFile.Channels.Add(CUT_PITLIMIT_CTRLChannel);

            if (CUT_TRACTION_CTRLChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_TRACTION_CTRLChannel.Enable = false;
            LogFile.Channels.Add(CUT_TRACTION_CTRLChannel);

            if (CUT_ALS_CTRLChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_ALS_CTRLChannel.Enable = false;
            LogFile.Channels.Add(CUT_ALS_CTRLChannel);

            if (CUT_GEARCHGMNGR_CTRLChannel.Values.Where(x => x > 0).Count() == 0)
                CUT_GEARCHGMNGR_CTRLChannel.Enable = false;
            LogFile.Channels.Add(CUT_GEARCHGMNGR_CTRLChannel);
        }

        /// <summary>
        /// Appends the enabled channels of an expanded list to LogFile.Channels. Disabled ones are
        /// dropped, and this class keeps no other reference to them.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            // Filtering happens here rather than in the callers, so every expansion step keeps
            // only enabled channels in the same way.
            var list_enabled = list.Where(x => x.Enable == true).ToList();

            //insere novamente os canais da nova lista
            foreach (var item in list_enabled)
            {
                LogFile.Channels.Add(item);
            }
        }
    }
}
