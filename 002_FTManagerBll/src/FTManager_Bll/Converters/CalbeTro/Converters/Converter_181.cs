/*
 * Turns one flat buffer of 16-bit words from a datalogger into the channels of a DataloggerFile.
 * UpdateData checks a start marker and reads a header of counters, ten digital descriptors, one
 * cut descriptor and the analog descriptors. It then deals the remaining words to channels in
 * repeated 1000-tick cycles, each channel taking a word on every tick its sample rate divides.
 * Next it splits the packed cut channel into one channel per cut type, expands the digital and
 * flag carriers through their decoder objects, and removes the carriers. Last it applies colors,
 * groups, order and configured math channels, and sets end and start times from the top channel
 * and the validated two-step channel.
 */
namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    using FTManager_Bll.FTAdjust.Datalogger;
    using FTManager_Bll.FTAdjust.IOSensors.IN;
    using FTManager_Bll.CalbeTro;
    using FTManager_Bll.Util;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// One instance works on one DataloggerFile. A later UpdateData call rebuilds that file's
    /// Channels list from scratch, but it reads EndTime and OffSetTime as they were left, and
    /// LocateEndTime only ever lowers EndTime.
    /// </summary>
    public class Converter_181 : IConverter
    {
        /// <summary>
        /// The fixed number handed to every MeasureValueUtils.GetMeasureValue call while the sample
        /// words are turned into channel values.
        /// </summary>
        private static readonly int VERSION = 181;

        /// <summary>
        /// UpdateData writes all of its results into this file and returns nothing, so the caller
        /// reads the outcome through the same DataloggerFile.
        /// </summary>
        public Converter_181(DataloggerFile logFile)
        {
            this.LogFile = logFile;
        }

        /// <summary>
        /// Must be non-null before UpdateData runs, because UpdateData assigns Channels on it.
        /// Adjust, TopChannel, EndTime and OffSetTime are read from it without being set first, so
        /// the caller supplies them.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Reads the adjust ID from word 2 without checking the start marker, and returns -1 when
        /// the buffer has three words or fewer. Word 2 is the same word UpdateData stores in
        /// AdjustID, so both agree for the same buffer. The short is widened to int, so a stored
        /// negative word stays negative.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            return (buffer.Count > 2) ? buffer[2] : -1;
        }

        /// <summary>
        /// The layout is: word 0 is the start marker, words 1 to 3 are version, adjust ID and
        /// channel count, words 4 to 11 are four 32-bit counters, words 12 to 31 are ten digital
        /// descriptor pairs, and words 32 and 33 are the cut descriptor. The analog descriptor
        /// pairs follow, then the samples. A buffer shorter than the header makes the List indexer
        /// throw ArgumentOutOfRangeException. settings is used only when math channels are built.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // One cursor runs through the whole buffer, and every read advances it. Header fields,
            // descriptors and samples must therefore be consumed in exactly this order, or every
            // later read shifts.
            int index = 0;

            // Verifica versão do buffer. Este método somete trabalha quando a versão do arquivo emitido seja a 0xAAAA no cabeçalho da comunicação.
            if (buffer[index++] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Instancia nova lista de canais
            this.LogFile.Channels = new List<DataloggerChannel>();

            // Monta cabeçalho
            this.LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            this.LogFile.Version = buffer[index++];
            this.LogFile.AdjustID = buffer[index++];
            // The count includes the ten digital channels and the cut channel, which the analog
            // descriptor loop below relies on.
            this.LogFile.ChannelsCount = buffer[index++];
            // C# evaluates arguments left to right, so the first argument is buffer[4] and the
            // second is buffer[5]. The ushort cast reinterprets a negative short as its 16-bit
            // pattern, for example -1 becomes 0xFFFF, so the two words combine without sign
            // extension.
            this.LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
            this.LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
            this.LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);
            this.LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[index++], (ushort)buffer[index++]);

            // Each digital descriptor is two consecutive words, words 12 and 13 for the first
            // decoder through words 30 and 31 for the tenth. Each decoder exposes the SampleRate
            // given to its placeholder channel below.
            var digital1Buffer = new DataloggerDigitalChannel(buffer[index++], buffer[index++]);
            var digital2Buffer = new DataloggerDigitalChannel2(buffer[index++], buffer[index++]);
            var digital3Buffer = new DataloggerDigitalChannel3(buffer[index++], buffer[index++]);
            var digital4Buffer = new DataloggerDigitalChannel4(buffer[index++], buffer[index++]);
            var digital5Buffer = new DataloggerDigitalChannel5(buffer[index++], buffer[index++]);
            var digital6Buffer = new DataloggerDigitalChannel6(buffer[index++], buffer[index++]);
            var digital7Buffer = new DataloggerDigitalChannel7(buffer[index++], buffer[index++]);
            var digital8Buffer = new DataloggerDigitalChannel8(buffer[index++], buffer[index++]);
            var digital9Buffer = new DataloggerDigitalChannel9(buffer[index++], buffer[index++]);
            var digital10Buffer = new DataloggerDigitalChannel10(buffer[index++], buffer[index++]);

            // Placeholder channels carry only a type and a sample rate. The data loop deals them
            // their raw words, and the matching decoder later reads them through UpdateValues.
            var digital1Channel = new DataloggerChannel();
            digital1Channel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digital1Channel.SampleRate = digital1Buffer.SampleRate;
            this.LogFile.Channels.Add(digital1Channel);

            var digital2Channel = new DataloggerChannel();
            digital2Channel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digital2Channel.SampleRate = digital2Buffer.SampleRate;
            this.LogFile.Channels.Add(digital2Channel);

            var digital3Channel = new DataloggerChannel();
            digital3Channel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digital3Channel.SampleRate = digital3Buffer.SampleRate;
            this.LogFile.Channels.Add(digital3Channel);

            var digital4Channel = new DataloggerChannel();
            digital4Channel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            digital4Channel.SampleRate = digital4Buffer.SampleRate;
            this.LogFile.Channels.Add(digital4Channel);

            var digital5Channel = new DataloggerChannel();
            digital5Channel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            digital5Channel.SampleRate = digital5Buffer.SampleRate;
            this.LogFile.Channels.Add(digital5Channel);

            var digital6Channel = new DataloggerChannel();
            digital6Channel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            digital6Channel.SampleRate = digital6Buffer.SampleRate;
            this.LogFile.Channels.Add(digital6Channel);

            var digital7Channel = new DataloggerChannel();
            digital7Channel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            digital7Channel.SampleRate = digital7Buffer.SampleRate;
            this.LogFile.Channels.Add(digital7Channel);

            var digital8Channel = new DataloggerChannel();
            digital8Channel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            digital8Channel.SampleRate = digital8Buffer.SampleRate;
            this.LogFile.Channels.Add(digital8Channel);

            var digital9Channel = new DataloggerChannel();
            digital9Channel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            digital9Channel.SampleRate = digital9Buffer.SampleRate;
            this.LogFile.Channels.Add(digital9Channel);

            var digital10Channel = new DataloggerChannel();
            digital10Channel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel10Index;
            digital10Channel.SampleRate = digital10Buffer.SampleRate;
            this.LogFile.Channels.Add(digital10Channel);

            var cutChannel = new DataloggerChannel();
            // The cut descriptor is word 32 for the type and word 33 for the rate. The channel's
            // current ChannelType is passed to TryParseEnum as the fallback argument.
            cutChannel.ChannelType = ((int)buffer[index++]).TryParseEnum<InSensor.MeasureTypeEnum>(cutChannel.ChannelType);
            cutChannel.SampleRate = buffer[index++];
            this.LogFile.Channels.Add(cutChannel);

            // The loop starts at 11 because the ten digital placeholders and the cut channel are
            // already in the list. For example, with ChannelsCount 15 it runs for i = 11 to 14 and
            // reads four analog descriptors from words 34 to 41, and the samples start at word 42.
            // With ChannelsCount 11 or less, no analog descriptor is read.
            for (int i = this.LogFile.Channels.Count; i < this.LogFile.ChannelsCount; i++)
            {
                var channel = new DataloggerChannel();

                try
                {
                    // Each analog descriptor is a pair: the measure type word, then its sample
                    // rate word.
                    channel.ChannelType = ((int)buffer[index++]).TryParseEnum<InSensor.MeasureTypeEnum>(channel.ChannelType);
                    channel.SampleRate = buffer[index++];
                    // Enable, visibility, smoothing and fixed-scale settings come from lookups by
                    // channel type, and smoothing is looked up as an analog channel.
                    channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                    channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                    channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);

                    channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, this.LogFile.Adjust);
                    channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, this.LogFile.Adjust);
                    channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);

                    channel.MinValue = 0.0;
                    channel.MaxValue = 1.0;

                    // Only these descriptor channels get the Analog value type here. The
                    // placeholders and the raw cut channel are never given one, because they are
                    // removed after decoding.
                    channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;
                    this.LogFile.Channels.Add(channel);

                    // A zero rate would never match a tick, because double modulo by zero gives
                    // NaN and NaN is not equal to 0, so the channel would get no data. The channel
                    // has already been added when this throws, so the update stops with Channels
                    // only partly built.
                    if (channel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // Any failure while building an analog channel is written to the console and
                    // then rethrown, so UpdateData never continues past a bad descriptor.
                    Console.WriteLine(ex);
                    throw ex;
                }
            }

            // Ordena a lista de canais
            this.LogFile.Channels = this.LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Preenche Array de dados
            while (index < buffer.Count)
            {
                // Remembers where this cycle began, so the check after the cycle can tell whether
                // any word was consumed.
                int cycleStartIndex = index;

                // Each pass is one 1000-tick cycle. The list has just been sorted ascending by
                // SampleRate, and LINQ OrderBy is stable, so equal rates keep descriptor order.
                // Within a tick, channels are visited in list order, so that order decides which
                // channel takes each word. For example, with rates 10 and 20: tick 10 feeds only
                // the rate-10 channel, and tick 20 feeds rate 10 then rate 20. One cycle consumes
                // 100 plus 50, or 150 words.
                for (int i = 1; i <= 1000; i++)
                {
                    foreach (DataloggerChannel channel in this.LogFile.Channels)
                    {
                        // The test is true when the rate divides the tick exactly. A rate above
                        // 1000 never matches within a cycle, so such a channel gets no samples.
                        double module = Convert.ToDouble(i) % Convert.ToDouble(channel.SampleRate);
                        if (module == 0)
                        {
                            // The buffer may end in the middle of a cycle. The remaining ticks
                            // then add nothing, so channels can end up with different sample
                            // counts, and the outer while loop stops after this cycle.
                            if (index < buffer.Count)
                                channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[index++], this.LogFile.Adjust, VERSION));
                        }
                    }
                }

                // If a whole cycle consumed no word, for example because every rate is 0 or above
                // 1000, the while loop would never end, so this throws instead.
                if (index == cycleStartIndex)
                    throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            // This runs while the digital placeholders and the raw cut channel are still in the
            // list.
            this.LocateEndTime();
            // Must run before the raw cut channel is removed below, because it reads that
            // channel's values.
            this.InsertCutChannel(cutChannel);

            // The decoders run only after the data loop, once their placeholder channels hold all
            // of their sampled words.
            digital1Buffer.UpdateValues(digital1Channel);
            digital2Buffer.UpdateValues(digital2Channel);
            digital3Buffer.UpdateValues(digital3Channel);
            digital4Buffer.UpdateValues(digital4Channel);
            digital5Buffer.UpdateValues(digital5Channel);
            digital6Buffer.UpdateValues(digital6Channel);
            digital7Buffer.UpdateValues(digital7Channel);
            digital8Buffer.UpdateValues(digital8Channel);
            digital9Buffer.UpdateValues(digital9Channel);
            digital10Buffer.UpdateValues(digital10Channel);

            // Only the enabled channels from each decoder are appended. Their position here does
            // not matter, because the list is re-sorted by Group and Order at the end.
            this.InsertDigitalChannels(digital1Buffer.Channels);
            this.InsertDigitalChannels(digital2Buffer.Channels);
            this.InsertDigitalChannels(digital3Buffer.Channels);
            this.InsertDigitalChannels(digital4Buffer.Channels);
            this.InsertDigitalChannels(digital5Buffer.Channels);
            this.InsertDigitalChannels(digital6Buffer.Channels);
            this.InsertDigitalChannels(digital7Buffer.Channels);
            this.InsertDigitalChannels(digital8Buffer.Channels);
            this.InsertDigitalChannels(digital9Buffer.Channels);
            this.InsertDigitalChannels(digital10Buffer.Channels);

            // The carriers are dropped once their data has been decoded into other channels, so
            // they do not appear among the final channels.
            this.LogFile.Channels.Remove(digital1Channel);
            this.LogFile.Channels.Remove(digital2Channel);
            this.LogFile.Channels.Remove(digital3Channel);
            this.LogFile.Channels.Remove(digital4Channel);
            this.LogFile.Channels.Remove(digital5Channel);
            this.LogFile.Channels.Remove(digital6Channel);
            this.LogFile.Channels.Remove(digital7Channel);
            this.LogFile.Channels.Remove(digital8Channel);
            this.LogFile.Channels.Remove(digital9Channel);
            this.LogFile.Channels.Remove(digital10Channel);
            this.LogFile.Channels.Remove(cutChannel);

            // Only the first ExtIgn flags channel is expanded. The flag decoder is built with that
            // channel's sample rate, and the source channel is removed after its enabled flag
            // channels are added.
            DataloggerChannel extIgn = this.LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();

            if (extIgn != null)
            {
                var veldeNixFlags = new DataloggerDigitalVeldeNixFlags(extIgn.SampleRate);
                veldeNixFlags.UpdateValues(extIgn);
                this.InsertDigitalChannels(veldeNixFlags.Channels);

                this.LogFile.Channels.Remove(extIgn);
            }

            // The B flags channel is expanded the same way, with its own sample rate,
            // independently of the first one.
            DataloggerChannel extIgnB = this.LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();

            if (extIgnB != null)
            {
                var veldeNixFlags = new DataloggerDigitalVeldeNixFlags(extIgnB.SampleRate);
                veldeNixFlags.UpdateValues(extIgnB);
                this.InsertDigitalChannels(veldeNixFlags.Channels);

                this.LogFile.Channels.Remove(extIgnB);
            }

            // The advanced diagnostic channel is decoded into enabled digital channels in the same
            // way, and only its first match is used.
            DataloggerChannel advDiag = this.LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();

            if (advDiag != null)
            {
                var advancedDiag = new DataloggerDigitalAdvancedDiag(advDiag.SampleRate);
                advancedDiag.UpdateValues(advDiag);
                this.InsertDigitalChannels(advancedDiag.Channels);

                this.LogFile.Channels.Remove(advDiag);
            }

            // Definição de cor padrão do canal de acordo com o tipo
            for (int i = 0; i < this.LogFile.Channels.Count; i++)
            {
                // The color lookup runs once for each of R, G and B. Group and Order set in this
                // loop drive the final sort, and channels added after the loop, such as math
                // channels, keep whatever these fields already hold.
                this.LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).R;
                this.LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).G;
                this.LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).B;

                // Definição de grupos
                this.LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(this.LogFile.Channels[i].ChannelType);
                this.LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(this.LogFile.Channels[i].ChannelType);
            }

            // Runs after the flag decoding, so math channels see the final decoded channels, and
            // before the sort, so the math channels are placed with the rest.
            this.InsertMathChannels(settings);

            // Ordena os canais
            this.LogFile.Channels = this.LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();
            // Runs last, on the sorted list. It finds the two-step channel by type, so list order
            // does not affect it, and it recomputes EndTime with the new offset.
            this.LocateStartTime();
        }

        /// <summary>
        /// EndTime is only ever lowered here, never raised. Without a top channel the value is left
        /// as it was. The sample index comes from the top channel itself.
        /// </summary>
        private void LocateEndTime()
        {
            // Starting from the stored EndTime makes the comparison below a no-op when no top
            // channel is found.
            double endTime = this.LogFile.EndTime;
            // TopChannel holds a measure type, and the channel is looked up by that type in the
            // current list. During the first call the list still holds the placeholders and the
            // raw cut channel.
            DataloggerChannel topChannel = this.LogFile.GetChannelByType(this.LogFile.TopChannel);

            if (topChannel != null)
                endTime = topChannel.GetTime(topChannel.Values.Count - 1, this.LogFile.OffSetTime);

            if (endTime < this.LogFile.EndTime)
                this.LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Sets OffSetTime to the time at the start of the last run of ones in the validated
        /// two-step channel. It marks StartTime with -1 when that offset is positive, then rechecks
        /// EndTime. Nothing changes when no such channel exists.
        /// </summary>
        private void LocateStartTime()
        {
            // Identificação do tempo inicial do Timer
            var twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            // Only the first channel of this type is examined.
            DataloggerChannel twoStepChannel = this.LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();
            if (twoStepChannel != null)
            {
                // start blocks repeated ones from moving the offset, so only a rising edge, or a
                // one at index 0, sets it.
                bool start = false;
                double offSetTime = 0;

                for (int j = 0; j < twoStepChannel.Values.Count; j++)
                {
                    // For values [0, 1, 1, 0, 1, 0], index 1 sets the offset and index 3 clears
                    // start. Index 4 then sets the offset again, so the result is the time of
                    // index 4. A value other than 0 or 1 neither sets nor clears start.
                    if (twoStepChannel.Values[j] == 1 && !start)
                    {
                        //Time Zero
                        offSetTime = twoStepChannel.GetTime(j, this.LogFile.OffSetTime);
                        start = true;
                    }
                    else if (twoStepChannel.Values[j] == 0)
                    {
                        start = false;
                    }
                }

                // Assigned even when no one was found, which sets OffSetTime to 0.
                this.LogFile.OffSetTime = offSetTime;

                // StartTime is changed only for a positive offset. For a zero offset it keeps its
                // earlier value.
                if (offSetTime > 0)
                    this.LogFile.StartTime = -1;

                // A second pass using the new OffSetTime. Like the first, it can only lower
                // EndTime.
                this.LocateEndTime();
            }
        }

        /// <summary>
        /// Rebuilds the math channels requested in settings. Any math-channel type already in the
        /// list is removed first, so a repeated update does not create duplicates. With a null
        /// Adjust the method returns before removing or adding anything. With a non-null Adjust,
        /// settings must not be null, because Find is called on it.
        /// </summary>
        private void InsertMathChannels(List<FTManagerChannelConfig> settings)
        {
            //códigos de verificação se o canal deve ser criado
            if (this.LogFile.Adjust == null)
                return;

            // Remove math channels
            this.LogFile.Channels.RemoveAll(x => DataloggerFile.MATH_CHANNELS.Contains(x.ChannelType));

            // List.Find returns null when no configuration entry has this ChannelID, so the
            // channel is built only when it has been configured.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math) != null)
            {
                // A failure while creating this math channel is caught and ignored. That channel
                // is simply missing, and the following ones are still tried.
                try { this.LogFile.Channels.Add(this.LogFile.Create_RpmVsDriveshaft_MathChannel()); }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.DiffSpeed_Math) != null)
            {
                try { this.LogFile.Channels.Add(this.LogFile.Create_DiffSpeed_MathChannel()); }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) != null)
            {
                try { this.LogFile.Channels.Add(this.LogFile.Create_InputshaftByDriveShaft_MathChannel()); }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftBySpeed_Math) != null)
            {
                try { this.LogFile.Channels.Add(this.LogFile.Create_InputshaftBySpeed_MathChannel()); }
                catch { }
            }

            // Either of the two slip IDs requests the same channel, and it is added at most once
            // even when both are configured.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Flywheel_Clutch_Slip_Math) != null || settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Clutch_Slip_Math) != null)
            {
                try { this.LogFile.Channels.Add(this.LogFile.Create_ClutchSlip_MathChannel()); }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.EGT_Average_Math) != null)
            {
                try { this.LogFile.Channels.Add(this.LogFile.Create_EgtAverage_MathChannel()); }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlowTotal_Math) != null)
            {
                try { this.LogFile.Channels.Add(this.LogFile.Create_TotalFlow_MathChannel()); }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelDiffPress_Math) != null)
            {
                try { this.LogFile.Channels.Add(this.LogFile.Create_FuelDiffPress_MathChannel()); }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Inputshaft_Compensed_Math) != null)
            {
                try { this.LogFile.Channels.Add(this.LogFile.Create_InputshaftCompensed_MathChannel()); }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Distance_Math) != null)
            {
                try { this.LogFile.Channels.Add(this.LogFile.Create_Distance_MathChannel()); }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Boost_FuelFlow_Math) != null)
            {
                try { this.LogFile.Channels.Add(this.LogFile.Create_BoostFuelFlow_MathChannel()); }
                catch { }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlow_RPM_Math) != null)
            {
                try { this.LogFile.Channels.Add(this.LogFile.Create_FuelFlowRPM_MathChannel()); }
                catch { }
            }
        }

        /// <summary>
        /// Splits the raw cut channel into one Cut-type channel per handled cut type. Each output
        /// channel shares the raw sample rate, has no smoothing, a 0 to 100 range, and visibility
        /// and enable settings looked up by its own type. Every output channel is appended to the
        /// list, including the disabled ones.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            var cutChannel = new DataloggerChannel();
            cutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel.Smooth = 0;
            cutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutChannel.ChannelType);
            cutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutChannel.ChannelType);
            cutChannel.MinValue = 0;
            cutChannel.MaxValue = 100;

            var cutChannelHardCut = new DataloggerChannel();
            cutChannelHardCut.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutChannelHardCut.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelHardCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelHardCut.Smooth = 0;
            cutChannelHardCut.Visible = DataloggerUtils.GetVisibleChannels(cutChannelHardCut.ChannelType);
            cutChannelHardCut.Enable = DataloggerUtils.GetEnabledChannels(cutChannelHardCut.ChannelType);
            cutChannelHardCut.MinValue = 0;
            cutChannelHardCut.MaxValue = 100;

            var cutChannelBurnoutCut = new DataloggerChannel();
            cutChannelBurnoutCut.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutChannelBurnoutCut.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelBurnoutCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelBurnoutCut.Smooth = 0;
            cutChannelBurnoutCut.Visible = DataloggerUtils.GetVisibleChannels(cutChannelBurnoutCut.ChannelType);
            cutChannelBurnoutCut.Enable = DataloggerUtils.GetEnabledChannels(cutChannelBurnoutCut.ChannelType);
            cutChannelBurnoutCut.MinValue = 0;
            cutChannelBurnoutCut.MaxValue = 100;

            var cutChannelBurnoutLimit = new DataloggerChannel();
            cutChannelBurnoutLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutChannelBurnoutLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelBurnoutLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelBurnoutLimit.Smooth = 0;
            cutChannelBurnoutLimit.Visible = DataloggerUtils.GetVisibleChannels(cutChannelBurnoutLimit.ChannelType);
            cutChannelBurnoutLimit.Enable = DataloggerUtils.GetEnabledChannels(cutChannelBurnoutLimit.ChannelType);
            cutChannelBurnoutLimit.MinValue = 0;
            cutChannelBurnoutLimit.MaxValue = 100;

            var cutChannelTwoStepCut = new DataloggerChannel();
            cutChannelTwoStepCut.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutChannelTwoStepCut.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelTwoStepCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelTwoStepCut.Smooth = 0;
            cutChannelTwoStepCut.Visible = DataloggerUtils.GetVisibleChannels(cutChannelTwoStepCut.ChannelType);
            cutChannelTwoStepCut.Enable = DataloggerUtils.GetEnabledChannels(cutChannelTwoStepCut.ChannelType);
            cutChannelTwoStepCut.MinValue = 0;
            cutChannelTwoStepCut.MaxValue = 100;

            var cutChannelRevLimiterCut = new DataloggerChannel();
            cutChannelRevLimiterCut.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutChannelRevLimiterCut.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelRevLimiterCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelRevLimiterCut.Smooth = 0;
            cutChannelRevLimiterCut.Visible = DataloggerUtils.GetVisibleChannels(cutChannelRevLimiterCut.ChannelType);
            cutChannelRevLimiterCut.Enable = DataloggerUtils.GetEnabledChannels(cutChannelRevLimiterCut.ChannelType);
            cutChannelRevLimiterCut.MinValue = 0;
            cutChannelRevLimiterCut.MaxValue = 100;

            var cutChannelExtLimitCut = new DataloggerChannel();
            cutChannelExtLimitCut.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutChannelExtLimitCut.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelExtLimitCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelExtLimitCut.Smooth = 0;
            cutChannelExtLimitCut.Visible = DataloggerUtils.GetVisibleChannels(cutChannelExtLimitCut.ChannelType);
            cutChannelExtLimitCut.Enable = DataloggerUtils.GetEnabledChannels(cutChannelExtLimitCut.ChannelType);
            cutChannelExtLimitCut.MinValue = 0;
            cutChannelExtLimitCut.MaxValue = 100;

            var cutChannelDriveshaftCut = new DataloggerChannel();
            cutChannelDriveshaftCut.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutChannelDriveshaftCut.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelDriveshaftCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelDriveshaftCut.Smooth = 0;
            cutChannelDriveshaftCut.Visible = DataloggerUtils.GetVisibleChannels(cutChannelDriveshaftCut.ChannelType);
            cutChannelDriveshaftCut.Enable = DataloggerUtils.GetEnabledChannels(cutChannelDriveshaftCut.ChannelType);
            cutChannelDriveshaftCut.MinValue = 0;
            cutChannelDriveshaftCut.MaxValue = 100;

            var cutChannelThreeStepCut = new DataloggerChannel();
            cutChannelThreeStepCut.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutChannelThreeStepCut.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelThreeStepCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelThreeStepCut.Smooth = 0;
            cutChannelThreeStepCut.Visible = DataloggerUtils.GetVisibleChannels(cutChannelThreeStepCut.ChannelType);
            cutChannelThreeStepCut.Enable = DataloggerUtils.GetEnabledChannels(cutChannelThreeStepCut.ChannelType);
            cutChannelThreeStepCut.MinValue = 0;
            cutChannelThreeStepCut.MaxValue = 100;

            var cutChannelMsdCutSecure = new DataloggerChannel();
            cutChannelMsdCutSecure.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutChannelMsdCutSecure.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelMsdCutSecure.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelMsdCutSecure.Smooth = 0;
            cutChannelMsdCutSecure.Visible = DataloggerUtils.GetVisibleChannels(cutChannelMsdCutSecure.ChannelType);
            cutChannelMsdCutSecure.Enable = DataloggerUtils.GetEnabledChannels(cutChannelMsdCutSecure.ChannelType);
            cutChannelMsdCutSecure.MinValue = 0;
            cutChannelMsdCutSecure.MaxValue = 100;

            var cutChannelWheelie = new DataloggerChannel();
            cutChannelWheelie.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutChannelWheelie.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelWheelie.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelWheelie.Smooth = 0;
            cutChannelWheelie.Visible = DataloggerUtils.GetVisibleChannels(cutChannelWheelie.ChannelType);
            cutChannelWheelie.Enable = DataloggerUtils.GetEnabledChannels(cutChannelWheelie.ChannelType);
            cutChannelWheelie.MinValue = 0;
            cutChannelWheelie.MaxValue = 100;

            var cutChannelDavis = new DataloggerChannel();
            cutChannelDavis.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutChannelDavis.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelDavis.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelDavis.Smooth = 0;
            cutChannelDavis.Visible = DataloggerUtils.GetVisibleChannels(cutChannelDavis.ChannelType);
            cutChannelDavis.Enable = DataloggerUtils.GetEnabledChannels(cutChannelDavis.ChannelType);
            cutChannelDavis.MinValue = 0;
            cutChannelDavis.MaxValue = 100;

            var cutChannelGearChangeOut = new DataloggerChannel();
            cutChannelGearChangeOut.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutChannelGearChangeOut.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelGearChangeOut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelGearChangeOut.Smooth = 0;
            cutChannelGearChangeOut.Visible = DataloggerUtils.GetVisibleChannels(cutChannelGearChangeOut.ChannelType);
            cutChannelGearChangeOut.Enable = DataloggerUtils.GetEnabledChannels(cutChannelGearChangeOut.ChannelType);
            cutChannelGearChangeOut.MinValue = 0;
            cutChannelGearChangeOut.MaxValue = 100;

            var cutChannelGearChange = new DataloggerChannel();
            cutChannelGearChange.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutChannelGearChange.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelGearChange.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelGearChange.Smooth = 0;
            cutChannelGearChange.Visible = DataloggerUtils.GetVisibleChannels(cutChannelGearChange.ChannelType);
            cutChannelGearChange.Enable = DataloggerUtils.GetEnabledChannels(cutChannelGearChange.ChannelType);
            cutChannelGearChange.MinValue = 0;
            cutChannelGearChange.MaxValue = 100;

            var cutChannelPitLimit = new DataloggerChannel();
            cutChannelPitLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            cutChannelPitLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelPitLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelPitLimit.Smooth = 0;
            cutChannelPitLimit.Visible = DataloggerUtils.GetVisibleChannels(cutChannelPitLimit.ChannelType);
            cutChannelPitLimit.Enable = DataloggerUtils.GetEnabledChannels(cutChannelPitLimit.ChannelType);
            cutChannelPitLimit.MinValue = 0;
            cutChannelPitLimit.MaxValue = 100;

            var cutChannelTraction = new DataloggerChannel();
            cutChannelTraction.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            cutChannelTraction.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelTraction.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelTraction.Smooth = 0;
            cutChannelTraction.Visible = DataloggerUtils.GetVisibleChannels(cutChannelTraction.ChannelType);
            cutChannelTraction.Enable = DataloggerUtils.GetEnabledChannels(cutChannelTraction.ChannelType);
            cutChannelTraction.MinValue = 0;
            cutChannelTraction.MaxValue = 100;

            var cutChannelAls = new DataloggerChannel();
            cutChannelAls.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            cutChannelAls.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelAls.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelAls.Smooth = 0;
            cutChannelAls.Visible = DataloggerUtils.GetVisibleChannels(cutChannelAls.ChannelType);
            cutChannelAls.Enable = DataloggerUtils.GetEnabledChannels(cutChannelAls.ChannelType);
            cutChannelAls.MinValue = 0;
            cutChannelAls.MaxValue = 100;

            var cutChannelGearChangeManage = new DataloggerChannel();
            cutChannelGearChangeManage.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            cutChannelGearChangeManage.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelGearChangeManage.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelGearChangeManage.Smooth = 0;
            cutChannelGearChangeManage.Visible = DataloggerUtils.GetVisibleChannels(cutChannelGearChangeManage.ChannelType);
            cutChannelGearChangeManage.Enable = DataloggerUtils.GetEnabledChannels(cutChannelGearChangeManage.ChannelType);
            cutChannelGearChangeManage.MinValue = 0;
            cutChannelGearChangeManage.MaxValue = 100;

            // Each raw sample adds exactly one value to every output channel, so all of them end
            // up the same length as the raw cut channel and stay aligned sample by sample.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double cutBuffer = cutChannelBuffer.Values[i];

                // Convert.ToUInt16 throws OverflowException outside 0 to 65535, so out-of-range
                // values are forced to 0 first. For example, -3 becomes 0, and 65535.6 is above
                // 0xFFFF so it also becomes 0.
                if (cutBuffer > 0xFFFF || cutBuffer < 0)
                    cutBuffer = 0;

                // The high byte selects the cut type and the low byte is the value stored. For
                // example, 0x0A64 gives type 10 and value 100. Convert.ToUInt16 rounds a
                // fractional double to the nearest whole number before the bytes are split.
                var cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(cutBuffer));
                double rpm = BitMisc.GetLowByte(Convert.ToUInt16(cutBuffer));

                // The channel matching the cut type receives the low byte, and every other channel
                // receives 0. A high byte that matches none of the handled types puts 0 into all
                // of them.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutChannel.Values.Add(rpm);
                else
                    cutChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutChannelHardCut.Values.Add(rpm);
                else
                    cutChannelHardCut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutChannelBurnoutCut.Values.Add(rpm);
                else
                    cutChannelBurnoutCut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutChannelBurnoutLimit.Values.Add(rpm);
                else
                    cutChannelBurnoutLimit.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutChannelTwoStepCut.Values.Add(rpm);
                else
                    cutChannelTwoStepCut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutChannelRevLimiterCut.Values.Add(rpm);
                else
                    cutChannelRevLimiterCut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutChannelExtLimitCut.Values.Add(rpm);
                else
                    cutChannelExtLimitCut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutChannelDriveshaftCut.Values.Add(rpm);
                else
                    cutChannelDriveshaftCut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutChannelThreeStepCut.Values.Add(rpm);
                else
                    cutChannelThreeStepCut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutChannelMsdCutSecure.Values.Add(rpm);
                else
                    cutChannelMsdCutSecure.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutChannelWheelie.Values.Add(rpm);
                else
                    cutChannelWheelie.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cutChannelDavis.Values.Add(rpm);
                else
                    cutChannelDavis.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutChannelGearChangeOut.Values.Add(rpm);
                else
                    cutChannelGearChangeOut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cutChannelGearChange.Values.Add(rpm);
                else
                    cutChannelGearChange.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    cutChannelPitLimit.Values.Add(rpm);
                else
                    cutChannelPitLimit.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    cutChannelTraction.Values.Add(rpm);
                else
                    cutChannelTraction.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL)
                    cutChannelAls.Values.Add(rpm);
                else
                    cutChannelAls.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    cutChannelGearChangeManage.Values.Add(rpm);
                else
                    cutChannelGearChangeManage.Values.Add(0);
            }

            // A channel that never holds a positive value is disabled but still added. This
            // differs from InsertDigitalChannels, which leaves disabled channels out.
            if (cutChannel.Values.Where(x => x > 0).Count() == 0)
                cutChannel.Enable = false;

            this.LogFile.Channels.Add(cutChannel);

            if (cutChannelHardCut.Values.Where(x => x > 0).Count() == 0)
                cutChannelHardCut.Enable = false;

            this.LogFile.Channels.Add(cutChannelHardCut);

            if (cutChannelBurnoutCut.Values.Where(x => x > 0).Count() == 0)
                cutChannelBurnoutCut.Enable = false;

            this.LogFile.Channels.Add(cutChannelBurnoutCut);

            if (cutChannelBurnoutLimit.Values.Where(x => x > 0).Count() == 0)
                cutChannelBurnoutLimit.Enable = false;

            this.LogFile.Channels.Add(cutChannelBurnoutLimit);

            if (cutChannelTwoStepCut.Values.Where(x => x > 0).Count() == 0)
                cutChannelTwoStepCut.Enable = false;

            this.LogFile.Channels.Add(cutChannelTwoStepCut);

            if (cutChannelRevLimiterCut.Values.Where(x => x > 0).Count() == 0)
                cutChannelRevLimiterCut.Enable = false;

            this.LogFile.Channels.Add(cutChannelRevLimiterCut);

            if (cutChannelExtLimitCut.Values.Where(x => x > 0).Count() == 0)
                cutChannelExtLimitCut.Enable = false;

            this.LogFile.Channels.Add(cutChannelExtLimitCut);

            if (cutChannelDriveshaftCut.Values.Where(x => x > 0).Count() == 0)
                cutChannelDriveshaftCut.Enable = false;

            this.LogFile.Channels.Add(cutChannelDriveshaftCut);

            if (cutChannelThreeStepCut.Values.Where(x => x > 0).Count() == 0)
                cutChannelThreeStepCut.Enable = false;

            this.LogFile.Channels.Add(cutChannelThreeStepCut);

            if (cutChannelMsdCutSecure.Values.Where(x => x > 0).Count() == 0)
                cutChannelMsdCutSecure.Enable = false;

            this.LogFile.Channels.Add(cutChannelMsdCutSecure);

            if (cutChannelWheelie.Values.Where(x => x > 0).Count() == 0)
                cutChannelWheelie.Enable = false;

            this.LogFile.Channels.Add(cutChannelWheelie);

            if (cutChannelDavis.Values.Where(x => x > 0).Count() == 0)
                cutChannelDavis.Enable = false;

            this.LogFile.Channels.Add(cutChannelDavis);

            if (cutChannelGearChangeOut.Values.Where(x => x > 0).Count() == 0)
                cutChannelGearChangeOut.Enable = false;

            this.LogFile.Channels.Add(cutChannelGearChangeOut);

            if (cutChannelGearChange.Values.Where(x => x > 0).Count() == 0)
                cutChannelGearChange.Enable = false;

            this.LogFile.Channels.Add(cutChannelGearChange);

            if (cutChannelPitLimit.Values.Where(x => x > 0).Count() == 0)
                cutChannelPitLimit.Enable = false;

            this.LogFile.Channels.Add(cutChannelPitLimit);

            if (cutChannelTraction.Values.Where(x => x > 0).Count() == 0)
                cutChannelTraction.Enable = false;

            this.LogFile.Channels.Add(cutChannelTraction);

            if (cutChannelAls.Values.Where(x => x > 0).Count() == 0)
                cutChannelAls.Enable = false;

            this.LogFile.Channels.Add(cutChannelAls);

            if (cutChannelGearChangeManage.Values.Where(x => x > 0).Count() == 0)
                cutChannelGearChangeManage.Enable = false;

            this.LogFile.Channels.Add(cutChannelGearChangeManage);
        }

        /// <summary>
        /// Appends only the channels whose Enable is true, in their list order. Disabled channels
        /// are dropped completely, and an empty list adds nothing.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            var digitalChannels = list.Where(x => x.Enable == true).ToList();

            foreach (var item in digitalChannels)
                this.LogFile.Channels.Add(item);
        }
    }
}
