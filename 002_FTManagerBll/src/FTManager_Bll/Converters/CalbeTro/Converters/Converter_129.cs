/*
 * Converts a raw datalogger buffer of 16-bit words into the channel list of a DataloggerFile for
 * log format 129. UpdateData checks the start marker and reads a header that declares each
 * channel's type and sample rate. It then hands the remaining words to channels following the
 * repeating LOG_STRUCT slot pattern and scales them with MeasureValueUtils. Next it trims the end
 * time, adds computed duty and flow channels, splits the packed cut words into one channel per cut
 * type, expands the two-step and injector-bank words into digital channels, drops the four
 * temporary source channels, sorts by group and order, and shifts the time offset from the
 * two-step signal. Every step reads and writes the shared LogFile, so the order of calls inside
 * UpdateData matters.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Format-129 converter. One instance fills the DataloggerFile passed to its constructor, and
    /// each UpdateData call replaces that file's whole channel list rather than adding to it.
    /// </summary>
    public class Converter_129 : IConverter
    {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue with every raw data word, so values are
        /// scaled by this format's rules.
        /// </summary>
        private static readonly int VERSION = 129;

        #region [Log Structure]
        /// <summary>
        /// Repeating cycle of 40 slots that decides which channels own the next data words. A
        /// channel takes one word in a slot when its SampleRate is not above the slot value. So in
        /// one cycle a rate-5 channel gets 40 words, rate 10 gets 20, rate 20 gets 10, rate 40 gets
        /// 5 and rate 200 gets 1.
        /// </summary>
        private static readonly int[] LOG_STRUCT = {

            5, 10, 5, 20, 5, 10, 5, 40,
            5, 10, 5, 20, 5, 10, 5, 40,
            5, 10, 5, 20, 5, 10, 5, 40,
            5, 10, 5, 20, 5, 10, 5, 40,
            5, 10, 5, 20, 5, 10, 5, 200
        };
        #endregion


        /// <summary>
        /// Target file. UpdateData reads its Adjust, TopChannel, EndTime and OffSetTime, and
        /// rewrites its header fields and channels.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_129(DataloggerFile logFile)
        {
            this.LogFile = logFile;
        }

        /// <summary>
        /// Reads the adjust ID from the same word that UpdateData stores as AdjustID. Returns -1
        /// when the buffer has fewer than three words, so index 2 would not exist.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;
        }


        /// <summary>
        /// Atualiza os Dados do LogFile
        /// </summary>
        public void UpdateData(List<short> buffer, System.Collections.Generic.List<FTManager_Bll.FTAdjust.Datalogger.FTManagerChannelConfig> settings)
        {
            // Word 0 must equal the fixed start marker; any other value throws before LogFile is
            // changed. Header layout read below: word 1 is the version, word 2 the adjust ID, word
            // 3 the declared channel count, words 4 to 9 the two-step, bank A and bank B
            // descriptors, and word 11 the cut channel's sample rate. From word 12 there is one
            // (type, rate) pair per extra channel.
            if (buffer[0] != -21846)
                throw new Exception($"Identificador de inicio de log inválido => 0x{buffer[0].ToString("X4")}");

            //Reseta lista de canais
            LogFile.Channels = new List<DataloggerChannel>();
            // FileVersion comes from the DataloggerFile constant, while Version below is the value
            // stored in the buffer.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[1];
            LogFile.AdjustID = buffer[2];

            // ChannelsCount includes the four fixed channels built below, so only ChannelsCount
            // minus 4 (type, rate) pairs follow the header. A count of 4 or less means data starts
            // right at word 12.
            LogFile.ChannelsCount = buffer[3];

            //Canal logging: Cut, InjBankA e InjBankB estão no mesmo contexto (cada CPU tem no máximo um desses canais)
            //O contexto fica na mesma CPU
            DataloggerDigitalChannel twoStepChannel = new DataloggerDigitalChannel(
                    buffer[4],
                    buffer[5]);
            // Bank A and bank B use their own descriptor classes, each built from two header words
            // like the two-step one above.
            DataloggerDigitalChannel2 channelBankA = new DataloggerDigitalChannel2(
                    buffer[6],
                    buffer[7]);
            DataloggerDigitalChannel3 channelBankB = new DataloggerDigitalChannel3(
                    buffer[8],
                    buffer[9]);

            //Insere TwoStep todo log (0)
            var newTwoStepChannelBuffer = new DataloggerChannel();
            // The four channels built here are temporary holders at list positions 0 to 3. They
            // receive raw words like any other channel, are decoded later, and are removed near
            // the end of UpdateData.
            newTwoStepChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            newTwoStepChannelBuffer.SampleRate = twoStepChannel.SampleRate;
            LogFile.Channels.Add(newTwoStepChannelBuffer);

            //Insere Inj. Bank A (1)
            var newBankAChannelBuffer = new DataloggerChannel();
            newBankAChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            newBankAChannelBuffer.SampleRate = channelBankA.SampleRate;
            LogFile.Channels.Add(newBankAChannelBuffer);

            //Insere Inj. Bank B (2)
            var newBankBChannelBuffer = new DataloggerChannel();
            newBankBChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            newBankBChannelBuffer.SampleRate = channelBankB.SampleRate;
            LogFile.Channels.Add(newBankBChannelBuffer);

            //Insere Cut (3)
            var newCutChannelBuffer = new DataloggerChannel();
            newCutChannelBuffer.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            // The cut channel's rate is read straight from word 11. Its raw words are later split
            // into one channel per cut type by InsertCutChannel.
            newCutChannelBuffer.SampleRate = buffer[11];
            LogFile.Channels.Add(newCutChannelBuffer);

            //Insere todos os demais canais(4 + n)
            int cutHighIdx = 12;
            // cutHighIdx walks the header pairs and then carries on into the data, so after this
            // loop it points at the first data word. Example: ChannelsCount 7 reads pairs at words
            // 12–13, 14–15 and 16–17, and data starts at word 18.
            for (int i = 4; i < LogFile.ChannelsCount; i++)
            {
                var newChannelBuffer = new DataloggerChannel();
                // The type word is cast to int and converted with TryParseEnum, which receives the
                // channel's current ChannelType as its second argument.
                newChannelBuffer.ChannelType = ((int)buffer[cutHighIdx++]).TryParseEnum(newChannelBuffer.ChannelType);
                newChannelBuffer.SampleRate = buffer[cutHighIdx++];

                // Enable, Visible, Smooth, the scale range and the fixed-scale setting all come
                // from per-type lookups in DataloggerUtils and MeasureValueUtils.
                newChannelBuffer.Enable = DataloggerUtils.GetEnabledChannels(newChannelBuffer.ChannelType);
                newChannelBuffer.Visible = DataloggerUtils.GetVisibleChannels(newChannelBuffer.ChannelType);
                newChannelBuffer.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, newChannelBuffer.ChannelType);

                //Obtém range de escala
                newChannelBuffer.MinValue = MeasureValueUtils.GetMeasureMinValue(newChannelBuffer.ChannelType, LogFile.Adjust);
                newChannelBuffer.MaxValue = MeasureValueUtils.GetMeasureMaxValue(newChannelBuffer.ChannelType, LogFile.Adjust);
                newChannelBuffer.FixScale = DataloggerUtils.GetFixedScaleConfig(newChannelBuffer.ChannelType);
                newChannelBuffer.MinValue = 0;
                newChannelBuffer.MaxValue = 1;

                // Every header-declared channel is marked Analog, matching the Analog argument
                // used for the Smooth lookup above.
                newChannelBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;
                LogFile.Channels.Add(newChannelBuffer);
                // A zero rate is rejected only after the channel has been added. The exception
                // therefore leaves LogFile with the channels built so far.
                if (newChannelBuffer.SampleRate == 0)
                    throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            //Monta a ordem de operações que os canais são salvos no buffer
            int[] VALID_SAMPLE = new[] { 5, 10, 20, 40, 200 };
            // channelsPos lists channel indexes grouped by rate in VALID_SAMPLE order: all rate-5
            // channels first, then 10, 20, 40 and 200, keeping list order within each rate. This
            // is the order in which words within one slot are assigned. A channel with any other
            // rate never receives data.
            List<int> channelsPos = new List<int>();
            for (int i = 0; i < VALID_SAMPLE.Length; i++)
            {
                for (int act = 0; act < LogFile.Channels.Count; act++)
                {
                    if (LogFile.Channels[act].SampleRate == VALID_SAMPLE[i])
                        channelsPos.Add(act);
                }
            }

            //Registra valores do buffer nos canais logados
            int logStructIdxStart = 0;
            // Each pass of the while loop is one LOG_STRUCT slot. Example: in a slot of 10, a
            // rate-5 channel and a rate-10 channel each take one word, while a rate-20 channel is
            // skipped. The loop stops when words run out, or at once when no channel has a listed
            // rate.
            while (cutHighIdx < buffer.Count && channelsPos.Count > 0)
            {
                foreach (var item in channelsPos)
                {
                    if (LogFile.Channels[item].SampleRate > LOG_STRUCT[logStructIdxStart])
                        continue;

                    // The raw word is scaled by channel type, adjust and format version before
                    // being appended. cutHighIdx advances only when a word is consumed.
                    LogFile.Channels[item].Values.Add(MeasureValueUtils.GetMeasureValue(
                        LogFile.Channels[item].ChannelType,
                        buffer[cutHighIdx++],
                        LogFile.Adjust,
                        VERSION));

                    // Stops mid-slot when the buffer ends, so channels later in the slot can end
                    // up one sample shorter than earlier ones.
                    if (cutHighIdx >= buffer.Count)
                        break;
                }

                // Wraps to slot 0 after the 40th slot, so the pattern repeats until the buffer is
                // used up.
                logStructIdxStart++;
                if (logStructIdxStart >= LOG_STRUCT.Length)
                    logStructIdxStart = 0;
            }


            //Localiza Posição Final
            LocateEndTime();

            //Calcula canais extras
            InsertMathChannels();

            //Insere canais de corte correspondente ao log
            InsertCutChannel(newCutChannelBuffer);

            //Converte canais de Twostep, Bank A e Bank B para canais digitais (em conjunto)
            twoStepChannel.UpdateValues(newTwoStepChannelBuffer);
            // The holders still carry their raw values here, which is why decoding comes before
            // their removal below. UpdateValues fills each descriptor's own Channels list from the
            // holder.
            channelBankA.UpdateValues(newBankAChannelBuffer);
            channelBankB.UpdateValues(newBankBChannelBuffer);

            //Insere canais digitais
            InsertDigitalChannels(twoStepChannel.Channels);
            // Only enabled channels from each descriptor's list are appended; disabled ones never
            // reach LogFile.
            InsertDigitalChannels(channelBankA.Channels);
            InsertDigitalChannels(channelBankB.Channels);

            //Remove canais temporários
            LogFile.Channels.Remove(newTwoStepChannelBuffer);
            // The holders are removed only after LocateEndTime, InsertMathChannels,
            // InsertCutChannel and the digital decoding have had the chance to read them.
            LogFile.Channels.Remove(newBankAChannelBuffer);
            LogFile.Channels.Remove(newBankBChannelBuffer);
            LogFile.Channels.Remove(newCutChannelBuffer);


            // Colour, group and order are looked up by type for every remaining channel, including
            // computed and cut channels, so that the sort below can use Group and Order.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);                
            }

            //Ordena os canais por posição
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last because it searches the final, sorted list for the two-step digital
            // channel, then rewrites OffSetTime and rechecks EndTime.
            LocateStartTime(InSensor.MeasureTypeEnum.TwoStep_Digital_Index);
        }

        /// <summary>
        /// Lowers EndTime to the time of the top channel's last sample, using the current
        /// OffSetTime. It never raises EndTime, and when no top channel is found it changes
        /// nothing.
        /// </summary>
        private void LocateEndTime()
        {
            double endTime = LogFile.EndTime;

            var topChannel = LogFile.GetChannelByType(LogFile.TopChannel);
            if (topChannel != null)
                endTime = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);

            if (endTime < LogFile.EndTime)
                LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Derives the time offset from a two-step channel. The active level is picked by majority,
        /// then runs of that level lasting more than 0.6 (in GetTime's units) move the offset to
        /// their latest sample.
        /// </summary>
        private void LocateStartTime(InSensor.MeasureTypeEnum twoStepEnum)
        {
            // Takes the first channel of the given type. When there is none, OffSetTime, StartTime
            // and EndTime are left alone.
            var twoStepChannel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum)
                .FirstOrDefault();
            if (twoStepChannel != null)
            {
                //Auto Detecta se a lógica do TwoStep é Positiva ou Negativa
                int idxLogic = 1;
                // The active level defaults to 1. If ones outnumber zeros, the rarer level 0 is
                // treated as active instead; a tie keeps 1.
                try
                {
                    int cIdx0 = twoStepChannel.Values
                        .Where(x => x == 0).Count();
                    int cIdx1 = twoStepChannel.Values
                        .Where(x => x == 1).Count();
                    if (cIdx1 > cIdx0)
                        idxLogic = 0;
                }
                catch (Exception)
                {
                }

                //Localiza Tempo
                double timeStart = 0;
                double timeEnd = 0;
                double timeRealStart = 0;
                bool findValue = false;
                // timeStart marks the first sample of the current active run, and timeEnd each
                // later sample of it. Example: active samples at 0.0, 0.5 and 1.0 give a
                // difference of 0.5 at the second sample (not enough) and 1.0 at the third, so
                // timeRealStart becomes 1.0.
                for (int i = 0; i < twoStepChannel.Values.Count; i++)
                {
                    if (twoStepChannel.Values[i] == idxLogic)
                    {
                        if (findValue == false)
                        {
                            findValue = true;
                            timeStart = twoStepChannel.GetTime(i, LogFile.OffSetTime);
                        }
                        else
                        {
                            timeEnd = twoStepChannel.GetTime(i, LogFile.OffSetTime);
                        }
                    }
                    else
                    {
                        // A sample at the other level ends the run, so the next active sample sets
                        // a fresh timeStart.
                        findValue = false;
                    }

                    // Checked on every sample, not only inside a run, so timeRealStart ends as the
                    // latest timeEnd that met the condition.
                    if ((timeEnd - timeStart) > 0.6)
                    {
                        timeRealStart = timeEnd;
                    }
                }

                // The offset is written even when no run qualified, in which case it becomes 0.
                // StartTime is set to -1 only when a positive offset was found.
                LogFile.OffSetTime = timeRealStart;
                if (timeRealStart > 0)
                    LogFile.StartTime = -1;

                // EndTime is rechecked against the top channel using the new offset.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Insere canais matemáticos
        /// </summary>
        private void InsertMathChannels()
        {
            // Without an Adjust there is no bank mode, engine type or total flow, so no computed
            // channels are added.
            if (LogFile.Adjust == null)
                return;

            //Calcula Duty para Inj BankA e enriquecimento PRO Nitro             
            List<DataloggerChannel> listMath = new List<DataloggerChannel>();
            // New channels are gathered in listMath and appended after the loop, because adding to
            // LogFile.Channels while enumerating it with foreach would throw.
            foreach (var item in LogFile.Channels)
            {
                // Each InjBankAIndex channel yields a duty channel and a flow channel, using bank
                // A's mode and total flow. Either one is skipped when its helper returns null
                // because no RPM channel exists.
                if (item.ChannelType == InSensor.MeasureTypeEnum.InjBankAIndex)
                {
                    //Calcula Duty Bank A: GetRealValue(255).(60/Rpm).(1000)
                    var dutyBankA = CreateDutyChannel(item,
                        InSensor.MeasureTypeEnum.InjBankADutyIndex,
                        LogFile.Channels.Count + listMath.Count,
                        LogFile.Adjust.Config.EngineFlags.BankA_Mode,
                        LogFile.Adjust.Config.EngineFlags.EngineType);
                    if (dutyBankA != null)
                        listMath.Add(dutyBankA);

                    //Calcula Flow Bank A: GetRealValue(255).(60/Rpm).(1000)
                    var flowBankA = CreateFlowChannel(item,
                        InSensor.MeasureTypeEnum.FlowBankA,
                        LogFile.Channels.Count + listMath.Count,
                        LogFile.Adjust.Config.EngineFlags.BankA_Mode,
                        LogFile.Adjust.Config.EngineFlags.EngineType,
                        LogFile.Adjust.Config.InjBankA_TotalFlow);
                    if (flowBankA != null)
                        listMath.Add(flowBankA);
                }
                else if (item.ChannelType == InSensor.MeasureTypeEnum.InjBankBIndex)
                {
                    //Calcula Duty Bank B: GetRealValue(255).(60/Rpm).(1000)
                    var dutyBankB = CreateDutyChannel(item,
                        InSensor.MeasureTypeEnum.InjBankBDutyIndex,
                        LogFile.Channels.Count + listMath.Count,
                        LogFile.Adjust.Config.EngineFlags.BankB_Mode,
                        LogFile.Adjust.Config.EngineFlags.EngineType);
                    // Bank B follows the same pattern as bank A, using bank B's mode and total
                    // flow.
                    if (dutyBankB != null)
                        listMath.Add(dutyBankB);

                    //Calcula Flow Bank B: GetRealValue(255).(60/Rpm).(1000)
                    var flowBankB = CreateFlowChannel(item,
                        InSensor.MeasureTypeEnum.FlowBankB,
                        LogFile.Channels.Count + listMath.Count,
                        LogFile.Adjust.Config.EngineFlags.BankB_Mode,
                        LogFile.Adjust.Config.EngineFlags.EngineType,
                        LogFile.Adjust.Config.InjBankB_TotalFlow);
                    if (flowBankB != null)
                        listMath.Add(flowBankB);
                }
                else if (item.ChannelType == InSensor.MeasureTypeEnum.ProNitro_EnrichIndex)
                {
                    //Calcula Flow ProNitro
                    var flowProNitro = CreateFlowChannel(item,
                        InSensor.MeasureTypeEnum.FlowProNitro,
                        LogFile.Channels.Count + listMath.Count,
                        LogFile.Adjust.Config.EngineFlags.BankA_Mode,
                        LogFile.Adjust.Config.EngineFlags.EngineType,
                        LogFile.Adjust.Config.InjBankA_TotalFlow);
                    // The ProNitro flow is computed with bank A's mode and total flow, as passed
                    // above.
                    if (flowProNitro != null)
                        listMath.Add(flowProNitro);
                }
            }

            // Appended after all source channels, so they come last in the list until UpdateData
            // sorts it.
            LogFile.Channels.AddRange(listMath);
        }

        /// <summary>
        /// Insere canais de corte, conforme informação no canal em Buffer
        /// </summary>
        /// <param name="cutChannelBuffer"></param>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // Builds one output channel per cut type, 13 in all. Each copies the source channel's
            // sample rate, is marked with the Cut value type, has smoothing off and uses a 0–1
            // scale.
            var cutSecureMode = new DataloggerChannel();
            cutSecureMode.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutSecureMode.SampleRate = cutChannelBuffer.SampleRate;
            cutSecureMode.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutSecureMode.Smooth = 0;
            cutSecureMode.Visible = DataloggerUtils.GetVisibleChannels(cutSecureMode.ChannelType);
            cutSecureMode.Enable = DataloggerUtils.GetEnabledChannels(cutSecureMode.ChannelType);
            cutSecureMode.MinValue = 0;
            cutSecureMode.MaxValue = 1;

            var cutHardCut = new DataloggerChannel();
            cutHardCut.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutHardCut.SampleRate = cutChannelBuffer.SampleRate;
            cutHardCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutHardCut.Smooth = 0;
            cutHardCut.Visible = DataloggerUtils.GetVisibleChannels(cutHardCut.ChannelType);
            cutHardCut.Enable = DataloggerUtils.GetEnabledChannels(cutHardCut.ChannelType);
            cutHardCut.MinValue = 0;
            cutHardCut.MaxValue = 1;

            var cutBurnoutCut = new DataloggerChannel();
            cutBurnoutCut.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutBurnoutCut.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnoutCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutBurnoutCut.Smooth = 0;
            cutBurnoutCut.Visible = DataloggerUtils.GetVisibleChannels(cutBurnoutCut.ChannelType);
            cutBurnoutCut.Enable = DataloggerUtils.GetEnabledChannels(cutBurnoutCut.ChannelType);
            cutBurnoutCut.MinValue = 0;
            cutBurnoutCut.MaxValue = 1;

            var cutBurnoutLimit = new DataloggerChannel();
            cutBurnoutLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutBurnoutLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnoutLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutBurnoutLimit.Smooth = 0;
            cutBurnoutLimit.Visible = DataloggerUtils.GetVisibleChannels(cutBurnoutLimit.ChannelType);
            cutBurnoutLimit.Enable = DataloggerUtils.GetEnabledChannels(cutBurnoutLimit.ChannelType);
            cutBurnoutLimit.MinValue = 0;
            cutBurnoutLimit.MaxValue = 1;

            var cutTwoStepCut = new DataloggerChannel();
            cutTwoStepCut.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutTwoStepCut.SampleRate = cutChannelBuffer.SampleRate;
            cutTwoStepCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutTwoStepCut.Smooth = 0;
            cutTwoStepCut.Visible = DataloggerUtils.GetVisibleChannels(cutTwoStepCut.ChannelType);
            cutTwoStepCut.Enable = DataloggerUtils.GetEnabledChannels(cutTwoStepCut.ChannelType);
            cutTwoStepCut.MinValue = 0;
            cutTwoStepCut.MaxValue = 1;

            var cutRevLimiter = new DataloggerChannel();
            cutRevLimiter.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutRevLimiter.SampleRate = cutChannelBuffer.SampleRate;
            cutRevLimiter.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRevLimiter.Smooth = 0;
            cutRevLimiter.Visible = DataloggerUtils.GetVisibleChannels(cutRevLimiter.ChannelType);
            cutRevLimiter.Enable = DataloggerUtils.GetEnabledChannels(cutRevLimiter.ChannelType);
            cutRevLimiter.MinValue = 0;
            cutRevLimiter.MaxValue = 1;

            var cutExtern = new DataloggerChannel();
            cutExtern.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutExtern.SampleRate = cutChannelBuffer.SampleRate;
            cutExtern.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutExtern.Smooth = 0;
            cutExtern.Visible = DataloggerUtils.GetVisibleChannels(cutExtern.ChannelType);
            cutExtern.Enable = DataloggerUtils.GetEnabledChannels(cutExtern.ChannelType);
            cutExtern.MinValue = 0;
            cutExtern.MaxValue = 1;

            var cutDrvShftLimiter = new DataloggerChannel();
            cutDrvShftLimiter.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutDrvShftLimiter.SampleRate = cutChannelBuffer.SampleRate;
            cutDrvShftLimiter.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutDrvShftLimiter.Smooth = 0;
            cutDrvShftLimiter.Visible = DataloggerUtils.GetVisibleChannels(cutDrvShftLimiter.ChannelType);
            cutDrvShftLimiter.Enable = DataloggerUtils.GetEnabledChannels(cutDrvShftLimiter.ChannelType);
            cutDrvShftLimiter.MinValue = 0;
            cutDrvShftLimiter.MaxValue = 1;

            var cutThreeStepCut = new DataloggerChannel();
            cutThreeStepCut.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutThreeStepCut.SampleRate = cutChannelBuffer.SampleRate;
            cutThreeStepCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutThreeStepCut.Smooth = 0;
            cutThreeStepCut.Visible = DataloggerUtils.GetVisibleChannels(cutThreeStepCut.ChannelType);
            cutThreeStepCut.Enable = DataloggerUtils.GetEnabledChannels(cutThreeStepCut.ChannelType);
            cutThreeStepCut.MinValue = 0;
            cutThreeStepCut.MaxValue = 1;

            var cutMSDCutSecure = new DataloggerChannel();
            cutMSDCutSecure.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutMSDCutSecure.SampleRate = cutChannelBuffer.SampleRate;
            cutMSDCutSecure.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutMSDCutSecure.Smooth = 0;
            cutMSDCutSecure.Visible = DataloggerUtils.GetVisibleChannels(cutMSDCutSecure.ChannelType);
            cutMSDCutSecure.Enable = DataloggerUtils.GetEnabledChannels(cutMSDCutSecure.ChannelType);
            cutMSDCutSecure.MinValue = 0;
            cutMSDCutSecure.MaxValue = 1;

            var cutWheeliectrl = new DataloggerChannel();
            cutWheeliectrl.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutWheeliectrl.SampleRate = cutChannelBuffer.SampleRate;
            cutWheeliectrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutWheeliectrl.Smooth = 0;
            cutWheeliectrl.Visible = DataloggerUtils.GetVisibleChannels(cutWheeliectrl.ChannelType);
            cutWheeliectrl.Enable = DataloggerUtils.GetEnabledChannels(cutWheeliectrl.ChannelType);
            cutWheeliectrl.MinValue = 0;
            cutWheeliectrl.MaxValue = 1;

            var cutDavisctrl = new DataloggerChannel();
            cutDavisctrl.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutDavisctrl.SampleRate = cutChannelBuffer.SampleRate;
            cutDavisctrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutDavisctrl.Smooth = 0;
            cutDavisctrl.Visible = DataloggerUtils.GetVisibleChannels(cutDavisctrl.ChannelType);
            cutDavisctrl.Enable = DataloggerUtils.GetEnabledChannels(cutDavisctrl.ChannelType);
            cutDavisctrl.MinValue = 0;
            cutDavisctrl.MaxValue = 1;

            var cutGearChangeOutctrl = new DataloggerChannel();
            cutGearChangeOutctrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutGearChangeOutctrl.SampleRate = cutChannelBuffer.SampleRate;
            cutGearChangeOutctrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutGearChangeOutctrl.Smooth = 0;
            cutGearChangeOutctrl.Visible = DataloggerUtils.GetVisibleChannels(cutGearChangeOutctrl.ChannelType);
            cutGearChangeOutctrl.Enable = DataloggerUtils.GetEnabledChannels(cutGearChangeOutctrl.ChannelType);
            cutGearChangeOutctrl.MinValue = 0;
            cutGearChangeOutctrl.MaxValue = 1;

            // Each raw word is split into a type byte and a value byte. Every cut channel gets
            // exactly one value per word, so all 13 stay aligned with the source: the channel
            // matching the type gets the value byte, and the rest get 0.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double value = cutChannelBuffer.Values[i];
                // Values outside 0..0xFFFF are treated as 0 so that Convert.ToUInt16 cannot
                // overflow. A 0 word gives type 0 with value 0.
                if (value > 0xFFFF || value < 0)
                    value = 0;

                // Example: 0x0364 gives type 3 and value 0x64, which is 100. Convert.ToUInt16
                // rounds a fractional value to the nearest integer first.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(value));
                double cutRealValue = BitMisc.GetLowByte(Convert.ToUInt16(value));

                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutSecureMode.Values.Add(cutRealValue);
                else
                    cutSecureMode.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutHardCut.Values.Add(cutRealValue);
                else
                    cutHardCut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutBurnoutCut.Values.Add(cutRealValue);
                else
                    cutBurnoutCut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutBurnoutLimit.Values.Add(cutRealValue);
                else
                    cutBurnoutLimit.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutTwoStepCut.Values.Add(cutRealValue);
                else
                    cutTwoStepCut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutRevLimiter.Values.Add(cutRealValue);
                else
                    cutRevLimiter.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutExtern.Values.Add(cutRealValue);
                else
                    cutExtern.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutDrvShftLimiter.Values.Add(cutRealValue);
                else
                    cutDrvShftLimiter.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutThreeStepCut.Values.Add(cutRealValue);
                else
                    cutThreeStepCut.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutMSDCutSecure.Values.Add(cutRealValue);
                else
                    cutMSDCutSecure.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutWheeliectrl.Values.Add(cutRealValue);
                else
                    cutWheeliectrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    cutDavisctrl.Values.Add(cutRealValue);
                else
                    cutDavisctrl.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    cutGearChangeOutctrl.Values.Add(cutRealValue);
                else
                    cutGearChangeOutctrl.Values.Add(0);
            }

            // A channel whose values are never above 0 is disabled but still added, so every cut
            // type is present in the list.
            if (cutSecureMode.Values.Where(x => x > 0).Count() == 0)
                cutSecureMode.Enable = false;
            LogFile.Channels.Add(cutSecureMode);

            if (cutHardCut.Values.Where(x => x > 0).Count() == 0)
                cutHardCut.Enable = false;
            LogFile.Channels.Add(cutHardCut);

            if (cutBurnoutCut.Values.Where(x => x > 0).Count() == 0)
                cutBurnoutCut.Enable = false;
            LogFile.Channels.Add(cutBurnoutCut);

            if (cutBurnoutLimit.Values.Where(x => x > 0).Count() == 0)
                cutBurnoutLimit.Enable = false;
            LogFile.Channels.Add(cutBurnoutLimit);

            if (cutTwoStepCut.Values.Where(x => x > 0).Count() == 0)
                cutTwoStepCut.Enable = false;
            LogFile.Channels.Add(cutTwoStepCut);

            if (cutRevLimiter.Values.Where(x => x > 0).Count() == 0)
                cutRevLimiter.Enable = false;
            LogFile.Channels.Add(cutRevLimiter);

            if (cutExtern.Values.Where(x => x > 0).Count() == 0)
                cutExtern.Enable = false;
            LogFile.Channels.Add(cutExtern);

            if (cutDrvShftLimiter.Values.Where(x => x > 0).Count() == 0)
                cutDrvShftLimiter.Enable = false;
            LogFile.Channels.Add(cutDrvShftLimiter);

            if (cutThreeStepCut.Values.Where(x => x > 0).Count() == 0)
                cutThreeStepCut.Enable = false;
            LogFile.Channels.Add(cutThreeStepCut);

            if (cutMSDCutSecure.Values.Where(x => x > 0).Count() == 0)
                cutMSDCutSecure.Enable = false;
            LogFile.Channels.Add(cutMSDCutSecure);

            if (cutWheeliectrl.Values.Where(x => x > 0).Count() == 0)
                cutWheeliectrl.Enable = false;
            LogFile.Channels.Add(cutWheeliectrl);

            if (cutDavisctrl.Values.Where(x => x > 0).Count() == 0)
                cutDavisctrl.Enable = false;
            LogFile.Channels.Add(cutDavisctrl);

            if (cutGearChangeOutctrl.Values.Where(x => x > 0).Count() == 0)
                cutGearChangeOutctrl.Enable = false;
            LogFile.Channels.Add(cutGearChangeOutctrl);
        }

        /// <summary>
        /// Copies only the enabled channels from a descriptor's decoded list. The same channel
        /// objects are added to LogFile.Channels, not copies of them.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            var ch = list.Where(x => x.Enable == true).ToList();
            foreach (var item in ch)
                LogFile.Channels.Add(item);
        }

        /// <summary>
        /// Calcula canal de duty a partir do canal pulse e canal do Setup
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private DataloggerChannel CreateDutyChannel(DataloggerChannel channel, InSensor.MeasureTypeEnum type, int idx,
            EngineFlagsType.BankModeEnum bankMode,
            EngineFlagsType.EngineTypeEnum engineType)
        {
            // Settings are filled before the RPM check, but the channel is thrown away and null
            // returned when no RPM channel is found.
            DataloggerChannel newChannelBuffer = new DataloggerChannel();
            newChannelBuffer.ChannelType = type;
            newChannelBuffer.SampleRate = channel.SampleRate;
            newChannelBuffer.Enable = DataloggerUtils.GetEnabledChannels(newChannelBuffer.ChannelType);
            newChannelBuffer.Visible = DataloggerUtils.GetVisibleChannels(newChannelBuffer.ChannelType);
            newChannelBuffer.MinValue = MeasureValueUtils.GetMeasureMinValue(newChannelBuffer.ChannelType, LogFile.Adjust);
            newChannelBuffer.MaxValue = MeasureValueUtils.GetMeasureMaxValue(newChannelBuffer.ChannelType, LogFile.Adjust);
            newChannelBuffer.FixScale = DataloggerUtils.GetFixedScaleConfig(newChannelBuffer.ChannelType);
            newChannelBuffer.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, newChannelBuffer.ChannelType);

            //Localiza channel RPM
            var rpmChannel = LogFile.GetChannelByType(InSensor.MeasureTypeEnum.RPMIndex);
            if (rpmChannel == null)
                return null;

            // Produces one duty value per source sample, keeping the source's sample rate and
            // sample count.
            for (int i = 0; i < channel.Values.Count; i++)
            {
                double duty = 0;
                // The turns factor defaults to 60. Only a Pistao engine in SemiSequencial or
                // Sequencial mode uses 120; Batch or any other mode keeps 60.
                double engineWheelTurns = 60;
                if (engineType == EngineFlagsType.EngineTypeEnum.Pistao)
                {
                    switch (bankMode)
                    {
                        case EngineFlagsType.BankModeEnum.Batch:
                            engineWheelTurns = 60;
                            break;
                        case EngineFlagsType.BankModeEnum.SemiSequencial:
                        case EngineFlagsType.BankModeEnum.Sequencial:
                            engineWheelTurns = 120;
                            break;
                    }
                }
                

                //Cálcula em milissegundos                
                double time = channel.GetTime(i, LogFile.OffSetTime);
                // RPM is looked up at each sample's time. Example: value 5, RPM 6000 and factor
                // 120 give 120/6000 = 0.02, times 1000 = 20, so 5·100/20 = 25.
                duty = (channel.Values[i] * 100) / ((engineWheelTurns / rpmChannel.GetValueByTime(time, LogFile.OffSetTime))*1000);
                newChannelBuffer.Values.Add(duty);
            }

            return newChannelBuffer;
        }

        /// <summary>
        /// Calcula canal de Flow (ml/min) a partir do canal pulse e canal do Setup
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private DataloggerChannel CreateFlowChannel(DataloggerChannel channel, InSensor.MeasureTypeEnum type, int idx,
            EngineFlagsType.BankModeEnum bankMode,
            EngineFlagsType.EngineTypeEnum engineType,
            double totalFlow)
        {
            // Uses the same duty calculation as CreateDutyChannel and then scales it by totalFlow.
            // Returns null when no RPM channel is found.
            DataloggerChannel newChannelBuffer = new DataloggerChannel();
            newChannelBuffer.ChannelType = type;
            newChannelBuffer.SampleRate = channel.SampleRate;
            newChannelBuffer.Enable = DataloggerUtils.GetEnabledChannels(newChannelBuffer.ChannelType);
            newChannelBuffer.Visible = DataloggerUtils.GetVisibleChannels(newChannelBuffer.ChannelType);
            newChannelBuffer.MinValue = MeasureValueUtils.GetMeasureMinValue(newChannelBuffer.ChannelType, LogFile.Adjust);
            newChannelBuffer.MaxValue = MeasureValueUtils.GetMeasureMaxValue(newChannelBuffer.ChannelType, LogFile.Adjust);
            newChannelBuffer.FixScale = DataloggerUtils.GetFixedScaleConfig(newChannelBuffer.ChannelType);
            newChannelBuffer.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, newChannelBuffer.ChannelType);

            //Localiza channel RPM
            var rpmChannel = LogFile.GetChannelByType(InSensor.MeasureTypeEnum.RPMIndex);
            if (rpmChannel == null)
                return null;

            for (int i = 0; i < channel.Values.Count; i++)
            {
                double duty = 0;
                double engineWheelTurns = 60;
                // The turns factor is chosen by the same rule as in CreateDutyChannel.
                if(engineType == EngineFlagsType.EngineTypeEnum.Pistao)
                {
                    switch (bankMode)
                    {
                        case EngineFlagsType.BankModeEnum.Batch:
                            engineWheelTurns = 60;
                            break;
                        case EngineFlagsType.BankModeEnum.SemiSequencial:
                        case EngineFlagsType.BankModeEnum.Sequencial:
                            engineWheelTurns = 120;
                            break;
                    }
                }                

                //Cálcula Duty em milissegundos                
                double time = channel.GetTime(i, LogFile.OffSetTime);
                duty = (channel.Values[i] * 100) / ((engineWheelTurns / rpmChannel.GetValueByTime(time, LogFile.OffSetTime))*1000);
                // Example: a duty of 25 with totalFlow 400 gives 400·25/100 = 100.
                double flow = totalFlow * duty / 100d;

                newChannelBuffer.Values.Add(flow);
            }

            return newChannelBuffer;
        }
    }
}
