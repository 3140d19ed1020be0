/*
 * Decodes a version-162 datalogger buffer of 16-bit words into the channels of a DataloggerFile.
 * UpdateData first reads a fixed header: a start marker, counts, four two-word counters, eight
 * two-word digital descriptors and a cut-channel descriptor. It then reads a type and rate pair
 * for each extra channel and deals the remaining words out to the channels by sample rate. The
 * packed raw channels (cut, the eight digital ones, and the flag and diagnostic ones) are expanded
 * into separate channels and removed, then styling, math channels and final sorting are applied.
 * The private helpers share LogFile as their only state and depend on the order UpdateData calls
 * them: LocateEndTime after sampling, InsertCutChannel before styling, LocateStartTime last.
 */
namespace FTManager_Bll.Converters.CalbeTro.Converters {
    using FTManager_Bll.FTAdjust.Datalogger;
    using FTManager_Bll.FTAdjust.IOSensors;
    using FTManager_Bll.FTAdjust.IOSensors.IN;
    using FTManager_Bll.CalbeTro;
    using FTManager_Bll.Util;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Each UpdateData call replaces LogFile.Channels with a new list and overwrites the header
    /// fields, so the decoded result always lives in the LogFile this instance was built with.
    /// </summary>
    public class Converter_162 : IConverter {
        /// <summary>
        /// Passed to GetMeasureValue with every sample; the Version word read from the header is
        /// stored but never compared with it.
        /// </summary>
        private static readonly int VERSION = 162;

