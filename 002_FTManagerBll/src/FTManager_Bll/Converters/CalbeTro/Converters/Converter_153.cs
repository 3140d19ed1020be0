/*
 * Decodes one datalogger download, given as a list of 16-bit words, into the channels of the
 * DataloggerFile passed to the constructor. UpdateData reads a fixed header, then one type and
 * sample-rate pair per channel, then the interleaved samples, handing each word to a channel whose
 * rate divides the current tick. Auxiliary channels that carry packed data (five digital
 * descriptors, the cut word and, when present, the ignition flags) are expanded into separate
 * channels and then removed. Math channels are added, the list is sorted by group and order, and
 * the end and start times are set from the top channel and the validated two-step channel. All
 * results go into LogFile, which the private helpers share, so they must run in the order
 * UpdateData calls them.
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
    /// Keeps no state of its own apart from LogFile, and every call to UpdateData replaces
    /// LogFile.Channels with a new list, so an instance can parse another buffer but always writes
    /// into the same DataloggerFile.
    /// </summary>
    public class Converter_153 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue for every sample, so the raw-to-value
        /// conversion follows this fixed number rather than the version word read from the buffer
        /// header into LogFile.Version.
        /// </summary>
        private static readonly int VERSION = 153;
        /// <summary>
        /// Target of all parsing: UpdateData overwrites its header fields and channel list, and
        /// reads its Adjust, TopChannel, EndTime and OffSetTime while building channels.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Only stores the reference; nothing is read or checked until UpdateData runs, so a null
        /// file fails there on the first LogFile access after the start marker has been checked.
        /// </summary>
        public Converter_153(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust ID from the third word without checking the start marker, the same
        /// position UpdateData reads it from. For a buffer starting marker, version, 7 it returns
        /// 7; for a buffer of two words or fewer it returns -1.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            return -1;
        }

        /// <summary>
        /// Layout consumed, by word index: 0 start marker, 1 version, 2 adjust ID, 3 total channel
        /// count, 4 to 11 four 32-bit counters as word pairs, 12 to 21 five two-word digital
        /// descriptors, 22 and 23 cut type and rate, then a type and rate pair for every further
        /// channel, then samples to the end. A buffer too short for the header makes the List
        /// indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // indx is the single read cursor for the whole method; every field is read with
            // indx++, so the order of the statements below is the file layout, and moving any read
            // shifts every later field.
            int indx = 0;
            // The marker is checked before LogFile is touched, so a rejected buffer leaves the
            // file as it was; the message prints the received word as four hex digits.
            if (buffer[indx++] != -21846)
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // From here on LogFile is being changed, so an exception further down leaves it with a
            // partly built channel list.
            LogFile.Channels = new List<DataloggerChannel>();
            // FileVersion is the in-memory format constant, separate from the device version word
            // read on the next line.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            // The version word is only stored; the rest of the buffer is read the same way
            // whatever its value.
            LogFile.Version = buffer[indx++];
            LogFile.AdjustID = buffer[indx++];
            // This count includes the six auxiliary channels (five digital and one cut) created
            // below, not only the sensor channels; the while loop relies on that.
            LogFile.ChannelsCount = buffer[indx++];
            // Each 32-bit counter is two consecutive words combined by MakeUInt in argument order;
            // the casts to ushort reinterpret negative shorts so their bits are not sign-extended
            // when widened.
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)(buffer[indx++]), (ushort)(buffer[indx++]));
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)(buffer[indx++]), (ushort)(buffer[indx++]));
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)(buffer[indx++]), (ushort)(buffer[indx++]));
            // After the fourth counter the cursor points at word 12, the first digital descriptor.
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)(buffer[indx++]), (ushort)(buffer[indx++]));

            //Recebe os dados dos canais digitais
            var digital1Buffer = new DataloggerDigitalChannel(buffer[indx++], buffer[indx++]);
            // Like the first descriptor, each takes two words, passed in read order because C#
            // evaluates arguments left to right; the five together span words 12 to 21.
            var digital2Buffer = new DataloggerDigitalChannel2(buffer[indx++], buffer[indx++]);
            var digital3Buffer = new DataloggerDigitalChannel3(buffer[indx++], buffer[indx++]);
            var digital4Buffer = new DataloggerDigitalChannel4(buffer[indx++], buffer[indx++]);
            var digital5Buffer = new DataloggerDigitalChannel5(buffer[indx++], buffer[indx++]);

            //Buffer de canal digital 1
            var digital1ChannelBuffer = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex,
                SampleRate = digital1Buffer.SampleRate
            };
            // The placeholder joins the list only so the interleaving loop feeds it samples at the
            // descriptor's rate; it is expanded and removed later in UpdateData.
            LogFile.Channels.Add(digital1ChannelBuffer);

            //Buffer de canal digital 2
            var digital2ChannelBuffer = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index,
                SampleRate = digital2Buffer.SampleRate
            };
            LogFile.Channels.Add(digital2ChannelBuffer);

            //Buffer de canal digital 3
            var digital3ChannelBuffer = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index,
                SampleRate = digital3Buffer.SampleRate
            };
            LogFile.Channels.Add(digital3ChannelBuffer);

            //Buffer de canal digital 4
            var digital4ChannelBuffer = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index,
                SampleRate = digital4Buffer.SampleRate
            };
            LogFile.Channels.Add(digital4ChannelBuffer);

            //Buffer de canal digital 5
            var digital5ChannelBuffer = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index,
                SampleRate = digital5Buffer.SampleRate
            };
            // With the fifth placeholder the list holds five channels; the cut placeholder below
            // makes six, which is the starting value of the channel counter.
            LogFile.Channels.Add(digital5ChannelBuffer);

            //Buffer que armazena o CUT MODE do controlador
            var cutChannelBuffer = new DataloggerChannel();
            // The cut type comes from word 22 through TryParseEnum, with the placeholder's current
            // type as the second argument. Unlike sensor channels, its rate from word 23 is not
            // tested for zero; a zero rate makes the modulo below NaN, so this channel would
            // collect no samples.
            cutChannelBuffer.ChannelType = ((int)buffer[indx++]).TryParseEnum(cutChannelBuffer.ChannelType);
            cutChannelBuffer.SampleRate = buffer[indx++];
            // This placeholder only buffers raw cut words; InsertCutChannel later splits them into
            // sixteen channels and the placeholder is then removed.
            LogFile.Channels.Add(cutChannelBuffer);

            //Cria os canais de sensores configurados no FTAdjust
            int count = LogFile.Channels.Count;
            // count starts at six, so ChannelsCount minus six type and rate pairs are read.
            // Example: a ChannelsCount of 10 reads four pairs from words 24 to 31 and samples
            // begin at word 32; a ChannelsCount of six or less reads no pairs.
            while (count < LogFile.ChannelsCount)
            {
                DataloggerChannel channelData = null;
                try
                {
                    //Cria o canal e faz as configurações basicas
                    channelData = new DataloggerChannel();
                    // Each pair is the type word followed by the rate word; the type is converted
                    // with TryParseEnum, passing the new channel's current type as the second
                    // argument.
                    channelData.ChannelType = ((int)buffer[indx++]).TryParseEnum(channelData.ChannelType);
                    channelData.SampleRate = buffer[indx++];
                    // Enable, Visible, Smooth and FixScale come from DataloggerUtils lookups keyed
                    // by channel type; Smooth uses the analog lookup because every channel created
                    // in this loop is analog.
                    channelData.Enable = DataloggerUtils.GetEnabledChannels(channelData.ChannelType);
                    channelData.Visible = DataloggerUtils.GetVisibleChannels(channelData.ChannelType);
                    channelData.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channelData.ChannelType);
                    channelData.MinValue = MeasureValueUtils.GetMeasureMinValue(channelData.ChannelType, LogFile.Adjust);
                    channelData.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channelData.ChannelType, LogFile.Adjust);
                    channelData.FixScale = DataloggerUtils.GetFixedScaleConfig(channelData.ChannelType);

                    channelData.MinValue = 0;
                    channelData.MaxValue = 1;

                    //Configura o canal como sendo canal analógico recebido do controlador
                    channelData.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    //Adiciona o canal na lista de canais
                    LogFile.Channels.Add(channelData);

                    //Verifica se a taxa de amostragem do canal é valida
                    if (channelData.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // A zero sample rate is rejected only after the channel has been added, so it
                    // stays in LogFile.Channels; the catch writes the exception to the console and
                    // throws it again, which ends UpdateData.
                    Console.WriteLine(ex);
                    throw ex;
                }
                // count advances once per parsed pair, never per sample, so exactly ChannelsCount
                // minus six pairs are consumed before the samples.
                count++;
            }

            //Ordenar os canais pela taxa de amostragem
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // The list was just sorted ascending by SampleRate (OrderBy is stable, so equal rates
            // keep their order). This loop walks ticks 1 to 1000 and, at each tick, gives the next
            // word to every channel whose SampleRate divides the tick, in sorted order. SampleRate
            // is therefore a period in ticks: with rates 1, 2 and 5, tick 1 feeds the rate-1
            // channel, tick 2 feeds rates 1 and 2, tick 10 feeds all three; one 1000-tick cycle
            // yields 1000, 500 and 200 samples.
            while (indx < buffer.Count)
            {
                // The 1000-tick cycle repeats while words remain; a rate that does not divide 1000
                // still fires by tick number inside each cycle, e.g. rate 3 fires at ticks 3 to
                // 999 (333 times) and restarts at tick 3 of the next cycle.
                for (int i = 1; i <= 1000; i++)
                {
                    foreach (var channel in LogFile.Channels)
                    {
                        // The modulo is taken on doubles; for a zero rate the result is NaN, which
                        // never equals 0, so such a channel receives nothing.
                        double mod = Convert.ToDouble(i) % Convert.ToDouble(channel.SampleRate);
                        // The bounds test stops in the middle of a tick when the buffer runs out,
                        // so channels late in the sorted order can end with fewer samples than
                        // earlier ones. Each raw word is converted by channel type with
                        // LogFile.Adjust and VERSION.
                        if (mod == 0 && indx < buffer.Count)
                            channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[indx++], LogFile.Adjust, VERSION));
                    }
                }
            }

            //Nessa função é comparado a a quantidade de dados recebidos em cada canal para achar o final do log
            LocateEndTime();

            //Insere o canal de CUT na lista de canais
            InsertCutChannel(cutChannelBuffer);

            //Atualiza os valores dos canais digitais
            digital1Buffer.UpdateValues(digital1ChannelBuffer);
            // UpdateValues must run after the interleaving loop, because it reads the samples the
            // placeholder collected, and before InsertDigitalChannels, so the expanded channels
            // already hold values when they are added.
            digital2Buffer.UpdateValues(digital2ChannelBuffer);
            digital3Buffer.UpdateValues(digital3ChannelBuffer);
            digital4Buffer.UpdateValues(digital4ChannelBuffer);
            digital5Buffer.UpdateValues(digital5ChannelBuffer);

            //Insere os canais digitais na lista de canais
            InsertDigitalChannels(digital1Buffer.Channels);
            // Only expanded channels marked Enable are added; disabled ones are dropped rather
            // than kept hidden.
            InsertDigitalChannels(digital2Buffer.Channels);
            InsertDigitalChannels(digital3Buffer.Channels);
            InsertDigitalChannels(digital4Buffer.Channels);
            InsertDigitalChannels(digital5Buffer.Channels);

            //Remove os canais digitais e de cut da lista de canais (Esses canais são apenas auxiliares)
            LogFile.Channels.Remove(digital1ChannelBuffer);
            // Removal is by reference and comes after the cut and digital channels were derived
            // from these placeholders; removing them earlier would lose their samples.
            LogFile.Channels.Remove(digital2ChannelBuffer);
            LogFile.Channels.Remove(digital3ChannelBuffer);
            LogFile.Channels.Remove(digital4ChannelBuffer);
            LogFile.Channels.Remove(digital5ChannelBuffer);
            LogFile.Channels.Remove(cutChannelBuffer);

            //Cria os canais de flags de ignição
            var veldenixFlagsSensor = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            // Only the first channel of the ignition flags type is expanded; its derived channels
            // are built with the same sample rate, only enabled ones are added, and the source
            // channel is removed like the other placeholders. Without such a channel this step is
            // skipped.
            if (veldenixFlagsSensor != null)
            {
                //Cria os canais digitais de flags
                var showMsgWarningFlag = new DataloggerDigitalVeldeNixFlags(veldenixFlagsSensor.SampleRate);

                //Atualiza os valores dos canais digitais de flags
                showMsgWarningFlag.UpdateValues(veldenixFlagsSensor);

                //Insere os canais digitais de flags de ignição na lista de canais
                InsertDigitalChannels(showMsgWarningFlag.Channels);

                //Remove o canal de flags de ignição
                LogFile.Channels.Remove(veldenixFlagsSensor);
            }

            //Pega as listas de cores indexadas por tipo de canal
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                // Colour, group and order are assigned to every channel present now; math channels
                // are added after this loop, so this code gives them no colour, group or order.
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                // Group and Order feed the final sort in UpdateData, which orders by Group and
                // then by Order.
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            //Cria os canais matemáticos
            InsertMathChannels();

            //Ordena os canais pelo grupo
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            //Calcula o offset do log baseado no canal 2Step
            LocateStartTime();
        }

        //Nessa função é comparado a a quantidade de dados recebidos em cada canal para achar o final do log
        private void LocateEndTime()
        {
            // Starts from the current EndTime, so when no top channel exists the comparison below
            // changes nothing.
            var endTime = LogFile.EndTime;
            // LogFile.TopChannel names a channel type; GetChannelByType can return null when no
            // channel of that type is in the list.
            var topChannel = LogFile.GetChannelByType(LogFile.TopChannel);

            // The candidate end is the time of the top channel's last sample, computed with the
            // OffSetTime in force at the call.
            if (topChannel != null)
                endTime = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);

            // EndTime is only ever lowered here, never raised: with EndTime 12.0 and a last sample
            // at 10.5 it becomes 10.5, while a last sample at 13.0 leaves 12.0.
            if (endTime < LogFile.EndTime)
                LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Sets OffSetTime to the time of the last rising edge on the validated two-step channel,
        /// then recomputes the end time; when that channel is absent nothing changes.
        /// </summary>
        private void LocateStartTime()
        {
            const InSensor.MeasureTypeEnum twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            // Only the first channel of that type is scanned.
            var channel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();
            if (channel != null)
            {
                // count works as a latch: 0 means the previous value was 0 or the scan just
                // started, 1 means a run of ones is under way and its start is already recorded.
                var count = 0;
                var offset = 0.0;
                for (var i = 0; i < channel.Values.Count; i++)
                {
                    // Only a 1 while unlatched records an offset, so each run of ones records its
                    // first sample and a later run overwrites an earlier one. Example: values 0,
                    // 1, 1, 0, 1, 0 record index 1, then index 4, so the offset ends as the time
                    // of index 4. Values other than 0 and 1 neither record nor reset.
                    if (channel.Values[i] == 1 && count == 0)
                    {
                        // GetTime gets the OffSetTime in force before this method, since
                        // OffSetTime is only replaced after the scan.
                        offset = channel.GetTime(i, LogFile.OffSetTime);
                        count = 1;
                    }
                    else if (channel.Values[i] == 0)
                        count = 0;
                }

                // With no rising edge the offset stays 0.0, so OffSetTime is reset to zero even if
                // it held another value.
                LogFile.OffSetTime = offset;
                // StartTime is set to -1 only for a positive offset; with a zero offset StartTime
                // keeps its value.
                if (offset > 0.0)
                    LogFile.StartTime = -1;

                // The end time is recomputed because the offset it depends on has just changed. By
                // now the list is sorted by group, but the end time still follows the top
                // channel's own samples.
                LocateEndTime();
            }
        }

        //Insere os canais matemáticos na lista de canais
        private void InsertMathChannels()
        {
            // Without an Adjust no math channel is created.
            if (LogFile.Adjust == null)
                return;

            var mathChannels = new List<DataloggerChannel>();

            //Cria o canal rmpVsDriveshaft
            try
            {
                // Each math channel is built in its own try with an empty catch, so one that
                // throws is simply left out and the rest are still attempted.
                LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
            }
            catch { }

            //Cria o canal de diferença de velocidade entre eixos dianteiro e traseiro
            try
            {
                LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
            }
            catch { }

            //Cria o canal do RPM baseado no Diferença de velocidade entre eixos
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                // The drive-shaft derived input-shaft RPM is created only when no measured
                // input-shaft RPM channel exists.
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }
            }

            //Cria o canal do rpm baseado no tacho a partir do canal de RPM baseado na diferença de velocidade
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
               LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                // The speed-derived RPM is the last fallback, created only when neither a measured
                // input-shaft RPM nor the drive-shaft derived one is in the list; so at most one
                // derived input-shaft RPM channel is added, and none when a measured one exists.
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }
            }

            //Cria o canal de patinação
            try
            {
                // Created after the RPM fallbacks, so any input-shaft RPM channel added above is
                // already in the list when this factory runs.
                LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
            }
            catch { }

            //Cria o canal de media de temperatura dos cilindros
            try
            {
                LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
            }
            catch { }

            //Cria o canal total flow
            try
            {
                LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
            }
            catch { }

            //Cria o canal de diferença de pressão do combustível
            try
            {
                LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel());
            }
            catch { }

            LogFile.Channels.AddRange(mathChannels);
        }

        //Insere o canal de cut
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            //Cria os canais de cut
            #region Criação dos canais Cut
            var cutSecureModeRpmChannel = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index,
                SampleRate = cutChannelBuffer.SampleRate,
                ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut,
                Smooth = 0,
                Visible = DataloggerUtils.GetVisibleChannels(InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index),
                Enable = DataloggerUtils.GetEnabledChannels(InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index),
                MinValue = 0,
                MaxValue = 100,
            };

            // Like the secure-mode channel above, every cut channel copies the placeholder's
            // sample rate, is marked as a Cut value type with Smooth 0 and a fixed 0 to 100 range,
            // and takes Visible and Enable from DataloggerUtils for its own type; the sixteen
            // differ only in type.
            DataloggerChannel cutRawChannel = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index,
                SampleRate = cutChannelBuffer.SampleRate,
                ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut,
                Smooth = 0,
                Visible = DataloggerUtils.GetVisibleChannels(InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index),
                Enable = DataloggerUtils.GetEnabledChannels(InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index),
                MinValue = 0,
                MaxValue = 100,
            };

            DataloggerChannel cutBurnoutChannel = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index,
                SampleRate = cutChannelBuffer.SampleRate,
                ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut,
                Smooth = 0,
                Visible = DataloggerUtils.GetVisibleChannels(InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index),
                Enable = DataloggerUtils.GetEnabledChannels(InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index),
                MinValue = 0,
                MaxValue = 100,
            };

            DataloggerChannel cutLimitUntraction = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index,
                SampleRate = cutChannelBuffer.SampleRate,
                ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut,
                Smooth = 0,
                Visible = DataloggerUtils.GetVisibleChannels(InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index),
                Enable = DataloggerUtils.GetEnabledChannels(InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index),
                MinValue = 0,
                MaxValue = 100,
            };

            DataloggerChannel cutTwoStepChannel = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index,
                SampleRate = cutChannelBuffer.SampleRate,
                ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut,
                Smooth = 0,
                Visible = DataloggerUtils.GetVisibleChannels(InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index),
                Enable = DataloggerUtils.GetEnabledChannels(InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index),
                MinValue = 0,
                MaxValue = 100,
            };

            DataloggerChannel cutRevlimiterChannel = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index,
                SampleRate = cutChannelBuffer.SampleRate,
                ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut,
                Smooth = 0,
                Visible = DataloggerUtils.GetVisibleChannels(InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index),
                Enable = DataloggerUtils.GetEnabledChannels(InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index),
                MinValue = 0,
                MaxValue = 100,
            };

            DataloggerChannel cutExternLimitChannel = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index,
                SampleRate = cutChannelBuffer.SampleRate,
                ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut,
                Smooth = 0,
                Visible = DataloggerUtils.GetVisibleChannels(InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index),
                Enable = DataloggerUtils.GetEnabledChannels(InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index),
                MinValue = 0,
                MaxValue = 100,
            };

            DataloggerChannel cutDrivelimiterChannel = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index,
                SampleRate = cutChannelBuffer.SampleRate,
                ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut,
                Smooth = 0,
                Visible = DataloggerUtils.GetVisibleChannels(InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index),
                Enable = DataloggerUtils.GetEnabledChannels(InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index),
                MinValue = 0,
                MaxValue = 100,
            };

            DataloggerChannel cutThreeStepChannel = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index,
                SampleRate = cutChannelBuffer.SampleRate,
                ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut,
                Smooth = 0,
                Visible = DataloggerUtils.GetVisibleChannels(InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index),
                Enable = DataloggerUtils.GetEnabledChannels(InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index),
                MinValue = 0,
                MaxValue = 100,
            };

            DataloggerChannel cutMsdCutSecureChannel = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index,
                SampleRate = cutChannelBuffer.SampleRate,
                ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut,
                Smooth = 0,
                Visible = DataloggerUtils.GetVisibleChannels(InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index),
                Enable = DataloggerUtils.GetEnabledChannels(InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index),
                MinValue = 0,
                MaxValue = 100,
            };

            DataloggerChannel cutWheelieChannel = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL,
                SampleRate = cutChannelBuffer.SampleRate,
                ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut,
                Smooth = 0,
                Visible = DataloggerUtils.GetVisibleChannels(InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL),
                Enable = DataloggerUtils.GetEnabledChannels(InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL),
                MinValue = 0,
                MaxValue = 100,
            };

            DataloggerChannel cutDavisChannel = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL,
                SampleRate = cutChannelBuffer.SampleRate,
                ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut,
                Smooth = 0,
                Visible = DataloggerUtils.GetVisibleChannels(InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL),
                Enable = DataloggerUtils.GetEnabledChannels(InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL),
                MinValue = 0,
                MaxValue = 100,
            };

            DataloggerChannel cutGearchangeOutCtrlChannel = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL,
                SampleRate = cutChannelBuffer.SampleRate,
                ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut,
                Smooth = 0,
                Visible = DataloggerUtils.GetVisibleChannels(InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL),
                Enable = DataloggerUtils.GetEnabledChannels(InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL),
                MinValue = 0,
                MaxValue = 100,
            };

            DataloggerChannel cutGearChangeCtrlChannel = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL,
                SampleRate = cutChannelBuffer.SampleRate,
                ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut,
                Smooth = 0,
                Visible = DataloggerUtils.GetVisibleChannels(InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL),
                Enable = DataloggerUtils.GetEnabledChannels(InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL),
                MinValue = 0,
                MaxValue = 100,
            };

            DataloggerChannel cutPitLimitChannel = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL,
                SampleRate = cutChannelBuffer.SampleRate,
                ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut,
                Smooth = 0,
                Visible = DataloggerUtils.GetVisibleChannels(InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL),
                Enable = DataloggerUtils.GetEnabledChannels(InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL),
                MinValue = 0,
                MaxValue = 100,
            };

            DataloggerChannel cutTractionChannel = new DataloggerChannel()
            {
                ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL,
                SampleRate = cutChannelBuffer.SampleRate,
                ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut,
                Smooth = 0,
                Visible = DataloggerUtils.GetVisibleChannels(InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL),
                Enable = DataloggerUtils.GetEnabledChannels(InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL),
                MinValue = 0,
                MaxValue = 100,
            };
            #endregion
            // One pass over the raw cut samples gives each of the sixteen channels exactly one
            // value per sample, so they stay index-aligned with the placeholder and with each
            // other. Values outside 0 to 65535 become 0, and Convert.ToUInt16 rounds any fraction
            // to the nearest integer. The high byte selects the cut type and the low byte is the
            // shown value: 773 = 3 × 256 + 5 gives type 3 and value 5.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                //Pega a informação do buffer
                var aux_Value = cutChannelBuffer.Values[i];

                //Faz a verificação do limite do unsigned short
                if (aux_Value > 65535 || aux_Value < 0)
                    aux_Value = 0;

                //Pega o highByte da informação (informação de CUT)
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(aux_Value));

                //Pega o lowByte da informação (informação que será exibida)
                double val = BitMisc.GetLowByte(Convert.ToUInt16(aux_Value));

                //Divide por canais usando a informação de CUT como filtro
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM) cutSecureModeRpmChannel.Values.Add(val);
                else cutSecureModeRpmChannel.Values.Add(0);

                // For each sample only the channel matching the cut type gets the low byte and
                // every other channel gets 0; a type matching none of the sixteen puts 0 in all of
                // them.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM) cutRawChannel.Values.Add(val);
                else cutRawChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM) cutBurnoutChannel.Values.Add(val);
                else cutBurnoutChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM) cutLimitUntraction.Values.Add(val);
                else cutLimitUntraction.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM) cutTwoStepChannel.Values.Add(val);
                else cutTwoStepChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL) cutRevlimiterChannel.Values.Add(val);
                else cutRevlimiterChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT) cutExternLimitChannel.Values.Add(val);
                else cutExternLimitChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT) cutDrivelimiterChannel.Values.Add(val);
                else cutDrivelimiterChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM) cutThreeStepChannel.Values.Add(val);
                else cutThreeStepChannel.Values.Add(0);

                //Canais de corte do VeldeNix
                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM) cutMsdCutSecureChannel.Values.Add(val);
                else cutMsdCutSecureChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL) cutWheelieChannel.Values.Add(val);
                else cutWheelieChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL) cutDavisChannel.Values.Add(val);
                else cutDavisChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL) cutGearchangeOutCtrlChannel.Values.Add(val);
                else cutGearchangeOutCtrlChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL) cutGearChangeCtrlChannel.Values.Add(val);
                else cutGearChangeCtrlChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL) cutPitLimitChannel.Values.Add(val);
                else cutPitLimitChannel.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL) cutTractionChannel.Values.Add(val);
                else cutTractionChannel.Values.Add(0);
            }

            //Insere o canal de cut_mode na lista de canais
            if (cutSecureModeRpmChannel.Values.Where(x => x > 0).Count() == 0) cutSecureModeRpmChannel.Enable = false;
            // A cut channel with no sample above 0 is forced disabled but still added, unlike
            // expanded digital channels, which are dropped when disabled; otherwise it keeps the
            // Enable value from DataloggerUtils.
            LogFile.Channels.Add(cutSecureModeRpmChannel);

            //Insere o canal de cut1 na lista de canais
            if (cutRawChannel.Values.Where(x => x > 0).Count() == 0) cutRawChannel.Enable = false;
            LogFile.Channels.Add(cutRawChannel);

            //Insere o canal de cut2 na lista de canais
            if (cutBurnoutChannel.Values.Where(x => x > 0).Count() == 0) cutBurnoutChannel.Enable = false;
            LogFile.Channels.Add(cutBurnoutChannel);

            //Insere o canal de cut3 na lista de canais
            if (cutLimitUntraction.Values.Where(x => x > 0).Count() == 0) cutLimitUntraction.Enable = false;
            LogFile.Channels.Add(cutLimitUntraction);

            //Insere o canal de cut4 na lista de canais
            if (cutTwoStepChannel.Values.Where(x => x > 0).Count() == 0) cutTwoStepChannel.Enable = false;
            LogFile.Channels.Add(cutTwoStepChannel);

            //Insere o canal de cut5 na lista de canais
            if (cutRevlimiterChannel.Values.Where(x => x > 0).Count() == 0) cutRevlimiterChannel.Enable = false;
            LogFile.Channels.Add(cutRevlimiterChannel);

            //Insere o canal de cutexternlimit na lista de canais
            if (cutExternLimitChannel.Values.Where(x => x > 0).Count() == 0) cutExternLimitChannel.Enable = false;
            LogFile.Channels.Add(cutExternLimitChannel);

            //Insere o canal de drivelimiter na lista de canais
            if (cutDrivelimiterChannel.Values.Where(x => x > 0).Count() == 0) cutDrivelimiterChannel.Enable = false;
            LogFile.Channels.Add(cutDrivelimiterChannel);

            //Insere o canal de cutthreestepcut na lista de canais
            if (cutThreeStepChannel.Values.Where(x => x > 0).Count() == 0) cutThreeStepChannel.Enable = false;
            LogFile.Channels.Add(cutThreeStepChannel);

            //Insere os canais de Cut de VeldeNix na lista de canais
            if (cutMsdCutSecureChannel.Values.Where(x => x > 0).Count() == 0) cutMsdCutSecureChannel.Enable = false;
            LogFile.Channels.Add(cutMsdCutSecureChannel);

            // The remaining channels follow the same rule; their insertion order only matters
            // where Group and Order tie, because the final sort in UpdateData is stable.
            if (cutWheelieChannel.Values.Where(x => x > 0).Count() == 0) cutWheelieChannel.Enable = false;
            LogFile.Channels.Add(cutWheelieChannel);

            if (cutDavisChannel.Values.Where(x => x > 0).Count() == 0) cutDavisChannel.Enable = false;
            LogFile.Channels.Add(cutDavisChannel);

            if (cutGearchangeOutCtrlChannel.Values.Where(x => x > 0).Count() == 0) cutGearchangeOutCtrlChannel.Enable = false;
            LogFile.Channels.Add(cutGearchangeOutCtrlChannel);

            if (cutGearChangeCtrlChannel.Values.Where(x => x > 0).Count() == 0) cutGearChangeCtrlChannel.Enable = false;
            LogFile.Channels.Add(cutGearChangeCtrlChannel);

            if (cutPitLimitChannel.Values.Where(x => x > 0).Count() == 0) cutPitLimitChannel.Enable = false;
            LogFile.Channels.Add(cutPitLimitChannel);

            if (cutTractionChannel.Values.Where(x => x > 0).Count() == 0) cutTractionChannel.Enable = false;
            LogFile.Channels.Add(cutTractionChannel);
        }

        //Insere os canais digitais
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            //Remove os canais não configurados pelo usuario
            var channels = list.Where(x => x.Enable).ToList();
            // Adds the enabled channels in list order; the list passed in is not changed.
            foreach (var channel in channels)
                LogFile.Channels.Add(channel);
        }
    }
}
