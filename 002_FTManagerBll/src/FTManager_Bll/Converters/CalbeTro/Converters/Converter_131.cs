/*
 * Turns a raw log of signed 16-bit words into the channels of a DataloggerFile, and then derives
 * more channels from them. UpdateData checks the header, builds four placeholder channels (three
 * packed digital buffers and one packed cut channel), reads the channel descriptors, and
 * deinterleaves the samples using the LOG_STRUCT slot pattern. Next it computes the end time, adds
 * duty and flow channels, expands the cut and digital placeholders into real channels, removes the
 * placeholders, sorts the list and computes the start offset. All of these steps read and write
 * the one LogFile object, so their order matters. Math and cut channels need the placeholders
 * still present, and LocateStartTime must come last because it changes OffSetTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Configuration.Engine;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Fills the LogFile it holds instead of returning a result. The exceptions are GetAdjustID and
    /// the two Create helpers, which return values to their callers.
    /// </summary>
    public class Converter_131 : IConverter
    {
        /// <summary>
        /// Passed with every sample to MeasureValueUtils.GetMeasureValue in UpdateData, together
        /// with the channel type and the adjust.
        /// </summary>
        private static readonly int VERSION = 131;

        /// <summary>
        /// Estrutura do log
        /// </summary>
        private static readonly int[] LOG_STRUCT = {
                           5,10,5,20,5,10,5,40,
                           5,10,5,20,5,10,5,40,
                           5,10,5,20,5,10,5,40,
                           5,10,5,20,5,10,5,40,
                           5,10,5,20,5,10,5,200};
        
        /// <summary>
        /// UpdateData fills this object. It replaces the Channels list and the header fields, and
        /// it reads Adjust, TopChannel, EndTime and OffSetTime from it. If Adjust is null,
        /// InsertMathChannels adds nothing, but Adjust is still passed to MeasureValueUtils.
        /// </summary>
        public DataloggerFile LogFile
        {
            get;
            set;
        }

        /// <summary>
        /// Only stores the target; no parsing happens until UpdateData is called.
        /// </summary>
        public Converter_131(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Returns word 2, the same word UpdateData stores as AdjustID, when the buffer has at
        /// least three words. A buffer of two words or fewer gives -1.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2) return buffer[2];
            return -1;
        }

        public void UpdateData(List<Int16> buffer, List<FTManagerChannelConfig> settings)
        {
            // Word 0 must equal the start-of-log marker. Any other value throws before LogFile is
            // changed, and the message shows the word as four hex digits.
            if (buffer[0] != -21846)
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));
            // The list is replaced, not appended to, so a second call to UpdateData discards the
            // channels of an earlier parse.
            LogFile.Channels = new List<DataloggerChannel>();
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[1];
            LogFile.AdjustID = buffer[2];
            // ChannelsCount includes the four fixed channels built below (three digital and one
            // cut). So only ChannelsCount - 4 descriptors follow at word 12.
            LogFile.ChannelsCount = buffer[3];
            // Words 4 to 9 are three pairs handed to the digital-buffer helpers. Each helper's
            // SampleRate is copied to a placeholder channel that collects the raw words, which
            // UpdateValues expands later.
            DataloggerDigitalChannel chInjBankA_Buffer = new DataloggerDigitalChannel(buffer[4], buffer[5]);
            DataloggerDigitalChannel2 chInjBankB_Buffer = new DataloggerDigitalChannel2(buffer[6], buffer[7]);
            DataloggerDigitalChannel3 chIgn_Buffer = new DataloggerDigitalChannel3(buffer[8], buffer[9]);
            // The placeholders sit at indices 0 to 3 of Channels. They take part in the sample
            // deinterleave like any other channel and are removed near the end of UpdateData.
            DataloggerChannel chInjBankA = new DataloggerChannel();
            chInjBankA.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            chInjBankA.SampleRate = chInjBankA_Buffer.SampleRate;
            LogFile.Channels.Add(chInjBankA);
            DataloggerChannel chInjBankB = new DataloggerChannel();
            chInjBankB.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            chInjBankB.SampleRate = chInjBankB_Buffer.SampleRate;
            LogFile.Channels.Add(chInjBankB);
            DataloggerChannel chIgn = new DataloggerChannel();
            chIgn.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            chIgn.SampleRate = chIgn_Buffer.SampleRate;
            LogFile.Channels.Add(chIgn);
            //Cria o canal do corte
            DataloggerChannel chCut = new DataloggerChannel();
            chCut.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            // The cut placeholder takes its sample rate from word 11.
            chCut.SampleRate = buffer[11];
            LogFile.Channels.Add(chCut);

            // Each descriptor is two words, type then rate. Example: with ChannelsCount = 10, the
            // six descriptors fill words 12 to 23, and sample data starts at word 24.
            int ptr = 12;
            for (int i = 4; i < LogFile.ChannelsCount; i++)
            {
                DataloggerChannel chBuffer = new DataloggerChannel();
                chBuffer.ChannelType = ((int)buffer[ptr++]).TryParseEnum<InSensor.MeasureTypeEnum>(chBuffer.ChannelType);
                chBuffer.SampleRate = buffer[ptr++];
                chBuffer.Enable = DataloggerUtils.GetEnabledChannels(chBuffer.ChannelType);
                chBuffer.Visible = DataloggerUtils.GetVisibleChannels(chBuffer.ChannelType);
                chBuffer.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, chBuffer.ChannelType);
                chBuffer.MinValue = MeasureValueUtils.GetMeasureMinValue(chBuffer.ChannelType, LogFile.Adjust);
                chBuffer.MaxValue = MeasureValueUtils.GetMeasureMaxValue(chBuffer.ChannelType, LogFile.Adjust);
                chBuffer.FixScale = DataloggerUtils.GetFixedScaleConfig(chBuffer.ChannelType);
                chBuffer.MinValue = 0;
                chBuffer.MaxValue = 1;
                chBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;
                LogFile.Channels.Add(chBuffer);

                // A zero rate throws after the channel has already been added, so the caller is
                // left with LogFile.Channels partly filled.
                if (chBuffer.SampleRate == 0)
                    throw new Exception("Não é possível montar o log: Sample inválido.");
            }


            /// <summary>
            /// Taxa de amostragem suportada por este log
            /// </summary>
            int[] sample_rate_enabled = { 5, 10, 20, 40, 200 };

            // Builds the read order: first the indices of every channel with rate 5, then those
            // with 10, 20, 40 and 200, each group in channel order. A channel whose rate is none
            // of these is never read and gets no values. Example: rates [10, 5, 5, 40] give the
            // order [1, 2, 0, 3].
            List<int> cannelToLoad = new List<int>();
            for (int vector = 0; vector < sample_rate_enabled.Length; vector++)
            {
                for (int i = 0; i < LogFile.Channels.Count; i++)
                {
                    if (LogFile.Channels[i].SampleRate == sample_rate_enabled[vector])
                        cannelToLoad.Add(i);
                }
            }

            // vetor indexes LOG_STRUCT, whose 40 entries form one repeating cycle of slots. In
            // each slot, every channel whose rate is at most the entry gets one sample. Over one
            // cycle a rate-5 channel is read 40 times, rate 10 twenty times, rate 20 ten times,
            // rate 40 five times and rate 200 once. That is 200 / rate samples per cycle.
            int vetor = 0;
            // The entry 200 admits every channel in the list, so each cycle uses at least one word
            // and the loop always ends.
            while (ptr < buffer.Count && cannelToLoad.Count > 0)
            {
                foreach (int ch in cannelToLoad)
                {
                    // Example: in a slot whose entry is 20, the channels with rates 5, 10 and 20
                    // are read in that order, and the rate-40 and rate-200 channels are skipped.
                    if (LogFile.Channels[ch].SampleRate > LOG_STRUCT[vetor])
                        continue;

                    LogFile.Channels[ch].Values.Add(MeasureValueUtils.GetMeasureValue(LogFile.Channels[ch].ChannelType, buffer[ptr++], LogFile.Adjust, VERSION));
                    // The buffer can run out in the middle of a slot, so the last cycle may leave
                    // some channels one sample short of the others.
                    if (ptr >= buffer.Count)
                        break;
                }
                // Wraps after the 40th entry so the same pattern repeats over the whole data area.
                vetor++;
                if (vetor >= LOG_STRUCT.Length)
                    vetor = 0;
            }


            // Uses the samples just loaded and the offset as it was before LocateStartTime changes
            // it.
            LocateEndTime();
            // Needs the injector, ProNitro and RPM channels already filled, and must run while
            // LogFile.Channels can still be iterated without the cut and digital channels.
            InsertMathChannels();
            // Splits the packed cut words into one channel per cut type. It takes the cut
            // placeholder's values and rate.
            InsertCutChannel(chCut);
            // Each helper reads the raw words collected in its placeholder. The resulting
            // sub-channels are then added, enabled ones only.
            chInjBankA_Buffer.UpdateValues(chInjBankA);
            chInjBankB_Buffer.UpdateValues(chInjBankB);
            chIgn_Buffer.UpdateValues(chIgn);
            InsertDigitalChannels(chInjBankA_Buffer.Channels);
            InsertDigitalChannels(chInjBankB_Buffer.Channels);
            InsertDigitalChannels(chIgn_Buffer.Channels);

            // The placeholders hold packed raw data, and the derived channels take their place in
            // the final list.
            LogFile.Channels.Remove(chInjBankA);
            LogFile.Channels.Remove(chInjBankB);
            LogFile.Channels.Remove(chIgn);
            LogFile.Channels.Remove(chCut);

            // Color, group and order depend only on ChannelType, so the math, cut and digital
            // channels created above get them too.
            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }
            // OrderBy and ThenBy are stable, so channels with equal Group and Order keep their
            // insertion order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last because it rewrites OffSetTime, which shifts every GetTime result, and it
            // then recomputes the end time.
            LocateStartTime(InSensor.MeasureTypeEnum.TwoStep_Digital_Index);
        }

        /// <summary>
        /// Localiza a posição que termina o log, de acordo com o canal de topo do arquivo.
        /// </summary>
        private void LocateEndTime()
        {
            // Starts from the current EndTime, so the end can only stay the same or move earlier.
            // It becomes the smaller of EndTime and the time of the top channel's last sample. If
            // no channel has the TopChannel type, EndTime is unchanged.
            double endTimeValue = LogFile.EndTime;

            DataloggerChannel top = LogFile.GetChannelByType(LogFile.TopChannel);
            if (top != null)
                endTimeValue = top.GetTime(top.Values.Count - 1, LogFile.OffSetTime);

            if (endTimeValue < LogFile.EndTime)
                LogFile.EndTime = endTimeValue;

        }

        /// <summary>
        /// Finds a virtual zero from the two-step channel and stores it in OffSetTime. If the list
        /// has no channel of the given type, nothing changes.
        /// </summary>
        private void LocateStartTime(InSensor.MeasureTypeEnum twoStepEnum)
        {
            //Procura pelo canal de two-step  e tenta localizar o início da 
            //primeira TDC para determinar um zero virtual para o log para ciclo simples
            DataloggerChannel twoStepChannel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();
            if (twoStepChannel != null)
            {
                // The state searched for is the less frequent of 0 and 1. It is 1 by default and
                // on a tie, and 0 when ones outnumber zeros. Example: 30 zeros and 70 ones select
                // 0.
                int setVal = 1; //valor padrão do lançamento
                try
                {
                    int cntDown = twoStepChannel.Values.Where(x => x == 0).Count();
                    int cntUp = twoStepChannel.Values.Where(x => x == 1).Count();
                    if (cntUp > cntDown)
                        setVal = 0;
                }
                catch (Exception) { }

                double time0 = 0;
                double time1 = 0;
                double result = 0;
                bool running = false;
                // time0 holds the first sample time of the current run of setVal, and time1 holds
                // its latest sample time. Neither is reset when a run ends.
                for (int i = 0; i < twoStepChannel.Values.Count; i++)
                {
                    if (twoStepChannel.Values[i] == setVal)
                    {
                        //inicia a contar se necessário
                        if (!running)
                        {
                            running = true;
                            time0 = twoStepChannel.GetTime(i, LogFile.OffSetTime);
                        }
                        else
                        { //para de contar e guarda o tempo.
                            time1 = twoStepChannel.GetTime(i, LogFile.OffSetTime);
                        }
                    }
                    else
                        running = false;

                    // Because time0 and time1 persist, result ends as the last sample time of the
                    // last run longer than 0.6. Example: a run from 2.0 to 2.8 sets result to 2.8.
                    // A later run from 5.0 to 5.3 resets time0 to 5.0 and ends with time1 at 5.3,
                    // a difference of 0.3, so result stays 2.8.
                    if((time1-time0)> 0.6) //descanso mínimo de 600ms
                    {
                        result = time1;
                    }
                }

                // OffSetTime is written even when no run qualified, and then it becomes 0.
                // StartTime is set to -1 only when a start was found.
                LogFile.OffSetTime = result;
                if (result > 0)
                    LogFile.StartTime = -1;

                // LocateEndTime only ever lowers EndTime, so an end time that moves later under
                // the new offset is not adopted.
                LocateEndTime(); //como mudou o offset, recalcular o tempo final
            }
        }


        /// <summary>
        /// Insere os canais matemáticos para o log..
        /// </summary>
        private void InsertMathChannels()
        {

            //Cria a varíavel que armazena os canais que pode serem adicionados
            //no final o LogFile.Channels.
            //Esta variável é utilizada para evitar erros que não é possível
            //calcular os valores dos canais durante o for each
            List<DataloggerChannel> enableChannels = new List<DataloggerChannel>();
            
            //Caso a adjust não exista, sair da rotina.
            if(LogFile.Adjust==null)  
            {
                // Without an adjust there are no engine flags or total flows, so no duty or flow
                // channel is created.
                return;
            }

            // Only bank A, bank B and ProNitro enrich channels are sources for derived channels.
            // Every other type is passed over.
            foreach (DataloggerChannel channel in LogFile.Channels)
            {
                /////////////////////////////////
                //BankA
                if (channel.ChannelType == InSensor.MeasureTypeEnum.InjBankAIndex)
                {
                    // Each bank gives a duty channel and a flow channel. A null result, which
                    // means no RPM channel exists, adds nothing.
                    DataloggerChannel duty = CreateDutyChannel(channel,
                                               InSensor.MeasureTypeEnum.InjBankADutyIndex, LogFile.Channels.Count + enableChannels.Count,
                                               LogFile.Adjust.Config.EngineFlags.BankA_Mode,
                                               LogFile.Adjust.Config.EngineFlags.EngineType);
                    if (duty != null) enableChannels.Add(duty);

                    DataloggerChannel flow = CreateFlowChannel(channel,
                                               InSensor.MeasureTypeEnum.FlowBankA, LogFile.Channels.Count + enableChannels.Count,
                                               LogFile.Adjust.Config.EngineFlags.BankA_Mode,
                                               LogFile.Adjust.Config.EngineFlags.EngineType,
                                               LogFile.Adjust.Config.InjBankA_TotalFlow);
                    if (flow != null) enableChannels.Add(flow);

                }
                /////////////////////////////////
                //bankB
                else if (channel.ChannelType == InSensor.MeasureTypeEnum.InjBankBIndex)
                {
                    DataloggerChannel duty = CreateDutyChannel(channel,
                                               InSensor.MeasureTypeEnum.InjBankBDutyIndex, LogFile.Channels.Count + enableChannels.Count,
                                               LogFile.Adjust.Config.EngineFlags.BankB_Mode,
                                               LogFile.Adjust.Config.EngineFlags.EngineType);
                    if (duty != null) enableChannels.Add(duty);

                    DataloggerChannel flow = CreateFlowChannel(channel,
                                               InSensor.MeasureTypeEnum.FlowBankB, LogFile.Channels.Count + enableChannels.Count,
                                               LogFile.Adjust.Config.EngineFlags.BankB_Mode,
                                               LogFile.Adjust.Config.EngineFlags.EngineType,
                                               LogFile.Adjust.Config.InjBankB_TotalFlow);
                    if (flow != null) enableChannels.Add(flow);




                }
                /////////////////////////////////
                //ProNitro
                else if (channel.ChannelType == InSensor.MeasureTypeEnum.ProNitro_EnrichIndex)
                {
                    // The ProNitro flow uses bank A's mode and bank A's total flow.
                    DataloggerChannel flow = CreateFlowChannel(channel,
                                               InSensor.MeasureTypeEnum.FlowProNitro, LogFile.Channels.Count + enableChannels.Count,
                                               LogFile.Adjust.Config.EngineFlags.BankA_Mode,
                                               LogFile.Adjust.Config.EngineFlags.EngineType,
                                               LogFile.Adjust.Config.InjBankA_TotalFlow);
                    if (flow != null) enableChannels.Add(flow);
                }
            }
            //Adiciona a lista final os canais matemáticos calculados.
            LogFile.Channels.AddRange(enableChannels);
        }
        /// <summary>
        /// Insere o canal "Cutxxxxxxxxxxxx". Esse canal é formado em um canal do tipo RPM
        /// capaz de medir em tempo real a dignostica dos cortes....
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // The thirteen output channels share the cut sample rate, the Cut value type, no
            // smoothing and a 0 to 1 range. They differ only in ChannelType and in which cut type
            // feeds them.
            DataloggerChannel DataloggerChannelCut1 = new DataloggerChannel();
            DataloggerChannelCut1.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            DataloggerChannelCut1.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerChannelCut1.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerChannelCut1.Smooth = 0;
            DataloggerChannelCut1.Visible = DataloggerUtils.GetVisibleChannels(DataloggerChannelCut1.ChannelType);
            DataloggerChannelCut1.Enable = DataloggerUtils.GetEnabledChannels(DataloggerChannelCut1.ChannelType);
            DataloggerChannelCut1.MinValue = 0; 
            DataloggerChannelCut1.MaxValue = 1; 

            DataloggerChannel DataloggerChannelCut2 = new DataloggerChannel();
            DataloggerChannelCut2.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            DataloggerChannelCut2.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerChannelCut2.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerChannelCut2.Smooth = 0;
            DataloggerChannelCut2.Visible = DataloggerUtils.GetVisibleChannels(DataloggerChannelCut2.ChannelType);
            DataloggerChannelCut2.Enable = DataloggerUtils.GetEnabledChannels(DataloggerChannelCut2.ChannelType);
            DataloggerChannelCut2.MinValue = 0;
            DataloggerChannelCut2.MaxValue = 1;

            DataloggerChannel DataloggerChannelCut3 = new DataloggerChannel();
            DataloggerChannelCut3.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            DataloggerChannelCut3.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerChannelCut3.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerChannelCut3.Smooth = 0;
            DataloggerChannelCut3.Visible = DataloggerUtils.GetVisibleChannels(DataloggerChannelCut3.ChannelType);
            DataloggerChannelCut3.Enable = DataloggerUtils.GetEnabledChannels(DataloggerChannelCut3.ChannelType);
            DataloggerChannelCut3.MinValue = 0;
            DataloggerChannelCut3.MaxValue = 1;

            DataloggerChannel DataloggerChannelCut4 = new DataloggerChannel();
            DataloggerChannelCut4.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            DataloggerChannelCut4.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerChannelCut4.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerChannelCut4.Smooth = 0;
            DataloggerChannelCut4.Visible = DataloggerUtils.GetVisibleChannels(DataloggerChannelCut4.ChannelType);
            DataloggerChannelCut4.Enable = DataloggerUtils.GetEnabledChannels(DataloggerChannelCut4.ChannelType);
            DataloggerChannelCut4.MinValue = 0;
            DataloggerChannelCut4.MaxValue = 1;

            DataloggerChannel DataloggerChannelCut5 = new DataloggerChannel();
            DataloggerChannelCut5.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            DataloggerChannelCut5.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerChannelCut5.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerChannelCut5.Smooth = 0;
            DataloggerChannelCut5.Visible = DataloggerUtils.GetVisibleChannels(DataloggerChannelCut5.ChannelType);
            DataloggerChannelCut5.Enable = DataloggerUtils.GetEnabledChannels(DataloggerChannelCut5.ChannelType);
            DataloggerChannelCut5.MinValue = 0;
            DataloggerChannelCut5.MaxValue = 1;

            DataloggerChannel DataloggerChannelCut6 = new DataloggerChannel();
            DataloggerChannelCut6.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            DataloggerChannelCut6.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerChannelCut6.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerChannelCut6.Smooth = 0;
            DataloggerChannelCut6.Visible = DataloggerUtils.GetVisibleChannels(DataloggerChannelCut6.ChannelType);
            DataloggerChannelCut6.Enable = DataloggerUtils.GetEnabledChannels(DataloggerChannelCut6.ChannelType);
            DataloggerChannelCut6.MinValue = 0;
            DataloggerChannelCut6.MaxValue = 1;

            DataloggerChannel DataloggerChannelCut7 = new DataloggerChannel();
            DataloggerChannelCut7.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            DataloggerChannelCut7.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerChannelCut7.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerChannelCut7.Smooth = 0;
            DataloggerChannelCut7.Visible = DataloggerUtils.GetVisibleChannels(DataloggerChannelCut7.ChannelType);
            DataloggerChannelCut7.Enable = DataloggerUtils.GetEnabledChannels(DataloggerChannelCut7.ChannelType);
            DataloggerChannelCut7.MinValue = 0;
            DataloggerChannelCut7.MaxValue = 1;

            DataloggerChannel DataloggerChannelCut8 = new DataloggerChannel();
            DataloggerChannelCut8.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            DataloggerChannelCut8.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerChannelCut8.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerChannelCut8.Smooth = 0;
            DataloggerChannelCut8.Visible = DataloggerUtils.GetVisibleChannels(DataloggerChannelCut8.ChannelType);
            DataloggerChannelCut8.Enable = DataloggerUtils.GetEnabledChannels(DataloggerChannelCut8.ChannelType);
            DataloggerChannelCut8.MinValue = 0;
            DataloggerChannelCut8.MaxValue = 1;

            DataloggerChannel DataloggerChannelCut9 = new DataloggerChannel();
            DataloggerChannelCut9.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            DataloggerChannelCut9.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerChannelCut9.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerChannelCut9.Smooth = 0;
            DataloggerChannelCut9.Visible = DataloggerUtils.GetVisibleChannels(DataloggerChannelCut9.ChannelType);
            DataloggerChannelCut9.Enable = DataloggerUtils.GetEnabledChannels(DataloggerChannelCut9.ChannelType);
            DataloggerChannelCut9.MinValue = 0;
            DataloggerChannelCut9.MaxValue = 1;

            DataloggerChannel DataloggerChannelCut10 = new DataloggerChannel();
            DataloggerChannelCut10.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            DataloggerChannelCut10.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerChannelCut10.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerChannelCut10.Smooth = 0;
            DataloggerChannelCut10.Visible = DataloggerUtils.GetVisibleChannels(DataloggerChannelCut10.ChannelType);
            DataloggerChannelCut10.Enable = DataloggerUtils.GetEnabledChannels(DataloggerChannelCut10.ChannelType);
            DataloggerChannelCut10.MinValue = 0;
            DataloggerChannelCut10.MaxValue = 1;

            DataloggerChannel DataloggerChannelCut11 = new DataloggerChannel();
            DataloggerChannelCut11.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            DataloggerChannelCut11.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerChannelCut11.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerChannelCut11.Smooth = 0;
            DataloggerChannelCut11.Visible = DataloggerUtils.GetVisibleChannels(DataloggerChannelCut11.ChannelType);
            DataloggerChannelCut11.Enable = DataloggerUtils.GetEnabledChannels(DataloggerChannelCut11.ChannelType);
            DataloggerChannelCut11.MinValue = 0;
            DataloggerChannelCut11.MaxValue = 1;

            DataloggerChannel DataloggerChannelCut12 = new DataloggerChannel();
            DataloggerChannelCut12.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            DataloggerChannelCut12.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerChannelCut12.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerChannelCut12.Smooth = 0;
            DataloggerChannelCut12.Visible = DataloggerUtils.GetVisibleChannels(DataloggerChannelCut12.ChannelType);
            DataloggerChannelCut12.Enable = DataloggerUtils.GetEnabledChannels(DataloggerChannelCut12.ChannelType);
            DataloggerChannelCut12.MinValue = 0;
            DataloggerChannelCut12.MaxValue = 1;

            DataloggerChannel DataloggerChannelCut13 = new DataloggerChannel();
            DataloggerChannelCut13.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            DataloggerChannelCut13.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerChannelCut13.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerChannelCut13.Smooth = 0;
            DataloggerChannelCut13.Visible = DataloggerUtils.GetVisibleChannels(DataloggerChannelCut13.ChannelType);
            DataloggerChannelCut13.Enable = DataloggerUtils.GetEnabledChannels(DataloggerChannelCut13.ChannelType);
            DataloggerChannelCut13.MinValue = 0;
            DataloggerChannelCut13.MaxValue = 1;


            // Every output channel gets exactly one value per raw sample: the low byte when its
            // type matches, and 0 otherwise. So all thirteen channels have as many values as the
            // cut buffer and stay aligned in time with it.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double val = cutChannelBuffer.Values[i];
                // Values outside 0 to 65535 are forced to 0 so Convert.ToUInt16 cannot throw. A
                // fractional value is rounded to the nearest integer, with ties going to the even
                // one.
                if (val > (UInt16.MaxValue) || val < 0) val = 0;
                // Example: 773 splits into high byte 3, which is cast to CutTypeEnum, and low byte
                // 5. A type that matches none of the branches below adds 0 to all thirteen
                // channels.
                DataloggerFile.CutTypeEnum type = (DataloggerFile.CutTypeEnum)(BitMisc.GetHighByte(Convert.ToUInt16(val)));
                double cutRPM = BitMisc.GetLowByte(Convert.ToUInt16(val));

                if (type == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    DataloggerChannelCut1.Values.Add(cutRPM);
                else
                    DataloggerChannelCut1.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    DataloggerChannelCut2.Values.Add(cutRPM);
                else
                    DataloggerChannelCut2.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    DataloggerChannelCut3.Values.Add(cutRPM);
                else
                    DataloggerChannelCut3.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    DataloggerChannelCut4.Values.Add(cutRPM);
                else
                    DataloggerChannelCut4.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    DataloggerChannelCut5.Values.Add(cutRPM);
                else
                    DataloggerChannelCut5.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    DataloggerChannelCut6.Values.Add(cutRPM);
                else
                    DataloggerChannelCut6.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    DataloggerChannelCut7.Values.Add(cutRPM);
                else
                    DataloggerChannelCut7.Values.Add(0);

                // The output type CUT_DRVSHFTLIMITER_Index is filled from
                // CutTypeEnum.CUT_DRIVESHAFT_LIMIT.
                if (type == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    DataloggerChannelCut8.Values.Add(cutRPM);
                else
                    DataloggerChannelCut8.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    DataloggerChannelCut9.Values.Add(cutRPM);
                else
                    DataloggerChannelCut9.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    DataloggerChannelCut10.Values.Add(cutRPM);
                else
                    DataloggerChannelCut10.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    DataloggerChannelCut11.Values.Add(cutRPM);
                else
                    DataloggerChannelCut11.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    DataloggerChannelCut12.Values.Add(cutRPM);
                else
                    DataloggerChannelCut12.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    DataloggerChannelCut13.Values.Add(cutRPM);
                else
                    DataloggerChannelCut13.Values.Add(0);

            } 
            // A channel that never got a positive value is disabled but still added. A matching
            // sample whose low byte is 0 looks the same as no cut.
            if (DataloggerChannelCut1.Values.Where(x => x > 0).Count() == 0)
                DataloggerChannelCut1.Enable = false;
            LogFile.Channels.Add(DataloggerChannelCut1);
            if (DataloggerChannelCut2.Values.Where(x => x > 0).Count() == 0)
                DataloggerChannelCut2.Enable = false;
            LogFile.Channels.Add(DataloggerChannelCut2);
            if (DataloggerChannelCut3.Values.Where(x => x > 0).Count() == 0)
                DataloggerChannelCut3.Enable = false;
            LogFile.Channels.Add(DataloggerChannelCut3);
            if (DataloggerChannelCut4.Values.Where(x => x > 0).Count() == 0)
                DataloggerChannelCut4.Enable = false;
            LogFile.Channels.Add(DataloggerChannelCut4);
            if (DataloggerChannelCut5.Values.Where(x => x > 0).Count() == 0)
                DataloggerChannelCut5.Enable = false;
            LogFile.Channels.Add(DataloggerChannelCut5);
            if (DataloggerChannelCut6.Values.Where(x => x > 0).Count() == 0)
                DataloggerChannelCut6.Enable = false;
            LogFile.Channels.Add(DataloggerChannelCut6);
            if (DataloggerChannelCut7.Values.Where(x => x > 0).Count() == 0)
                DataloggerChannelCut7.Enable = false;
            LogFile.Channels.Add(DataloggerChannelCut7);
            if (DataloggerChannelCut8.Values.Where(x => x > 0).Count() == 0)
                DataloggerChannelCut8.Enable = false;
            LogFile.Channels.Add(DataloggerChannelCut8);
            if (DataloggerChannelCut9.Values.Where(x => x > 0).Count() == 0)
                DataloggerChannelCut9.Enable = false;
            LogFile.Channels.Add(DataloggerChannelCut9);
            if (DataloggerChannelCut10.Values.Where(x => x > 0).Count() == 0)
                DataloggerChannelCut10.Enable = false;
            LogFile.Channels.Add(DataloggerChannelCut10);
            if (DataloggerChannelCut11.Values.Where(x => x > 0).Count() == 0)
                DataloggerChannelCut11.Enable = false;
            LogFile.Channels.Add(DataloggerChannelCut11);
            if (DataloggerChannelCut12.Values.Where(x => x > 0).Count() == 0)
                DataloggerChannelCut12.Enable = false;
            LogFile.Channels.Add(DataloggerChannelCut12);
            if (DataloggerChannelCut13.Values.Where(x => x > 0).Count() == 0)
                DataloggerChannelCut13.Enable = false;
            LogFile.Channels.Add(DataloggerChannelCut13);
        }

        /// <summary>
        /// Copies only enabled channels. Disabled digital sub-channels are dropped, unlike cut
        /// channels, which are kept in a disabled state.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {

            var chins = list.Where(x => x.Enable).ToList();
            //copia os canais habilitados para o canal final.
            foreach (DataloggerChannel chin in chins)
                LogFile.Channels.Add(chin);


        }

        /// <summary>
        /// Cria e retorna o canal de porcentagem de tempo de injeção seja, para motores a pistão ou a turbina. 
        /// </summary>
        /// <param name="channel">Canal bankX</param>
        /// <param name="idx">Index do novo canal</param>
        /// <returns>Novo canal</returns>
        private DataloggerChannel CreateDutyChannel(DataloggerChannel channel, InSensor.MeasureTypeEnum type, int idx,
            EngineFlagsType.BankModeEnum bankMode, EngineFlagsType.EngineTypeEnum engineType)
        {
            // Builds a duty channel with one value per source sample, at the source's sample rate.
            // Scale limits, smoothing and visibility come from the new type.
            DataloggerChannel channelDuty = new DataloggerChannel();
            channelDuty.ChannelType = type;

            //Herda do canal bank X
            channelDuty.SampleRate = channel.SampleRate;
            channelDuty.Enable = DataloggerUtils.GetEnabledChannels(channelDuty.ChannelType);
            channelDuty.Visible = DataloggerUtils.GetVisibleChannels(channelDuty.ChannelType);
            channelDuty.MinValue = MeasureValueUtils.GetMeasureMinValue(channelDuty.ChannelType, LogFile.Adjust);
            channelDuty.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channelDuty.ChannelType, LogFile.Adjust);
            channelDuty.FixScale = DataloggerUtils.GetFixedScaleConfig(channelDuty.ChannelType);
            channelDuty.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channelDuty.ChannelType);

            //pega o canal de RPM que sera utilizado para calcular o Duty
            DataloggerChannel rpm = LogFile.GetChannelByType(InSensor.MeasureTypeEnum.RPMIndex);
            // Duty needs RPM; without an RPM channel the method returns null, and the caller adds
            // nothing.
            if (rpm == null)
                return null;

            for (int i = 0; i < channel.Values.Count; i++)
            {
                double dutyValue = 0;

                //verifica se não é um injeção por turbina (obsoleto)
                double custom_Degree_Crank = 60;
                // Crank angle per injection is 120 only for a piston engine in Sequencial or
                // SemiSequencial mode. Batch mode, any other mode and any other engine type keep
                // 60.
                if (engineType == EngineFlagsType.EngineTypeEnum.Pistao)
                {
                    switch (bankMode)
                    {
                        case EngineFlagsType.BankModeEnum.Batch: custom_Degree_Crank = 60; break;
                        case EngineFlagsType.BankModeEnum.Sequencial:
                        case EngineFlagsType.BankModeEnum.SemiSequencial: custom_Degree_Crank = 120; break;
                    }
                }

                // The source sample's time is used to read RPM at the same moment, because the two
                // channels may have different sample rates.
                double t = channel.GetTime(i, LogFile.OffSetTime);
                //Calcula o Duty de acordo com o RPM
                dutyValue = (channel.Values[i] * 100) / (custom_Degree_Crank / rpm.GetValueByTime(t, LogFile.OffSetTime) * 1000);
                channelDuty.Values.Add(dutyValue);
            }

            return channelDuty;
        }

        /// <summary>
        /// Cria e retorna o canal de fluxo injetado..
        /// </summary>
        private DataloggerChannel CreateFlowChannel(DataloggerChannel channel, InSensor.MeasureTypeEnum type, int idx,
            EngineFlagsType.BankModeEnum bankMode, EngineFlagsType.EngineTypeEnum engineType, double totalFlow)
        {
            // Uses the same setup, RPM lookup and duty formula as CreateDutyChannel, then scales
            // the duty by the bank's total flow. It returns null when there is no RPM channel.
            DataloggerChannel channelFlow = new DataloggerChannel();
            channelFlow.ChannelType = type;
            channelFlow.SampleRate = channel.SampleRate;
            channelFlow.Enable = DataloggerUtils.GetEnabledChannels(channelFlow.ChannelType);
            channelFlow.Visible = DataloggerUtils.GetVisibleChannels(channelFlow.ChannelType);
            channelFlow.MinValue = MeasureValueUtils.GetMeasureMinValue(channelFlow.ChannelType, LogFile.Adjust);
            channelFlow.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channelFlow.ChannelType, LogFile.Adjust);
            channelFlow.FixScale = DataloggerUtils.GetFixedScaleConfig(channelFlow.ChannelType);
            channelFlow.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channelFlow.ChannelType);

            DataloggerChannel rpm = LogFile.GetChannelByType(InSensor.MeasureTypeEnum.RPMIndex);
            if (rpm == null)
                return null;

            for (int i = 0; i < channel.Values.Count; i++)
            {
                double dutyValue = 0;
                //verifica se não é um injeção por turbina (obsoleto)
                double custom_Degree_Crank = 60; 
                if (engineType == EngineFlagsType.EngineTypeEnum.Pistao)
                {
                    switch (bankMode)
                    {
                        case EngineFlagsType.BankModeEnum.Batch: custom_Degree_Crank = 60; break;
                        case EngineFlagsType.BankModeEnum.Sequencial:
                        case EngineFlagsType.BankModeEnum.SemiSequencial: custom_Degree_Crank = 120; break;
                    }
                }

                double t = channel.GetTime(i, LogFile.OffSetTime);

                dutyValue = (channel.Values[i] * 100) / (custom_Degree_Crank / rpm.GetValueByTime(t, LogFile.OffSetTime) * 1000);
                // Example: totalFlow 300 and duty 50 give 150. The duty is not clamped, so a duty
                // above 100 gives more than totalFlow.
                double flowValue = totalFlow * dutyValue / 100;
                channelFlow.Values.Add(flowValue);
            }

            return channelFlow;
        }
    }
}
