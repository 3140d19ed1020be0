/*
 * Parses a raw 16-bit word buffer from a datalogger into the DataloggerFile handed to the
 * constructor. It checks a start marker, reads a fixed header and a list of channel descriptors,
 * then deals the remaining words out to the channels in repeating frames of 1000 ticks. Once the
 * samples are loaded, packed channels are unpacked and their raw versions removed: the cut-secure
 * words become one channel per cut type, and the nine digital descriptors plus the flag and
 * diagnostic channels are expanded by their helper classes. Display attributes and derived math
 * channels are added next, the list is sorted by group and order, and the start and end times are
 * set. All steps share state only through LogFile, whose Channels list UpdateData replaces at the
 * start and rebuilds.
 */
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;

using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;
using static FTManager_Bll.CalbeTro.DataloggerChannel;
using static FTManager_Bll.CalbeTro.DataloggerFile;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Converter for one log layout, implementing IConverter. The instance keeps no state of its
    /// own beyond LogFile, so repeated UpdateData calls rebuild the same file object from scratch.
    /// </summary>
    public class Converter_165 : IConverter
    {
        /// <summary>
        /// Passed to every GetMeasureValue call so samples are scaled for this layout. It is
        /// independent of LogFile.Version, which UpdateData reads from the buffer and never
        /// compares with this value.
        /// </summary>
        private static readonly int VERSION = 165; // versão espeficia dentro da classe.

        /// <summary>
        /// Target object that UpdateData fills in place. Its Adjust property is read while parsing,
        /// and the math channels are skipped when it is null.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Only stores the reference. Nothing is parsed until UpdateData runs, and a null logFile
        /// fails on the first LogFile access inside UpdateData.
        /// </summary>
        public Converter_165(DataloggerFile logFile)
        {

            LogFile = logFile;

        }

        /// <summary>
        /// Reads the adjust ID directly from word 2, the same position UpdateData stores in
        /// LogFile.AdjustID, without checking the start marker. A buffer of two words or fewer
        /// returns -1. A stored word of 0xFFFF also returns -1, because the short is sign-extended
        /// to int, so the two cases cannot be told apart.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {

            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;

        }

        /// <summary>
        /// Runs the whole parse in a fixed order: header, descriptors, frame-interleaved samples,
        /// time window, cut split, digital and flag expansion, styling, math channels, final sort,
        /// then start time. Each step reads channels produced by the one before it, so reordering
        /// the calls changes the result. A failure partway leaves LogFile partly rebuilt.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {

            // Header word layout: 0 marker, 1 version, 2 adjust ID, 3 channel count, 4-11 four
            // 32-bit counters of two words each, 12-29 nine digital descriptors of two words each,
            // 30-31 cut-secure type and rate. Channel descriptor pairs start at 32. Every read
            // advances pointer by exactly one word.
            int pointer = 0;

            // An empty buffer fails here with the list's index exception before the marker test
            // runs. A header shorter than 32 words fails the same way at a later read.
            if (buffer[pointer++] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Replaces any channels left from an earlier parse. LogFile.Channels.Count must be
            // exactly 10 when the descriptor loop starts, so the nine digital placeholders and the
            // cut-secure channel are its only entries at that point.
            LogFile.Channels = new List<DataloggerChannel>();

            // Carrega a versão do arquivo.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;

            // Carrega a versão do log.
            LogFile.Version = buffer[pointer++];

            // Carrega o ID do ajuste.
            LogFile.AdjustID = buffer[pointer++];

            // Quantidade de canais.
            LogFile.ChannelsCount = buffer[pointer++];

            // Odômetro do ajuste
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[pointer++], (ushort)buffer[pointer++]);
            // Each 32-bit counter is built by BitMisc.MakeUInt from two consecutive words, each
            // cast to ushort first so no sign bits leak into the combined value.
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[pointer++], (ushort)buffer[pointer++]);

            // Horimetro do ajuste
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[pointer++], (ushort)buffer[pointer++]);
            // These four calls consume words 4 through 11, so the nine digital descriptors begin
            // at word 12.
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[pointer++], (ushort)buffer[pointer++]);

            // Canal dos sensores binários.
            DataloggerDigitalChannel digitalChannel = new DataloggerDigitalChannel(buffer[pointer++], buffer[pointer++]);

            // Each digital descriptor takes two consecutive words and is kept as a local object.
            // It receives the samples of its matching cut placeholder after the data loop, at the
            // UpdateValues calls below.
            DataloggerDigitalChannel2 digitalChannel2 = new DataloggerDigitalChannel2(buffer[pointer++], buffer[pointer++]);
            DataloggerDigitalChannel3 digitalChannel3 = new DataloggerDigitalChannel3(buffer[pointer++], buffer[pointer++]);
            DataloggerDigitalChannel4 digitalChannel4 = new DataloggerDigitalChannel4(buffer[pointer++], buffer[pointer++]);
            DataloggerDigitalChannel5 digitalChannel5 = new DataloggerDigitalChannel5(buffer[pointer++], buffer[pointer++]);
            DataloggerDigitalChannel6 digitalChannel6 = new DataloggerDigitalChannel6(buffer[pointer++], buffer[pointer++]);
            DataloggerDigitalChannel7 digitalChannel7 = new DataloggerDigitalChannel7(buffer[pointer++], buffer[pointer++]);
            DataloggerDigitalChannel8 digitalChannel8 = new DataloggerDigitalChannel8(buffer[pointer++], buffer[pointer++]);
            DataloggerDigitalChannel9 digitalChannel9 = new DataloggerDigitalChannel9(buffer[pointer++], buffer[pointer++]);

            // Canal do cut
            DataloggerChannel cut = new DataloggerChannel();
            // Placeholder channel that carries only a type and the rate from its descriptor.
            // Adding it to Channels lets the frame loop collect its words. It is later passed to
            // UpdateValues and then removed, so it never reaches the finished log.
            cut.ChannelType = MeasureTypeEnum.DigitalChannelIndex;
            cut.SampleRate = digitalChannel.SampleRate;
            LogFile.Channels.Add(cut);

            // The next eight placeholders follow the same pattern, each one paired by position
            // with the digital descriptor of the same number.
            DataloggerChannel cut2 = new DataloggerChannel();
            cut2.ChannelType = MeasureTypeEnum.DigitalChannel2Index;
            cut2.SampleRate = digitalChannel2.SampleRate;
            LogFile.Channels.Add(cut2);

            DataloggerChannel cut3 = new DataloggerChannel();
            cut3.ChannelType = MeasureTypeEnum.DigitalChannel3Index;
            cut3.SampleRate = digitalChannel3.SampleRate;
            LogFile.Channels.Add(cut3);

            DataloggerChannel cut4 = new DataloggerChannel();
            cut4.ChannelType = MeasureTypeEnum.DigitalChannel4Index;
            cut4.SampleRate = digitalChannel4.SampleRate;
            LogFile.Channels.Add(cut4);

            DataloggerChannel cut5 = new DataloggerChannel();
            cut5.ChannelType = MeasureTypeEnum.DigitalChannel5Index;
            cut5.SampleRate = digitalChannel5.SampleRate;
            LogFile.Channels.Add(cut5);
            
            DataloggerChannel cut6 = new DataloggerChannel();
            cut6.ChannelType = MeasureTypeEnum.DigitalChannel6Index;
            cut6.SampleRate = digitalChannel6.SampleRate;
            LogFile.Channels.Add(cut6);

            DataloggerChannel cut7 = new DataloggerChannel();
            cut7.ChannelType = MeasureTypeEnum.DigitalChannel7Index;
            cut7.SampleRate = digitalChannel7.SampleRate;
            LogFile.Channels.Add(cut7);

            DataloggerChannel cut8 = new DataloggerChannel();
            cut8.ChannelType = MeasureTypeEnum.DigitalChannel8Index;
            cut8.SampleRate = digitalChannel8.SampleRate;
            LogFile.Channels.Add(cut8);

            DataloggerChannel cut9 = new DataloggerChannel();
            cut9.ChannelType = MeasureTypeEnum.DigitalChannel9Index;
            cut9.SampleRate = digitalChannel9.SampleRate;
            LogFile.Channels.Add(cut9);

            // Canal do cut Secure
            DataloggerChannel cutSecure = new DataloggerChannel();
            // The cut-secure type comes from the buffer and passes through TryParseEnum, with the
            // channel's current type given as the fallback. Its samples are later split by
            // InsertCutChannel.
            cutSecure.ChannelType = Extensions.TryParseEnum<MeasureTypeEnum>(buffer[pointer++], cutSecure.ChannelType);
            // This rate is used as-is, unlike descriptor channels, so a zero here raises no error;
            // the channel simply receives no words in the frame loop.
            cutSecure.SampleRate = buffer[pointer++];
            // With this add Channels holds 10 entries. The descriptor loop starts its counter from
            // that count, so the declared ChannelsCount includes these ten.
            LogFile.Channels.Add(cutSecure);

            // Faz a leitura de todos os canais.
            for (int t = LogFile.Channels.Count; t < LogFile.ChannelsCount; t++)
            {

                // Example: with ChannelsCount = 14 the loop runs for t = 10 to 13, reading 4
                // type/rate pairs from words 32-39. A count of 10 or less reads no descriptors,
                // and sample data starts at word 32.
                DataloggerChannel channel = new DataloggerChannel();

                // Every step for one descriptor runs inside this block, so a bad read or a zero
                // rate is logged and aborts the whole parse rather than skipping the channel.
                try
                {

                    // Canal a ser lido.
                    channel.ChannelType = Extensions.TryParseEnum<MeasureTypeEnum>(buffer[pointer++], channel.ChannelType);

                    // Número de samples por segundo
                    channel.SampleRate = buffer[pointer++];

                    // Liga ou desliga o canal
                    channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);

                    // Torna visível ou não
                    channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);

                    // Faz, ou não, smooth
                    channel.Smooth = DataloggerUtils.GetSmoothChannels(ChannelValueTypeEnum.Analog, channel.ChannelType);

                    // Atualiza o valor mínimo
                    channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, LogFile.Adjust);

                    // Atualiza o valor máximo
                    channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, LogFile.Adjust);

                    // Fixa a escala
                    channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);

                    // Faz o override das configurações de fabrica dos itens booleanos.
                    channel.MinValue = 0;
                    // These overrides run after the helper lookups, so every descriptor channel
                    // ends up with a 0..1 range and the Analog value type no matter what
                    // GetMeasureMinValue and GetMeasureMaxValue returned. The Enable, Visible,
                    // Smooth and FixScale results are kept.
                    channel.MaxValue = 1;
                    // Analog is also the value type passed to GetSmoothChannels above, so the
                    // smoothing lookup and the final type agree.
                    channel.ChannelValueType = ChannelValueTypeEnum.Analog;

                    // Adiciona o canal.
                    LogFile.Channels.Add(channel);

                    // The test runs after the add, so when it throws, the bad channel is already
                    // in LogFile.Channels. A zero rate is rejected because the frame loop divides
                    // the tick by it and the channel would never receive a word.
                    if (channel.SampleRate == 0)
                        throw new Exception($"Não é possível montar o log: Sample inválido.");            

                }
                catch (Exception exc)
                {

                    // Writes the exception to the console before passing it up. Callers still get
                    // the failure, because the catch does not swallow it.
                    Console.WriteLine(exc);

                    throw exc;

                }

            }

            // Ordena os canais em ordem crescente.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Carrega os dados nos canais.
            while (pointer < buffer.Count)
            {

                // Percorre os canais carregando os dados.
                for (int cc = 1; cc <= 1000; cc++)
                {

                    // Channels were sorted by ascending SampleRate just above, and that order sets
                    // how words interleave within a tick. At tick 100, channels with rates 1, 10
                    // and 100 each take one word, in that order. A stable sort keeps descriptor
                    // order among equal rates, so changing the sort changes which word goes to
                    // which channel.
                    foreach (DataloggerChannel channel in LogFile.Channels)
                    {

                        // SampleRate is used as a period in ticks, not a frequency. A channel
                        // takes a word whenever the tick is a multiple of its rate, so rates 1, 10
                        // and 100 take 1000, 100 and 10 words per frame, 1110 in total. Both
                        // operands are doubles, so a rate of 0 gives NaN rather than an exception
                        // and that channel is skipped.
                        double c = Convert.ToDouble(cc) % Convert.ToDouble(channel.SampleRate);

                        // Ticks run 1 to 1000, so a channel whose rate is above 1000 never matches
                        // and gets no samples.
                        if (c == 0)
                        {

                            // The end of the buffer can fall mid-frame. This guard stops taking
                            // words, the remaining slots in the frame are left empty, and channels
                            // later in the order end up with one fewer sample than those before
                            // them.
                            if (pointer < buffer.Count)
                                channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[pointer++], LogFile.Adjust, VERSION));

                        }

                    }

                }

            }

            // This runs before the cut and digital expansions; the sample count it uses comes
            // from the top channel.
            LocateEndTime();

            // Reads the cut-secure samples gathered above and adds one channel per cut type. It
            // must run after the frame loop has filled cutSecure, and before cutSecure is removed
            // further down.
            InsertCutChannel(cutSecure);

            // Each descriptor receives its placeholder channel, now holding that channel's
            // samples, and builds its own channel list from it. These calls must come after the
            // frame loop and before the InsertDigitalChannels calls that read those lists.
            digitalChannel.UpdateValues(cut);
            digitalChannel2.UpdateValues(cut2);
            digitalChannel3.UpdateValues(cut3);
            digitalChannel4.UpdateValues(cut4);
            digitalChannel5.UpdateValues(cut5);
            digitalChannel6.UpdateValues(cut6);
            digitalChannel7.UpdateValues(cut7);
            digitalChannel8.UpdateValues(cut8);
            digitalChannel9.UpdateValues(cut9);

            // Only channels whose Enable is true are copied into LogFile.Channels; disabled ones
            // built by the descriptor are dropped here.
            InsertDigitalChannels(digitalChannel.Channels);
            InsertDigitalChannels(digitalChannel2.Channels);
            InsertDigitalChannels(digitalChannel3.Channels);
            InsertDigitalChannels(digitalChannel4.Channels);
            InsertDigitalChannels(digitalChannel5.Channels);
            InsertDigitalChannels(digitalChannel6.Channels);
            InsertDigitalChannels(digitalChannel7.Channels);
            InsertDigitalChannels(digitalChannel8.Channels);
            InsertDigitalChannels(digitalChannel9.Channels);

            // The raw word channels are removed now that their decoded forms are in the list. This
            // also keeps the placeholders out of the styling loop, the math channels and the final
            // sort.
            LogFile.Channels.Remove(cut);
            LogFile.Channels.Remove(cut2);
            LogFile.Channels.Remove(cut3);
            LogFile.Channels.Remove(cut4);
            LogFile.Channels.Remove(cut5);
            LogFile.Channels.Remove(cut6);
            LogFile.Channels.Remove(cut7);
            LogFile.Channels.Remove(cut8);
            LogFile.Channels.Remove(cut9);
            LogFile.Channels.Remove(cutSecure);

            // Only the first channel of this type is expanded. If the descriptors declared the
            // type twice, later copies stay in the list as raw words.
            DataloggerChannel extIgnFlagsChannel = LogFile.Channels.Where(x => x.ChannelType == MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();

            if (extIgnFlagsChannel != null)
            {

                // Gets the raw channel's rate so the expanded channels keep the same timing. The
                // raw channel is removed after its enabled expansions are inserted, as with the
                // cut placeholders.
                DataloggerDigitalVeldeNixFlags digitalExtIgnFlagsChannel = new DataloggerDigitalVeldeNixFlags(extIgnFlagsChannel.SampleRate);
                digitalExtIgnFlagsChannel.UpdateValues(extIgnFlagsChannel);
                InsertDigitalChannels(digitalExtIgnFlagsChannel.Channels);
                LogFile.Channels.Remove(extIgnFlagsChannel);

            }

            // Same expansion for the second flags channel type, done by the same helper class with
            // its own instance.
            DataloggerChannel extIgnBFlagsChannel = LogFile.Channels.Where(x => x.ChannelType == MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();

            if (extIgnBFlagsChannel != null)
            {

                DataloggerDigitalVeldeNixFlags digitalExtIgnBFlagsChannel = new DataloggerDigitalVeldeNixFlags(extIgnBFlagsChannel.SampleRate);
                digitalExtIgnBFlagsChannel.UpdateValues(extIgnBFlagsChannel);
                InsertDigitalChannels(digitalExtIgnBFlagsChannel.Channels);
                LogFile.Channels.Remove(extIgnBFlagsChannel);

            }

            // Diagnostic channel expanded the same way. Each of these three blocks is skipped when
            // the channel was not declared.
            DataloggerChannel advancedDiagChannel = LogFile.Channels.Where(x => x.ChannelType == MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();

            if (advancedDiagChannel != null)
            {

                DataloggerDigitalAdvancedDiag digitalAdvancedDiagChannel = new DataloggerDigitalAdvancedDiag(advancedDiagChannel.SampleRate);
                digitalAdvancedDiagChannel.UpdateValues(advancedDiagChannel);
                InsertDigitalChannels(digitalAdvancedDiagChannel.Channels);
                LogFile.Channels.Remove(advancedDiagChannel);

            }

            // Color, group and order are set only for channels present at this point. Math
            // channels are added after this loop, so they keep whatever values their creation
            // gives them, and those values decide where they land in the final sort.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {

                // Looks up the color three times, once per component; all three lookups use the
                // same channel type.
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);

            }
         

            // Insere os canais matemáticos.
            InsertMathChannels();

            // Atualiza a sequencia dos canais.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Encontra o tempo de início.
            LocateStartTime();

        }

        /// <summary>
        /// Localiza o ponto no log onde finaliza os dados lidos do veículo.
        /// </summary>
        private void LocateEndTime()
        {

            // Tempo final padrão.
            double dblEndTime = LogFile.EndTime;

            // Canal que o framework considera como o canal principal.
            DataloggerChannel channelTopChannel = LogFile.GetChannelByType(LogFile.TopChannel);

            // Time of the top channel's last sample, computed with the current OffSetTime. When
            // LocateStartTime changes the offset and calls this again, the second pass uses the
            // new offset.
            if (channelTopChannel != null)
                dblEndTime =  channelTopChannel.GetTime((channelTopChannel.Values.Count - 1), LogFile.OffSetTime);

            // EndTime can only move earlier. A later computed time is ignored, and when the top
            // channel is missing the default is compared with itself and nothing changes.
            if (dblEndTime < LogFile.EndTime)
                LogFile.EndTime = dblEndTime;

        }

        /// <summary>
        /// Localiza o ponto no log onde inicia os dados lidos do veículo.
        /// </summary>
        private void LocateStartTime()
        {

            // Canal que o framework considera como o canal principal.
            MeasureTypeEnum twoStepEnum = MeasureTypeEnum.TwoStep_Validated_Digital_Index;

            // Canal esta sendo adquirido corretamente.
            DataloggerChannel twoStepChannel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();

            // Without this channel no offset is applied and OffSetTime, StartTime and EndTime keep
            // their values.
            if (twoStepChannel != null)
            {

                // Latches once a run of 1 samples has started, so only the first sample of each
                // run is timed. It is cleared only by an exact 0; other values leave it unchanged.
                bool aux = false;

                // Stays 0 when no sample equals 1, and that 0 is written to OffSetTime below.
                double offSetTime = 0;

                // The scan keeps going after a match, so the result is the time of the last 0-to-1
                // rise, not the first. For values 0,1,1,0,1 the rises are at indexes 1 and 4, so
                // the offset is GetTime(4, ...). A channel that starts at 1 counts index 0 as a
                // rise.
                for (int i = 0; i < (twoStepChannel.Values.Count); i++)
                {

                    if ((twoStepChannel.Values[i] == 1) && (aux == false))
                    {
                        // The time is computed against the offset in effect before this method
                        // changes it.
                        offSetTime = twoStepChannel.GetTime(i, LogFile.OffSetTime);
                        aux = true;

                    }
                    else if (twoStepChannel.Values[i] == 0)
                    {
                        aux = false;
                    }

                }

                // Redefine os valores de offset.
                LogFile.OffSetTime = offSetTime;

                // StartTime is set to -1 only when a rise gave a positive offset. Otherwise the
                // start time is left as it was.
                if (offSetTime > 0)
                    LogFile.StartTime = -1;

                // Computes the end time again with the new offset. Because LocateEndTime only
                // lowers EndTime, this pass can shorten the window but never lengthen it.
                LocateEndTime();

            }

        }

        /// <summary>
        /// Insere os canais matemáticos que serão usados para exportar os dados em .CSV ou aferição de graficos.
        /// </summary>
        private void InsertMathChannels()
        {

            // Every creator below reads the adjust configuration, so no math channel is added when
            // it is null.
            if (LogFile.Adjust == null)
                return;

            List<DataloggerChannel> channelsBuffer = new List<DataloggerChannel>();

            // Each creator runs in its own empty catch. A channel that cannot be built is skipped
            // quietly, and the rest are still attempted.
            try
            {
                LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
            }
            catch { }
            
            try
            {
                LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
            }
            catch { }

            // Avalia apenas se não tem o canal de input.
            if (LogFile.Channels.Find(x => x.ChannelType == MeasureTypeEnum.InputShaftRPMIndex) == null)
            {

                // Fallback chain for input-shaft speed: a measured InputShaftRPMIndex channel
                // comes first, this driveshaft-based channel second, and the speed-based one below
                // third. Moving this block after the next one would break the chain.
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }

            }


            // Finds the driveshaft-based channel only if the block above added it. So the
            // speed-based estimate is built only when neither of the other two sources exists.
            if ((LogFile.Channels.Find(x => x.ChannelType == MeasureTypeEnum.InputShaftRPMIndex) == null) && (LogFile.Channels.Find(x => x.ChannelType == MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null))
            {

                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }

            }

            try
            {
                LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
            }
            catch { }

            try
            {
                LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
            }
            catch { }

            try
            {
                LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
            }
            catch { }

            try
            {
                LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel());
            }
            catch { }

            try
            {
                LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel());
            }
            catch { }

            // Insere os canais.
            LogFile.Channels.AddRange(channelsBuffer);

        }

        /// <summary>
        /// Insere os canais de cut para montar os canais booleanos de cada item.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {

            // Every cut-type channel copies the rate of the source channel, so each sample index
            // means the same time in all of them. Each is scaled 0..100, has smoothing off and
            // uses the Cut value type.
            DataloggerChannel cutSecureChannel = new DataloggerChannel();
            cutSecureChannel.ChannelType = MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutSecureChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutSecureChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutSecureChannel.Smooth = 0;
            cutSecureChannel.Visible = DataloggerUtils.GetVisibleChannels(cutSecureChannel.ChannelType);
            cutSecureChannel.Enable = DataloggerUtils.GetEnabledChannels(cutSecureChannel.ChannelType);
            cutSecureChannel.MinValue = 0;
            cutSecureChannel.MaxValue = 100;

            DataloggerChannel cutHarCutChannel = new DataloggerChannel();
            cutHarCutChannel.ChannelType = MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutHarCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutHarCutChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutHarCutChannel.Smooth = 0;
            cutHarCutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutHarCutChannel.ChannelType);
            cutHarCutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutHarCutChannel.ChannelType);
            cutHarCutChannel.MinValue = 0;
            cutHarCutChannel.MaxValue = 100;

            DataloggerChannel cutBurnoutCutChannel = new DataloggerChannel();
            cutBurnoutCutChannel.ChannelType = MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutBurnoutCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnoutCutChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutBurnoutCutChannel.Smooth = 0;
            cutBurnoutCutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutBurnoutCutChannel.ChannelType);
            cutBurnoutCutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutBurnoutCutChannel.ChannelType);
            cutBurnoutCutChannel.MinValue = 0;
            cutBurnoutCutChannel.MaxValue = 100;

            DataloggerChannel cutBurnoutCutLimitChannel = new DataloggerChannel();
            cutBurnoutCutLimitChannel.ChannelType = MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutBurnoutCutLimitChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnoutCutLimitChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutBurnoutCutLimitChannel.Smooth = 0;
            cutBurnoutCutLimitChannel.Visible = DataloggerUtils.GetVisibleChannels(cutBurnoutCutLimitChannel.ChannelType);
            cutBurnoutCutLimitChannel.Enable = DataloggerUtils.GetEnabledChannels(cutBurnoutCutLimitChannel.ChannelType);
            cutBurnoutCutLimitChannel.MinValue = 0;
            cutBurnoutCutLimitChannel.MaxValue = 100;

            DataloggerChannel cutTwoStepCutChannel = new DataloggerChannel();
            cutTwoStepCutChannel.ChannelType = MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutTwoStepCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutTwoStepCutChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutTwoStepCutChannel.Smooth = 0;
            cutTwoStepCutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutTwoStepCutChannel.ChannelType);
            cutTwoStepCutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutTwoStepCutChannel.ChannelType);
            cutTwoStepCutChannel.MinValue = 0;
            cutTwoStepCutChannel.MaxValue = 100;

            DataloggerChannel cutRevLimiterCtrlChannel = new DataloggerChannel();
            cutRevLimiterCtrlChannel.ChannelType = MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutRevLimiterCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutRevLimiterCtrlChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutRevLimiterCtrlChannel.Smooth = 0;
            cutRevLimiterCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutRevLimiterCtrlChannel.ChannelType);
            cutRevLimiterCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutRevLimiterCtrlChannel.ChannelType);
            cutRevLimiterCtrlChannel.MinValue = 0;
            cutRevLimiterCtrlChannel.MaxValue = 100;

            DataloggerChannel cutExternalLimitChannel = new DataloggerChannel();
            cutExternalLimitChannel.ChannelType = MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutExternalLimitChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutExternalLimitChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutExternalLimitChannel.Smooth = 0;
            cutExternalLimitChannel.Visible = DataloggerUtils.GetVisibleChannels(cutExternalLimitChannel.ChannelType);
            cutExternalLimitChannel.Enable = DataloggerUtils.GetEnabledChannels(cutExternalLimitChannel.ChannelType);
            cutExternalLimitChannel.MinValue = 0;
            cutExternalLimitChannel.MaxValue = 100;

            DataloggerChannel cutDrvShfLimiterChannel = new DataloggerChannel();
            cutDrvShfLimiterChannel.ChannelType = MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutDrvShfLimiterChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutDrvShfLimiterChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutDrvShfLimiterChannel.Smooth = 0;
            cutDrvShfLimiterChannel.Visible = DataloggerUtils.GetVisibleChannels(cutDrvShfLimiterChannel.ChannelType);
            cutDrvShfLimiterChannel.Enable = DataloggerUtils.GetEnabledChannels(cutDrvShfLimiterChannel.ChannelType);
            cutDrvShfLimiterChannel.MinValue = 0;
            cutDrvShfLimiterChannel.MaxValue = 100;

            DataloggerChannel cutThreeStepCutChannel = new DataloggerChannel();
            cutThreeStepCutChannel.ChannelType = MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutThreeStepCutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutThreeStepCutChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutThreeStepCutChannel.Smooth = 0;
            cutThreeStepCutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutThreeStepCutChannel.ChannelType);
            cutThreeStepCutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutThreeStepCutChannel.ChannelType);
            cutThreeStepCutChannel.MinValue = 0;
            cutThreeStepCutChannel.MaxValue = 100;

            DataloggerChannel cutMsdCutSecureChannel = new DataloggerChannel();
            cutMsdCutSecureChannel.ChannelType = MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutMsdCutSecureChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutMsdCutSecureChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutMsdCutSecureChannel.Smooth = 0;
            cutMsdCutSecureChannel.Visible = DataloggerUtils.GetVisibleChannels(cutMsdCutSecureChannel.ChannelType);
            cutMsdCutSecureChannel.Enable = DataloggerUtils.GetEnabledChannels(cutMsdCutSecureChannel.ChannelType);
            cutMsdCutSecureChannel.MinValue = 0;
            cutMsdCutSecureChannel.MaxValue = 100;

            DataloggerChannel cutWheelieCtrlChannel = new DataloggerChannel();
            cutWheelieCtrlChannel.ChannelType = MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutWheelieCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutWheelieCtrlChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutWheelieCtrlChannel.Smooth = 0;
            cutWheelieCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutWheelieCtrlChannel.ChannelType);
            cutWheelieCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutWheelieCtrlChannel.ChannelType);
            cutWheelieCtrlChannel.MinValue = 0;
            cutWheelieCtrlChannel.MaxValue = 100;

            DataloggerChannel cutDavisCtrlChannel = new DataloggerChannel();
            cutDavisCtrlChannel.ChannelType = MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutDavisCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutDavisCtrlChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutDavisCtrlChannel.Smooth = 0;
            cutDavisCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutDavisCtrlChannel.ChannelType);
            cutDavisCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutDavisCtrlChannel.ChannelType);
            cutDavisCtrlChannel.MinValue = 0;
            cutDavisCtrlChannel.MaxValue = 100;

            DataloggerChannel cutGearChangeOutCtrlChannel = new DataloggerChannel();
            cutGearChangeOutCtrlChannel.ChannelType = MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutGearChangeOutCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutGearChangeOutCtrlChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutGearChangeOutCtrlChannel.Smooth = 0;
            cutGearChangeOutCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutGearChangeOutCtrlChannel.ChannelType);
            cutGearChangeOutCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutGearChangeOutCtrlChannel.ChannelType);
            cutGearChangeOutCtrlChannel.MinValue = 0;
            cutGearChangeOutCtrlChannel.MaxValue = 100;

            DataloggerChannel cutGearChangeCtrlChannel = new DataloggerChannel();
            cutGearChangeCtrlChannel.ChannelType = MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutGearChangeCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutGearChangeCtrlChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutGearChangeCtrlChannel.Smooth = 0;
            cutGearChangeCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutGearChangeCtrlChannel.ChannelType);
            cutGearChangeCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutGearChangeCtrlChannel.ChannelType);
            cutGearChangeCtrlChannel.MinValue = 0;
            cutGearChangeCtrlChannel.MaxValue = 100;

            DataloggerChannel cutPitLimitCtrlChannel = new DataloggerChannel();
            cutPitLimitCtrlChannel.ChannelType = MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            cutPitLimitCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutPitLimitCtrlChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutPitLimitCtrlChannel.Smooth = 0;
            cutPitLimitCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutPitLimitCtrlChannel.ChannelType);
            cutPitLimitCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutPitLimitCtrlChannel.ChannelType);
            cutPitLimitCtrlChannel.MinValue = 0;
            cutPitLimitCtrlChannel.MaxValue = 100;

            DataloggerChannel cutTractionCtrlChannel = new DataloggerChannel();
            cutTractionCtrlChannel.ChannelType = MeasureTypeEnum.CUT_TRACTION_CTRL;
            cutTractionCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutTractionCtrlChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutTractionCtrlChannel.Smooth = 0;
            cutTractionCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutTractionCtrlChannel.ChannelType);
            cutTractionCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutTractionCtrlChannel.ChannelType);
            cutTractionCtrlChannel.MinValue = 0;
            cutTractionCtrlChannel.MaxValue = 100;

            DataloggerChannel cutAlsCtrlChannel = new DataloggerChannel();
            cutAlsCtrlChannel.ChannelType = MeasureTypeEnum.CUT_ALS_CTRL;
            cutAlsCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutAlsCtrlChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutAlsCtrlChannel.Smooth = 0;
            cutAlsCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutAlsCtrlChannel.ChannelType);
            cutAlsCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutAlsCtrlChannel.ChannelType);
            cutAlsCtrlChannel.MinValue = 0;
            cutAlsCtrlChannel.MaxValue = 100;

            DataloggerChannel cutGearChgManagerCtrlChannel = new DataloggerChannel();
            cutGearChgManagerCtrlChannel.ChannelType = MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            cutGearChgManagerCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutGearChgManagerCtrlChannel.ChannelValueType = ChannelValueTypeEnum.Cut;
            cutGearChgManagerCtrlChannel.Smooth = 0;
            cutGearChgManagerCtrlChannel.Visible = DataloggerUtils.GetVisibleChannels(cutGearChgManagerCtrlChannel.ChannelType);
            cutGearChgManagerCtrlChannel.Enable = DataloggerUtils.GetEnabledChannels(cutGearChgManagerCtrlChannel.ChannelType);
            cutGearChgManagerCtrlChannel.MinValue = 0;
            cutGearChgManagerCtrlChannel.MaxValue = 100;

            // Percorre os canais para preencher os itens de cut.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {

                // Each source sample produces exactly one value in every cut-type channel, so all
                // of them end with as many values as the source has.
                double cutValue = cutChannelBuffer.Values[i];

                // Out-of-range samples become 0 so that the UInt16 conversion cannot overflow.
                // Example: 70000 or -5 becomes 0, which splits into type 0 and value 0. Fractional
                // values are rounded by Convert.ToUInt16.
                if (cutValue > 65535 || cutValue < 0)
                    cutValue = 0;


                // The high byte is taken as the cut type and the low byte as the value. Example:
                // 0x0532 (1330) gives type 5 and value 0x32 (50). Only the channel matching that
                // type gets 50; every other cut channel gets 0 for this sample.
                CutTypeEnum cutType = (CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(cutValue));
                double cut = BitMisc.GetLowByte(Convert.ToUInt16(cutValue));

                // The comparisons are independent and each channel gets exactly one Add per
                // sample. A type byte that matches no listed member gives 0 in all channels.
                if (cutType == CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutSecureChannel.Values.Add(cut);
                else
                    cutSecureChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutHarCutChannel.Values.Add(cut);
                else
                    cutHarCutChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutBurnoutCutChannel.Values.Add(cut);
                else
                    cutBurnoutCutChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutBurnoutCutLimitChannel.Values.Add(cut);
                else
                    cutBurnoutCutLimitChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutTwoStepCutChannel.Values.Add(cut);
                else
                    cutTwoStepCutChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutRevLimiterCtrlChannel.Values.Add(cut);
                else
                    cutRevLimiterCtrlChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutExternalLimitChannel.Values.Add(cut);
                else
                    cutExternalLimitChannel.Values.Add(0);

                // The driveshaft cut channel is filled from CUT_DRIVESHAFT_LIMIT, whose name
                // differs from the channel type CUT_DRVSHFTLIMITER_Index, so keep the two paired
                // by hand if either enum changes.
                if (cutType == CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutDrvShfLimiterChannel.Values.Add(cut);
                else
                    cutDrvShfLimiterChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutThreeStepCutChannel.Values.Add(cut);
                else
                    cutThreeStepCutChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutMsdCutSecureChannel.Values.Add(cut);
                else
                    cutMsdCutSecureChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutWheelieCtrlChannel.Values.Add(cut);
                else
                    cutWheelieCtrlChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_DAVIS_CTRL)
                    cutDavisCtrlChannel.Values.Add(cut);
                else
                    cutDavisCtrlChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutGearChangeOutCtrlChannel.Values.Add(cut);
                else
                    cutGearChangeOutCtrlChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    cutGearChangeCtrlChannel.Values.Add(cut);
                else
                    cutGearChangeCtrlChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_PITLIMIT_CTRL)
                    cutPitLimitCtrlChannel.Values.Add(cut);
                else
                    cutPitLimitCtrlChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_TRACTION_CTRL)
                    cutTractionCtrlChannel.Values.Add(cut);
                else
                    cutTractionCtrlChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_ALS_CTRL)
                    cutAlsCtrlChannel.Values.Add(cut);
                else
                    cutAlsCtrlChannel.Values.Add(0);

                if (cutType == CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    cutGearChgManagerCtrlChannel.Values.Add(cut);
                else
                    cutGearChgManagerCtrlChannel.Values.Add(0);

            }

            // A channel whose samples are all 0 is still added but disabled. A channel with a
            // positive sample keeps the Enable value from GetEnabledChannels, which may already be
            // false.
            if (cutSecureChannel.Values.Where(x => x > 0).Count() == 0)
                cutSecureChannel.Enable= false;

            // These channels are added straight to LogFile.Channels without going through
            // InsertDigitalChannels, so disabled cut channels stay in the log.
            LogFile.Channels.Add(cutSecureChannel);

            if (cutHarCutChannel.Values.Where(x => x > 0).Count() == 0)
                cutHarCutChannel.Enable = false;

            LogFile.Channels.Add(cutHarCutChannel);

            if (cutBurnoutCutChannel.Values.Where(x => x > 0).Count() == 0)
                cutBurnoutCutChannel.Enable = false;

            LogFile.Channels.Add(cutBurnoutCutChannel);

            if (cutBurnoutCutLimitChannel.Values.Where(x => x > 0).Count() == 0)
                cutBurnoutCutLimitChannel.Enable = false;

            LogFile.Channels.Add(cutBurnoutCutLimitChannel);

            if (cutTwoStepCutChannel.Values.Where(x => x > 0).Count() == 0)
                cutTwoStepCutChannel.Enable = false;

            LogFile.Channels.Add(cutTwoStepCutChannel);

            if (cutRevLimiterCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutRevLimiterCtrlChannel.Enable = false;

            LogFile.Channels.Add(cutRevLimiterCtrlChannel);

            if (cutExternalLimitChannel.Values.Where(x => x > 0).Count() == 0)
                cutExternalLimitChannel.Enable = false;

            LogFile.Channels.Add(cutExternalLimitChannel);

            if (cutDrvShfLimiterChannel.Values.Where(x => x > 0).Count() == 0)
                cutDrvShfLimiterChannel.Enable = false;

            LogFile.Channels.Add(cutDrvShfLimiterChannel);

            if (cutThreeStepCutChannel.Values.Where(x => x > 0).Count() == 0)
                cutThreeStepCutChannel.Enable = false;

            LogFile.Channels.Add(cutThreeStepCutChannel);

            if (cutMsdCutSecureChannel.Values.Where(x => x > 0).Count() == 0)
                cutMsdCutSecureChannel.Enable = false;

            LogFile.Channels.Add(cutMsdCutSecureChannel);

            if (cutWheelieCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutWheelieCtrlChannel.Enable = false;

            LogFile.Channels.Add(cutWheelieCtrlChannel);

            if (cutDavisCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutDavisCtrlChannel.Enable = false;

            LogFile.Channels.Add(cutDavisCtrlChannel);

            if (cutGearChangeOutCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutGearChangeOutCtrlChannel.Enable = false;

            LogFile.Channels.Add(cutGearChangeOutCtrlChannel);

            if (cutGearChangeCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutGearChangeCtrlChannel.Enable = false;

            LogFile.Channels.Add(cutGearChangeCtrlChannel);

            if (cutPitLimitCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutPitLimitCtrlChannel.Enable = false;

            LogFile.Channels.Add(cutPitLimitCtrlChannel);

            if (cutTractionCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutTractionCtrlChannel.Enable = false;

            LogFile.Channels.Add(cutTractionCtrlChannel);

            if (cutAlsCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutAlsCtrlChannel.Enable = false;

            LogFile.Channels.Add(cutAlsCtrlChannel);

            if (cutGearChgManagerCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                cutGearChgManagerCtrlChannel.Enable = false;

            LogFile.Channels.Add(cutGearChgManagerCtrlChannel);

        }

        /// <summary>
        /// Insere canais digitais de acordo com o que foi lido do CUT.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {

            // Filters on Enable so that disabled expanded channels never reach the log. The
            // original list is left unchanged.
            List<DataloggerChannel> items = list.Where(x => x.Enable == true).ToList();

            foreach (DataloggerChannel item in items)
                LogFile.Channels.Add(item);

        }

    }
}
