/*
 * Decodes one datalogger buffer of 16-bit words into the channels of the DataloggerFile given to
 * the constructor, in the layout tagged by VERSION. UpdateData first reads a fixed header and
 * per-channel type and rate pairs. It then deals the remaining words out to the channels on the
 * 40-slot LOG_STRUCT schedule, converting each word through its channel type and the file's
 * Adjust. After that it trims the end time, derives duty and flow channels from the injector and
 * RPM channels, and splits the packed cut word into one channel per cut type. It also expands the
 * two digital channels, drops the three raw header channels, sorts by group and order, and shifts
 * the time offset using the two-step channel. Every helper reads and writes LogFile directly, so
 * the helpers depend on being called in the order UpdateData uses.
 */
using FTManager_Bll.FTAdjust.Configuration.Engine;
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
    /// Fills LogFile in place; each UpdateData call replaces the file's whole Channels list rather
    /// than appending to it.
    /// </summary>
    public class Converter_126 : IConverter
    {
        /// <summary>
        /// Handed to GetMeasureValue with every raw sample so the conversion receives this layout's
        /// number.
        /// </summary>
        private static readonly int VERSION = 126;
        /// <summary>
        /// Interleave schedule of 40 slots, repeated until the buffer runs out. A channel takes one
        /// word in each slot whose entry is at least its rate value, so larger rate values mean
        /// fewer samples. Per cycle, rate 5 gets 40 words, rate 10 gets 20, rate 20 gets 10, rate
        /// 40 gets 5 and rate 200 gets 1.
        /// </summary>
        private static readonly int[] LOG_STRUCT = new int[] { 5, 10, 5, 20, 5, 10, 5, 40, 5, 10, 5, 20, 5, 10, 5, 40, 5, 10, 5, 20, 5, 10, 5, 40, 5, 10, 5, 20, 5, 10, 5, 40, 5, 10, 5, 20, 5, 10, 5, 200 };

        /// <summary>
        /// Target of all decoding; its Adjust, OffSetTime, EndTime and TopChannel are read as well
        /// as written.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_126(DataloggerFile logFile)
        {
            this.LogFile = logFile;
        }

        /// <summary>
        /// Word 2 is the adjust id, the same word UpdateData stores in AdjustID; a buffer of three
        /// words or fewer gives -1.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];
            return -1;
        }

        /// <summary>
        /// Expects word 0 to be the start marker, words 1–3 to hold the version, adjust id and
        /// channel count, and words 4–9 to describe the digital and cut channels. Type and rate
        /// pairs follow from word 10, then the sample data. An empty buffer throws on the first
        /// index.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // The marker is compared as a signed short; on mismatch the message shows the word as
            // four hex digits.
            if (buffer[0] != -21846) throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));
            // Any channels from an earlier call are dropped; FileVersion takes the current format
            // constant, not a buffer word.
            this.LogFile.Channels = new List<DataloggerChannel>();
            this.LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            this.LogFile.Version = buffer[1];
            this.LogFile.AdjustID = buffer[2];
            this.LogFile.ChannelsCount = buffer[3];

            // At this point only the SampleRate of these two wrappers is used; their decoded
            // samples are fed back through UpdateValues near the end.
            DataloggerDigitalChannel channel1 = new DataloggerDigitalChannel(buffer[4], buffer[5]);
            DataloggerDigitalChannel2 channel2 = new DataloggerDigitalChannel2(buffer[6], buffer[7]);

            // ch1, ch2 and ch3 take list indexes 0–2 and receive interleaved words like any other
            // channel, which is why the descriptor loop starts at i = 3.
            DataloggerChannel ch1 = new DataloggerChannel();
            ch1.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            ch1.SampleRate = channel1.SampleRate;
            this.LogFile.Channels.Add(ch1);

            DataloggerChannel ch2 = new DataloggerChannel();
            ch2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            ch2.SampleRate = channel2.SampleRate;
            this.LogFile.Channels.Add(ch2);

            DataloggerChannel ch3 = new DataloggerChannel();
            ch3.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            ch3.SampleRate = buffer[9];
            this.LogFile.Channels.Add(ch3);

            // ChannelsCount includes the three fixed channels. With ChannelsCount 5, pairs are
            // read at words 10–11 and 12–13, leaving pos at 14, where the sample data starts.
            int pos = 10;
            for (int i = 3; i < this.LogFile.ChannelsCount; i++)
            {
                DataloggerChannel ch = new DataloggerChannel();
                ch.ChannelType = ((int)buffer[pos++]).TryParseEnum<InSensor.MeasureTypeEnum>(ch.ChannelType);
                ch.SampleRate = buffer[pos++];

                ch.Enable = DataloggerUtils.GetEnabledChannels(ch.ChannelType);
                ch.Visible = DataloggerUtils.GetVisibleChannels(ch.ChannelType);
                ch.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, ch.ChannelType);
                ch.MinValue = ch.ChannelType.GetMeasureMinValue(this.LogFile.Adjust);
                ch.MaxValue = ch.ChannelType.GetMeasureMaxValue(this.LogFile.Adjust);
                ch.FixScale = DataloggerUtils.GetFixedScaleConfig(ch.ChannelType);

                ch.MinValue = 0;
                ch.MaxValue = 1;
                ch.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                this.LogFile.Channels.Add(ch);

                // The check comes after Add, so a zero rate aborts with the channel already in the
                // list and LogFile partly filled.
                if(ch.SampleRate == 0)
                    throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            // Builds the read order: channel indexes grouped by ascending rate, keeping header
            // order within a rate. A channel whose rate is not one of these five values gets no
            // index, so it receives no words and its Values stay empty.
            int[] lst = new int[5] { 5, 10, 20, 40, 200 };
            List<int> guias = new List<int>();
            for (int i = 0; i < lst.Length; i++)
            {
                for (int j = 0; j < this.LogFile.Channels.Count; j++)
                {
                    if (this.LogFile.Channels[j].SampleRate == lst[i])
                        guias.Add(j);
                }
            }

            int idx = 0;
            // At slot idx, each listed channel whose rate is at most LOG_STRUCT[idx] takes the
            // next word. With a rate-5 channel A and a rate-10 channel B, slot 0 gives one word to
            // A, slot 1 gives one to A then one to B, slot 2 gives one to A, and so on. The words
            // therefore run A, A, B, A, A, B.
            while (pos < buffer.Count && guias.Count > 0)
            {
                foreach (int i in guias)
                {
                    if (this.LogFile.Channels[i].SampleRate <= LOG_STRUCT[idx])
                    {
                        this.LogFile.Channels[i].Values.Add(this.LogFile.Channels[i].ChannelType.GetMeasureValue(buffer[pos++], this.LogFile.Adjust, VERSION));
                        // Leaving the foreach mid-slot means later channels in that slot get no
                        // word; the while condition then ends decoding.
                        if (pos >= buffer.Count)
                            break; //Para quando completar o log
                    }
                }
                idx++;
                // Wraps to the start of the 40-slot cycle.
                if (idx >= LOG_STRUCT.Length)
                    idx = 0;
            }

            // LocateEndTime takes the sample count of the top channel itself.
            this.LocateEndTime();

            // Runs after decoding because the derived channels need the injector and RPM samples
            // already converted.
            this.InsertMathChannels();

            // Must precede the removal of ch3 below, since the cut channels copy ch3's rate and
            // split its values.
            this.InsertCutChannel(ch3);

            // Each wrapper is given its decoded placeholder channel before its Channels list is
            // inserted; InsertDigitalChannels keeps only enabled entries.
            channel1.UpdateValues(ch1);
            channel2.UpdateValues(ch2);
            this.InsertDigitalChannels(channel1.Channels);
            this.InsertDigitalChannels(channel2.Channels);

            // The placeholders only carried packed raw words; their content now lives in the
            // expanded and cut channels.
            this.LogFile.Channels.Remove(ch1);
            this.LogFile.Channels.Remove(ch2);
            this.LogFile.Channels.Remove(ch3);

            // Color, group and order are looked up by channel type, so two channels of the same
            // type get identical values.
            for (int i = 0; i < this.LogFile.Channels.Count; i++)
            {
                this.LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).R;
                this.LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).G;
                this.LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(this.LogFile.Channels[i].ChannelType).B;

                this.LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(this.LogFile.Channels[i].ChannelType);
                this.LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(this.LogFile.Channels[i].ChannelType);
            }
            // OrderBy/ThenBy are stable, so channels with equal Group and Order keep their current
            // relative order.
            this.LogFile.Channels = this.LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last; if no channel has this type, OffSetTime and EndTime stay as earlier steps
            // left them.
            this.LocateStartTime(InSensor.MeasureTypeEnum.TwoStep_Digital_Index);
        }

        /// <summary>
        /// Shortens EndTime to the time of the top channel's last sample, computed with the current
        /// OffSetTime.
        /// </summary>
        private void LocateEndTime()
        {
            //Utiliza o canal mais rápido para encontrar o tempo total
            double time = this.LogFile.EndTime;

            // The sample count and the rate both come from the top channel.
            DataloggerChannel topCh = this.LogFile.GetChannelByType(this.LogFile.TopChannel);
            // Without a channel of the TopChannel type, time stays at EndTime and nothing changes.
            if (topCh != null)
                time = topCh.GetTime(topCh.Values.Count - 1, this.LogFile.OffSetTime);
            // EndTime is only lowered here. With EndTime 30 and a last sample at 25.4, EndTime
            // becomes 25.4; a last sample at 32 leaves 30.
            if (time < this.LogFile.EndTime)
                this.LogFile.EndTime = time;
        }

        /// <summary>
        /// Finds the latest stretch in which the given channel holds its rarer level for more than
        /// 0.6 time units. That stretch's last sample time becomes the new OffSetTime.
        /// </summary>
        private void LocateStartTime(InSensor.MeasureTypeEnum twoStepEnum)
        {
            DataloggerChannel ch = this.LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();
            if (ch != null)
            {
                // The level searched for is the less frequent one. With 700 samples at 1 and 300
                // at 0 it is 0; a tie keeps 1.
                int lvl = 1;
                try
                {
                    int low = ch.Values.Where(x => x == 0).Count();
                    int hi = ch.Values.Where(x => x == 1).Count();

                    if (hi > low)
                        lvl = 0;
                }
                catch (Exception)
                { }

                double start = 0;
                double end = 0;
                double realStart = 0;
                bool last = false;

                // last marks being inside a run of lvl samples. start takes the time of a run's
                // first sample, and end the time of each later sample in that run.
                for (int i = 0; i < ch.Values.Count; i++)
                {
                    if (ch.Values[i] == lvl)
                    {
                        if (!last)
                        {
                            last = true;
                            start = ch.GetTime(i, this.LogFile.OffSetTime);
                        }
                        else
                        {
                            end = ch.GetTime(i, this.LogFile.OffSetTime);
                        }
                    }
                    else
                    {
                        last = false;
                    }
                    // start and end are not reset between runs. realStart therefore keeps the last
                    // sample time of the latest run longer than 0.6, and a single-sample run never
                    // changes end. For lvl samples at times 1.0, 1.5 and 2.0, start is 1.0, end
                    // reaches 2.0, and realStart is 2.0.
                    if ((end - start) > 0.6)
                    {
                        realStart = end;
                    }
                }

                // The end time is recomputed against the new offset. StartTime is set to -1 only
                // when a qualifying run moved the offset above zero.
                this.LogFile.OffSetTime = realStart;
                if(realStart > 0)
                    this.LogFile.StartTime = -1;
                this.LocateEndTime();
            }
        }

        /// <summary>
        /// Adds derived channels: a duty and a flow channel per injector bank, and a flow channel
        /// for ProNitro enrichment. Each is computed from the source channel and the RPM channel.
        /// </summary>
        private void InsertMathChannels()
        {
            // Bank modes, engine type and total flows come from Adjust, so without it no derived
            // channels are made.
            if (this.LogFile.Adjust == null) return;

            // New channels are gathered apart and appended after the loop; adding to Channels
            // while it is being enumerated would throw InvalidOperationException.
            List<DataloggerChannel> list = new List<DataloggerChannel>();
            foreach (DataloggerChannel sensor in this.LogFile.Channels)
            {
                if (sensor.ChannelType == InSensor.MeasureTypeEnum.InjBankAIndex)
                {
                    var ch = this.CreateDutyChannel(sensor, InSensor.MeasureTypeEnum.InjBankADutyIndex, this.LogFile.Channels.Count + list.Count, this.LogFile.Adjust.Config.EngineFlags.BankA_Mode, this.LogFile.Adjust.Config.EngineFlags.EngineType);
                    if (ch != null)
                        list.Add(ch);
                    var ch2 = this.CreateFlowChannel(sensor, InSensor.MeasureTypeEnum.FlowBankA, this.LogFile.Channels.Count + list.Count, this.LogFile.Adjust.Config.EngineFlags.BankA_Mode, this.LogFile.Adjust.Config.EngineFlags.EngineType, this.LogFile.Adjust.Config.InjBankA_TotalFlow);
                    if (ch2 != null)
                        list.Add(ch2);
                }
                else if (sensor.ChannelType == InSensor.MeasureTypeEnum.InjBankBIndex)
                {
                    var ch = this.CreateDutyChannel(sensor, InSensor.MeasureTypeEnum.InjBankBDutyIndex, this.LogFile.Channels.Count + list.Count, this.LogFile.Adjust.Config.EngineFlags.BankB_Mode, this.LogFile.Adjust.Config.EngineFlags.EngineType);
                    if (ch != null)
                        list.Add(ch);
                    var ch2 = this.CreateFlowChannel(sensor, InSensor.MeasureTypeEnum.FlowBankB, this.LogFile.Channels.Count + list.Count, this.LogFile.Adjust.Config.EngineFlags.BankB_Mode, this.LogFile.Adjust.Config.EngineFlags.EngineType, this.LogFile.Adjust.Config.InjBankB_TotalFlow);
                    if (ch2 != null)
                        list.Add(ch2);
                }
                else if (sensor.ChannelType == InSensor.MeasureTypeEnum.ProNitro_EnrichIndex)
                {
                    // Enrichment gets only a flow channel, computed with bank A's mode and bank
                    // A's total flow.
                    var ch2 = this.CreateFlowChannel(sensor, InSensor.MeasureTypeEnum.FlowProNitro, this.LogFile.Channels.Count + list.Count, this.LogFile.Adjust.Config.EngineFlags.BankA_Mode, this.LogFile.Adjust.Config.EngineFlags.EngineType, this.LogFile.Adjust.Config.InjBankA_TotalFlow);
                    if (ch2 != null)
                        list.Add(ch2);
                }
            }
            this.LogFile.Channels.AddRange(list);
        }

        /// <summary>
        /// Splits each packed cut word from the raw cut channel into eleven channels, one per cut
        /// type. Each channel gets the low byte where its type matches and 0 elsewhere, and all
        /// share the raw channel's rate with a fixed 0–1 scale and no smoothing.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            DataloggerChannel cutSec = new DataloggerChannel();
            cutSec.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutSec.SampleRate = cutChannelBuffer.SampleRate;
            cutSec.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutSec.Smooth = 0;
            cutSec.Visible = DataloggerUtils.GetVisibleChannels(cutSec.ChannelType);
            cutSec.Enable = DataloggerUtils.GetEnabledChannels(cutSec.ChannelType);
            cutSec.MinValue = 0;
            cutSec.MaxValue = 1;

            DataloggerChannel cutHard = new DataloggerChannel();
            cutHard.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutHard.SampleRate = cutChannelBuffer.SampleRate;
            cutHard.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutHard.Smooth = 0;
            cutHard.Visible = DataloggerUtils.GetVisibleChannels(cutHard.ChannelType);
            cutHard.Enable = DataloggerUtils.GetEnabledChannels(cutHard.ChannelType);
            cutHard.MinValue = 0;
            cutHard.MaxValue = 1;

            DataloggerChannel cutBurnout = new DataloggerChannel();
            cutBurnout.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutBurnout.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnout.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutBurnout.Smooth = 0;
            cutBurnout.Visible = DataloggerUtils.GetVisibleChannels(cutBurnout.ChannelType);
            cutBurnout.Enable = DataloggerUtils.GetEnabledChannels(cutBurnout.ChannelType);
            cutBurnout.MinValue = 0;
            cutBurnout.MaxValue = 1;

            DataloggerChannel cutBurnoutLimit = new DataloggerChannel();
            cutBurnoutLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutBurnoutLimit.SampleRate = cutChannelBuffer.SampleRate;
            cutBurnoutLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutBurnoutLimit.Smooth = 0;
            cutBurnoutLimit.Visible = DataloggerUtils.GetVisibleChannels(cutBurnoutLimit.ChannelType);
            cutBurnoutLimit.Enable = DataloggerUtils.GetEnabledChannels(cutBurnoutLimit.ChannelType);
            cutBurnoutLimit.MinValue = 0;
            cutBurnoutLimit.MaxValue = 1;

            DataloggerChannel cutTwoStep = new DataloggerChannel();
            cutTwoStep.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutTwoStep.SampleRate = cutChannelBuffer.SampleRate;
            cutTwoStep.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutTwoStep.Smooth = 0;
            cutTwoStep.Visible = DataloggerUtils.GetVisibleChannels(cutTwoStep.ChannelType);
            cutTwoStep.Enable = DataloggerUtils.GetEnabledChannels(cutTwoStep.ChannelType);
            cutTwoStep.MinValue = 0;
            cutTwoStep.MaxValue = 1;

            DataloggerChannel cutRevLimiterCtrl = new DataloggerChannel();
            cutRevLimiterCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutRevLimiterCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutRevLimiterCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutRevLimiterCtrl.Smooth = 0;
            cutRevLimiterCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutRevLimiterCtrl.ChannelType);
            cutRevLimiterCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutRevLimiterCtrl.ChannelType);
            cutRevLimiterCtrl.MinValue = 0;
            cutRevLimiterCtrl.MaxValue = 1;

            DataloggerChannel cutExtern = new DataloggerChannel();
            cutExtern.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutExtern.SampleRate = cutChannelBuffer.SampleRate;
            cutExtern.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutExtern.Smooth = 0;
            cutExtern.Visible = DataloggerUtils.GetVisibleChannels(cutExtern.ChannelType);
            cutExtern.Enable = DataloggerUtils.GetEnabledChannels(cutExtern.ChannelType);
            cutExtern.MinValue = 0;
            cutExtern.MaxValue = 1;

            DataloggerChannel cutDrvShftLimiter = new DataloggerChannel();
            cutDrvShftLimiter.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutDrvShftLimiter.SampleRate = cutChannelBuffer.SampleRate;
            cutDrvShftLimiter.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutDrvShftLimiter.Smooth = 0;
            cutDrvShftLimiter.Visible = DataloggerUtils.GetVisibleChannels(cutDrvShftLimiter.ChannelType);
            cutDrvShftLimiter.Enable = DataloggerUtils.GetEnabledChannels(cutDrvShftLimiter.ChannelType);
            cutDrvShftLimiter.MinValue = 0;
            cutDrvShftLimiter.MaxValue = 1;

            DataloggerChannel cutThreeStep = new DataloggerChannel();
            cutThreeStep.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutThreeStep.SampleRate = cutChannelBuffer.SampleRate;
            cutThreeStep.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutThreeStep.Smooth = 0;
            cutThreeStep.Visible = DataloggerUtils.GetVisibleChannels(cutThreeStep.ChannelType);
            cutThreeStep.Enable = DataloggerUtils.GetEnabledChannels(cutThreeStep.ChannelType);
            cutThreeStep.MinValue = 0;
            cutThreeStep.MaxValue = 1;

            DataloggerChannel cutMsdSecureRpm = new DataloggerChannel();
            cutMsdSecureRpm.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutMsdSecureRpm.SampleRate = cutChannelBuffer.SampleRate;
            cutMsdSecureRpm.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutMsdSecureRpm.Smooth = 0;
            cutMsdSecureRpm.Visible = DataloggerUtils.GetVisibleChannels(cutMsdSecureRpm.ChannelType);
            cutMsdSecureRpm.Enable = DataloggerUtils.GetEnabledChannels(cutMsdSecureRpm.ChannelType);
            cutMsdSecureRpm.MinValue = 0;
            cutMsdSecureRpm.MaxValue = 1;

            DataloggerChannel cutWheelieCtrl = new DataloggerChannel();
            cutWheelieCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutWheelieCtrl.SampleRate = cutChannelBuffer.SampleRate;
            cutWheelieCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutWheelieCtrl.Smooth = 0;
            cutWheelieCtrl.Visible = DataloggerUtils.GetVisibleChannels(cutWheelieCtrl.ChannelType);
            cutWheelieCtrl.Enable = DataloggerUtils.GetEnabledChannels(cutWheelieCtrl.ChannelType);
            cutWheelieCtrl.MinValue = 0;
            cutWheelieCtrl.MaxValue = 1;

            // Every output channel receives exactly one value per input sample, so all eleven
            // match the input's length and timing.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double val = cutChannelBuffer.Values[i];
                // Values outside the UInt16 range become 0 before conversion. Convert.ToUInt16
                // rounds fractional doubles to the nearest integer, with ties to even.
                if (val > UInt16.MaxValue || val < 0) val = 0;

                // The high byte selects the cut type and the low byte is the value. A word of 773
                // gives type 3 and value 5, so only the channel whose CutTypeEnum equals 3 records
                // 5 for this sample.
                DataloggerFile.CutTypeEnum type = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(val));
                double value = BitMisc.GetLowByte(Convert.ToUInt16(val));

                if (type == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    cutSec.Values.Add(value);
                else
                    cutSec.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    cutHard.Values.Add(value);
                else
                    cutHard.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    cutBurnout.Values.Add(value);
                else
                    cutBurnout.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    cutBurnoutLimit.Values.Add(value);
                else
                    cutBurnoutLimit.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    cutTwoStep.Values.Add(value);
                else
                    cutTwoStep.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    cutRevLimiterCtrl.Values.Add(value);
                else
                    cutRevLimiterCtrl.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    cutExtern.Values.Add(value);
                else
                    cutExtern.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    cutDrvShftLimiter.Values.Add(value);
                else
                    cutDrvShftLimiter.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    cutThreeStep.Values.Add(value);
                else
                    cutThreeStep.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    cutMsdSecureRpm.Values.Add(value);
                else
                    cutMsdSecureRpm.Values.Add(0);

                if (type == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    cutWheelieCtrl.Values.Add(value);
                else
                    cutWheelieCtrl.Values.Add(0);
            }

            // A cut channel that never went above zero is disabled but still added to the list.
            if (cutSec.Values.Where(x => x > 0).Count() == 0) cutSec.Enable = false;
            this.LogFile.Channels.Add(cutSec);

            if (cutHard.Values.Where(x => x > 0).Count() == 0) cutHard.Enable = false;
            this.LogFile.Channels.Add(cutHard);

            if (cutBurnout.Values.Where(x => x > 0).Count() == 0) cutBurnout.Enable = false;
            this.LogFile.Channels.Add(cutBurnout);

            if (cutBurnoutLimit.Values.Where(x => x > 0).Count() == 0) cutBurnoutLimit.Enable = false;
            this.LogFile.Channels.Add(cutBurnoutLimit);

            if (cutTwoStep.Values.Where(x => x > 0).Count() == 0) cutTwoStep.Enable = false;
            this.LogFile.Channels.Add(cutTwoStep);

            if (cutRevLimiterCtrl.Values.Where(x => x > 0).Count() == 0) cutRevLimiterCtrl.Enable = false;
            this.LogFile.Channels.Add(cutRevLimiterCtrl);

            if (cutExtern.Values.Where(x => x > 0).Count() == 0) cutExtern.Enable = false;
            this.LogFile.Channels.Add(cutExtern);

            if (cutDrvShftLimiter.Values.Where(x => x > 0).Count() == 0) cutDrvShftLimiter.Enable = false;
            this.LogFile.Channels.Add(cutDrvShftLimiter);

            if (cutThreeStep.Values.Where(x => x > 0).Count() == 0) cutThreeStep.Enable = false;
            this.LogFile.Channels.Add(cutThreeStep);

            if (cutMsdSecureRpm.Values.Where(x => x > 0).Count() == 0) cutMsdSecureRpm.Enable = false;
            this.LogFile.Channels.Add(cutMsdSecureRpm);

            if (cutWheelieCtrl.Values.Where(x => x > 0).Count() == 0) cutWheelieCtrl.Enable = false;
            this.LogFile.Channels.Add(cutWheelieCtrl);
        }

        /// <summary>
        /// Appends only the enabled entries of an expanded digital channel list; disabled ones are
        /// dropped from the file.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> inj = list.Where(x => x.Enable).ToList();
            foreach (var ch in inj)
                this.LogFile.Channels.Add(ch);
        }

        /// <summary>
        /// Builds an injector duty channel at the source channel's rate. The channel is configured
        /// first, but null is returned when the file has no RPM channel, and the caller then skips
        /// it.
        /// </summary>
        private DataloggerChannel CreateDutyChannel(DataloggerChannel channel, InSensor.MeasureTypeEnum type, int idx, EngineFlagsType.BankModeEnum bankMode, EngineFlagsType.EngineTypeEnum engineType)
        {
            DataloggerChannel duty = new DataloggerChannel();
            duty.ChannelType = type;
            duty.SampleRate = channel.SampleRate;
            duty.Enable = DataloggerUtils.GetEnabledChannels(duty.ChannelType);
            duty.Visible = DataloggerUtils.GetVisibleChannels(duty.ChannelType);
            duty.MinValue = duty.ChannelType.GetMeasureMinValue(this.LogFile.Adjust);
            duty.MaxValue = duty.ChannelType.GetMeasureMaxValue(this.LogFile.Adjust);
            duty.FixScale = DataloggerUtils.GetFixedScaleConfig(duty.ChannelType);
            duty.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, duty.ChannelType);

            DataloggerChannel rpm = this.LogFile.GetChannelByType(InSensor.MeasureTypeEnum.RPMIndex);
            if (rpm == null)
                return null;

            for (int i = 0; i < channel.Values.Count; i++)
            {
                double value = 0;
                // The numerator defaults to 60. It becomes 120 only for a Pistao engine in
                // sequential or semi-sequential mode; any other engine type or mode keeps 60.
                double q = 60.0;
                if (engineType == EngineFlagsType.EngineTypeEnum.Pistao)
                {
                    switch (bankMode)
                    {
                        case EngineFlagsType.BankModeEnum.Batch:
                            q = 60.0;
                            break;
                        case EngineFlagsType.BankModeEnum.Sequencial:
                        case EngineFlagsType.BankModeEnum.SemiSequencial:
                            q = 120.0;
                            break;
                    }
                }

                double time = channel.GetTime(i, this.LogFile.OffSetTime);
                // RPM is sampled at this sample's time, so the two channels may have different
                // rates. With a value of 5, q 120 and RPM 6000, the divisor is (120 / 6000) × 1000
                // = 20, giving a duty of 25. An RPM of 0 makes the divisor infinite in double
                // arithmetic, so the duty comes out 0.
                value = (channel.Values[i] * 100.0) / ((q / rpm.GetValueByTime(time, this.LogFile.OffSetTime)) * 1000);

                duty.Values.Add(value);
            }

            return duty;
        }

        /// <summary>
        /// Same duty computation as CreateDutyChannel, scaled by the bank's total flow; it also
        /// returns null without an RPM channel.
        /// </summary>
        private DataloggerChannel CreateFlowChannel(DataloggerChannel channel, InSensor.MeasureTypeEnum type, int idx, EngineFlagsType.BankModeEnum bankMode, EngineFlagsType.EngineTypeEnum engineType, double totalFlow)
        {
            DataloggerChannel flow = new DataloggerChannel();
            flow.ChannelType = type;
            flow.SampleRate = channel.SampleRate;
            flow.Enable = DataloggerUtils.GetEnabledChannels(flow.ChannelType);
            flow.Visible = DataloggerUtils.GetVisibleChannels(flow.ChannelType);
            flow.MinValue = flow.ChannelType.GetMeasureMinValue(this.LogFile.Adjust);
            flow.MaxValue = flow.ChannelType.GetMeasureMaxValue(this.LogFile.Adjust);
            flow.FixScale = DataloggerUtils.GetFixedScaleConfig(flow.ChannelType);
            flow.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, flow.ChannelType);

            DataloggerChannel rpm = this.LogFile.GetChannelByType(InSensor.MeasureTypeEnum.RPMIndex);
            if (rpm == null)
                return null;

            for (int i = 0; i < channel.Values.Count; i++)
            {
                double value = 0;
                double q = 60.0;
                if (engineType == EngineFlagsType.EngineTypeEnum.Pistao)
                {
                    switch (bankMode)
                    {
                        case EngineFlagsType.BankModeEnum.Batch:
                            q = 60.0;
                            break;
                        case EngineFlagsType.BankModeEnum.SemiSequencial:
                        case EngineFlagsType.BankModeEnum.Sequencial:
                            q = 120.0;
                            break;
                    }
                }

                double time = channel.GetTime(i, this.LogFile.OffSetTime);
                value = (channel.Values[i] * 100.0) / ((q / rpm.GetValueByTime(time, this.LogFile.OffSetTime)) * 1000);
                // Flow is the duty percentage applied to totalFlow. A duty of 25 with totalFlow
                // 300 gives 75.
                flow.Values.Add(totalFlow * value / 100.0);
            }

            return flow;
        }
    }
}