        /// <summary>
        /// UpdateData reads Adjust, EndTime, OffSetTime and TopChannel from this file without first
        /// setting them, so it works with whatever the caller put there; with Adjust null,
        /// InsertMathChannels adds nothing.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Only stores the target file; nothing is decoded until UpdateData.
        /// </summary>
        public Converter_162(DataloggerFile logFile) {
            this.LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust ID without checking the start marker. Index 2 is the third header word,
        /// the same slot UpdateData reads AdjustID from (marker at 0, version at 1). A buffer with
        /// three words returns buffer[2]; one with two or fewer returns -1.
        /// </summary>
        public int GetAdjustID(List<short> buffer) {
            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;
        }

        /// <summary>
        /// The fixed header needs at least 30 words: marker, version, adjust ID and channel count
        /// (4), four 32-bit counters of two words each (8), eight digital descriptors of two words
        /// (16), and the cut type and rate (2). A shorter or empty list fails with
        /// ArgumentOutOfRangeException from the list indexer. Two words per extra channel come
        /// next, followed by the interleaved samples.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings) {
            // i is the single read cursor through the whole buffer, and each buffer[i++] consumes
            // one word. C# evaluates arguments left to right, so in the paired reads the first
            // argument takes the lower index.
            int i = 0;

            #region HEADER
            // O primeiro valor é padrão 0XAAAA (Identificador de inicio do arquivo)
            if (buffer[i++] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // The nine header channels added below go into this fresh list first, and the
            // extra-channel loop counts from them.
            this.LogFile.Channels = new List<DataloggerChannel>();
            // FileVersion takes the library constant, while Version keeps the word read from the
            // buffer; the two are independent.
            this.LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            this.LogFile.Version = buffer[i++];
            this.LogFile.AdjustID = buffer[i++];
            this.LogFile.ChannelsCount = buffer[i++];
            // Each counter combines two consecutive words, each cast to ushort so it keeps its
            // 16-bit pattern; MakeUInt decides which of the two is the high half.
            this.LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            this.LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            this.LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            this.LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);

            // Each descriptor takes two words. Here only its SampleRate is used; after sampling it
            // is given the matching raw channel through UpdateValues, and its Channels list is
            // what gets inserted.
            var evtDigitalChannel = new DataloggerDigitalChannel(buffer[i++], buffer[i++]);
            var evtDigitalChannel2 = new DataloggerDigitalChannel2(buffer[i++], buffer[i++]);
            var evtDigitalChannel3 = new DataloggerDigitalChannel3(buffer[i++], buffer[i++]);
            var evtDigitalChannel4 = new DataloggerDigitalChannel4(buffer[i++], buffer[i++]);
            var evtDigitalChannel5 = new DataloggerDigitalChannel5(buffer[i++], buffer[i++]);
            var evtDigitalChannel6 = new DataloggerDigitalChannel6(buffer[i++], buffer[i++]);
            var evtDigitalChannel7 = new DataloggerDigitalChannel7(buffer[i++], buffer[i++]);
            var evtDigitalChannel8 = new DataloggerDigitalChannel8(buffer[i++], buffer[i++]);

            // Placeholder raw channels that receive the digital samples. They carry only a type
            // and rate, and they are removed once their decoded channels have been inserted.
            var rpmChannel = new DataloggerChannel();
            rpmChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            rpmChannel.SampleRate = evtDigitalChannel.SampleRate;
            this.LogFile.Channels.Add(rpmChannel);

            var speedChannel = new DataloggerChannel();
            speedChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            speedChannel.SampleRate = evtDigitalChannel2.SampleRate;
            this.LogFile.Channels.Add(speedChannel);

            var channel3 = new DataloggerChannel();
            channel3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            channel3.SampleRate = evtDigitalChannel3.SampleRate;
            this.LogFile.Channels.Add(channel3);

            var channel4 = new DataloggerChannel();
            channel4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            channel4.SampleRate = evtDigitalChannel4.SampleRate;
            this.LogFile.Channels.Add(channel4);

            var channel5 = new DataloggerChannel();
            channel5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            channel5.SampleRate = evtDigitalChannel5.SampleRate;
            this.LogFile.Channels.Add(channel5);

            var channel6 = new DataloggerChannel();
            channel6.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            channel6.SampleRate = evtDigitalChannel6.SampleRate;
            this.LogFile.Channels.Add(channel6);

            var channel7 = new DataloggerChannel();
            channel7.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            channel7.SampleRate = evtDigitalChannel7.SampleRate;
            this.LogFile.Channels.Add(channel7);

            var channel8 = new DataloggerChannel();
            channel8.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            channel8.SampleRate = evtDigitalChannel8.SampleRate;
            this.LogFile.Channels.Add(channel8);

            // The cut descriptor is the last header pair, a type word then a rate word. Unlike the
            // extra channels below, its rate is not checked for zero.
            var cutChannel = new DataloggerChannel();
            cutChannel.ChannelType = ((int)buffer[i++]).TryParseEnum<InSensor.MeasureTypeEnum>(cutChannel.ChannelType);
            cutChannel.SampleRate = buffer[i++];
            this.LogFile.Channels.Add(cutChannel);
            #endregion

            #region Canais analogicos e digitais
            // j starts at the nine header channels already in the list, so ChannelsCount includes
            // them. A count of 12 reads three type/rate pairs; a count of 9 or less reads none.
            for (int j = this.LogFile.Channels.Count; j < this.LogFile.ChannelsCount; j++) {
                var channel = new DataloggerChannel();
                try {
                    channel.ChannelType = ((int)buffer[i++]).TryParseEnum<InSensor.MeasureTypeEnum>(channel.ChannelType);
                    channel.SampleRate = buffer[i++];
                    // Enable, Visible and Smooth come from DataloggerUtils lookups by channel
                    // type. Smooth is looked up as an Analog channel, which matches the value type
                    // assigned below.
                    channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                    channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                    channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                    channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, this.LogFile.Adjust);
                    channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, this.LogFile.Adjust);
                    channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);
                    channel.MinValue = 0;
                    channel.MaxValue = 1;
                    channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;
                    // The channel is added before the zero-rate test, so on a zero rate
                    // LogFile.Channels still holds this partial list when the exception
                    // propagates.
                    this.LogFile.Channels.Add(channel);

                    // A zero rate has to be refused. The distribution loop takes a sample only
                    // when the tick modulo SampleRate is 0, and modulo zero in double arithmetic
                    // gives NaN, never 0, so such a channel would get no samples.
                    if (channel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                } catch (Exception ex) {
                    // Any failure while reading the type, the rate or the lookups is printed to
                    // the console and then rethrown, so the caller still receives it.
                    Console.WriteLine(ex);
                    throw ex;
                }
            }
            // Sorting by rate, ascending and stable for equal rates, fixes the order in which
            // channels are served within each tick below. The interleaved samples are read in this
            // order, so the sort must come before the distribution loop.
            this.LogFile.Channels = this.LogFile.Channels.OrderBy(x => x.SampleRate).ToList();
            #endregion

