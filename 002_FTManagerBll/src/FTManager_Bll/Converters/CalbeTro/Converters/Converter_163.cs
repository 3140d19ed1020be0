/*
 * Rebuilds a datalogger recording into channels on LogFile from a flat list of 16-bit words tagged
 * with format 163. UpdateData first checks the start marker. It then reads header counters, nine
 * digital-channel descriptors, a cut-channel descriptor and further channel descriptors, and deals
 * the remaining words out to channels tick by tick by sample rate. Next the packed raw channels
 * are expanded through decoder objects and InsertCutChannel, and each raw source is removed once
 * its decoded channels are in place. Colours, groups, orders and math channels follow, then a
 * final sort, while LocateEndTime and LocateStartTime trim EndTime and set OffSetTime. Every
 * method reads and writes the same LogFile, whose Adjust and EndTime are used as inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using static FTManager_Bll.CalbeTro.DataloggerFile;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Converter bound to one DataloggerFile; it fills that object in place instead of returning a
    /// new result.
    /// </summary>
    public class Converter_163 : IConverter
    {
        /// <summary>
        /// Format number passed to MeasureValueUtils.GetMeasureValue for every sample; it is
        /// separate from LogFile.Version, which is read from the buffer header.
        /// </summary>
        private static readonly int VERSION = 163;
        /// <summary>
        /// Target written by UpdateData and all private helpers; UpdateData replaces its Channels
        /// list, so a second call rebuilds the channels rather than appending to them.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_163(DataloggerFile logFile)
        {
            // The caller's object is kept by reference, so the caller sees every change the
            // conversion makes.
            LogFile = logFile;
        }

        /// <summary>
        /// Reads only the adjust identifier, taking word 2, the same position UpdateData stores in
        /// LogFile.AdjustID; a buffer of two words or fewer gives -1. The short is widened to int,
        /// so a negative stored word comes back negative.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            return -1;
        }

        /// <summary>
        /// Word layout read here: 0 start marker, 1 version, 2 adjust id, 3 channel count, 4 to 11
        /// four 32-bit counters from word pairs, 12 to 29 nine digital descriptors of two words
        /// each, 30 and 31 the cut channel's type and sample rate, then a type and sample-rate pair
        /// per further channel, then sample data to the end. Every read advances i, so the order of
        /// these statements is the file format; swapping two lines shifts every later field.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // Single read cursor over buffer for the whole method; header, descriptors and samples
            // are consumed strictly in sequence.
            int i = 0;

            // The first word must equal the start marker; otherwise the conversion stops before
            // LogFile is touched, reporting the word as four hex digits.
            if (buffer[i++] != -21846)
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // A fresh list discards channels from any earlier call; the ten fixed channels built
            // below are added first.
            LogFile.Channels = new List<DataloggerChannel>();
            // FileVersion is stamped from DataloggerFile's constant, not read from the buffer.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[i++];
            LogFile.AdjustID = buffer[i++];
            // This count includes the ten fixed channels added below, so only the remainder is
            // read as descriptors later.
            LogFile.ChannelsCount = buffer[i++];
            // Each counter consumes two words; C# evaluates arguments left to right, so the first
            // word read becomes MakeUInt's first argument.
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);

            //Canais digitais
            DataloggerDigitalChannel digitalChannel = new DataloggerDigitalChannel(buffer[i++], buffer[i++]);
            // Like the first decoder, each of these eight takes two consecutive words (words 14 to
            // 29 in all); the decoder objects are kept until after sampling, when UpdateValues
            // expands each carrier channel.
            DataloggerDigitalChannel2 digitalChannel2 = new DataloggerDigitalChannel2(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel3 digitalChannel3 = new DataloggerDigitalChannel3(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel4 digitalChannel4 = new DataloggerDigitalChannel4(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel5 digitalChannel5 = new DataloggerDigitalChannel5(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel6 digitalChannel6 = new DataloggerDigitalChannel6(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel7 digitalChannel7 = new DataloggerDigitalChannel7(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel8 digitalChannel8 = new DataloggerDigitalChannel8(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel9 digitalChannel9 = new DataloggerDigitalChannel9(buffer[i++], buffer[i++]);

            // Each decoder gets a raw carrier channel with the decoder's sample rate, so the
            // sampling loop fills it with packed words; these carriers use the digital index types
            // 1 to 9 in the same order as the decoders.
            DataloggerChannel dghChannel = new DataloggerChannel();
            dghChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            dghChannel.SampleRate = digitalChannel.SampleRate;
            LogFile.Channels.Add(dghChannel);

            DataloggerChannel toggleOnOffChannel = new DataloggerChannel();
            toggleOnOffChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            toggleOnOffChannel.SampleRate = digitalChannel2.SampleRate;
            LogFile.Channels.Add(toggleOnOffChannel);

            DataloggerChannel validated2StepChannel = new DataloggerChannel();
            validated2StepChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            validated2StepChannel.SampleRate = digitalChannel3.SampleRate;
            LogFile.Channels.Add(validated2StepChannel);

            DataloggerChannel intlmtOffsetChannel = new DataloggerChannel();
            intlmtOffsetChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            intlmtOffsetChannel.SampleRate = digitalChannel4.SampleRate;
            LogFile.Channels.Add(intlmtOffsetChannel);

            DataloggerChannel intlmtOffsetBChannel = new DataloggerChannel();
            intlmtOffsetBChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            intlmtOffsetBChannel.SampleRate = digitalChannel5.SampleRate;
            LogFile.Channels.Add(intlmtOffsetBChannel);

            DataloggerChannel extIgnOutChannel = new DataloggerChannel();
            extIgnOutChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            extIgnOutChannel.SampleRate = digitalChannel6.SampleRate;
            LogFile.Channels.Add(extIgnOutChannel);

            DataloggerChannel extIgnBOutChannel = new DataloggerChannel();
            extIgnBOutChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            extIgnBOutChannel.SampleRate = digitalChannel7.SampleRate;
            LogFile.Channels.Add(extIgnBOutChannel);

            DataloggerChannel advIgnOffsetChannel = new DataloggerChannel();
            advIgnOffsetChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            advIgnOffsetChannel.SampleRate = digitalChannel8.SampleRate;
            LogFile.Channels.Add(advIgnOffsetChannel);

            DataloggerChannel advIgnOffsetBChannel = new DataloggerChannel();
            advIgnOffsetBChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            advIgnOffsetBChannel.SampleRate = digitalChannel9.SampleRate;
            LogFile.Channels.Add(advIgnOffsetBChannel);

            // The cut channel's type comes from word 30 through TryParseEnum, which is also given
            // the channel's current ChannelType, and its sample rate from word 31;
            // InsertCutChannel later splits its values.
            DataloggerChannel cutChannelBuffer = new DataloggerChannel();
            cutChannelBuffer.ChannelType = ((int)buffer[i++]).TryParseEnum(cutChannelBuffer.ChannelType);
            cutChannelBuffer.SampleRate = buffer[i++];
            // Added after the nine digital carriers, bringing the fixed count to ten before
            // descriptor channels are read.
            LogFile.Channels.Add(cutChannelBuffer);

            // Starting c at the current count of 10 makes ChannelsCount a total: with
            // ChannelsCount 14, four descriptors are read from words 32 to 39 and sample data
            // begins at word 40; a count of 10 or less reads none.
            for (int c = LogFile.Channels.Count; c < LogFile.ChannelsCount; c++)
            {
                DataloggerChannel channel = new DataloggerChannel();
                try
                {
                    channel.ChannelType = ((int)buffer[i++]).TryParseEnum(channel.ChannelType);
                    channel.SampleRate = buffer[i++];
                    // Display defaults are looked up in DataloggerUtils and MeasureValueUtils by
                    // the parsed type, with LogFile.Adjust supplying the value range.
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

                    // The channel is already in the list when this check runs, but the exception
                    // aborts the whole conversion, so a zero sample rate in any descriptor rejects
                    // the file.
                    if (channel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // Failures are printed to the console and then passed on to the caller;
                    // nothing is swallowed here.
                    Console.WriteLine(ex);
                    throw ex;
                }
            }

            // Sorting before sampling fixes the order in which channels take words within one
            // tick; LINQ's OrderBy is stable, so channels with equal rates keep insertion order,
            // fixed channels first.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Sample words are dealt out in blocks of 1000 ticks until the buffer is used up; in
            // tick j each channel whose SampleRate divides j takes the next word. With rates 1 and
            // 5, one block gives the first channel 1000 values and the second 200, and at tick 5
            // the rate-1 channel reads first. The check on i stops reading mid-tick when data
            // ends, so channels can finish with uneven value counts.
            while (i < buffer.Count)
            {
                for (int j = 1; j <= 1000; j++)
                {
                    foreach (var item in LogFile.Channels)
                    {
                        // SampleRate works as a tick divisor: a value of 5 means one word every
                        // fifth tick. Remainders of whole numbers held as doubles are exact, so
                        // mod is zero exactly on multiples.
                        double mod = Convert.ToDouble(j) % Convert.ToDouble(item.SampleRate);

                        if (mod == 0)
                            if (i < buffer.Count)
                                item.Values.Add(MeasureValueUtils.GetMeasureValue(item.ChannelType, buffer[i++], LogFile.Adjust, VERSION));
                    }
                }
            }

            // Order matters from here: the end time is found while raw channels still exist,
            // carriers must be fully sampled before they are split, and they are removed only
            // after their decoded channels are inserted.
            LocateEndTime();
            InsertCutChannel(cutChannelBuffer);
            // Each decoder reads the values of its own carrier; pairing a decoder with another
            // carrier would decode the wrong channel's words.
            digitalChannel.UpdateValues(dghChannel);
            digitalChannel2.UpdateValues(toggleOnOffChannel);
            digitalChannel3.UpdateValues(validated2StepChannel);
            digitalChannel4.UpdateValues(intlmtOffsetChannel);
            digitalChannel5.UpdateValues(intlmtOffsetBChannel);
            digitalChannel6.UpdateValues(extIgnOutChannel);
            digitalChannel7.UpdateValues(extIgnBOutChannel);
            digitalChannel8.UpdateValues(advIgnOffsetChannel);
            digitalChannel9.UpdateValues(advIgnOffsetBChannel);
            // Only decoded channels marked Enable are added; disabled ones are dropped from the
            // log entirely.
            InsertDigitalChannels(digitalChannel.Channels);
            InsertDigitalChannels(digitalChannel2.Channels);
            InsertDigitalChannels(digitalChannel3.Channels);
            InsertDigitalChannels(digitalChannel4.Channels);
            InsertDigitalChannels(digitalChannel5.Channels);
            InsertDigitalChannels(digitalChannel6.Channels);
            InsertDigitalChannels(digitalChannel7.Channels);
            InsertDigitalChannels(digitalChannel8.Channels);
            InsertDigitalChannels(digitalChannel9.Channels);
            // Raw carriers are taken out so that only their decoded channels remain in
            // LogFile.Channels.
            LogFile.Channels.Remove(dghChannel);
            LogFile.Channels.Remove(toggleOnOffChannel);
            LogFile.Channels.Remove(validated2StepChannel);
            LogFile.Channels.Remove(intlmtOffsetChannel);
            LogFile.Channels.Remove(intlmtOffsetBChannel);
            LogFile.Channels.Remove(extIgnOutChannel);
            LogFile.Channels.Remove(extIgnBOutChannel);
            LogFile.Channels.Remove(advIgnOffsetChannel);
            LogFile.Channels.Remove(advIgnOffsetBChannel);
            // The packed cut carrier goes too, replaced by the per-type channels InsertCutChannel
            // added.
            LogFile.Channels.Remove(cutChannelBuffer);

            // Only the first channel of this flags type is expanded: a
            // DataloggerDigitalVeldeNixFlags built with its sample rate decodes its values, the
            // enabled results are added and the packed channel is removed. A log without this type
            // skips the step.
            DataloggerChannel ftSpkChannel = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();

            if (ftSpkChannel != null)
            {
                DataloggerDigitalVeldeNixFlags ftSpkDighChannel = new DataloggerDigitalVeldeNixFlags(ftSpkChannel.SampleRate);
                ftSpkDighChannel.UpdateValues(ftSpkChannel);
                InsertDigitalChannels(ftSpkDighChannel.Channels);
                LogFile.Channels.Remove(ftSpkChannel);
            }

            // Same expansion for the second flags type, with a separate decoder instance so its
            // results stay apart from the first.
            DataloggerChannel ftSpkChannel2 = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();

            if (ftSpkChannel2 != null)
            {
                DataloggerDigitalVeldeNixFlags ftSpkChannel2Dgh = new DataloggerDigitalVeldeNixFlags(ftSpkChannel2.SampleRate);
                ftSpkChannel2Dgh.UpdateValues(ftSpkChannel2);
                InsertDigitalChannels(ftSpkChannel2Dgh.Channels);
                LogFile.Channels.Remove(ftSpkChannel2);
            }

            // Same pattern for the advanced diagnostic channel, decoded by
            // DataloggerDigitalAdvancedDiag.
            DataloggerChannel advDiagChannel = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();

            if (advDiagChannel != null)
            {
                DataloggerDigitalAdvancedDiag advDiagDigitalChannel = new DataloggerDigitalAdvancedDiag(advDiagChannel.SampleRate);
                advDiagDigitalChannel.UpdateValues(advDiagChannel);
                InsertDigitalChannels(advDiagDigitalChannel.Channels);
                LogFile.Channels.Remove(advDiagChannel);
            }

            // Colour, group and order are looked up by type for every channel present now,
            // including decoded digital and cut channels; math channels are added after this loop
            // and do not pass through it. Group and Order drive the final sort.
            for (int i1 = 0; i1 < LogFile.Channels.Count; i1++)
            {
                LogFile.Channels[i1].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i1].ChannelType).R;
                LogFile.Channels[i1].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i1].ChannelType).G;
                LogFile.Channels[i1].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i1].ChannelType).B;
                LogFile.Channels[i1].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i1].ChannelType);
                LogFile.Channels[i1].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i1].ChannelType);
            }

            // Runs after every expansion so the existence checks inside InsertMathChannels see the
            // final set of measured channels.
            InsertMathChannels();

            //Organiza canais por Grupo
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();
            // Runs last because it searches the finished channel list for the two-step channel and
            // then recalculates the end time with the new offset.
            LocateStartTime();
        }

        /// <summary>
        /// Only ever lowers LogFile.EndTime: the candidate starts as the current EndTime, is
        /// replaced by the top channel's end time when that channel exists, and is written back
        /// only if smaller. Example: EndTime 120 with a top-channel end of 95 gives 95; an end of
        /// 130 leaves 120.
        /// </summary>
        private void LocateEndTime()
        {
            var endTime = LogFile.EndTime;

            // TopChannel names a channel type; when the lookup returns null the candidate stays at
            // the current EndTime.
            DataloggerChannel tChannel = LogFile.GetChannelByType(LogFile.TopChannel);

            // The last index is taken from the top channel itself.
            if (tChannel != null)
                endTime = tChannel.GetTime(tChannel.Values.Count - 1, LogFile.OffSetTime);

            if (endTime < LogFile.EndTime)
                LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Moves the time origin to the two-step channel: OffSetTime becomes the time where the
        /// last run of 1 values begins, because a 0 re-arms the search and the next 1 overwrites
        /// the recorded time. Example: values 0,1,1,0,1 record index 1, reset at index 3, and end
        /// with the time of index 4. Values other than 0 and 1 neither record nor reset; with no 1
        /// at all OffSetTime becomes 0.
        /// </summary>
        private void LocateStartTime()
        {
            var twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;

            // FirstOrDefault takes the first channel of this type after the final sort; any later
            // ones are ignored.
            DataloggerChannel twoStepChannel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();

            // Logs without this channel keep their offset and end time untouched.
            if (twoStepChannel != null)
            {
                bool twoStepValidada = false;
                double firstTwoStepTime = 0;

                for (int i = 0; i < twoStepChannel.Values.Count; i++)
                {
                    if (twoStepChannel.Values[i] == 1)
                    {
                        if (!twoStepValidada)
                        {
                            // The time is computed with the OffSetTime in force before this method
                            // changes it.
                            firstTwoStepTime = twoStepChannel.GetTime(i, LogFile.OffSetTime);
                            twoStepValidada = true;
                        }
                    }
                    else if (twoStepChannel.Values[i] == 0)
                        twoStepValidada = false;

                }

                LogFile.OffSetTime = firstTwoStepTime;

                // StartTime becomes -1 only when a positive time was found; a result of 0 leaves
                // StartTime as it was.
                if (firstTwoStepTime > 0)
                    LogFile.StartTime = -1;

                // The end time is recomputed with the new offset.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Every creator call has its own empty catch, so a math channel that cannot be built is
        /// skipped without stopping the others or the conversion.
        /// </summary>
        private void InsertMathChannels()
        {
            //Se nao tiver o arquivo de adjuste, nao gera os canais matematicos...
            if (LogFile.Adjust == null)
                return;

            List<DataloggerChannel> mathChannels = new List<DataloggerChannel>();

            try { LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel()); } catch { }
            try { LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel()); } catch { }

            // The drive-shaft estimate of input-shaft rpm is added only when no measured
            // input-shaft channel exists.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
                try { LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel()); } catch { }

            // The speed-based estimate is the last fallback and needs both the measured channel
            // and the drive-shaft estimate to be absent, so the order of these two blocks decides
            // which estimate is used.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
                    LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
                try { LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel()); } catch { }

            // The remaining math channels are attempted unconditionally; whether each can be built
            // is left to its creator.
            try { LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel()); } catch { }

            try { LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel()); } catch { }

            try { LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel()); } catch { }

            try { LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel()); } catch { }

            try { LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel()); } catch { }

            LogFile.Channels.AddRange(mathChannels);
        }

        /// <summary>
        /// Splits the packed cut channel into eighteen channels, one per cut type, each with the
        /// packed channel's sample rate, a fixed 0 to 100 range, no smoothing and the Cut value
        /// type. Each packed sample gives every output channel one value, the cut value when the
        /// type matches and 0 otherwise, so all eighteen stay index-aligned with the packed channel
        /// and with one another.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // Visibility and enabled state start from the per-type defaults; Enable may be cleared
            // later if the channel never carries a positive value.
            DataloggerChannel SecModeRpmChannel = new DataloggerChannel();
            SecModeRpmChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            SecModeRpmChannel.SampleRate = cutChannelBuffer.SampleRate;
            SecModeRpmChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            SecModeRpmChannel.Smooth = 0;
            SecModeRpmChannel.Visible = DataloggerUtils.GetVisibleChannels(SecModeRpmChannel.ChannelType);
            SecModeRpmChannel.Enable = DataloggerUtils.GetEnabledChannels(SecModeRpmChannel.ChannelType);
            SecModeRpmChannel.MinValue = 0;
            SecModeRpmChannel.MaxValue = 100;

            DataloggerChannel hardCutChannel = new DataloggerChannel();
            hardCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            hardCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            hardCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            hardCutChannel.Smooth = 0;
            hardCutChannel.Visible = DataloggerUtils.GetVisibleChannels(hardCutChannel.ChannelType);
            hardCutChannel.Enable = DataloggerUtils.GetEnabledChannels(hardCutChannel.ChannelType);
            hardCutChannel.MinValue = 0;
            hardCutChannel.MaxValue = 100;

            DataloggerChannel burnoutCutChannel = new DataloggerChannel();
            burnoutCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            burnoutCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            burnoutCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            burnoutCutChannel.Smooth = 0;
            burnoutCutChannel.Visible = DataloggerUtils.GetVisibleChannels(burnoutCutChannel.ChannelType);
            burnoutCutChannel.Enable = DataloggerUtils.GetEnabledChannels(burnoutCutChannel.ChannelType);
            burnoutCutChannel.MinValue = 0;
            burnoutCutChannel.MaxValue = 100;

            DataloggerChannel twosStepCutChannel = new DataloggerChannel();
            twosStepCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            twosStepCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            twosStepCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            twosStepCutChannel.Smooth = 0;
            twosStepCutChannel.Visible = DataloggerUtils.GetVisibleChannels(twosStepCutChannel.ChannelType);
            twosStepCutChannel.Enable = DataloggerUtils.GetEnabledChannels(twosStepCutChannel.ChannelType);
            twosStepCutChannel.MinValue = 0;
            twosStepCutChannel.MaxValue = 100;

            DataloggerChannel twoStepCut2Channel = new DataloggerChannel();
            twoStepCut2Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            twoStepCut2Channel.SampleRate = cutChannelBuffer.SampleRate;
            twoStepCut2Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            twoStepCut2Channel.Smooth = 0;
            twoStepCut2Channel.Visible = DataloggerUtils.GetVisibleChannels(twoStepCut2Channel.ChannelType);
            twoStepCut2Channel.Enable = DataloggerUtils.GetEnabledChannels(twoStepCut2Channel.ChannelType);
            twoStepCut2Channel.MinValue = 0;
            twoStepCut2Channel.MaxValue = 100;

            DataloggerChannel revLimiterCutChannel = new DataloggerChannel();
            revLimiterCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            revLimiterCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            revLimiterCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            revLimiterCutChannel.Smooth = 0;
            revLimiterCutChannel.Visible = DataloggerUtils.GetVisibleChannels(revLimiterCutChannel.ChannelType);
            revLimiterCutChannel.Enable = DataloggerUtils.GetEnabledChannels(revLimiterCutChannel.ChannelType);
            revLimiterCutChannel.MinValue = 0;
            revLimiterCutChannel.MaxValue = 100;

            DataloggerChannel europeanLimitChannel = new DataloggerChannel();
            europeanLimitChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            europeanLimitChannel.SampleRate = cutChannelBuffer.SampleRate;
            europeanLimitChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            europeanLimitChannel.Smooth = 0;
            europeanLimitChannel.Visible = DataloggerUtils.GetVisibleChannels(europeanLimitChannel.ChannelType);
            europeanLimitChannel.Enable = DataloggerUtils.GetEnabledChannels(europeanLimitChannel.ChannelType);
            europeanLimitChannel.MinValue = 0;
            europeanLimitChannel.MaxValue = 100;

            DataloggerChannel driveShaftLimiterChannel = new DataloggerChannel();
            driveShaftLimiterChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            driveShaftLimiterChannel.SampleRate = cutChannelBuffer.SampleRate;
            driveShaftLimiterChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            driveShaftLimiterChannel.Smooth = 0;
            driveShaftLimiterChannel.Visible = DataloggerUtils.GetVisibleChannels(driveShaftLimiterChannel.ChannelType);
            driveShaftLimiterChannel.Enable = DataloggerUtils.GetEnabledChannels(driveShaftLimiterChannel.ChannelType);
            driveShaftLimiterChannel.MinValue = 0;
            driveShaftLimiterChannel.MaxValue = 100;

            DataloggerChannel threeStepCutChannel = new DataloggerChannel();
            threeStepCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            threeStepCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            threeStepCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            threeStepCutChannel.Smooth = 0;
            threeStepCutChannel.Visible = DataloggerUtils.GetVisibleChannels(threeStepCutChannel.ChannelType);
            threeStepCutChannel.Enable = DataloggerUtils.GetEnabledChannels(threeStepCutChannel.ChannelType);
            threeStepCutChannel.MinValue = 0;
            threeStepCutChannel.MaxValue = 100;

            DataloggerChannel msdcutsecureRpmChannel = new DataloggerChannel();
            msdcutsecureRpmChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            msdcutsecureRpmChannel.SampleRate = cutChannelBuffer.SampleRate;
            msdcutsecureRpmChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            msdcutsecureRpmChannel.Smooth = 0;
            msdcutsecureRpmChannel.Visible = DataloggerUtils.GetVisibleChannels(msdcutsecureRpmChannel.ChannelType);
            msdcutsecureRpmChannel.Enable = DataloggerUtils.GetEnabledChannels(msdcutsecureRpmChannel.ChannelType);
            msdcutsecureRpmChannel.MinValue = 0;
            msdcutsecureRpmChannel.MaxValue = 100;

            DataloggerChannel wheelieCtrlCutChannel = new DataloggerChannel();
            wheelieCtrlCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            wheelieCtrlCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            wheelieCtrlCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            wheelieCtrlCutChannel.Smooth = 0;
            wheelieCtrlCutChannel.Visible = DataloggerUtils.GetVisibleChannels(wheelieCtrlCutChannel.ChannelType);
            wheelieCtrlCutChannel.Enable = DataloggerUtils.GetEnabledChannels(wheelieCtrlCutChannel.ChannelType);
            wheelieCtrlCutChannel.MinValue = 0;
            wheelieCtrlCutChannel.MaxValue = 100;

            DataloggerChannel davisCtrlCutChannel = new DataloggerChannel();
            davisCtrlCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            davisCtrlCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            davisCtrlCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            davisCtrlCutChannel.Smooth = 0;
            davisCtrlCutChannel.Visible = DataloggerUtils.GetVisibleChannels(davisCtrlCutChannel.ChannelType);
            davisCtrlCutChannel.Enable = DataloggerUtils.GetEnabledChannels(davisCtrlCutChannel.ChannelType);
            davisCtrlCutChannel.MinValue = 0;
            davisCtrlCutChannel.MaxValue = 100;

            DataloggerChannel gchgOutCtrlCutChannel = new DataloggerChannel();
            gchgOutCtrlCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            gchgOutCtrlCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            gchgOutCtrlCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            gchgOutCtrlCutChannel.Smooth = 0;
            gchgOutCtrlCutChannel.Visible = DataloggerUtils.GetVisibleChannels(gchgOutCtrlCutChannel.ChannelType);
            gchgOutCtrlCutChannel.Enable = DataloggerUtils.GetEnabledChannels(gchgOutCtrlCutChannel.ChannelType);
            gchgOutCtrlCutChannel.MinValue = 0;
            gchgOutCtrlCutChannel.MaxValue = 100;

            DataloggerChannel gchgCtrlCutChannel = new DataloggerChannel();
            gchgCtrlCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            gchgCtrlCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            gchgCtrlCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            gchgCtrlCutChannel.Smooth = 0;
            gchgCtrlCutChannel.Visible = DataloggerUtils.GetVisibleChannels(gchgCtrlCutChannel.ChannelType);
            gchgCtrlCutChannel.Enable = DataloggerUtils.GetEnabledChannels(gchgCtrlCutChannel.ChannelType);
            gchgCtrlCutChannel.MinValue = 0;
            gchgCtrlCutChannel.MaxValue = 100;

            DataloggerChannel pitLimitCutChannel = new DataloggerChannel();
            pitLimitCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            pitLimitCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            pitLimitCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            pitLimitCutChannel.Smooth = 0;
            pitLimitCutChannel.Visible = DataloggerUtils.GetVisibleChannels(pitLimitCutChannel.ChannelType);
            pitLimitCutChannel.Enable = DataloggerUtils.GetEnabledChannels(pitLimitCutChannel.ChannelType);
            pitLimitCutChannel.MinValue = 0;
            pitLimitCutChannel.MaxValue = 100;

            DataloggerChannel tractionCtrlCutChannel = new DataloggerChannel();
            tractionCtrlCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            tractionCtrlCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            tractionCtrlCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            tractionCtrlCutChannel.Smooth = 0;
            tractionCtrlCutChannel.Visible = DataloggerUtils.GetVisibleChannels(tractionCtrlCutChannel.ChannelType);
            tractionCtrlCutChannel.Enable = DataloggerUtils.GetEnabledChannels(tractionCtrlCutChannel.ChannelType);
            tractionCtrlCutChannel.MinValue = 0;
            tractionCtrlCutChannel.MaxValue = 100;

            DataloggerChannel alsCtrlCutChannel = new DataloggerChannel();
            alsCtrlCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            alsCtrlCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            alsCtrlCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            alsCtrlCutChannel.Smooth = 0;
            alsCtrlCutChannel.Visible = DataloggerUtils.GetVisibleChannels(alsCtrlCutChannel.ChannelType);
            alsCtrlCutChannel.Enable = DataloggerUtils.GetEnabledChannels(alsCtrlCutChannel.ChannelType);
            alsCtrlCutChannel.MinValue = 0;
            alsCtrlCutChannel.MaxValue = 100;

            DataloggerChannel gcMngrCutChannel = new DataloggerChannel();
            gcMngrCutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            gcMngrCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            gcMngrCutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            gcMngrCutChannel.Smooth = 0;
            gcMngrCutChannel.Visible = DataloggerUtils.GetVisibleChannels(gcMngrCutChannel.ChannelType);
            gcMngrCutChannel.Enable = DataloggerUtils.GetEnabledChannels(gcMngrCutChannel.ChannelType);
            gcMngrCutChannel.MinValue = 0;
            gcMngrCutChannel.MaxValue = 100;

            // One pass over the packed samples; each pass appends exactly one value to every
            // output channel.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double rawValue = cutChannelBuffer.Values[i];

                // Values outside the ushort range, which Convert.ToUInt16 would reject with an
                // OverflowException, are replaced by 0 before the word is split.
                if (rawValue > ushort.MaxValue || rawValue < 0)
                    rawValue = 0;

                // BitMisc.GetHighByte supplies the cut type and GetLowByte the cut value from the
                // same 16-bit word; Convert.ToUInt16 rounds a fractional raw value to the nearest
                // integer first, with ties to even, so 80.5 becomes 80 and 81.5 becomes 82.
                CutTypeEnum cutType = (CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(rawValue));
                double cutValue = BitMisc.GetLowByte(Convert.ToUInt16(rawValue));

                // A packed sample sets at most one output channel to its value; a cut type that
                // matches none of the tests leaves every channel at 0 for that sample.
                if (cutType == CutTypeEnum.CUT_SECURE_MODE_RPM)
                    SecModeRpmChannel.Values.Add(cutValue);
                else
                    SecModeRpmChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_HARD_CUT_RPM)
                    hardCutChannel.Values.Add(cutValue);
                else
                    hardCutChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    burnoutCutChannel.Values.Add(cutValue);
                else
                    burnoutCutChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    twosStepCutChannel.Values.Add(cutValue);
                else
                    twosStepCutChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    twoStepCut2Channel.Values.Add(cutValue);
                else
                    twoStepCut2Channel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_REVLIMITER_CTRL)
                    revLimiterCutChannel.Values.Add(cutValue);
                else
                    revLimiterCutChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_EXTERN_LIMIT)
                    europeanLimitChannel.Values.Add(cutValue);
                else
                    europeanLimitChannel.Values.Add(0);

                // Values here are selected by CutTypeEnum.CUT_DRIVESHAFT_LIMIT while the channel's
                // type is CUT_DRVSHFTLIMITER_Index; the two identifiers must stay paired if either
                // enum changes.
                if (cutType == CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    driveShaftLimiterChannel.Values.Add(cutValue);
                else
                    driveShaftLimiterChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    threeStepCutChannel.Values.Add(cutValue);
                else
                    threeStepCutChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    msdcutsecureRpmChannel.Values.Add(cutValue);
                else
                    msdcutsecureRpmChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_WHEELIE_CTRL)
                    wheelieCtrlCutChannel.Values.Add(cutValue);
                else
                    wheelieCtrlCutChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_DAVIS_CTRL)
                    davisCtrlCutChannel.Values.Add(cutValue);
                else
                    davisCtrlCutChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    gchgOutCtrlCutChannel.Values.Add(cutValue);
                else
                    gchgOutCtrlCutChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    gchgCtrlCutChannel.Values.Add(cutValue);
                else
                    gchgCtrlCutChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_PITLIMIT_CTRL)
                    pitLimitCutChannel.Values.Add(cutValue);
                else
                    pitLimitCutChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_TRACTION_CTRL)
                    tractionCtrlCutChannel.Values.Add(cutValue);
                else
                    tractionCtrlCutChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_ALS_CTRL)
                    alsCtrlCutChannel.Values.Add(cutValue);
                else
                    alsCtrlCutChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    gcMngrCutChannel.Values.Add(cutValue);
                else
                    gcMngrCutChannel.Values.Add(0);
            }

            // A channel whose values are all 0 is disabled but still added, unlike
            // InsertDigitalChannels, which drops disabled channels; a low byte of 0 therefore
            // counts the same as no cut.
            if (SecModeRpmChannel.Values.Where(x => x > 0).Count() == 0)
                SecModeRpmChannel.Enable = false;

            // Channels are appended in the fixed order they were built, after the channels already
            // in the list; the final sort in UpdateData reorders them by group and order.
            LogFile.Channels.Add(SecModeRpmChannel);

            if (hardCutChannel.Values.Where(x => x > 0).Count() == 0)
                hardCutChannel.Enable = false;

            LogFile.Channels.Add(hardCutChannel);

            if (burnoutCutChannel.Values.Where(x => x > 0).Count() == 0)
                burnoutCutChannel.Enable = false;

            LogFile.Channels.Add(burnoutCutChannel);

            if (twosStepCutChannel.Values.Where(x => x > 0).Count() == 0)
                twosStepCutChannel.Enable = false;

            LogFile.Channels.Add(twosStepCutChannel);

            if (twoStepCut2Channel.Values.Where(x => x > 0).Count() == 0)
                twoStepCut2Channel.Enable = false;

            LogFile.Channels.Add(twoStepCut2Channel);

            if (revLimiterCutChannel.Values.Where(x => x > 0).Count() == 0)
                revLimiterCutChannel.Enable = false;

            LogFile.Channels.Add(revLimiterCutChannel);

            if (europeanLimitChannel.Values.Where(x => x > 0).Count() == 0)
                europeanLimitChannel.Enable = false;

            LogFile.Channels.Add(europeanLimitChannel);

            if (driveShaftLimiterChannel.Values.Where(x => x > 0).Count() == 0)
                driveShaftLimiterChannel.Enable = false;

            LogFile.Channels.Add(driveShaftLimiterChannel);

            if (threeStepCutChannel.Values.Where(x => x > 0).Count() == 0)
                threeStepCutChannel.Enable = false;

            LogFile.Channels.Add(threeStepCutChannel);

            if (msdcutsecureRpmChannel.Values.Where(x => x > 0).Count() == 0)
                msdcutsecureRpmChannel.Enable = false;

            LogFile.Channels.Add(msdcutsecureRpmChannel);

            if (wheelieCtrlCutChannel.Values.Where(x => x > 0).Count() == 0)
                wheelieCtrlCutChannel.Enable = false;

            LogFile.Channels.Add(wheelieCtrlCutChannel);

            if (davisCtrlCutChannel.Values.Where(x => x > 0).Count() == 0)
                davisCtrlCutChannel.Enable = false;

            LogFile.Channels.Add(davisCtrlCutChannel);

            if (gchgOutCtrlCutChannel.Values.Where(x => x > 0).Count() == 0)
                gchgOutCtrlCutChannel.Enable = false;

            LogFile.Channels.Add(gchgOutCtrlCutChannel);

            if (gchgCtrlCutChannel.Values.Where(x => x > 0).Count() == 0)
                gchgCtrlCutChannel.Enable = false;

            LogFile.Channels.Add(gchgCtrlCutChannel);

            if (pitLimitCutChannel.Values.Where(x => x > 0).Count() == 0)
                pitLimitCutChannel.Enable = false;

            LogFile.Channels.Add(pitLimitCutChannel);

            if (tractionCtrlCutChannel.Values.Where(x => x > 0).Count() == 0)
                tractionCtrlCutChannel.Enable = false;

            LogFile.Channels.Add(tractionCtrlCutChannel);

            if (alsCtrlCutChannel.Values.Where(x => x > 0).Count() == 0)
                alsCtrlCutChannel.Enable = false;

            LogFile.Channels.Add(alsCtrlCutChannel);

            if (gcMngrCutChannel.Values.Where(x => x > 0).Count() == 0)
                gcMngrCutChannel.Enable = false;

            LogFile.Channels.Add(gcMngrCutChannel);
        }

        /// <summary>
        /// Appends only the channels whose Enable is true, in their list order, working on a
        /// filtered copy made with ToList.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> digitalChannels = list.Where(x => x.Enable).ToList();

            foreach (DataloggerChannel chn in digitalChannels)
                LogFile.Channels.Add(chn);
        }


    }
}
