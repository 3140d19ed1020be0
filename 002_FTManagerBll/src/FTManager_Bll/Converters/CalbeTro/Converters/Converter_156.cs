/*
 * Decodes a datalogger dump, given as a list of signed 16-bit words, into the header fields and
 * channel list of the DataloggerFile passed to the constructor. UpdateData reads a fixed header,
 * six flag descriptors, a cut descriptor and one descriptor for each further channel. It then
 * deals the remaining words out to the channels by sample rate. Next it splits the raw cut and
 * flag channels into per-function channels, and adds colours, grouping, derived math channels and
 * the start and end times. LocateEndTime and LocateStartTime both read and write the file's
 * EndTime and OffSetTime, so the order in which UpdateData calls them matters.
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
    /// Each instance is bound to one DataloggerFile. UpdateData rebuilds that file's Channels list
    /// from scratch, so calling it again replaces earlier channels rather than adding to them.
    /// </summary>
    public class Converter_156 : IConverter
    {
        /// <summary>
        /// Format number passed to MeasureValueUtils.GetMeasureValue with every raw sample, so the
        /// conversion of each word is chosen for this number.
        /// </summary>
        private static readonly int VERSION = 156;
        /// <summary>
        /// The file being filled in place. Its Adjust is read while converting samples and by
        /// InsertMathChannels, and its EndTime and OffSetTime feed the time searches.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_156(DataloggerFile logFile)
        {
            this.LogFile = logFile;
        }


        /// <summary>
        /// Reads the adjust ID from the third word, the same position UpdateData stores into
        /// AdjustID, without checking the start marker. Returns -1 when the buffer has two or fewer
        /// words.
        /// </summary>
        public int GetAdjustID(List<Int16> buffer)
        {
            if (buffer.Count > 2) return buffer[2];
            return -1;
        }


        /// <summary>
        /// Word layout as read: [0] start marker, [1] version, [2] adjust ID, [3] total channel
        /// count including the seven fixed channels, [4..11] four 32-bit counters as word pairs,
        /// [12..23] six flag descriptors of two words each, [24..25] cut channel type and sample
        /// rate. After that come two words for each remaining channel, then the interleaved
        /// samples. A buffer shorter than the descriptors it announces throws from the list
        /// indexer.
        /// </summary>
        public void UpdateData(List<Int16> buffer, List<FTManagerChannelConfig> settings)
        {
            
            #region preenche propriedades e canais fixos do datalogger

            // i is the single read cursor shared by the header, descriptor and sample sections.
            // Each buffer[i++] consumes one word, so reordering or dropping any read shifts
            // everything after it.
            var i = 0;

            //Marca inicial do arquivo de log
            if (buffer[i++] != -21846) throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // The marker check runs before this line, so a rejected buffer leaves LogFile
            // unchanged. From here on, channels from an earlier call are discarded.
            LogFile.Channels = new List<DataloggerChannel>();

            // FileVersion comes from the DataloggerFile class constant, while Version is the value
            // recorded in the log itself.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[i++];
            LogFile.AdjustID = buffer[i++];
            // This count includes the fixed channels: the descriptor loop below reads until the
            // list reaches it, and seven channels are already present by then. Example: 12 gives
            // five further descriptors.
            LogFile.ChannelsCount = buffer[i++];

            // C# evaluates arguments left to right, so the first word read is always MakeUInt's
            // first argument; which half of the result it becomes is decided by MakeUInt.
            LogFile.OdometerTotal = BitMisc.MakeUInt((UInt16)buffer[i++], (UInt16)buffer[i++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((UInt16)buffer[i++], (UInt16)buffer[i++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((UInt16)buffer[i++], (UInt16)buffer[i++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((UInt16)buffer[i++], (UInt16)buffer[i++]);

            // Each flag descriptor takes two words. The objects are kept so that, after sampling,
            // each can split its raw placeholder channel into separate digital channels.
            DataloggerDigitalChannel flag0 = new DataloggerDigitalChannel(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel2 flag1 = new DataloggerDigitalChannel2(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel3 flag2 = new DataloggerDigitalChannel3(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel4 flag3 = new DataloggerDigitalChannel4(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel5 flag4 = new DataloggerDigitalChannel5(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel6 flag5 = new DataloggerDigitalChannel6(buffer[i++], buffer[i++]);

            // Placeholder channels carry only a type and the flag's sample rate, so that the
            // interleave loop collects each flag's raw words. They are removed again once split.
            DataloggerChannel cFlag0 = new DataloggerChannel();
            cFlag0.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            cFlag0.SampleRate = flag0.SampleRate;
            this.LogFile.Channels.Add(cFlag0);

            DataloggerChannel cFlag1 = new DataloggerChannel();
            cFlag1.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            cFlag1.SampleRate = flag1.SampleRate;
            this.LogFile.Channels.Add(cFlag1);

            DataloggerChannel cFlag2 = new DataloggerChannel();
            cFlag2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            cFlag2.SampleRate = flag2.SampleRate;
            this.LogFile.Channels.Add(cFlag2);

            DataloggerChannel cFlag3 = new DataloggerChannel();
            cFlag3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            cFlag3.SampleRate = flag3.SampleRate;
            this.LogFile.Channels.Add(cFlag3);

            DataloggerChannel cFlag4 = new DataloggerChannel();
            cFlag4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            cFlag4.SampleRate = flag4.SampleRate;
            this.LogFile.Channels.Add(cFlag4);

            DataloggerChannel cFlag5 = new DataloggerChannel();
            cFlag5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            cFlag5.SampleRate = flag5.SampleRate;
            this.LogFile.Channels.Add(cFlag5);

            // Raw cut channel. Its type is read from the log, and like the flag placeholders it
            // only gathers raw words until InsertCutChannel splits it.
            DataloggerChannel chCut = new DataloggerChannel();
            // TryParseEnum receives the channel's current type as its second argument; what comes
            // back for a number with no matching member is decided there.
            chCut.ChannelType = ((int)buffer[i++]).TryParseEnum(chCut.ChannelType);
            chCut.SampleRate = buffer[i++];
            this.LogFile.Channels.Add(chCut);
            #endregion
            //---------------------------------------------------------------------------------------------------------

            #region canais de onda

            int ch = this.LogFile.Channels.Count;
            // ch starts at seven because the fixed channels were just added. If ChannelsCount is
            // seven or less, no descriptor is read and the samples start right after the cut
            // descriptor.
            while (ch < this.LogFile.ChannelsCount)
            {
                try
                {
                    // Each descriptor is two words: type, then sample rate. Enable, Visible,
                    // Smooth and FixScale come from per-type lookups, and every channel built here
                    // is marked Analog.
                    DataloggerChannel channel = new DataloggerChannel();
                    //Tipo do Canal
                    channel.ChannelType = ((int)buffer[i++]).TryParseEnum(channel.ChannelType);
                    //Taxa de Amostragem
                    channel.SampleRate = buffer[i++];
                    //Inabilita os canais que não podem ser habilitados
                    channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                    //Inabilita os canais que não podem ser exibidos
                    channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                    //Procura sepoder ser suavizado
                    channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                    //Busca os valores mínimo e máximo do canal
                    channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, this.LogFile.Adjust);
                    channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, this.LogFile.Adjust);
                    channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);
                    channel.MinValue = 0;
                    channel.MaxValue = 1;
                    channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    // The channel is added to the list before its rate is checked, so a failure
                    // below leaves it in LogFile together with the header fields and earlier
                    // channels.
                    this.LogFile.Channels.Add(channel);
                    // A zero rate is refused because the interleave loop uses the rate as a
                    // modulus. In double arithmetic x % 0.0 is NaN, so such a channel would never
                    // match a tick.
                    if (channel.SampleRate == 0) throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // The exception is written to the console and passed on to the caller, which
                    // ends UpdateData at this point.
                    Console.WriteLine(ex);
                    throw ex;
                }
                ch++;
            }

            // The sort is part of the format: within one tick the channels read in list order, so
            // the words are expected in ascending-rate order. LINQ OrderBy is stable, so channels
            // with equal rates keep their descriptor order, with the fixed channels first.
            this.LogFile.Channels = this.LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            #region Inserção de valores dos Canais
            //Percorre a matriz inteira do log, distribuindo corretamente os valores de cada canal.
            while (i < buffer.Count)
            {
                // One block is 1000 ticks. A channel with rate r takes one word on every tick that
                // is a multiple of r, so r acts as a period. Example: rates 1 and 2 read as A, A,
                // B, A, A, B, where A is the rate-1 channel. The tick count restarts at 1 for each
                // block, so a rate such as 3 gets 333 values per block. A rate above 1000 never
                // matches.
                for (int Ts = 1; Ts <= 1000; Ts++)
                {
                    foreach (DataloggerChannel channel in this.LogFile.Channels)
                    {
                        double divided = Convert.ToDouble(Ts) % Convert.ToDouble(channel.SampleRate);

                        // The doubles are compared exactly. With whole-number rates the remainder
                        // is exact, so the test matches precisely the multiples of the rate.
                        if (divided == 0.0)
                        {
                            // The outer loop checks the cursor only between blocks, so this check
                            // stops reading mid-block. In the last block, later channels may end
                            // up one or more values shorter. Every word, including those of the
                            // placeholders, is converted by GetMeasureValue using the channel
                            // type, the file's Adjust and VERSION.
                            if (i < buffer.Count)
                                channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[i++], this.LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            #endregion

            // Runs before the cut and flag channels are split.
            LocateEndTime();
            // Splits the raw cut channel into one channel per cut type and adds them to the list.
            // It must run before chCut is removed below.
            InsertCutChannel(chCut);

            // Each flag object receives its own raw placeholder channel. Afterwards its Channels
            // list holds the per-flag channels that are merged next.
            flag0.UpdateValues(cFlag0);
            flag1.UpdateValues(cFlag1);
            flag2.UpdateValues(cFlag2);
            flag3.UpdateValues(cFlag3);
            flag4.UpdateValues(cFlag4);
            flag5.UpdateValues(cFlag5);

            // Only the enabled channels from each flag object are added; disabled ones are dropped
            // rather than kept hidden.
            InsertDigitalChannels(flag0.Channels);
            InsertDigitalChannels(flag1.Channels);
            InsertDigitalChannels(flag2.Channels);
            InsertDigitalChannels(flag3.Channels);
            InsertDigitalChannels(flag4.Channels);
            InsertDigitalChannels(flag5.Channels);

            // The raw placeholders and the cut channel are removed by reference, now that their
            // content lives in the split channels.
            this.LogFile.Channels.Remove(cFlag0);
            this.LogFile.Channels.Remove(cFlag1);
            this.LogFile.Channels.Remove(cFlag2);
            this.LogFile.Channels.Remove(cFlag3);
            this.LogFile.Channels.Remove(cFlag4);
            this.LogFile.Channels.Remove(cFlag5);
            this.LogFile.Channels.Remove(chCut);

            // A channel of type ExtIgn_FlagsIndex read from the descriptors is expanded the same
            // way as the fixed flags. Only the first such channel is handled, and it is removed
            // afterwards.
            DataloggerChannel veldeNixFlags = this.LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            if (veldeNixFlags != null)
            {
                // This helper is built from the channel's sample rate alone, unlike the fixed flag
                // objects, which take two descriptor words.
                DataloggerDigitalVeldeNixFlags sparkFlags = new DataloggerDigitalVeldeNixFlags(veldeNixFlags.SampleRate);
                sparkFlags.UpdateValues(veldeNixFlags);
                this.InsertDigitalChannels(sparkFlags.Channels);

                this.LogFile.Channels.Remove(veldeNixFlags);
            }

            // Colour, group and order are looked up by channel type. This loop runs before
            // InsertMathChannels, so math channels keep whatever their create methods set.
            for (int i2 = 0; i2 < this.LogFile.Channels.Count; i2++)
            {
                this.LogFile.Channels[i2].ColorR = DataloggerUtils.GetChannelColor(this.LogFile.Channels[i2].ChannelType).R;
                this.LogFile.Channels[i2].ColorG = DataloggerUtils.GetChannelColor(this.LogFile.Channels[i2].ChannelType).G;
                this.LogFile.Channels[i2].ColorB = DataloggerUtils.GetChannelColor(this.LogFile.Channels[i2].ChannelType).B;
                this.LogFile.Channels[i2].Group = DataloggerUtils.GetGroupChannels(this.LogFile.Channels[i2].ChannelType);
                this.LogFile.Channels[i2].Order = DataloggerUtils.GetOrderChannels(this.LogFile.Channels[i2].ChannelType);
            }

            this.InsertMathChannels();
            // The final display order is by Group, then Order. Ties keep their previous relative
            // order because the sort is stable.
            this.LogFile.Channels = this.LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();
            #endregion

            // Runs last, once every digital and math channel exists, because it looks up the
            // two-step channel and then moves OffSetTime and EndTime.
            this.LocateStartTime();
        }


        /// <summary>
        /// Lowers EndTime to the time of the TopChannel's last sample when that time is earlier. It
        /// never raises EndTime, and if no channel of that type exists, nothing changes. The time
        /// is computed with the current OffSetTime, so the result depends on whether
        /// LocateStartTime has already moved it.
        /// </summary>
        private void LocateEndTime()
        {
            double top = LogFile.EndTime;
            var channel = LogFile.GetChannelByType(LogFile.TopChannel);
            if (channel != null)
                top = channel.GetTime(channel.Values.Count - 1, LogFile.OffSetTime);

            if (top < this.LogFile.EndTime)
            {
                this.LogFile.EndTime = top;
            }
        }

        /// <summary>
        /// Uses the validated two-step digital channel to set the time offset. startTime ends as
        /// the time of the last 1 seen while not already inside a run of ones. Example: values 0,
        /// 1, 1, 0, 1 give edges at indexes 1 and 4, so startTime is the time of index 4. Values
        /// other than 0 and 1 leave the edge state unchanged. If the channel is missing, nothing is
        /// changed.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum TWO_STEP_DIGITAL = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            // Only the first channel of that type is used. Channels that InsertDigitalChannels
            // dropped as disabled cannot be found here.
            DataloggerChannel chTwoStep = this.LogFile.Channels.Where(x => x.ChannelType == TWO_STEP_DIGITAL).FirstOrDefault();
            if (chTwoStep != null)
            {
                Boolean edge = false;
                double startTime = 0.0;
                for (int i = 0; i < chTwoStep.Values.Count; i++)
                {
                    if (chTwoStep.Values[i] == 1 && !edge)
                    {
                        startTime = chTwoStep.GetTime(i, this.LogFile.OffSetTime);
                        edge = true;
                    }
                    else if (chTwoStep.Values[i] == 0)
                    {
                        edge = false;
                    }
                }

                // Each edge time was computed with the previous OffSetTime. With no edge at all,
                // startTime stays 0 and the offset is reset to 0.
                this.LogFile.OffSetTime = startTime;

                // StartTime is set to -1 only when an edge after time zero was found; otherwise it
                // is left as it was.
                if (startTime > 0)
                    this.LogFile.StartTime = -1;

                // EndTime is searched again because it depends on the offset that just changed.
                // Since LocateEndTime only ever lowers EndTime, the earlier result still bounds
                // it.
                LocateEndTime();
            }
        }


        /// <summary>
        /// Adds derived channels built by LogFile's create methods, and adds nothing when the file
        /// has no Adjust. Each creator runs in its own try with an empty catch, so one that throws
        /// is simply left out and the rest still run.
        /// </summary>
        private void InsertMathChannels()
        {
            if (this.LogFile.Adjust == null) return;

            List<DataloggerChannel> lsChannels = new List<DataloggerChannel>();

            #region Velocidade no Driveshaft            
            try
            {
                this.LogFile.Channels.Add(this.LogFile.Create_RpmVsDriveshaft_MathChannel());
            }
            catch { }
            #endregion

            #region Velocidade no Diferencial
            try
            {
                this.LogFile.Channels.Add(this.LogFile.Create_DiffSpeed_MathChannel());
            }
            catch { }
            #endregion

            #region Velocidade no Inputshaft

            // Input-shaft speed is derived from the driveshaft only when no measured input-shaft
            // channel is present.
            if (this.LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null)
            {
                try
                {
                    this.LogFile.Channels.Add(this.LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch { }
            }
            #endregion

            #region Velocidade no Inputshaft (SEM SENSOR DO INPUT)
            // Last fallback: derived from speed only when neither the measured channel nor the
            // driveshaft-derived one from the block above exists. This block must therefore stay
            // after that one.
            if (this.LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.InputShaftRPMIndex) == null &&
                this.LogFile.Channels.Find(x => x.ChannelType == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) == null)
            {
                try
                {
                    this.LogFile.Channels.Add(this.LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch { }
            }
            #endregion

            #region Embreagem
            DataloggerChannel clutchSlip_MathChannel;
            try
            {
                clutchSlip_MathChannel = this.LogFile.Create_ClutchSlip_MathChannel();
                this.LogFile.Channels.Add(clutchSlip_MathChannel);
            }
            catch { }
            #endregion

            #region EGT Average
            try
            {
                this.LogFile.Channels.Add(this.LogFile.Create_EgtAverage_MathChannel());
            }
            catch { }
            #endregion

            #region Fluxo Total de Combustível             
            DataloggerChannel totalFlow_MathChannel;
            try
            {
                totalFlow_MathChannel = this.LogFile.Create_TotalFlow_MathChannel();
                this.LogFile.Channels.Add(totalFlow_MathChannel);
            }
            catch { }
            #endregion

            #region Diff Pressão de Combustível
            DataloggerChannel diffFuelPress_MathChannel;
            try
            {
                diffFuelPress_MathChannel = this.LogFile.Create_FuelDiffPress_MathChannel();
                this.LogFile.Channels.Add(diffFuelPress_MathChannel);
            }
            catch { }
            #endregion


            this.LogFile.Channels.AddRange(lsChannels);
        }


        /// <summary>
        /// Splits each raw cut word into sixteen channels, one per cut type, all sharing the raw
        /// channel's sample rate and length. The high byte of a word names the cut type and the low
        /// byte is the value. At each index the matching channel gets that value and every other
        /// channel gets 0. Example: raw 818 = 3 × 256 + 50 gives type 3 and value 50.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // Every split channel is set up the same way: Cut value type, no smoothing, range 0 to
            // 100, with visibility and enablement taken from the per-type lookups.
            DataloggerChannel chCutModeRPM = new DataloggerChannel();
            chCutModeRPM.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            chCutModeRPM.SampleRate = cutChannelBuffer.SampleRate;
            chCutModeRPM.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chCutModeRPM.Smooth = 0;
            chCutModeRPM.Visible = DataloggerUtils.GetVisibleChannels(chCutModeRPM.ChannelType);
            chCutModeRPM.Enable = DataloggerUtils.GetEnabledChannels(chCutModeRPM.ChannelType);
            chCutModeRPM.MinValue = 0;
            chCutModeRPM.MaxValue = 100;

            DataloggerChannel chHardCut = new DataloggerChannel();
            chHardCut.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            chHardCut.SampleRate = cutChannelBuffer.SampleRate;
            chHardCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chHardCut.Smooth = 0;
            chHardCut.Visible = DataloggerUtils.GetVisibleChannels(chHardCut.ChannelType);
            chHardCut.Enable = DataloggerUtils.GetEnabledChannels(chHardCut.ChannelType);
            chHardCut.MinValue = 0;
            chHardCut.MaxValue = 100;

            DataloggerChannel chBurnoutCut = new DataloggerChannel();
            chBurnoutCut.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            chBurnoutCut.SampleRate = cutChannelBuffer.SampleRate;
            chBurnoutCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chBurnoutCut.Smooth = 0;
            chBurnoutCut.Visible = DataloggerUtils.GetVisibleChannels(chBurnoutCut.ChannelType);
            chBurnoutCut.Enable = DataloggerUtils.GetEnabledChannels(chBurnoutCut.ChannelType);
            chBurnoutCut.MinValue = 0;
            chBurnoutCut.MaxValue = 100;

            DataloggerChannel chBurnoutLimitCut = new DataloggerChannel();
            chBurnoutLimitCut.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            chBurnoutLimitCut.SampleRate = cutChannelBuffer.SampleRate;
            chBurnoutLimitCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chBurnoutLimitCut.Smooth = 0;
            chBurnoutLimitCut.Visible = DataloggerUtils.GetVisibleChannels(chBurnoutLimitCut.ChannelType);
            chBurnoutLimitCut.Enable = DataloggerUtils.GetEnabledChannels(chBurnoutLimitCut.ChannelType);
            chBurnoutLimitCut.MinValue = 0;
            chBurnoutLimitCut.MaxValue = 100;

            DataloggerChannel chTwoStepCut = new DataloggerChannel();
            chTwoStepCut.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            chTwoStepCut.SampleRate = cutChannelBuffer.SampleRate;
            chTwoStepCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chTwoStepCut.Smooth = 0;
            chTwoStepCut.Visible = DataloggerUtils.GetVisibleChannels(chTwoStepCut.ChannelType);
            chTwoStepCut.Enable = DataloggerUtils.GetEnabledChannels(chTwoStepCut.ChannelType);
            chTwoStepCut.MinValue = 0;
            chTwoStepCut.MaxValue = 100;

            DataloggerChannel chRevLimiter = new DataloggerChannel();
            chRevLimiter.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            chRevLimiter.SampleRate = cutChannelBuffer.SampleRate;
            chRevLimiter.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chRevLimiter.Smooth = 0;
            chRevLimiter.Visible = DataloggerUtils.GetVisibleChannels(chRevLimiter.ChannelType);
            chRevLimiter.Enable = DataloggerUtils.GetEnabledChannels(chRevLimiter.ChannelType);
            chRevLimiter.MinValue = 0;
            chRevLimiter.MaxValue = 100;

            DataloggerChannel chExternLimit = new DataloggerChannel();
            chExternLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            chExternLimit.SampleRate = cutChannelBuffer.SampleRate;
            chExternLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chExternLimit.Smooth = 0;
            chExternLimit.Visible = DataloggerUtils.GetVisibleChannels(chExternLimit.ChannelType);
            chExternLimit.Enable = DataloggerUtils.GetEnabledChannels(chExternLimit.ChannelType);
            chExternLimit.MinValue = 0;
            chExternLimit.MaxValue = 100;

            DataloggerChannel chDrvShaftLimit = new DataloggerChannel();
            chDrvShaftLimit.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            chDrvShaftLimit.SampleRate = cutChannelBuffer.SampleRate;
            chDrvShaftLimit.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chDrvShaftLimit.Smooth = 0;
            chDrvShaftLimit.Visible = DataloggerUtils.GetVisibleChannels(chDrvShaftLimit.ChannelType);
            chDrvShaftLimit.Enable = DataloggerUtils.GetEnabledChannels(chDrvShaftLimit.ChannelType);
            chDrvShaftLimit.MinValue = 0;
            chDrvShaftLimit.MaxValue = 100;

            DataloggerChannel chThreeStepCut = new DataloggerChannel();
            chThreeStepCut.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            chThreeStepCut.SampleRate = cutChannelBuffer.SampleRate;
            chThreeStepCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chThreeStepCut.Smooth = 0;
            chThreeStepCut.Visible = DataloggerUtils.GetVisibleChannels(chThreeStepCut.ChannelType);
            chThreeStepCut.Enable = DataloggerUtils.GetEnabledChannels(chThreeStepCut.ChannelType);
            chThreeStepCut.MinValue = 0;
            chThreeStepCut.MaxValue = 100;

            DataloggerChannel chMsdCut = new DataloggerChannel();
            chMsdCut.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            chMsdCut.SampleRate = cutChannelBuffer.SampleRate;
            chMsdCut.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chMsdCut.Smooth = 0;
            chMsdCut.Visible = DataloggerUtils.GetVisibleChannels(chMsdCut.ChannelType);
            chMsdCut.Enable = DataloggerUtils.GetEnabledChannels(chMsdCut.ChannelType);
            chMsdCut.MinValue = 0;
            chMsdCut.MaxValue = 100;

            DataloggerChannel chWheelieControl = new DataloggerChannel();
            chWheelieControl.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            chWheelieControl.SampleRate = cutChannelBuffer.SampleRate;
            chWheelieControl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chWheelieControl.Smooth = 0;
            chWheelieControl.Visible = DataloggerUtils.GetVisibleChannels(chWheelieControl.ChannelType);
            chWheelieControl.Enable = DataloggerUtils.GetEnabledChannels(chWheelieControl.ChannelType);
            chWheelieControl.MinValue = 0;
            chWheelieControl.MaxValue = 100;

            DataloggerChannel chDAVISControl = new DataloggerChannel();
            chDAVISControl.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            chDAVISControl.SampleRate = cutChannelBuffer.SampleRate;
            chDAVISControl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chDAVISControl.Smooth = 0;
            chDAVISControl.Visible = DataloggerUtils.GetVisibleChannels(chDAVISControl.ChannelType);
            chDAVISControl.Enable = DataloggerUtils.GetEnabledChannels(chDAVISControl.ChannelType);
            chDAVISControl.MinValue = 0;
            chDAVISControl.MaxValue = 100;

            DataloggerChannel chChangeOutControl = new DataloggerChannel();
            chChangeOutControl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            chChangeOutControl.SampleRate = cutChannelBuffer.SampleRate;
            chChangeOutControl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chChangeOutControl.Smooth = 0;
            chChangeOutControl.Visible = DataloggerUtils.GetVisibleChannels(chChangeOutControl.ChannelType);
            chChangeOutControl.Enable = DataloggerUtils.GetEnabledChannels(chChangeOutControl.ChannelType);
            chChangeOutControl.MinValue = 0;
            chChangeOutControl.MaxValue = 100;

            DataloggerChannel chChangeControl = new DataloggerChannel();
            chChangeControl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            chChangeControl.SampleRate = cutChannelBuffer.SampleRate;
            chChangeControl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chChangeControl.Smooth = 0;
            chChangeControl.Visible = DataloggerUtils.GetVisibleChannels(chChangeControl.ChannelType);
            chChangeControl.Enable = DataloggerUtils.GetEnabledChannels(chChangeControl.ChannelType);
            chChangeControl.MinValue = 0;
            chChangeControl.MaxValue = 100;

            DataloggerChannel chPitModeControl = new DataloggerChannel();
            chPitModeControl.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            chPitModeControl.SampleRate = cutChannelBuffer.SampleRate;
            chPitModeControl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chPitModeControl.Smooth = 0;
            chPitModeControl.Visible = DataloggerUtils.GetVisibleChannels(chPitModeControl.ChannelType);
            chPitModeControl.Enable = DataloggerUtils.GetEnabledChannels(chPitModeControl.ChannelType);
            chPitModeControl.MinValue = 0;
            chPitModeControl.MaxValue = 100;

            DataloggerChannel chTractionControl = new DataloggerChannel();
            chTractionControl.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            chTractionControl.SampleRate = cutChannelBuffer.SampleRate;
            chTractionControl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chTractionControl.Smooth = 0;
            chTractionControl.Visible = DataloggerUtils.GetVisibleChannels(chTractionControl.ChannelType);
            chTractionControl.Enable = DataloggerUtils.GetEnabledChannels(chTractionControl.ChannelType);
            chTractionControl.MinValue = 0;
            chTractionControl.MaxValue = 100;

            // One pass fills all sixteen channels together, so their value lists stay
            // index-aligned with the raw channel.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double value = cutChannelBuffer.Values[i];
                // Values outside the UInt16 range are treated as 0, since Convert.ToUInt16 would
                // otherwise throw an overflow. A fractional value is rounded to the nearest
                // integer, ties to even, by the conversion.
                if (value > UInt16.MaxValue || value < 0) value = 0;
                // A high byte that matches none of the compared members still yields an enum
                // value, but then every split channel gets 0 at that index.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(value));
                double cutValue = BitMisc.GetLowByte(Convert.ToUInt16(value));

                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    chCutModeRPM.Values.Add(cutValue);
                else
                    chCutModeRPM.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    chHardCut.Values.Add(cutValue);
                else
                    chHardCut.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    chBurnoutCut.Values.Add(cutValue);
                else
                    chBurnoutCut.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    chBurnoutLimitCut.Values.Add(cutValue);
                else
                    chBurnoutLimitCut.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    chTwoStepCut.Values.Add(cutValue);
                else
                    chTwoStepCut.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    chRevLimiter.Values.Add(cutValue);
                else
                    chRevLimiter.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    chExternLimit.Values.Add(cutValue);
                else
                    chExternLimit.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    chDrvShaftLimit.Values.Add(cutValue);
                else
                    chDrvShaftLimit.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    chThreeStepCut.Values.Add(cutValue);
                else
                    chThreeStepCut.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    chMsdCut.Values.Add(cutValue);
                else
                    chMsdCut.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    chWheelieControl.Values.Add(cutValue);
                else
                    chWheelieControl.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    chDAVISControl.Values.Add(cutValue);
                else
                    chDAVISControl.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    chChangeOutControl.Values.Add(cutValue);
                else
                    chChangeOutControl.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    chChangeControl.Values.Add(cutValue);
                else
                    chChangeControl.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    chPitModeControl.Values.Add(cutValue);
                else
                    chPitModeControl.Values.Add(0);


                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    chTractionControl.Values.Add(cutValue);
                else
                    chTractionControl.Values.Add(0);
            }


            // A channel that never carries a positive value is disabled but still added, unlike
            // flag channels, which InsertDigitalChannels drops when disabled.
            if (chCutModeRPM.Values.Where(x => x > 0).Count() == 0) chCutModeRPM.Enable = false;
            this.LogFile.Channels.Add(chCutModeRPM);

            if (chHardCut.Values.Where(x => x > 0).Count() == 0) chHardCut.Enable = false;
            this.LogFile.Channels.Add(chHardCut);

            if (chBurnoutCut.Values.Where(x => x > 0).Count() == 0) chBurnoutCut.Enable = false;
            this.LogFile.Channels.Add(chBurnoutCut);

            if (chBurnoutLimitCut.Values.Where(x => x > 0).Count() == 0) chBurnoutLimitCut.Enable = false;
            this.LogFile.Channels.Add(chBurnoutLimitCut);

            if (chTwoStepCut.Values.Where(x => x > 0).Count() == 0) chTwoStepCut.Enable = false;
            this.LogFile.Channels.Add(chTwoStepCut);

            if (chRevLimiter.Values.Where(x => x > 0).Count() == 0) chRevLimiter.Enable = false;
            this.LogFile.Channels.Add(chRevLimiter);

            if (chExternLimit.Values.Where(x => x > 0).Count() == 0) chExternLimit.Enable = false;
            this.LogFile.Channels.Add(chExternLimit);

            if (chDrvShaftLimit.Values.Where(x => x > 0).Count() == 0) chDrvShaftLimit.Enable = false;
            this.LogFile.Channels.Add(chDrvShaftLimit);

            if (chThreeStepCut.Values.Where(x => x > 0).Count() == 0) chThreeStepCut.Enable = false;
            this.LogFile.Channels.Add(chThreeStepCut);

            if (chMsdCut.Values.Where(x => x > 0).Count() == 0) chMsdCut.Enable = false;
            this.LogFile.Channels.Add(chMsdCut);

            if (chWheelieControl.Values.Where(x => x > 0).Count() == 0) chWheelieControl.Enable = false;
            this.LogFile.Channels.Add(chWheelieControl);

            if (chDAVISControl.Values.Where(x => x > 0).Count() == 0) chDAVISControl.Enable = false;
            this.LogFile.Channels.Add(chDAVISControl);

            if (chChangeOutControl.Values.Where(x => x > 0).Count() == 0) chChangeOutControl.Enable = false;
            this.LogFile.Channels.Add(chChangeOutControl);

            if (chChangeControl.Values.Where(x => x > 0).Count() == 0) chChangeControl.Enable = false;
            this.LogFile.Channels.Add(chChangeControl);

            if (chPitModeControl.Values.Where(x => x > 0).Count() == 0) chPitModeControl.Enable = false;
            this.LogFile.Channels.Add(chPitModeControl);

            if (chTractionControl.Values.Where(x => x > 0).Count() == 0) chTractionControl.Enable = false;
            this.LogFile.Channels.Add(chTractionControl);
        }

        /// <summary>
        /// Adds to LogFile only the channels whose Enable is true, keeping their list order. A
        /// disabled channel is discarded, not kept hidden.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> lschFlags = list.Where(x => x.Enable == true).ToList();

            foreach (DataloggerChannel channel in lschFlags) this.LogFile.Channels.Add(channel);
        }
    }
}
