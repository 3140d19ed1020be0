/*
 * Decodes a raw datalogger dump, given as a list of 16-bit words, into the channels of the
 * DataloggerFile passed to the constructor, filling and reordering that file in place. UpdateData
 * first reads a fixed header, then one type and sample-rate descriptor per channel, then the
 * interleaved samples. Helpers then split the packed cut, digital and flag channels into separate
 * channels, and the packed channels are removed. Math channels are added only for IDs found in the
 * settings list, and the channels get their colour, group and order before the final sort. The
 * time window is set last: the end is trimmed to the top channel's last sample, the offset moves
 * to the two-step channel's last rising edge, and the end is trimmed again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Converter for log format version 178. All decoding state lives in LogFile, so one instance
    /// works on one DataloggerFile, and each UpdateData call rebuilds that file's channel list from
    /// scratch.
    /// </summary>
    public class Converter_178 : IConverter
    {
        #region Constants

        /// <summary>
        /// Format version passed to MeasureValueUtils.GetMeasureValue with every raw sample word.
        /// It is not compared with the version word read from the header.
        /// </summary>
        private static readonly int VERSION = 178;

        #endregion

        #region Propriedades

        /// <summary>
        /// Target of all decoding. UpdateData replaces its Channels list and writes its header
        /// fields, and every private helper reads or changes it, so it must be non-null before
        /// UpdateData runs.
        /// </summary>
        public DataloggerFile LogFile
        {
            get;
            set;
        }

        #endregion

        #region Construtores

        /// <summary>
        /// Only stores the file reference; nothing is read or checked until UpdateData is called.
        /// </summary>
        public Converter_178(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        #endregion

        #region Métodos Publicos

        /// <summary>
        /// Reads the adjust ID from word 2, the same position UpdateData stores into
        /// LogFile.AdjustID, without checking the start marker. A buffer with fewer than three
        /// words gives -1. Because the short is sign-extended to int, a stored word of 0xFFFF also
        /// comes back as -1, so the caller cannot tell the two cases apart.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;
        }

        /// <summary>
        /// Parses the whole dump in one forward pass over index, so each step must consume exactly
        /// as many words as were stored or every later field shifts. Layout as read here: word 0 is
        /// the marker, 1 the version, 2 the adjust ID and 3 the channel count. Words 4 to 11 hold
        /// four 32-bit counters built from word pairs, 12 to 31 hold ten digital descriptors of two
        /// words each, and 32 and 33 hold the cut channel's type and rate. Two words per remaining
        /// channel follow. A short buffer makes the list indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            int index = 0;
            // 0xAAAA does not fit in a short, so the unchecked cast gives -21846, which is how a
            // word with those bits is held in the list. The test also advances index past the
            // marker. An empty buffer throws from the indexer before this check can report
            // anything.
            if (buffer[index++] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));
            // The new list discards channels from any earlier call. Placeholders, the cut channel
            // and the analog channels are added in that order, and the analog loop below starts
            // counting from this list's size.
            LogFile.Channels = new List<DataloggerChannel>();
            // FileVersion takes the library's current format constant, while Version keeps the
            // word read from the dump.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[index++];
            LogFile.AdjustID = buffer[index++];
            // This count includes the ten digital placeholders and the cut channel as well as the
            // analog channels, as the loop below shows.
            LogFile.ChannelsCount = buffer[index++];
            // C# evaluates arguments left to right, so the first argument is always the earlier
            // word of each pair. MakeUInt decides which word becomes the high half.
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
            // Each digital descriptor consumes two words, again in left-to-right order. The ten
            // objects are kept so that UpdateValues can expand them once their placeholder
            // channels hold raw samples.
            DataloggerDigitalChannel digitalChannelBuffer = new DataloggerDigitalChannel(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel2 digitalChannel2Buffer = new DataloggerDigitalChannel2(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel3 digitalChannel3Buffer = new DataloggerDigitalChannel3(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel4 digitalChannel4Buffer = new DataloggerDigitalChannel4(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel5 digitalChannel5Buffer = new DataloggerDigitalChannel5(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel6 digitalChannel6Buffer = new DataloggerDigitalChannel6(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel7 digitalChannel7Buffer = new DataloggerDigitalChannel7(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel8 digitalChannel8Buffer = new DataloggerDigitalChannel8(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel9 digitalChannel9Buffer = new DataloggerDigitalChannel9(buffer[index++], buffer[index++]);
            DataloggerDigitalChannel10 digitalChannel10Buffer = new DataloggerDigitalChannel10(buffer[index++], buffer[index++]);
            //Insere canais digitais na lista
            DataloggerChannel ch_digital = new DataloggerChannel();
            // This placeholder channel only carries the descriptor's sample rate, so the
            // interleave loop collects this block's words at the right ticks. It is removed from
            // the list after expansion, and the nine below work the same way.
            ch_digital.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            ch_digital.SampleRate = digitalChannelBuffer.SampleRate;
            LogFile.Channels.Add(ch_digital);
            DataloggerChannel ch_digital2 = new DataloggerChannel();
            ch_digital2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            ch_digital2.SampleRate = digitalChannel2Buffer.SampleRate;
            LogFile.Channels.Add(ch_digital2);
            DataloggerChannel ch_digital3 = new DataloggerChannel();
            ch_digital3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            ch_digital3.SampleRate = digitalChannel3Buffer.SampleRate;
            LogFile.Channels.Add(ch_digital3);
            DataloggerChannel ch_digital4 = new DataloggerChannel();
            ch_digital4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            ch_digital4.SampleRate = digitalChannel4Buffer.SampleRate;
            LogFile.Channels.Add(ch_digital4);
            DataloggerChannel ch_digital5 = new DataloggerChannel();
            ch_digital5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            ch_digital5.SampleRate = digitalChannel5Buffer.SampleRate;
            LogFile.Channels.Add(ch_digital5);
            DataloggerChannel ch_digital6 = new DataloggerChannel();
            ch_digital6.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            ch_digital6.SampleRate = digitalChannel6Buffer.SampleRate;
            LogFile.Channels.Add(ch_digital6);
            DataloggerChannel ch_digital7 = new DataloggerChannel();
            ch_digital7.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            ch_digital7.SampleRate = digitalChannel7Buffer.SampleRate;
            LogFile.Channels.Add(ch_digital7);
            DataloggerChannel ch_digital8 = new DataloggerChannel();
            ch_digital8.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            ch_digital8.SampleRate = digitalChannel8Buffer.SampleRate;
            LogFile.Channels.Add(ch_digital8);
            DataloggerChannel ch_digital9 = new DataloggerChannel();
            ch_digital9.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            ch_digital9.SampleRate = digitalChannel9Buffer.SampleRate;
            LogFile.Channels.Add(ch_digital9);
            DataloggerChannel ch_digital10 = new DataloggerChannel();
            ch_digital10.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel10Index;
            ch_digital10.SampleRate = digitalChannel10Buffer.SampleRate;
            LogFile.Channels.Add(ch_digital10);
            //Cria buffer de valores do Sample de Corte
            DataloggerChannel cutBuffer = new DataloggerChannel();
            // The cut channel's type comes from the dump itself rather than a fixed value. The
            // channel's current ChannelType is passed to TryParseEnum as its second argument.
            cutBuffer.ChannelType = ((int)buffer[index++]).TryParseEnum(cutBuffer.ChannelType);
            // This rate is later copied to every split cut channel built from this buffer.
            cutBuffer.SampleRate = buffer[index++];
            //Adiciona Sample de Corte
            LogFile.Channels.Add(cutBuffer);
            //Insere todos os outros canais na lista de acordo com seu Sample
            for (int count = LogFile.Channels.Count; count < LogFile.ChannelsCount; count++)
            {
                // count starts at 11 (ten placeholders plus the cut channel). For example, a
                // header count of 15 reads four more descriptors from words 34 to 41, and sample
                // data then starts at word 42. A count of 11 or less reads no descriptors.
                DataloggerChannel _channelBuffer = new DataloggerChannel();
                try
                {
                    _channelBuffer.ChannelType = ((int)buffer[index++]).TryParseEnum(_channelBuffer.ChannelType);
                    _channelBuffer.SampleRate = buffer[index++];
                    _channelBuffer.Enable = DataloggerUtils.GetEnabledChannels(_channelBuffer.ChannelType);
                    _channelBuffer.Visible = DataloggerUtils.GetVisibleChannels(_channelBuffer.ChannelType);    
                    // Smoothing is looked up as for an analog channel, which matches the
                    // ChannelValueType set below.
                    _channelBuffer.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, _channelBuffer.ChannelType);
                    _channelBuffer.MinValue = MeasureValueUtils.GetMeasureMinValue(_channelBuffer.ChannelType, LogFile.Adjust);
                    _channelBuffer.MaxValue = MeasureValueUtils.GetMeasureMaxValue(_channelBuffer.ChannelType, LogFile.Adjust);
                    _channelBuffer.FixScale = DataloggerUtils.GetFixedScaleConfig(_channelBuffer.ChannelType);
                    _channelBuffer.MinValue = 0;
                    _channelBuffer.MaxValue = 1;
                    _channelBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;
                    LogFile.Channels.Add(_channelBuffer);
                    // The channel is already in the list when a zero rate is found. The throw
                    // passes through the catch below, so UpdateData stops with LogFile only partly
                    // filled.
                    if (_channelBuffer.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // Any failure in this block, including a read past the end of the buffer, is
                    // printed to the console and then rethrown to the caller.
                    Console.WriteLine(ex);
                    throw ex;
                }
            }
            // Sorting by rate puts faster channels first, and OrderBy is stable, so channels with
            // equal rates keep their header order. This order decides which channel takes the next
            // word within one tick, so it has to agree with the order in which the words were
            // stored.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();
            //Computa os valores do buffer em ordem de GLOBAL-SAMPLE(1000 * 1ms/1k = 1ms. Depois 2ms..., 10ms depois)
            while(index < buffer.Count)
            {
                // Worked example: with rates 1, 2 and 10, tick 1 reads one word for the rate-1
                // channel. Tick 2 reads one for rate 1 and then one for rate 2, and tick 10 reads
                // three. One 1000-tick block therefore reads 1000 + 500 + 100 = 1600 words. Blocks
                // repeat until the buffer is used up, and a block that is cut short runs its
                // remaining ticks without reading.
                for(int sample = 1; sample <= 1000; sample++)
                {
                    foreach (DataloggerChannel ch in LogFile.Channels)
                    {
                        // Rates are integers, so the double remainder is exact. A channel takes a
                        // word only on ticks its rate divides evenly, and a rate above 1000
                        // divides no tick in the block.
                        double intervalo = Convert.ToDouble(sample) % Convert.ToDouble(ch.SampleRate);
                        if (intervalo == 0)
                        {
                            // Stops reading mid-tick when the buffer ends, so the channels later
                            // in that tick can end up one value shorter than the ones before them.
                            if(index < buffer.Count)
                            {
                                // Each raw word is converted using the channel type, the file's
                                // Adjust and VERSION. The placeholders and the cut channel are
                                // filled here as well, and the steps below read those values.
                                ch.Values.Add(MeasureValueUtils.GetMeasureValue(ch.ChannelType, buffer[index++], LogFile.Adjust, VERSION));
                            }
                        }
                    }
                }
            }
            // Must run after the values are filled. It reads the value count of the top channel.
            LocateEndTime();
            // Reads the values the loop gave cutBuffer, so it must run before cutBuffer is
            // removed. The split channels it adds come after the rate sort and are placed only by
            // the final group sort.
            InsertCutChannel(cutBuffer);
            // Each block's UpdateValues reads the raw samples its placeholder collected, and the
            // channels it produces end up in that block's Channels list.
            digitalChannelBuffer.UpdateValues(ch_digital);
            digitalChannel2Buffer.UpdateValues(ch_digital2);
            digitalChannel3Buffer.UpdateValues(ch_digital3);
            digitalChannel4Buffer.UpdateValues(ch_digital4);
            digitalChannel5Buffer.UpdateValues(ch_digital5);
            digitalChannel6Buffer.UpdateValues(ch_digital6);
            digitalChannel7Buffer.UpdateValues(ch_digital7);
            digitalChannel8Buffer.UpdateValues(ch_digital8);
            digitalChannel9Buffer.UpdateValues(ch_digital9);
            digitalChannel10Buffer.UpdateValues(ch_digital10);

            // Only expanded channels with Enable set join the log; disabled ones are dropped
            // rather than added hidden.
            InsertDigitalChannels(digitalChannelBuffer.Channels);
            InsertDigitalChannels(digitalChannel2Buffer.Channels);
            InsertDigitalChannels(digitalChannel3Buffer.Channels);
            InsertDigitalChannels(digitalChannel4Buffer.Channels);
            InsertDigitalChannels(digitalChannel5Buffer.Channels);
            InsertDigitalChannels(digitalChannel6Buffer.Channels);
            InsertDigitalChannels(digitalChannel7Buffer.Channels);
            InsertDigitalChannels(digitalChannel8Buffer.Channels);
            InsertDigitalChannels(digitalChannel9Buffer.Channels);
            InsertDigitalChannels(digitalChannel10Buffer.Channels);

            // Now that their data is expanded, the placeholders and the packed cut channel leave
            // the list, so only decoded channels remain.
            LogFile.Channels.Remove(ch_digital);
            LogFile.Channels.Remove(ch_digital2);
            LogFile.Channels.Remove(ch_digital3);
            LogFile.Channels.Remove(ch_digital4);
            LogFile.Channels.Remove(ch_digital5);
            LogFile.Channels.Remove(ch_digital6);
            LogFile.Channels.Remove(ch_digital7);
            LogFile.Channels.Remove(ch_digital8);
            LogFile.Channels.Remove(ch_digital9);
            LogFile.Channels.Remove(ch_digital10);
            LogFile.Channels.Remove(cutBuffer);

            // Only the first channel of this flag type is expanded. The decoder is built with that
            // channel's sample rate and fills from its values, and the packed channel is then
            // removed, as with the digital blocks.
            DataloggerChannel chMicrosparkFlags = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            if(chMicrosparkFlags != null)
            {
                DataloggerDigitalVeldeNixFlags chMicrosparkFlagsBuffer = new DataloggerDigitalVeldeNixFlags(chMicrosparkFlags.SampleRate);
                chMicrosparkFlagsBuffer.UpdateValues(chMicrosparkFlags);
                InsertDigitalChannels(chMicrosparkFlagsBuffer.Channels);
                LogFile.Channels.Remove(chMicrosparkFlags);
            }
            // The second flag type gets the same treatment; a type that is absent is skipped.
            DataloggerChannel chMicrosparkBFlags = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();
            if (chMicrosparkBFlags != null)
            {
                DataloggerDigitalVeldeNixFlags chMicrosparkBFlagsBuffer = new DataloggerDigitalVeldeNixFlags(chMicrosparkBFlags.SampleRate);
                chMicrosparkBFlagsBuffer.UpdateValues(chMicrosparkBFlags);
                InsertDigitalChannels(chMicrosparkBFlagsBuffer.Channels);
                LogFile.Channels.Remove(chMicrosparkBFlags);
            }
            // Advanced diagnostic words are split the same way by their own decoder, and the
            // packed channel is then dropped.
            DataloggerChannel chAdvancedDiag = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            if(chAdvancedDiag != null)
            {
                DataloggerDigitalAdvancedDiag chAdvancedDiagBuffer = new DataloggerDigitalAdvancedDiag(chAdvancedDiag.SampleRate);
                chAdvancedDiagBuffer.UpdateValues(chAdvancedDiag);
                InsertDigitalChannels(chAdvancedDiagBuffer.Channels);
                LogFile.Channels.Remove(chAdvancedDiag);
            }
            //Atualiza configurações dos Canais
            for(int i = 0; i < LogFile.Channels.Count; i++)
            {
                // Colour, group and order come from the channel type alone. This loop runs before
                // InsertMathChannels, so math channels keep whatever settings their Create_
                // methods give them.
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }
            // settings must be non-null whenever LogFile.Adjust is set, because Find is called on
            // it directly.
            InsertMathChannels(settings);

            // Group and then Order set the displayed order, and the stable sort keeps insertion
            // order for ties.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();
            // Runs last because it moves OffSetTime and then recomputes EndTime from it. It finds
            // its channel by type, so the sort above does not affect it.
            LocateStartTime();
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Pulls EndTime back to the time of the top channel's last value, computed with the
        /// current OffSetTime, and never moves it later. For example, with EndTime 60, a last
        /// sample at 42.5 sets 42.5, while a last sample at 70 leaves 60. If the top channel is
        /// missing, offsetByRev stays equal to EndTime and nothing changes.
        /// </summary>
        private void LocateEndTime()
        {
            double offsetByRev = LogFile.EndTime;
            DataloggerChannel chRpm = LogFile.GetChannelByType(LogFile.TopChannel);
            if(chRpm != null)
                offsetByRev = chRpm.GetTime(chRpm.Values.Count - 1, LogFile.OffSetTime);
            if (offsetByRev < LogFile.EndTime)
                LogFile.EndTime = offsetByRev;
        }

        /// <summary>
        /// When a two-step channel exists, OffSetTime becomes the time of its last 0-to-1
        /// transition, with a 1 at index 0 also counting. For values 0,1,1,0,1,1 the edges are at
        /// indexes 1 and 4, so the time of index 4 is kept. That time is computed with the
        /// OffSetTime in force before this method changes it. If no 1 ever appears, OffSetTime
        /// becomes 0. Without the channel, nothing changes.
        /// </summary>
        private void LocateStartTime()
        {
            //Checa se log é de 2 marchas
            InSensor.MeasureTypeEnum twoStep = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            DataloggerChannel twoStepCh = LogFile.Channels.Where(x => x.ChannelType == twoStep).FirstOrDefault();
            if (twoStepCh != null)
            {
                // toggleFlag stays true through a run of 1s, so only the first index of each run
                // is recorded, and a later run overwrites the earlier time. Values other than 0
                // and 1 neither set nor clear the flag.
                bool toggleFlag = false;
                double timeBuffer = 0;
                for (int i = 0; i < twoStepCh.Values.Count; i++)
                {
                    if (twoStepCh.Values[i] == 1 && !toggleFlag)
                    {
                        timeBuffer = twoStepCh.GetTime(i, LogFile.OffSetTime);
                        toggleFlag = true;
                    }
                    else if (twoStepCh.Values[i] == 0)
                    {
                        toggleFlag = false;
                    }
                }
                //Log de 2 marchas tá na 2ª
                LogFile.OffSetTime = timeBuffer;
                // A positive offset sets StartTime to -1; an offset of zero leaves StartTime as it
                // was.
                if (timeBuffer > 0)
                    LogFile.StartTime = -1;
                // EndTime is recomputed with the new OffSetTime. Since LocateEndTime only lowers
                // EndTime, this call can only shrink it further.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Without an Adjust, the method returns before touching the list, so no math channels are
        /// removed or added. Otherwise all existing math channel types are removed first, so
        /// repeated calls do not duplicate them. Then each requested math channel is created by
        /// LogFile and appended. A failed creation is swallowed, that channel is left out, and the
        /// remaining ones are still tried.
        /// </summary>
        private void InsertMathChannels(List<FTManagerChannelConfig> settings)
        {
            if (LogFile.Adjust == null)
                return;

            //Remove todos os canais matemáticos
            LogFile.Channels.RemoveAll(x => DataloggerFile.MATH_CHANNELS.Contains(x.ChannelType));

            // A match on ChannelID alone is enough; no other field of the setting is read.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math) != null)
            {
                try
                {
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

            // Either clutch slip ID adds the single channel made by Create_ClutchSlip_MathChannel,
            // and having both IDs still adds it only once.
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
        /// Splits the packed cut channel into eighteen channels, one per cut type. Each shares the
        /// packed channel's sample rate, has a 0 to 100 range and no smoothing. Every packed value
        /// adds exactly one value to each split channel, so all eighteen stay index-aligned with
        /// the source. The channel matching the value's cut type gets the low byte, and the others
        /// get 0.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            //Corte diversos
            DataloggerChannel cutCh_CSM = new DataloggerChannel();
            cutCh_CSM.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutCh_CSM.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_CSM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_CSM.Smooth = 0;
            // Visible and Enable come from the type lookups. Enable can be turned off again once
            // the values are known, and the seventeen channels below are set up the same way.
            cutCh_CSM.Visible = DataloggerUtils.GetVisibleChannels(cutCh_CSM.ChannelType);
            cutCh_CSM.Enable = DataloggerUtils.GetEnabledChannels(cutCh_CSM.ChannelType);
            cutCh_CSM.MinValue = 0;
            cutCh_CSM.MaxValue = 100;
            //Corte RPM
            DataloggerChannel cutCh_HC = new DataloggerChannel();
            cutCh_HC.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutCh_HC.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_HC.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_HC.Smooth = 0;
            cutCh_HC.Visible = DataloggerUtils.GetVisibleChannels(cutCh_HC.ChannelType);
            cutCh_HC.Enable = DataloggerUtils.GetEnabledChannels(cutCh_HC.ChannelType);
            cutCh_HC.MinValue = 0;
            cutCh_HC.MaxValue = 100;
            //Corte Burnout
            DataloggerChannel cutCh_BC = new DataloggerChannel();
            cutCh_BC.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutCh_BC.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_BC.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_BC.Smooth = 0;
            cutCh_BC.Visible = DataloggerUtils.GetVisibleChannels(cutCh_BC.ChannelType);
            cutCh_BC.Enable = DataloggerUtils.GetEnabledChannels(cutCh_BC.ChannelType);
            cutCh_BC.MinValue = 0;
            cutCh_BC.MaxValue = 100;
            //Limit Burnout
            DataloggerChannel cutCh_BL = new DataloggerChannel();
            cutCh_BL.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutCh_BL.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_BL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_BL.Smooth = 0;
            cutCh_BL.Visible = DataloggerUtils.GetVisibleChannels(cutCh_BL.ChannelType);
            cutCh_BL.Enable = DataloggerUtils.GetEnabledChannels(cutCh_BL.ChannelType);
            cutCh_BL.MinValue = 0;
            cutCh_BL.MaxValue = 100;
            //Corte 
            DataloggerChannel cutCh_TC = new DataloggerChannel();
            cutCh_TC.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutCh_TC.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_TC.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_TC.Smooth = 0;
            cutCh_TC.Visible = DataloggerUtils.GetVisibleChannels(cutCh_TC.ChannelType);
            cutCh_TC.Enable = DataloggerUtils.GetEnabledChannels(cutCh_TC.ChannelType);
            cutCh_TC.MinValue = 0;
            cutCh_TC.MaxValue = 100;
            DataloggerChannel cutCh_TL = new DataloggerChannel();
            cutCh_TL.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutCh_TL.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_TL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_TL.Smooth = 0;
            cutCh_TL.Visible = DataloggerUtils.GetVisibleChannels(cutCh_TL.ChannelType);
            cutCh_TL.Enable = DataloggerUtils.GetEnabledChannels(cutCh_TL.ChannelType);
            cutCh_TL.MinValue = 0;
            cutCh_TL.MaxValue = 100;
            DataloggerChannel cutCh_EC = new DataloggerChannel();
            cutCh_EC.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutCh_EC.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_EC.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_EC.Smooth = 0;
            cutCh_EC.Visible = DataloggerUtils.GetVisibleChannels(cutCh_EC.ChannelType);
            cutCh_EC.Enable = DataloggerUtils.GetEnabledChannels(cutCh_EC.ChannelType);
            cutCh_EC.MinValue = 0;
            cutCh_EC.MaxValue = 100;
            DataloggerChannel cutCh_DL = new DataloggerChannel();
            cutCh_DL.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutCh_DL.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_DL.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_DL.Smooth = 0;
            cutCh_DL.Visible = DataloggerUtils.GetVisibleChannels(cutCh_DL.ChannelType);
            cutCh_DL.Enable = DataloggerUtils.GetEnabledChannels(cutCh_DL.ChannelType);
            cutCh_DL.MinValue = 0;
            cutCh_DL.MaxValue = 100;
            DataloggerChannel cutCh_MC = new DataloggerChannel();
            cutCh_MC.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutCh_MC.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_MC.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_MC.Smooth = 0;
            cutCh_MC.Visible = DataloggerUtils.GetVisibleChannels(cutCh_MC.ChannelType);
            cutCh_MC.Enable = DataloggerUtils.GetEnabledChannels(cutCh_MC.ChannelType);
            cutCh_MC.MinValue = 0;
            cutCh_MC.MaxValue = 100;
            DataloggerChannel cutCh_SC = new DataloggerChannel();
            cutCh_SC.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutCh_SC.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_SC.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_SC.Smooth = 0;
            cutCh_SC.Visible = DataloggerUtils.GetVisibleChannels(cutCh_SC.ChannelType);
            cutCh_SC.Enable = DataloggerUtils.GetEnabledChannels(cutCh_SC.ChannelType);
            cutCh_SC.MinValue = 0;
            cutCh_SC.MaxValue = 100;
            DataloggerChannel cutCh_WH = new DataloggerChannel();
            cutCh_WH.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutCh_WH.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_WH.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_WH.Smooth = 0;
            cutCh_WH.Visible = DataloggerUtils.GetVisibleChannels(cutCh_WH.ChannelType);
            cutCh_WH.Enable = DataloggerUtils.GetEnabledChannels(cutCh_WH.ChannelType);
            cutCh_WH.MinValue = 0;
            cutCh_WH.MaxValue = 100;
            DataloggerChannel cutCh_DV = new DataloggerChannel();
            cutCh_DV.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutCh_DV.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_DV.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_DV.Smooth = 0;
            cutCh_DV.Visible = DataloggerUtils.GetVisibleChannels(cutCh_DV.ChannelType);
            cutCh_DV.Enable = DataloggerUtils.GetEnabledChannels(cutCh_DV.ChannelType);
            cutCh_DV.MinValue = 0;
            cutCh_DV.MaxValue = 100;
            DataloggerChannel cutCh_GCOUT = new DataloggerChannel();
            cutCh_GCOUT.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutCh_GCOUT.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_GCOUT.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_GCOUT.Smooth = 0;
            cutCh_GCOUT.Visible = DataloggerUtils.GetVisibleChannels(cutCh_GCOUT.ChannelType);
            cutCh_GCOUT.Enable = DataloggerUtils.GetEnabledChannels(cutCh_GCOUT.ChannelType);
            cutCh_GCOUT.MinValue = 0;
            cutCh_GCOUT.MaxValue = 100;
            DataloggerChannel cutCh_GC = new DataloggerChannel();
            cutCh_GC.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutCh_GC.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_GC.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_GC.Smooth = 0;
            cutCh_GC.Visible = DataloggerUtils.GetVisibleChannels(cutCh_GC.ChannelType);
            cutCh_GC.Enable = DataloggerUtils.GetEnabledChannels(cutCh_GC.ChannelType);
            cutCh_GC.MinValue = 0;
            cutCh_GC.MaxValue = 100;
            DataloggerChannel cutCh_PIT = new DataloggerChannel();
            cutCh_PIT.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            cutCh_PIT.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_PIT.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_PIT.Smooth = 0;
            cutCh_PIT.Visible = DataloggerUtils.GetVisibleChannels(cutCh_PIT.ChannelType);
            cutCh_PIT.Enable = DataloggerUtils.GetEnabledChannels(cutCh_PIT.ChannelType);
            cutCh_PIT.MinValue = 0;
            cutCh_PIT.MaxValue = 100;
            DataloggerChannel cutCh_TR = new DataloggerChannel();
            cutCh_TR.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            cutCh_TR.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_TR.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_TR.Smooth = 0;
            cutCh_TR.Visible = DataloggerUtils.GetVisibleChannels(cutCh_TR.ChannelType);
            cutCh_TR.Enable = DataloggerUtils.GetEnabledChannels(cutCh_TR.ChannelType);
            cutCh_TR.MinValue = 0;
            cutCh_TR.MaxValue = 100;
            DataloggerChannel cutCh_ALS = new DataloggerChannel();
            cutCh_ALS.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            cutCh_ALS.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_ALS.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_ALS.Smooth = 0;
            cutCh_ALS.Visible = DataloggerUtils.GetVisibleChannels(cutCh_ALS.ChannelType);
            cutCh_ALS.Enable = DataloggerUtils.GetEnabledChannels(cutCh_ALS.ChannelType);
            cutCh_ALS.MinValue = 0;
            cutCh_ALS.MaxValue = 100;
            DataloggerChannel cutCh_GCMNGR = new DataloggerChannel();
            cutCh_GCMNGR.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            cutCh_GCMNGR.SampleRate = cutChannelBuffer.SampleRate;
            cutCh_GCMNGR.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutCh_GCMNGR.Smooth = 0;
            cutCh_GCMNGR.Visible = DataloggerUtils.GetVisibleChannels(cutCh_GCMNGR.ChannelType);
            cutCh_GCMNGR.Enable = DataloggerUtils.GetEnabledChannels(cutCh_GCMNGR.ChannelType);
            cutCh_GCMNGR.MinValue = 0;
            cutCh_GCMNGR.MaxValue = 100;

            // Worked example: a raw value of 513 has high byte 2 and low byte 1. The channel whose
            // cut type equals 2 gets 1 and the other seventeen get 0, while a raw 0 adds 0 to
            // every channel.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double cutBuffer = cutChannelBuffer.Values[i];
                // Values outside the ushort range are forced to 0, so Convert.ToUInt16 cannot
                // overflow. Fractional values are rounded by Convert.ToUInt16 to the nearest
                // integer, with ties going to even.
                if (cutBuffer > 65535 || cutBuffer < 0)
                    cutBuffer = 0;
                // A high byte not named in CutTypeEnum still casts without error and simply
                // matches none of the checks below.
                DataloggerFile.CutTypeEnum cutByte = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(cutBuffer));
                double cutValue = BitMisc.GetLowByte(Convert.ToUInt16(cutBuffer));
                // The checks are independent ifs rather than else-ifs, so every split channel
                // receives a value on each pass.
                if (cutByte == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutCh_CSM.Values.Add(cutValue);
                else
                    cutCh_CSM.Values.Add(0);
                if (cutByte == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutCh_HC.Values.Add(cutValue);
                else
                    cutCh_HC.Values.Add(0);
                if (cutByte == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutCh_BC.Values.Add(cutValue);
                else
                    cutCh_BC.Values.Add(0);
                if (cutByte == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutCh_BL.Values.Add(cutValue);
                else
                    cutCh_BL.Values.Add(0);
                if (cutByte == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutCh_TC.Values.Add(cutValue);
                else
                    cutCh_TC.Values.Add(0);
                if (cutByte == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutCh_TL.Values.Add(cutValue);
                else
                    cutCh_TL.Values.Add(0);
                if (cutByte == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutCh_EC.Values.Add(cutValue);
                else
                    cutCh_EC.Values.Add(0);
                if (cutByte == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutCh_DL.Values.Add(cutValue);
                else
                    cutCh_DL.Values.Add(0);
                if (cutByte == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutCh_MC.Values.Add(cutValue);
                else
                    cutCh_MC.Values.Add(0);
                if (cutByte == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutCh_SC.Values.Add(cutValue);
                else
                    cutCh_SC.Values.Add(0);

                if (cutByte == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutCh_WH.Values.Add(cutValue);
                else
                    cutCh_WH.Values.Add(0);

                if (cutByte == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cutCh_DV.Values.Add(cutValue);
                else
                    cutCh_DV.Values.Add(0);
                if (cutByte == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutCh_GCOUT.Values.Add(cutValue);
                else
                    cutCh_GCOUT.Values.Add(0);
                if (cutByte == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cutCh_GC.Values.Add(cutValue);
                else
                    cutCh_GC.Values.Add(0);
                if (cutByte == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    cutCh_PIT.Values.Add(cutValue);
                else
                    cutCh_PIT.Values.Add(0);
                if (cutByte == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    cutCh_TR.Values.Add(cutValue);
                else
                    cutCh_TR.Values.Add(0);
                if (cutByte == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL)
                    cutCh_ALS.Values.Add(cutValue);
                else
                    cutCh_ALS.Values.Add(0);
                if (cutByte == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    cutCh_GCMNGR.Values.Add(cutValue);
                else
                    cutCh_GCMNGR.Values.Add(0);
            }

            // A split channel that never holds a positive value is still added to the log, but
            // with Enable set to false.
            if (cutCh_CSM.Values.Where(x => x > 0).Count() == 0)
                cutCh_CSM.Enable = false;
            LogFile.Channels.Add(cutCh_CSM);

            if (cutCh_HC.Values.Where(x => x > 0).Count() == 0)
                cutCh_HC.Enable = false;
            LogFile.Channels.Add(cutCh_HC);

            if (cutCh_BC.Values.Where(x => x > 0).Count() == 0)
                cutCh_BC.Enable = false;
            LogFile.Channels.Add(cutCh_BC);

            if (cutCh_BL.Values.Where(x => x > 0).Count() == 0)
                cutCh_BL.Enable = false;
            LogFile.Channels.Add(cutCh_BL);

            if (cutCh_TC.Values.Where(x => x > 0).Count() == 0)
                cutCh_TC.Enable = false;
            LogFile.Channels.Add(cutCh_TC);

            if (cutCh_TL.Values.Where(x => x > 0).Count() == 0)
                cutCh_TL.Enable = false;
            LogFile.Channels.Add(cutCh_TL);

            if (cutCh_EC.Values.Where(x => x > 0).Count() == 0)
                cutCh_EC.Enable = false;
            LogFile.Channels.Add(cutCh_EC);

            if (cutCh_DL.Values.Where(x => x > 0).Count() == 0)
                cutCh_DL.Enable = false;
            LogFile.Channels.Add(cutCh_DL);

            if (cutCh_MC.Values.Where(x => x > 0).Count() == 0)
                cutCh_MC.Enable = false;
            LogFile.Channels.Add(cutCh_MC);

            if (cutCh_SC.Values.Where(x => x > 0).Count() == 0)
                cutCh_SC.Enable = false;
            LogFile.Channels.Add(cutCh_SC);

            if (cutCh_WH.Values.Where(x => x > 0).Count() == 0)
                cutCh_WH.Enable = false;
            LogFile.Channels.Add(cutCh_WH);

            if (cutCh_DV.Values.Where(x => x > 0).Count() == 0)
                cutCh_DV.Enable = false;
            LogFile.Channels.Add(cutCh_DV);

            if (cutCh_GCOUT.Values.Where(x => x > 0).Count() == 0)
                cutCh_GCOUT.Enable = false;
            LogFile.Channels.Add(cutCh_GCOUT);

            if (cutCh_GC.Values.Where(x => x > 0).Count() == 0)
                cutCh_GC.Enable = false;
            LogFile.Channels.Add(cutCh_GC);

            if (cutCh_PIT.Values.Where(x => x > 0).Count() == 0)
                cutCh_PIT.Enable = false;
            LogFile.Channels.Add(cutCh_PIT);

            if (cutCh_TR.Values.Where(x => x > 0).Count() == 0)
                cutCh_TR.Enable = false;
            LogFile.Channels.Add(cutCh_TR);

            if (cutCh_ALS.Values.Where(x => x > 0).Count() == 0)
                cutCh_ALS.Enable = false;
            LogFile.Channels.Add(cutCh_ALS);

            if (cutCh_GCMNGR.Values.Where(x => x > 0).Count() == 0)
                cutCh_GCMNGR.Enable = false;
            LogFile.Channels.Add(cutCh_GCMNGR);
        }

        /// <summary>
        /// Appends only the channels whose Enable is true, in their list order. The filtered copy
        /// is built before any channel is added to LogFile.Channels.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> enabledChannels = list.Where(x => x.Enable).ToList();
            foreach (DataloggerChannel b in enabledChannels)
                LogFile.Channels.Add(b);
        }

        #endregion

    }
}
