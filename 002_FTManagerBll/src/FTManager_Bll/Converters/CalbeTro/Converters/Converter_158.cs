/*
 * Decodes a datalogger buffer of 16-bit words into the channels of a DataloggerFile. UpdateData
 * reads a fixed header, then one type and sample-rate pair per channel, and then an interleaved
 * stream of samples that it splits across the channels by sample rate. Packed channels (eight
 * digital groups, the cut channel, and the flags and advanced-diagnostic channels when present)
 * are then expanded into per-signal channels, and their source channels are removed. After that
 * the code sets colours and grouping, adds math channels, sorts the list, and fixes the start and
 * end times. All results are written into the LogFile given to the constructor, and its Adjust is
 * read along the way, so Adjust must be assigned before UpdateData runs.
 */
#region Imported types

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion Imported types

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// IConverter for buffers whose sample conversions are tagged with format 158. GetAdjustID only
    /// peeks at the header, while UpdateData rebuilds LogFile.Channels from scratch on each call.
    /// </summary>
    public class Converter_158 : IConverter
    {
        /// <summary>
        /// Passed to every MeasureValueUtils.GetMeasureValue call in the sample loop, so each raw
        /// word is converted under this format number.
        /// </summary>
        private static readonly int VERSION = 158;

        /// <summary>
        /// The file being filled. UpdateData never assigns its Adjust, only reads it, so scaling
        /// and math channels depend on whatever the caller set beforehand.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// The converter keeps this reference, and every later call writes into the same
        /// DataloggerFile object.
        /// </summary>
        public Converter_158(DataloggerFile logFile)
        {
            this.LogFile = logFile;
        }

        /// <summary>
        /// Returns the third word of the buffer, the same position UpdateData stores as AdjustID
        /// (after the start marker and the version).
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            // A buffer of two words or fewer has no adjust word, so -1 is returned instead of an
            // index error.
            if (buffer.Count > 2) return buffer[2];
            return -1;
        }

        /// <summary>
        /// Header layout as read here: word 0 is the marker, 1 the version, 2 the adjust id, 3 the
        /// channel count, 4–11 four 32-bit counters, 12–27 eight digital groups, and 28–29 the cut
        /// channel's type and rate. From word 30 on there is one type/rate pair per extra channel,
        /// followed by the samples. A buffer shorter than the header throws from the list indexer.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            int c = 0;
            // The marker is compared as a signed short, hence the unchecked cast of 0xAAAA. A
            // mismatch aborts before LogFile is touched, and the message shows word 0 in hex.
            if (buffer[c++] != unchecked((short)0xAAAA)) throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));
            this.LogFile.Channels = new List<DataloggerChannel>();
            this.LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            this.LogFile.Version = buffer[c++];
            this.LogFile.AdjustID = buffer[c++];
            this.LogFile.ChannelsCount = buffer[c++];
            // C# evaluates arguments left to right, so the first of each two consecutive words is
            // always MakeUInt's first argument. Odometer and hourmeter values therefore take words
            // 4–5, 6–7, 8–9 and 10–11.
            this.LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[c++], (ushort)buffer[c++]);
            this.LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[c++], (ushort)buffer[c++]);
            this.LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[c++], (ushort)buffer[c++]);
            this.LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[c++], (ushort)buffer[c++]);

            // Códigos digitais do UCDL
            DataloggerDigitalChannel digitalChannelBuffer = new DataloggerDigitalChannel(buffer[c++], buffer[c++]);
            // Together with the first group, these constructors consume words 12 through 27, two
            // per group, and each group's SampleRate comes from its own pair.
            DataloggerDigitalChannel2 digitalChannel2Buffer = new DataloggerDigitalChannel2(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel3 digitalChannel3Buffer = new DataloggerDigitalChannel3(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel4 digitalChannel4Buffer = new DataloggerDigitalChannel4(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel5 digitalChannel5Buffer = new DataloggerDigitalChannel5(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel6 digitalChannel6Buffer = new DataloggerDigitalChannel6(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel7 digitalChannel7Buffer = new DataloggerDigitalChannel7(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel8 digitalChannel8Buffer = new DataloggerDigitalChannel8(buffer[c++], buffer[c++]);

            // Placeholder channel for the first digital group. It carries only the group's sample
            // rate so that the sample loop fills it with raw words; it is expanded into individual
            // signals later and then removed.
            DataloggerChannel digitalChannelCfgBuffer = new DataloggerChannel();
            digitalChannelCfgBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalChannelCfgBuffer.SampleRate = digitalChannelBuffer.SampleRate;
            this.LogFile.Channels.Add(digitalChannelCfgBuffer);

            DataloggerChannel digitalChannel2CfgBuffer = new DataloggerChannel();
            digitalChannel2CfgBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digitalChannel2CfgBuffer.SampleRate = digitalChannel2Buffer.SampleRate;
            this.LogFile.Channels.Add(digitalChannel2CfgBuffer);

            DataloggerChannel digitalChannel3CfgBuffer = new DataloggerChannel();
            digitalChannel3CfgBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digitalChannel3CfgBuffer.SampleRate = digitalChannel3Buffer.SampleRate;
            this.LogFile.Channels.Add(digitalChannel3CfgBuffer);

            DataloggerChannel digitalChannel4CfgBuffer = new DataloggerChannel();
            digitalChannel4CfgBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            digitalChannel4CfgBuffer.SampleRate = digitalChannel4Buffer.SampleRate;
            this.LogFile.Channels.Add(digitalChannel4CfgBuffer);

            DataloggerChannel digitalChannel5CfgBuffer = new DataloggerChannel();
            digitalChannel5CfgBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            digitalChannel5CfgBuffer.SampleRate = digitalChannel5Buffer.SampleRate;
            this.LogFile.Channels.Add(digitalChannel5CfgBuffer);

            DataloggerChannel digitalChannel6CfgBuffer = new DataloggerChannel();
            digitalChannel6CfgBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            digitalChannel6CfgBuffer.SampleRate = digitalChannel6Buffer.SampleRate;
            this.LogFile.Channels.Add(digitalChannel6CfgBuffer);

            DataloggerChannel digitalChannel7CfgBuffer = new DataloggerChannel();
            digitalChannel7CfgBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            digitalChannel7CfgBuffer.SampleRate = digitalChannel7Buffer.SampleRate;
            this.LogFile.Channels.Add(digitalChannel7CfgBuffer);

            DataloggerChannel digitalChannel8CfgBuffer = new DataloggerChannel();
            digitalChannel8CfgBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            digitalChannel8CfgBuffer.SampleRate = digitalChannel8Buffer.SampleRate;
            this.LogFile.Channels.Add(digitalChannel8CfgBuffer);

            DataloggerChannel cutChannelBuffer = new DataloggerChannel();
            // The cut channel's type comes from word 28 and its rate from word 29. TryParseEnum is
            // given the channel's current type as a fallback value.
            cutChannelBuffer.ChannelType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[c++], cutChannelBuffer.ChannelType);
            cutChannelBuffer.SampleRate = buffer[c++];
            this.LogFile.Channels.Add(cutChannelBuffer);

            // The loop starts at the current list size (nine: eight digital placeholders plus the
            // cut channel) because ChannelsCount includes those fixed channels. For example,
            // ChannelsCount 12 reads three more channels from words 30–35, and a count of 9 or
            // less reads none.
            for (int i = this.LogFile.Channels.Count; i < this.LogFile.ChannelsCount; i++)
            {
                DataloggerChannel channel = new DataloggerChannel();
                try
                {
                    // Each extra channel takes two words, a type code and a sample rate, in the
                    // order they appear.
                    channel.ChannelType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[c++], channel.ChannelType);
                    channel.SampleRate = buffer[c++];

                    // Habilita e faz o scale somente se o canal pertence ao enum
                    channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                    channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                    // Every channel read in this loop is marked Analog, and smoothing is looked up
                    // for the Analog value type.
                    channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                    channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, this.LogFile.Adjust);
                    channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, this.LogFile.Adjust);
                    channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);
                    
                    channel.MinValue = 0;
                    channel.MaxValue = 1;

                    channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    this.LogFile.Channels.Add(channel);
                    // A zero rate is rejected because the sample loop uses SampleRate as the tick
                    // period of each channel. The channel is already in the list, so the throw
                    // leaves LogFile partly built.
                    if (channel.SampleRate == 0) throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception exA)
                {
                    // The exception is printed and then rethrown, so the caller still sees the
                    // failure and the rest of the loop does not run.
                    Console.WriteLine(exA);
                    throw exA;
                }
            }
            // após receber todos os dados ele reordena os surce das informações
            this.LogFile.Channels = this.LogFile.Channels.OrderBy(x => x.SampleRate).ToList();
            // The samples are interleaved in cycles of 1000 ticks. On tick i, each channel whose
            // SampleRate divides i takes the next word, in the list order set by the sort above
            // (stable, so equal rates keep insertion order). For example, with rates 1, 2 and 5
            // the words run A, A B, A, A B, A C, and one full cycle uses 1000 + 500 + 200 = 1700
            // words. Changing the sort shifts every word to a different channel.
            while (c < buffer.Count)
            {
                // Para cada decimo
                for (int i = 1; i <= 1000; i++)
                {
                    // Para cada canal valido verifica se para este decimo, ele o recebeu
                    foreach (DataloggerChannel ch in this.LogFile.Channels)
                    {
                        // The remainder is zero only when i is a multiple of SampleRate. A rate
                        // above 1000 never divides any i in 1..1000, so such a channel gets no
                        // values.
                        double val = Convert.ToDouble(i) % Convert.ToDouble(ch.SampleRate);
                        // The bounds check stops consuming once the buffer ends, even in the
                        // middle of a cycle, so channels can end up with different numbers of
                        // values.
                        if (val == 0 && c < buffer.Count)
                            ch.Values.Add(MeasureValueUtils.GetMeasureValue(ch.ChannelType, buffer[c++], this.LogFile.Adjust, VERSION));
                    }
                }
            }

            // The end time is worked out while the channel list still holds only raw channels.
            LocateEndTime();
            // The cut channel's values exist only after the sample loop, so its expansion must
            // come after that loop. The placeholder itself is removed further down.
            InsertCutChannel(cutChannelBuffer);
            // Each digital decoder is given its filled placeholder channel, which holds the raw
            // words collected for that group in the sample loop.
            digitalChannelBuffer.UpdateValues(digitalChannelCfgBuffer);
            digitalChannel2Buffer.UpdateValues(digitalChannel2CfgBuffer);
            digitalChannel3Buffer.UpdateValues(digitalChannel3CfgBuffer);
            digitalChannel4Buffer.UpdateValues(digitalChannel4CfgBuffer);
            digitalChannel5Buffer.UpdateValues(digitalChannel5CfgBuffer);
            digitalChannel6Buffer.UpdateValues(digitalChannel6CfgBuffer);
            digitalChannel7Buffer.UpdateValues(digitalChannel7CfgBuffer);
            digitalChannel8Buffer.UpdateValues(digitalChannel8CfgBuffer);

            // Only the sub-channels that the decoders left enabled are added. The others are
            // dropped here and never reach LogFile.
            InsertDigitalChannels(digitalChannelBuffer.Channels);
            InsertDigitalChannels(digitalChannel2Buffer.Channels);
            InsertDigitalChannels(digitalChannel3Buffer.Channels);
            InsertDigitalChannels(digitalChannel4Buffer.Channels);
            InsertDigitalChannels(digitalChannel5Buffer.Channels);
            InsertDigitalChannels(digitalChannel6Buffer.Channels);
            InsertDigitalChannels(digitalChannel7Buffer.Channels);
            InsertDigitalChannels(digitalChannel8Buffer.Channels);

            // Remove canais digitais não processados da lista geral de canais
            this.LogFile.Channels.Remove(digitalChannelCfgBuffer);
            // Removal is by reference, so only these placeholder objects leave the list, and the
            // channels derived from them stay. The cut placeholder goes too, leaving its sixteen
            // derived channels.
            this.LogFile.Channels.Remove(digitalChannel2CfgBuffer);
            this.LogFile.Channels.Remove(digitalChannel3CfgBuffer);
            this.LogFile.Channels.Remove(digitalChannel4CfgBuffer);
            this.LogFile.Channels.Remove(digitalChannel5CfgBuffer);
            this.LogFile.Channels.Remove(digitalChannel6CfgBuffer);
            this.LogFile.Channels.Remove(digitalChannel7CfgBuffer);
            this.LogFile.Channels.Remove(digitalChannel8CfgBuffer);
            this.LogFile.Channels.Remove(cutChannelBuffer);

            // Processa o canal de flags do fasp e insere os canais digitais na lista F
            var extIgnFlags = this.LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            // Only the first channel of the flags type is expanded and removed. Any further
            // channel of that type stays as it is.
            if (extIgnFlags != null)
            {
                // The decoder is built with the source channel's sample rate, so the flag channels
                // it produces share that channel's time base.
                DataloggerDigitalVeldeNixFlags dataloggerDigitalVeldeNixFlags = new DataloggerDigitalVeldeNixFlags(extIgnFlags.SampleRate);
                dataloggerDigitalVeldeNixFlags.UpdateValues(extIgnFlags);
                InsertDigitalChannels(dataloggerDigitalVeldeNixFlags.Channels);
                this.LogFile.Channels.Remove(extIgnFlags); // remove o canal de origem do dianóstico VeldeNix
            }


            // Processa o canal de Diagnostico avançado
            var advancedDiagChannel = this.LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            // Handled the same way as the flags channel: the first advanced-diagnostic channel is
            // expanded into digital channels, and then the source is dropped.
            if (advancedDiagChannel != null)
            {
                DataloggerDigitalAdvancedDiag dataloggerDigitalAdvancedDiag = new DataloggerDigitalAdvancedDiag(advancedDiagChannel.SampleRate);
                dataloggerDigitalAdvancedDiag.UpdateValues(advancedDiagChannel);
                InsertDigitalChannels(dataloggerDigitalAdvancedDiag.Channels);
                this.LogFile.Channels.Remove(advancedDiagChannel); // remove o canal de origem do dianóstico Avançado
            }

            // Resolve a cor de cada canal
            for (int i = 0; i < this.LogFile.Channels.Count; i++)
            {
                // Colour, group and order are looked up per channel type. Math channels are
                // appended after this loop, so it does not set these properties on them.
                this.LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).R;
                this.LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).G;
                this.LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).B;
                // resolve o grupo,orientação (visualmente os gráficos são ordenados pelo grupo e depois pela orientação
                this.LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(this.LogFile.Channels[i].ChannelType);
                this.LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(this.LogFile.Channels[i].ChannelType);
            }

            // Math channels are built from channels already in the list, so they are added after
            // every decoded channel is in place.
            InsertMathChannels();

            // Final display order: first by Group, then by Order. OrderBy is stable, so ties keep
            // their current order.
            this.LogFile.Channels = this.LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Calcula o StartTime
            LocateStartTime();
        }

        /// <summary>
        /// Moves EndTime earlier only, never later. It uses the time of the last sample of the
        /// TopChannel, measured on its own time base. If there is no TopChannel,
        /// EndTime stays as it is.
        /// </summary>
        private void LocateEndTime()
        {
            // Localiza o final do log
            double interval = this.LogFile.EndTime;
            // Localiza o canal que serve de base para o final do log
            DataloggerChannel this_channel = this.LogFile.GetChannelByType(this.LogFile.TopChannel);
            // The time of the last sample is computed with the current OffSetTime, so calling this
            // again after OffSetTime changes can give a different end time.
            if (this_channel != null)
                interval = this_channel.GetTime(this_channel.Values.Count - 1, this.LogFile.OffSetTime);

            // Retorna o tempo correto do final
            if (interval < this.LogFile.EndTime)
                this.LogFile.EndTime = interval;
        }

        /// <summary>
        /// Sets OffSetTime to the start of the last run of 1s on the validated two-step channel,
        /// then recomputes the end time with that offset. If the channel is missing, nothing
        /// changes.
        /// </summary>
        private void LocateStartTime()
        {
            // Localiza o início do log
            InSensor.MeasureTypeEnum enumTwoStep = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            DataloggerChannel this_channel = this.LogFile.Channels.Where(x => x.ChannelType == enumTwoStep).FirstOrDefault();
            if (this_channel != null)
            {
                bool first = false;
                double time = 0;
                for (int i = 0; i < this_channel.Values.Count; i++)
                {
                    // A 1 records a time only when the previous recorded state was not already 1,
                    // and a 0 clears that state, so the value kept is the start of the last run.
                    // For example, values 0,1,1,0,1 record times at index 1 and then at index 4,
                    // and index 4's time wins. Values other than 0 or 1 change nothing.
                    if (this_channel.Values[i] == 1 && !first)
                    {
                        time = this_channel.GetTime(i, this.LogFile.OffSetTime);
                        first = true;
                    }
                    else
                        if (this_channel.Values[i] == 0) first = false;
                }

                // When the channel exists but never holds a 1, time stays 0, so OffSetTime becomes
                // 0.
                this.LogFile.OffSetTime = time;
                // A StartTime of -1 is written only when a positive offset was found; otherwise
                // StartTime keeps its value.
                if (time > 0)
                    this.LogFile.StartTime = -1; // reseta o start time

                // The end time depends on OffSetTime, so it is worked out again with the new
                // offset. It can still only move earlier.
                LocateEndTime();
            }
        }

        // Insere os canais de matemática
        private void InsertMathChannels()
        {
            // Without an adjust, no math channels are added at all.
            if (this.LogFile.Adjust == null) return; // ajuste inexistente não insere os canais virtuais
            List<DataloggerChannel> mathChannelList = new List<DataloggerChannel>();
            // Each math channel is created in its own try block with an empty catch, so a creation
            // that throws skips that one channel and the rest are still attempted.
            try
            {
                this.LogFile.Channels.Add(this.LogFile.Create_RpmVsDriveshaft_MathChannel());
            }
            catch { }
            try
            {
                this.LogFile.Channels.Add(this.LogFile.Create_DiffSpeed_MathChannel());
            }
            catch { }
            // The driveshaft-based input-shaft channel is built only when no measured input-shaft
            // RPM channel is present.
            if (this.LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                try
                {
                    this.LogFile.Channels.Add(this.LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }
            }

            // The speed-based version is the last fallback. It is built only when neither the
            // measured channel nor the driveshaft-based one is in the list, so it depends on the
            // step above running first.
            if (this.LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
                this.LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                try
                {
                    this.LogFile.Channels.Add(this.LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }
            }

            try
            {
                this.LogFile.Channels.Add(this.LogFile.Create_ClutchSlip_MathChannel());
            }
            catch { }

            try
            {
                this.LogFile.Channels.Add(this.LogFile.Create_EgtAverage_MathChannel());
            }
            catch { }

            try
            {
                this.LogFile.Channels.Add(this.LogFile.Create_TotalFlow_MathChannel());
            }
            catch { }

            try
            {
                this.LogFile.Channels.Add(this.LogFile.Create_FuelDiffPress_MathChannel());
            }
            catch { }

            try
            {
                this.LogFile.Channels.Add(this.LogFile.Create_InputshaftCompensed_MathChannel());
            }
            catch { }

            this.LogFile.Channels.AddRange(mathChannelList);
        }

        // Insere os canais de corte
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // All sixteen cut channels share the source's sample rate, the Cut value type, no
            // smoothing and a 0–100 range. Each ends up with one value per source sample, so they
            // stay aligned in time with it.
            DataloggerChannel ch1 = new DataloggerChannel();
            ch1.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            ch1.SampleRate = cutChannelBuffer.SampleRate;
            ch1.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch1.Smooth = 0;
            ch1.Visible = DataloggerUtils.GetVisibleChannels(ch1.ChannelType);
            ch1.Enable = DataloggerUtils.GetEnabledChannels(ch1.ChannelType);
            ch1.MinValue = 0;
            ch1.MaxValue = 100;

            DataloggerChannel ch2 = new DataloggerChannel();
            ch2.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            ch2.SampleRate = cutChannelBuffer.SampleRate;
            ch2.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch2.Smooth = 0;
            ch2.Visible = DataloggerUtils.GetVisibleChannels(ch2.ChannelType);
            ch2.Enable = DataloggerUtils.GetEnabledChannels(ch2.ChannelType);
            ch2.MinValue = 0;
            ch2.MaxValue = 100;

            DataloggerChannel ch3 = new DataloggerChannel();
            ch3.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            ch3.SampleRate = cutChannelBuffer.SampleRate;
            ch3.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch3.Smooth = 0;
            ch3.Visible = DataloggerUtils.GetVisibleChannels(ch3.ChannelType);
            ch3.Enable = DataloggerUtils.GetEnabledChannels(ch3.ChannelType);
            ch3.MinValue = 0;
            ch3.MaxValue = 100;

            DataloggerChannel ch4 = new DataloggerChannel();
            ch4.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            ch4.SampleRate = cutChannelBuffer.SampleRate;
            ch4.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch4.Smooth = 0;
            ch4.Visible = DataloggerUtils.GetVisibleChannels(ch4.ChannelType);
            ch4.Enable = DataloggerUtils.GetEnabledChannels(ch4.ChannelType);
            ch4.MinValue = 0;
            ch4.MaxValue = 100;

            DataloggerChannel ch5 = new DataloggerChannel();
            ch5.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            ch5.SampleRate = cutChannelBuffer.SampleRate;
            ch5.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch5.Smooth = 0;
            ch5.Visible = DataloggerUtils.GetVisibleChannels(ch5.ChannelType);
            ch5.Enable = DataloggerUtils.GetEnabledChannels(ch5.ChannelType);
            ch5.MinValue = 0;
            ch5.MaxValue = 100;

            DataloggerChannel ch6 = new DataloggerChannel();
            ch6.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            ch6.SampleRate = cutChannelBuffer.SampleRate;
            ch6.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch6.Smooth = 0;
            ch6.Visible = DataloggerUtils.GetVisibleChannels(ch6.ChannelType);
            ch6.Enable = DataloggerUtils.GetEnabledChannels(ch6.ChannelType);
            ch6.MinValue = 0;
            ch6.MaxValue = 100;

            DataloggerChannel ch7 = new DataloggerChannel();
            ch7.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            ch7.SampleRate = cutChannelBuffer.SampleRate;
            ch7.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch7.Smooth = 0;
            ch7.Visible = DataloggerUtils.GetVisibleChannels(ch7.ChannelType);
            ch7.Enable = DataloggerUtils.GetEnabledChannels(ch7.ChannelType);
            ch7.MinValue = 0;
            ch7.MaxValue = 100;

            DataloggerChannel ch8 = new DataloggerChannel();
            ch8.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            ch8.SampleRate = cutChannelBuffer.SampleRate;
            ch8.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch8.Smooth = 0;
            ch8.Visible = DataloggerUtils.GetVisibleChannels(ch8.ChannelType);
            ch8.Enable = DataloggerUtils.GetEnabledChannels(ch8.ChannelType);
            ch8.MinValue = 0;
            ch8.MaxValue = 100;

            DataloggerChannel ch9 = new DataloggerChannel();
            ch9.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            ch9.SampleRate = cutChannelBuffer.SampleRate;
            ch9.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch9.Smooth = 0;
            ch9.Visible = DataloggerUtils.GetVisibleChannels(ch9.ChannelType);
            ch9.Enable = DataloggerUtils.GetEnabledChannels(ch9.ChannelType);
            ch9.MinValue = 0;
            ch9.MaxValue = 100;

            DataloggerChannel ch10 = new DataloggerChannel();
            ch10.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            ch10.SampleRate = cutChannelBuffer.SampleRate;
            ch10.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch10.Smooth = 0;
            ch10.Visible = DataloggerUtils.GetVisibleChannels(ch10.ChannelType);
            ch10.Enable = DataloggerUtils.GetEnabledChannels(ch10.ChannelType);
            ch10.MinValue = 0;
            ch10.MaxValue = 100;

            DataloggerChannel ch11 = new DataloggerChannel();
            ch11.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            ch11.SampleRate = cutChannelBuffer.SampleRate;
            ch11.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch11.Smooth = 0;
            ch11.Visible = DataloggerUtils.GetVisibleChannels(ch11.ChannelType);
            ch11.Enable = DataloggerUtils.GetEnabledChannels(ch11.ChannelType);
            ch11.MinValue = 0;
            ch11.MaxValue = 100;

            DataloggerChannel ch12 = new DataloggerChannel();
            ch12.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            ch12.SampleRate = cutChannelBuffer.SampleRate;
            ch12.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch12.Smooth = 0;
            ch12.Visible = DataloggerUtils.GetVisibleChannels(ch12.ChannelType);
            ch12.Enable = DataloggerUtils.GetEnabledChannels(ch12.ChannelType);
            ch12.MinValue = 0;
            ch12.MaxValue = 100;

            DataloggerChannel ch13 = new DataloggerChannel();
            ch13.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            ch13.SampleRate = cutChannelBuffer.SampleRate;
            ch13.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch13.Smooth = 0;
            ch13.Visible = DataloggerUtils.GetVisibleChannels(ch13.ChannelType);
            ch13.Enable = DataloggerUtils.GetEnabledChannels(ch13.ChannelType);
            ch13.MinValue = 0;
            ch13.MaxValue = 100;

            DataloggerChannel ch14 = new DataloggerChannel();
            ch14.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            ch14.SampleRate = cutChannelBuffer.SampleRate;
            ch14.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch14.Smooth = 0;
            ch14.Visible = DataloggerUtils.GetVisibleChannels(ch14.ChannelType);
            ch14.Enable = DataloggerUtils.GetEnabledChannels(ch14.ChannelType);
            ch14.MinValue = 0;
            ch14.MaxValue = 100;

            DataloggerChannel ch15 = new DataloggerChannel();
            ch15.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            ch15.SampleRate = cutChannelBuffer.SampleRate;
            ch15.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch15.Smooth = 0;
            ch15.Visible = DataloggerUtils.GetVisibleChannels(ch15.ChannelType);
            ch15.Enable = DataloggerUtils.GetEnabledChannels(ch15.ChannelType);
            ch15.MinValue = 0;
            ch15.MaxValue = 100;

            DataloggerChannel ch16 = new DataloggerChannel();
            ch16.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            ch16.SampleRate = cutChannelBuffer.SampleRate;
            ch16.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            ch16.Smooth = 0;
            ch16.Visible = DataloggerUtils.GetVisibleChannels(ch16.ChannelType);
            ch16.Enable = DataloggerUtils.GetEnabledChannels(ch16.ChannelType);
            ch16.MinValue = 0;
            ch16.MaxValue = 100;

            // Each stored cut value is a word whose high byte selects the cut type and whose low
            // byte is that cut's value.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double t = cutChannelBuffer.Values[i];
                // Values outside the 16-bit unsigned range become 0 before the split.
                // Convert.ToUInt16 rounds any fractional value to the nearest integer.
                if (t > UInt16.MaxValue || t < UInt16.MinValue) // Ex: ffff
                    t = 0;

                // For example, 0x0232 gives status 2 and value 0x32 = 50. Only the channel whose
                // enum matches status 2 gets 50 for this sample.
                var status = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(t));
                double val = BitMisc.GetLowByte(Convert.ToUInt16(t));

                // For each sample, every cut channel gets either the low-byte value or 0, so all
                // sixteen end with the same count as the source.
                if (status == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM) ch1.Values.Add(val); else ch1.Values.Add(0);
                if (status == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM) ch2.Values.Add(val); else ch2.Values.Add(0);
                if (status == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM) ch3.Values.Add(val); else ch3.Values.Add(0);
                if (status == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM) ch4.Values.Add(val); else ch4.Values.Add(0);
                if (status == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM) ch5.Values.Add(val); else ch5.Values.Add(0);
                if (status == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL) ch6.Values.Add(val); else ch6.Values.Add(0);
                if (status == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT) ch7.Values.Add(val); else ch7.Values.Add(0);
                if (status == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT) ch8.Values.Add(val); else ch8.Values.Add(0);
                if (status == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM) ch9.Values.Add(val); else ch9.Values.Add(0);
                if (status == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM) ch10.Values.Add(val); else ch10.Values.Add(0);
                if (status == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL) ch11.Values.Add(val); else ch11.Values.Add(0);
                if (status == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL) ch12.Values.Add(val); else ch12.Values.Add(0);
                if (status == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL) ch13.Values.Add(val); else ch13.Values.Add(0);
                if (status == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL) ch14.Values.Add(val); else ch14.Values.Add(0);
                if (status == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL) ch15.Values.Add(val); else ch15.Values.Add(0);
                if (status == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL) ch16.Values.Add(val); else ch16.Values.Add(0);
            }

            // A cut channel with no positive value is disabled but is still added to the list.
            if (ch1.Values.Where(x => x > 0).Count() == 0) ch1.Enable = false;
            this.LogFile.Channels.Add(ch1);
            if (ch2.Values.Where(x => x > 0).Count() == 0) ch2.Enable = false;
            this.LogFile.Channels.Add(ch2);
            if (ch3.Values.Where(x => x > 0).Count() == 0) ch3.Enable = false;
            this.LogFile.Channels.Add(ch3);
            if (ch4.Values.Where(x => x > 0).Count() == 0) ch4.Enable = false;
            this.LogFile.Channels.Add(ch4);
            if (ch5.Values.Where(x => x > 0).Count() == 0) ch5.Enable = false;
            this.LogFile.Channels.Add(ch5);
            if (ch6.Values.Where(x => x > 0).Count() == 0) ch6.Enable = false;
            this.LogFile.Channels.Add(ch6);
            if (ch7.Values.Where(x => x > 0).Count() == 0) ch7.Enable = false;
            this.LogFile.Channels.Add(ch7);
            if (ch8.Values.Where(x => x > 0).Count() == 0) ch8.Enable = false;
            this.LogFile.Channels.Add(ch8);
            if (ch9.Values.Where(x => x > 0).Count() == 0) ch9.Enable = false;
            this.LogFile.Channels.Add(ch9);
            if (ch10.Values.Where(x => x > 0).Count() == 0) ch10.Enable = false;
            this.LogFile.Channels.Add(ch10);
            if (ch11.Values.Where(x => x > 0).Count() == 0) ch11.Enable = false;
            this.LogFile.Channels.Add(ch11);
            if (ch12.Values.Where(x => x > 0).Count() == 0) ch12.Enable = false;
            this.LogFile.Channels.Add(ch12);
            if (ch13.Values.Where(x => x > 0).Count() == 0) ch13.Enable = false;
            this.LogFile.Channels.Add(ch13);
            if (ch14.Values.Where(x => x > 0).Count() == 0) ch14.Enable = false;
            this.LogFile.Channels.Add(ch14);
            if (ch15.Values.Where(x => x > 0).Count() == 0) ch15.Enable = false;
            this.LogFile.Channels.Add(ch15);
            if (ch16.Values.Where(x => x > 0).Count() == 0) ch16.Enable = false;
            this.LogFile.Channels.Add(ch16);
        }

        // Insere um canal digital na lista de canais
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            // Sub-channels left disabled by their decoder are skipped. The enabled ones are
            // appended in their list order, after everything already in LogFile.Channels.
            var digitalChannelsList = list.Where(x => x.Enable).ToList(); // busca canais acionados no log
            foreach (DataloggerChannel cfg in digitalChannelsList) // Adiciona na lista de canais
                this.LogFile.Channels.Add(cfg);
        }
    }
}
