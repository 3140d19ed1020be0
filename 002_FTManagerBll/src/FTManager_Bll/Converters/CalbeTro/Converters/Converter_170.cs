/*
 * Turns a buffer of 16-bit words from a datalogger dump into the channel list and header fields of
 * the DataloggerFile given to the constructor, changing that file in place. UpdateData checks the
 * start marker, reads the header and the channel descriptors, and then deals the interleaved
 * sample words out to the channels by sample rate. After that it splits the cut word into one
 * channel per cut type, expands the digital and flag generator channels into enabled bit channels
 * and removes the generators. Last, it applies colors, groups and order, adds math channels, sorts
 * the list and shifts the start offset. The private helpers all read and write LogFile.Channels
 * and LogFile times, so they only give correct results in the order UpdateData calls them.
 */
namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    using FTManager_Bll.FTAdjust.Datalogger;
    using FTManager_Bll.FTAdjust.IOSensors.IN;
    using FTManager_Bll.CalbeTro;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Util;

    /// <summary>
    /// Converter for one buffer layout. It keeps no state except the LogFile it writes into, so
    /// each UpdateData call rebuilds that file's Channels list from scratch.
    /// </summary>
    public class Converter_170 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue for every sample word, so raw values are
        /// converted using the rules for this version.
        /// </summary>
        private static readonly int VERSION = 170;

        /// <summary>
        /// Only stores the target file. Nothing is parsed until UpdateData runs.
        /// </summary>
        public Converter_170(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// UpdateData writes into whichever DataloggerFile this holds at call time. It also reads
        /// that file's Adjust, which it never sets itself, so scaling and math channels depend on
        /// what the caller loaded beforehand.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Reads the same header position that UpdateData stores into LogFile.AdjustID. A buffer
        /// with two or fewer words returns -1 instead of throwing.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2) return buffer[2];
            return -1;
        }

        /// <summary>
        /// The header is a fixed run of 32 words: the marker, version, adjust id and channel count,
        /// then four 32-bit counters built from word pairs, then nine digital descriptors of two
        /// words each, and then the cut channel's type and sample rate. After these come two words
        /// per remaining channel, and all later words are samples. The settings argument is not
        /// read here.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // i is the single read cursor over the buffer. Every buffer[i++] below consumes one
            // word in layout order, so reordering any of these statements shifts every later
            // field.
            int i = 0;
            if (!(buffer[i++] == -21846))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Replaces the file's channel list, so channels from an earlier parse into the same
            // file are dropped.
            LogFile.Channels = new List<DataloggerChannel>();
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            // Index 1. Index 2 (AdjustID) is the same word that GetAdjustID returns.
            LogFile.Version = buffer[i++];
            LogFile.AdjustID = buffer[i++];
            // This count covers all channels in the descriptor table, including the nine digital
            // generators and the cut channel, not just the analog ones read in the loop below.
            LogFile.ChannelsCount = buffer[i++];

            // Each counter takes two consecutive words, read left to right, so the first argument
            // is the lower-indexed word. For example, total odometer comes from indexes 4 and 5
            // and partial odometer from 6 and 7.
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);

            //PRIMEIRO DADO DA LOCALIZAÇÃO MONTA O DIGITAL E TEM QUE SER SETADO OFFLINE, O RESTANTE APENAS FAZ O SETUP
            DataloggerDigitalChannel dc1 = new DataloggerDigitalChannel(buffer[i++], buffer[i++]);
            // Each digital object consumes two words. Nine of them cover indexes 12 to 29.
            DataloggerDigitalChannel2 dc2 = new DataloggerDigitalChannel2(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel3 dc3 = new DataloggerDigitalChannel3(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel4 dc4 = new DataloggerDigitalChannel4(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel5 dc5 = new DataloggerDigitalChannel5(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel6 dc6 = new DataloggerDigitalChannel6(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel7 dc7 = new DataloggerDigitalChannel7(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel8 dc8 = new DataloggerDigitalChannel8(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel9 dc9 = new DataloggerDigitalChannel9(buffer[i++], buffer[i++]);

            // Each generator channel is created with only a type and the matching digital object's
            // sample rate. It receives raw words in the feed loop, is read back by UpdateValues
            // further down, and is then removed from the list.
            DataloggerChannel finalizedBuffer1 = new DataloggerChannel();
            finalizedBuffer1.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            finalizedBuffer1.SampleRate = dc1.SampleRate;
            LogFile.Channels.Add(finalizedBuffer1);

            DataloggerChannel finalizedBuffer2 = new DataloggerChannel();
            finalizedBuffer2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            finalizedBuffer2.SampleRate = dc2.SampleRate;
            LogFile.Channels.Add(finalizedBuffer2);

            DataloggerChannel finalizedBuffer3 = new DataloggerChannel();
            finalizedBuffer3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            finalizedBuffer3.SampleRate = dc3.SampleRate;
            LogFile.Channels.Add(finalizedBuffer3);

            DataloggerChannel finalizedBuffer4 = new DataloggerChannel();
            finalizedBuffer4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            finalizedBuffer4.SampleRate = dc4.SampleRate;
            LogFile.Channels.Add(finalizedBuffer4);

            DataloggerChannel finalizedBuffer5 = new DataloggerChannel();
            finalizedBuffer5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            finalizedBuffer5.SampleRate = dc5.SampleRate;
            LogFile.Channels.Add(finalizedBuffer5);

            DataloggerChannel finalizedBuffer6 = new DataloggerChannel();
            finalizedBuffer6.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            finalizedBuffer6.SampleRate = dc6.SampleRate;
            LogFile.Channels.Add(finalizedBuffer6);

            DataloggerChannel finalizedBuffer7 = new DataloggerChannel();
            finalizedBuffer7.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            finalizedBuffer7.SampleRate = dc7.SampleRate;
            LogFile.Channels.Add(finalizedBuffer7);

            DataloggerChannel finalizedBuffer8 = new DataloggerChannel();
            finalizedBuffer8.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            finalizedBuffer8.SampleRate = dc8.SampleRate;
            LogFile.Channels.Add(finalizedBuffer8);

            DataloggerChannel finalizedBuffer9 = new DataloggerChannel();
            finalizedBuffer9.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            finalizedBuffer9.SampleRate = dc9.SampleRate;
            LogFile.Channels.Add(finalizedBuffer9);

            // The cut descriptor sits at indexes 30 and 31. Its type is parsed with the channel's
            // current ChannelType as the fallback argument. Once this is added, Channels.Count is
            // 10, and the analog loop starts counting from there.
            DataloggerChannel cutChannelBuffer = new DataloggerChannel();
            cutChannelBuffer.ChannelType = Extensions.TryParseEnum(buffer[i++], cutChannelBuffer.ChannelType);
            cutChannelBuffer.SampleRate = buffer[i++];
            LogFile.Channels.Add(cutChannelBuffer);

            //INSERE OS CANAIS DE SENSORES, MATEMÁTICOS E DE MODO
            for (int j = LogFile.Channels.Count; j < LogFile.ChannelsCount; j++)
            {
                // The loop runs from the current count (10) up to ChannelsCount. For example, a
                // ChannelsCount of 25 reads 15 descriptors, or 30 words. A count of 10 or less
                // reads none, and the sample data then starts right after the cut descriptor.
                DataloggerChannel analogChannel = new DataloggerChannel();
                try
                {
                    // Every descriptor is two words, a type and a sample rate. The rate decides
                    // how often the channel takes a word in the feed loop below.
                    analogChannel.ChannelType = Extensions.TryParseEnum(buffer[i++], analogChannel.ChannelType);
                    analogChannel.SampleRate = buffer[i++];

                    analogChannel.Enable = DataloggerUtils.GetEnabledChannels(analogChannel.ChannelType);
                    analogChannel.Visible = DataloggerUtils.GetVisibleChannels(analogChannel.ChannelType);
                    analogChannel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, analogChannel.ChannelType);
                    analogChannel.MinValue = MeasureValueUtils.GetMeasureMinValue(analogChannel.ChannelType, LogFile.Adjust);
                    analogChannel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(analogChannel.ChannelType, LogFile.Adjust);
                    analogChannel.FixScale = DataloggerUtils.GetFixedScaleConfig(analogChannel.ChannelType);

                    // Every analog channel leaves this block with the range 0 to 1 and value type
                    // Analog, whatever range the lookups above returned.
                    analogChannel.MinValue = 0;
                    analogChannel.MaxValue = 1;
                    analogChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    LogFile.Channels.Add(analogChannel);
                    // The channel is already in the list when this throws, so the caller is left
                    // with a partly built Channels list. A zero rate would make the modulo test in
                    // the feed loop NaN, so the channel could never take a sample.
                    if (analogChannel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception e)
                {
                    // The exception is printed and then rethrown, so parsing stops at the first
                    // bad descriptor.
                    Console.WriteLine(e);
                    throw e;
                }
            }

            //ORDENA OS CANAIS NA ORDEM DO SAMPLE
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            //ALIMENTA OS CANAIS
            while (i < buffer.Count)
            {
                // Samples are interleaved in ticks 1 to 1000. On tick y, each channel whose
                // SampleRate divides y takes the next word, visiting channels in the
                // ascending-rate order set just above. For example, with rates 1 and 10, one pass
                // gives 1000 words to the first channel and 100 to the second, and on tick 10 the
                // rate-1 channel reads first. OrderBy is stable, so channels with equal rates keep
                // their descriptor order.
                for (int y = 0x1; y <= 1000; y++)
                {
                    foreach (var channel in LogFile.Channels)
                    {
                        // Both operands are doubles, so a rate of 3 matches on ticks 3, 6, 9 and
                        // so on, exactly as an integer remainder would.
                        double module = Convert.ToDouble(y) % Convert.ToDouble(channel.SampleRate);
                        if (module == 0)
                        {
                            // When the buffer runs out partway through a pass, the remaining
                            // visits add nothing, and the outer while loop then ends. Channels can
                            // therefore end up with different value counts.
                            if (i < buffer.Count)
                                channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[i++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            //CASO O ULTIMO CANAL SEJA MENOR QUE O END TIME, LOCALIZA O FINAL DO LOG PARA MODO TOP SPEED
            LocateEndTime();

            //INSERE OS CANAIS DE CORTE
            InsertCutChannel(cutChannelBuffer);

            //ATUALIZA O VALOR DOS DIGITAIS
            dc1.UpdateValues(finalizedBuffer1);
            // Each digital object decodes the raw words its generator channel collected in the
            // feed loop, so these calls must come after feeding and before the generators are
            // removed.
            dc2.UpdateValues(finalizedBuffer2);
            dc3.UpdateValues(finalizedBuffer3);
            dc4.UpdateValues(finalizedBuffer4);
            dc5.UpdateValues(finalizedBuffer5);
            dc6.UpdateValues(finalizedBuffer6);
            dc7.UpdateValues(finalizedBuffer7);
            dc8.UpdateValues(finalizedBuffer8);
            dc9.UpdateValues(finalizedBuffer9);

            //INSERE OS DIGITAIS HABILITADOS
            InsertDigitalChannels(dc1.Channels);
            // InsertDigitalChannels appends only the channels whose Enable is true.
            InsertDigitalChannels(dc2.Channels);
            InsertDigitalChannels(dc3.Channels);
            InsertDigitalChannels(dc4.Channels);
            InsertDigitalChannels(dc5.Channels);
            InsertDigitalChannels(dc6.Channels);
            InsertDigitalChannels(dc7.Channels);
            InsertDigitalChannels(dc8.Channels);
            InsertDigitalChannels(dc9.Channels);

            //REMOVE OS GERADORES DE DIGITAIS
            LogFile.Channels.Remove(finalizedBuffer1);
            // The generators and the raw cut channel are taken out only after their values have
            // been consumed above and in InsertCutChannel. List.Remove returns false rather than
            // throwing if one is missing.
            LogFile.Channels.Remove(finalizedBuffer2);
            LogFile.Channels.Remove(finalizedBuffer3);
            LogFile.Channels.Remove(finalizedBuffer4);
            LogFile.Channels.Remove(finalizedBuffer5);
            LogFile.Channels.Remove(finalizedBuffer6);
            LogFile.Channels.Remove(finalizedBuffer7);
            LogFile.Channels.Remove(finalizedBuffer8);
            LogFile.Channels.Remove(finalizedBuffer9);
            LogFile.Channels.Remove(cutChannelBuffer);

            //INSERE OS DIGITAIS DE BYTES
            var findEx = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            // Only the first channel of this flag type is expanded. Its enabled bit channels are
            // appended, and then the packed source channel is removed.
            if (findEx != null)
            {
                DataloggerDigitalVeldeNixFlags dExFlags = new DataloggerDigitalVeldeNixFlags(findEx.SampleRate);
                dExFlags.UpdateValues(findEx);
                InsertDigitalChannels(dExFlags.Channels);
                LogFile.Channels.Remove(findEx);
            }

            // Handled the same way as the previous flag type, through the same
            // DataloggerVeldeNixFlags decoder.
            var findExB = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();
            if (findExB != null)
            {
                DataloggerDigitalVeldeNixFlags dExFlags = new DataloggerDigitalVeldeNixFlags(findExB.SampleRate);
                dExFlags.UpdateValues(findExB);
                InsertDigitalChannels(dExFlags.Channels);
                LogFile.Channels.Remove(findExB);
            }

            // The first advanced-diagnostic channel is expanded with its own decoder, and the
            // packed channel is then removed.
            var adValue = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            if (adValue != null)
            {
                DataloggerDigitalAdvancedDiag adFlags = new DataloggerDigitalAdvancedDiag(adValue.SampleRate);
                adFlags.UpdateValues(adValue);
                InsertDigitalChannels(adFlags.Channels);
                LogFile.Channels.Remove(adValue);
            }

            //CONFIGURA OS CANAIS SELEIONADOS
            for (int z = 0; z < LogFile.Channels.Count; z++)
            {
                // Color, group and order are set for every channel present at this point, which
                // includes analog, cut and expanded digital channels. Math channels are added only
                // after this loop, so they keep whatever their creators set.
                LogFile.Channels[z].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[z].ChannelType).R;
                LogFile.Channels[z].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[z].ChannelType).G;
                LogFile.Channels[z].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[z].ChannelType).B;
                LogFile.Channels[z].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[z].ChannelType);
                LogFile.Channels[z].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[z].ChannelType);
            }

            // Math channels are built from the channels gathered so far, so this must follow all
            // inserts and removals.
            InsertMathChannels();

            // The final order is by Group and then Order. Channels that tie on both keep the order
            // they were inserted in.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();
            // This runs last so that the two-step digital channel has already been expanded and
            // can be found. It may reset OffSetTime and StartTime and then recheck the end time.
            LocateStartTime();
        }

        /// <summary>
        /// Only ever shortens EndTime. It uses the top channel's time at its own last sample index
        /// and never lengthens the log.
        /// </summary>
        private void LocateEndTime()
        {
            // If no top channel is found, this stays equal to EndTime and nothing changes. For
            // example, with EndTime 12.0 and the top channel's last sample at 10.5, EndTime
            // becomes 10.5; a last sample at 13.0 leaves it at 12.0.
            double endTimeBuffer = LogFile.EndTime; //SALVA O TEMPO FINAL DO LOG SE NÃO ENCONTRAR ALGO MELHOR
            // TopChannel is a type on LogFile, and GetChannelByType resolves it to a channel. The
            // time is computed with the current OffSetTime, so the second call, made from
            // LocateStartTime after the offset changes, can shorten the end again.
            var topChannel = LogFile.GetChannelByType(LogFile.TopChannel);
            // The index comes from the top channel itself, so the result does not depend on the
            // current channel order.
            if (topChannel != null)
                endTimeBuffer = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);

            if (endTimeBuffer < LogFile.EndTime)
                LogFile.EndTime = endTimeBuffer;
        }

        /// <summary>
        /// Moves the log's time origin to the start of the last run of 1s in the two-step validated
        /// digital channel. If that channel is absent, no times change.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum enModeType = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            var tStep = LogFile.Channels.Where(x => x.ChannelType == enModeType).FirstOrDefault();
            if (tStep != null)
            {
                // flag is true while inside a run of 1s, so only the first sample of each run is
                // recorded. Values other than 0 or 1 leave flag as it is.
                bool flag = false;
                double timeBest = 0;
                // For example, values 0,1,1,0,1 record the time at index 1, then after the 0 the
                // time at index 4. timeBest ends as the time at index 4, because later runs
                // overwrite earlier ones.
                for (int i = 0; i < tStep.Values.Count; i++)
                {
                    if (tStep.Values[i] == 1 && flag == false)
                    {
                        timeBest = tStep.GetTime(i, LogFile.OffSetTime);
                        flag = true;
                    }
                    else if (tStep.Values[i] == 0)
                    {
                        flag = false;
                    }
                }

                // This is set even when no 1 was found, in which case the offset becomes 0.
                LogFile.OffSetTime = timeBest;
                // StartTime is set to -1 only when the recorded time is positive. An edge whose
                // computed time is 0 or less changes the offset but not StartTime.
                if (timeBest > 0)
                    LogFile.StartTime = -1;

                // The end time is checked again against the new offset.
                LocateEndTime();
            }
        }

        private void InsertMathChannels()
        {
            // Without an adjust, no math channels are added at all.
            if (LogFile.Adjust == null)
                return;

            // Any channels added to this list are appended at the end of the method.
            List<DataloggerChannel> auxChannelsList = new List<DataloggerChannel>();

            // Each creator is wrapped on its own, so one that throws only skips that math channel
            // and the others are still attempted.
            try { LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel()); } catch { }

            try { LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel()); } catch { }

            // The drive-shaft-based input-shaft channel is only created when the log has no
            // measured input-shaft RPM channel.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
                //ADICIONA O MATEMÁTICO DE INPUT POR DRIVESHAFT
                try { LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel()); } catch { }

            // The speed-based version is a second fallback, tried only when there is neither a
            // measured input shaft nor a drive-shaft math channel. If the drive-shaft creator
            // threw, this one is still attempted.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null && LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
                //ADICIONA O MATEMÁTICO DE INPUT POR VELOCIDADE
                try { LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel()); } catch { }

            //ADICIONA O MATEMÁTICO CLUTCH SLIP
            try { LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel()); } catch { }

            //ADICIONA O MATEMÁTICO EGT AVERAGE
            try { LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel()); } catch { }

            //ADICIONA O MATEMÁTICO FUEL TOTAL FLOW
            try { LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel()); } catch { }

            //ADICIONA O MATEMÁTICO FUEL DIFF PRESS
            try { LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel()); } catch { }

            //ADICIONA O MATEMÁTICO INPUT SHAFT COMPENSED
            try { LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel()); } catch { }

            // Appends the channels collected in auxChannelsList.
            LogFile.Channels.AddRange(auxChannelsList);
        }

        /// <summary>
        /// Splits each word of the raw cut channel into 18 cut-type channels. All of them share its
        /// sample rate, so their samples line up in time with the source.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // Each cut channel has smoothing off and a fixed range of 0 to 100. Its visibility and
            // enabled flag come from the lookup tables for its type.
            DataloggerChannel cutSecure = new DataloggerChannel();
            cutSecure.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutSecure.SampleRate = cutChannelBuffer.SampleRate;
            cutSecure.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutSecure.Smooth = 0;
            cutSecure.Visible = DataloggerUtils.GetVisibleChannels(cutSecure.ChannelType);
            cutSecure.Enable = DataloggerUtils.GetEnabledChannels(cutSecure.ChannelType);
            cutSecure.MinValue = 0;
            cutSecure.MaxValue = 100;

            DataloggerChannel cutHard = new DataloggerChannel();
            cutHard.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutHard.SampleRate = cutChannelBuffer.SampleRate;
            cutHard.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutHard.Smooth = 0;
            cutHard.Visible = DataloggerUtils.GetVisibleChannels(cutHard.ChannelType);
            cutHard.Enable = DataloggerUtils.GetEnabledChannels(cutHard.ChannelType);
            cutHard.MinValue = 0;
            cutHard.MaxValue = 100;

            DataloggerChannel cutBurn = new DataloggerChannel();
            cutBurn.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutBurn.SampleRate = cutChannelBuffer.SampleRate;
            cutBurn.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutBurn.Smooth = 0;
            cutBurn.Visible = DataloggerUtils.GetVisibleChannels(cutBurn.ChannelType);
            cutBurn.Enable = DataloggerUtils.GetEnabledChannels(cutBurn.ChannelType);
            cutBurn.MinValue = 0;
            cutBurn.MaxValue = 100;

            DataloggerChannel cutBurnLimit = new DataloggerChannel();
            cutBurnLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutBurnLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutBurnLimit.Smooth = 0;
            cutBurnLimit.Visible = DataloggerUtils.GetVisibleChannels(cutBurnLimit.ChannelType);
            cutBurnLimit.Enable = DataloggerUtils.GetEnabledChannels(cutBurnLimit.ChannelType);
            cutBurnLimit.MinValue = 0;
            cutBurnLimit.MaxValue = 100;

            DataloggerChannel cutStep = new DataloggerChannel();
            cutStep.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutStep.SampleRate = cutChannelBuffer.SampleRate;
            cutStep.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutStep.Smooth = 0;
            cutStep.Visible = DataloggerUtils.GetVisibleChannels(cutStep.ChannelType);
            cutStep.Enable = DataloggerUtils.GetEnabledChannels(cutStep.ChannelType);
            cutStep.MinValue = 0;
            cutStep.MaxValue = 100;

            DataloggerChannel cutRpmLimit = new DataloggerChannel();
            cutRpmLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutRpmLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutRpmLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRpmLimit.Smooth = 0;
            cutRpmLimit.Visible = DataloggerUtils.GetVisibleChannels(cutRpmLimit.ChannelType);
            cutRpmLimit.Enable = DataloggerUtils.GetEnabledChannels(cutRpmLimit.ChannelType);
            cutRpmLimit.MinValue = 0;
            cutRpmLimit.MaxValue = 100;

            DataloggerChannel cutExternLimit = new DataloggerChannel();
            cutExternLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutExternLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutExternLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutExternLimit.Smooth = 0;
            cutExternLimit.Visible = DataloggerUtils.GetVisibleChannels(cutExternLimit.ChannelType);
            cutExternLimit.Enable = DataloggerUtils.GetEnabledChannels(cutExternLimit.ChannelType);
            cutExternLimit.MinValue = 0;
            cutExternLimit.MaxValue = 100;

            DataloggerChannel cutDrvLimit = new DataloggerChannel();
            cutDrvLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutDrvLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutDrvLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutDrvLimit.Smooth = 0;
            cutDrvLimit.Visible = DataloggerUtils.GetVisibleChannels(cutDrvLimit.ChannelType);
            cutDrvLimit.Enable = DataloggerUtils.GetEnabledChannels(cutDrvLimit.ChannelType);
            cutDrvLimit.MinValue = 0;
            cutDrvLimit.MaxValue = 100;

            DataloggerChannel cutThreeStep = new DataloggerChannel();
            cutThreeStep.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutThreeStep.SampleRate = cutChannelBuffer.SampleRate;
            cutThreeStep.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutThreeStep.Smooth = 0;
            cutThreeStep.Visible = DataloggerUtils.GetVisibleChannels(cutThreeStep.ChannelType);
            cutThreeStep.Enable = DataloggerUtils.GetEnabledChannels(cutThreeStep.ChannelType);
            cutThreeStep.MinValue = 0;
            cutThreeStep.MaxValue = 100;

            DataloggerChannel cutMsdmSecure = new DataloggerChannel();
            cutMsdmSecure.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutMsdmSecure.SampleRate = cutChannelBuffer.SampleRate;
            cutMsdmSecure.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutMsdmSecure.Smooth = 0;
            cutMsdmSecure.Visible = DataloggerUtils.GetVisibleChannels(cutMsdmSecure.ChannelType);
            cutMsdmSecure.Enable = DataloggerUtils.GetEnabledChannels(cutMsdmSecure.ChannelType);
            cutMsdmSecure.MinValue = 0;
            cutMsdmSecure.MaxValue = 100;

            DataloggerChannel cutWheelie = new DataloggerChannel();
            cutWheelie.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutWheelie.SampleRate = cutChannelBuffer.SampleRate;
            cutWheelie.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutWheelie.Smooth = 0;
            cutWheelie.Visible = DataloggerUtils.GetVisibleChannels(cutWheelie.ChannelType);
            cutWheelie.Enable = DataloggerUtils.GetEnabledChannels(cutWheelie.ChannelType);
            cutWheelie.MinValue = 0;
            cutWheelie.MaxValue = 100;

            DataloggerChannel cutDavis = new DataloggerChannel();
            cutDavis.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutDavis.SampleRate = cutChannelBuffer.SampleRate;
            cutDavis.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutDavis.Smooth = 0;
            cutDavis.Visible = DataloggerUtils.GetVisibleChannels(cutDavis.ChannelType);
            cutDavis.Enable = DataloggerUtils.GetEnabledChannels(cutDavis.ChannelType);
            cutDavis.MinValue = 0;
            cutDavis.MaxValue = 100;

            DataloggerChannel cutGearChgOut = new DataloggerChannel();
            cutGearChgOut.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutGearChgOut.SampleRate = cutChannelBuffer.SampleRate;
            cutGearChgOut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutGearChgOut.Smooth = 0;
            cutGearChgOut.Visible = DataloggerUtils.GetVisibleChannels(cutGearChgOut.ChannelType);
            cutGearChgOut.Enable = DataloggerUtils.GetEnabledChannels(cutGearChgOut.ChannelType);
            cutGearChgOut.MinValue = 0;
            cutGearChgOut.MaxValue = 100;

            DataloggerChannel cutGearChg = new DataloggerChannel();
            cutGearChg.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutGearChg.SampleRate = cutChannelBuffer.SampleRate;
            cutGearChg.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutGearChg.Smooth = 0;
            cutGearChg.Visible = DataloggerUtils.GetVisibleChannels(cutGearChg.ChannelType);
            cutGearChg.Enable = DataloggerUtils.GetEnabledChannels(cutGearChg.ChannelType);
            cutGearChg.MinValue = 0;
            cutGearChg.MaxValue = 100;

            DataloggerChannel cutPitLimit = new DataloggerChannel();
            cutPitLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            cutPitLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutPitLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutPitLimit.Smooth = 0;
            cutPitLimit.Visible = DataloggerUtils.GetVisibleChannels(cutPitLimit.ChannelType);
            cutPitLimit.Enable = DataloggerUtils.GetEnabledChannels(cutPitLimit.ChannelType);
            cutPitLimit.MinValue = 0;
            cutPitLimit.MaxValue = 100;

            DataloggerChannel cutTraction = new DataloggerChannel();
            cutTraction.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            cutTraction.SampleRate = cutChannelBuffer.SampleRate;
            cutTraction.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutTraction.Smooth = 0;
            cutTraction.Visible = DataloggerUtils.GetVisibleChannels(cutTraction.ChannelType);
            cutTraction.Enable = DataloggerUtils.GetEnabledChannels(cutTraction.ChannelType);
            cutTraction.MinValue = 0;
            cutTraction.MaxValue = 100;

            DataloggerChannel cutAls = new DataloggerChannel();
            cutAls.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            cutAls.SampleRate = cutChannelBuffer.SampleRate;
            cutAls.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutAls.Smooth = 0;
            cutAls.Visible = DataloggerUtils.GetVisibleChannels(cutAls.ChannelType);
            cutAls.Enable = DataloggerUtils.GetEnabledChannels(cutAls.ChannelType);
            cutAls.MinValue = 0;
            cutAls.MaxValue = 100;

            DataloggerChannel cutGearMng = new DataloggerChannel();
            cutGearMng.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            cutGearMng.SampleRate = cutChannelBuffer.SampleRate;
            cutGearMng.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutGearMng.Smooth = 0;
            cutGearMng.Visible = DataloggerUtils.GetVisibleChannels(cutGearMng.ChannelType);
            cutGearMng.Enable = DataloggerUtils.GetEnabledChannels(cutGearMng.ChannelType);
            cutGearMng.MinValue = 0;
            cutGearMng.MaxValue = 100;

            // Every cut channel gets exactly one value per source sample, so all 18 end up the
            // same length as cutChannelBuffer.Values. At most one of them is non-zero at each
            // sample.
            for (int x = 0; x < cutChannelBuffer.Values.Count; x++)
            {
                double cutValue = cutChannelBuffer.Values[x];
                // A value outside 0 to 65535 would make Convert.ToUInt16 throw, so it is treated
                // as 0, meaning no cut.
                if (cutValue > UInt16.MaxValue || cutValue < 0)
                    cutValue = 0;

                // The high byte selects the cut type and the low byte is the level. For example,
                // 770 is 3 × 256 + 2, giving high byte 3 and level 2. Convert.ToUInt16 rounds any
                // fraction to the nearest integer first.
                DataloggerFile.CutTypeEnum cut = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(cutValue));
                double value = BitMisc.GetLowByte(Convert.ToUInt16(cutValue));

                // The matching channel gets the level and every other channel gets 0. A high byte
                // that matches none of the types produces a 0 in all channels.
                if (cut == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutSecure.Values.Add(value);
                else
                    cutSecure.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutHard.Values.Add(value);
                else
                    cutHard.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutBurn.Values.Add(value);
                else
                    cutBurn.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutBurnLimit.Values.Add(value);
                else
                    cutBurnLimit.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutStep.Values.Add(value);
                else
                    cutStep.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutRpmLimit.Values.Add(value);
                else
                    cutRpmLimit.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutExternLimit.Values.Add(value);
                else
                    cutExternLimit.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutDrvLimit.Values.Add(value);
                else
                    cutDrvLimit.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutThreeStep.Values.Add(value);
                else
                    cutThreeStep.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutMsdmSecure.Values.Add(value);
                else
                    cutMsdmSecure.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutWheelie.Values.Add(value);
                else
                    cutWheelie.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cutDavis.Values.Add(value);
                else
                    cutDavis.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutGearChgOut.Values.Add(value);
                else
                    cutGearChgOut.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cutGearChg.Values.Add(value);
                else
                    cutGearChg.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    cutPitLimit.Values.Add(value);
                else
                    cutPitLimit.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    cutTraction.Values.Add(value);
                else
                    cutTraction.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL)
                    cutAls.Values.Add(value);
                else
                    cutAls.Values.Add(0);

                if (cut == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    cutGearMng.Values.Add(value);
                else
                    cutGearMng.Values.Add(0);
            }

            // A channel stays as enabled by its lookup only if at least one level is above 0.
            // Because a level of 0 is indistinguishable from no cut, a type seen only with level 0
            // is disabled.
            if (cutSecure.Values.Where(x => x > 0).Count() == 0)
                cutSecure.Enable = false;

            // Disabled cut channels are still added to the list, unlike the digital channels,
            // which InsertDigitalChannels filters.
            LogFile.Channels.Add(cutSecure);

            if (cutHard.Values.Where(x => x > 0).Count() == 0)
                cutHard.Enable = false;
            LogFile.Channels.Add(cutHard);

            if (cutBurn.Values.Where(x => x > 0).Count() == 0)
                cutBurn.Enable = false;
            LogFile.Channels.Add(cutBurn);

            if (cutBurnLimit.Values.Where(x => x > 0).Count() == 0)
                cutBurnLimit.Enable = false;
            LogFile.Channels.Add(cutBurnLimit);

            if (cutStep.Values.Where(x => x > 0).Count() == 0)
                cutStep.Enable = false;
            LogFile.Channels.Add(cutStep);

            if (cutRpmLimit.Values.Where(x => x > 0).Count() == 0)
                cutRpmLimit.Enable = false;
            LogFile.Channels.Add(cutRpmLimit);

            if (cutExternLimit.Values.Where(x => x > 0).Count() == 0)
                cutExternLimit.Enable = false;
            LogFile.Channels.Add(cutExternLimit);

            if (cutDrvLimit.Values.Where(x => x > 0).Count() == 0)
                cutDrvLimit.Enable = false;
            LogFile.Channels.Add(cutDrvLimit);

            if (cutThreeStep.Values.Where(x => x > 0).Count() == 0)
                cutThreeStep.Enable = false;
            LogFile.Channels.Add(cutThreeStep);

            if (cutMsdmSecure.Values.Where(x => x > 0).Count() == 0)
                cutMsdmSecure.Enable = false;
            LogFile.Channels.Add(cutMsdmSecure);

            if (cutWheelie.Values.Where(x => x > 0).Count() == 0)
                cutWheelie.Enable = false;
            LogFile.Channels.Add(cutWheelie);

            if (cutDavis.Values.Where(x => x > 0).Count() == 0)
                cutDavis.Enable = false;
            LogFile.Channels.Add(cutDavis);

            if (cutGearChgOut.Values.Where(x => x > 0).Count() == 0)
                cutGearChgOut.Enable = false;
            LogFile.Channels.Add(cutGearChgOut);

            if (cutGearChg.Values.Where(x => x > 0).Count() == 0)
                cutGearChg.Enable = false;
            LogFile.Channels.Add(cutGearChg);

            if (cutPitLimit.Values.Where(x => x > 0).Count() == 0)
                cutPitLimit.Enable = false;
            LogFile.Channels.Add(cutPitLimit);

            if (cutTraction.Values.Where(x => x > 0).Count() == 0)
                cutTraction.Enable = false;
            LogFile.Channels.Add(cutTraction);

            if (cutAls.Values.Where(x => x > 0).Count() == 0)
                cutAls.Enable = false;
            LogFile.Channels.Add(cutAls);

            if (cutGearMng.Values.Where(x => x > 0).Count() == 0)
                cutGearMng.Enable = false;
            LogFile.Channels.Add(cutGearMng);
        }

        /// <summary>
        /// Appends only the enabled channels from the list, keeping their order. Disabled channels
        /// are dropped rather than added hidden.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            // The list is copied first, so the loop below iterates over a separate list while
            // LogFile.Channels grows.
            var finalList = list.Where(x => x.Enable == true).ToList();
            foreach (var channel in finalList)
                LogFile.Channels.Add(channel);
        }
    }
}