            #region Distribui os valores de medição nos canais
            // Each pass is one block of 1000 ticks. A channel with rate r takes one word at every
            // tick that is a multiple of r, which is 1000 / r words per block when r divides 1000.
            while (i < buffer.Count) // se i < buffer.Count
            {
                for (int j = 1; j <= 1000; j++) {
                    foreach (var channel in this.LogFile.Channels)
                    {
                        // Example with rates 1 and 4: tick 1 gives a word to the rate-1 channel
                        // only; tick 4 gives one to the rate-1 channel, then one to the rate-4
                        // channel. A full block consumes 1000 + 250 = 1250 words.
                        var result = Convert.ToDouble(j) % Convert.ToDouble(channel.SampleRate);
                        if (result == 0) {
                            // When the buffer runs out partway through a block, the remaining
                            // ticks add nothing and the while loop then exits. Channels can
                            // therefore end with fewer samples than their rate alone would give.
                            if (i < buffer.Count) {
                                channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[i++], this.LogFile.Adjust, VERSION));
                            }
                        }
                    }
                }
            }
            #endregion

            // This runs after the samples are distributed, so the top channel's last index marks
            // the end of its recorded data. EndTime is only ever
            // reduced here, never extended.
            this.LocateEndTime();

            #region Insert new channels
            // The cut expansion and the digital UpdateValues calls need raw channels already
            // filled with samples, so they come after distribution and after EndTime has been
            // located from the raw channels.
            this.InsertCutChannel(cutChannel);
            // Each descriptor is paired with the raw channel built from its own SampleRate, for
            // example descriptor 2 with speedChannel. Keep this pairing one to one.
            evtDigitalChannel.UpdateValues(rpmChannel);
            evtDigitalChannel2.UpdateValues(speedChannel);
            evtDigitalChannel3.UpdateValues(channel3);
            evtDigitalChannel4.UpdateValues(channel4);
            evtDigitalChannel5.UpdateValues(channel5);
            evtDigitalChannel6.UpdateValues(channel6);
            evtDigitalChannel7.UpdateValues(channel7);
            evtDigitalChannel8.UpdateValues(channel8);

            // Only decoded channels with Enable set are added; disabled ones are dropped. The cut
            // channels are treated differently and added even when disabled.
            this.InsertDigitalChannels(evtDigitalChannel.Channels);
            this.InsertDigitalChannels(evtDigitalChannel2.Channels);
            this.InsertDigitalChannels(evtDigitalChannel3.Channels);
            this.InsertDigitalChannels(evtDigitalChannel4.Channels);
            this.InsertDigitalChannels(evtDigitalChannel5.Channels);
            this.InsertDigitalChannels(evtDigitalChannel6.Channels);
            this.InsertDigitalChannels(evtDigitalChannel7.Channels);
            this.InsertDigitalChannels(evtDigitalChannel8.Channels);

            // Once expanded, the nine raw header channels are taken out so that only their decoded
            // forms remain.
            this.LogFile.Channels.Remove(rpmChannel);
            this.LogFile.Channels.Remove(speedChannel);
            this.LogFile.Channels.Remove(channel3);
            this.LogFile.Channels.Remove(channel4);
            this.LogFile.Channels.Remove(channel5);
            this.LogFile.Channels.Remove(channel6);
            this.LogFile.Channels.Remove(channel7);
            this.LogFile.Channels.Remove(channel8);
            this.LogFile.Channels.Remove(cutChannel);

            //insert new channels 
            var extIgnChannel = this.LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            // Only the first channel of type ExtIgn_FlagsIndex is expanded and removed; a second
            // channel of that type would stay raw. The flags decoder is built from its sample rate
            // alone.
            if (extIgnChannel != null) {
                var extIgn = new DataloggerDigitalVeldeNixFlags(extIgnChannel.SampleRate);
                extIgn.UpdateValues(extIgnChannel);

                this.InsertDigitalChannels(extIgn.Channels);
                this.LogFile.Channels.Remove(extIgnChannel);
            }

            //insert new channels 
            var extIgnBChannel = this.LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();
            // ExtIgnB flags use the same decoder class as ExtIgn and the same steps: expand,
            // insert the enabled channels, remove the raw one.
            if (extIgnBChannel != null) {
                var start = new DataloggerDigitalVeldeNixFlags(extIgnBChannel.SampleRate);
                start.UpdateValues(extIgnBChannel);

                this.InsertDigitalChannels(start.Channels);
                this.LogFile.Channels.Remove(extIgnBChannel);
            }

            // The advanced diagnostic channel follows the same steps with
            // DataloggerDigitalAdvancedDiag, and again only the first match is handled.
            var evtAdvancedDiagChannel = this.LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            if (evtAdvancedDiagChannel != null) {
                var part = new DataloggerDigitalAdvancedDiag(evtAdvancedDiagChannel.SampleRate);
                part.UpdateValues(evtAdvancedDiagChannel);
                this.InsertDigitalChannels(part.Channels);
                this.LogFile.Channels.Remove(evtAdvancedDiagChannel);
            }

            // Colour, group and order are set on every channel present at this point, including
            // the decoded and cut channels. Math channels are added after this loop, so they keep
            // whatever their Create_ methods gave them.
            for (int j = 0; j < this.LogFile.Channels.Count; j++) {
                this.LogFile.Channels[j].ColorR = DataloggerUtils.GetChannelColor(this.LogFile.Channels[j].ChannelType).R;
                this.LogFile.Channels[j].ColorG = DataloggerUtils.GetChannelColor(this.LogFile.Channels[j].ChannelType).G;
                this.LogFile.Channels[j].ColorB = DataloggerUtils.GetChannelColor(this.LogFile.Channels[j].ChannelType).B;
                this.LogFile.Channels[j].Group = DataloggerUtils.GetGroupChannels(this.LogFile.Channels[j].ChannelType);
                this.LogFile.Channels[j].Order = DataloggerUtils.GetOrderChannels(this.LogFile.Channels[j].ChannelType);
            }
            #endregion

            // Runs after every expansion and removal, so its presence checks see the final set of
            // measured channels.
            this.InsertMathChannels();

            // The final order is by Group and then Order. It replaces the sample-rate order, which
            // only mattered for distributing samples.
            this.LogFile.Channels = this.LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();
            // Runs last on the final list because it needs the decoded TwoStep_Validated_Digital
            // channel and changes OffSetTime, which LocateEndTime then reads.
            this.LocateStartTime();
        }

        /// <summary>
        /// Takes the time of the top channel's last sample under the current OffSetTime and, if it
        /// is earlier than EndTime, stores it. If no channel matches TopChannel, offsetEndTime
        /// equals EndTime and nothing changes.
        /// </summary>
        private void LocateEndTime() {
            double offsetEndTime = this.LogFile.EndTime;
            var topChannel = this.LogFile.GetChannelByType(this.LogFile.TopChannel);
            if (topChannel != null)
                offsetEndTime = topChannel.GetTime(topChannel.Values.Count - 1, this.LogFile.OffSetTime);

            if (offsetEndTime < this.LogFile.EndTime)
                this.LogFile.EndTime = offsetEndTime;
        }

        /// <summary>
        /// Makes the time of the last rising edge of the validated two-step channel the new
        /// OffSetTime. Nothing changes if that channel is absent.
        /// </summary>
        private void LocateStartTime() {
            var twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            var twoStepChannel = this.LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();
            if (twoStepChannel != null) {
                // wasFirstPulse marks being inside a run of 1s, so only the first 1 of each run
                // records a time. A 0 ends the run; any other value neither records a time nor
                // ends the run.
                bool wasFirstPulse = false;
                double timeStart = 0;
                // For values 0,1,1,0,0,1,0, times are recorded at indices 1 and 5, and the later
                // one overwrites the earlier, so timeStart is the time at index 5. With no 1 at
                // all, timeStart stays 0.
                for (int i = 0; i < twoStepChannel.Values.Count; i++) {
                    if (twoStepChannel.Values[i] == 1 && !wasFirstPulse) {
                        // GetTime uses the OffSetTime in force before this method replaces it.
                        timeStart = twoStepChannel.GetTime(i, this.LogFile.OffSetTime);
                        wasFirstPulse = true;
                        continue;
                    } else if (twoStepChannel.Values[i] == 0) {
                        wasFirstPulse = false;
                    }
                }
                // OffSetTime is overwritten even when no edge was found, which sets it to 0.
                // StartTime becomes -1 only when the start is positive.
                this.LogFile.OffSetTime = timeStart;
                if (timeStart > 0)
                    this.LogFile.StartTime = -1;

                //Verificar se tem  Influencia no endtime
                this.LocateEndTime();
            }
        }

        /// <summary>
        /// Appends derived channels built by LogFile from the channels already present, and adds
        /// none without an Adjust. Each creator runs in its own try block, so a failure skips that
        /// one channel and the rest are still attempted.
        /// </summary>
        private void InsertMathChannels() {
            if (this.LogFile.Adjust == null) return;

            var list = new List<DataloggerChannel>();
            try {
                this.LogFile.Channels.Add(this.LogFile.Create_RpmVsDriveshaft_MathChannel());
            } catch { }
            try {
                this.LogFile.Channels.Add(this.LogFile.Create_DiffSpeed_MathChannel());
            } catch { }
            // The input-shaft math channels act as fallbacks. The driveshaft-based one is tried
            // only when no measured InputShaftRPMIndex channel exists.
            if (this.LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null) {
                try {
                    this.LogFile.Channels.Add(this.LogFile.Create_InputshaftByDriveShaft_MathChannel());
                } catch { }
            }
            // The speed-based one is tried only when there is neither a measured channel nor a
            // channel of type Rpm_InputshaftByDriveShaft_Math. So at most one of the two fallbacks
            // is added, as long as the driveshaft creator produces that type.
            if (this.LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
                this.LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null) {
                try {
                    this.LogFile.Channels.Add(this.LogFile.Create_InputshaftBySpeed_MathChannel());
                } catch { }
            }
            try {
                this.LogFile.Channels.Add(this.LogFile.Create_ClutchSlip_MathChannel());
            } catch { }
            try {
                this.LogFile.Channels.Add(this.LogFile.Create_EgtAverage_MathChannel());
            } catch { }
            try {
                this.LogFile.Channels.Add(this.LogFile.Create_TotalFlow_MathChannel());
            } catch { }
            try {
                this.LogFile.Channels.Add(this.LogFile.Create_FuelDiffPress_MathChannel());
            } catch { }
            // Attempted last, after whichever input-shaft source above was added.
            try {
                this.LogFile.Channels.Add(this.LogFile.Create_InputshaftCompensed_MathChannel());
            } catch { }

            this.LogFile.Channels.AddRange(list);
        }

        /// <summary>
        /// Splits the packed cut channel into 16 channels, one per cut type. All of them share its
        /// sample rate, the Cut value type, zero smoothing and a 0 to 100 range. Every raw sample
        /// adds exactly one value to each of the 16, so all end with the raw channel's count.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer) {
            var cutChannelSecureMode = new DataloggerChannel();
            cutChannelSecureMode.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutChannelSecureMode.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelSecureMode.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelSecureMode.Smooth = 0;
            cutChannelSecureMode.Visible = DataloggerUtils.GetVisibleChannels(cutChannelSecureMode.ChannelType);
            cutChannelSecureMode.Enable = DataloggerUtils.GetEnabledChannels(cutChannelSecureMode.ChannelType);
            cutChannelSecureMode.MinValue = 0;
            cutChannelSecureMode.MaxValue = 100;

            var cutChannelHardCut = new DataloggerChannel();
            cutChannelHardCut.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutChannelHardCut.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelHardCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelHardCut.Smooth = 0;
            cutChannelHardCut.Visible = DataloggerUtils.GetVisibleChannels(cutChannelHardCut.ChannelType);
            cutChannelHardCut.Enable = DataloggerUtils.GetEnabledChannels(cutChannelHardCut.ChannelType);
            cutChannelHardCut.MinValue = 0;
            cutChannelHardCut.MaxValue = 100;

            var cutChannelBurnOut = new DataloggerChannel();
            cutChannelBurnOut.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutChannelBurnOut.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelBurnOut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelBurnOut.Smooth = 0;
            cutChannelBurnOut.Visible = DataloggerUtils.GetVisibleChannels(cutChannelBurnOut.ChannelType);
            cutChannelBurnOut.Enable = DataloggerUtils.GetEnabledChannels(cutChannelBurnOut.ChannelType);
            cutChannelBurnOut.MinValue = 0;
            cutChannelBurnOut.MaxValue = 100;

            var cutChannelBurnOutLimit = new DataloggerChannel();
            cutChannelBurnOutLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutChannelBurnOutLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelBurnOutLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelBurnOutLimit.Smooth = 0;
            cutChannelBurnOutLimit.Visible = DataloggerUtils.GetVisibleChannels(cutChannelBurnOutLimit.ChannelType);
            cutChannelBurnOutLimit.Enable = DataloggerUtils.GetEnabledChannels(cutChannelBurnOutLimit.ChannelType);
            cutChannelBurnOutLimit.MinValue = 0;
            cutChannelBurnOutLimit.MaxValue = 100;

            var cutChannelTwoStepCut = new DataloggerChannel();
            cutChannelTwoStepCut.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutChannelTwoStepCut.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelTwoStepCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelTwoStepCut.Smooth = 0;
            cutChannelTwoStepCut.Visible = DataloggerUtils.GetVisibleChannels(cutChannelTwoStepCut.ChannelType);
            cutChannelTwoStepCut.Enable = DataloggerUtils.GetEnabledChannels(cutChannelTwoStepCut.ChannelType);
            cutChannelTwoStepCut.MinValue = 0;
            cutChannelTwoStepCut.MaxValue = 100;

            var channelRevLimiter = new DataloggerChannel();
            channelRevLimiter.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            channelRevLimiter.SampleRate = cutChannelBuffer.SampleRate;
            channelRevLimiter.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelRevLimiter.Smooth = 0;
            channelRevLimiter.Visible = DataloggerUtils.GetVisibleChannels(channelRevLimiter.ChannelType);
            channelRevLimiter.Enable = DataloggerUtils.GetEnabledChannels(channelRevLimiter.ChannelType);
            channelRevLimiter.MinValue = 0;
            channelRevLimiter.MaxValue = 100;

            var channelExtern = new DataloggerChannel();
            channelExtern.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            channelExtern.SampleRate = cutChannelBuffer.SampleRate;
            channelExtern.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelExtern.Smooth = 0;
            channelExtern.Visible = DataloggerUtils.GetVisibleChannels(channelExtern.ChannelType);
            channelExtern.Enable = DataloggerUtils.GetEnabledChannels(channelExtern.ChannelType);
            channelExtern.MinValue = 0;
            channelExtern.MaxValue = 100;

            var channelDriveshaft = new DataloggerChannel();
            channelDriveshaft.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            channelDriveshaft.SampleRate = cutChannelBuffer.SampleRate;
            channelDriveshaft.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelDriveshaft.Smooth = 0;
            channelDriveshaft.Visible = DataloggerUtils.GetVisibleChannels(channelDriveshaft.ChannelType);
            channelDriveshaft.Enable = DataloggerUtils.GetEnabledChannels(channelDriveshaft.ChannelType);
            channelDriveshaft.MinValue = 0;
            channelDriveshaft.MaxValue = 100;

            var channelThreeStep = new DataloggerChannel();
            channelThreeStep.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            channelThreeStep.SampleRate = cutChannelBuffer.SampleRate;
            channelThreeStep.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelThreeStep.Smooth = 0;
            channelThreeStep.Visible = DataloggerUtils.GetVisibleChannels(channelThreeStep.ChannelType);
            channelThreeStep.Enable = DataloggerUtils.GetEnabledChannels(channelThreeStep.ChannelType);
            channelThreeStep.MinValue = 0;
            channelThreeStep.MaxValue = 100;

            var channelMSDCutSecureRpm = new DataloggerChannel();
            channelMSDCutSecureRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            channelMSDCutSecureRpm.SampleRate = cutChannelBuffer.SampleRate;
            channelMSDCutSecureRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelMSDCutSecureRpm.Smooth = 0;
            channelMSDCutSecureRpm.Visible = DataloggerUtils.GetVisibleChannels(channelMSDCutSecureRpm.ChannelType);
            channelMSDCutSecureRpm.Enable = DataloggerUtils.GetEnabledChannels(channelMSDCutSecureRpm.ChannelType);
            channelMSDCutSecureRpm.MinValue = 0;
            channelMSDCutSecureRpm.MaxValue = 100;

            var cutChannelWheelieCtrl = new DataloggerChannel();
            cutChannelWheelieCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutChannelWheelieCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelWheelieCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelWheelieCtrl.Smooth = 0;
            cutChannelWheelieCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutChannelWheelieCtrl.ChannelType);
            cutChannelWheelieCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutChannelWheelieCtrl.ChannelType);
            cutChannelWheelieCtrl.MinValue = 0;
            cutChannelWheelieCtrl.MaxValue = 100;

            var cutChannelDavisCtrl = new DataloggerChannel();
            cutChannelDavisCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutChannelDavisCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelDavisCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelDavisCtrl.Smooth = 0;
            cutChannelDavisCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutChannelDavisCtrl.ChannelType);
            cutChannelDavisCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutChannelDavisCtrl.ChannelType);
            cutChannelDavisCtrl.MinValue = 0;
            cutChannelDavisCtrl.MaxValue = 100;

            var cutChanneGearChange = new DataloggerChannel();
            cutChanneGearChange.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutChanneGearChange.SampleRate = cutChannelBuffer.SampleRate;
            cutChanneGearChange.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChanneGearChange.Smooth = 0;
            cutChanneGearChange.Visible = DataloggerUtils.GetVisibleChannels(cutChanneGearChange.ChannelType);
            cutChanneGearChange.Enable = DataloggerUtils.GetEnabledChannels(cutChanneGearChange.ChannelType);
            cutChanneGearChange.MinValue = 0;
            cutChanneGearChange.MaxValue = 100;

            var cutChannelGearChangeCtrl = new DataloggerChannel();
            cutChannelGearChangeCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutChannelGearChangeCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutChannelGearChangeCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannelGearChangeCtrl.Smooth = 0;
            cutChannelGearChangeCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutChannelGearChangeCtrl.ChannelType);
            cutChannelGearChangeCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutChannelGearChangeCtrl.ChannelType);
            cutChannelGearChangeCtrl.MinValue = 0;
            cutChannelGearChangeCtrl.MaxValue = 100;

            var channelPitLimiter = new DataloggerChannel();
            channelPitLimiter.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            channelPitLimiter.SampleRate = cutChannelBuffer.SampleRate;
            channelPitLimiter.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelPitLimiter.Smooth = 0;
            channelPitLimiter.Visible = DataloggerUtils.GetVisibleChannels(channelPitLimiter.ChannelType);
            channelPitLimiter.Enable = DataloggerUtils.GetEnabledChannels(channelPitLimiter.ChannelType);
            channelPitLimiter.MinValue = 0;
            channelPitLimiter.MaxValue = 100;

            var channelTractionCtrl = new DataloggerChannel();
            channelTractionCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            channelTractionCtrl.SampleRate = cutChannelBuffer.SampleRate;
            channelTractionCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            channelTractionCtrl.Smooth = 0;
            channelTractionCtrl.Visible = DataloggerUtils.GetVisibleChannels(channelTractionCtrl.ChannelType);
            channelTractionCtrl.Enable = DataloggerUtils.GetEnabledChannels(channelTractionCtrl.ChannelType);
            channelTractionCtrl.MinValue = 0;
            channelTractionCtrl.MaxValue = 100;

            // Samples outside 0..65535 are replaced by 0 so the UInt16 conversion stays in range.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++) {
                var legacyValue = cutChannelBuffer.Values[i];
                if (legacyValue > 65535 || legacyValue < 0)
                    legacyValue = 0;
                // The high byte selects the cut type and the low byte is the value. A raw 0x0312
                // gives type number 3 and value 18 (0x12), so only the channel whose CutTypeEnum
                // member equals 3 gets 18, and the other 15 get 0 for that sample. A high byte
                // that matches no member gives 0 to all 16.
                var cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(legacyValue));
                var value = BitMisc.GetLowByte(Convert.ToUInt16(legacyValue));

                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutChannelSecureMode.Values.Add(value);
                else
                    cutChannelSecureMode.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutChannelHardCut.Values.Add(value);
                else
                    cutChannelHardCut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutChannelBurnOut.Values.Add(value);
                else
                    cutChannelBurnOut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutChannelBurnOutLimit.Values.Add(value);
                else
                    cutChannelBurnOutLimit.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutChannelTwoStepCut.Values.Add(value);
                else
                    cutChannelTwoStepCut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    channelRevLimiter.Values.Add(value);
                else
                    channelRevLimiter.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    channelExtern.Values.Add(value);
                else
                    channelExtern.Values.Add(0);

                // CUT_DRIVESHAFT_LIMIT feeds the channel typed CUT_DRVSHFTLIMITER_Index; the names
                // differ between the two enums.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    channelDriveshaft.Values.Add(value);
                else
                    channelDriveshaft.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    channelThreeStep.Values.Add(value);
                else
                    channelThreeStep.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    channelMSDCutSecureRpm.Values.Add(value);
                else
                    channelMSDCutSecureRpm.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutChannelWheelieCtrl.Values.Add(value);
                else
                    cutChannelWheelieCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cutChannelDavisCtrl.Values.Add(value);
                else
                    cutChannelDavisCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutChanneGearChange.Values.Add(value);
                else
                    cutChanneGearChange.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cutChannelGearChangeCtrl.Values.Add(value);
                else
                    cutChannelGearChangeCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    channelPitLimiter.Values.Add(value);
                else
                    channelPitLimiter.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    channelTractionCtrl.Values.Add(value);
                else
                    channelTractionCtrl.Values.Add(0);
            }

            // A channel with no positive value is disabled but still added, so it stays in the
            // file with Enable false. The same rule holds for each of the 16 channels below.
            if (cutChannelSecureMode.Values.Where(x => x > 0).Count() == 0)
                cutChannelSecureMode.Enable = false;
            this.LogFile.Channels.Add(cutChannelSecureMode);

            if (cutChannelHardCut.Values.Where(x => x > 0).Count() == 0)
                cutChannelHardCut.Enable = false;
            this.LogFile.Channels.Add(cutChannelHardCut);

            if (cutChannelBurnOut.Values.Where(x => x > 0).Count() == 0)
                cutChannelBurnOut.Enable = false;
            this.LogFile.Channels.Add(cutChannelBurnOut);

            if (cutChannelBurnOutLimit.Values.Where(x => x > 0).Count() == 0)
                cutChannelBurnOutLimit.Enable = false;
            this.LogFile.Channels.Add(cutChannelBurnOutLimit);

            if (cutChannelTwoStepCut.Values.Where(x => x > 0).Count() == 0)
                cutChannelTwoStepCut.Enable = false;
            this.LogFile.Channels.Add(cutChannelTwoStepCut);

            if (channelRevLimiter.Values.Where(x => x > 0).Count() == 0)
                channelRevLimiter.Enable = false;
            this.LogFile.Channels.Add(channelRevLimiter);

            if (channelExtern.Values.Where(x => x > 0).Count() == 0)
                channelExtern.Enable = false;
            this.LogFile.Channels.Add(channelExtern);

            if (channelDriveshaft.Values.Where(x => x > 0).Count() == 0)
                channelDriveshaft.Enable = false;
            this.LogFile.Channels.Add(channelDriveshaft);

            if (channelThreeStep.Values.Where(x => x > 0).Count() == 0)
                channelThreeStep.Enable = false;
            this.LogFile.Channels.Add(channelThreeStep);

            if (channelMSDCutSecureRpm.Values.Where(x => x > 0).Count() == 0)
                channelMSDCutSecureRpm.Enable = false;
            this.LogFile.Channels.Add(channelMSDCutSecureRpm);

            if (cutChannelWheelieCtrl.Values.Where(x => x > 0).Count() == 0)
                cutChannelWheelieCtrl.Enable = false;
            this.LogFile.Channels.Add(cutChannelWheelieCtrl);

            if (cutChannelDavisCtrl.Values.Where(x => x > 0).Count() == 0)
                cutChannelDavisCtrl.Enable = false;
            this.LogFile.Channels.Add(cutChannelDavisCtrl);

            if (cutChanneGearChange.Values.Where(x => x > 0).Count() == 0)
                cutChanneGearChange.Enable = false;
            this.LogFile.Channels.Add(cutChanneGearChange);

            if (cutChannelGearChangeCtrl.Values.Where(x => x > 0).Count() == 0)
                cutChannelGearChangeCtrl.Enable = false;
            this.LogFile.Channels.Add(cutChannelGearChangeCtrl);

            if (channelPitLimiter.Values.Where(x => x > 0).Count() == 0)
                channelPitLimiter.Enable = false;
            this.LogFile.Channels.Add(channelPitLimiter);

            if (channelTractionCtrl.Values.Where(x => x > 0).Count() == 0)
                channelTractionCtrl.Enable = false;
            this.LogFile.Channels.Add(channelTractionCtrl);
        }

        /// <summary>
        /// Adds only the channels with Enable set, in list order, to the end of LogFile.Channels.
        /// An empty list, or one with none enabled, adds nothing.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list) {
            var newList = list.Where(x => x.Enable).ToList();
            foreach (var channel in newList) {
                this.LogFile.Channels.Add(channel);
            }
        }
    }
}
