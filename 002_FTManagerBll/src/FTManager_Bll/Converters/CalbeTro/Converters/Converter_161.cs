/*
 * Turns a raw datalogger buffer of 16-bit words into the channel list and header fields of a
 * DataloggerFile. UpdateData reads a fixed header, then one descriptor per channel, then
 * interleaved sample words whose order depends on each channel's SampleRate. After reading, it
 * expands packed channels into separate ones: eight digital carriers, one cut channel, and the
 * flag and diagnostics channels. It then assigns colour, group and order, adds math channels,
 * sorts the list, and sets start and end times. LogFile is the only state; every private helper
 * reads and changes its Channels list, so the helpers depend on the order in which UpdateData
 * calls them.
 */
using FTManager_Bll.FTAdjust;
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
    /// Holds no state besides LogFile and the static VERSION, so one instance fills one
    /// DataloggerFile per UpdateData call.
    /// </summary>
    public class Converter_161 : IConverter
    {
        /// <summary>
        /// The file being filled. UpdateData replaces its Channels list and header fields, and may
        /// lower EndTime and rewrite OffSetTime and StartTime.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Passed as the version argument of MeasureValueUtils.GetMeasureValue for every sample
        /// word. UpdateData does not compare it with the version word read from the buffer.
        /// </summary>
        static readonly int VERSION = 161;

        // Instância do construtor da estrutura para algumas manipulações do arquivo.
        public Converter_161(DataloggerFile logFile)
        {
            // Only the reference is stored; UpdateData writes straight into this object, so it
            // must be set before parsing.
            LogFile     = logFile;
        }

        /// <summary>
        /// Reads word index 2, the same slot UpdateData stores in LogFile.AdjustID, without
        /// checking the start marker. A buffer of fewer than three words returns -1; for example,
        /// [marker, v, 7] returns 7.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;
        }

        /// <summary>
        /// Reads buffer as 16-bit words through one cursor. Word 0 is the start marker, 1 the
        /// version, 2 the adjust ID and 3 the total channel count. Words 4–11 hold four 32-bit
        /// counters as word pairs, 12–27 hold eight digital configs of two words each, and 28–29
        /// hold the cut channel's type and rate. Each further channel then has two words (type,
        /// rate), and interleaved samples fill the rest. A buffer shorter than the header throws
        /// from the list indexer.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {

            // iPont is the only read position and every field below advances it with iPont++, so
            // adding or removing a read shifts every later field. The start-marker check reads
            // word 0 and throws before LogFile is touched.
            int iPont = 0;

            //log: tag início;
            if (buffer[iPont++] != -21846)
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));


            // A fresh list is created on each call, so running UpdateData again on the same
            // LogFile discards the earlier channels instead of appending to them.
            LogFile.Channels = new List<DataloggerChannel>();
            
            // FileVersion records DataloggerFile's own format constant, while Version below keeps
            // the word read from the buffer; the two fields are set independently.
            LogFile.FileVersion         = DataloggerFile.FILE_VERSION;

            //log: formato versão log de dados;
            LogFile.Version             = buffer[iPont++];

            //log: ID do ajuste;
            LogFile.AdjustID            = buffer[iPont++];

            //log: quantidade de canais;
            LogFile.ChannelsCount       = buffer[iPont++];

            //log: Odômetro;
            LogFile.OdometerTotal       = BitMisc.MakeUInt((ushort)buffer[iPont++], (ushort)buffer[iPont++]);
            // Each 32-bit counter here is built from two consecutive words. C# evaluates arguments
            // left to right, so the earlier word in the buffer is the first MakeUInt argument. The
            // ushort casts keep the bit pattern of negative shorts: -1 becomes 65535 instead of
            // being sign-extended.
            LogFile.OdometerPartial     = BitMisc.MakeUInt((ushort)buffer[iPont++], (ushort)buffer[iPont++]);

            //log: Horímetro;
            LogFile.HourmeterTotal      = BitMisc.MakeUInt((ushort)buffer[iPont++], (ushort)buffer[iPont++]);
            LogFile.HourmeterPartial    = BitMisc.MakeUInt((ushort)buffer[iPont++], (ushort)buffer[iPont++]);

            //log: Configuração de canais;

            DataloggerDigitalChannel ddc1 = new DataloggerDigitalChannel(buffer[iPont++], buffer[iPont++]);
            // The eight digital configs are read in order ddc1..ddc8, two words each, covering
            // words 12–27. Each config object gets both words and exposes the SampleRate used for
            // its raw carrier channel below.
            DataloggerDigitalChannel2 ddc2 = new DataloggerDigitalChannel2(buffer[iPont++], buffer[iPont++]);
            DataloggerDigitalChannel3 ddc3 = new DataloggerDigitalChannel3(buffer[iPont++], buffer[iPont++]);
            DataloggerDigitalChannel4 ddc4 = new DataloggerDigitalChannel4(buffer[iPont++], buffer[iPont++]);
            DataloggerDigitalChannel5 ddc5 = new DataloggerDigitalChannel5(buffer[iPont++], buffer[iPont++]);
            DataloggerDigitalChannel6 ddc6 = new DataloggerDigitalChannel6(buffer[iPont++], buffer[iPont++]);
            DataloggerDigitalChannel7 ddc7 = new DataloggerDigitalChannel7(buffer[iPont++], buffer[iPont++]);
            DataloggerDigitalChannel8 ddc8 = new DataloggerDigitalChannel8(buffer[iPont++], buffer[iPont++]);

            // dc..dc8 are raw carriers that only collect undecoded sample words in the interleave
            // loop. They are removed after ddcN.UpdateValues has expanded them, so their Enable,
            // Visible and scale fields are left at defaults.
            DataloggerChannel dc = new DataloggerChannel();
            dc.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            dc.SampleRate  = ddc1.SampleRate;
            LogFile.Channels.Add(dc);
            
            DataloggerChannel dc2 = new DataloggerChannel();
            dc2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            dc2.SampleRate = ddc2.SampleRate;
            LogFile.Channels.Add(dc2);

            DataloggerChannel dc3 = new DataloggerChannel();
            dc3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            dc3.SampleRate = ddc3.SampleRate;
            LogFile.Channels.Add(dc3);

            DataloggerChannel dc4 = new DataloggerChannel();
            dc4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            dc4.SampleRate = ddc4.SampleRate;
            LogFile.Channels.Add(dc4);

            DataloggerChannel dc5 = new DataloggerChannel();
            dc5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            dc5.SampleRate = ddc5.SampleRate;
            LogFile.Channels.Add(dc5);

            DataloggerChannel dc6 = new DataloggerChannel();
            dc6.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            dc6.SampleRate = ddc6.SampleRate;
            LogFile.Channels.Add(dc6);

            DataloggerChannel dc7 = new DataloggerChannel();
            dc7.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            dc7.SampleRate = ddc7.SampleRate;
            LogFile.Channels.Add(dc7);

            DataloggerChannel dc8 = new DataloggerChannel();
            dc8.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            dc8.SampleRate = ddc8.SampleRate;
            LogFile.Channels.Add(dc8);

            // The cut channel descriptor occupies words 28–29. Its samples are later split by
            // InsertCutChannel, and like dc..dc8 it is removed from the list afterwards.
            DataloggerChannel cutChannelBuffer = new DataloggerChannel();
            // The channel's current ChannelType is passed as the second argument of TryParseEnum,
            // next to the type word read from the buffer.
            cutChannelBuffer.ChannelType = ((int)buffer[iPont++]).TryParseEnum<InSensor.MeasureTypeEnum>(cutChannelBuffer.ChannelType);
            cutChannelBuffer.SampleRate = buffer[iPont++];
            LogFile.Channels.Add(cutChannelBuffer);


            DataloggerChannel dcMorte;
            DataloggerChannel dcMorte_B;
            DataloggerChannel dcMorteADV;

            ///Leitura dos Canais;
            for (int numChannels = LogFile.Channels.Count; numChannels < LogFile.ChannelsCount; numChannels++)
            {

                // The loop starts at the nine channels already added, so ChannelsCount from word 3
                // includes the eight digital carriers and the cut channel. A count of nine or less
                // reads no descriptors. Each remaining channel uses one type word and one
                // sample-rate word.
                DataloggerChannel channel = new DataloggerChannel();

                try
                {
                    // Both words are consumed through iPont whether or not the type code is
                    // recognised, so the descriptor layout stays aligned.
                    channel.ChannelType  = ((int)buffer[iPont++]).TryParseEnum<InSensor.MeasureTypeEnum>(channel.ChannelType);
                    channel.SampleRate   = buffer[iPont++];

                    // Display flags, smoothing and fixed-scale settings come from lookups keyed by
                    // the parsed type; every channel read in this loop is marked Analog.
                    channel.Enable       = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                    channel.Visible      = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                    channel.Smooth       = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                    channel.MinValue     = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, LogFile.Adjust);
                    channel.MaxValue     = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, LogFile.Adjust);
                    channel.FixScale     = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);
                    channel.MinValue = 0;
                    channel.MaxValue = 1;
                    channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    // A zero rate would make f % rate NaN in the interleave loop, so the channel
                    // could never take a sample; the exception stops parsing instead. The channel
                    // is already in LogFile.Channels when it is thrown. The nine fixed channels
                    // are not checked this way.
                    LogFile.Channels.Add(channel);

                    // Gera excessão se o canal não possuir Sample válido.
                    if (channel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // The exception is written to the console and rethrown, so UpdateData ends
                    // with LogFile partly built.
                    Console.WriteLine(ex);
                    throw ex;
                }
            }

            // Sorting by SampleRate sets the order in which the interleave loop reads channels,
            // and the buffer's sample words follow that order. OrderBy is stable, so channels with
            // equal rates stay in the order they were added: digital carriers first, then the cut
            // channel, then the listed channels.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();


            //log: Adição de cada canal com seu respectivo sample e intervalo na lista de canais
            while (iPont < buffer.Count)
            {
                //Percorre a lista de canais para adicionar os valores a cada periodo (sample de cada canal).
                for (int f = 1; f <= 1000; f++)
                {
                    // Samples are interleaved over frames of 1000 ticks, and SampleRate acts as a
                    // period: at tick f, a channel reads one word when f is a multiple of its
                    // rate, in sorted order. With rates 1 and 5, ticks 1–4 read only the rate-1
                    // channel, and tick 5 reads the rate-1 word and then the rate-5 word. A full
                    // frame uses 1000 + 200 = 1200 words. A rate above 1000 never matches within a
                    // frame.
                    foreach (DataloggerChannel item in LogFile.Channels)
                    {
                        // Both operands are doubles, so a rate of 0 gives NaN, which never equals
                        // 0. If the buffer ends mid-frame, the remaining ticks add nothing, so
                        // channels can finish with different value counts. Each word read is
                        // converted by GetMeasureValue using the channel's type and
                        // LogFile.Adjust.
                        double modVal = Convert.ToDouble(f) % Convert.ToDouble(item.SampleRate);

                        //Se o resto da divisão do valor do intervalo for 0, ai irá adicionar os valor do canal atual na lista de valores
                        if (modVal == 0)
                        {
                            //Percorre até os valores dos canais dentro do mesmo intervalo.
                            if (iPont < buffer.Count)
                                item.Values.Add(MeasureValueUtils.GetMeasureValue(item.ChannelType, buffer[iPont++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            // This runs before any channel is added or removed. The top channel's last sample
            // bounds the log's length.
            LocateEndTime();

            // Runs while cutChannelBuffer still holds the samples collected above. It appends
            // sixteen decoded cut channels to LogFile.Channels before the buffer itself is
            // removed.
            InsertCutChannel(cutChannelBuffer);

            // Each config object decodes its carrier's raw values into its own Channels list; this
            // must happen before the carriers are removed further down.
            ddc1.UpdateValues(dc);
            ddc2.UpdateValues(dc2);
            ddc3.UpdateValues(dc3);
            ddc4.UpdateValues(dc4);
            ddc5.UpdateValues(dc5);
            ddc6.UpdateValues(dc6);
            ddc7.UpdateValues(dc7);
            ddc8.UpdateValues(dc8);

            // Only entries with Enable set are copied into LogFile.Channels, so disabled decoded
            // channels are dropped. Cut channels, by contrast, are kept even when disabled.
            InsertDigitalChannels(ddc1.Channels);
            InsertDigitalChannels(ddc2.Channels);
            InsertDigitalChannels(ddc3.Channels);
            InsertDigitalChannels(ddc4.Channels);
            InsertDigitalChannels(ddc5.Channels);
            InsertDigitalChannels(ddc6.Channels);
            InsertDigitalChannels(ddc7.Channels);
            InsertDigitalChannels(ddc8.Channels);

            // The carriers and the cut buffer are removed now that their values live in the
            // decoded channels. List.Remove returns false and leaves the list as it is when an
            // item is absent.
            LogFile.Channels.Remove(dc);
            LogFile.Channels.Remove(dc2);
            LogFile.Channels.Remove(dc3);
            LogFile.Channels.Remove(dc4);
            LogFile.Channels.Remove(dc5);
            LogFile.Channels.Remove(dc6);
            LogFile.Channels.Remove(dc7);
            LogFile.Channels.Remove(dc8);
            LogFile.Channels.Remove(cutChannelBuffer);

            // 03/02/2017 Canal de morte removido para gerar caneis de morte específicos para VeldeNix.
            dcMorte = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            // Only the first ExtIgn_FlagsIndex channel is expanded. It is replaced by the enabled
            // channels that DataloggerDigitalVeldeNixFlags builds from its values at its
            // SampleRate; without such a channel the block does nothing.
            if(dcMorte != null)
            {
                DataloggerDigitalVeldeNixFlags veldeNixFlags = new DataloggerDigitalVeldeNixFlags(dcMorte.SampleRate);
                veldeNixFlags.UpdateValues(dcMorte);

                InsertDigitalChannels(veldeNixFlags.Channels);

                LogFile.Channels.Remove(dcMorte);
            }

            // 03/02/2017 Canal de morte_B removido para gerar caneis de morte específicos para VeldeNix.
            dcMorte_B = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();
            // Same expansion for ExtIgnB_FlagsIndex, with its own DataloggerDigitalVeldeNixFlags
            // instance, so the two flag channels are decoded separately.
            if (dcMorte_B != null)
            {
                DataloggerDigitalVeldeNixFlags veldeNixFlags = new DataloggerDigitalVeldeNixFlags(dcMorte_B.SampleRate);
                veldeNixFlags.UpdateValues(dcMorte_B);

                InsertDigitalChannels(veldeNixFlags.Channels);

                LogFile.Channels.Remove(dcMorte_B);
            }

            // 04/05/2020 - Canal de morte ADV removido para gerar caneis de morte específicos.
            dcMorteADV = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            // The advanced diagnostics channel follows the same replace-and-remove pattern, but
            // DataloggerDigitalAdvancedDiag does the decoding.
            if (dcMorteADV != null)
            {
                DataloggerDigitalAdvancedDiag advancedDiag = new DataloggerDigitalAdvancedDiag(dcMorteADV.SampleRate);
                advancedDiag.UpdateValues(dcMorteADV);

                InsertDigitalChannels(advancedDiag.Channels);

                LogFile.Channels.Remove(dcMorteADV);
            }


            // Colour, group and order are set for every channel present at this point, including
            // the decoded digital, cut and flag channels. Math channels are added afterwards and
            // are not touched by this loop.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;

                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            // Runs after all decoded channels are in place and the carriers are gone, so the
            // Create_ methods on LogFile see the final set of read channels.
            InsertMathChannels();

            // Final display order is by Group, then Order; ties keep their current relative order
            // because OrderBy and ThenBy are stable.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last because it scans the decoded two-step channel and then recomputes EndTime
            // with the new OffSetTime.
            LocateStartTime();
        }

        /// <summary>
        /// Lowers LogFile.EndTime to the time of the top channel's last sample when that is
        /// earlier, and never raises it. Example: EndTime 120 and a last-sample time of 95 give 95,
        /// while 130 leaves 120. If no channel matches TopChannel, EndTime is unchanged.
        /// </summary>
        private void LocateEndTime()
        {
            double max = LogFile.EndTime;

            DataloggerChannel topChannel = LogFile.GetChannelByType(LogFile.TopChannel);

            if (topChannel != null)
                max = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);

            if (max < LogFile.EndTime)
                LogFile.EndTime = max;
        }

        /// <summary>
        /// Sets LogFile.OffSetTime to the time at which the TwoStep_Validated_Digital_Index channel
        /// last switches to 1. foundValue marks a run of 1s, so only the first 1 of each run
        /// updates offSet, and a later run overwrites an earlier one. Example: values 0,1,1,0,0,1,1
        /// give the time of index 5. Values other than 0 and 1 neither start nor end a run. Without
        /// this channel, nothing changes.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            
            DataloggerChannel channel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();
            
            if (channel != null)
            {
                bool foundValue = false;
                double offSet = 0;

                for (int i = 0; i < channel.Values.Count; i++)
                {
                    if (channel.Values[i] == 1 && !foundValue)
                    {
                        // The time is computed with the OffSetTime in effect before this method
                        // assigns the new one.
                        offSet = channel.GetTime(i, LogFile.OffSetTime);
                        
                        foundValue = true;
                    }
                    else if (channel.Values[i] == 0)
                    {
                        foundValue = false;
                    }
                }

                // If the channel never reaches 1, offSet stays 0 and OffSetTime is reset to 0.
                LogFile.OffSetTime = offSet;

                // StartTime is set to -1 only for a positive offset; otherwise it keeps its
                // earlier value.
                if (offSet > 0)
                    LogFile.StartTime = -1;

                // EndTime is recomputed against the new OffSetTime. Because LocateEndTime only
                // lowers EndTime, the shifted last-sample time can shrink it but not extend it.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Adiciona os canais matemáticos quando os canais necessários forem encontrados
        /// </summary>
        private void InsertMathChannels()
        {
            // With LogFile.Adjust null, no math channel is created.
            if (LogFile.Adjust == null)
                return;

            List<DataloggerChannel> mathChannels = new List<DataloggerChannel>();

            // Each creator sits in its own try with an empty catch, so an exception from one only
            // skips that math channel and the rest still run. Whatever each returns is added at
            // once, so later creators run with earlier results already in LogFile.Channels.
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
            
            // Canal RPM da entrada do câmbio no Canal de Entrada
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                try
                {
                    // The driveshaft-based input-shaft RPM is only created when no
                    // InputShaftRPMIndex channel was read from the log.
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());           
                }
                catch { }
            }

            // Canal RPM da entrada do câmbio no Canal de Entrada
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null && LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                try
                {
                    // Used as a fallback: it is tried only when neither a read InputShaftRPMIndex
                    // channel nor an Rpm_InputshaftByDriveShaft_Math channel exists, for example
                    // when the driveshaft-based creator above threw.
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());

                }
                catch { }
            }
            
            // These creators run whatever happened to the input-shaft ones above, each
            // independently guarded.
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

            LogFile.Channels.AddRange(mathChannels);
        }

        /// <summary>
        /// Não esqueça de mexer aqui quando houver inserção de novos cortes hein!
        /// </summary>
        /// <param name="cutChannelBuffer"></param>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            //criamos um canal para cada tipo de corte.
            DataloggerChannel secureMode  = new DataloggerChannel();
            // Builds sixteen cut channels that share the cut buffer's SampleRate, the Cut value
            // type, no smoothing and a 0–100 scale. It fills them sample by sample from
            // cutChannelBuffer, then appends each to LogFile.Channels whether or not it carries
            // data.
            secureMode.ChannelType        = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            secureMode.SampleRate         = cutChannelBuffer.SampleRate;
            secureMode.ChannelValueType   = DataloggerChannel.ChannelValueTypeEnum.Cut;
            secureMode.Smooth             = 0;
            secureMode.Visible            = DataloggerUtils.GetVisibleChannels(secureMode.ChannelType);
            secureMode.Enable             = DataloggerUtils.GetEnabledChannels(secureMode.ChannelType);
            secureMode.MinValue           = 0;
            secureMode.MaxValue           = 100;

            DataloggerChannel hardCut         = new DataloggerChannel();
            hardCut.ChannelType               = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            hardCut.SampleRate                = cutChannelBuffer.SampleRate;
            hardCut.ChannelValueType          = DataloggerChannel.ChannelValueTypeEnum.Cut;
            hardCut.Smooth                    = 0;
            hardCut.Visible                   = DataloggerUtils.GetVisibleChannels(hardCut.ChannelType);
            hardCut.Enable                    = DataloggerUtils.GetEnabledChannels(hardCut.ChannelType);
            hardCut.MinValue                  = 0;
            hardCut.MaxValue                  = 100;

            DataloggerChannel burnoutCut      = new DataloggerChannel();
            burnoutCut.ChannelType            = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            burnoutCut.SampleRate             = cutChannelBuffer.SampleRate;
            burnoutCut.ChannelValueType       = DataloggerChannel.ChannelValueTypeEnum.Cut;
            burnoutCut.Smooth                 = 0;
            burnoutCut.Visible                = DataloggerUtils.GetVisibleChannels(burnoutCut.ChannelType);
            burnoutCut.Enable                 = DataloggerUtils.GetEnabledChannels(burnoutCut.ChannelType);
            burnoutCut.MinValue               = 0;
            burnoutCut.MaxValue               = 100;

            DataloggerChannel burnoutLimit    = new DataloggerChannel();
            burnoutLimit.ChannelType          = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            burnoutLimit.SampleRate           = cutChannelBuffer.SampleRate;
            burnoutLimit.ChannelValueType     = DataloggerChannel.ChannelValueTypeEnum.Cut;
            burnoutLimit.Smooth               = 0;
            burnoutLimit.Visible              = DataloggerUtils.GetVisibleChannels(burnoutLimit.ChannelType);
            burnoutLimit.Enable               = DataloggerUtils.GetEnabledChannels(burnoutLimit.ChannelType);
            burnoutLimit.MinValue             = 0;
            burnoutLimit.MaxValue             = 100;

            DataloggerChannel twoStepCut      = new DataloggerChannel();
            twoStepCut.ChannelType            = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            twoStepCut.SampleRate             = cutChannelBuffer.SampleRate;
            twoStepCut.ChannelValueType       = DataloggerChannel.ChannelValueTypeEnum.Cut;
            twoStepCut.Smooth                 = 0;
            twoStepCut.Visible                = DataloggerUtils.GetVisibleChannels(twoStepCut.ChannelType);
            twoStepCut.Enable                 = DataloggerUtils.GetEnabledChannels(twoStepCut.ChannelType);
            twoStepCut.MinValue               = 0;
            twoStepCut.MaxValue               = 100;

            DataloggerChannel revLimiter      = new DataloggerChannel();
            revLimiter.ChannelType            = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            revLimiter.SampleRate             = cutChannelBuffer.SampleRate;
            revLimiter.ChannelValueType       = DataloggerChannel.ChannelValueTypeEnum.Cut;
            revLimiter.Smooth                 = 0;
            revLimiter.Visible                = DataloggerUtils.GetVisibleChannels(revLimiter.ChannelType);
            revLimiter.Enable                 = DataloggerUtils.GetEnabledChannels(revLimiter.ChannelType);
            revLimiter.MinValue               = 0;
            revLimiter.MaxValue               = 100;

            DataloggerChannel extLimiter      = new DataloggerChannel();
            extLimiter.ChannelType            = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            extLimiter.SampleRate             = cutChannelBuffer.SampleRate;
            extLimiter.ChannelValueType       = DataloggerChannel.ChannelValueTypeEnum.Cut;
            extLimiter.Smooth                 = 0;
            extLimiter.Visible                = DataloggerUtils.GetVisibleChannels(extLimiter.ChannelType);
            extLimiter.Enable                 = DataloggerUtils.GetEnabledChannels(extLimiter.ChannelType);
            extLimiter.MinValue               = 0;
            extLimiter.MaxValue               = 100;

            DataloggerChannel shaftLimiter    = new DataloggerChannel();
            shaftLimiter.ChannelType          = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            shaftLimiter.SampleRate           = cutChannelBuffer.SampleRate;
            shaftLimiter.ChannelValueType     = DataloggerChannel.ChannelValueTypeEnum.Cut;
            shaftLimiter.Smooth               = 0;
            shaftLimiter.Visible              = DataloggerUtils.GetVisibleChannels(shaftLimiter.ChannelType);
            shaftLimiter.Enable               = DataloggerUtils.GetEnabledChannels(shaftLimiter.ChannelType);
            shaftLimiter.MinValue             = 0;
            shaftLimiter.MaxValue             = 100;

            DataloggerChannel threestepCut    = new DataloggerChannel();
            threestepCut.ChannelType          = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            threestepCut.SampleRate           = cutChannelBuffer.SampleRate;
            threestepCut.ChannelValueType     = DataloggerChannel.ChannelValueTypeEnum.Cut;
            threestepCut.Smooth               = 0;
            threestepCut.Visible              = DataloggerUtils.GetVisibleChannels(threestepCut.ChannelType);
            threestepCut.Enable               = DataloggerUtils.GetEnabledChannels(threestepCut.ChannelType);
            threestepCut.MinValue             = 0;
            threestepCut.MaxValue             = 100;

            DataloggerChannel msdCut          = new DataloggerChannel();
            msdCut.ChannelType                = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            msdCut.SampleRate                 = cutChannelBuffer.SampleRate;
            msdCut.ChannelValueType           = DataloggerChannel.ChannelValueTypeEnum.Cut;
            msdCut.Smooth                     = 0;
            msdCut.Visible                    = DataloggerUtils.GetVisibleChannels(msdCut.ChannelType);
            msdCut.Enable                     = DataloggerUtils.GetEnabledChannels(msdCut.ChannelType);
            msdCut.MinValue                   = 0;
            msdCut.MaxValue                   = 100;

            DataloggerChannel wheelieCtrl     = new DataloggerChannel();
            wheelieCtrl.ChannelType           = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            wheelieCtrl.SampleRate            = cutChannelBuffer.SampleRate;
            wheelieCtrl.ChannelValueType      = DataloggerChannel.ChannelValueTypeEnum.Cut;
            wheelieCtrl.Smooth                = 0;
            wheelieCtrl.Visible               = DataloggerUtils.GetVisibleChannels(wheelieCtrl.ChannelType);
            wheelieCtrl.Enable                = DataloggerUtils.GetEnabledChannels(wheelieCtrl.ChannelType);
            wheelieCtrl.MinValue              = 0;
            wheelieCtrl.MaxValue              = 100;

            DataloggerChannel davisCtrl       = new DataloggerChannel();
            davisCtrl.ChannelType             = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            davisCtrl.SampleRate              = cutChannelBuffer.SampleRate;
            davisCtrl.ChannelValueType        = DataloggerChannel.ChannelValueTypeEnum.Cut;
            davisCtrl.Smooth                  = 0;
            davisCtrl.Visible                 = DataloggerUtils.GetVisibleChannels(davisCtrl.ChannelType);
            davisCtrl.Enable                  = DataloggerUtils.GetEnabledChannels(davisCtrl.ChannelType);
            davisCtrl.MinValue                = 0;
            davisCtrl.MaxValue                = 100;

            DataloggerChannel gearchangeOut   = new DataloggerChannel();
            gearchangeOut.ChannelType         = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            gearchangeOut.SampleRate          = cutChannelBuffer.SampleRate;
            gearchangeOut.ChannelValueType    = DataloggerChannel.ChannelValueTypeEnum.Cut;
            gearchangeOut.Smooth              = 0;
            gearchangeOut.Visible             = DataloggerUtils.GetVisibleChannels(gearchangeOut.ChannelType);
            gearchangeOut.Enable              = DataloggerUtils.GetEnabledChannels(gearchangeOut.ChannelType);
            gearchangeOut.MinValue            = 0;
            gearchangeOut.MaxValue            = 100;

            DataloggerChannel gearchangeCtrl  = new DataloggerChannel();
            gearchangeCtrl.ChannelType        = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            gearchangeCtrl.SampleRate         = cutChannelBuffer.SampleRate;
            gearchangeCtrl.ChannelValueType   = DataloggerChannel.ChannelValueTypeEnum.Cut;
            gearchangeCtrl.Smooth             = 0;
            gearchangeCtrl.Visible            = DataloggerUtils.GetVisibleChannels(gearchangeCtrl.ChannelType);
            gearchangeCtrl.Enable             = DataloggerUtils.GetEnabledChannels(gearchangeCtrl.ChannelType);
            gearchangeCtrl.MinValue           = 0;
            gearchangeCtrl.MaxValue           = 100;

            DataloggerChannel pitlimitCtrl     = new DataloggerChannel();
            pitlimitCtrl.ChannelType           = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            pitlimitCtrl.SampleRate            = cutChannelBuffer.SampleRate;
            pitlimitCtrl.ChannelValueType      = DataloggerChannel.ChannelValueTypeEnum.Cut;
            pitlimitCtrl.Smooth                = 0;
            pitlimitCtrl.Visible               = DataloggerUtils.GetVisibleChannels(pitlimitCtrl.ChannelType);
            pitlimitCtrl.Enable                = DataloggerUtils.GetEnabledChannels(pitlimitCtrl.ChannelType);
            pitlimitCtrl.MinValue              = 0;
            pitlimitCtrl.MaxValue              = 100;

            DataloggerChannel tractionCtrl     = new DataloggerChannel();
            tractionCtrl.ChannelType           = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            tractionCtrl.SampleRate            = cutChannelBuffer.SampleRate;
            tractionCtrl.ChannelValueType      = DataloggerChannel.ChannelValueTypeEnum.Cut;
            tractionCtrl.Smooth                = 0;
            tractionCtrl.Visible               = DataloggerUtils.GetVisibleChannels(tractionCtrl.ChannelType);
            tractionCtrl.Enable                = DataloggerUtils.GetEnabledChannels(tractionCtrl.ChannelType);
            tractionCtrl.MinValue              = 0;
            tractionCtrl.MaxValue              = 100;



            //com os cortes nos seus canais agora precisamos separar os valores revendo a codificação utilizada para armazenar esses valores
            for(int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                // Every sample adds exactly one value to each of the sixteen channels (the decoded
                // value or 0), so all of them end with cutChannelBuffer.Values.Count entries and
                // stay aligned in time with it.
                double valTmp = cutChannelBuffer.Values[i];
                // Values outside 0–65535 become 0 before the ushort conversion, which keeps
                // Convert.ToUInt16 from throwing OverflowException; a zeroed value decodes as type
                // byte 0 with value 0. Convert.ToUInt16 rounds a fractional double to the nearest
                // integer.
                if (valTmp > Convert.ToDouble(UInt16.MaxValue) || valTmp < 0)
                    valTmp = 0;

                //o corte fica armazenado na parte alta do word - ou seja, nos bits mais significativos ou de MSB para LSB e o valor nos demais bits
                DataloggerFile.CutTypeEnum tipoCorte = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(valTmp));

                //agora a parte baixa possui o valor de RPM
                double valor = BitMisc.GetLowByte(Convert.ToUInt16(valTmp));

                //preenchemos cada canal
                if (tipoCorte == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    secureMode.Values.Add(valor);
                else
                    secureMode.Values.Add(0);


                // Example: a word of 1330 is 5 × 256 + 50, so high byte 5 selects the CutTypeEnum
                // member with that value, and its channel receives 50 while every other cut
                // channel gets 0 for that sample. A high byte matching none of the tested members
                // leaves all sixteen at 0.
                if (tipoCorte == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    hardCut.Values.Add(valor);
                else
                    hardCut.Values.Add(0);


                if (tipoCorte == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    burnoutCut.Values.Add(valor);
                else
                    burnoutCut.Values.Add(0);

                if (tipoCorte == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    burnoutLimit.Values.Add(valor);
                else
                    burnoutLimit.Values.Add(0);

                if (tipoCorte == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    twoStepCut.Values.Add(valor);
                else
                    twoStepCut.Values.Add(0);

                if (tipoCorte == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    revLimiter.Values.Add(valor);
                else
                    revLimiter.Values.Add(0);

                if (tipoCorte == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    extLimiter.Values.Add(valor);
                else
                    extLimiter.Values.Add(0);

                if (tipoCorte == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    shaftLimiter.Values.Add(valor);
                else
                    shaftLimiter.Values.Add(0);

                if (tipoCorte == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    threestepCut.Values.Add(valor);
                else
                    threestepCut.Values.Add(0);

                if (tipoCorte == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    msdCut.Values.Add(valor);
                else
                    msdCut.Values.Add(0);

                if (tipoCorte == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    wheelieCtrl.Values.Add(valor);
                else
                    wheelieCtrl.Values.Add(0);

                if (tipoCorte == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    davisCtrl.Values.Add(valor);
                else
                    davisCtrl.Values.Add(0);

                if (tipoCorte == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    gearchangeOut.Values.Add(valor);
                else
                    gearchangeOut.Values.Add(0);

                if (tipoCorte == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    gearchangeCtrl.Values.Add(valor);
                else
                    gearchangeCtrl.Values.Add(0);

                if (tipoCorte == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    pitlimitCtrl.Values.Add(valor);
                else
                    pitlimitCtrl.Values.Add(0);

                if (tipoCorte == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    tractionCtrl.Values.Add(valor);
                else
                    tractionCtrl.Values.Add(0);
            }

            //e por ultimo adicionamos esses canais na lista de canais do log
            if (secureMode.Values.Where(x => x > 0).Count() == 0)
                secureMode.Enable = false;

            // Enable is cleared only when no sample is above 0, and the channel is still added.
            // Values 0,0,0 disable it, while 0,40,0 keep the Enable value that GetEnabledChannels
            // returned.
            LogFile.Channels.Add(secureMode);

            if (hardCut.Values.Where(x => x > 0).Count() == 0)
                hardCut.Enable = false;

            LogFile.Channels.Add(hardCut);

            if (burnoutCut.Values.Where(x => x > 0).Count() == 0)
                burnoutCut.Enable = false;

            LogFile.Channels.Add(burnoutCut);

            if (burnoutLimit.Values.Where(x => x > 0).Count() == 0)
                burnoutLimit.Enable = false;

            LogFile.Channels.Add(burnoutLimit);

            if (twoStepCut.Values.Where(x => x > 0).Count() == 0)
                twoStepCut.Enable = false;

            LogFile.Channels.Add(twoStepCut);

            if (revLimiter.Values.Where(x => x > 0).Count() == 0)
                revLimiter.Enable = false;

            LogFile.Channels.Add(revLimiter);

            if (extLimiter.Values.Where(x => x > 0).Count() == 0)
                extLimiter.Enable = false;

            LogFile.Channels.Add(extLimiter);

            if (shaftLimiter.Values.Where(x => x > 0).Count() == 0)
                shaftLimiter.Enable = false;

            LogFile.Channels.Add(shaftLimiter);

            if (threestepCut.Values.Where(x => x > 0).Count() == 0)
                threestepCut.Enable = false;

            LogFile.Channels.Add(threestepCut);

            if (msdCut.Values.Where(x => x > 0).Count() == 0)
                msdCut.Enable = false;

            LogFile.Channels.Add(msdCut);

            if (wheelieCtrl.Values.Where(x => x > 0).Count() == 0)
                wheelieCtrl.Enable = false;

            LogFile.Channels.Add(wheelieCtrl);

            if (davisCtrl.Values.Where(x => x > 0).Count() == 0)
                davisCtrl.Enable = false;

            LogFile.Channels.Add(davisCtrl);

            if (gearchangeOut.Values.Where(x => x > 0).Count() == 0)
                gearchangeOut.Enable = false;

            LogFile.Channels.Add(gearchangeOut);

            if (gearchangeCtrl.Values.Where(x => x > 0).Count() == 0)
                gearchangeCtrl.Enable = false;

            LogFile.Channels.Add(gearchangeCtrl);

            if (pitlimitCtrl.Values.Where(x => x > 0).Count() == 0)
                pitlimitCtrl.Enable = false;

            LogFile.Channels.Add(pitlimitCtrl);

            if (tractionCtrl.Values.Where(x => x > 0).Count() == 0)
                tractionCtrl.Enable = false;

            LogFile.Channels.Add(tractionCtrl);
        }

        /// <summary>
        /// 07/01/2015: Função para adicionar canais digitais em seus devidos lugares
        /// </summary>
        /// <param name="list">Canais das flags</param>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            // ToList takes the enabled entries in their original order before adding them. The
            // same channel objects go into LogFile.Channels; none are copied.
            List<DataloggerChannel> buffer = list.Where(x => x.Enable).ToList();

            foreach (DataloggerChannel item in buffer)
                LogFile.Channels.Add(item);
        }
    }
}
