/*
 * Decodes a datalogger's raw word buffer into the channels of a DataloggerFile, then shapes those
 * channels for display. UpdateData reads a fixed header, the channel descriptors and the
 * interleaved sample words. It then passes the raw digital and cut channels to helpers that expand
 * them into separate channels, and removes the raw ones. After that it sets colour, group and
 * order, adds math channels, sorts the list and adjusts the start and end times. Every step writes
 * into the shared LogFile, so the constructor must set it before UpdateData runs. Each private
 * helper relies on the channel state UpdateData has built by the time it is called.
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
    /// Converts buffers whose analog samples are scaled by GetMeasureValue with the version number
    /// 148. The only state it keeps is the LogFile it fills.
    /// </summary>
    public class Converter_148 : IConverter
    {
        /// <summary>
        /// The file being built. UpdateData overwrites its header fields and replaces its Channels
        /// list rather than appending, so a second call starts the channel list over.
        /// </summary>
        public DataloggerFile LogFile { get; set; }
        /// <summary>
        /// Passed to GetMeasureValue for every sample in the data section, so value scaling depends
        /// on it. It is never compared with the version word read from the buffer.
        /// </summary>
        private static readonly int VERSION = 148;

        /// <summary>
        /// Only stores the target file; no decoding happens until UpdateData is called.
        /// </summary>
        public Converter_148(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust ID from the header position UpdateData uses, word 2, after the start
        /// marker and version, without checking the marker. Example: a buffer starting -21846, 148,
        /// 7 returns 7, and a buffer of two or fewer words returns -1.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;
        }

        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // i is the single read cursor through the buffer and every buffer[i++] advances it, so
            // the order of the reads below defines the file format and must not be rearranged.
            int i = 0;

            // The first word must equal -21846; the error message shows the word as four hex
            // digits. An empty buffer fails here with ArgumentOutOfRangeException from the list
            // indexer instead.
            if (buffer[i++] != -21846)
                throw new Exception("Identificador de inicio de log inválido => " + "0x" + buffer[0].ToString("X4"));

            // A new list, so channels left from an earlier call are discarded.
            LogFile.Channels = new List<DataloggerChannel>();
            // FileVersion is the DataloggerFile format constant, not a buffer value, while Version
            // below is taken from word 1.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[i++];
            LogFile.AdjustID = buffer[i++];
            // ChannelsCount includes the four digital channels and the cut channel, so the
            // descriptor loop below reads only ChannelsCount minus 5 pairs.
            LogFile.ChannelsCount = buffer[i++];
            // Each digital constructor consumes two words. C# evaluates arguments left to right,
            // so the first argument of each pair is the earlier word: words 4 to 11 for the four
            // objects.
            var dig1 = new DataloggerDigitalChannel(buffer[i++], buffer[i++]);
            var dig2 = new DataloggerDigitalChannel2(buffer[i++], buffer[i++]);
            var dig3 = new DataloggerDigitalChannel3(buffer[i++], buffer[i++]);
            var dig4 = new DataloggerDigitalChannel4(buffer[i++], buffer[i++]);

            // These four channels only collect raw words in the sample loop. Their SampleRate
            // comes from the digital objects, and they are removed once UpdateValues has expanded
            // them.
            DataloggerChannel dig1_chanConfig = new DataloggerChannel();
            dig1_chanConfig.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            dig1_chanConfig.SampleRate = dig1.SampleRate;
            LogFile.Channels.Add(dig1_chanConfig);

            DataloggerChannel dig2_chanConfig = new DataloggerChannel();
            dig2_chanConfig.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            dig2_chanConfig.SampleRate = dig2.SampleRate;
            LogFile.Channels.Add(dig2_chanConfig);

            DataloggerChannel dig3_chanConfig = new DataloggerChannel();
            dig3_chanConfig.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            dig3_chanConfig.SampleRate = dig3.SampleRate;
            LogFile.Channels.Add(dig3_chanConfig);

            DataloggerChannel dig4_chanConfig = new DataloggerChannel();
            dig4_chanConfig.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            dig4_chanConfig.SampleRate = dig4.SampleRate;
            LogFile.Channels.Add(dig4_chanConfig);

            DataloggerChannel cut_parameter_chan = new DataloggerChannel();
            // Words 12 and 13 describe the raw cut channel. The type word goes through
            // TryParseEnum with the channel's current type as the fallback, and the rate word is
            // used directly. InsertCutChannel splits its values later.
            cut_parameter_chan.ChannelType = ((int)buffer[i++]).TryParseEnum(cut_parameter_chan.ChannelType);
            cut_parameter_chan.SampleRate = buffer[i++];
            LogFile.Channels.Add(cut_parameter_chan);

            // Starts at 5, the number of channels added so far. With ChannelsCount 8, three
            // descriptors are read from words 14 to 19 and samples start at word 20. With
            // ChannelsCount 5 or less, no descriptor is read and samples start at word 14.
            for (int channel = LogFile.Channels.Count; channel < LogFile.ChannelsCount; channel++)
            {
                try
                {
                    DataloggerChannel mChannel = new DataloggerChannel();
                    mChannel.ChannelType = ((int)buffer[i++]).TryParseEnum(mChannel.ChannelType);
                    mChannel.SampleRate = buffer[i++];
                    // Enable, Visible, Smooth and FixScale come from per-type tables in
                    // DataloggerUtils, not from the buffer.
                    mChannel.Enable = DataloggerUtils.GetEnabledChannels(mChannel.ChannelType);
                    mChannel.Visible = DataloggerUtils.GetVisibleChannels(mChannel.ChannelType);
                    mChannel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, mChannel.ChannelType);
                    mChannel.MinValue = mChannel.ChannelType.GetMeasureMinValue(LogFile.Adjust);
                    mChannel.MaxValue = mChannel.ChannelType.GetMeasureMaxValue(LogFile.Adjust);
                    mChannel.FixScale = DataloggerUtils.GetFixedScaleConfig(mChannel.ChannelType);
                    mChannel.MinValue = 0;
                    mChannel.MaxValue = 1;
                    mChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;
                    LogFile.Channels.Add(mChannel);

                    // The check runs after Add, so a channel with rate 0 is already in
                    // LogFile.Channels when the exception leaves UpdateData. LogFile keeps the
                    // header fields set so far.
                    if (mChannel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception es)
                {
                    // The exception is written to the console and thrown again, so callers still
                    // see the failure.
                    Console.WriteLine(es);
                    throw es;
                }
            }

            // Sorting by SampleRate, placeholders included, fixes the order in which channels take
            // words within each tick of the loop below. OrderBy is stable, so channels with equal
            // rates keep their declaration order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Each pass of the outer loop reads one block of 1000 ticks. A channel takes a word on
            // every tick that is a multiple of its SampleRate, so per block rate 1 takes 1000
            // words, rate 10 takes 100 and rate 100 takes 10. Example: at tick 100, channels with
            // rates 1, 10 and 100 each read one word, in that sorted order.
            while (i < buffer.Count)
            {
                //Lê segundo do buffer e insere em cada canal as amostras dentro do segundo;
                for (int currSample = 1; currSample <= 1000; currSample++)
                {
                    foreach (DataloggerChannel chan in LogFile.Channels)
                    {
                        // With SampleRate 0 the double remainder is NaN, which never equals 0, so
                        // such a channel collects no values.
                        double mod = (Convert.ToDouble(currSample) % Convert.ToDouble(chan.SampleRate));
                        if (mod == 0)
                        {
                            // Stops reading when the buffer runs out partway through a block. The
                            // remaining ticks are still iterated without reading, so in the last
                            // block channels later in the order can end with fewer values.
                            if (i < buffer.Count)
                                chan.Values.Add(chan.ChannelType.GetMeasureValue(buffer[i++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            //Relocaliza tempo final
            LocateEndTime();

            // Converte canais de cortes
            InsertCutChannel(cut_parameter_chan);

            //Atualiza os valores dos canais digitais
            dig1.UpdateValues(dig1_chanConfig);
            // Each UpdateValues gets the placeholder that collected its raw words. These calls
            // therefore have to come after the sample loop and before the placeholders are removed
            // below.
            dig2.UpdateValues(dig2_chanConfig);
            dig3.UpdateValues(dig3_chanConfig);
            dig4.UpdateValues(dig4_chanConfig);

            //Insere os canais digitais para visualização
            InsertDigitalChannels(dig1.Channels);
            // Only the enabled channels from each digital object's Channels list are added.
            InsertDigitalChannels(dig2.Channels);
            InsertDigitalChannels(dig3.Channels);
            InsertDigitalChannels(dig4.Channels);

            // Removes the raw placeholders and the raw cut channel once their values have been
            // expanded, so the list keeps only the decoded channels.
            LogFile.Channels.Remove(dig1_chanConfig);
            LogFile.Channels.Remove(dig2_chanConfig);
            LogFile.Channels.Remove(dig3_chanConfig);
            LogFile.Channels.Remove(dig4_chanConfig);
            LogFile.Channels.Remove(cut_parameter_chan);

            // Updating channels' color
            for (int i2 = 0; i2 < LogFile.Channels.Count; i2++)
            {
                // Applies to every channel present at this point, including the decoded digital
                // and cut channels. Math channels are added afterwards and keep whatever their
                // creators set. Group and Order set here drive the final sort by Group, then
                // Order.
                LogFile.Channels[i2].ColorR = LogFile.Channels[i2].ChannelType.GetChannelColor().R;
                LogFile.Channels[i2].ColorG = LogFile.Channels[i2].ChannelType.GetChannelColor().G;
                LogFile.Channels[i2].ColorB = LogFile.Channels[i2].ChannelType.GetChannelColor().B;
                LogFile.Channels[i2].Group = LogFile.Channels[i2].ChannelType.GetGroupChannels();
                LogFile.Channels[i2].Order = LogFile.Channels[i2].ChannelType.GetOrderChannels();
            }

            //Insere os canais matemáticos
            InsertMathChannels();

            //Ordemam os canais por grupo e ordem de visualização no gráfico.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            //Relocaliza tempo inicial e final
            LocateStartTime();
        }


        /// <summary>
        /// Can only move EndTime earlier. It takes the time of the last sample of the channel whose
        /// type is LogFile.TopChannel, computed with the current OffSetTime, and keeps it only if
        /// it is smaller. With no such channel EndTime is unchanged. It is called again after
        /// OffSetTime changes so the new offset can affect the result.
        /// </summary>
        private void LocateEndTime()
        {
            // Starts equal to EndTime, so the comparison below is false when no top channel is
            // found.
            double topTimeOfLog = LogFile.EndTime;
            DataloggerChannel topChannelConfig = LogFile.GetChannelByType(LogFile.TopChannel);

            if (topChannelConfig != null)
                topTimeOfLog = topChannelConfig.GetTime(topChannelConfig.Values.Count - 1, LogFile.OffSetTime);
            if (topTimeOfLog < LogFile.EndTime)
                LogFile.EndTime = topTimeOfLog;
        }

        private void LocateStartTime()
        {
            // Looks in the final sorted list. If no channel of this type is present, OffSetTime,
            // StartTime and EndTime are left as they are.
            InSensor.MeasureTypeEnum START_ENUM = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            DataloggerChannel dgStartConfig = LogFile.Channels.Where(x => x.ChannelType == START_ENUM).FirstOrDefault();

            if (dgStartConfig != null)
            {
                // pulso stays true through a run of 1 values, so only the first 1 of each run
                // updates offset.
                bool pulso = false;
                double offset = 0;

                // offset is overwritten at every rising edge, so it ends as the time of the last
                // one. Example: values 0,1,1,0,1 give edges at indexes 1 and 4, and offset is the
                // time of index 4. Values other than 0 and 1 neither start nor end a run.
                for (int i = 0; i < dgStartConfig.Values.Count; i++)
                {
                    if (dgStartConfig.Values[i] == 1 && !pulso)
                    {
                        //Detectando pulso de armação.
                        offset = dgStartConfig.GetTime(i, LogFile.OffSetTime);
                        pulso = true;
                    }
                    else if (dgStartConfig.Values[i] == 0)
                    {
                        //Detectando pulso de armação.
                        pulso = false;
                    }
                }
                // When the channel never reaches 1, or has no values, offset stays 0 and
                // OffSetTime is reset to 0.
                LogFile.OffSetTime = offset;
                // StartTime is set to -1 only when a positive offset was found; otherwise it keeps
                // its value.
                if (offset > 0) LogFile.StartTime = -1;
                // Recomputes the end time because OffSetTime has just changed.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Adds channels that LogFile derives from the existing channels and the adjust. Each
        /// creator is wrapped in an empty catch, so a channel that cannot be built is left out and
        /// the remaining creators still run.
        /// </summary>
        private void InsertMathChannels()
        {
            // With no adjust, no math channel is attempted.
            if (LogFile.Adjust == null)
                return;

            List<DataloggerChannel> mathChans = new List<DataloggerChannel>();

            //Rpm vs Driveshaft
            try { LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel()); } catch { }

            //Diferencial Speed
            try { LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel()); } catch { }

            //Averiguar se possui está canal de RPM real no adjust.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                // The driveshaft-based input-shaft channel is tried only when no measured
                // input-shaft RPM channel exists. The check relies on each created channel's
                // ChannelType.
                try { LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel()); } catch { }
            }

            // Fallback for the same quantity: the speed-based channel is tried only when neither
            // the measured channel nor the driveshaft-based one is in the list.
            if (LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null
                && LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                //Tenta gera o canal a partir da velocidade da roda e diferencial.
                try { LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel()); } catch { }
            }

            //Inserindo canais matamáticos.
            try { LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel()); } catch { }

            //EGT Média
            try { LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel()); } catch { }

            //Atualiza a lista de canais.
            LogFile.Channels.AddRange(mathChans);
        }

        /// <summary>
        /// Splits each word of the raw cut channel into a cut type, taken from the high byte, and a
        /// value, taken from the low byte, and spreads them over 16 channels, one per cut type.
        /// Every raw sample adds exactly one value to each of the 16 channels: the low byte where
        /// the type matches and 0 elsewhere. All 16 therefore stay the same length as the raw
        /// channel and time-aligned with it at its SampleRate.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // All 16 channels share this setup: the raw channel's rate, value type Cut, no
            // smoothing, Visible and Enable looked up by type, and a 0 to 100 scale.
            DataloggerChannel cut_type_0_Channel = new DataloggerChannel();
            cut_type_0_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cut_type_0_Channel.SampleRate = cutChannelBuffer.SampleRate;
            cut_type_0_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_type_0_Channel.Smooth = 0;
            cut_type_0_Channel.Visible = DataloggerUtils.GetVisibleChannels(cut_type_0_Channel.ChannelType);
            cut_type_0_Channel.Enable = DataloggerUtils.GetEnabledChannels(cut_type_0_Channel.ChannelType);
            cut_type_0_Channel.MinValue = 0;
            cut_type_0_Channel.MaxValue = 100;

            DataloggerChannel cut_type_1_Channel = new DataloggerChannel();
            cut_type_1_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cut_type_1_Channel.SampleRate = cutChannelBuffer.SampleRate;
            cut_type_1_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_type_1_Channel.Smooth = 0;
            cut_type_1_Channel.Visible = DataloggerUtils.GetVisibleChannels(cut_type_1_Channel.ChannelType);
            cut_type_1_Channel.Enable = DataloggerUtils.GetEnabledChannels(cut_type_1_Channel.ChannelType);
            cut_type_1_Channel.MinValue = 0;
            cut_type_1_Channel.MaxValue = 100;

            DataloggerChannel cut_type_2_Channel = new DataloggerChannel();
            cut_type_2_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cut_type_2_Channel.SampleRate = cutChannelBuffer.SampleRate;
            cut_type_2_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_type_2_Channel.Smooth = 0;
            cut_type_2_Channel.Visible = DataloggerUtils.GetVisibleChannels(cut_type_2_Channel.ChannelType);
            cut_type_2_Channel.Enable = DataloggerUtils.GetEnabledChannels(cut_type_2_Channel.ChannelType);
            cut_type_2_Channel.MinValue = 0;
            cut_type_2_Channel.MaxValue = 100;

            DataloggerChannel cut_type_3_Channel = new DataloggerChannel();
            cut_type_3_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cut_type_3_Channel.SampleRate = cutChannelBuffer.SampleRate;
            cut_type_3_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_type_3_Channel.Smooth = 0;
            cut_type_3_Channel.Visible = DataloggerUtils.GetVisibleChannels(cut_type_3_Channel.ChannelType);
            cut_type_3_Channel.Enable = DataloggerUtils.GetEnabledChannels(cut_type_3_Channel.ChannelType);
            cut_type_3_Channel.MinValue = 0;
            cut_type_3_Channel.MaxValue = 100;

            DataloggerChannel cut_type_4_Channel = new DataloggerChannel();
            cut_type_4_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cut_type_4_Channel.SampleRate = cutChannelBuffer.SampleRate;
            cut_type_4_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_type_4_Channel.Smooth = 0;
            cut_type_4_Channel.Visible = DataloggerUtils.GetVisibleChannels(cut_type_4_Channel.ChannelType);
            cut_type_4_Channel.Enable = DataloggerUtils.GetEnabledChannels(cut_type_4_Channel.ChannelType);
            cut_type_4_Channel.MinValue = 0;
            cut_type_4_Channel.MaxValue = 100;

            DataloggerChannel cut_type_5_Channel = new DataloggerChannel();
            cut_type_5_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cut_type_5_Channel.SampleRate = cutChannelBuffer.SampleRate;
            cut_type_5_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_type_5_Channel.Smooth = 0;
            cut_type_5_Channel.Visible = DataloggerUtils.GetVisibleChannels(cut_type_5_Channel.ChannelType);
            cut_type_5_Channel.Enable = DataloggerUtils.GetEnabledChannels(cut_type_5_Channel.ChannelType);
            cut_type_5_Channel.MinValue = 0;
            cut_type_5_Channel.MaxValue = 100;

            DataloggerChannel cut_type_6_Channel = new DataloggerChannel();
            cut_type_6_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cut_type_6_Channel.SampleRate = cutChannelBuffer.SampleRate;
            cut_type_6_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_type_6_Channel.Smooth = 0;
            cut_type_6_Channel.Visible = DataloggerUtils.GetVisibleChannels(cut_type_6_Channel.ChannelType);
            cut_type_6_Channel.Enable = DataloggerUtils.GetEnabledChannels(cut_type_6_Channel.ChannelType);
            cut_type_6_Channel.MinValue = 0;
            cut_type_6_Channel.MaxValue = 100;

            DataloggerChannel cut_type_7_Channel = new DataloggerChannel();
            cut_type_7_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cut_type_7_Channel.SampleRate = cutChannelBuffer.SampleRate;
            cut_type_7_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_type_7_Channel.Smooth = 0;
            cut_type_7_Channel.Visible = DataloggerUtils.GetVisibleChannels(cut_type_7_Channel.ChannelType);
            cut_type_7_Channel.Enable = DataloggerUtils.GetEnabledChannels(cut_type_7_Channel.ChannelType);
            cut_type_7_Channel.MinValue = 0;
            cut_type_7_Channel.MaxValue = 100;

            DataloggerChannel cut_type_8_Channel = new DataloggerChannel();
            cut_type_8_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cut_type_8_Channel.SampleRate = cutChannelBuffer.SampleRate;
            cut_type_8_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_type_8_Channel.Smooth = 0;
            cut_type_8_Channel.Visible = DataloggerUtils.GetVisibleChannels(cut_type_8_Channel.ChannelType);
            cut_type_8_Channel.Enable = DataloggerUtils.GetEnabledChannels(cut_type_8_Channel.ChannelType);
            cut_type_8_Channel.MinValue = 0;
            cut_type_8_Channel.MaxValue = 100;

            DataloggerChannel cut_type_9_Channel = new DataloggerChannel();
            cut_type_9_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cut_type_9_Channel.SampleRate = cutChannelBuffer.SampleRate;
            cut_type_9_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_type_9_Channel.Smooth = 0;
            cut_type_9_Channel.Visible = DataloggerUtils.GetVisibleChannels(cut_type_9_Channel.ChannelType);
            cut_type_9_Channel.Enable = DataloggerUtils.GetEnabledChannels(cut_type_9_Channel.ChannelType);
            cut_type_9_Channel.MinValue = 0;
            cut_type_9_Channel.MaxValue = 100;

            DataloggerChannel cut_type_10_Channel = new DataloggerChannel();
            cut_type_10_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cut_type_10_Channel.SampleRate = cutChannelBuffer.SampleRate;
            cut_type_10_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_type_10_Channel.Smooth = 0;
            cut_type_10_Channel.Visible = DataloggerUtils.GetVisibleChannels(cut_type_10_Channel.ChannelType);
            cut_type_10_Channel.Enable = DataloggerUtils.GetEnabledChannels(cut_type_10_Channel.ChannelType);
            cut_type_10_Channel.MinValue = 0;
            cut_type_10_Channel.MaxValue = 100;

            DataloggerChannel cut_type_11_Channel = new DataloggerChannel();
            cut_type_11_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cut_type_11_Channel.SampleRate = cutChannelBuffer.SampleRate;
            cut_type_11_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_type_11_Channel.Smooth = 0;
            cut_type_11_Channel.Visible = DataloggerUtils.GetVisibleChannels(cut_type_11_Channel.ChannelType);
            cut_type_11_Channel.Enable = DataloggerUtils.GetEnabledChannels(cut_type_11_Channel.ChannelType);
            cut_type_11_Channel.MinValue = 0;
            cut_type_11_Channel.MaxValue = 100;

            DataloggerChannel cut_type_12_Channel = new DataloggerChannel();
            cut_type_12_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cut_type_12_Channel.SampleRate = cutChannelBuffer.SampleRate;
            cut_type_12_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_type_12_Channel.Smooth = 0;
            cut_type_12_Channel.Visible = DataloggerUtils.GetVisibleChannels(cut_type_12_Channel.ChannelType);
            cut_type_12_Channel.Enable = DataloggerUtils.GetEnabledChannels(cut_type_12_Channel.ChannelType);
            cut_type_12_Channel.MinValue = 0;
            cut_type_12_Channel.MaxValue = 100;

            DataloggerChannel cut_type_13_Channel = new DataloggerChannel();
            cut_type_13_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cut_type_13_Channel.SampleRate = cutChannelBuffer.SampleRate;
            cut_type_13_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_type_13_Channel.Smooth = 0;
            cut_type_13_Channel.Visible = DataloggerUtils.GetVisibleChannels(cut_type_13_Channel.ChannelType);
            cut_type_13_Channel.Enable = DataloggerUtils.GetEnabledChannels(cut_type_13_Channel.ChannelType);
            cut_type_13_Channel.MinValue = 0;
            cut_type_13_Channel.MaxValue = 100;

            DataloggerChannel cut_type_14_Channel = new DataloggerChannel();
            cut_type_14_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            cut_type_14_Channel.SampleRate = cutChannelBuffer.SampleRate;
            cut_type_14_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_type_14_Channel.Smooth = 0;
            cut_type_14_Channel.Visible = DataloggerUtils.GetVisibleChannels(cut_type_14_Channel.ChannelType);
            cut_type_14_Channel.Enable = DataloggerUtils.GetEnabledChannels(cut_type_14_Channel.ChannelType);
            cut_type_14_Channel.MinValue = 0;
            cut_type_14_Channel.MaxValue = 100;

            DataloggerChannel cut_type_15_Channel = new DataloggerChannel();
            cut_type_15_Channel.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            cut_type_15_Channel.SampleRate = cutChannelBuffer.SampleRate;
            cut_type_15_Channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_type_15_Channel.Smooth = 0;
            cut_type_15_Channel.Visible = DataloggerUtils.GetVisibleChannels(cut_type_15_Channel.ChannelType);
            cut_type_15_Channel.Enable = DataloggerUtils.GetEnabledChannels(cut_type_15_Channel.ChannelType);
            cut_type_15_Channel.MinValue = 0;
            cut_type_15_Channel.MaxValue = 100;

            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                var _val = cutChannelBuffer.Values[i];
                // Values outside 0 to 65535 are replaced by 0 so Convert.ToUInt16 cannot overflow,
                // and a 0 word then gives cut type 0 with value 0. Convert.ToUInt16 rounds any
                // fractional value to the nearest integer.
                if (_val > UInt16.MaxValue || _val < UInt16.MinValue) _val = 0;

                // The high byte is cast straight to CutTypeEnum. A byte that matches none of the
                // types compared below adds 0 to every channel for that sample.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(_val));
                double value = BitMisc.GetLowByte(Convert.ToUInt16(_val));

                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM) cut_type_0_Channel.Values.Add(value); else cut_type_0_Channel.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM) cut_type_1_Channel.Values.Add(value); else cut_type_1_Channel.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM) cut_type_2_Channel.Values.Add(value); else cut_type_2_Channel.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM) cut_type_3_Channel.Values.Add(value); else cut_type_3_Channel.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM) cut_type_4_Channel.Values.Add(value); else cut_type_4_Channel.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL) cut_type_5_Channel.Values.Add(value); else cut_type_5_Channel.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT) cut_type_6_Channel.Values.Add(value); else cut_type_6_Channel.Values.Add(0);
                // Samples of type CUT_DRIVESHAFT_LIMIT feed the channel typed
                // CUT_DRVSHFTLIMITER_Index.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT) cut_type_7_Channel.Values.Add(value); else cut_type_7_Channel.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM) cut_type_8_Channel.Values.Add(value); else cut_type_8_Channel.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM) cut_type_9_Channel.Values.Add(value); else cut_type_9_Channel.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL) cut_type_10_Channel.Values.Add(value); else cut_type_10_Channel.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL) cut_type_11_Channel.Values.Add(value); else cut_type_11_Channel.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL) cut_type_12_Channel.Values.Add(value); else cut_type_12_Channel.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL) cut_type_13_Channel.Values.Add(value); else cut_type_13_Channel.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL) cut_type_14_Channel.Values.Add(value); else cut_type_14_Channel.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL) cut_type_15_Channel.Values.Add(value); else cut_type_15_Channel.Values.Add(0);
            }

            // A cut channel with no value above 0 is still added, only disabled. Disabled digital
            // channels, by contrast, are not added at all.
            if (cut_type_0_Channel.Values.Where(x => x > 0).Count() == 0) cut_type_0_Channel.Enable = false;
            LogFile.Channels.Add(cut_type_0_Channel);

            if (cut_type_1_Channel.Values.Where(x => x > 0).Count() == 0) cut_type_1_Channel.Enable = false;
            LogFile.Channels.Add(cut_type_1_Channel);

            if (cut_type_2_Channel.Values.Where(x => x > 0).Count() == 0) cut_type_2_Channel.Enable = false;
            LogFile.Channels.Add(cut_type_2_Channel);

            if (cut_type_3_Channel.Values.Where(x => x > 0).Count() == 0) cut_type_3_Channel.Enable = false;
            LogFile.Channels.Add(cut_type_3_Channel);

            if (cut_type_4_Channel.Values.Where(x => x > 0).Count() == 0) cut_type_4_Channel.Enable = false;
            LogFile.Channels.Add(cut_type_4_Channel);

            if (cut_type_5_Channel.Values.Where(x => x > 0).Count() == 0) cut_type_5_Channel.Enable = false;
            LogFile.Channels.Add(cut_type_5_Channel);

            if (cut_type_6_Channel.Values.Where(x => x > 0).Count() == 0) cut_type_6_Channel.Enable = false;
            LogFile.Channels.Add(cut_type_6_Channel);

            if (cut_type_7_Channel.Values.Where(x => x > 0).Count() == 0) cut_type_7_Channel.Enable = false;
            LogFile.Channels.Add(cut_type_7_Channel);

            if (cut_type_8_Channel.Values.Where(x => x > 0).Count() == 0) cut_type_8_Channel.Enable = false;
            LogFile.Channels.Add(cut_type_8_Channel);

            if (cut_type_9_Channel.Values.Where(x => x > 0).Count() == 0) cut_type_9_Channel.Enable = false;
            LogFile.Channels.Add(cut_type_9_Channel);

            if (cut_type_10_Channel.Values.Where(x => x > 0).Count() == 0) cut_type_10_Channel.Enable = false;
            LogFile.Channels.Add(cut_type_10_Channel);

            if (cut_type_11_Channel.Values.Where(x => x > 0).Count() == 0) cut_type_11_Channel.Enable = false;
            LogFile.Channels.Add(cut_type_11_Channel);

            if (cut_type_12_Channel.Values.Where(x => x > 0).Count() == 0) cut_type_12_Channel.Enable = false;
            LogFile.Channels.Add(cut_type_12_Channel);

            if (cut_type_13_Channel.Values.Where(x => x > 0).Count() == 0) cut_type_13_Channel.Enable = false;
            LogFile.Channels.Add(cut_type_13_Channel);

            if (cut_type_14_Channel.Values.Where(x => x > 0).Count() == 0) cut_type_14_Channel.Enable = false;
            LogFile.Channels.Add(cut_type_14_Channel);

            if (cut_type_15_Channel.Values.Where(x => x > 0).Count() == 0) cut_type_15_Channel.Enable = false;
            LogFile.Channels.Add(cut_type_15_Channel);
        }

        /// <summary>
        /// Adds only the channels whose Enable is true, so disabled ones are absent from LogFile
        /// rather than present and hidden. An empty list adds nothing.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> digitals = list.Where(x => x.Enable == true).ToList();
            foreach (DataloggerChannel _chan in digitals)
                LogFile.Channels.Add(_chan);
        }


    }
}
