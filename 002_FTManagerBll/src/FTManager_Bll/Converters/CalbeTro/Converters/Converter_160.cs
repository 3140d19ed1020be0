/*
 * Turns a raw buffer of 16-bit words, as read from a datalogger in format 160, into the channels
 * and timing of the DataloggerFile held in LogFile. UpdateData does the work in a fixed order. It
 * checks the start marker and reads the header, then the eight packed digital descriptors and the
 * cut descriptor, then the remaining channel descriptors. Next it spreads the sample words over
 * the channels on a tick schedule and expands the packed and cut channels into single-purpose
 * ones. Last it adds derived math channels, sorts for display and fixes the start and end times.
 * The private helpers all read and change LogFile.Channels and the time fields in place, so each
 * one depends on the steps that ran before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using FTManager_Bll.FTAdjust;
using static FTManager_Bll.CalbeTro.DataloggerFile;
using static FTManager_Bll.CalbeTro.DataloggerChannel;
using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;

#pragma warning disable 0618
namespace FTManager_Bll.Converters.CalbeTro.Converters {
    /// <summary>
    /// Converter for buffers whose samples are scaled as format 160. One instance writes into the
    /// single DataloggerFile passed to its constructor.
    /// </summary>
    public class Converter_160 : IConverter {
        /// <summary>
        /// Passed to MeasureValueUtils.GetMeasureValue with every sample, so raw words are
        /// converted by the rules for this format number.
        /// </summary>
        private static readonly int VERSION=160;

        /// <summary>
        /// Target of every step of UpdateData. Its Adjust, TopChannel, EndTime and OffSetTime are
        /// read during conversion, and Channels is rebuilt on each call.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_160(DataloggerFile logFile) {
            LogFile=logFile;
        }

        /// <summary>
        /// Reads only the adjust ID, from the same word index 2 that UpdateData stores in AdjustID.
        /// A buffer needs at least three words, since index 2 is the third. For example, [0xAAAA,
        /// 160, 7] gives 7, while a two-word buffer gives -1.
        /// </summary>
        public int GetAdjustID(List<short> buffer) {
            if(buffer.Count>2) {
                return buffer[2];
            } else {
                return -1;
            }
        }

        /// <summary>
        /// Header layout, by word index: 0 marker, 1 version, 2 adjust ID, 3 channel count, 4–11
        /// four 32-bit counters built from word pairs, 12–27 eight digital descriptors of two words
        /// each, 28–29 cut channel type and rate. From word 30 there are two words per extra
        /// channel, then the samples. With a channel count of 12, words 30–35 describe three extra
        /// channels and samples start at word 36. A buffer shorter than its header makes the List
        /// indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public void UpdateData(List<short> buffer,List<FTManagerChannelConfig> settings)     {
            int i=0;
            // 0xAAAA is outside the short range, so it is cast unchecked to its two's-complement
            // value -21846 to compare with the signed buffer word. An empty buffer throws from the
            // indexer before this check can report anything.
            if(!(buffer[i++]==unchecked((short)0xAAAA))) { 
                throw new Exception("Identificador de inicio de log inválido => 0x"+buffer[0].ToString("X4"));
            }

            // Starting from a fresh list means a second call on the same LogFile does not keep
            // channels from an earlier parse.
            LogFile.Channels=new List<DataloggerChannel>();
            // FileVersion gets the current file-format constant, while Version on the next line
            // keeps the raw word from the buffer.
            LogFile.FileVersion=DataloggerFile.FILE_VERSION;

            LogFile.Version=buffer[i++];
            LogFile.AdjustID=buffer[i++];
            LogFile.ChannelsCount=buffer[i++];
            // C# evaluates arguments left to right, so the first of each word pair is always the
            // first argument to MakeUInt. Each of these four lines uses two words.
            LogFile.OdometerTotal=BitMisc.MakeUInt((ushort)buffer[i++],(ushort)(buffer[i++]));
            LogFile.OdometerPartial=BitMisc.MakeUInt((ushort)buffer[i++],(ushort)(buffer[i++]));
            LogFile.HourmeterTotal=BitMisc.MakeUInt((ushort)buffer[i++],(ushort)(buffer[i++]));
            LogFile.HourmeterPartial=BitMisc.MakeUInt((ushort)buffer[i++],(ushort)(buffer[i++]));

            // Each descriptor takes two consecutive words, in argument order. These objects later
            // unpack the raw words collected for their placeholder channel into separate
            // sub-channels.
            DataloggerDigitalChannel digitalChannel1= new DataloggerDigitalChannel(buffer[i++],buffer[i++]);
            DataloggerDigitalChannel2 digitalChannel2=new DataloggerDigitalChannel2(buffer[i++],buffer[i++]);
            DataloggerDigitalChannel3 digitalChannel3=new DataloggerDigitalChannel3(buffer[i++],buffer[i++]);
            DataloggerDigitalChannel4 digitalChannel4=new DataloggerDigitalChannel4(buffer[i++],buffer[i++]);
            DataloggerDigitalChannel5 digitalChannel5=new DataloggerDigitalChannel5(buffer[i++],buffer[i++]);
            DataloggerDigitalChannel6 digitalChannel6=new DataloggerDigitalChannel6(buffer[i++],buffer[i++]);
            DataloggerDigitalChannel7 digitalChannel7=new DataloggerDigitalChannel7(buffer[i++],buffer[i++]);
            DataloggerDigitalChannel8 digitalChannel8=new DataloggerDigitalChannel8(buffer[i++],buffer[i++]);

            // Placeholder channels with only a type and sample rate. They take part in the
            // sampling schedule to collect the packed words, and are removed once the words have
            // been unpacked.
            DataloggerChannel digitalChannelBuffer1=new DataloggerChannel();
            digitalChannelBuffer1.ChannelType=MeasureTypeEnum.DigitalChannelIndex;
            digitalChannelBuffer1.SampleRate=digitalChannel1.SampleRate;
            LogFile.Channels.Add(digitalChannelBuffer1);
            DataloggerChannel digitalChannelBuffer2=new DataloggerChannel();
            digitalChannelBuffer2.ChannelType=MeasureTypeEnum.DigitalChannel2Index;
            digitalChannelBuffer2.SampleRate=digitalChannel2.SampleRate;
            LogFile.Channels.Add(digitalChannelBuffer2);
            DataloggerChannel digitalChannelBuffer3=new DataloggerChannel();
            digitalChannelBuffer3.ChannelType=MeasureTypeEnum.DigitalChannel3Index;
            digitalChannelBuffer3.SampleRate=digitalChannel3.SampleRate;
            LogFile.Channels.Add(digitalChannelBuffer3);
            DataloggerChannel digitalChannelBuffer4=new DataloggerChannel();
            digitalChannelBuffer4.ChannelType=MeasureTypeEnum.DigitalChannel4Index;
            digitalChannelBuffer4.SampleRate=digitalChannel4.SampleRate;
            LogFile.Channels.Add(digitalChannelBuffer4);
            DataloggerChannel digitalChannelBuffer5=new DataloggerChannel();
            digitalChannelBuffer5.ChannelType=MeasureTypeEnum.DigitalChannel5Index;
            digitalChannelBuffer5.SampleRate=digitalChannel5.SampleRate;
            LogFile.Channels.Add(digitalChannelBuffer5);
            DataloggerChannel digitalChannelBuffer6=new DataloggerChannel();
            digitalChannelBuffer6.ChannelType=MeasureTypeEnum.DigitalChannel6Index;
            digitalChannelBuffer6.SampleRate=digitalChannel6.SampleRate;
            LogFile.Channels.Add(digitalChannelBuffer6);
            DataloggerChannel digitalChannelBuffer7=new DataloggerChannel();
            digitalChannelBuffer7.ChannelType=MeasureTypeEnum.DigitalChannel7Index;
            digitalChannelBuffer7.SampleRate=digitalChannel7.SampleRate;
            LogFile.Channels.Add(digitalChannelBuffer7);
            DataloggerChannel digitalChannelBuffer8=new DataloggerChannel();
            digitalChannelBuffer8.ChannelType=MeasureTypeEnum.DigitalChannel8Index;
            digitalChannelBuffer8.SampleRate=digitalChannel8.SampleRate;
            LogFile.Channels.Add(digitalChannelBuffer8);
            DataloggerChannel cutChannel=new DataloggerChannel();
            // The cut channel's type comes from word 28, with its current type passed as the
            // fallback for TryParseEnum. Its rate comes from word 29.
            cutChannel.ChannelType=((int)buffer[i++]).TryParseEnum<MeasureTypeEnum>(cutChannel.ChannelType);
            cutChannel.SampleRate= buffer[i++];
            LogFile.Channels.Add(cutChannel);
            // Starts at 9, the eight digital placeholders plus the cut channel, so ChannelsCount
            // includes those fixed channels. A count of 9 or less reads no extra descriptors.
            for(int Ix=LogFile.Channels.Count; Ix<LogFile.ChannelsCount; Ix++) {
                DataloggerChannel addChannel=new DataloggerChannel();
                try {
                    // Each extra channel is described by a type word followed by a sample-rate
                    // word. Type values the enum does not define go through TryParseEnum with the
                    // default type as fallback.
                    addChannel.ChannelType=((int)buffer[i++]).TryParseEnum<MeasureTypeEnum>(addChannel.ChannelType);
                    addChannel.SampleRate= buffer[i++];
                    addChannel.Enable=DataloggerUtils.GetEnabledChannels(addChannel.ChannelType);
                    addChannel.Visible=DataloggerUtils.GetVisibleChannels(addChannel.ChannelType);
                    addChannel.Smooth=DataloggerUtils.GetSmoothChannels(ChannelValueTypeEnum.Analog,addChannel.ChannelType);
                    addChannel.MinValue=MeasureValueUtils.GetMeasureMinValue(addChannel.ChannelType,LogFile.Adjust);
                    addChannel.MaxValue=MeasureValueUtils.GetMeasureMaxValue(addChannel.ChannelType,LogFile.Adjust);
                    addChannel.FixScale=DataloggerUtils.GetFixedScaleConfig(addChannel.ChannelType);
                    addChannel.MinValue=0;
                    addChannel.MaxValue=1;
                    addChannel.ChannelValueType=ChannelValueTypeEnum.Analog;

                    LogFile.Channels.Add(addChannel);

                    // A rate of zero is rejected because the sampling schedule takes f %
                    // SampleRate. With a zero divisor that is NaN in double arithmetic, so the
                    // channel would never be given a sample.
                    if(addChannel.SampleRate==0) {
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                    }
                } catch(Exception ex) {
                    // The error is written to the console and thrown again, so the caller sees the
                    // failure and no further words are read.
                    Console.WriteLine(ex);
                    throw ex;
                }
            }
            // Ascending sample-rate order, stable for equal rates, decides which channel takes
            // each word at a tick. This order has to match the order in which the samples follow
            // one another in the buffer.
            LogFile.Channels=LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Samples are shared out in cycles of 1000 ticks. At tick f, each channel whose
            // SampleRate divides f takes the next word, so SampleRate works as a period in ticks.
            // For example, with rates 1, 2 and 5, tick 2 feeds the first two channels and tick 10
            // feeds all three. Over one cycle they get 1000, 500 and 200 words. Reading stops in
            // the middle of a cycle once the buffer is used up.
            while(i<buffer.Count) {
                for(int f=1; f<=1000; f++) {
                    foreach(DataloggerChannel item in LogFile.Channels) {
                        double opt=Convert.ToDouble(f)%Convert.ToDouble(item.SampleRate);
                        if(opt==0) {
                            if(i<buffer.Count) {
                                // The raw word becomes a measured value according to the channel
                                // type, the adjust data and VERSION. The placeholder and cut
                                // channels collect their words the same way.
                                item.Values.Add(MeasureValueUtils.GetMeasureValue(item.ChannelType,buffer[i++],LogFile.Adjust,VERSION));
                            }
                        }
                    }
                }
            }

            // Has to run after sampling, because it reads the time of the last value on the top
            // channel.
            LocateEndTime();
            // Needs the filled cut channel. It appends one channel per cut cause to
            // LogFile.Channels, and the raw cut channel is removed further down.
            InsertCutChannel(cutChannel);

            // Each descriptor gets the placeholder that collected its words, so it can fill its
            // own Channels list from them.
            digitalChannel1.UpdateValues(digitalChannelBuffer1);
            digitalChannel2.UpdateValues(digitalChannelBuffer2);
            digitalChannel3.UpdateValues(digitalChannelBuffer3);
            digitalChannel4.UpdateValues(digitalChannelBuffer4);
            digitalChannel5.UpdateValues(digitalChannelBuffer5);
            digitalChannel6.UpdateValues(digitalChannelBuffer6);
            digitalChannel7.UpdateValues(digitalChannelBuffer7);
            digitalChannel8.UpdateValues(digitalChannelBuffer8);

            // Only the sub-channels marked enabled reach the file; the rest are dropped.
            InsertDigitalChannels(digitalChannel1.Channels);
            InsertDigitalChannels(digitalChannel2.Channels);
            InsertDigitalChannels(digitalChannel3.Channels);
            InsertDigitalChannels(digitalChannel4.Channels);
            InsertDigitalChannels(digitalChannel5.Channels);
            InsertDigitalChannels(digitalChannel6.Channels);
            InsertDigitalChannels(digitalChannel7.Channels);
            InsertDigitalChannels(digitalChannel8.Channels);
            // Removal is by reference. It leaves only decoded channels, and must come after the
            // unpacking above, which still reads these placeholders.
            LogFile.Channels.Remove(digitalChannelBuffer1);
            LogFile.Channels.Remove(digitalChannelBuffer2);
            LogFile.Channels.Remove(digitalChannelBuffer3);
            LogFile.Channels.Remove(digitalChannelBuffer4);
            LogFile.Channels.Remove(digitalChannelBuffer5);
            LogFile.Channels.Remove(digitalChannelBuffer6);
            LogFile.Channels.Remove(digitalChannelBuffer7);
            LogFile.Channels.Remove(digitalChannelBuffer8);
            LogFile.Channels.Remove(cutChannel);

            // A flags channel is read like any analog descriptor and then unpacked here like the
            // digital ones. Only the first channel of this type is expanded, and the raw one is
            // then removed.
            DataloggerChannel digitalVeldeNixFlags=LogFile.Channels.Where(x => x.ChannelType==MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            if(digitalVeldeNixFlags!=null) {
                DataloggerDigitalVeldeNixFlags tmp=new DataloggerDigitalVeldeNixFlags(digitalVeldeNixFlags.SampleRate);
                tmp.UpdateValues(digitalVeldeNixFlags);
                InsertDigitalChannels(tmp.Channels);
                LogFile.Channels.Remove(digitalVeldeNixFlags);
            }
            // The same unpack-and-remove step for the advanced diagnostic channel, again for the
            // first match only.
            DataloggerChannel digitalAdvancedDiag=LogFile.Channels.Where(x => x.ChannelType==MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            if(digitalAdvancedDiag!=null) {
                DataloggerDigitalAdvancedDiag tmp=new DataloggerDigitalAdvancedDiag(digitalAdvancedDiag.SampleRate);
                tmp.UpdateValues(digitalAdvancedDiag);
                InsertDigitalChannels(tmp.Channels);
                LogFile.Channels.Remove(digitalAdvancedDiag);
            }

            // Colour, group and order are looked up by channel type for every channel present at
            // this point. This includes the cut and unpacked digital channels, but not the math
            // channels added on the next step.
            for(int j=0; j<LogFile.Channels.Count; j++) {
                LogFile.Channels[j].ColorR=DataloggerUtils.GetChannelColor(LogFile.Channels[j].ChannelType).R;
                LogFile.Channels[j].ColorG=DataloggerUtils.GetChannelColor(LogFile.Channels[j].ChannelType).G;
                LogFile.Channels[j].ColorB=DataloggerUtils.GetChannelColor(LogFile.Channels[j].ChannelType).B;
                LogFile.Channels[j].Group=DataloggerUtils.GetGroupChannels(LogFile.Channels[j].ChannelType);
                LogFile.Channels[j].Order=DataloggerUtils.GetOrderChannels(LogFile.Channels[j].ChannelType);
            }
            // Adds derived channels once every measured channel exists, since they are built from
            // those channels by LogFile.
            InsertMathChannels();
            // Final display order: by group, then by order within a group. OrderBy keeps the
            // earlier relative order for ties.
            LogFile.Channels=LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Runs last so that it searches the finished channel list. It may move the time
            // offset, and it calls LocateEndTime again.
            LocateStartTime();
        }

        /// <summary>
        /// Can only shorten EndTime, never extend it. For example, with EndTime 120 and the top
        /// channel's last sample at 95.3, EndTime becomes 95.3. With a top channel whose last
        /// sample is at 130, EndTime stays 120. If no channel matches TopChannel, EndTime is
        /// compared with itself and left as it is.
        /// </summary>
        void LocateEndTime() {
            double minimumEndTime=LogFile.EndTime;
            DataloggerChannel topChannel=LogFile.GetChannelByType(LogFile.TopChannel);
            if(topChannel!=null) {
                minimumEndTime=topChannel.GetTime(topChannel.Values.Count-1,LogFile.OffSetTime);
            }
            if(minimumEndTime<LogFile.EndTime) {
                LogFile.EndTime=minimumEndTime;
            }
        }

        /// <summary>
        /// Uses the last rising edge of the two-step channel as the new time origin. If that
        /// channel is missing, the offset and times are left unchanged.
        /// </summary>
        void LocateStartTime() {
            MeasureTypeEnum signalChannelEnum=MeasureTypeEnum.TwoStep_Validated_Digital_Index;   
            DataloggerChannel twoStepChannel=LogFile.Channels.Where(x => x.ChannelType==signalChannelEnum).FirstOrDefault();
            if(twoStepChannel!=null) {
                bool previous=false;
                double offsetTime=0;
                // A value of 1 after a 0, or at the start, counts as an edge. Only an exact 0
                // resets the state, so other values do not separate edges. For example, values
                // 0,1,1,0,1 have edges at indices 1 and 4, and index 4 wins because each edge
                // overwrites offsetTime.
                for(int j=0; j<twoStepChannel.Values.Count; j++) {
                    if(twoStepChannel.Values[j]==1&&!previous) {
                        // The time is computed with the offset in force before this method changes
                        // it.
                        offsetTime=twoStepChannel.GetTime(j,LogFile.OffSetTime);
                        previous=true;
                    } else if(twoStepChannel.Values[j]==0) {
                        previous=false;
                    }
                }
                // With no rising edge the offset is set to 0, replacing whatever offset the file
                // held.
                LogFile.OffSetTime=offsetTime;
                if(offsetTime>0) {
                    // A positive offset sets StartTime to -1. The end time is then worked out
                    // again with the new offset, which can make it shorter again.
                    LogFile.StartTime=-1;
                }
                LocateEndTime();
            }
        }

        /// <summary>
        /// Builds the derived channels only when the file has adjust data. Each creation is wrapped
        /// on its own, so a channel that cannot be built is skipped and does not stop the rest.
        /// </summary>
        void InsertMathChannels() {
            if(LogFile.Adjust==null) {
                return;
            }

            List<DataloggerChannel> insertChannelList=new List<DataloggerChannel>();
            try {
                LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
            } catch { }
            try {
                LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
            } catch { }
            // The input-shaft channel built from the driveshaft is only added when no measured
            // input-shaft channel exists.
            if(LogFile.Channels.Find(x => x.ChannelType==MeasureTypeEnum.InputShaftRPMIndex)==null) {
                try {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                } catch { }
            }
            // The speed-based input-shaft channel is a second fallback. It is tried only when
            // neither the measured nor the driveshaft-based channel is in the list, which includes
            // the case where building the driveshaft-based one just failed.
            if(LogFile.Channels.Find(x => x.ChannelType==MeasureTypeEnum.InputShaftRPMIndex)==null&&
                LogFile.Channels.Find(x => x.ChannelType==MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math)==null) {
                try {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                } catch { }
            }
            try {
                LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
            } catch { }
            try {
                LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
            } catch { }
            try {
                LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
            } catch { }
            try {
                LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel());
            } catch { }
            try {
                // Created after the input-shaft fallbacks, so whichever of them was added is
                // already in the list at this point.
                LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel());
            } catch { }

            LogFile.Channels.AddRange(insertChannelList);
        }

        /// <summary>
        /// Splits the cut channel into one channel per cut cause. All of them take the cut
        /// channel's sample rate, a 0–100 range and no smoothing, and are appended to
        /// LogFile.Channels.
        /// </summary>
        void InsertCutChannel(DataloggerChannel cutChannelBuffer) {
            DataloggerChannel secureModeRpmChannel=new DataloggerChannel();
            secureModeRpmChannel.ChannelType=MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            secureModeRpmChannel.SampleRate=cutChannelBuffer.SampleRate;
            secureModeRpmChannel.ChannelValueType=ChannelValueTypeEnum.Cut;
            secureModeRpmChannel.Smooth=0;
            secureModeRpmChannel.Visible=DataloggerUtils.GetVisibleChannels(secureModeRpmChannel.ChannelType);
            secureModeRpmChannel.Enable=DataloggerUtils.GetEnabledChannels(secureModeRpmChannel.ChannelType);
            secureModeRpmChannel.MinValue=0;
            secureModeRpmChannel.MaxValue=100;

            #region SETANDOCANAIS é feio mas é obrigatório

            // Same settings as the secure-mode channel; only the channel type differs, for each of
            // the cause channels below.
            DataloggerChannel hardCutRpmChannel=new DataloggerChannel();
            hardCutRpmChannel.ChannelType=MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            hardCutRpmChannel.SampleRate=cutChannelBuffer.SampleRate;
            hardCutRpmChannel.ChannelValueType=ChannelValueTypeEnum.Cut;
            hardCutRpmChannel.Smooth=0;
            hardCutRpmChannel.Visible=DataloggerUtils.GetVisibleChannels(hardCutRpmChannel.ChannelType);
            hardCutRpmChannel.Enable=DataloggerUtils.GetEnabledChannels(hardCutRpmChannel.ChannelType);
            hardCutRpmChannel.MinValue=0;
            hardCutRpmChannel.MaxValue=100;

            DataloggerChannel burnoutCutRpmChannel=new DataloggerChannel();
            burnoutCutRpmChannel.ChannelType=MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            burnoutCutRpmChannel.SampleRate=cutChannelBuffer.SampleRate;
            burnoutCutRpmChannel.ChannelValueType=ChannelValueTypeEnum.Cut;
            burnoutCutRpmChannel.Smooth=0;
            burnoutCutRpmChannel.Visible=DataloggerUtils.GetVisibleChannels(burnoutCutRpmChannel.ChannelType);
            burnoutCutRpmChannel.Enable=DataloggerUtils.GetEnabledChannels(burnoutCutRpmChannel.ChannelType);
            burnoutCutRpmChannel.MinValue=0;
            burnoutCutRpmChannel.MaxValue=100;

            DataloggerChannel burnoutCutLimitRpmChannel=new DataloggerChannel();
            burnoutCutLimitRpmChannel.ChannelType=MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            burnoutCutLimitRpmChannel.SampleRate=cutChannelBuffer.SampleRate;
            burnoutCutLimitRpmChannel.ChannelValueType=ChannelValueTypeEnum.Cut;
            burnoutCutLimitRpmChannel.Smooth=0;
            burnoutCutLimitRpmChannel.Visible=DataloggerUtils.GetVisibleChannels(burnoutCutLimitRpmChannel.ChannelType);
            burnoutCutLimitRpmChannel.Enable=DataloggerUtils.GetEnabledChannels(burnoutCutLimitRpmChannel.ChannelType);
            burnoutCutLimitRpmChannel.MinValue=0;
            burnoutCutLimitRpmChannel.MaxValue=100;

            DataloggerChannel twoStepCutRpmChannel=new DataloggerChannel();
            twoStepCutRpmChannel.ChannelType=MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            twoStepCutRpmChannel.SampleRate=cutChannelBuffer.SampleRate;
            twoStepCutRpmChannel.ChannelValueType=ChannelValueTypeEnum.Cut;
            twoStepCutRpmChannel.Smooth=0;
            twoStepCutRpmChannel.Visible=DataloggerUtils.GetVisibleChannels(twoStepCutRpmChannel.ChannelType);
            twoStepCutRpmChannel.Enable=DataloggerUtils.GetEnabledChannels(twoStepCutRpmChannel.ChannelType);
            twoStepCutRpmChannel.MinValue=0;
            twoStepCutRpmChannel.MaxValue=100;

            DataloggerChannel revLimiterCtrlChannel=new DataloggerChannel();
            revLimiterCtrlChannel.ChannelType=MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            revLimiterCtrlChannel.SampleRate=cutChannelBuffer.SampleRate;
            revLimiterCtrlChannel.ChannelValueType=ChannelValueTypeEnum.Cut;
            revLimiterCtrlChannel.Smooth=0;
            revLimiterCtrlChannel.Visible=DataloggerUtils.GetVisibleChannels(revLimiterCtrlChannel.ChannelType);
            revLimiterCtrlChannel.Enable=DataloggerUtils.GetEnabledChannels(revLimiterCtrlChannel.ChannelType);
            revLimiterCtrlChannel.MinValue=0;
            revLimiterCtrlChannel.MaxValue=100;

            DataloggerChannel externalLimitChannel=new DataloggerChannel();
            externalLimitChannel.ChannelType=MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            externalLimitChannel.SampleRate=cutChannelBuffer.SampleRate;
            externalLimitChannel.ChannelValueType=ChannelValueTypeEnum.Cut;
            externalLimitChannel.Smooth=0;
            externalLimitChannel.Visible=DataloggerUtils.GetVisibleChannels(externalLimitChannel.ChannelType);
            externalLimitChannel.Enable=DataloggerUtils.GetEnabledChannels(externalLimitChannel.ChannelType);
            externalLimitChannel.MinValue=0;
            externalLimitChannel.MaxValue=100;

            DataloggerChannel driveshaftLimitCutChannel=new DataloggerChannel();
            driveshaftLimitCutChannel.ChannelType=MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            driveshaftLimitCutChannel.SampleRate=cutChannelBuffer.SampleRate;
            driveshaftLimitCutChannel.ChannelValueType=ChannelValueTypeEnum.Cut;
            driveshaftLimitCutChannel.Smooth=0;
            driveshaftLimitCutChannel.Visible=DataloggerUtils.GetVisibleChannels(driveshaftLimitCutChannel.ChannelType);
            driveshaftLimitCutChannel.Enable=DataloggerUtils.GetEnabledChannels(driveshaftLimitCutChannel.ChannelType);
            driveshaftLimitCutChannel.MinValue=0;
            driveshaftLimitCutChannel.MaxValue=100;

            DataloggerChannel threeStepCutRpmChannel=new DataloggerChannel();
            threeStepCutRpmChannel.ChannelType=MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            threeStepCutRpmChannel.SampleRate=cutChannelBuffer.SampleRate;
            threeStepCutRpmChannel.ChannelValueType=ChannelValueTypeEnum.Cut;
            threeStepCutRpmChannel.Smooth=0;
            threeStepCutRpmChannel.Visible=DataloggerUtils.GetVisibleChannels(threeStepCutRpmChannel.ChannelType);
            threeStepCutRpmChannel.Enable=DataloggerUtils.GetEnabledChannels(threeStepCutRpmChannel.ChannelType);
            threeStepCutRpmChannel.MinValue=0;
            threeStepCutRpmChannel.MaxValue=100;

            DataloggerChannel msdCutSecureChannel=new DataloggerChannel();
            msdCutSecureChannel.ChannelType=MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            msdCutSecureChannel.SampleRate=cutChannelBuffer.SampleRate;
            msdCutSecureChannel.ChannelValueType=ChannelValueTypeEnum.Cut;
            msdCutSecureChannel.Smooth=0;
            msdCutSecureChannel.Visible=DataloggerUtils.GetVisibleChannels(msdCutSecureChannel.ChannelType);
            msdCutSecureChannel.Enable=DataloggerUtils.GetEnabledChannels(msdCutSecureChannel.ChannelType);
            msdCutSecureChannel.MinValue=0;
            msdCutSecureChannel.MaxValue=100;

            DataloggerChannel wheelieCtrlCutSecureChannel=new DataloggerChannel();
            wheelieCtrlCutSecureChannel.ChannelType=MeasureTypeEnum.CUT_WHEELIE_CTRL;
            wheelieCtrlCutSecureChannel.SampleRate=cutChannelBuffer.SampleRate;
            wheelieCtrlCutSecureChannel.ChannelValueType=ChannelValueTypeEnum.Cut;
            wheelieCtrlCutSecureChannel.Smooth=0;
            wheelieCtrlCutSecureChannel.Visible=DataloggerUtils.GetVisibleChannels(wheelieCtrlCutSecureChannel.ChannelType);
            wheelieCtrlCutSecureChannel.Enable=DataloggerUtils.GetEnabledChannels(wheelieCtrlCutSecureChannel.ChannelType);
            wheelieCtrlCutSecureChannel.MinValue=0;
            wheelieCtrlCutSecureChannel.MaxValue=100;

            DataloggerChannel davisCtrlCutSecureChannel=new DataloggerChannel();
            davisCtrlCutSecureChannel.ChannelType=MeasureTypeEnum.CUT_DAVIS_CTRL;
            davisCtrlCutSecureChannel.SampleRate=cutChannelBuffer.SampleRate;
            davisCtrlCutSecureChannel.ChannelValueType=ChannelValueTypeEnum.Cut;
            davisCtrlCutSecureChannel.Smooth=0;
            davisCtrlCutSecureChannel.Visible=DataloggerUtils.GetVisibleChannels(davisCtrlCutSecureChannel.ChannelType);
            davisCtrlCutSecureChannel.Enable=DataloggerUtils.GetEnabledChannels(davisCtrlCutSecureChannel.ChannelType);
            davisCtrlCutSecureChannel.MinValue=0;
            davisCtrlCutSecureChannel.MaxValue=100;

            DataloggerChannel gearChangeOutCtrlCutSecureChannel=new DataloggerChannel();
            gearChangeOutCtrlCutSecureChannel.ChannelType=MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            gearChangeOutCtrlCutSecureChannel.SampleRate=cutChannelBuffer.SampleRate;
            gearChangeOutCtrlCutSecureChannel.ChannelValueType=ChannelValueTypeEnum.Cut;
            gearChangeOutCtrlCutSecureChannel.Smooth=0;
            gearChangeOutCtrlCutSecureChannel.Visible=DataloggerUtils.GetVisibleChannels(gearChangeOutCtrlCutSecureChannel.ChannelType);
            gearChangeOutCtrlCutSecureChannel.Enable=DataloggerUtils.GetEnabledChannels(gearChangeOutCtrlCutSecureChannel.ChannelType);
            gearChangeOutCtrlCutSecureChannel.MinValue=0;
            gearChangeOutCtrlCutSecureChannel.MaxValue=100;

            DataloggerChannel gearChangeCtrlCutSecureChannel=new DataloggerChannel();
            gearChangeCtrlCutSecureChannel.ChannelType=MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            gearChangeCtrlCutSecureChannel.SampleRate=cutChannelBuffer.SampleRate;
            gearChangeCtrlCutSecureChannel.ChannelValueType=ChannelValueTypeEnum.Cut;
            gearChangeCtrlCutSecureChannel.Smooth=0;
            gearChangeCtrlCutSecureChannel.Visible=DataloggerUtils.GetVisibleChannels(gearChangeCtrlCutSecureChannel.ChannelType);
            gearChangeCtrlCutSecureChannel.Enable=DataloggerUtils.GetEnabledChannels(gearChangeCtrlCutSecureChannel.ChannelType);
            gearChangeCtrlCutSecureChannel.MinValue=0;
            gearChangeCtrlCutSecureChannel.MaxValue=100;

            DataloggerChannel pitLimitCtrlCutSecureChannel=new DataloggerChannel();
            pitLimitCtrlCutSecureChannel.ChannelType=MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            pitLimitCtrlCutSecureChannel.SampleRate=cutChannelBuffer.SampleRate;
            pitLimitCtrlCutSecureChannel.ChannelValueType=ChannelValueTypeEnum.Cut;
            pitLimitCtrlCutSecureChannel.Smooth=0;
            pitLimitCtrlCutSecureChannel.Visible=DataloggerUtils.GetVisibleChannels(pitLimitCtrlCutSecureChannel.ChannelType);
            pitLimitCtrlCutSecureChannel.Enable=DataloggerUtils.GetEnabledChannels(pitLimitCtrlCutSecureChannel.ChannelType);
            pitLimitCtrlCutSecureChannel.MinValue=0;
            pitLimitCtrlCutSecureChannel.MaxValue=100;

            DataloggerChannel tractionCtrlCutSecureChannel=new DataloggerChannel();
            tractionCtrlCutSecureChannel.ChannelType=MeasureTypeEnum.CUT_TRACTION_CTRL;
            tractionCtrlCutSecureChannel.SampleRate=cutChannelBuffer.SampleRate;
            tractionCtrlCutSecureChannel.ChannelValueType=ChannelValueTypeEnum.Cut;
            tractionCtrlCutSecureChannel.Smooth=0;
            tractionCtrlCutSecureChannel.Visible=DataloggerUtils.GetVisibleChannels(tractionCtrlCutSecureChannel.ChannelType);
            tractionCtrlCutSecureChannel.Enable=DataloggerUtils.GetEnabledChannels(tractionCtrlCutSecureChannel.ChannelType);
            tractionCtrlCutSecureChannel.MinValue=0;
            tractionCtrlCutSecureChannel.MaxValue=100;

            #endregion

            // Every cut sample adds one value to each of the cause channels, so they all stay the
            // same length as the cut channel and line up with it index by index.
            for(int j=0; j<cutChannelBuffer.Values.Count; j++) {
                double value=cutChannelBuffer.Values[j];
                // Values outside 0–65535 are set to 0 first, because Convert.ToUInt16 throws
                // OverflowException on them. Fractional values are rounded to the nearest integer
                // by the conversion.
                if(value>65535 || value<0 ) {
                    value=0;
                }
                // The high byte of the word is the cut cause and the low byte is its value. For
                // example, 848 (0x0350) gives cause code 3 and value 80.
                CutTypeEnum cutType=(CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(value));
                double cutValue=BitMisc.GetLowByte(Convert.ToUInt16(value));

                // Only the channel for the decoded cause gets cutValue; every other cause channel
                // gets 0 for this sample. This keeps all the channels aligned.
                if(cutType==CutTypeEnum.CUT_SECURE_MODE_RPM) {
                    secureModeRpmChannel.Values.Add(cutValue);
                } else {
                    secureModeRpmChannel.Values.Add(0);
                }

                if(cutType==CutTypeEnum.CUT_HARD_CUT_RPM) {
                    hardCutRpmChannel.Values.Add(cutValue);
                } else {
                    hardCutRpmChannel.Values.Add(0);
                }

                if(cutType==CutTypeEnum.CUT_BURNOUT_CUT_RPM) {
                    burnoutCutRpmChannel.Values.Add(cutValue);
                } else {
                    burnoutCutRpmChannel.Values.Add(0);
                }

                if(cutType==CutTypeEnum.CUT_BURNOUT_LIMIT_RPM) {
                    burnoutCutLimitRpmChannel.Values.Add(cutValue);
                } else {
                    burnoutCutLimitRpmChannel.Values.Add(0);
                }

                if(cutType==CutTypeEnum.CUT_TWOSTEP_CUT_RPM) {
                    twoStepCutRpmChannel.Values.Add(cutValue);
                } else {
                    twoStepCutRpmChannel.Values.Add(0);
                }

                if(cutType==CutTypeEnum.CUT_REVLIMITER_CTRL) {
                    revLimiterCtrlChannel.Values.Add(cutValue);
                } else {
                    revLimiterCtrlChannel.Values.Add(0);
                }

                if(cutType==CutTypeEnum.CUT_EXTERN_LIMIT) {
                    externalLimitChannel.Values.Add(cutValue);
                } else {
                    externalLimitChannel.Values.Add(0);
                }
                if(cutType==CutTypeEnum.CUT_DRIVESHAFT_LIMIT) {
                    driveshaftLimitCutChannel.Values.Add(cutValue);
                } else {
                    driveshaftLimitCutChannel.Values.Add(0);
                }

                if(cutType==CutTypeEnum.CUT_THREESTEP_CUT_RPM) {
                    threeStepCutRpmChannel.Values.Add(cutValue);
                } else {
                    threeStepCutRpmChannel.Values.Add(0);
                }

                if(cutType==CutTypeEnum.CUT_MSDCUTSECURE_RPM) {
                    msdCutSecureChannel.Values.Add(cutValue);
                } else {
                    msdCutSecureChannel.Values.Add(0);
                }

                if(cutType==CutTypeEnum.CUT_WHEELIE_CTRL) {
                    wheelieCtrlCutSecureChannel.Values.Add(cutValue);
                } else {
                    wheelieCtrlCutSecureChannel.Values.Add(0);
                }

                if(cutType==CutTypeEnum.CUT_DAVIS_CTRL) {
                    davisCtrlCutSecureChannel.Values.Add(cutValue);
                } else {
                    davisCtrlCutSecureChannel.Values.Add(0);
                }

                if(cutType==CutTypeEnum.CUT_GEARCHANGEOUT_CTRL) {
                    gearChangeOutCtrlCutSecureChannel.Values.Add(cutValue);
                } else {
                    gearChangeOutCtrlCutSecureChannel.Values.Add(0);
                }

                if(cutType==CutTypeEnum.CUT_GEARCHANGE_CTRL) {
                    gearChangeCtrlCutSecureChannel.Values.Add(cutValue);
                } else {
                    gearChangeCtrlCutSecureChannel.Values.Add(0);
                }

                if(cutType==CutTypeEnum.CUT_PITLIMIT_CTRL) {
                    pitLimitCtrlCutSecureChannel.Values.Add(cutValue);
                } else {
                    pitLimitCtrlCutSecureChannel.Values.Add(0);
                }

                if(cutType==CutTypeEnum.CUT_TRACTION_CTRL) {
                    tractionCtrlCutSecureChannel.Values.Add(cutValue);
                } else {
                    tractionCtrlCutSecureChannel.Values.Add(0);
                }
            }

            // A cause that never shows a positive value is disabled, but its channel is still
            // added. An empty cut channel therefore adds all of them, disabled.
            if(secureModeRpmChannel.Values.Where(x => x>0).Count()==0)  secureModeRpmChannel.Enable=false;
            LogFile.Channels.Add(secureModeRpmChannel);
            
            if(hardCutRpmChannel.Values.Where(x => x>0).Count()==0)     hardCutRpmChannel.Enable=false;
            LogFile.Channels.Add(hardCutRpmChannel);

            if(burnoutCutRpmChannel.Values.Where(x => x>0).Count()==0)  burnoutCutRpmChannel.Enable=false;
            LogFile.Channels.Add(burnoutCutRpmChannel);

            if(burnoutCutLimitRpmChannel.Values.Where(x => x>0).Count()==0)    burnoutCutLimitRpmChannel.Enable=false;
            LogFile.Channels.Add(burnoutCutLimitRpmChannel);

            if(twoStepCutRpmChannel.Values.Where(x => x>0).Count()==0)  twoStepCutRpmChannel.Enable=false;
            LogFile.Channels.Add(twoStepCutRpmChannel);

            if(revLimiterCtrlChannel.Values.Where(x => x>0).Count()==0) revLimiterCtrlChannel.Enable=false;
            LogFile.Channels.Add(revLimiterCtrlChannel);

            if(externalLimitChannel.Values.Where(x => x>0).Count()==0)  externalLimitChannel.Enable=false;
            LogFile.Channels.Add(externalLimitChannel);

            if(driveshaftLimitCutChannel.Values.Where(x => x>0).Count()==0) driveshaftLimitCutChannel.Enable=false;
            LogFile.Channels.Add(driveshaftLimitCutChannel);

            if(threeStepCutRpmChannel.Values.Where(x => x>0).Count()==0) threeStepCutRpmChannel.Enable=false;
            LogFile.Channels.Add(threeStepCutRpmChannel);

            if(msdCutSecureChannel.Values.Where(x => x>0).Count()==0)    msdCutSecureChannel.Enable=false;
            LogFile.Channels.Add(msdCutSecureChannel);

            if(wheelieCtrlCutSecureChannel.Values.Where(x => x>0).Count()==0)    wheelieCtrlCutSecureChannel.Enable=false;
            LogFile.Channels.Add(wheelieCtrlCutSecureChannel);

            if(davisCtrlCutSecureChannel.Values.Where(x => x>0).Count()==0)    davisCtrlCutSecureChannel.Enable=false;
            LogFile.Channels.Add(davisCtrlCutSecureChannel);

            if(gearChangeOutCtrlCutSecureChannel.Values.Where(x => x>0).Count()==0)    gearChangeOutCtrlCutSecureChannel.Enable=false;
            LogFile.Channels.Add(gearChangeOutCtrlCutSecureChannel);

            if(gearChangeCtrlCutSecureChannel.Values.Where(x => x>0).Count()==0)    gearChangeCtrlCutSecureChannel.Enable=false;
            LogFile.Channels.Add(gearChangeCtrlCutSecureChannel);

            if(pitLimitCtrlCutSecureChannel.Values.Where(x => x>0).Count()==0)    pitLimitCtrlCutSecureChannel.Enable=false;
            LogFile.Channels.Add(pitLimitCtrlCutSecureChannel);

            if(tractionCtrlCutSecureChannel.Values.Where(x => x>0).Count()==0)    tractionCtrlCutSecureChannel.Enable=false;
            LogFile.Channels.Add(tractionCtrlCutSecureChannel);
        }

        /// <summary>
        /// Appends to LogFile.Channels only the entries whose Enable flag is set. Disabled
        /// sub-channels are dropped rather than added hidden.
        /// </summary>
        void InsertDigitalChannels(List<DataloggerChannel> list) {
            List<DataloggerChannel> insertList = list.Where(x => x.Enable).ToList();
            foreach(DataloggerChannel item in insertList) {
                LogFile.Channels.Add(item);
            }
        }
    }
}
#pragma warning restore 0618
