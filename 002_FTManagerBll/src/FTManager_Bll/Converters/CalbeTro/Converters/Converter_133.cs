/*
 * Turns the raw 16-bit word buffer of a version 133 datalogger log into the channel list of
 * LogFile. UpdateData checks the start marker and reads the header: three digital index channels,
 * one cut channel and the analog channel descriptors. It then deals the remaining words to those
 * channels slot by slot, following the LOG_STRUCT schedule. Once samples are in, it derives flow
 * channels from injector duty channels, splits the packed cut channel per cut type, expands the
 * three digital index channels, drops the four raw source channels, then sets colors, groups and
 * order and sorts. LocateEndTime only lowers EndTime to the top channel's last sample, and
 * LocateStartTime moves OffSetTime to the two-step activation; every step mutates the shared
 * LogFile, so the fixed order matters.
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
    /// Fills the DataloggerFile given at construction; apart from GetAdjustID and
    /// CreateFlowChannel, the methods write their results into LogFile instead of returning them.
    /// </summary>
    public class Converter_133 : IConverter
    {
        /// <summary>
        /// Format number passed to MeasureValueUtils.GetMeasureValue with every raw sample, so how
        /// a word is converted can depend on the log version.
        /// </summary>
        private static readonly int VERSION = 133;
        /// <summary>
        /// Forty-slot read schedule. In each slot a channel is read only if its sample rate is at
        /// most the slot value, so per 40-slot cycle a rate 5 channel is read 40 times, rate 10 20
        /// times, rate 20 10 times, rate 40 5 times and rate 200 once, which is 200 divided by the
        /// rate.
        /// </summary>
        private static readonly int[] LOG_STRUCT = { 5, 10, 5, 20, 5, 10, 5, 40, 5, 10, 5, 20, 5, 10, 5, 40, 5, 10, 5, 20, 5, 10, 5, 40, 5, 10, 5, 20, 5, 10, 5, 40, 5, 10, 5, 20, 5, 10, 5, 200 };

        /// <summary>
        /// Target of the conversion; UpdateData replaces its Channels list and header fields, so
        /// converting twice into the same instance keeps only the second log.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Only stores the target file; nothing is read until UpdateData runs.
        /// </summary>
        public Converter_133(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust id from word 2, the same word UpdateData stores in AdjustID; for a
        /// buffer of two words or fewer it returns -1 instead of letting the index throw.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];

            return -1;
        }

        /// <summary>
        /// Expects at least twelve header words plus two words per analog channel; a shorter buffer
        /// makes a List index throw ArgumentOutOfRangeException. settings is not read here. Errors
        /// are raised as plain Exception with a message, and a zero sample rate throws after
        /// Channels has already been replaced, leaving LogFile partly filled.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            #region Verifica Log inválido

            // Word 0 must be the 0xAAAA start marker; unchecked is needed because 0xAAAA is above
            // short.MaxValue, so the cast yields the same negative short the buffer holds.
            if (buffer[0] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            #endregion Verifica Log inválido

            #region Carrega configurações

            // Starting from a new list keeps channels of an earlier conversion out of this log.
            LogFile.Channels = new List<DataloggerChannel>(); // isso será refeito aqui
            // FileVersion records the current in-memory format, while Version keeps the log's own
            // version word.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[1];
            LogFile.AdjustID = buffer[2];
            // ChannelsCount includes the four header channels built below (three digital indexes
            // and the cut channel), which is why the analog loop starts at 4.
            LogFile.ChannelsCount = buffer[3];

            // Words 4 to 9 form three pairs, each handed to a different digital channel class;
            // only their SampleRate is used now, and their values are decoded after all samples
            // are read.
            var digitalChannel_0C = new DataloggerDigitalChannel(buffer[4], buffer[5]);
            var digitalChannel_0D = new DataloggerDigitalChannel2(buffer[6], buffer[7]);
            var digitalChannel_0E = new DataloggerDigitalChannel3(buffer[8], buffer[9]);

            // The index channels sit in Channels as placeholders so the sample loop fills them
            // with raw words like any other channel; they are removed once decoded.
            var digitalChIndex = new DataloggerChannel();
            digitalChIndex.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalChIndex.SampleRate = digitalChannel_0C.SampleRate;
            LogFile.Channels.Add(digitalChIndex);

            var digitalChIndex2 = new DataloggerChannel();
            digitalChIndex2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalChIndex2.SampleRate = digitalChannel_0D.SampleRate;
            LogFile.Channels.Add(digitalChIndex2);

            var digitalChIndex3 = new DataloggerChannel();
            digitalChIndex3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalChIndex3.SampleRate = digitalChannel_0E.SampleRate;
            LogFile.Channels.Add(digitalChIndex3);

            var cutChannel = new DataloggerChannel();
            cutChannel.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            // The cut channel's rate comes from word 11; word 10 is not read, and analog
            // descriptors start at word 12.
            cutChannel.SampleRate = buffer[11];
            LogFile.Channels.Add(cutChannel);

            // count is the read cursor into buffer and ends the descriptor loop on the first
            // sample word. Example: ChannelsCount 6 gives two descriptor pairs at words 12-13 and
            // 14-15, so sampling starts at word 16.
            int count = 12;

            for (int i = 4; i < LogFile.ChannelsCount; i++)
            {
                var analogChannel = new DataloggerChannel();

                // Each descriptor is a pair: a channel type word, then a sample rate word.
                analogChannel.ChannelType = ((int)buffer[count++]).TryParseEnum(analogChannel.ChannelType);
                analogChannel.SampleRate = buffer[count++];
                analogChannel.Enable = DataloggerUtils.GetEnabledChannels(analogChannel.ChannelType);
                analogChannel.Visible = DataloggerUtils.GetVisibleChannels(analogChannel.ChannelType);
                analogChannel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, analogChannel.ChannelType);
                analogChannel.MinValue = MeasureValueUtils.GetMeasureMinValue(analogChannel.ChannelType, LogFile.Adjust);
                analogChannel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(analogChannel.ChannelType, LogFile.Adjust);
                analogChannel.FixScale = DataloggerUtils.GetFixedScaleConfig(analogChannel.ChannelType);
                analogChannel.MinValue = 00;
                analogChannel.MaxValue = 01.0d;
                // Only channels built in this loop are tagged Analog; the four header channels
                // keep whatever value type DataloggerChannel starts with.
                analogChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                LogFile.Channels.Add(analogChannel);

                // A rate of zero aborts the whole conversion; the channel has already been added
                // to Channels at that point.
                if (analogChannel.SampleRate == 0)
                    throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            // Only these five rates are recognised; a channel with any other rate never enters
            // readOrder and so receives no samples.
            int[] samples = new int[] { 5, 10, 20, 40, 200 };
            // readOrder lists channel indexes by rate, fastest first, and by position in Channels
            // within a rate; this is the order words appear inside a slot. Example: channels 0 and
            // 1 at rate 10, channel 2 at rate 40 and channel 3 at rate 5 give 3, 0, 1, 2.
            List<int> readOrder = new List<int>();

            for (int i = 0; i < samples.Length; i++)
            {
                for (int j = 0; j < LogFile.Channels.Count; j++)
                {
                    if (LogFile.Channels[j].SampleRate == samples[i])
                        readOrder.Add(j);
                }
            }

            // indexSample selects the current LOG_STRUCT slot; it advances once per pass and wraps
            // to 0 after the fortieth slot.
            int indexSample = 0;

            // Each pass reads one slot. With channel A at rate 5 and B at rate 10 the words run A
            // (slot 5), A B (slot 10), A (slot 5), A B (slot 20) and so on. The loop ends when
            // buffer is used up; the readOrder check matters because with no readable channel
            // count would never advance.
            while (count < buffer.Count && readOrder.Count > 0)
            {
                foreach (var indice in readOrder)
                {
                    // A channel is read in a slot only when its rate does not exceed the slot
                    // value, so slower channels are skipped in most slots.
                    if (LogFile.Channels[indice].SampleRate <= LOG_STRUCT[indexSample])
                    {
                        LogFile.Channels[indice].Values.Add(MeasureValueUtils.GetMeasureValue(
                            LogFile.Channels[indice].ChannelType
                            , buffer[count++], LogFile.Adjust, VERSION));

                        // sai do laço para passar por todos as amostras de acordo com o log struct
                        if (count >= buffer.Count)
                            break;
                    }
                }

                indexSample++;

                if (indexSample >= LOG_STRUCT.Length)
                    indexSample = 0;
            }

            // Runs once the sampled channels are filled and before derived channels are added, so
            // the end time reflects the raw data.
            LocateEndTime();

            #endregion Carrega configurações

            #region Insere canais calculados e Two/Three Step

            // Insere canais calculados
            InsertMathChannels();

            // Insere canais cut
            InsertCutChannel(cutChannel);

            // Insere os canais through button
            digitalChannel_0C.UpdateValues(digitalChIndex);
            digitalChannel_0D.UpdateValues(digitalChIndex2);
            digitalChannel_0E.UpdateValues(digitalChIndex3);

            // The digital objects expose their decoded channels after UpdateValues has consumed
            // the raw words each index channel collected in the sample loop, which is why that
            // call comes first; only channels marked Enable are added.
            InsertDigitalChannels(digitalChannel_0C.Channels);
            InsertDigitalChannels(digitalChannel_0D.Channels);
            InsertDigitalChannels(digitalChannel_0E.Channels);

            // The raw index and cut channels are dropped now that their words are decoded; they
            // had to stay until here because UpdateValues and InsertCutChannel read their values.
            LogFile.Channels.Remove(digitalChIndex);
            LogFile.Channels.Remove(digitalChIndex2);
            LogFile.Channels.Remove(digitalChIndex3);
            LogFile.Channels.Remove(cutChannel);

            // atualizando cores
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                // The color is looked up by channel type for each component; the group and order
                // set here drive the sort below.
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            #endregion Insere canais calculados e Two/Three Step

            // agrupa melhor os canais
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last so it searches the final, sorted channel list, including any two-step
            // channel added above.
            LocateStartTime();
        }

        /// <summary>
        /// GetTime turns the top channel's last sample index into a time using the current
        /// OffSetTime, so calling this again after the offset changes gives a different end.
        /// EndTime only ever decreases here; with no channel of TopChannel's type it is left as is.
        /// </summary>
        private void LocateEndTime()
        {
            var newEndTime = LogFile.EndTime;

            var topChannel = LogFile.GetChannelByType(LogFile.TopChannel);

            // pega o último ponto do canal com maior amostragem e armazena como novo ponto final
            if (topChannel != null)
                newEndTime = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);

            // atualiza o tempo final apenas se o novo tempo final for menor que o tempo final
            if (newEndTime < LogFile.EndTime)
                LogFile.EndTime = newEndTime;
        }

        /// <summary>
        /// Sets OffSetTime to the time of the last rise of the two-step channel to 1. Example:
        /// values 0, 1, 1, 0, 1 lock at index 1, unlock at index 3 and lock again at index 4, so
        /// the start is the time of index 4. Values other than 0 and 1 neither lock nor unlock;
        /// without such a channel nothing changes.
        /// </summary>
        private void LocateStartTime()
        {
            var twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;

            // FirstOrDefault takes the first matching channel in the order left by the sort in
            // UpdateData.
            var twoStepChannel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();

            if (twoStepChannel != null)
            {
                bool twoStepLocked = false;
                double startTime = 0.0d;

                for (int i = 0; i < twoStepChannel.Values.Count; i++)
                {
                    if (twoStepChannel.Values[i] == 1 && !twoStepLocked)
                    {
                        startTime = twoStepChannel.GetTime(i, LogFile.OffSetTime);
                        twoStepLocked = true;
                    }
                    else if (twoStepChannel.Values[i] == 0)
                    {
                        twoStepLocked = false;
                    }
                }

                // The offset is written even when no 1 was seen, which sets it to 0.
                LogFile.OffSetTime = startTime;

                // StartTime becomes -1 only when a positive start time was found.
                if (startTime > 0)
                    LogFile.StartTime = -1;

                // The end time is recomputed against the new offset and, as before, can only be
                // lowered.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Flow needs the total flow values in LogFile.Adjust, so without an Adjust no flow
        /// channels appear. New channels are gathered in a separate list and appended after the
        /// loop, because adding to LogFile.Channels inside the foreach would make its enumerator
        /// throw.
        /// </summary>
        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null)
                return;

            // canais criados 
            var newChannels = new List<DataloggerChannel>();

            foreach (var item in LogFile.Channels)
            {
                if (item.ChannelType == InSensor.MeasureTypeEnum.InjBankADutyIndex)
                {
                    var flowBankA = CreateFlowChannel(item, InSensor.MeasureTypeEnum.FlowBankA, LogFile.Adjust.Config.InjBankA_TotalFlow);

                    if (flowBankA != null)
                        newChannels.Add(flowBankA);
                }
                else if (item.ChannelType == InSensor.MeasureTypeEnum.InjBankBDutyIndex)
                {
                    var flowBankB = CreateFlowChannel(item, InSensor.MeasureTypeEnum.FlowBankB, LogFile.Adjust.Config.InjBankB_TotalFlow);

                    if (flowBankB != null)
                        newChannels.Add(flowBankB);
                }
                else if (item.ChannelType == InSensor.MeasureTypeEnum.InjProNitroDutyIndex)
                {
                    var flowProNitro = CreateFlowChannel(item, InSensor.MeasureTypeEnum.FlowProNitro, LogFile.Adjust.Config.InjBankA_TotalFlow);

                    if (flowProNitro != null)
                        newChannels.Add(flowProNitro);
                }
            }

            // adiciona novos canais
            LogFile.Channels.AddRange(newChannels);
        }

        /// <summary>
        /// Splits the packed cut channel into thirteen channels, one per cut type, all with its
        /// sample rate so their time axes match the source.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // CUT
            var cut_secure_rpm = new DataloggerChannel();
            cut_secure_rpm.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cut_secure_rpm.SampleRate = cutChannelBuffer.SampleRate;
            cut_secure_rpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_secure_rpm.Smooth = 0;
            cut_secure_rpm.Visible = DataloggerUtils.GetVisibleChannels(cut_secure_rpm.ChannelType);
            cut_secure_rpm.Enable = DataloggerUtils.GetEnabledChannels(cut_secure_rpm.ChannelType);
            cut_secure_rpm.MinValue = 0;
            cut_secure_rpm.MaxValue = 01.0d;

            // CUT
            var cut_hard_cut_rpm = new DataloggerChannel();
            cut_hard_cut_rpm.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cut_hard_cut_rpm.SampleRate = cutChannelBuffer.SampleRate;
            cut_hard_cut_rpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_hard_cut_rpm.Smooth = 0;
            cut_hard_cut_rpm.Visible = DataloggerUtils.GetVisibleChannels(cut_hard_cut_rpm.ChannelType);
            cut_hard_cut_rpm.Enable = DataloggerUtils.GetEnabledChannels(cut_hard_cut_rpm.ChannelType);
            cut_hard_cut_rpm.MinValue = 0;
            cut_hard_cut_rpm.MaxValue = 01.0d;

            // CUT
            var cut_burnout_cut_rpm = new DataloggerChannel();
            cut_burnout_cut_rpm.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cut_burnout_cut_rpm.SampleRate = cutChannelBuffer.SampleRate;
            cut_burnout_cut_rpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_burnout_cut_rpm.Smooth = 0;
            cut_burnout_cut_rpm.Visible = DataloggerUtils.GetVisibleChannels(cut_burnout_cut_rpm.ChannelType);
            cut_burnout_cut_rpm.Enable = DataloggerUtils.GetEnabledChannels(cut_burnout_cut_rpm.ChannelType);
            cut_burnout_cut_rpm.MinValue = 0;
            cut_burnout_cut_rpm.MaxValue = 01.0d;

            // CUT
            var cut_burnout_limit_rpm = new DataloggerChannel();
            cut_burnout_limit_rpm.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cut_burnout_limit_rpm.SampleRate = cutChannelBuffer.SampleRate;
            cut_burnout_limit_rpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_burnout_limit_rpm.Smooth = 0;
            cut_burnout_limit_rpm.Visible = DataloggerUtils.GetVisibleChannels(cut_burnout_limit_rpm.ChannelType);
            cut_burnout_limit_rpm.Enable = DataloggerUtils.GetEnabledChannels(cut_burnout_limit_rpm.ChannelType);
            cut_burnout_limit_rpm.MinValue = 0;
            cut_burnout_limit_rpm.MaxValue = 01.0d;

            // CUT
            var cut_twostep_cut_rpm = new DataloggerChannel();
            cut_twostep_cut_rpm.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cut_twostep_cut_rpm.SampleRate = cutChannelBuffer.SampleRate;
            cut_twostep_cut_rpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_twostep_cut_rpm.Smooth = 0;
            cut_twostep_cut_rpm.Visible = DataloggerUtils.GetVisibleChannels(cut_twostep_cut_rpm.ChannelType);
            cut_twostep_cut_rpm.Enable = DataloggerUtils.GetEnabledChannels(cut_twostep_cut_rpm.ChannelType);
            cut_twostep_cut_rpm.MinValue = 0;
            cut_twostep_cut_rpm.MaxValue = 01.0d;

            // CUT
            var cut_rev_limiter_ctrl = new DataloggerChannel();
            cut_rev_limiter_ctrl.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cut_rev_limiter_ctrl.SampleRate = cutChannelBuffer.SampleRate;
            cut_rev_limiter_ctrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_rev_limiter_ctrl.Smooth = 0;
            cut_rev_limiter_ctrl.Visible = DataloggerUtils.GetVisibleChannels(cut_rev_limiter_ctrl.ChannelType);
            cut_rev_limiter_ctrl.Enable = DataloggerUtils.GetEnabledChannels(cut_rev_limiter_ctrl.ChannelType);
            cut_rev_limiter_ctrl.MinValue = 0;
            cut_rev_limiter_ctrl.MaxValue = 01.0d;

            // CUT
            var cut_extern_limit = new DataloggerChannel();
            cut_extern_limit.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cut_extern_limit.SampleRate = cutChannelBuffer.SampleRate;
            cut_extern_limit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_extern_limit.Smooth = 0;
            cut_extern_limit.Visible = DataloggerUtils.GetVisibleChannels(cut_extern_limit.ChannelType);
            cut_extern_limit.Enable = DataloggerUtils.GetEnabledChannels(cut_extern_limit.ChannelType);
            cut_extern_limit.MinValue = 0;
            cut_extern_limit.MaxValue = 01.0d;

            // CUT
            var cut_driveshaft_limiter = new DataloggerChannel();
            cut_driveshaft_limiter.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cut_driveshaft_limiter.SampleRate = cutChannelBuffer.SampleRate;
            cut_driveshaft_limiter.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_driveshaft_limiter.Smooth = 0;
            cut_driveshaft_limiter.Visible = DataloggerUtils.GetVisibleChannels(cut_driveshaft_limiter.ChannelType);
            cut_driveshaft_limiter.Enable = DataloggerUtils.GetEnabledChannels(cut_driveshaft_limiter.ChannelType);
            cut_driveshaft_limiter.MinValue = 0;
            cut_driveshaft_limiter.MaxValue = 01.0d;

            // CUT
            var cut_threestep_cut_rpm = new DataloggerChannel();
            cut_threestep_cut_rpm.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cut_threestep_cut_rpm.SampleRate = cutChannelBuffer.SampleRate;
            cut_threestep_cut_rpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_threestep_cut_rpm.Smooth = 0;
            cut_threestep_cut_rpm.Visible = DataloggerUtils.GetVisibleChannels(cut_threestep_cut_rpm.ChannelType);
            cut_threestep_cut_rpm.Enable = DataloggerUtils.GetEnabledChannels(cut_threestep_cut_rpm.ChannelType);
            cut_threestep_cut_rpm.MinValue = 0;
            cut_threestep_cut_rpm.MaxValue = 01.0d;

            // CUT
            var cut_msdc_cut_rpm = new DataloggerChannel();
            cut_msdc_cut_rpm.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cut_msdc_cut_rpm.SampleRate = cutChannelBuffer.SampleRate;
            cut_msdc_cut_rpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_msdc_cut_rpm.Smooth = 0;
            cut_msdc_cut_rpm.Visible = DataloggerUtils.GetVisibleChannels(cut_msdc_cut_rpm.ChannelType);
            cut_msdc_cut_rpm.Enable = DataloggerUtils.GetEnabledChannels(cut_msdc_cut_rpm.ChannelType);
            cut_msdc_cut_rpm.MinValue = 0;
            cut_msdc_cut_rpm.MaxValue = 01.0d;

            // CUT
            var cut_wheelie_ctrl = new DataloggerChannel();
            cut_wheelie_ctrl.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cut_wheelie_ctrl.SampleRate = cutChannelBuffer.SampleRate;
            cut_wheelie_ctrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_wheelie_ctrl.Smooth = 0;
            cut_wheelie_ctrl.Visible = DataloggerUtils.GetVisibleChannels(cut_wheelie_ctrl.ChannelType);
            cut_wheelie_ctrl.Enable = DataloggerUtils.GetEnabledChannels(cut_wheelie_ctrl.ChannelType);
            cut_wheelie_ctrl.MinValue = 0;
            cut_wheelie_ctrl.MaxValue = 01.0d;

            // CUT
            var cut_davis_ctrl = new DataloggerChannel();
            cut_davis_ctrl.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cut_davis_ctrl.SampleRate = cutChannelBuffer.SampleRate;
            cut_davis_ctrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_davis_ctrl.Smooth = 0;
            cut_davis_ctrl.Visible = DataloggerUtils.GetVisibleChannels(cut_davis_ctrl.ChannelType);
            cut_davis_ctrl.Enable = DataloggerUtils.GetEnabledChannels(cut_davis_ctrl.ChannelType);
            cut_davis_ctrl.MinValue = 0;
            cut_davis_ctrl.MaxValue = 01.0d;

            // CUT
            var cut_gearchangeout_ctrl = new DataloggerChannel();
            cut_gearchangeout_ctrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cut_gearchangeout_ctrl.SampleRate = cutChannelBuffer.SampleRate;
            cut_gearchangeout_ctrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cut_gearchangeout_ctrl.Smooth = 0;
            cut_gearchangeout_ctrl.Visible = DataloggerUtils.GetVisibleChannels(cut_gearchangeout_ctrl.ChannelType);
            cut_gearchangeout_ctrl.Enable = DataloggerUtils.GetEnabledChannels(cut_gearchangeout_ctrl.ChannelType);
            cut_gearchangeout_ctrl.MinValue = 0;
            cut_gearchangeout_ctrl.MaxValue = 01.0d;

            // Each raw value is a 16-bit word whose high byte is the cut type and low byte the
            // value. Every sample appends one entry to all thirteen channels, the matching one
            // getting the low byte and the rest 0, so all keep the source's length. Example:
            // 0x0312 gives type 3 and value 18.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                var val = cutChannelBuffer.Values[i];

                // Values outside the 16-bit range become 0 first, because Convert.ToUInt16 would
                // throw OverflowException on them.
                if (val > 65535 || val < 0)
                    val = 00;

                var bitsID = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(val));
                var bitsVal = BitMisc.GetLowByte(Convert.ToUInt16(val));

                if (bitsID == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cut_secure_rpm.Values.Add(bitsVal);
                else
                    cut_secure_rpm.Values.Add(00.0d);

                if (bitsID == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cut_hard_cut_rpm.Values.Add(bitsVal);
                else
                    cut_hard_cut_rpm.Values.Add(00.0d);


                if (bitsID == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cut_burnout_cut_rpm.Values.Add(bitsVal);
                else
                    cut_burnout_cut_rpm.Values.Add(00.0d);

                if (bitsID == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cut_burnout_limit_rpm.Values.Add(bitsVal);
                else
                    cut_burnout_limit_rpm.Values.Add(00.0d);

                if (bitsID == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cut_twostep_cut_rpm.Values.Add(bitsVal);
                else
                    cut_twostep_cut_rpm.Values.Add(00.0d);

                if (bitsID == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cut_rev_limiter_ctrl.Values.Add(bitsVal);
                else
                    cut_rev_limiter_ctrl.Values.Add(00.0d);

                if (bitsID == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cut_extern_limit.Values.Add(bitsVal);
                else
                    cut_extern_limit.Values.Add(00.0d);

                if (bitsID == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cut_driveshaft_limiter.Values.Add(bitsVal);
                else
                    cut_driveshaft_limiter.Values.Add(00.0d);

                if (bitsID == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cut_threestep_cut_rpm.Values.Add(bitsVal);
                else
                    cut_threestep_cut_rpm.Values.Add(00.0d);

                if (bitsID == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cut_msdc_cut_rpm.Values.Add(bitsVal);
                else
                    cut_msdc_cut_rpm.Values.Add(00.0d);

                if (bitsID == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cut_wheelie_ctrl.Values.Add(bitsVal);
                else
                    cut_wheelie_ctrl.Values.Add(00.0d);

                if (bitsID == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cut_davis_ctrl.Values.Add(bitsVal);
                else
                    cut_davis_ctrl.Values.Add(00.0d);

                if (bitsID == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cut_gearchangeout_ctrl.Values.Add(bitsVal);
                else
                    cut_gearchangeout_ctrl.Values.Add(00.0d);
            }

            // A cut channel that never rises above 0 is still added, but disabled.
            if (cut_secure_rpm.Values.Where(x => x > 0).Count() == 0)
                cut_secure_rpm.Enable = false;
            LogFile.Channels.Add(cut_secure_rpm);

            if (cut_hard_cut_rpm.Values.Where(x => x > 0).Count() == 0)
                cut_hard_cut_rpm.Enable = false;
            LogFile.Channels.Add(cut_hard_cut_rpm);

            if (cut_burnout_cut_rpm.Values.Where(x => x > 0).Count() == 0)
                cut_burnout_cut_rpm.Enable = false;
            LogFile.Channels.Add(cut_burnout_cut_rpm);

            if (cut_burnout_limit_rpm.Values.Where(x => x > 0).Count() == 0)
                cut_burnout_limit_rpm.Enable = false;
            LogFile.Channels.Add(cut_burnout_limit_rpm);

            if (cut_twostep_cut_rpm.Values.Where(x => x > 0).Count() == 0)
                cut_twostep_cut_rpm.Enable = false;
            LogFile.Channels.Add(cut_twostep_cut_rpm);

            if (cut_rev_limiter_ctrl.Values.Where(x => x > 0).Count() == 0)
                cut_rev_limiter_ctrl.Enable = false;
            LogFile.Channels.Add(cut_rev_limiter_ctrl);

            if (cut_extern_limit.Values.Where(x => x > 0).Count() == 0)
                cut_extern_limit.Enable = false;
            LogFile.Channels.Add(cut_extern_limit);

            if (cut_driveshaft_limiter.Values.Where(x => x > 0).Count() == 0)
                cut_driveshaft_limiter.Enable = false;
            LogFile.Channels.Add(cut_driveshaft_limiter);

            if (cut_threestep_cut_rpm.Values.Where(x => x > 0).Count() == 0)
                cut_threestep_cut_rpm.Enable = false;
            LogFile.Channels.Add(cut_threestep_cut_rpm);

            if (cut_msdc_cut_rpm.Values.Where(x => x > 0).Count() == 0)
                cut_msdc_cut_rpm.Enable = false;
            LogFile.Channels.Add(cut_msdc_cut_rpm);

            if (cut_wheelie_ctrl.Values.Where(x => x > 0).Count() == 0)
                cut_wheelie_ctrl.Enable = false;
            LogFile.Channels.Add(cut_wheelie_ctrl);

            if (cut_davis_ctrl.Values.Where(x => x > 0).Count() == 0)
                cut_davis_ctrl.Enable = false;
            LogFile.Channels.Add(cut_davis_ctrl);

            if (cut_gearchangeout_ctrl.Values.Where(x => x > 0).Count() == 0)
                cut_gearchangeout_ctrl.Enable = false;
            LogFile.Channels.Add(cut_gearchangeout_ctrl);
        }

        /// <summary>
        /// Adds only the enabled decoded channels; disabled ones are left out entirely, unlike the
        /// cut channels, which are added disabled.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            var enabledChannels = list.Where(x => x.Enable).ToList();

            foreach (var item in enabledChannels)
                LogFile.Channels.Add(item);
        }

        /// <summary>
        /// Builds a flow channel at the duty channel's rate with one value per duty sample,
        /// computed as totalFlow * duty / 100. Example: totalFlow 300 and duty 25 give 75.
        /// ChannelValueType is not set here.
        /// </summary>
        private DataloggerChannel CreateFlowChannel(DataloggerChannel channel, InSensor.MeasureTypeEnum type, double totalFlow)
        {
            var flowChannel = new DataloggerChannel();

            flowChannel.ChannelType = type;
            flowChannel.SampleRate = channel.SampleRate;
            flowChannel.Enable = DataloggerUtils.GetEnabledChannels(flowChannel.ChannelType);
            flowChannel.Visible = DataloggerUtils.GetVisibleChannels(flowChannel.ChannelType);
            flowChannel.MinValue = MeasureValueUtils.GetMeasureMinValue(flowChannel.ChannelType, LogFile.Adjust);
            flowChannel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(flowChannel.ChannelType, LogFile.Adjust);
            flowChannel.FixScale = DataloggerUtils.GetFixedScaleConfig(flowChannel.ChannelType);
            flowChannel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, flowChannel.ChannelType);

            for (int i = 0; i < channel.Values.Count; i++)
            {
                var duty = channel.Values[i];
                var flowPerSecond = totalFlow * duty / 100;
                flowChannel.Values.Add(flowPerSecond);
            }

            return flowChannel;
        }
    }
}
