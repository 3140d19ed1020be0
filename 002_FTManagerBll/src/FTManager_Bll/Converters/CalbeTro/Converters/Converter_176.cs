/*
 * Parses a log buffer of signed 16-bit words, laid out as format version 176, into the channel
 * list of the DataloggerFile held in LogFile. UpdateData reads a fixed header, ten digital
 * descriptors, a cut descriptor and the remaining channel descriptors. It then sorts the channels
 * by SampleRate and deals the sample words out to them tick by tick. Next it splits the packed cut
 * and digital channels into separate channels, removes the packed ones and expands the flag
 * channels. Finally it assigns colors, groups and order, adds the math channels chosen in
 * settings, sorts again and places the start and end times. Every private helper reads or changes
 * LogFile's Channels, times or Adjust, so the helpers only work in the order UpdateData calls
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using static FTManager_Bll.CalbeTro.DataloggerFile;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Implements IConverter for layout 176. One instance fills one DataloggerFile, and GetAdjustID
    /// can be called on a buffer without parsing it.
    /// </summary>
    public class Converter_176 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue for every sample, so the raw-to-value
        /// conversion follows this layout's rules. The version word read from the buffer plays no
        /// part in that conversion.
        /// </summary>
        private static readonly int VERSION = 176;

        /// <summary>
        /// The file being filled. UpdateData replaces its Channels list and header fields in place
        /// rather than returning a new object.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_176(DataloggerFile logFile)
        {
            // The reference is stored as given. UpdateData dereferences it at once, so a null here
            // fails only on the first UpdateData call.
            this.LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust ID without parsing. It is word 2 of the layout, after the start marker
        /// at 0 and the version at 1, and is the same word UpdateData stores in AdjustID. Buffers
        /// of 0, 1 or 2 words give -1. The short is widened to int, so stored values stay in
        /// -32768..32767.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2) return buffer[2];
            else return -1;
        }

        /// <summary>
        /// LogFile.Adjust should be set before the call, because value conversion, the min and max
        /// lookups and the math channels all read it. settings must not be null when Adjust is set.
        /// A short or malformed buffer throws partway, leaving LogFile with a partly built channel
        /// list.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // Cursor into buffer. Every read post-increments it, so the order of the reads below
            // is the file layout: header words 0 to 11, the ten digital descriptors in words 12 to
            // 31, and the cut descriptor in words 32 and 33.
            int offset = 0;

            // Word 0 must equal the fixed start marker, and the error message prints the word as
            // four hex digits. An empty buffer throws ArgumentOutOfRangeException here instead.
            if (!(buffer[offset++] == -21846))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // A fresh list, so calling UpdateData twice on the same LogFile does not stack
            // channels from the earlier call.
            this.LogFile.Channels = new List<DataloggerChannel>();

            // FileVersion takes the class-wide constant, while Version takes word 1 of this
            // buffer, so the two fields can hold different numbers.
            this.LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            this.LogFile.Version = buffer[offset++];
            this.LogFile.AdjustID = buffer[offset++];
            // Counts every channel described in the buffer, including the ten digital descriptors
            // and the cut descriptor. That is why the descriptor loop below starts at 11.
            this.LogFile.ChannelsCount = buffer[offset++];

            // Each meter takes two consecutive words, with the first word read passed as
            // MakeUInt's first argument. The ushort cast keeps the 16 bits of a negative short, so
            // -1 becomes 65535 instead of being sign-extended. The two odometers use words 4 to 7
            // and the two hourmeters words 8 to 11.
            this.LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[offset++], (ushort)buffer[offset++]);
            this.LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[offset++], (ushort)buffer[offset++]);

            this.LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[offset++], (ushort)buffer[offset++]);
            this.LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[offset++], (ushort)buffer[offset++]);

            //
            // Channel Digital 1 bytes value
            //
            DataloggerDigitalChannel digitalChannel = new DataloggerDigitalChannel(buffer[offset++], buffer[offset++]);

            //
            // Channel Digital 2 bytes value
            //
            DataloggerDigitalChannel2 digitalChannel2 = new DataloggerDigitalChannel2(buffer[offset++], buffer[offset++]);

            //
            // Channel Digital 3 bytes value
            //
            DataloggerDigitalChannel3 digitalChannel3 = new DataloggerDigitalChannel3(buffer[offset++], buffer[offset++]);

            //
            // Channel Digital 4 bytes value
            //
            DataloggerDigitalChannel4 digitalChannel4 = new DataloggerDigitalChannel4(buffer[offset++], buffer[offset++]);

            //
            // Channel Digital 5 bytes value
            //
            DataloggerDigitalChannel5 digitalChannel5 = new DataloggerDigitalChannel5(buffer[offset++], buffer[offset++]);

            //
            // Channel Digital 6 bytes value
            //
            DataloggerDigitalChannel6 digitalChannel6 = new DataloggerDigitalChannel6(buffer[offset++], buffer[offset++]);

            //
            // Channel Digital 7 bytes value
            //
            DataloggerDigitalChannel7 digitalChannel7 = new DataloggerDigitalChannel7(buffer[offset++], buffer[offset++]);

            //
            // Channel Digital 8 bytes value
            //
            DataloggerDigitalChannel8 digitalChannel8 = new DataloggerDigitalChannel8(buffer[offset++], buffer[offset++]);

            //
            // Channel Digital 9 bytes value
            //
            DataloggerDigitalChannel9 digitalChannel9 = new DataloggerDigitalChannel9(buffer[offset++], buffer[offset++]);

            //
            // Channel Digital 10 bytes value
            //
            DataloggerDigitalChannel10 digitalChannel10 = new DataloggerDigitalChannel10(buffer[offset++], buffer[offset++]);

            // Ten placeholder channels, one per digital descriptor and in the same order, each
            // with that descriptor's SampleRate. They collect the packed sample words in the
            // sampling loop. The matching descriptor's UpdateValues reads them later, and they are
            // removed afterwards.
            DataloggerChannel channelCutBuffer = new DataloggerChannel();
            channelCutBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            channelCutBuffer.SampleRate = digitalChannel.SampleRate;
            this.LogFile.Channels.Add(channelCutBuffer);

            DataloggerChannel digitalChannel_2 = new DataloggerChannel();
            digitalChannel_2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digitalChannel_2.SampleRate = digitalChannel2.SampleRate;
            this.LogFile.Channels.Add(digitalChannel_2);

            DataloggerChannel digitalChannel_3 = new DataloggerChannel();
            digitalChannel_3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digitalChannel_3.SampleRate = digitalChannel3.SampleRate;
            this.LogFile.Channels.Add(digitalChannel_3);

            DataloggerChannel digitalChannel_4 = new DataloggerChannel();
            digitalChannel_4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            digitalChannel_4.SampleRate = digitalChannel4.SampleRate;
            this.LogFile.Channels.Add(digitalChannel_4);

            DataloggerChannel digitalChannel_5 = new DataloggerChannel();
            digitalChannel_5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            digitalChannel_5.SampleRate = digitalChannel5.SampleRate;
            this.LogFile.Channels.Add(digitalChannel_5);

            DataloggerChannel digitalChannel_6 = new DataloggerChannel();
            digitalChannel_6.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            digitalChannel_6.SampleRate = digitalChannel6.SampleRate;
            this.LogFile.Channels.Add(digitalChannel_6);

            DataloggerChannel digitalChannel_7 = new DataloggerChannel();
            digitalChannel_7.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            digitalChannel_7.SampleRate = digitalChannel7.SampleRate;
            this.LogFile.Channels.Add(digitalChannel_7);

            DataloggerChannel digitalChannel_8 = new DataloggerChannel();
            digitalChannel_8.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            digitalChannel_8.SampleRate = digitalChannel8.SampleRate;
            this.LogFile.Channels.Add(digitalChannel_8);

            DataloggerChannel digitalChannel_9 = new DataloggerChannel();
            digitalChannel_9.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            digitalChannel_9.SampleRate = digitalChannel9.SampleRate;
            this.LogFile.Channels.Add(digitalChannel_9);

            DataloggerChannel digitalChannel_10 = new DataloggerChannel();
            digitalChannel_10.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel10Index;
            digitalChannel_10.SampleRate = digitalChannel10.SampleRate;
            this.LogFile.Channels.Add(digitalChannel_10);

            // Holds the packed cut words until InsertCutChannel splits them. It is removed from
            // the list once split.
            DataloggerChannel cutChannel = new DataloggerChannel();
            //
            // Channel Cut Control
            //
            cutChannel.ChannelType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[offset++], cutChannel.ChannelType);
            // Word 33 is the cut channel's sample interval, read right after its type in word 32.
            // The type is parsed with the channel's initial ChannelType as the fallback argument.
            cutChannel.SampleRate = buffer[offset++];
            this.LogFile.Channels.Add(cutChannel);

            //
            // Ajuste das demais informações do log
            //
            for (int channel = LogFile.Channels.Count; channel < LogFile.ChannelsCount; channel++)
            {
                // The loop starts at the current channel count, which is 11 after the placeholders
                // and the cut channel. It therefore reads ChannelsCount - 11 descriptors of two
                // words each; for example, 20 gives 9 descriptors in words 34 to 51. A
                // ChannelsCount of 11 or less reads none, and the sample words then begin at word
                // 34.
                DataloggerChannel data_buffer = new DataloggerChannel();

                try
                {
                    // The second argument is the new channel's initial ChannelType, passed as the
                    // fallback to TryParseEnum.
                    data_buffer.ChannelType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[offset++], data_buffer.ChannelType);
                    data_buffer.SampleRate = buffer[offset++];
                    // The Enable and Visible defaults come from lookups keyed on the channel type
                    // alone.
                    data_buffer.Enable = DataloggerUtils.GetEnabledChannels(data_buffer.ChannelType);
                    data_buffer.Visible = DataloggerUtils.GetVisibleChannels(data_buffer.ChannelType);
                    // Smoothing is looked up as for an analog channel, matching the
                    // ChannelValueType set below.
                    data_buffer.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, data_buffer.ChannelType);
                    data_buffer.MinValue = MeasureValueUtils.GetMeasureMinValue(data_buffer.ChannelType, LogFile.Adjust);
                    data_buffer.MaxValue = MeasureValueUtils.GetMeasureMaxValue(data_buffer.ChannelType, LogFile.Adjust);
                    data_buffer.FixScale = DataloggerUtils.GetFixedScaleConfig(data_buffer.ChannelType);

                    // Every channel read from a descriptor ends with range 0 to 1 and the analog
                    // value type.
                    data_buffer.MinValue = 0;
                    data_buffer.MaxValue = 1;
                    data_buffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;


                    // The channel joins the list before the rate check, so an invalid rate throws
                    // with the channel already added.
                    this.LogFile.Channels.Add(data_buffer);

                    // A zero rate is rejected because the sampling loop tests interval %
                    // SampleRate. On doubles, x % 0 is NaN and never equals 0, so such a channel
                    // could never take a word.
                    if (data_buffer.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception erro)
                {
                    // Every failure here is written to the console and thrown again, ending
                    // UpdateData. This includes the invalid-rate exception and the
                    // ArgumentOutOfRangeException raised when the buffer ends inside the
                    // descriptors.
                    System.Console.WriteLine(erro);
                    throw erro;
                }
            }

            // Sorts by ascending SampleRate. OrderBy is stable, so equal rates keep descriptor
            // order. This is the order in which channels take words at each tick below, so parsing
            // depends on it matching the order of the sample words in the buffer.
            this.LogFile.Channels = this.LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            //
            // Leitura dos valores dos canais
            //
            while (offset < buffer.Count)
            {
                // SampleRate acts as an interval in ticks: at tick n, every channel whose rate
                // divides n takes the next word. With rates 1, 2 and 5, tick 1 feeds the rate-1
                // channel, tick 2 feeds the rate-1 and rate-2 channels, and tick 10 feeds all
                // three in that order. Over one 1000-tick cycle those channels take 1000, 500 and
                // 200 words. The while loop repeats cycles until the buffer is used up.
                for (int interval = 1; interval <= 1000; interval++)
                {
                    foreach (DataloggerChannel channel in this.LogFile.Channels)
                    {
                        // Both operands are converted to double, so the % test is floating-point.
                        // Integer rates still give an exact 0 remainder when they divide the tick.
                        double rest_value = Convert.ToDouble(interval) % Convert.ToDouble(channel.SampleRate);

                        if (rest_value == 0)
                        {
                            // Stops reading once the buffer ends mid-cycle. The remaining ticks
                            // then do nothing and the while condition ends the loop, so a partial
                            // last cycle leaves the later channels short of their share.
                            if (offset < buffer.Count)
                            {
                                // Each raw word is converted by channel type, using LogFile.Adjust
                                // and this layout's VERSION. The placeholders and the cut channel
                                // get their words through the same call.
                                channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[offset++], this.LogFile.Adjust, Converter_176.VERSION));
                            }
                        }
                    }
                }
            }

            // Runs before the cut and digital placeholders are expanded and removed.
            this.LocateEndTime();

            // Split before the placeholders are removed, since it reads cutChannel's Values. The
            // new cut channels are appended to the list.
            this.InsertCutChannel(cutChannel);
            // Each descriptor reads the words its placeholder collected and fills its own Channels
            // list. All ten run before any insertion.
            digitalChannel.UpdateValues(channelCutBuffer);
            digitalChannel2.UpdateValues(digitalChannel_2);
            digitalChannel3.UpdateValues(digitalChannel_3);
            digitalChannel4.UpdateValues(digitalChannel_4);
            digitalChannel5.UpdateValues(digitalChannel_5);
            digitalChannel6.UpdateValues(digitalChannel_6);
            digitalChannel7.UpdateValues(digitalChannel_7);
            digitalChannel8.UpdateValues(digitalChannel_8);
            digitalChannel9.UpdateValues(digitalChannel_9);
            digitalChannel10.UpdateValues(digitalChannel_10);

            // Adds only the enabled channels each descriptor produced, in descriptor order.
            this.InsertDigitalChannels(digitalChannel.Channels);
            this.InsertDigitalChannels(digitalChannel2.Channels);
            this.InsertDigitalChannels(digitalChannel3.Channels);
            this.InsertDigitalChannels(digitalChannel4.Channels);
            this.InsertDigitalChannels(digitalChannel5.Channels);
            this.InsertDigitalChannels(digitalChannel6.Channels);
            this.InsertDigitalChannels(digitalChannel7.Channels);
            this.InsertDigitalChannels(digitalChannel8.Channels);
            this.InsertDigitalChannels(digitalChannel9.Channels);
            this.InsertDigitalChannels(digitalChannel10.Channels);

            //
            //Removendo canais temporarios
            //
            this.LogFile.Channels.Remove(channelCutBuffer);
            // Remove works by reference and leaves the list unchanged if the channel is absent.
            // After these eleven removals the packed channels are gone and only the channels split
            // from them stay.
            this.LogFile.Channels.Remove(digitalChannel_2);
            this.LogFile.Channels.Remove(digitalChannel_3);
            this.LogFile.Channels.Remove(digitalChannel_4);
            this.LogFile.Channels.Remove(digitalChannel_5);
            this.LogFile.Channels.Remove(digitalChannel_6);
            this.LogFile.Channels.Remove(digitalChannel_7);
            this.LogFile.Channels.Remove(digitalChannel_8);
            this.LogFile.Channels.Remove(digitalChannel_9);
            this.LogFile.Channels.Remove(digitalChannel_10);
            this.LogFile.Channels.Remove(cutChannel);

            //
            // Chama o conversor para soltar canais de flags
            //
            var flags_spark = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            // Only the first channel of this type is split; any further channel of the same type
            // stays as it is. The converter takes the source's SampleRate so the split channels
            // keep its timing. The source is removed once its enabled parts are added.
            if (flags_spark != null)
            {
                DataloggerDigitalVeldeNixFlags converter = new DataloggerDigitalVeldeNixFlags(flags_spark.SampleRate);
                converter.UpdateValues(flags_spark);
                this.InsertDigitalChannels(converter.Channels);
                this.LogFile.Channels.Remove(flags_spark);
            }

            //
            // Chama o conversor para soltar canais de flags estendidos
            //
            var flags_sparkB = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();
            // The extended flags use the same converter class as the block above, applied to their
            // own source channel.
            if (flags_sparkB != null)
            {
                DataloggerDigitalVeldeNixFlags convertSB = new DataloggerDigitalVeldeNixFlags(flags_sparkB.SampleRate);
                convertSB.UpdateValues(flags_sparkB);
                this.InsertDigitalChannels(convertSB.Channels);
                this.LogFile.Channels.Remove(flags_sparkB);
            }

            //
            // Chama o conversor para soltar canais de digitais da AdvancedDiag
            //
            var diag_adv = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            // Same pattern for the advanced diagnostics channel, with its own converter class. The
            // source is removed after its enabled channels are added.
            if (diag_adv != null)
            {
                DataloggerDigitalAdvancedDiag converter = new DataloggerDigitalAdvancedDiag(diag_adv.SampleRate);
                converter.UpdateValues(diag_adv);
                this.InsertDigitalChannels(converter.Channels);
                this.LogFile.Channels.Remove(diag_adv);
            }

            //
            // Configurando cores dos canais
            //
            for (int index = 0; index < LogFile.Channels.Count; index++)
            {
                // Colors come from the channel type alone, with one lookup per component. Channels
                // added later by InsertMathChannels are not touched by this loop.
                LogFile.Channels[index].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[index].ChannelType).R;
                LogFile.Channels[index].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[index].ChannelType).G;
                LogFile.Channels[index].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[index].ChannelType).B;
                // The Group and Order set here drive the final OrderBy/ThenBy sort after the math
                // channels are added.
                LogFile.Channels[index].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[index].ChannelType);
                LogFile.Channels[index].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[index].ChannelType);
            }

            //
            // Inserindo canais matematicos
            //
            this.InsertMathChannels(settings);

            //
            // Ordenando os canais
            //
            this.LogFile.Channels = this.LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            //
            // Localiza tempo de inicio do registro pelo two-step validado
            //
            this.LocateStartTime();
        }

        /// <summary>
        /// Only ever lowers EndTime, setting it to the time of the top channel's last sample when
        /// that is earlier. For example, EndTime 120 with a last sample at 95.5 gives 95.5, while a
        /// last sample at 130 leaves 120. If no channel of TopChannel's type exists, nothing
        /// changes.
        /// </summary>
        private void LocateEndTime()
        {
            double endTime = LogFile.EndTime;
            DataloggerChannel topChannel = LogFile.GetChannelByType(LogFile.TopChannel);
            if (topChannel != null)
                endTime = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);

            if (endTime < LogFile.EndTime)
                LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Uses the two-step validated channel to pick the log's time origin. Without that channel
        /// the method changes nothing.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            var channel = this.LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();
            if (channel != null)
            {
                // start marks that a run of 1s is in progress, so only the first 1 of each run
                // records a time.
                bool start = false;
                double startValue = 0;
                // Any 0 ends a run, while values other than 0 and 1 leave the state unchanged.
                // After the scan, startValue holds the time of the last run's first 1. For
                // example, values 0,1,1,0,1 record index 1, reset at index 3 and record index 4,
                // so the result is the time of index 4.
                for (int idx = 0; idx < channel.Values.Count; idx++)
                {
                    if (channel.Values[idx] == 1 && start == false)
                    {
                        // The time is computed against the current OffSetTime, before that offset
                        // is replaced below.
                        startValue = channel.GetTime(idx, this.LogFile.OffSetTime);
                        start = true;
                    }
                    else if (channel.Values[idx] == 0)
                    {
                        start = false;
                    }
                }

                // With no 1 in the channel, startValue stays 0 and OffSetTime is set to 0.
                LogFile.OffSetTime = startValue;
                // StartTime is set to -1 only when a positive start was found.
                if (startValue > 0) LogFile.StartTime = -1;

                // The new offset shifts sample times, so the end time is recomputed against it.
                this.LocateEndTime();
            }
        }

        /// <summary>
        /// Insere os canais matemáticos
        /// </summary>
        /// <param name="settings">Configurações com os canais que deve ser inseridos</param>
        private void InsertMathChannels(List<FTManagerChannelConfig> settings)
        {
            // Without Adjust nothing is removed or added, so any math channels already present
            // stay.
            if (LogFile.Adjust == null) return;

            // Clears math channels left from an earlier call so each selected one appears once.
            // MATH_CHANNELS comes from DataloggerFile through the static using.
            LogFile.Channels.RemoveAll(x => MATH_CHANNELS.Contains(x.ChannelType));

            // List.Find returns null when no setting has that ChannelID, so each block runs only
            // for channels selected in settings.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math) != null)
            {
                try
                {
                    // The empty catch means a math channel whose creation throws is simply left
                    // out, and the remaining ones are still tried.
                    LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.DiffSpeed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftBySpeed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }
            }

            // Either of the two clutch-slip IDs adds the single channel made by
            // Create_ClutchSlip_MathChannel. Selecting both still adds it only once.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Flywheel_Clutch_Slip_Math) != null || 
                settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Clutch_Slip_Math) != null) 
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.EGT_Average_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlowTotal_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelDiffPress_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Inputshaft_Compensed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Distance_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_Distance_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Boost_FuelFlow_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_BoostFuelFlow_MathChannel());
                }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlow_RPM_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_FuelFlowRPM_MathChannel());
                }
                catch { }
            }
        }


        /// <summary>
        /// Método temporário para atender a gravação de log no formato do FTManager
        /// Os cuts são separados em um canal para cada tipo de corte.
        /// </summary>
        /// <param name="cutChannelBuffer"></param>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            //
            // CUT MODE
            //

            DataloggerChannel channelCUT_SECURE_MODE_RPM = new DataloggerChannel();
            // Every split cut channel copies the source's SampleRate, so sample i in each one
            // lines up with sample i of the packed channel. All eighteen use value type Cut, no
            // smoothing and range 0 to 100.
            channelCUT_SECURE_MODE_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            channelCUT_SECURE_MODE_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_SECURE_MODE_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_SECURE_MODE_RPM.Smooth = 0;
            channelCUT_SECURE_MODE_RPM.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_SECURE_MODE_RPM.ChannelType);
            channelCUT_SECURE_MODE_RPM.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_SECURE_MODE_RPM.ChannelType);
            channelCUT_SECURE_MODE_RPM.MinValue = 0;
            channelCUT_SECURE_MODE_RPM.MaxValue = 100;

            DataloggerChannel channelCUT_HARD_CUT_RPM = new DataloggerChannel();
            channelCUT_HARD_CUT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            channelCUT_HARD_CUT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_HARD_CUT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_HARD_CUT_RPM.Smooth = 0;
            channelCUT_HARD_CUT_RPM.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_HARD_CUT_RPM.ChannelType);
            channelCUT_HARD_CUT_RPM.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_HARD_CUT_RPM.ChannelType);
            channelCUT_HARD_CUT_RPM.MinValue = 0;
            channelCUT_HARD_CUT_RPM.MaxValue = 100;

            DataloggerChannel channelCUT_BURNOUT_CUT_RPM = new DataloggerChannel();
            channelCUT_BURNOUT_CUT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            channelCUT_BURNOUT_CUT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_BURNOUT_CUT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_BURNOUT_CUT_RPM.Smooth = 0;
            channelCUT_BURNOUT_CUT_RPM.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_BURNOUT_CUT_RPM.ChannelType);
            channelCUT_BURNOUT_CUT_RPM.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_BURNOUT_CUT_RPM.ChannelType);
            channelCUT_BURNOUT_CUT_RPM.MinValue = 0;
            channelCUT_BURNOUT_CUT_RPM.MaxValue = 100;

            DataloggerChannel channelCUT_BURNOUT_LIMIT_RPM = new DataloggerChannel();
            channelCUT_BURNOUT_LIMIT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            channelCUT_BURNOUT_LIMIT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_BURNOUT_LIMIT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_BURNOUT_LIMIT_RPM.Smooth = 0;
            channelCUT_BURNOUT_LIMIT_RPM.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_BURNOUT_LIMIT_RPM.ChannelType);
            channelCUT_BURNOUT_LIMIT_RPM.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_BURNOUT_LIMIT_RPM.ChannelType);
            channelCUT_BURNOUT_LIMIT_RPM.MinValue = 0;
            channelCUT_BURNOUT_LIMIT_RPM.MaxValue = 100;

            DataloggerChannel channelCUT_TWOSTEP_CUT_RPM = new DataloggerChannel();
            channelCUT_TWOSTEP_CUT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            channelCUT_TWOSTEP_CUT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_TWOSTEP_CUT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_TWOSTEP_CUT_RPM.Smooth = 0;
            channelCUT_TWOSTEP_CUT_RPM.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_TWOSTEP_CUT_RPM.ChannelType);
            channelCUT_TWOSTEP_CUT_RPM.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_TWOSTEP_CUT_RPM.ChannelType);
            channelCUT_TWOSTEP_CUT_RPM.MinValue = 0;
            channelCUT_TWOSTEP_CUT_RPM.MaxValue = 100;

            DataloggerChannel channelCUT_REVLIMITER_CTRL = new DataloggerChannel();
            channelCUT_REVLIMITER_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            channelCUT_REVLIMITER_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_REVLIMITER_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_REVLIMITER_CTRL.Smooth = 0;
            channelCUT_REVLIMITER_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_REVLIMITER_CTRL.ChannelType);
            channelCUT_REVLIMITER_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_REVLIMITER_CTRL.ChannelType);
            channelCUT_REVLIMITER_CTRL.MinValue = 0;
            channelCUT_REVLIMITER_CTRL.MaxValue = 100;

            DataloggerChannel channelCUT_EXTERN_LIMIT = new DataloggerChannel();
            channelCUT_EXTERN_LIMIT.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            channelCUT_EXTERN_LIMIT.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_EXTERN_LIMIT.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_EXTERN_LIMIT.Smooth = 0;
            channelCUT_EXTERN_LIMIT.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_EXTERN_LIMIT.ChannelType);
            channelCUT_EXTERN_LIMIT.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_EXTERN_LIMIT.ChannelType);
            channelCUT_EXTERN_LIMIT.MinValue = 0;
            channelCUT_EXTERN_LIMIT.MaxValue = 100;

            DataloggerChannel channelCUT_DRVSHFTLIMITER = new DataloggerChannel();
            channelCUT_DRVSHFTLIMITER.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            channelCUT_DRVSHFTLIMITER.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_DRVSHFTLIMITER.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_DRVSHFTLIMITER.Smooth = 0;
            channelCUT_DRVSHFTLIMITER.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_DRVSHFTLIMITER.ChannelType);
            channelCUT_DRVSHFTLIMITER.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_DRVSHFTLIMITER.ChannelType);
            channelCUT_DRVSHFTLIMITER.MinValue = 0;
            channelCUT_DRVSHFTLIMITER.MaxValue = 100;

            DataloggerChannel channelCUT_THREESTEP_CUT_RPM = new DataloggerChannel();
            channelCUT_THREESTEP_CUT_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            channelCUT_THREESTEP_CUT_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_THREESTEP_CUT_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_THREESTEP_CUT_RPM.Smooth = 0;
            channelCUT_THREESTEP_CUT_RPM.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_THREESTEP_CUT_RPM.ChannelType);
            channelCUT_THREESTEP_CUT_RPM.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_THREESTEP_CUT_RPM.ChannelType);
            channelCUT_THREESTEP_CUT_RPM.MinValue = 0;
            channelCUT_THREESTEP_CUT_RPM.MaxValue = 100;

            DataloggerChannel channelCUT_MSDCUTSECURE_RPM = new DataloggerChannel();
            channelCUT_MSDCUTSECURE_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            channelCUT_MSDCUTSECURE_RPM.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_MSDCUTSECURE_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_MSDCUTSECURE_RPM.Smooth = 0;
            channelCUT_MSDCUTSECURE_RPM.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_MSDCUTSECURE_RPM.ChannelType);
            channelCUT_MSDCUTSECURE_RPM.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_MSDCUTSECURE_RPM.ChannelType);
            channelCUT_MSDCUTSECURE_RPM.MinValue = 0;
            channelCUT_MSDCUTSECURE_RPM.MaxValue = 100;

            DataloggerChannel channelCUT_WHEELIE_CTRL = new DataloggerChannel();
            channelCUT_WHEELIE_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            channelCUT_WHEELIE_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_WHEELIE_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_WHEELIE_CTRL.Smooth = 0;
            channelCUT_WHEELIE_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_WHEELIE_CTRL.ChannelType);
            channelCUT_WHEELIE_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_WHEELIE_CTRL.ChannelType);
            channelCUT_WHEELIE_CTRL.MinValue = 0;
            channelCUT_WHEELIE_CTRL.MaxValue = 100;

            DataloggerChannel channelCUT_DAVIS_CTRL = new DataloggerChannel();
            channelCUT_DAVIS_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            channelCUT_DAVIS_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_DAVIS_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_DAVIS_CTRL.Smooth = 0;
            channelCUT_DAVIS_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_DAVIS_CTRL.ChannelType);
            channelCUT_DAVIS_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_DAVIS_CTRL.ChannelType);
            channelCUT_DAVIS_CTRL.MinValue = 0;
            channelCUT_DAVIS_CTRL.MaxValue = 100;

            DataloggerChannel channelCUT_GEARCHANGEOUT_CTRL = new DataloggerChannel();
            channelCUT_GEARCHANGEOUT_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            channelCUT_GEARCHANGEOUT_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_GEARCHANGEOUT_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_GEARCHANGEOUT_CTRL.Smooth = 0;
            channelCUT_GEARCHANGEOUT_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_GEARCHANGEOUT_CTRL.ChannelType);
            channelCUT_GEARCHANGEOUT_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_GEARCHANGEOUT_CTRL.ChannelType);
            channelCUT_GEARCHANGEOUT_CTRL.MinValue = 0;
            channelCUT_GEARCHANGEOUT_CTRL.MaxValue = 100;

            DataloggerChannel channelCUT_GEARCHANGE_CTRL = new DataloggerChannel();
            channelCUT_GEARCHANGE_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            channelCUT_GEARCHANGE_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_GEARCHANGE_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_GEARCHANGE_CTRL.Smooth = 0;
            channelCUT_GEARCHANGE_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_GEARCHANGE_CTRL.ChannelType);
            channelCUT_GEARCHANGE_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_GEARCHANGE_CTRL.ChannelType);
            channelCUT_GEARCHANGE_CTRL.MinValue = 0;
            channelCUT_GEARCHANGE_CTRL.MaxValue = 100;

            DataloggerChannel channelCUT_PITLIMIT_CTRL = new DataloggerChannel();
            channelCUT_PITLIMIT_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            channelCUT_PITLIMIT_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_PITLIMIT_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_PITLIMIT_CTRL.Smooth = 0;
            channelCUT_PITLIMIT_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_PITLIMIT_CTRL.ChannelType);
            channelCUT_PITLIMIT_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_PITLIMIT_CTRL.ChannelType);
            channelCUT_PITLIMIT_CTRL.MinValue = 0;
            channelCUT_PITLIMIT_CTRL.MaxValue = 100;

            DataloggerChannel channelCUT_TRACTION_CTRL = new DataloggerChannel();
            channelCUT_TRACTION_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            channelCUT_TRACTION_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_TRACTION_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_TRACTION_CTRL.Smooth = 0;
            channelCUT_TRACTION_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_TRACTION_CTRL.ChannelType);
            channelCUT_TRACTION_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_TRACTION_CTRL.ChannelType);
            channelCUT_TRACTION_CTRL.MinValue = 0;
            channelCUT_TRACTION_CTRL.MaxValue = 100;

            DataloggerChannel channelCUT_ALS_CTRL = new DataloggerChannel();
            channelCUT_ALS_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            channelCUT_ALS_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_ALS_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_ALS_CTRL.Smooth = 0;
            channelCUT_ALS_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_ALS_CTRL.ChannelType);
            channelCUT_ALS_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_ALS_CTRL.ChannelType);
            channelCUT_ALS_CTRL.MinValue = 0;
            channelCUT_ALS_CTRL.MaxValue = 100;

            DataloggerChannel channelCUT_GEARCHGMNGR_CTRL = new DataloggerChannel();
            channelCUT_GEARCHGMNGR_CTRL.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            channelCUT_GEARCHGMNGR_CTRL.SampleRate = cutChannelBuffer.SampleRate;
            channelCUT_GEARCHGMNGR_CTRL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelCUT_GEARCHGMNGR_CTRL.Smooth = 0;
            channelCUT_GEARCHGMNGR_CTRL.Visible = DataloggerUtils.GetVisibleChannels(channelCUT_GEARCHGMNGR_CTRL.ChannelType);
            channelCUT_GEARCHGMNGR_CTRL.Enable = DataloggerUtils.GetEnabledChannels(channelCUT_GEARCHGMNGR_CTRL.ChannelType);
            channelCUT_GEARCHGMNGR_CTRL.MinValue = 0;
            channelCUT_GEARCHGMNGR_CTRL.MaxValue = 100;

            //CONVERTENDO
            for (int cutItem = 0; cutItem < cutChannelBuffer.Values.Count; cutItem++)
            {
                // Each source sample adds exactly one value to all eighteen channels, so they all
                // end with as many values as the source.
                double cutValue = cutChannelBuffer.Values[cutItem];

                //valores fora da faixa de 16 bits são descartados
                if (cutValue > 65535 || cutValue < 0)
                    cutValue = 0;

                // The high byte selects the cut type and the low byte is the value. For example,
                // 1330 is 5 * 256 + 50, so the channel whose CutTypeEnum member equals 5 gets 50
                // and every other channel gets 0. A high byte matching no member gives 0
                // everywhere. Convert.ToUInt16 rounds a fractional value to the nearest integer,
                // with ties going to even.
                CutTypeEnum type = (CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(cutValue));
                double value = BitMisc.GetLowByte(Convert.ToUInt16(cutValue));

                //Atribuindo aos canais
                if (type == CutTypeEnum.CUT_SECURE_MODE_RPM) channelCUT_SECURE_MODE_RPM.Values.Add(value);
                else channelCUT_SECURE_MODE_RPM.Values.Add(0);

                if (type == CutTypeEnum.CUT_HARD_CUT_RPM) channelCUT_HARD_CUT_RPM.Values.Add(value);
                else channelCUT_HARD_CUT_RPM.Values.Add(0);

                if (type == CutTypeEnum.CUT_BURNOUT_CUT_RPM) channelCUT_BURNOUT_CUT_RPM.Values.Add(value);
                else channelCUT_BURNOUT_CUT_RPM.Values.Add(0);

                if (type == CutTypeEnum.CUT_BURNOUT_LIMIT_RPM) channelCUT_BURNOUT_LIMIT_RPM.Values.Add(value);
                else channelCUT_BURNOUT_LIMIT_RPM.Values.Add(0);

                if (type == CutTypeEnum.CUT_TWOSTEP_CUT_RPM) channelCUT_TWOSTEP_CUT_RPM.Values.Add(value);
                else channelCUT_TWOSTEP_CUT_RPM.Values.Add(0);

                if (type == CutTypeEnum.CUT_REVLIMITER_CTRL) channelCUT_REVLIMITER_CTRL.Values.Add(value);
                else channelCUT_REVLIMITER_CTRL.Values.Add(0);

                if (type == CutTypeEnum.CUT_EXTERN_LIMIT) channelCUT_EXTERN_LIMIT.Values.Add(value);
                else channelCUT_EXTERN_LIMIT.Values.Add(0);

                // The driveshaft-limit member feeds the channel typed CUT_DRVSHFTLIMITER_Index.
                if (type == CutTypeEnum.CUT_DRIVESHAFT_LIMIT) channelCUT_DRVSHFTLIMITER.Values.Add(value);
                else channelCUT_DRVSHFTLIMITER.Values.Add(0);

                if (type == CutTypeEnum.CUT_THREESTEP_CUT_RPM) channelCUT_THREESTEP_CUT_RPM.Values.Add(value);
                else channelCUT_THREESTEP_CUT_RPM.Values.Add(0);

                if (type == CutTypeEnum.CUT_MSDCUTSECURE_RPM) channelCUT_MSDCUTSECURE_RPM.Values.Add(value);
                else channelCUT_MSDCUTSECURE_RPM.Values.Add(0);

                if (type == CutTypeEnum.CUT_WHEELIE_CTRL) channelCUT_WHEELIE_CTRL.Values.Add(value);
                else channelCUT_WHEELIE_CTRL.Values.Add(0);

                if (type == CutTypeEnum.CUT_DAVIS_CTRL) channelCUT_DAVIS_CTRL.Values.Add(value);
                else channelCUT_DAVIS_CTRL.Values.Add(0);

                if (type == CutTypeEnum.CUT_GEARCHANGEOUT_CTRL) channelCUT_GEARCHANGEOUT_CTRL.Values.Add(value);
                else channelCUT_GEARCHANGEOUT_CTRL.Values.Add(0);

                if (type == CutTypeEnum.CUT_GEARCHANGE_CTRL) channelCUT_GEARCHANGE_CTRL.Values.Add(value);
                else channelCUT_GEARCHANGE_CTRL.Values.Add(0);

                if (type == CutTypeEnum.CUT_PITLIMIT_CTRL) channelCUT_PITLIMIT_CTRL.Values.Add(value);
                else channelCUT_PITLIMIT_CTRL.Values.Add(0);

                if (type == CutTypeEnum.CUT_TRACTION_CTRL) channelCUT_TRACTION_CTRL.Values.Add(value);
                else channelCUT_TRACTION_CTRL.Values.Add(0);

                if (type == CutTypeEnum.CUT_ALS_CTRL) channelCUT_ALS_CTRL.Values.Add(value);
                else channelCUT_ALS_CTRL.Values.Add(0);

                if (type == CutTypeEnum.CUT_GEARCHGMNGR_CTRL) channelCUT_GEARCHGMNGR_CTRL.Values.Add(value);
                else channelCUT_GEARCHGMNGR_CTRL.Values.Add(0);

            }

            // A channel with no positive sample is disabled but still added, so all eighteen
            // always join the list in the order declared above. Enable is never switched on here,
            // only off when the lookup had enabled it. The final sort later reorders these
            // channels by Group and Order.
            if (channelCUT_SECURE_MODE_RPM.Values.Where(x => x > 0).Count() == 0) channelCUT_SECURE_MODE_RPM.Enable = false;
            this.LogFile.Channels.Add(channelCUT_SECURE_MODE_RPM);
            if (channelCUT_HARD_CUT_RPM.Values.Where(x => x > 0).Count() == 0) channelCUT_HARD_CUT_RPM.Enable = false;
            this.LogFile.Channels.Add(channelCUT_HARD_CUT_RPM);
            if (channelCUT_BURNOUT_CUT_RPM.Values.Where(x => x > 0).Count() == 0) channelCUT_BURNOUT_CUT_RPM.Enable = false;
            this.LogFile.Channels.Add(channelCUT_BURNOUT_CUT_RPM);
            if (channelCUT_BURNOUT_LIMIT_RPM.Values.Where(x => x > 0).Count() == 0) channelCUT_BURNOUT_LIMIT_RPM.Enable = false;
            this.LogFile.Channels.Add(channelCUT_BURNOUT_LIMIT_RPM);
            if (channelCUT_TWOSTEP_CUT_RPM.Values.Where(x => x > 0).Count() == 0) channelCUT_TWOSTEP_CUT_RPM.Enable = false;
            this.LogFile.Channels.Add(channelCUT_TWOSTEP_CUT_RPM);
            if (channelCUT_REVLIMITER_CTRL.Values.Where(x => x > 0).Count() == 0) channelCUT_REVLIMITER_CTRL.Enable = false;
            this.LogFile.Channels.Add(channelCUT_REVLIMITER_CTRL);
            if (channelCUT_EXTERN_LIMIT.Values.Where(x => x > 0).Count() == 0) channelCUT_EXTERN_LIMIT.Enable = false;
            this.LogFile.Channels.Add(channelCUT_EXTERN_LIMIT);
            if (channelCUT_DRVSHFTLIMITER.Values.Where(x => x > 0).Count() == 0) channelCUT_DRVSHFTLIMITER.Enable = false;
            this.LogFile.Channels.Add(channelCUT_DRVSHFTLIMITER);
            if (channelCUT_THREESTEP_CUT_RPM.Values.Where(x => x > 0).Count() == 0) channelCUT_THREESTEP_CUT_RPM.Enable = false;
            this.LogFile.Channels.Add(channelCUT_THREESTEP_CUT_RPM);
            if (channelCUT_MSDCUTSECURE_RPM.Values.Where(x => x > 0).Count() == 0) channelCUT_MSDCUTSECURE_RPM.Enable = false;
            this.LogFile.Channels.Add(channelCUT_MSDCUTSECURE_RPM);
            if (channelCUT_WHEELIE_CTRL.Values.Where(x => x > 0).Count() == 0) channelCUT_WHEELIE_CTRL.Enable = false;
            this.LogFile.Channels.Add(channelCUT_WHEELIE_CTRL);
            if (channelCUT_DAVIS_CTRL.Values.Where(x => x > 0).Count() == 0) channelCUT_DAVIS_CTRL.Enable = false;
            this.LogFile.Channels.Add(channelCUT_DAVIS_CTRL);
            if (channelCUT_GEARCHANGEOUT_CTRL.Values.Where(x => x > 0).Count() == 0) channelCUT_GEARCHANGEOUT_CTRL.Enable = false;
            this.LogFile.Channels.Add(channelCUT_GEARCHANGEOUT_CTRL);
            if (channelCUT_GEARCHANGE_CTRL.Values.Where(x => x > 0).Count() == 0) channelCUT_GEARCHANGE_CTRL.Enable = false;
            this.LogFile.Channels.Add(channelCUT_GEARCHANGE_CTRL);
            if (channelCUT_PITLIMIT_CTRL.Values.Where(x => x > 0).Count() == 0) channelCUT_PITLIMIT_CTRL.Enable = false;
            this.LogFile.Channels.Add(channelCUT_PITLIMIT_CTRL);
            if (channelCUT_TRACTION_CTRL.Values.Where(x => x > 0).Count() == 0) channelCUT_TRACTION_CTRL.Enable = false;
            this.LogFile.Channels.Add(channelCUT_TRACTION_CTRL);
            if (channelCUT_ALS_CTRL.Values.Where(x => x > 0).Count() == 0) channelCUT_ALS_CTRL.Enable = false;
            this.LogFile.Channels.Add(channelCUT_ALS_CTRL);
            if (channelCUT_GEARCHGMNGR_CTRL.Values.Where(x => x > 0).Count() == 0) channelCUT_GEARCHGMNGR_CTRL.Enable = false;
            this.LogFile.Channels.Add(channelCUT_GEARCHGMNGR_CTRL);
        }


        /// <summary>
        /// Método para inserir no log os canais digitais habilitados
        /// Usado para manter a compatibilidade com as bases antigas.
        /// </summary>
        /// <param name="list"></param>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            // Disabled channels are dropped entirely rather than added hidden. Add does not check
            // for duplicates, so the same list inserted twice would appear twice.
            List<DataloggerChannel> channelsBuffer = list.Where(x => x.Enable).ToList();

            foreach (DataloggerChannel item in channelsBuffer)
                this.LogFile.Channels.Add(item);

        }
    }
}
