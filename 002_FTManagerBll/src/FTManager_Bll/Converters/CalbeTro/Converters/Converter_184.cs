/*
 * Decodes a raw datalogger dump, given as a list of 16-bit words, into the channels of a
 * DataloggerFile. UpdateData first reads a fixed header, ten two-word digital descriptors, a cut
 * descriptor and any further type/rate pairs. It then deals the interleaved sample words out to
 * channels by sample rate. Next it expands the packed channels: the cut word is split by
 * InsertCutChannel into one channel per cut type, and the digital and flag words are split into
 * sub-channels by their decoder classes, with only enabled ones kept. The packed placeholders are
 * then dropped, and colors, group, order, math channels, sorting and start/end times are applied.
 * The private helpers share no state except LogFile, while GetAdjustID only peeks at the ID word
 * of a buffer.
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
    /// Each UpdateData call rebuilds LogFile.Channels from scratch. It reads LogFile.EndTime,
    /// OffSetTime, TopChannel and Adjust without resetting them, so they keep whatever the caller
    /// or an earlier call left there.
    /// </summary>
    public class Converter_184 : IConverter
    {
        /// <summary>
        /// Buffer para montagem do arquivo de log
        /// </summary>        
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Inicializa o conversor do log
        /// </summary>
        /// <param name="logFile">Arquivo de log a ser montado</param>
        public Converter_184(DataloggerFile logFile)
        {
            // UpdateData and every helper write into this object. A null logFile is not rejected
            // here and only fails once UpdateData first touches LogFile.Channels.
            LogFile = logFile;
        }

        /// <summary>
        /// Retorna o ID do log
        /// </summary>
        /// <param name="buffer">Buffer recebido</param>
        /// <returns>ID do log. -1 caso inválido</returns>
        public int GetAdjustID(List<short> buffer)
        {
            // Word 2 is the same position UpdateData reads into LogFile.AdjustID. The start marker
            // in word 0 is not checked here, so any list of three or more words yields a value.
            if (buffer.Count > 2)
                return buffer[2];

            // Buffers of zero, one or two words cannot hold the ID word.
            return -1;
        }

        /// <summary>
        /// Processa o buffer e atualiza o log file
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // i is a single read cursor shared by the header, the descriptor and the sample
            // stages, so every read must happen in exactly this order. An empty buffer fails on
            // the first indexer access, before the marker comparison.
            int i = 0;

            // Log Header
            if (buffer[i++] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Any channels from an earlier call are discarded. FileVersion comes from the
            // DataloggerFile constant, while Version below is the device's own word 1.
            LogFile.Channels = new List<DataloggerChannel>();
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            // Words 1, 2 and 3 hold version, adjust ID and declared channel count.
            LogFile.Version = buffer[i++];
            LogFile.AdjustID = buffer[i++];
            LogFile.ChannelsCount = buffer[i++];
            // Each of the four counters is built from two consecutive words, consuming indices 4
            // through 11. Both operands of a call are evaluated left to right, so the lower index
            // is always the first argument.
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);

            // Channels
            DataloggerDigitalChannel digitalChannel = new DataloggerDigitalChannel(buffer[i++], buffer[i++]);
            // Together with the decoder on the line above, these ten decoders consume words 12
            // through 31, two words each. Only their SampleRate is used before sampling, and their
            // own channel lists are filled later by UpdateValues.
            DataloggerDigitalChannel2 digitalChannel2 = new DataloggerDigitalChannel2(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel3 digitalChannel3 = new DataloggerDigitalChannel3(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel4 digitalChannel4 = new DataloggerDigitalChannel4(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel5 digitalChannel5 = new DataloggerDigitalChannel5(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel6 digitalChannel6 = new DataloggerDigitalChannel6(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel7 digitalChannel7 = new DataloggerDigitalChannel7(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel8 digitalChannel8 = new DataloggerDigitalChannel8(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel9 digitalChannel9 = new DataloggerDigitalChannel9(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel10 digitalChannel10 = new DataloggerDigitalChannel10(buffer[i++], buffer[i++]);

            // This placeholder carries only a type and a rate. That lets the sampling loop collect
            // the raw digital words for it like any other channel, and it is removed again once
            // digitalChannel has decoded it.
            DataloggerChannel digitalChannel_Buff = new DataloggerChannel();
            digitalChannel_Buff.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalChannel_Buff.SampleRate = digitalChannel.SampleRate;
            LogFile.Channels.Add(digitalChannel_Buff);

            DataloggerChannel digitalChannel2_Buff = new DataloggerChannel();
            digitalChannel2_Buff.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digitalChannel2_Buff.SampleRate = digitalChannel2.SampleRate;
            LogFile.Channels.Add(digitalChannel2_Buff);

            DataloggerChannel digitalChannel3_Buff = new DataloggerChannel();
            digitalChannel3_Buff.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digitalChannel3_Buff.SampleRate = digitalChannel3.SampleRate;
            LogFile.Channels.Add(digitalChannel3_Buff);

            DataloggerChannel digitalChannel4_Buff = new DataloggerChannel();
            digitalChannel4_Buff.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            digitalChannel4_Buff.SampleRate = digitalChannel4.SampleRate;
            LogFile.Channels.Add(digitalChannel4_Buff);

            DataloggerChannel digitalChannel5_Buff = new DataloggerChannel();
            digitalChannel5_Buff.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            digitalChannel5_Buff.SampleRate = digitalChannel5.SampleRate;
            LogFile.Channels.Add(digitalChannel5_Buff);

            DataloggerChannel digitalChannel6_Buff = new DataloggerChannel();
            digitalChannel6_Buff.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            digitalChannel6_Buff.SampleRate = digitalChannel6.SampleRate;
            LogFile.Channels.Add(digitalChannel6_Buff);

            DataloggerChannel digitalChannel7_Buff = new DataloggerChannel();
            digitalChannel7_Buff.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            digitalChannel7_Buff.SampleRate = digitalChannel7.SampleRate;
            LogFile.Channels.Add(digitalChannel7_Buff);

            DataloggerChannel digitalChannel8_Buff = new DataloggerChannel();
            digitalChannel8_Buff.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            digitalChannel8_Buff.SampleRate = digitalChannel8.SampleRate;
            LogFile.Channels.Add(digitalChannel8_Buff);

            DataloggerChannel digitalChannel9_Buff = new DataloggerChannel();
            digitalChannel9_Buff.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            digitalChannel9_Buff.SampleRate = digitalChannel9.SampleRate;
            LogFile.Channels.Add(digitalChannel9_Buff);

            DataloggerChannel digitalChannel10_Buff = new DataloggerChannel();
            digitalChannel10_Buff.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel10Index;
            digitalChannel10_Buff.SampleRate = digitalChannel10.SampleRate;
            LogFile.Channels.Add(digitalChannel10_Buff);

            // Words 32 and 33 describe the packed cut channel. Unlike the digital placeholders,
            // its type is read from the buffer rather than fixed.
            DataloggerChannel cutChannelBuffer = new DataloggerChannel();
            // The channel's freshly constructed type is handed to TryParseEnum as its default
            // argument.
            cutChannelBuffer.ChannelType = ((int)buffer[i++]).TryParseEnum<InSensor.MeasureTypeEnum>(cutChannelBuffer.ChannelType);
            cutChannelBuffer.SampleRate = buffer[i++];
            LogFile.Channels.Add(cutChannelBuffer);

            // Channel Count
            for (int c = LogFile.Channels.Count; c < LogFile.ChannelsCount; c++)
            {
                // The loop starts at the eleven channels already added, so ChannelsCount includes
                // the ten digital placeholders and the cut channel. For example, with
                // ChannelsCount 15 it runs for c = 11..14 and reads eight words at indices 34-41,
                // so samples start at 42. With 11 or fewer it does not run, and samples start at
                // 34.
                DataloggerChannel channel = new DataloggerChannel();
                try
                {
                    // Each extra channel is one type word followed by one rate word.
                    channel.ChannelType = ((int)buffer[i++]).TryParseEnum<InSensor.MeasureTypeEnum>(channel.ChannelType);
                    channel.SampleRate = buffer[i++];
                    // Enable, Visible, Smooth and FixScale come from per-type lookups in
                    // DataloggerUtils, keyed by the type just read.
                    channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                    channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                    channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                    channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, LogFile.Adjust);
                    channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, LogFile.Adjust);
                    channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);
                    channel.MinValue = 0;
                    channel.MaxValue = 1;
                    // Every extra channel is marked Analog, including the flag and diagnostic
                    // types that are expanded into sub-channels further down.
                    channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;
                    LogFile.Channels.Add(channel);

                    // The rate check runs after the Add, so on failure the channel is already in
                    // the list. The exception leaves LogFile with its header fields and a partial
                    // channel list.
                    if (channel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // Writes the exception to the console and then propagates it, so a bad
                    // descriptor aborts the whole conversion.
                    Console.WriteLine(ex);
                    throw ex;
                }
            }

            // The sort is ascending and stable, so channels with equal rates keep their descriptor
            // order: digital 1..10, then cut, then the extras. The sample words are interleaved in
            // this same order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Samples Control Variables
            while (i < buffer.Count)
            {
                // One pass of this loop is a block of 1000 ticks. Within a block, a channel with
                // rate r receives floor(1000/r) words, one at every tick divisible by r. For
                // example, rates 1, 10 and 100 take 1000 + 100 + 10 = 1110 words per block, and at
                // tick 100 the three words arrive in that order.
                for (int sample = 1; sample <= 1000; sample++)
                {
                    foreach (DataloggerChannel channel in LogFile.Channels)
                    {
                        // With a rate of 0, the double remainder is NaN and never equals 0. Such a
                        // channel therefore receives no values and consumes no words.
                        double remaining = Convert.ToDouble(sample) % Convert.ToDouble(channel.SampleRate);

                        if (remaining == 0)
                        {
                            // When the buffer runs out mid-block, every further read is skipped.
                            // The rest of that block just spins and the outer loop ends.
                            if (i < buffer.Count)
                                channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[i++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            // This runs while the channels are still sorted by rate.
            LocateEndTime();
            // The cut channels built here take their rate from cutChannelBuffer and their values
            // from its raw words. This must happen before cutChannelBuffer is removed below.
            InsertCutChannel(cutChannelBuffer);

            // Each decoder receives its placeholder, which by now holds the raw sampled words. The
            // decoder's Channels list is read immediately after.
            digitalChannel.UpdateValues(digitalChannel_Buff);
            digitalChannel2.UpdateValues(digitalChannel2_Buff);
            digitalChannel3.UpdateValues(digitalChannel3_Buff);
            digitalChannel4.UpdateValues(digitalChannel4_Buff);
            digitalChannel5.UpdateValues(digitalChannel5_Buff);
            digitalChannel6.UpdateValues(digitalChannel6_Buff);
            digitalChannel7.UpdateValues(digitalChannel7_Buff);
            digitalChannel8.UpdateValues(digitalChannel8_Buff);
            digitalChannel9.UpdateValues(digitalChannel9_Buff);
            digitalChannel10.UpdateValues(digitalChannel10_Buff);

            // Only sub-channels whose Enable is true are appended; the others are dropped, not
            // just hidden.
            InsertDigitalChannels(digitalChannel.Channels);
            InsertDigitalChannels(digitalChannel2.Channels);
            InsertDigitalChannels(digitalChannel3.Channels);
            InsertDigitalChannels(digitalChannel4.Channels);
            InsertDigitalChannels(digitalChannel5.Channels);
            InsertDigitalChannels(digitalChannel6.Channels);
            InsertDigitalChannels(digitalChannel7.Channels);
            InsertDigitalChannels(digitalChannel8.Channels);
            InsertDigitalChannels(digitalChannel9.Channels);
            InsertDigitalChannels(digitalChannel10.Channels);

            // Once decoded, the raw placeholders and the packed cut channel would duplicate their
            // expanded channels, so these exact instances are taken out.
            LogFile.Channels.Remove(digitalChannel_Buff);
            LogFile.Channels.Remove(digitalChannel2_Buff);
            LogFile.Channels.Remove(digitalChannel3_Buff);
            LogFile.Channels.Remove(digitalChannel4_Buff);
            LogFile.Channels.Remove(digitalChannel5_Buff);
            LogFile.Channels.Remove(digitalChannel6_Buff);
            LogFile.Channels.Remove(digitalChannel7_Buff);
            LogFile.Channels.Remove(digitalChannel8_Buff);
            LogFile.Channels.Remove(digitalChannel9_Buff);
            LogFile.Channels.Remove(digitalChannel10_Buff);
            LogFile.Channels.Remove(cutChannelBuffer);

            // These flag words exist only if one of the extra descriptors used this type. Only the
            // first such channel is expanded and removed.
            DataloggerChannel extFlagsBuff = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            if (extFlagsBuff != null)
            {
                // The decoder is built with the raw channel's rate, so the sub-channels it
                // produces use the same rate as the raw words.
                DataloggerDigitalVeldeNixFlags flags = new DataloggerDigitalVeldeNixFlags(extFlagsBuff.SampleRate);
                flags.UpdateValues(extFlagsBuff);
                InsertDigitalChannels(flags.Channels);
                LogFile.Channels.Remove(extFlagsBuff);
            }

            // This is the same expansion as above, for the second flags type.
            DataloggerChannel extFlagsBuffB = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();
            if (extFlagsBuffB != null)
            {
                DataloggerDigitalVeldeNixFlags flagsB = new DataloggerDigitalVeldeNixFlags(extFlagsBuffB.SampleRate);
                flagsB.UpdateValues(extFlagsBuffB);
                InsertDigitalChannels(flagsB.Channels);
                LogFile.Channels.Remove(extFlagsBuffB);
            }

            // Advanced diagnostics are expanded the same way: decoded, enabled sub-channels
            // appended, raw channel removed.
            DataloggerChannel advDiagBuff = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            if (advDiagBuff != null)
            {
                DataloggerDigitalAdvancedDiag advDiag = new DataloggerDigitalAdvancedDiag(advDiagBuff.SampleRate);
                advDiag.UpdateValues(advDiagBuff);
                InsertDigitalChannels(advDiag.Channels);
                LogFile.Channels.Remove(advDiagBuff);
            }

            // Aplico as cores dos canais
            for (int index = 0; index < LogFile.Channels.Count; index++)
            {
                // Color is looked up per channel type; each of the R, G and B lines performs its
                // own lookup.
                LogFile.Channels[index].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[index].ChannelType).R;
                LogFile.Channels[index].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[index].ChannelType).G;
                LogFile.Channels[index].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[index].ChannelType).B;
                // Group and Order drive the final sort below. Math channels are added after this
                // loop, so theirs come from whatever the Create_ methods set.
                LogFile.Channels[index].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[index].ChannelType);
                LogFile.Channels[index].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[index].ChannelType);
            }            
            
            // Math channels are built from the channels already decoded, so this step must follow
            // the expansion steps above.
            InsertMathChannels(settings);            
            // The final display order is by Group, then Order. Because the sort is stable, ties
            // keep their insertion order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // This must run last: it reads the decoded two-step channel and may change the offset
            // that LocateEndTime uses.
            LocateStartTime();
        }

        /// <summary>
        /// This can only pull LogFile.EndTime earlier, to the time of the top channel's last
        /// sample. It never extends EndTime.
        /// </summary>
        private void LocateEndTime()
        {
            // If no channel matches TopChannel, time stays equal to EndTime and nothing changes.
            double time = LogFile.EndTime;

            DataloggerChannel channel = LogFile.GetChannelByType(LogFile.TopChannel);
            // The index of the last sample is taken from the top channel. It is converted to a
            // time through the top channel with the current offset.
            if (channel != null)
                time = channel.GetTime(channel.Values.Count - 1, LogFile.OffSetTime);

            // A later time than the current EndTime is ignored, so the caller's EndTime acts as an
            // upper bound.
            if (time < LogFile.EndTime)
                LogFile.EndTime = time;
        }

        /// <summary>
        /// Moves the time origin to the start of the last run of 1s in the two-step validated
        /// channel. This channel exists only if some inserted channel has that type; if it does
        /// not, neither offset nor times are touched.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            // Only the first channel of this type is examined.
            DataloggerChannel channel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();
            if (channel != null)
            {
                bool changeState = false;
                double offSet = 0;

                // This finds the last rising edge. For values [0,1,1,0,1,0], index 1 sets offSet
                // and arms changeState, index 2 is skipped, index 3 re-arms, and index 4 sets
                // offSet again, so the result is the time of index 4.
                for (int i = 0; i < channel.Values.Count; i++)
                {
                    if (channel.Values[i] == 1 && !changeState)
                    {
                        // The time is computed with the offset still in LogFile, before this
                        // method replaces it.
                        offSet = channel.GetTime(i, LogFile.OffSetTime);
                        changeState = true;
                    }
                    else if (channel.Values[i] == 0)
                    {
                        // Any value other than 0 or 1 leaves changeState as it was. Such a value
                        // neither starts a new edge nor ends a run.
                        changeState = false;
                    }
                }

                // If the channel never holds a 1, offSet stays 0 and any earlier OffSetTime is
                // reset to 0.
                LogFile.OffSetTime = offSet;
                // A positive offset sets StartTime to -1. With an offset of 0, StartTime is left
                // unchanged.
                if (offSet > 0)
                    LogFile.StartTime = -1;

                // EndTime is recomputed against the new offset. It can still only move earlier.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Adds one math channel per matching entry in settings, after first clearing any channels
        /// of math types.
        /// </summary>
        private void InsertMathChannels(List<FTManagerChannelConfig> settings)
        {
            // Without an adjust, no math channel is built and any math-type channel already in the
            // list stays.
            if (LogFile.Adjust == null)
                return;

            // Any channel whose type is listed in DataloggerFile.MATH_CHANNELS is dropped first,
            // including one declared in the buffer, so each math type appears only through its
            // Create_ method.
            LogFile.Channels.RemoveAll(x => DataloggerFile.MATH_CHANNELS.Contains(x.ChannelType));

            // Find returns null when no entry has that ChannelID. settings must be non-null
            // whenever LogFile.Adjust is set, or this call throws.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math) != null)
            {
                try
                {
                    // Any exception from the Create_ call is swallowed, so a math channel that
                    // cannot be built is simply left out.
                    LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.DiffSpeed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftBySpeed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch
                {
                }
            }

            // Either of the two slip IDs in settings produces the single channel from
            // Create_ClutchSlip_MathChannel. If both are present, it is still added only once.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Flywheel_Clutch_Slip_Math) != null || settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Clutch_Slip_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.EGT_Average_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlowTotal_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
                }
                catch
                {
                }
            }


            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelDiffPress_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Inputshaft_Compensed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Distance_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_Distance_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Boost_FuelFlow_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_BoostFuelFlow_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlow_RPM_Math) != null)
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
        /// Splits the packed cut word into 18 channels, one per cut type, each with the raw
        /// channel's rate and a 0-100 range. Every sample adds exactly one value to each of them,
        /// so all 18 end up index-aligned with the raw values.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // All 18 channels are set up identically apart from their type: Cut value type, no
            // smoothing, and per-type visibility and enable lookups.
            DataloggerChannel cutSecure = new DataloggerChannel();
            cutSecure.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutSecure.SampleRate = cutChannelBuffer.SampleRate;
            cutSecure.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutSecure.Smooth = 0;
            cutSecure.Visible = DataloggerUtils.GetVisibleChannels(cutSecure.ChannelType);
            cutSecure.Enable = DataloggerUtils.GetEnabledChannels(cutSecure.ChannelType);
            cutSecure.MinValue = 0;
            cutSecure.MaxValue = 100;

            DataloggerChannel cutHardCutRpm = new DataloggerChannel();
            cutHardCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutHardCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutHardCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutHardCutRpm.Smooth = 0;
            cutHardCutRpm.Visible = DataloggerUtils.GetVisibleChannels(cutHardCutRpm.ChannelType);
            cutHardCutRpm.Enable = DataloggerUtils.GetEnabledChannels(cutHardCutRpm.ChannelType);
            cutHardCutRpm.MinValue = 0;
            cutHardCutRpm.MaxValue = 100;

            DataloggerChannel cutBurnoutCutRpm = new DataloggerChannel();
            cutBurnoutCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutBurnoutCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnoutCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutBurnoutCutRpm.Smooth = 0;
            cutBurnoutCutRpm.Visible = DataloggerUtils.GetVisibleChannels(cutBurnoutCutRpm.ChannelType);
            cutBurnoutCutRpm.Enable = DataloggerUtils.GetEnabledChannels(cutBurnoutCutRpm.ChannelType);
            cutBurnoutCutRpm.MinValue = 0;
            cutBurnoutCutRpm.MaxValue = 100;

            DataloggerChannel cutBurnoutLimitRpm = new DataloggerChannel();
            cutBurnoutLimitRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutBurnoutLimitRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnoutLimitRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutBurnoutLimitRpm.Smooth = 0;
            cutBurnoutLimitRpm.Visible = DataloggerUtils.GetVisibleChannels(cutBurnoutLimitRpm.ChannelType);
            cutBurnoutLimitRpm.Enable = DataloggerUtils.GetEnabledChannels(cutBurnoutLimitRpm.ChannelType);
            cutBurnoutLimitRpm.MinValue = 0;
            cutBurnoutLimitRpm.MaxValue = 100;

            DataloggerChannel cutTwoStepCutRpm = new DataloggerChannel();
            cutTwoStepCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutTwoStepCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutTwoStepCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutTwoStepCutRpm.Smooth = 0;
            cutTwoStepCutRpm.Visible = DataloggerUtils.GetVisibleChannels(cutTwoStepCutRpm.ChannelType);
            cutTwoStepCutRpm.Enable = DataloggerUtils.GetEnabledChannels(cutTwoStepCutRpm.ChannelType);
            cutTwoStepCutRpm.MinValue = 0;
            cutTwoStepCutRpm.MaxValue = 100;

            DataloggerChannel cutRevlimiterCtrl = new DataloggerChannel();
            cutRevlimiterCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutRevlimiterCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutRevlimiterCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRevlimiterCtrl.Smooth = 0;
            cutRevlimiterCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutRevlimiterCtrl.ChannelType);
            cutRevlimiterCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutRevlimiterCtrl.ChannelType);
            cutRevlimiterCtrl.MinValue = 0;
            cutRevlimiterCtrl.MaxValue = 100;

            DataloggerChannel cutExternLimit = new DataloggerChannel();
            cutExternLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutExternLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutExternLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutExternLimit.Smooth = 0;
            cutExternLimit.Visible = DataloggerUtils.GetVisibleChannels(cutExternLimit.ChannelType);
            cutExternLimit.Enable = DataloggerUtils.GetEnabledChannels(cutExternLimit.ChannelType);
            cutExternLimit.MinValue = 0;
            cutExternLimit.MaxValue = 100;

            DataloggerChannel cutDriveshaftLimit = new DataloggerChannel();
            cutDriveshaftLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutDriveshaftLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutDriveshaftLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutDriveshaftLimit.Smooth = 0;
            cutDriveshaftLimit.Visible = DataloggerUtils.GetVisibleChannels(cutDriveshaftLimit.ChannelType);
            cutDriveshaftLimit.Enable = DataloggerUtils.GetEnabledChannels(cutDriveshaftLimit.ChannelType);
            cutDriveshaftLimit.MinValue = 0;
            cutDriveshaftLimit.MaxValue = 100;

            DataloggerChannel cutThreeStepCutRpm = new DataloggerChannel();
            cutThreeStepCutRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutThreeStepCutRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutThreeStepCutRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutThreeStepCutRpm.Smooth = 0;
            cutThreeStepCutRpm.Visible = DataloggerUtils.GetVisibleChannels(cutThreeStepCutRpm.ChannelType);
            cutThreeStepCutRpm.Enable = DataloggerUtils.GetEnabledChannels(cutThreeStepCutRpm.ChannelType);
            cutThreeStepCutRpm.MinValue = 0;
            cutThreeStepCutRpm.MaxValue = 100;

            DataloggerChannel cutMSDCutSecure = new DataloggerChannel();
            cutMSDCutSecure.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutMSDCutSecure.SampleRate = cutChannelBuffer.SampleRate;
            cutMSDCutSecure.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutMSDCutSecure.Smooth = 0;
            cutMSDCutSecure.Visible = DataloggerUtils.GetVisibleChannels(cutMSDCutSecure.ChannelType);
            cutMSDCutSecure.Enable = DataloggerUtils.GetEnabledChannels(cutMSDCutSecure.ChannelType);
            cutMSDCutSecure.MinValue = 0;
            cutMSDCutSecure.MaxValue = 100;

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

            DataloggerChannel cutPitLimitCtrl = new DataloggerChannel();
            cutPitLimitCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            cutPitLimitCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutPitLimitCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutPitLimitCtrl.Smooth = 0;
            cutPitLimitCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutPitLimitCtrl.ChannelType);
            cutPitLimitCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutPitLimitCtrl.ChannelType);
            cutPitLimitCtrl.MinValue = 0;
            cutPitLimitCtrl.MaxValue = 100;

            DataloggerChannel cutTractionCtrl = new DataloggerChannel();
            cutTractionCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            cutTractionCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutTractionCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutTractionCtrl.Smooth = 0;
            cutTractionCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutTractionCtrl.ChannelType);
            cutTractionCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutTractionCtrl.ChannelType);
            cutTractionCtrl.MinValue = 0;
            cutTractionCtrl.MaxValue = 100;

            DataloggerChannel cutAlsCtrl = new DataloggerChannel();
            cutAlsCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            cutAlsCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutAlsCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutAlsCtrl.Smooth = 0;
            cutAlsCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutAlsCtrl.ChannelType);
            cutAlsCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutAlsCtrl.ChannelType);
            cutAlsCtrl.MinValue = 0;
            cutAlsCtrl.MaxValue = 100;

            DataloggerChannel gearChgMngrCtrl = new DataloggerChannel();
            gearChgMngrCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            gearChgMngrCtrl.SampleRate = cutChannelBuffer.SampleRate;
            gearChgMngrCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            gearChgMngrCtrl.Smooth = 0;
            gearChgMngrCtrl.Visible = DataloggerUtils.GetVisibleChannels(gearChgMngrCtrl.ChannelType);
            gearChgMngrCtrl.Enable = DataloggerUtils.GetEnabledChannels(gearChgMngrCtrl.ChannelType);
            gearChgMngrCtrl.MinValue = 0;
            gearChgMngrCtrl.MaxValue = 100;

            // An empty raw channel produces 18 empty channels, all of which are then disabled.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                // Values here are what GetMeasureValue returned for the raw cut words during
                // sampling.
                double value = cutChannelBuffer.Values[i];

                // Values outside the 16-bit range become 0. A zero sample splits into type 0 and
                // value 0, so every cut channel receives 0 for it.
                if (value > 65535 || value < 0)
                    value = 0;

                // The high byte selects the cut type and the low byte is its value;
                // Convert.ToUInt16 rounds a fractional value to the nearest integer. For example,
                // 848 is 0x0350, which gives type 3 and value 80. A high byte that matches no
                // member gives every channel 0.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(value));
                double cutValue = BitMisc.GetLowByte(Convert.ToUInt16(value));

                // Exactly one channel gets the value and every other channel gets 0, which keeps
                // all 18 lists the same length.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutSecure.Values.Add(cutValue);
                else
                    cutSecure.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutHardCutRpm.Values.Add(cutValue);
                else
                    cutHardCutRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutBurnoutCutRpm.Values.Add(cutValue);
                else
                    cutBurnoutCutRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutBurnoutLimitRpm.Values.Add(cutValue);
                else
                    cutBurnoutLimitRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutTwoStepCutRpm.Values.Add(cutValue);
                else
                    cutTwoStepCutRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutRevlimiterCtrl.Values.Add(cutValue);
                else
                    cutRevlimiterCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutExternLimit.Values.Add(cutValue);
                else
                    cutExternLimit.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutDriveshaftLimit.Values.Add(cutValue);
                else
                    cutDriveshaftLimit.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutThreeStepCutRpm.Values.Add(cutValue);
                else
                    cutThreeStepCutRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutMSDCutSecure.Values.Add(cutValue);
                else
                    cutMSDCutSecure.Values.Add(0);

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

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    cutPitLimitCtrl.Values.Add(cutValue);
                else
                    cutPitLimitCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    cutTractionCtrl.Values.Add(cutValue);
                else
                    cutTractionCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL)
                    cutAlsCtrl.Values.Add(cutValue);
                else
                    cutAlsCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    gearChgMngrCtrl.Values.Add(cutValue);
                else
                    gearChgMngrCtrl.Values.Add(0);
            }

            // Verifico se para cada canal, existe algum valor válido nele.
            if (cutSecure.Values.Where(x => x > 0).Count() == 0)
                cutSecure.Enable = false;

            // All 18 channels are added even when empty. A channel with no value above 0 is added
            // with Enable forced to false, while a channel with data keeps whatever
            // GetEnabledChannels returned.
            LogFile.Channels.Add(cutSecure);

            if (cutHardCutRpm.Values.Where(x => x > 0).Count() == 0)
                cutHardCutRpm.Enable = false;

            LogFile.Channels.Add(cutHardCutRpm);

            if (cutBurnoutCutRpm.Values.Where(x => x > 0).Count() == 0)
                cutBurnoutCutRpm.Enable = false;

            LogFile.Channels.Add(cutBurnoutCutRpm);

            if (cutBurnoutLimitRpm.Values.Where(x => x > 0).Count() == 0)
                cutBurnoutLimitRpm.Enable = false;

            LogFile.Channels.Add(cutBurnoutLimitRpm);

            if (cutTwoStepCutRpm.Values.Where(x => x > 0).Count() == 0)
                cutTwoStepCutRpm.Enable = false;

            LogFile.Channels.Add(cutTwoStepCutRpm);

            if (cutRevlimiterCtrl.Values.Where(x => x > 0).Count() == 0)
                cutRevlimiterCtrl.Enable = false;

            LogFile.Channels.Add(cutRevlimiterCtrl);

            if (cutExternLimit.Values.Where(x => x > 0).Count() == 0)
                cutExternLimit.Enable = false;

            LogFile.Channels.Add(cutExternLimit);

            if (cutDriveshaftLimit.Values.Where(x => x > 0).Count() == 0)
                cutDriveshaftLimit.Enable = false;

            LogFile.Channels.Add(cutDriveshaftLimit);

            if (cutThreeStepCutRpm.Values.Where(x => x > 0).Count() == 0)
                cutThreeStepCutRpm.Enable = false;

            LogFile.Channels.Add(cutThreeStepCutRpm);

            if (cutMSDCutSecure.Values.Where(x => x > 0).Count() == 0)
                cutMSDCutSecure.Enable = false;

            LogFile.Channels.Add(cutMSDCutSecure);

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

            if (cutPitLimitCtrl.Values.Where(x => x > 0).Count() == 0)
                cutPitLimitCtrl.Enable = false;

            LogFile.Channels.Add(cutPitLimitCtrl);

            if (cutTractionCtrl.Values.Where(x => x > 0).Count() == 0)
                cutTractionCtrl.Enable = false;

            LogFile.Channels.Add(cutTractionCtrl);

            if (cutAlsCtrl.Values.Where(x => x > 0).Count() == 0)
                cutAlsCtrl.Enable = false;

            LogFile.Channels.Add(cutAlsCtrl);

            if (gearChgMngrCtrl.Values.Where(x => x > 0).Count() == 0)
                gearChgMngrCtrl.Enable = false;

            LogFile.Channels.Add(gearChgMngrCtrl);
        }

        /// <summary>
        /// Appends to LogFile.Channels, in list order, only the sub-channels whose Enable is true.
        /// Disabled ones are never added.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            // The filtered copy means the decoder's own list is not changed by the Add calls
            // below.
            List<DataloggerChannel> channels = list.Where(x => x.Enable).ToList();

            foreach (DataloggerChannel channel in channels)
                LogFile.Channels.Add(channel);
        }

        /// <summary>
        /// Passed with every raw word to MeasureValueUtils.GetMeasureValue. It is separate from
        /// LogFile.Version, which comes from word 1 of the buffer.
        /// </summary>
        private static readonly int VERSION = 184;
    }
}
