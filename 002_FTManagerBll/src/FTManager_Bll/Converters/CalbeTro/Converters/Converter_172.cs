/*
 * Parses a version-172 datalogger buffer of 16-bit words into the header fields and channels of a
 * DataloggerFile, through the IConverter methods GetAdjustID and UpdateData. UpdateData reads a
 * fixed header, then channel descriptors, then interleaved samples. It then splits packed
 * placeholder channels (ten digital blocks, the cut word, ignition flags and advanced diagnostics)
 * into separate channels and removes the placeholders. Finally it colours and groups the channels,
 * adds the math channels that the settings ask for, sorts the list, and moves the time window with
 * LocateEndTime and LocateStartTime. Every helper reads and writes the shared LogFile, so the
 * order of calls in UpdateData matters: the splitting steps need the placeholders still in the
 * list, and the start search needs the finished list.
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
    /// Has no state besides LogFile. Each UpdateData call replaces that file's Channels list and
    /// rewrites its header fields in place.
    /// </summary>
    public class Converter_172 : IConverter
    {
        /// <summary>
        /// Passed to GetMeasureValue with each raw sample word, together with LogFile.Adjust, when
        /// the sampling loop turns words into channel values.
        /// </summary>
        static readonly int VERSION = 172;

        /// <summary>
        /// Receives every result of UpdateData. Its Adjust is read for channel ranges, sample
        /// conversion and math channels. A null Adjust is tolerated by InsertMathChannels, which
        /// then adds no math channels.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary> Construtor
        /// 
        /// </summary>
        /// <param name="logFile"></param>
        public Converter_172(DataloggerFile logFile) 
        {
            // Only stores the reference. Nothing is read or checked until UpdateData runs.
            LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust ID from word 2, the same slot that UpdateData stores in
        /// LogFile.AdjustID, so the ID can be read without a full parse. Three words are needed: a
        /// buffer of Count 2 or less gives -1 instead of an index error.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;
        }

        /// <summary>
        /// Fills LogFile from one whole buffer. If the first word is not the start marker, an
        /// exception is thrown before anything else is read. A buffer shorter than the 34 header
        /// words throws from the List indexer. A descriptor with sample rate zero throws, which
        /// leaves LogFile partly filled. settings is read only when LogFile.Adjust is not null.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // pos is the single read cursor, and each pos++ consumes one word. Header layout: word
            // 0 marker, 1 firmware version, 2 adjust ID, 3 channel count, 4-11 four 32-bit
            // counters, 12-31 ten two-word digital blocks, 32-33 cut channel type and rate.
            // Channel descriptors start at word 34.
            int pos = 0;

            // Byte 0 e 1: identificador de início de datalog
            if (buffer[pos++] != unchecked((short)0xaaaa)) throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Lista de canais
            LogFile.Channels = new List<DataloggerChannel>();

            // FileVersion takes the DataloggerFile constant, not a value from the buffer. The
            // firmware version read next from word 1 goes into the separate Version field.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;

            // Versão do firmware (byte 2 buffer[pos++]
            LogFile.Version = buffer[pos++];

            // Id do ajuste gravado no log byte 3 - buffer[pos++]
            // Deve conter o mesmo ajuste do arquivo assc. Se não for o mesmo, não abrir o log
            LogFile.AdjustID = buffer[pos++];

            // Número de canais [byte 4 - buffer[pos++]]
            LogFile.ChannelsCount = buffer[pos++];

            // Hodômetro Total e Parciall
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[pos++], (ushort)buffer[pos++]);
            // Each counter joins two consecutive words through MakeUInt. C# evaluates arguments
            // left to right, so the first pos++ word is always the first argument. The counters
            // occupy words 4-5 and 6-7 for the odometers and 8-9 and 10-11 for the hourmeters.
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[pos++], (ushort)buffer[pos++]);

            // Horímetro Total e Parciall
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[pos++], (ushort)buffer[pos++]);
            // After this line pos is 12, the first word of the digital blocks.
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[pos++], (ushort)buffer[pos++]);

            // Digitais

            DataloggerDigitalChannel Dig = new DataloggerDigitalChannel(buffer[pos++], buffer[pos++]);
            // Each digital block takes two words: 12-13 for Dig, then 14-15, and so on up to 30-31
            // for Dig10. These objects are kept until after sampling, because their UpdateValues
            // later splits the raw samples that collect in their placeholders.
            DataloggerDigitalChannel2 Dig2 = new DataloggerDigitalChannel2(buffer[pos++], buffer[pos++]);
            DataloggerDigitalChannel3 Dig3 = new DataloggerDigitalChannel3(buffer[pos++], buffer[pos++]);
            DataloggerDigitalChannel4 Dig4 = new DataloggerDigitalChannel4(buffer[pos++], buffer[pos++]);
            DataloggerDigitalChannel5 Dig5 = new DataloggerDigitalChannel5(buffer[pos++], buffer[pos++]);
            DataloggerDigitalChannel6 Dig6 = new DataloggerDigitalChannel6(buffer[pos++], buffer[pos++]);
            DataloggerDigitalChannel7 Dig7 = new DataloggerDigitalChannel7(buffer[pos++], buffer[pos++]);
            DataloggerDigitalChannel8 Dig8 = new DataloggerDigitalChannel8(buffer[pos++], buffer[pos++]);
            DataloggerDigitalChannel9 Dig9 = new DataloggerDigitalChannel9(buffer[pos++], buffer[pos++]);
            DataloggerDigitalChannel10 Dig10 = new DataloggerDigitalChannel10(buffer[pos++], buffer[pos++]);

            // Adiciona os canais digitais
            DataloggerChannel bufDig = new DataloggerChannel();
            // Each digital block becomes a placeholder channel that carries only a type and the
            // block's sample rate. This lets the sampling loop read the block's raw words in turn
            // with the real channels.
            bufDig.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            bufDig.SampleRate = Dig.SampleRate;
            LogFile.Channels.Add(bufDig);

            DataloggerChannel bufDig2 = new DataloggerChannel();
            bufDig2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            bufDig2.SampleRate = Dig2.SampleRate;
            LogFile.Channels.Add(bufDig2);

            DataloggerChannel bufDig3 = new DataloggerChannel();
            bufDig3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            bufDig3.SampleRate = Dig3.SampleRate;
            LogFile.Channels.Add(bufDig3);

            DataloggerChannel bufDig4 = new DataloggerChannel();
            bufDig4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            bufDig4.SampleRate = Dig4.SampleRate;
            LogFile.Channels.Add(bufDig4);

            DataloggerChannel bufDig5 = new DataloggerChannel();
            bufDig5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            bufDig5.SampleRate = Dig5.SampleRate;
            LogFile.Channels.Add(bufDig5);

            DataloggerChannel bufDig6 = new DataloggerChannel();
            bufDig6.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            bufDig6.SampleRate = Dig6.SampleRate;
            LogFile.Channels.Add(bufDig6);

            DataloggerChannel bufDig7 = new DataloggerChannel();
            bufDig7.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            bufDig7.SampleRate = Dig7.SampleRate;
            LogFile.Channels.Add(bufDig7);

            DataloggerChannel bufDig8 = new DataloggerChannel();
            bufDig8.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            bufDig8.SampleRate = Dig8.SampleRate;
            LogFile.Channels.Add(bufDig8);

            DataloggerChannel bufDig9 = new DataloggerChannel();
            bufDig9.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            bufDig9.SampleRate = Dig9.SampleRate;
            LogFile.Channels.Add(bufDig9);

            DataloggerChannel bufDig10 = new DataloggerChannel();
            bufDig10.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel10Index;
            bufDig10.SampleRate = Dig10.SampleRate;
            // The ten digital placeholders plus the cut placeholder below make 11 channels in the
            // list. That count is where the descriptor loop starts.
            LogFile.Channels.Add(bufDig10);

            DataloggerChannel CutChannelBuffer = new DataloggerChannel();
            // Words 32 and 33 hold the type ID and sample rate of the packed cut channel. It is
            // another placeholder, later split by InsertCutChannel and then removed.
            CutChannelBuffer.ChannelType = ((int)buffer[pos++]).TryParseEnum(CutChannelBuffer.ChannelType);
            CutChannelBuffer.SampleRate = buffer[pos++];
            LogFile.Channels.Add(CutChannelBuffer);


            // Adiciona os canais
            for (int j = LogFile.Channels.Count; j < LogFile.ChannelsCount; j++)
            {
                // The loop index starts at the 11 channels already in the list, so ChannelsCount
                // includes the placeholders. For example, ChannelsCount 15 reads four descriptors
                // from words 34-41, and sampling starts at word 42. A count of 11 or less reads no
                // descriptors.
                var channel = new DataloggerChannel();
                try
                {
                    // Lê o ID do canal no log
                    channel.ChannelType = ((int)buffer[pos++]).TryParseEnum(channel.ChannelType);
                    // The sample rate works as a period in loop ticks, not as a frequency: a
                    // channel is read on every tick whose number the rate divides evenly.
                    channel.SampleRate = buffer[pos++];

                    // Enable, Visible and Smooth are looked up in DataloggerUtils by channel type.
                    // Smooth is looked up as an analog value type for every descriptor channel.
                    channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                    channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                    channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);

                    // Coloca o valor mínimo do canal no log
                    channel.MinValue = channel.ChannelType.GetMeasureMinValue(LogFile.Adjust);

                    // Coloca o valor máximo do canal no log
                    channel.MaxValue = channel.ChannelType.GetMeasureMaxValue(LogFile.Adjust);

                    // The fixed-scale setting also comes from DataloggerUtils by channel type,
                    // after the range has been taken from the adjust.
                    channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);

                    // Ajusta para canais matematicos
                    channel.MinValue = 0;
                    channel.MaxValue = 1;

                    // Todos estão no mesmo tipo de valor (analógico), nos tempos devem forçar o tipo de valor;
                    channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    // The channel joins the list before its rate is checked. A zero rate still
                    // ends the whole parse through the exception below.
                    LogFile.Channels.Add(channel);

                    // A zero rate aborts UpdateData with an exception. Samples are never read for
                    // a file with such a descriptor.
                    if (channel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception erro)
                {
                    // The error is written to the console and raised again, so UpdateData stops at
                    // the first descriptor that fails.
                    Console.WriteLine(erro);
                    throw erro;
                }
            }

            // Ordena os canais pelo sample
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Pega os valores dos canais
            while (pos < buffer.Count)
            {
                // Percorre todos os canais e pega os valores (baseado no sample)
                for (int i = 1; i <= 1000; i++)
                {
                    // Samples are interleaved in blocks of 1000 ticks. On each tick, every channel
                    // whose rate divides the tick number takes the next word, in list order. The
                    // list was sorted by SampleRate (OrderBy is stable, so equal rates keep header
                    // order). For example, with rates 1 and 10, ticks 1-9 read only the rate-1
                    // channel, and tick 10 reads rate-1 first, then rate-10. Per block, a channel
                    // with rate r gets 1000/r values, rounded down.
                    foreach (var channel in LogFile.Channels)
                    {
                        // Example: tick 20 with rate 10 gives 0, so the channel is read; rate 3
                        // gives 2, so it is skipped. A rate of zero gives NaN here, which never
                        // equals zero, so such a channel takes no samples.
                        double mod = Convert.ToDouble(i) % Convert.ToDouble(channel.SampleRate);

                        // Se achar o sample, pega o canal
                        if (mod == 0)
                        {
                            // The last block usually ends partway through. Once the buffer runs
                            // out, later channels on that tick and later ticks add nothing, so
                            // channel lengths can fall one short of the full-block pattern.
                            if (pos < buffer.Count)
                                channel.Values.Add(channel.ChannelType.GetMeasureValue(buffer[pos++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            // Descobre o últimp tempo do log

            LocateEndTime();

            // Insre o canal de corte no log como canal normal
            InsertCutChannel(CutChannelBuffer);


            // Atualiza o canais da meia velocidade

            Dig.UpdateValues(bufDig);
            // By this point LocateEndTime has run on the sampled channels and InsertCutChannel has
            // split the cut placeholder. Each UpdateValues reads the raw samples in its own
            // placeholder, so these calls must come after sampling and before the placeholders are
            // removed below.
            Dig2.UpdateValues(bufDig2);
            Dig3.UpdateValues(bufDig3);
            Dig4.UpdateValues(bufDig4);
            Dig5.UpdateValues(bufDig5);
            Dig6.UpdateValues(bufDig6);
            Dig7.UpdateValues(bufDig7);
            Dig8.UpdateValues(bufDig8);
            Dig9.UpdateValues(bufDig9);
            Dig10.UpdateValues(bufDig10);

            // Insere novos canais gerados através da meia velocidade

            InsertDigitalChannels(Dig.Channels);
            // Each block's generated channels are appended in list order. InsertDigitalChannels
            // keeps only those marked enabled.
            InsertDigitalChannels(Dig2.Channels);
            InsertDigitalChannels(Dig3.Channels);
            InsertDigitalChannels(Dig4.Channels);
            InsertDigitalChannels(Dig5.Channels);
            InsertDigitalChannels(Dig6.Channels);
            InsertDigitalChannels(Dig7.Channels);
            InsertDigitalChannels(Dig8.Channels);
            InsertDigitalChannels(Dig9.Channels);
            InsertDigitalChannels(Dig10.Channels);

            // Remove os canais da meia velocidade
            LogFile.Channels.Remove(bufDig);
            // Placeholders are removed by reference once split. List.Remove drops only the first
            // matching reference and does nothing if it is absent. CutChannelBuffer is removed
            // too, after InsertCutChannel has read its values.
            LogFile.Channels.Remove(bufDig2);
            LogFile.Channels.Remove(bufDig3);
            LogFile.Channels.Remove(bufDig4);
            LogFile.Channels.Remove(bufDig5);
            LogFile.Channels.Remove(bufDig6);
            LogFile.Channels.Remove(bufDig7);
            LogFile.Channels.Remove(bufDig8);
            LogFile.Channels.Remove(bufDig9);
            LogFile.Channels.Remove(bufDig10);
            LogFile.Channels.Remove(CutChannelBuffer);

            // Insere os canais de flag de ignição
            DataloggerChannel sparkIgnFlagsBuffer = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            // This search runs after the placeholders are gone. Only the first channel of this
            // type is expanded, by a flags helper built with its sample rate. The expanded
            // channels are appended and the raw channel is removed. If no such channel exists,
            // nothing changes.
            if (sparkIgnFlagsBuffer != null)
            {
                // Cria um novo,
                DataloggerDigitalVeldeNixFlags VeldeNixFlags = new DataloggerDigitalVeldeNixFlags(sparkIgnFlagsBuffer.SampleRate);

               VeldeNixFlags.UpdateValues(sparkIgnFlagsBuffer);

                // Insere novos canais gerados através dos flags da ignição
                InsertDigitalChannels(VeldeNixFlags.Channels);

                LogFile.Channels.Remove(sparkIgnFlagsBuffer);
            }

            // Same steps for the second ignition flags channel type. It uses the same flags class
            // and also takes only the first match.
            DataloggerChannel sparkIgnBFlagsBuffer = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();
            if (sparkIgnBFlagsBuffer != null)
            {
                // Cria um novo,
                DataloggerDigitalVeldeNixFlags VeldeNixFlags = new DataloggerDigitalVeldeNixFlags(sparkIgnBFlagsBuffer.SampleRate);

                VeldeNixFlags.UpdateValues(sparkIgnBFlagsBuffer);

                // Insere novos canais gerados através dos flags da ignição
                InsertDigitalChannels(VeldeNixFlags.Channels);

                LogFile.Channels.Remove(sparkIgnBFlagsBuffer);
            }

            // Insere os canais de gerenciamento avançado
            DataloggerChannel AdvancedDiagChannel = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            // The advanced diagnostic channel is split the same way: a helper built with its rate
            // fills its own Channels list, the enabled ones are appended, and the raw channel is
            // removed.
            if (AdvancedDiagChannel != null)
            {
                // Cria um novo,
                DataloggerDigitalAdvancedDiag AdvChannel = new DataloggerDigitalAdvancedDiag(AdvancedDiagChannel.SampleRate);

                AdvChannel.UpdateValues(AdvancedDiagChannel);

                // Insere novos canais gerados através do diagnóstico avançado
                InsertDigitalChannels(AdvChannel.Channels);

                LogFile.Channels.Remove(AdvancedDiagChannel);
            }


            // Pinta os canais

            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                // Colour, group and order are looked up per channel type in DataloggerUtils, with
                // GetChannelColor called once for each colour component. Math channels are added
                // only after this loop, so they keep whatever values their creators gave them.
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                // Group and Order drive the final sort, which runs after the math channels are
                // added: by Group, then by Order within a group. LINQ OrderBy is stable, so ties
                // keep the current list order. LocateStartTime runs last, on this finished list.
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            // Insere os canais de matemáticos
            InsertMathChannels(settings);

            // Ordena novamente os canais
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Descobre o primeiro tempo do log
            LocateStartTime();
        }

        /// <summary> 
        /// Pega o maior tempo 
        /// </summary>
        void LocateEndTime()
        {
            // Can only lower EndTime, never raise it. The candidate is the time of the last value
            // of the TopChannel, computed with the current OffSetTime. For example, EndTime 60 and
            // a candidate of 42.5 gives 42.5, while a candidate of 75 leaves 60. With no channel
            // of that type, EndTime is unchanged.
            var EndTimeBuf = LogFile.EndTime;
            var TopTimeBuffer = LogFile.GetChannelByType(LogFile.TopChannel);
            if (TopTimeBuffer != null)
                EndTimeBuf = TopTimeBuffer.GetTime(TopTimeBuffer.Values.Count - 1, LogFile.OffSetTime);

            if (EndTimeBuf < LogFile.EndTime)
                LogFile.EndTime = EndTimeBuf;
        }

        /// <summary>
        /// Uses the TwoStep validated digital channel as a trigger. The start offset becomes the
        /// time of its last rising edge, meaning a 1 that follows a 0 or the start of the data.
        /// Example: values 0,1,1,0,1 have edges at indexes 1 and 4, so index 4's time is used.
        /// </summary>
        void LocateStartTime()
        {
            DataloggerChannel TriggerChannel;

            InSensor.MeasureTypeEnum TwoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;

            var TriggerChannelBuf = LogFile.Channels.Where(x => x.ChannelType == TwoStepEnum);

            TriggerChannel = TriggerChannelBuf.FirstOrDefault();

            // With no trigger channel, OffSetTime, StartTime and EndTime stay as they were.
            if (TriggerChannel != null)
            {
                bool LoggerEnable = false;
                double StartTimeBuf = 0;
                for (int i = 0; i < TriggerChannel.Values.Count; i++)
                {
                    if (TriggerChannel.Values[i] == 1 && !LoggerEnable)
                    {
                        // GetTime sees the offset in force before this method, because OffSetTime
                        // is replaced only after the loop.
                        StartTimeBuf = TriggerChannel.GetTime(i, LogFile.OffSetTime);
                        LoggerEnable = true;
                    }
                    else if (TriggerChannel.Values[i] == 0)
                    {
                        // Only an exact 0 re-arms the edge detector. Values other than 0 and 1
                        // neither start a new edge nor reset the current one.
                        LoggerEnable = false;
                    }
                }
                // If there is no rising edge, StartTimeBuf stays 0, so OffSetTime becomes 0.
                LogFile.OffSetTime = StartTimeBuf;

                // Checa se pode iniciar antes do shift (para jogar a contagem para valores anteriores a zero)
                if (StartTimeBuf > 0)
                    LogFile.StartTime = -1;

                // The end time is computed again because GetTime now uses the new offset.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Rebuilds the math channels. Any channel whose type is in MATH_CHANNELS is removed first,
        /// then one channel is added for each math ID found in settings by ChannelID. Each creator
        /// call sits in its own try block, so one that throws leaves out only its own channel. The
        /// added channels are placed after colouring and before the final sort by group and order.
        /// </summary>
        void InsertMathChannels(List<FTManagerChannelConfig> settings)
        {
            // Se não tiver ajuste não gera os canais matemáticos
            if (LogFile.Adjust == null)
                return;

            // Remove canais existentes
            LogFile.Channels.RemoveAll(x => DataloggerFile.MATH_CHANNELS.Contains(x.ChannelType));

            // Instancia novamente todos os canais matemáticos
            if (settings.Find(x=>x.ChannelID == InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
                }
                catch  { }
            }
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.DiffSpeed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
                }
                catch  { }
            }

            #region Inputshaft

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
            // A single clutch slip channel serves both setting IDs. It is added once, even when
            // both IDs are present.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Flywheel_Clutch_Slip_Math) != null ||
                settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Clutch_Slip_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
                }
                catch { }
            }
            #endregion

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.EGT_Average_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
                }
                catch { }
            }
            
            // acumulacao do fluxo
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlowTotal_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
                }
                catch { }
            }
            
            // diferencial de pressão de combustível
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
                }catch { }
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
        /// Splits the packed cut placeholder into 18 cut channels. All of them share its sample
        /// rate and use the Cut value type, smoothing 0 and a 0 to 100 range. Visible and Enable
        /// come from DataloggerUtils. Must run while cutChannelBuffer still holds its sampled
        /// values, before UpdateData removes it.
        /// </summary>
        void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // Cria mais canais de proteção

            DataloggerChannel CutSecureMode_RPM = new DataloggerChannel();
            // Every cut channel copies the placeholder's rate. Since each raw sample adds exactly
            // one value to each channel, index j lines up in time with raw sample j.
            CutSecureMode_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            CutSecureMode_RPM.SampleRate = cutChannelBuffer.SampleRate;
            CutSecureMode_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutSecureMode_RPM.Smooth = 0;
            CutSecureMode_RPM.Visible = DataloggerUtils.GetVisibleChannels(CutSecureMode_RPM.ChannelType);
            CutSecureMode_RPM.Enable = DataloggerUtils.GetEnabledChannels(CutSecureMode_RPM.ChannelType);
            CutSecureMode_RPM.MinValue = 0;
            CutSecureMode_RPM.MaxValue = 100;

            DataloggerChannel CutHardCut_RPM = new DataloggerChannel();
            CutHardCut_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            CutHardCut_RPM.SampleRate = cutChannelBuffer.SampleRate;
            CutHardCut_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutHardCut_RPM.Smooth = 0;
            CutHardCut_RPM.Visible = DataloggerUtils.GetVisibleChannels(CutHardCut_RPM.ChannelType);
            CutHardCut_RPM.Enable = DataloggerUtils.GetEnabledChannels(CutHardCut_RPM.ChannelType);
            CutHardCut_RPM.MinValue = 0;
            CutHardCut_RPM.MaxValue = 100;

            DataloggerChannel CutBurnOutCut_RPM = new DataloggerChannel();
            CutBurnOutCut_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            CutBurnOutCut_RPM.SampleRate = cutChannelBuffer.SampleRate;
            CutBurnOutCut_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutBurnOutCut_RPM.Smooth = 0;
            CutBurnOutCut_RPM.Visible = DataloggerUtils.GetVisibleChannels(CutBurnOutCut_RPM.ChannelType);
            CutBurnOutCut_RPM.Enable = DataloggerUtils.GetEnabledChannels(CutBurnOutCut_RPM.ChannelType);
            CutBurnOutCut_RPM.MinValue = 0;
            CutBurnOutCut_RPM.MaxValue = 100;

            DataloggerChannel CutBurnOutLimit_RPM = new DataloggerChannel();
            CutBurnOutLimit_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            CutBurnOutLimit_RPM.SampleRate = cutChannelBuffer.SampleRate;
            CutBurnOutLimit_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutBurnOutLimit_RPM.Smooth = 0;
            CutBurnOutLimit_RPM.Visible = DataloggerUtils.GetVisibleChannels(CutBurnOutLimit_RPM.ChannelType);
            CutBurnOutLimit_RPM.Enable = DataloggerUtils.GetEnabledChannels(CutBurnOutLimit_RPM.ChannelType);
            CutBurnOutLimit_RPM.MinValue = 0;
            CutBurnOutLimit_RPM.MaxValue = 100;

            DataloggerChannel CutTwoStepCut_RPM = new DataloggerChannel();
            CutTwoStepCut_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            CutTwoStepCut_RPM.SampleRate = cutChannelBuffer.SampleRate;
            CutTwoStepCut_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutTwoStepCut_RPM.Smooth = 0;
            CutTwoStepCut_RPM.Visible = DataloggerUtils.GetVisibleChannels(CutTwoStepCut_RPM.ChannelType);
            CutTwoStepCut_RPM.Enable = DataloggerUtils.GetEnabledChannels(CutTwoStepCut_RPM.ChannelType);
            CutTwoStepCut_RPM.MinValue = 0;
            CutTwoStepCut_RPM.MaxValue = 100;

            DataloggerChannel CutRevLimiterCtrl = new DataloggerChannel();
            CutRevLimiterCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            CutRevLimiterCtrl.SampleRate = cutChannelBuffer.SampleRate;
            CutRevLimiterCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutRevLimiterCtrl.Smooth = 0;
            CutRevLimiterCtrl.Visible = DataloggerUtils.GetVisibleChannels(CutRevLimiterCtrl.ChannelType);
            CutRevLimiterCtrl.Enable = DataloggerUtils.GetEnabledChannels(CutRevLimiterCtrl.ChannelType);
            CutRevLimiterCtrl.MinValue = 0;
            CutRevLimiterCtrl.MaxValue = 100;

            DataloggerChannel CutExternLimit = new DataloggerChannel();
            CutExternLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            CutExternLimit.SampleRate = cutChannelBuffer.SampleRate;
            CutExternLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutExternLimit.Smooth = 0;
            CutExternLimit.Visible = DataloggerUtils.GetVisibleChannels(CutExternLimit.ChannelType);
            CutExternLimit.Enable = DataloggerUtils.GetEnabledChannels(CutExternLimit.ChannelType);
            CutExternLimit.MinValue = 0;
            CutExternLimit.MaxValue = 100;

            DataloggerChannel CutDriveShaftLimit = new DataloggerChannel();
            CutDriveShaftLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            CutDriveShaftLimit.SampleRate = cutChannelBuffer.SampleRate;
            CutDriveShaftLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutDriveShaftLimit.Smooth = 0;
            CutDriveShaftLimit.Visible = DataloggerUtils.GetVisibleChannels(CutDriveShaftLimit.ChannelType);
            CutDriveShaftLimit.Enable = DataloggerUtils.GetEnabledChannels(CutDriveShaftLimit.ChannelType);
            CutDriveShaftLimit.MinValue = 0;
            CutDriveShaftLimit.MaxValue = 100;

            DataloggerChannel CutThreeStepCut_RPM = new DataloggerChannel();
            CutThreeStepCut_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            CutThreeStepCut_RPM.SampleRate = cutChannelBuffer.SampleRate;
            CutThreeStepCut_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutThreeStepCut_RPM.Smooth = 0;
            CutThreeStepCut_RPM.Visible = DataloggerUtils.GetVisibleChannels(CutThreeStepCut_RPM.ChannelType);
            CutThreeStepCut_RPM.Enable = DataloggerUtils.GetEnabledChannels(CutThreeStepCut_RPM.ChannelType);
            CutThreeStepCut_RPM.MinValue = 0;
            CutThreeStepCut_RPM.MaxValue = 100;

            DataloggerChannel CutMSDCutSecure_RPM = new DataloggerChannel();
            CutMSDCutSecure_RPM.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            CutMSDCutSecure_RPM.SampleRate = cutChannelBuffer.SampleRate;
            CutMSDCutSecure_RPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutMSDCutSecure_RPM.Smooth = 0;
            CutMSDCutSecure_RPM.Visible = DataloggerUtils.GetVisibleChannels(CutMSDCutSecure_RPM.ChannelType);
            CutMSDCutSecure_RPM.Enable = DataloggerUtils.GetEnabledChannels(CutMSDCutSecure_RPM.ChannelType);
            CutMSDCutSecure_RPM.MinValue = 0;
            CutMSDCutSecure_RPM.MaxValue = 100;

            DataloggerChannel CutWheelieCtrl = new DataloggerChannel();
            CutWheelieCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            CutWheelieCtrl.SampleRate = cutChannelBuffer.SampleRate;
            CutWheelieCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutWheelieCtrl.Smooth = 0;
            CutWheelieCtrl.Visible = DataloggerUtils.GetVisibleChannels(CutWheelieCtrl.ChannelType);
            CutWheelieCtrl.Enable = DataloggerUtils.GetEnabledChannels(CutWheelieCtrl.ChannelType);
            CutWheelieCtrl.MinValue = 0;
            CutWheelieCtrl.MaxValue = 100;

            DataloggerChannel CutDavisCtrl = new DataloggerChannel();
            CutDavisCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            CutDavisCtrl.SampleRate = cutChannelBuffer.SampleRate;
            CutDavisCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutDavisCtrl.Smooth = 0;
            CutDavisCtrl.Visible = DataloggerUtils.GetVisibleChannels(CutDavisCtrl.ChannelType);
            CutDavisCtrl.Enable = DataloggerUtils.GetEnabledChannels(CutDavisCtrl.ChannelType);
            CutDavisCtrl.MinValue = 0;
            CutDavisCtrl.MaxValue = 100;

            DataloggerChannel CutGearChangeOutCtrl = new DataloggerChannel();
            CutGearChangeOutCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            CutGearChangeOutCtrl.SampleRate = cutChannelBuffer.SampleRate;
            CutGearChangeOutCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutGearChangeOutCtrl.Smooth = 0;
            CutGearChangeOutCtrl.Visible = DataloggerUtils.GetVisibleChannels(CutGearChangeOutCtrl.ChannelType);
            CutGearChangeOutCtrl.Enable = DataloggerUtils.GetEnabledChannels(CutGearChangeOutCtrl.ChannelType);
            CutGearChangeOutCtrl.MinValue = 0;
            CutGearChangeOutCtrl.MaxValue = 100;

            DataloggerChannel CutGearChangeCtrl = new DataloggerChannel();
            CutGearChangeCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            CutGearChangeCtrl.SampleRate = cutChannelBuffer.SampleRate;
            CutGearChangeCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutGearChangeCtrl.Smooth = 0;
            CutGearChangeCtrl.Visible = DataloggerUtils.GetVisibleChannels(CutGearChangeCtrl.ChannelType);
            CutGearChangeCtrl.Enable = DataloggerUtils.GetEnabledChannels(CutGearChangeCtrl.ChannelType);
            CutGearChangeCtrl.MinValue = 0;
            CutGearChangeCtrl.MaxValue = 100;

            DataloggerChannel CutPitLimitCtrl = new DataloggerChannel();
            CutPitLimitCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            CutPitLimitCtrl.SampleRate = cutChannelBuffer.SampleRate;
            CutPitLimitCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutPitLimitCtrl.Smooth = 0;
            CutPitLimitCtrl.Visible = DataloggerUtils.GetVisibleChannels(CutPitLimitCtrl.ChannelType);
            CutPitLimitCtrl.Enable = DataloggerUtils.GetEnabledChannels(CutPitLimitCtrl.ChannelType);
            CutPitLimitCtrl.MinValue = 0;
            CutPitLimitCtrl.MaxValue = 100;

            DataloggerChannel CutTractionCtrl = new DataloggerChannel();
            CutTractionCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            CutTractionCtrl.SampleRate = cutChannelBuffer.SampleRate;
            CutTractionCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutTractionCtrl.Smooth = 0;
            CutTractionCtrl.Visible = DataloggerUtils.GetVisibleChannels(CutTractionCtrl.ChannelType);
            CutTractionCtrl.Enable = DataloggerUtils.GetEnabledChannels(CutTractionCtrl.ChannelType);
            CutTractionCtrl.MinValue = 0;
            CutTractionCtrl.MaxValue = 100;

            DataloggerChannel CutAlsCtrl = new DataloggerChannel();
            CutAlsCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            CutAlsCtrl.SampleRate = cutChannelBuffer.SampleRate;
            CutAlsCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutAlsCtrl.Smooth = 0;
            CutAlsCtrl.Visible = DataloggerUtils.GetVisibleChannels(CutAlsCtrl.ChannelType);
            CutAlsCtrl.Enable = DataloggerUtils.GetEnabledChannels(CutAlsCtrl.ChannelType);
            CutAlsCtrl.MinValue = 0;
            CutAlsCtrl.MaxValue = 100;

            DataloggerChannel CutGearChgMgrCtrl = new DataloggerChannel();
            CutGearChgMgrCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            CutGearChgMgrCtrl.SampleRate = cutChannelBuffer.SampleRate;
            CutGearChgMgrCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            CutGearChgMgrCtrl.Smooth = 0;
            CutGearChgMgrCtrl.Visible = DataloggerUtils.GetVisibleChannels(CutGearChgMgrCtrl.ChannelType);
            CutGearChgMgrCtrl.Enable = DataloggerUtils.GetEnabledChannels(CutGearChgMgrCtrl.ChannelType);
            CutGearChgMgrCtrl.MinValue = 0;
            CutGearChgMgrCtrl.MaxValue = 100;

            // Faz o corte dos canais
            for (int j = 0; j < cutChannelBuffer.Values.Count; j++)
            {
                // Each raw value packs a cut type in its high byte and a cut amount in its low
                // byte.
                double value = cutChannelBuffer.Values[j];

                // A value outside 0 to 65535 becomes 0, which gives type 0 and amount 0 and lets
                // Convert.ToUInt16 accept it.
                if (value > ushort.MaxValue || value < 0)
                    value = 0;

                // Example: raw 0x0532 (1330) gives a high byte of 5 as the cut type and a low byte
                // of 0x32 (50) as the amount. Convert.ToUInt16 rounds a fractional value to the
                // nearest integer, with ties going to even: 1330.5 becomes 1330.
                var cutType = (DataloggerFile.CutTypeEnum)(BitMisc.GetHighByte(Convert.ToUInt16(value)));
                double cutValue = BitMisc.GetLowByte(Convert.ToUInt16(value));

                // Each of the 18 channels gets one value per raw sample: the amount when the type
                // matches, otherwise 0. So all of them end with the same length as the raw
                // channel. A type that matches none of the checks adds 0 everywhere.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    CutSecureMode_RPM.Values.Add(cutValue);
                else
                    CutSecureMode_RPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    CutHardCut_RPM.Values.Add(cutValue);
                else
                    CutHardCut_RPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    CutBurnOutCut_RPM.Values.Add(cutValue);
                else
                    CutBurnOutCut_RPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    CutBurnOutLimit_RPM.Values.Add(cutValue);
                else
                    CutBurnOutLimit_RPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    CutTwoStepCut_RPM.Values.Add(cutValue);
                else
                    CutTwoStepCut_RPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    CutRevLimiterCtrl.Values.Add(cutValue);
                else
                    CutRevLimiterCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    CutExternLimit.Values.Add(cutValue);
                else
                    CutExternLimit.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    CutDriveShaftLimit.Values.Add(cutValue);
                else
                    CutDriveShaftLimit.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    CutThreeStepCut_RPM.Values.Add(cutValue);
                else
                    CutThreeStepCut_RPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    CutMSDCutSecure_RPM.Values.Add(cutValue);
                else
                    CutMSDCutSecure_RPM.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    CutWheelieCtrl.Values.Add(cutValue);
                else
                    CutWheelieCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    CutDavisCtrl.Values.Add(cutValue);
                else
                    CutDavisCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    CutGearChangeOutCtrl.Values.Add(cutValue);
                else
                    CutGearChangeOutCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    CutGearChangeCtrl.Values.Add(cutValue);
                else
                    CutGearChangeCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    CutPitLimitCtrl.Values.Add(cutValue);
                else
                    CutPitLimitCtrl.Values.Add(0);
                 
                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    CutTractionCtrl.Values.Add(cutValue);
                else
                    CutTractionCtrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL)
                    CutAlsCtrl.Values.Add(cutValue);
                else
                    CutAlsCtrl.Values.Add(0);
                // Novos canais de corte

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    CutGearChgMgrCtrl.Values.Add(cutValue);
                else
                    CutGearChgMgrCtrl.Values.Add(0);

            }

            // A channel with no value above zero is still added but disabled. Unlike
            // InsertDigitalChannels, disabled cut channels stay in the list.
            if (CutSecureMode_RPM.Values.Where(x => x > 0).Count() == 0)
                CutSecureMode_RPM.Enable = false;
            LogFile.Channels.Add(CutSecureMode_RPM);

            if (CutHardCut_RPM.Values.Where(x => x > 0).Count() == 0)
                CutHardCut_RPM.Enable = false;
            LogFile.Channels.Add(CutHardCut_RPM);

            if (CutBurnOutCut_RPM.Values.Where(x => x > 0).Count() == 0)
                CutBurnOutCut_RPM.Enable = false;
            LogFile.Channels.Add(CutBurnOutCut_RPM);

            if (CutBurnOutLimit_RPM.Values.Where(x => x > 0).Count() == 0)
                CutBurnOutLimit_RPM.Enable = false;
            LogFile.Channels.Add(CutBurnOutLimit_RPM);

            if (CutTwoStepCut_RPM.Values.Where(x => x > 0).Count() == 0)
                CutTwoStepCut_RPM.Enable = false;
            LogFile.Channels.Add(CutTwoStepCut_RPM);

            if (CutRevLimiterCtrl.Values.Where(x => x > 0).Count() == 0)
                CutRevLimiterCtrl.Enable = false;
            LogFile.Channels.Add(CutRevLimiterCtrl);

            if (CutExternLimit.Values.Where(x => x > 0).Count() == 0)
                CutExternLimit.Enable = false;
            LogFile.Channels.Add(CutExternLimit);

            if (CutDriveShaftLimit.Values.Where(x => x > 0).Count() == 0)
                CutDriveShaftLimit.Enable = false;
            LogFile.Channels.Add(CutDriveShaftLimit);

            if (CutThreeStepCut_RPM.Values.Where(x => x > 0).Count() == 0)
                CutThreeStepCut_RPM.Enable = false;
            LogFile.Channels.Add(CutThreeStepCut_RPM);

            if (CutMSDCutSecure_RPM.Values.Where(x => x > 0).Count() == 0)
                CutMSDCutSecure_RPM.Enable = false;
            LogFile.Channels.Add(CutMSDCutSecure_RPM);

            if (CutWheelieCtrl.Values.Where(x => x > 0).Count() == 0)
                CutWheelieCtrl.Enable = false;
            LogFile.Channels.Add(CutWheelieCtrl);

            if (CutDavisCtrl.Values.Where(x => x > 0).Count() == 0)
                CutDavisCtrl.Enable = false;
            LogFile.Channels.Add(CutDavisCtrl);

            if (CutGearChangeOutCtrl.Values.Where(x => x > 0).Count() == 0)
                CutGearChangeOutCtrl.Enable = false;
            LogFile.Channels.Add(CutGearChangeOutCtrl);

            if (CutGearChangeCtrl.Values.Where(x => x > 0).Count() == 0)
                CutGearChangeCtrl.Enable = false;
            LogFile.Channels.Add(CutGearChangeCtrl);

            if (CutPitLimitCtrl.Values.Where(x => x > 0).Count() == 0)
                CutPitLimitCtrl.Enable = false;
            LogFile.Channels.Add(CutPitLimitCtrl);

            if (CutTractionCtrl.Values.Where(x => x > 0).Count() == 0)
                CutTractionCtrl.Enable = false;
            LogFile.Channels.Add(CutTractionCtrl);

            if (CutAlsCtrl.Values.Where(x => x > 0).Count() == 0)
                CutAlsCtrl.Enable = false;
            LogFile.Channels.Add(CutAlsCtrl);

            if (CutGearChgMgrCtrl.Values.Where(x => x > 0).Count() == 0)
                CutGearChgMgrCtrl.Enable = false;
            LogFile.Channels.Add(CutGearChgMgrCtrl);
        }

        /// <summary>
        /// Appends the enabled channels from list to LogFile.Channels, keeping their order.
        /// Disabled ones are dropped and never reach the file. An empty list adds nothing.
        /// </summary>
        void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            var enabledlist = list.Where(x => x.Enable).ToList();
                
                foreach (DataloggerChannel channel in enabledlist)
                    LogFile.Channels.Add(channel);
        }
    }
}
