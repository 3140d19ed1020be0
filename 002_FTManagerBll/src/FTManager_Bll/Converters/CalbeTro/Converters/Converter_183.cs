/*
 * Decodes one buffer of 16-bit words into the DataloggerFile held by LogFile, changing that object
 * in place. UpdateData checks a start marker and reads a fixed header, ten two-word digital
 * descriptors, a cut-channel descriptor and two words per further channel. It then walks the
 * remaining words in blocks of 1000 ticks, giving each word to the next channel whose SampleRate
 * divides the tick, and passes version 183 to each measure conversion. Afterwards the packed
 * carrier channels are unpacked into separate channels and removed, colors and grouping are
 * assigned, math channels are added from the settings, and the list is sorted. LocateEndTime and
 * LocateStartTime then adjust EndTime, OffSetTime and StartTime on the same LogFile, so they rely
 * on the channels already being filled.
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
    #region DataloggerFile - Versao 183

    /// <summary>
    /// Every method writes to LogFile, so one instance works on one file at a time. Calling
    /// UpdateData again replaces the channel list it built before and overwrites the header fields.
    /// </summary>
    public class Converter_183 : IConverter
    {
        #region Properties

        /// <summary>
        /// Every write in UpdateData and its helpers goes here. Adjust, EndTime, OffSetTime and
        /// TopChannel are read from it as they stand. Channels and the header fields are replaced,
        /// and EndTime, OffSetTime and StartTime may change.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        #endregion Properties

        #region Construtor

        /// <summary>
        /// Only the reference is stored; nothing is read or checked until UpdateData. A null
        /// logFile therefore fails there, at the first access to LogFile.
        /// </summary>
        public Converter_183(DataloggerFile logFile)
        {
            this.LogFile = logFile;
        }

        #endregion Construtor

        /// <summary>
        /// Reads the word at index 2, the position UpdateData stores as AdjustID (after the marker
        /// at 0 and the version at 1), without checking the marker. A buffer of 0 to 2 words gives
        /// -1. The short is widened to int, so a stored 0xFFFF also comes back as -1.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            return buffer.Count > 2 ? buffer[2] : -1;
        }

        /// <summary>
        /// Parses the whole buffer in one pass with lbIndex as the read cursor, and every
        /// buffer[lbIndex++] consumes one word. C# evaluates arguments left to right, which fixes
        /// which word reaches which parameter. Layout: marker 0, version 1, adjust ID 2, channel
        /// count 3, four two-word counters at 4 to 11, descriptors at 12 to 31, cut type and rate
        /// at 32 and 33, then two words per further channel and finally the samples. Header reads
        /// are not length-checked, so a shorter buffer makes the indexer throw.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            Int32 lbIndex = 0;

            // The post-increment moves lbIndex to 1 before the comparison, so the header reads
            // that follow start at the version word. An empty buffer throws
            // ArgumentOutOfRangeException here, before the marker is tested.
            if (buffer[lbIndex++] != unchecked((short)0xAAAA)) // 0xaaaa == -21846
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // A fresh list makes the Count-based loop below count only the channels added in this
            // call.
            LogFile.Channels = new List<DataloggerChannel>();

            // FileVersion comes from the constant and consumes no word. Version, read next, is the
            // buffer's own value.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[lbIndex++];
            // This is the same word GetAdjustID returns without parsing the rest of the buffer.
            LogFile.AdjustID = buffer[lbIndex++];
            // ChannelsCount includes the ten timestamp carriers and the cut channel created below,
            // not only the descriptors that follow. The while loop stops when the list reaches it.
            LogFile.ChannelsCount = buffer[lbIndex++];
            // Each counter is two consecutive words cast to UInt16, which in the default unchecked
            // context keeps the raw bit pattern, so a stored -1 enters MakeUInt as 65535. The
            // first word read is the first argument.
            LogFile.OdometerTotal = BitMisc.MakeUInt((UInt16)buffer[lbIndex++], (UInt16)buffer[lbIndex++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((UInt16)buffer[lbIndex++], (UInt16)buffer[lbIndex++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((UInt16)buffer[lbIndex++], (UInt16)buffer[lbIndex++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((UInt16)buffer[lbIndex++], (UInt16)buffer[lbIndex++]);

            // Ten descriptors of two words each take words 12 to 31, and each constructor receives
            // its pair in buffer order. Only their SampleRate is used until the samples have been
            // read; after that UpdateValues turns each one into channels.
            DataloggerDigitalChannel lDigital = new DataloggerDigitalChannel(buffer[lbIndex++], buffer[lbIndex++]);
            DataloggerDigitalChannel2 lDigital2 = new DataloggerDigitalChannel2(buffer[lbIndex++], buffer[lbIndex++]);
            DataloggerDigitalChannel3 lDigital3 = new DataloggerDigitalChannel3(buffer[lbIndex++], buffer[lbIndex++]);
            DataloggerDigitalChannel4 lDigital4 = new DataloggerDigitalChannel4(buffer[lbIndex++], buffer[lbIndex++]);
            DataloggerDigitalChannel5 lDigital5 = new DataloggerDigitalChannel5(buffer[lbIndex++], buffer[lbIndex++]);
            DataloggerDigitalChannel6 lDigital6 = new DataloggerDigitalChannel6(buffer[lbIndex++], buffer[lbIndex++]);
            DataloggerDigitalChannel7 lDigital7 = new DataloggerDigitalChannel7(buffer[lbIndex++], buffer[lbIndex++]);
            DataloggerDigitalChannel8 lDigital8 = new DataloggerDigitalChannel8(buffer[lbIndex++], buffer[lbIndex++]);
            DataloggerDigitalChannel9 lDigital9 = new DataloggerDigitalChannel9(buffer[lbIndex++], buffer[lbIndex++]);
            DataloggerDigitalChannel10 lDigital10 = new DataloggerDigitalChannel10(buffer[lbIndex++], buffer[lbIndex++]);

            // Each descriptor gets a carrier channel with its SampleRate, so the sampling loop
            // fills it like any other channel. The carriers are unpacked through the descriptors
            // near the end of this method and then removed.
            DataloggerChannel lTimeStampChannel = new DataloggerChannel();
            lTimeStampChannel.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            lTimeStampChannel.SampleRate = lDigital.SampleRate;
            LogFile.Channels.Add(lTimeStampChannel);
            DataloggerChannel lTimeStampChannel2 = new DataloggerChannel();

            lTimeStampChannel2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            lTimeStampChannel2.SampleRate = lDigital2.SampleRate;
            LogFile.Channels.Add(lTimeStampChannel2);
            DataloggerChannel lTimeStampChannel3 = new DataloggerChannel();

            lTimeStampChannel3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            lTimeStampChannel3.SampleRate = lDigital3.SampleRate;
            LogFile.Channels.Add(lTimeStampChannel3);
            DataloggerChannel lTimeStampChannel4 = new DataloggerChannel();

            lTimeStampChannel4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            lTimeStampChannel4.SampleRate = lDigital4.SampleRate;
            LogFile.Channels.Add(lTimeStampChannel4);
            DataloggerChannel lTimeStampChannel5 = new DataloggerChannel();

            lTimeStampChannel5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            lTimeStampChannel5.SampleRate = lDigital5.SampleRate;
            LogFile.Channels.Add(lTimeStampChannel5);
            DataloggerChannel lTimeStampChannel6 = new DataloggerChannel();

            lTimeStampChannel6.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            lTimeStampChannel6.SampleRate = lDigital6.SampleRate;
            LogFile.Channels.Add(lTimeStampChannel6);
            DataloggerChannel lTimeStampChannel7 = new DataloggerChannel();

            lTimeStampChannel7.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            lTimeStampChannel7.SampleRate = lDigital7.SampleRate;
            LogFile.Channels.Add(lTimeStampChannel7);
            DataloggerChannel lTimeStampChannel8 = new DataloggerChannel();

            lTimeStampChannel8.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            lTimeStampChannel8.SampleRate = lDigital8.SampleRate;
            LogFile.Channels.Add(lTimeStampChannel8);
            DataloggerChannel lTimeStampChannel9 = new DataloggerChannel();

            lTimeStampChannel9.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            lTimeStampChannel9.SampleRate = lDigital9.SampleRate;
            LogFile.Channels.Add(lTimeStampChannel9);
            DataloggerChannel lTimeStampChannel10 = new DataloggerChannel();

            lTimeStampChannel10.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel10Index;
            lTimeStampChannel10.SampleRate = lDigital10.SampleRate;
            LogFile.Channels.Add(lTimeStampChannel10);

            #region Carga de cut channel

            // The cut channel's type and rate take words 32 and 33. Like the carriers, it is
            // filled by the sampling loop, split by InsertCutChannel and then removed.
            DataloggerChannel lCutChannel = new DataloggerChannel();

            lCutChannel.ChannelType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[lbIndex++], lCutChannel.ChannelType);
            lCutChannel.SampleRate = buffer[lbIndex++];
            LogFile.Channels.Add(lCutChannel);

            #endregion Carga de cut channel

            // The list already holds 11 channels. Example: ChannelsCount 14 reads three
            // descriptors from words 34 to 39, and samples start at word 40. A count of 11 or less
            // reads no descriptor, and samples start at word 34.
            while (LogFile.Channels.Count < LogFile.ChannelsCount)
            {
                DataloggerChannel lChannel = new DataloggerChannel();
                try
                {
                    //Importa valores do canal
                    lChannel.ChannelType = Extensions.TryParseEnum<InSensor.MeasureTypeEnum>(buffer[lbIndex++], lChannel.ChannelType);

                    // The rate is used as a period in ticks by the sampling loop: rate 1 takes a
                    // word on every tick and rate 10 on every tenth.
                    lChannel.SampleRate = buffer[lbIndex++];
                    lChannel.Enable = lChannel.ChannelType.GetEnabledChannels();
                    lChannel.Visible = lChannel.ChannelType.GetVisibleChannels();
                    // Smooth is looked up as for an analog channel, matching the ChannelValueType
                    // set below.
                    lChannel.Smooth = DataloggerUtils.GetSmoothChannels(
                        DataloggerChannel.ChannelValueTypeEnum.Analog, lChannel.ChannelType);
                    lChannel.MinValue = lChannel.ChannelType.GetMeasureMinValue(LogFile.Adjust);
                    lChannel.MaxValue = lChannel.ChannelType.GetMeasureMaxValue(LogFile.Adjust);
                    lChannel.FixScale = lChannel.ChannelType.GetFixedScaleConfig();
                    lChannel.MinValue = 0;
                    lChannel.MaxValue = 1;
                    lChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    // The channel is added before the rate check, so a zero rate throws with the
                    // channel already in the list.
                    LogFile.Channels.Add(lChannel);

                    // A zero rate would make the modulo test in the sampling loop NaN, which never
                    // equals 0, so that channel would receive no samples.
                    if (lChannel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // The exception is written to the console and rethrown, so UpdateData stops
                    // with LogFile only partly built.
                    Console.WriteLine(ex);
                    throw ex;
                }
            }

            // Colocar em ordem de SampleRate
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // The channels were just sorted by ascending SampleRate, and that order decides which
            // channel takes each word. For i from 1 to 1000, every channel whose rate divides i
            // takes the next word in list order. Example with rates 1 and 10: ticks 1 to 9 read
            // one word each, tick 10 reads two (rate 1 first), and a block gives 1000 and 100
            // values. Blocks repeat until the buffer is used up.
            while (lbIndex < buffer.Count)
            {
                for (Int32 i = 1; i <= 1000; i++)
                {
                    foreach (DataloggerChannel channel in LogFile.Channels)
                    {
                        // Both operands are converted to double before the modulo, so the test is
                        // an exact zero check on whole numbers.
                        double channel_index = System.Convert.ToDouble(i) % System.Convert.ToDouble(channel.SampleRate);
                        if (channel_index == 0) // 0.1, 1, 10, 20
                        {
                            // Each word is converted by GetMeasureValue with LogFile.Adjust and
                            // VERSION. The guard stops reading at the end of the buffer, but the
                            // loops still run to tick 1000. If the words run out partway through a
                            // tick, channels earlier in the order can hold one value more than
                            // their rate alone implies.
                            if (lbIndex < buffer.Count)
                                channel.Values.Add(channel.ChannelType.
                                    GetMeasureValue(buffer[lbIndex++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            // The end time is located before the channels are reshaped.
            LocateEndTime();

            // This must follow the sampling loop because it reads the filled values of the raw cut
            // channel. It appends the split cut channels, while lCutChannel itself stays until it
            // is removed further down.
            InsertCutChannel(lCutChannel);

            // Each carrier holds its packed samples only after the sampling loop, so UpdateValues
            // must come after it. The descriptor's Channels are read only after this call.
            lDigital.UpdateValues(lTimeStampChannel);
            lDigital2.UpdateValues(lTimeStampChannel2);
            lDigital3.UpdateValues(lTimeStampChannel3);
            lDigital4.UpdateValues(lTimeStampChannel4);
            lDigital5.UpdateValues(lTimeStampChannel5);
            lDigital6.UpdateValues(lTimeStampChannel6);
            lDigital7.UpdateValues(lTimeStampChannel7);
            lDigital8.UpdateValues(lTimeStampChannel8);
            lDigital9.UpdateValues(lTimeStampChannel9);
            lDigital10.UpdateValues(lTimeStampChannel10);

            // Only the enabled channels of each descriptor are appended. The order of these calls
            // is their relative order until the final sort.
            InsertDigitalChannels(lDigital.Channels);
            InsertDigitalChannels(lDigital2.Channels);
            InsertDigitalChannels(lDigital3.Channels);
            InsertDigitalChannels(lDigital4.Channels);
            InsertDigitalChannels(lDigital5.Channels);
            InsertDigitalChannels(lDigital6.Channels);
            InsertDigitalChannels(lDigital7.Channels);
            InsertDigitalChannels(lDigital8.Channels);
            InsertDigitalChannels(lDigital9.Channels);
            InsertDigitalChannels(lDigital10.Channels);

            // The carriers held only packed samples. Their removal must stay after
            // InsertDigitalChannels and UpdateValues, which still read them.
            LogFile.Channels.Remove(lTimeStampChannel);
            LogFile.Channels.Remove(lTimeStampChannel2);
            LogFile.Channels.Remove(lTimeStampChannel3);
            LogFile.Channels.Remove(lTimeStampChannel4);
            LogFile.Channels.Remove(lTimeStampChannel5);
            LogFile.Channels.Remove(lTimeStampChannel6);
            LogFile.Channels.Remove(lTimeStampChannel7);
            LogFile.Channels.Remove(lTimeStampChannel8);
            LogFile.Channels.Remove(lTimeStampChannel9);
            LogFile.Channels.Remove(lTimeStampChannel10);

            // The raw cut channel goes as well, since InsertCutChannel has already copied its
            // samples into separate channels.
            LogFile.Channels.Remove(lCutChannel);

            // Only the first channel of this type is unpacked. Its SampleRate sizes the flag
            // decoder, the enabled results are appended, and the source channel is removed. When
            // the list has no such channel, nothing changes.
            DataloggerChannel lExtIgn = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            if (lExtIgn != null)
            {
                DataloggerDigitalVeldeNixFlags lFTFlags = new DataloggerDigitalVeldeNixFlags(lExtIgn.SampleRate);
                lFTFlags.UpdateValues(lExtIgn);
                InsertDigitalChannels(lFTFlags.Channels);
                LogFile.Channels.Remove(lExtIgn);
            }

            // Same handling as above, for ExtIgnB_FlagsIndex. Each block searches the list as it
            // stands after the previous one.
            DataloggerChannel lExtIgnB = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();
            if (lExtIgnB != null)
            {
                DataloggerDigitalVeldeNixFlags lFTFlags = new DataloggerDigitalVeldeNixFlags(lExtIgnB.SampleRate);
                lFTFlags.UpdateValues(lExtIgnB);
                InsertDigitalChannels(lFTFlags.Channels);
                LogFile.Channels.Remove(lExtIgnB);
            }

            // The advanced diagnostics channel is unpacked the same way, through
            // DataloggerDigitalAdvancedDiag instead of the flag decoder.
            DataloggerChannel lAdvancedDiag = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            if (lAdvancedDiag != null)
            {
                // The decoder is built from the source channel's rate alone; UpdateValues then
                // reads that channel's values before it is removed.
                DataloggerDigitalAdvancedDiag lAdvancedDiagFlags = new DataloggerDigitalAdvancedDiag(lAdvancedDiag.SampleRate);
                lAdvancedDiagFlags.UpdateValues(lAdvancedDiag);
                InsertDigitalChannels(lAdvancedDiagFlags.Channels);
                LogFile.Channels.Remove(lAdvancedDiag);
            }

            // Colors, Group and Order come from each channel's type. This covers every channel
            // present now, including the unpacked digital, flag and cut channels. Math channels
            // are added after this loop, so it does not touch them.
            for (Int32 i = 0; i < LogFile.Channels.Count; i++)
            {
                LogFile.Channels[i].ColorR = LogFile.Channels[i].ChannelType.GetChannelColor().R;
                LogFile.Channels[i].ColorG = LogFile.Channels[i].ChannelType.GetChannelColor().G;
                LogFile.Channels[i].ColorB = LogFile.Channels[i].ChannelType.GetChannelColor().B;
                LogFile.Channels[i].Group = LogFile.Channels[i].ChannelType.GetGroupChannels();
                LogFile.Channels[i].Order = LogFile.Channels[i].ChannelType.GetOrderChannels();
            }

            // This runs after the carriers and packed flag channels are gone and before the final
            // sort, so math channels take part in the Group and Order sort.
            InsertMathChannels(settings);

            // OrderBy and ThenBy are stable, so channels with equal Group and Order keep their
            // current relative order, including the order of the digital insert calls.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // Cálcula o start time
            LocateStartTime();
        }

        /// <summary>
        /// Can only lower LogFile.EndTime, never raise it. The candidate is the time of
        /// TopChannel's last sample, computed with the current OffSetTime. Example: EndTime 120
        /// with a last sample at 95.5 becomes 95.5, while a last sample at 130 leaves 120. Without
        /// a TopChannel the candidate equals EndTime and nothing changes.
        /// </summary>
        private void LocateEndTime()
        {
            double lnEndTime = LogFile.EndTime;

            DataloggerChannel lTopChannel = LogFile.GetChannelByType(LogFile.TopChannel);
            // The time is taken at the last index of TopChannel, read on its own time base. If
            // TopChannel is empty, the index is -1.
            if (lTopChannel != null)
                lnEndTime = lTopChannel.GetTime(lTopChannel.Values.Count - 1, LogFile.OffSetTime);

            if (lnEndTime < LogFile.EndTime)
                LogFile.EndTime = lnEndTime;
        }

        /// <summary>
        /// Finds rising edges in the TwoStep validated channel and keeps the time of the last one
        /// as the new OffSetTime. A run of 1s records only its first index, a 0 re-arms detection,
        /// and any other value leaves the state as it was. Example: values 0,1,1,0,0,1,0 record
        /// index 1, then index 5, so the start is the time at index 5. With no 1 the start is 0;
        /// without the channel nothing changes.
        /// </summary>
        private void LocateStartTime()
        {
            // MeasureTypeEnum.TwoStep_Validated_Digital_Index
            InSensor.MeasureTypeEnum twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            DataloggerChannel lTwoStep = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();
            if (lTwoStep != null)
            {
                // This stays true while inside a run of 1s. Starting false makes a 1 at index 0
                // count as an edge.
                Boolean lbFlPushed = false;
                double lnStartTime = 0;
                for (Int32 i = 0; i < lTwoStep.Values.Count; i++)
                {
                    if (lTwoStep.Values[i] == 1)
                    {
                        if (lbFlPushed == false)
                        {
                            // GetTime uses the OffSetTime in effect before this method, because
                            // OffSetTime is overwritten only after the scan.
                            lnStartTime = lTwoStep.GetTime(i, LogFile.OffSetTime);
                            lbFlPushed = true;
                        }
                    }
                    else if (lTwoStep.Values[i] == 0)
                    {
                        lbFlPushed = false;
                    }
                }

                // This is written even when no edge was found, in which case OffSetTime becomes 0.
                LogFile.OffSetTime = lnStartTime;

                // Only a positive start resets StartTime; a start of exactly 0 leaves it as it
                // was.
                if (lnStartTime > 0)
                    LogFile.StartTime = -1; // Força calcular novamente

                // EndTime is checked again under the new OffSetTime. Because LocateEndTime only
                // lowers it, a shift that puts the last sample later has no effect.
                LocateEndTime();
            }
        }

        /// <summary>
        /// Rebuilds the math channels from the settings: every channel of a MATH_CHANNELS type is
        /// dropped, then one channel is created per requested math type. Without an Adjust it
        /// returns before the removal and leaves the list untouched. With an Adjust, settings must
        /// not be null, since Find is called on it.
        /// </summary>
        private void InsertMathChannels(List<FTManagerChannelConfig> settings)
        {
            if (LogFile.Adjust == null)
                return;

            // This also drops any channel read from the buffer whose type is a math type, so each
            // math channel comes only from the settings.
            LogFile.Channels.RemoveAll(x => DataloggerFile.MATH_CHANNELS.Contains(x.ChannelType));

            // Each Create call has its own empty catch, so a math channel that cannot be built is
            // skipped silently and the rest are still tried. Duplicate entries in settings still
            // add the channel only once.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.DiffSpeed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftBySpeed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch
                {
                }
            }

            // Either clutch slip setting, or both, adds a single channel from
            // Create_ClutchSlip_MathChannel.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Flywheel_Clutch_Slip_Math) != null ||
                settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Clutch_Slip_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.EGT_Average_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlowTotal_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelDiffPress_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Inputshaft_Compensed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Distance_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_Distance_MathChannel());
                }
                catch
                {
                }
            }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Boost_FuelFlow_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_BoostFuelFlow_MathChannel());
                }
                catch
                {
                }
            }

            // Math channels are appended in the order of these checks. The final sort in
            // UpdateData then places them by Group and Order.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlow_RPM_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_FuelFlowRPM_MathChannel());
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Splits the raw cut channel into 18 channels, one per cut type, each with its SampleRate,
        /// value type Cut, no smoothing and a 0 to 100 range. Every raw sample adds exactly one
        /// value to each of the 18 channels. They therefore stay as long as the raw channel and
        /// aligned with it index by index.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // Visible and Enable start from the type's defaults; Enable is cleared further down
            // when the channel never rises above 0.
            DataloggerChannel lCutSecureRpmChannel = new DataloggerChannel();
            lCutSecureRpmChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            lCutSecureRpmChannel.SampleRate = cutChannelBuffer.SampleRate;
            lCutSecureRpmChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutSecureRpmChannel.Smooth = 0;
            lCutSecureRpmChannel.Visible = lCutSecureRpmChannel.ChannelType.GetVisibleChannels();
            lCutSecureRpmChannel.Enable = lCutSecureRpmChannel.ChannelType.GetEnabledChannels();
            lCutSecureRpmChannel.MinValue = 0;
            lCutSecureRpmChannel.MaxValue = 100;

            DataloggerChannel lCutHardCutRpmChannel = new DataloggerChannel();
            lCutHardCutRpmChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            lCutHardCutRpmChannel.SampleRate = cutChannelBuffer.SampleRate;
            lCutHardCutRpmChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutHardCutRpmChannel.Smooth = 0;
            lCutHardCutRpmChannel.Visible = lCutHardCutRpmChannel.ChannelType.GetVisibleChannels();
            lCutHardCutRpmChannel.Enable = lCutHardCutRpmChannel.ChannelType.GetEnabledChannels();
            lCutHardCutRpmChannel.MinValue = 0;
            lCutHardCutRpmChannel.MaxValue = 100;

            DataloggerChannel lCutBurnoutCutRpmChannel = new DataloggerChannel();
            lCutBurnoutCutRpmChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            lCutBurnoutCutRpmChannel.SampleRate = cutChannelBuffer.SampleRate;
            lCutBurnoutCutRpmChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutBurnoutCutRpmChannel.Smooth = 0;
            lCutBurnoutCutRpmChannel.Visible = lCutBurnoutCutRpmChannel.ChannelType.GetVisibleChannels();
            lCutBurnoutCutRpmChannel.Enable = lCutBurnoutCutRpmChannel.ChannelType.GetEnabledChannels();
            lCutBurnoutCutRpmChannel.MinValue = 0;
            lCutBurnoutCutRpmChannel.MaxValue = 100;

            DataloggerChannel lCutBurnoutLimitRpmChannel = new DataloggerChannel();
            lCutBurnoutLimitRpmChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            lCutBurnoutLimitRpmChannel.SampleRate = cutChannelBuffer.SampleRate;
            lCutBurnoutLimitRpmChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutBurnoutLimitRpmChannel.Smooth = 0;
            lCutBurnoutLimitRpmChannel.Visible = lCutBurnoutLimitRpmChannel.ChannelType.GetVisibleChannels();
            lCutBurnoutLimitRpmChannel.Enable = lCutBurnoutLimitRpmChannel.ChannelType.GetEnabledChannels();
            lCutBurnoutLimitRpmChannel.MinValue = 0;
            lCutBurnoutLimitRpmChannel.MaxValue = 100;

            DataloggerChannel lCutTwoStepCutRpmChannel = new DataloggerChannel();
            lCutTwoStepCutRpmChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            lCutTwoStepCutRpmChannel.SampleRate = cutChannelBuffer.SampleRate;
            lCutTwoStepCutRpmChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutTwoStepCutRpmChannel.Smooth = 0;
            lCutTwoStepCutRpmChannel.Visible = lCutTwoStepCutRpmChannel.ChannelType.GetVisibleChannels();
            lCutTwoStepCutRpmChannel.Enable = lCutTwoStepCutRpmChannel.ChannelType.GetEnabledChannels();
            lCutTwoStepCutRpmChannel.MinValue = 0;
            lCutTwoStepCutRpmChannel.MaxValue = 100;

            DataloggerChannel lCutRevLimitrCtrlChannel = new DataloggerChannel();
            lCutRevLimitrCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            lCutRevLimitrCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            lCutRevLimitrCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutRevLimitrCtrlChannel.Smooth = 0;
            lCutRevLimitrCtrlChannel.Visible = lCutRevLimitrCtrlChannel.ChannelType.GetVisibleChannels();
            lCutRevLimitrCtrlChannel.Enable = lCutRevLimitrCtrlChannel.ChannelType.GetEnabledChannels();
            lCutRevLimitrCtrlChannel.MinValue = 0;
            lCutRevLimitrCtrlChannel.MaxValue = 100;

            DataloggerChannel lCutextLimitCtrlChannel = new DataloggerChannel();
            lCutextLimitCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            lCutextLimitCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            lCutextLimitCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutextLimitCtrlChannel.Smooth = 0;
            lCutextLimitCtrlChannel.Visible = lCutextLimitCtrlChannel.ChannelType.GetVisibleChannels();
            lCutextLimitCtrlChannel.Enable = lCutextLimitCtrlChannel.ChannelType.GetEnabledChannels();
            lCutextLimitCtrlChannel.MinValue = 0;
            lCutextLimitCtrlChannel.MaxValue = 100;

            DataloggerChannel lCutDriveShaftCtrlChannel = new DataloggerChannel();
            lCutDriveShaftCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            lCutDriveShaftCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            lCutDriveShaftCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutDriveShaftCtrlChannel.Smooth = 0;
            lCutDriveShaftCtrlChannel.Visible = lCutDriveShaftCtrlChannel.ChannelType.GetVisibleChannels();
            lCutDriveShaftCtrlChannel.Enable = lCutDriveShaftCtrlChannel.ChannelType.GetEnabledChannels();
            lCutDriveShaftCtrlChannel.MinValue = 0;
            lCutDriveShaftCtrlChannel.MaxValue = 100;

            DataloggerChannel lCutThreeStepCutRpmChannel = new DataloggerChannel();
            lCutThreeStepCutRpmChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            lCutThreeStepCutRpmChannel.SampleRate = cutChannelBuffer.SampleRate;
            lCutThreeStepCutRpmChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutThreeStepCutRpmChannel.Smooth = 0;
            lCutThreeStepCutRpmChannel.Visible = lCutThreeStepCutRpmChannel.ChannelType.GetVisibleChannels();
            lCutThreeStepCutRpmChannel.Enable = lCutThreeStepCutRpmChannel.ChannelType.GetEnabledChannels();
            lCutThreeStepCutRpmChannel.MinValue = 0;
            lCutThreeStepCutRpmChannel.MaxValue = 100;


            DataloggerChannel lCutMsdCutSecureRpmChannel = new DataloggerChannel();
            lCutMsdCutSecureRpmChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            lCutMsdCutSecureRpmChannel.SampleRate = cutChannelBuffer.SampleRate;
            lCutMsdCutSecureRpmChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutMsdCutSecureRpmChannel.Smooth = 0;
            lCutMsdCutSecureRpmChannel.Visible = lCutMsdCutSecureRpmChannel.ChannelType.GetVisibleChannels();
            lCutMsdCutSecureRpmChannel.Enable = lCutMsdCutSecureRpmChannel.ChannelType.GetEnabledChannels();
            lCutMsdCutSecureRpmChannel.MinValue = 0;
            lCutMsdCutSecureRpmChannel.MaxValue = 100;

            DataloggerChannel lCutWheelieCtrlChannel = new DataloggerChannel();
            lCutWheelieCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            lCutWheelieCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            lCutWheelieCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutWheelieCtrlChannel.Smooth = 0;
            lCutWheelieCtrlChannel.Visible = lCutWheelieCtrlChannel.ChannelType.GetVisibleChannels();
            lCutWheelieCtrlChannel.Enable = lCutWheelieCtrlChannel.ChannelType.GetEnabledChannels();
            lCutWheelieCtrlChannel.MinValue = 0;
            lCutWheelieCtrlChannel.MaxValue = 100;

            DataloggerChannel lCutDavisCtrlChannel = new DataloggerChannel();
            lCutDavisCtrlChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            lCutDavisCtrlChannel.SampleRate = cutChannelBuffer.SampleRate;
            lCutDavisCtrlChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutDavisCtrlChannel.Smooth = 0;
            lCutDavisCtrlChannel.Visible = lCutDavisCtrlChannel.ChannelType.GetVisibleChannels();
            lCutDavisCtrlChannel.Enable = lCutDavisCtrlChannel.ChannelType.GetEnabledChannels();
            lCutDavisCtrlChannel.MinValue = 0;
            lCutDavisCtrlChannel.MaxValue = 100;

            DataloggerChannel lCutGearChangeOUTCtrl = new DataloggerChannel();
            lCutGearChangeOUTCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            lCutGearChangeOUTCtrl.SampleRate = cutChannelBuffer.SampleRate;
            lCutGearChangeOUTCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutGearChangeOUTCtrl.Smooth = 0;
            lCutGearChangeOUTCtrl.Visible = lCutGearChangeOUTCtrl.ChannelType.GetVisibleChannels();
            lCutGearChangeOUTCtrl.Enable = lCutGearChangeOUTCtrl.ChannelType.GetEnabledChannels();
            lCutGearChangeOUTCtrl.MinValue = 0;
            lCutGearChangeOUTCtrl.MaxValue = 100;

            DataloggerChannel lCutGearChangeCtrl = new DataloggerChannel();
            lCutGearChangeCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            lCutGearChangeCtrl.SampleRate = cutChannelBuffer.SampleRate;
            lCutGearChangeCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutGearChangeCtrl.Smooth = 0;
            lCutGearChangeCtrl.Visible = lCutGearChangeCtrl.ChannelType.GetVisibleChannels();
            lCutGearChangeCtrl.Enable = lCutGearChangeCtrl.ChannelType.GetEnabledChannels();
            lCutGearChangeCtrl.MinValue = 0;
            lCutGearChangeCtrl.MaxValue = 100;

            DataloggerChannel lCutPitLimitCtrl = new DataloggerChannel();
            lCutPitLimitCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            lCutPitLimitCtrl.SampleRate = cutChannelBuffer.SampleRate;
            lCutPitLimitCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutPitLimitCtrl.Smooth = 0;
            lCutPitLimitCtrl.Visible = lCutPitLimitCtrl.ChannelType.GetVisibleChannels();
            lCutPitLimitCtrl.Enable = lCutPitLimitCtrl.ChannelType.GetEnabledChannels();
            lCutPitLimitCtrl.MinValue = 0;
            lCutPitLimitCtrl.MaxValue = 100;

            DataloggerChannel lCutTractionCtrl = new DataloggerChannel();
            lCutTractionCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            lCutTractionCtrl.SampleRate = cutChannelBuffer.SampleRate;
            lCutTractionCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutTractionCtrl.Smooth = 0;
            lCutTractionCtrl.Visible = lCutTractionCtrl.ChannelType.GetVisibleChannels();
            lCutTractionCtrl.Enable = lCutTractionCtrl.ChannelType.GetEnabledChannels();
            lCutTractionCtrl.MinValue = 0;
            lCutTractionCtrl.MaxValue = 100;

            DataloggerChannel lCutAlsCtrl = new DataloggerChannel();
            lCutAlsCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            lCutAlsCtrl.SampleRate = cutChannelBuffer.SampleRate;
            lCutAlsCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutAlsCtrl.Smooth = 0;
            lCutAlsCtrl.Visible = lCutAlsCtrl.ChannelType.GetVisibleChannels();
            lCutAlsCtrl.Enable = lCutAlsCtrl.ChannelType.GetEnabledChannels();
            lCutAlsCtrl.MinValue = 0;
            lCutAlsCtrl.MaxValue = 100;

            DataloggerChannel lCutGearChgMngrCtrl = new DataloggerChannel();
            lCutGearChgMngrCtrl.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            lCutGearChgMngrCtrl.SampleRate = cutChannelBuffer.SampleRate;
            lCutGearChgMngrCtrl.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            lCutGearChgMngrCtrl.Smooth = 0;
            lCutGearChgMngrCtrl.Visible = lCutGearChgMngrCtrl.ChannelType.GetVisibleChannels();
            lCutGearChgMngrCtrl.Enable = lCutGearChgMngrCtrl.ChannelType.GetEnabledChannels();
            lCutGearChgMngrCtrl.MinValue = 0;
            lCutGearChgMngrCtrl.MaxValue = 100;

            // Each raw value packs the cut type in its high byte and the cut value in its low
            // byte.
            for (Int32 i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double lnValue = cutChannelBuffer.Values[i];

                // Values outside 0 to 65535 become 0, so Convert.ToUInt16 cannot overflow. A
                // fractional value is rounded to the nearest integer, with halves going to the
                // even neighbour.
                if (lnValue > UInt16.MaxValue
                    || lnValue < 0)
                    lnValue = 0;

                // Example: raw 1330 (0x0532) gives cut type 5 and cut value 50 (0x32). Only the
                // channel matched to CutTypeEnum 5 receives 50, and the other 17 receive 0. A high
                // byte that matches no case gives 0 in all 18.
                DataloggerFile.CutTypeEnum lnCutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(lnValue));
                double lnCutValue = BitMisc.GetLowByte(Convert.ToUInt16(lnValue));

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM)
                    lCutSecureRpmChannel.Values.Add(lnCutValue);
                else
                    lCutSecureRpmChannel.Values.Add(0);

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM)
                    lCutHardCutRpmChannel.Values.Add(lnCutValue);
                else
                    lCutHardCutRpmChannel.Values.Add(0);

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    lCutBurnoutCutRpmChannel.Values.Add(lnCutValue);
                else
                    lCutBurnoutCutRpmChannel.Values.Add(0);

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    lCutBurnoutLimitRpmChannel.Values.Add(lnCutValue);
                else
                    lCutBurnoutLimitRpmChannel.Values.Add(0);

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    lCutTwoStepCutRpmChannel.Values.Add(lnCutValue);
                else
                    lCutTwoStepCutRpmChannel.Values.Add(0);

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL)
                    lCutRevLimitrCtrlChannel.Values.Add(lnCutValue);
                else
                    lCutRevLimitrCtrlChannel.Values.Add(0);

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT)
                    lCutextLimitCtrlChannel.Values.Add(lnCutValue);
                else
                    lCutextLimitCtrlChannel.Values.Add(0);

                // The CUT_DRIVESHAFT_LIMIT cut type feeds the channel typed
                // CUT_DRVSHFTLIMITER_Index. The two enums are paired only by this comparison.
                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    lCutDriveShaftCtrlChannel.Values.Add(lnCutValue);
                else
                    lCutDriveShaftCtrlChannel.Values.Add(0);

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    lCutThreeStepCutRpmChannel.Values.Add(lnCutValue);
                else
                    lCutThreeStepCutRpmChannel.Values.Add(0);

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    lCutMsdCutSecureRpmChannel.Values.Add(lnCutValue);
                else
                    lCutMsdCutSecureRpmChannel.Values.Add(0);

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL)
                    lCutWheelieCtrlChannel.Values.Add(lnCutValue);
                else
                    lCutWheelieCtrlChannel.Values.Add(0);

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL)
                    lCutDavisCtrlChannel.Values.Add(lnCutValue);
                else
                    lCutDavisCtrlChannel.Values.Add(0);

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    lCutGearChangeOUTCtrl.Values.Add(lnCutValue);
                else
                    lCutGearChangeOUTCtrl.Values.Add(0);

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    lCutGearChangeCtrl.Values.Add(lnCutValue);
                else
                    lCutGearChangeCtrl.Values.Add(0);

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL)
                    lCutPitLimitCtrl.Values.Add(lnCutValue);
                else
                    lCutPitLimitCtrl.Values.Add(0);

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL)
                    lCutTractionCtrl.Values.Add(lnCutValue);
                else
                    lCutTractionCtrl.Values.Add(0);

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL)
                    lCutAlsCtrl.Values.Add(lnCutValue);
                else
                    lCutAlsCtrl.Values.Add(0);

                if (lnCutType == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    lCutGearChgMngrCtrl.Values.Add(lnCutValue);
                else
                    lCutGearChgMngrCtrl.Values.Add(0);
            }

            // A channel that never rises above 0 is still added but disabled. A matching cut type
            // with value 0 therefore looks the same as no cut at all.
            if (lCutSecureRpmChannel.Values.Where(x => x > 0).Count() == 0)
                lCutSecureRpmChannel.Enable = false;
            LogFile.Channels.Add(lCutSecureRpmChannel);

            if (lCutHardCutRpmChannel.Values.Where(x => x > 0).Count() == 0)
                lCutHardCutRpmChannel.Enable = false;
            LogFile.Channels.Add(lCutHardCutRpmChannel);

            if (lCutBurnoutCutRpmChannel.Values.Where(x => x > 0).Count() == 0)
                lCutBurnoutCutRpmChannel.Enable = false;
            LogFile.Channels.Add(lCutBurnoutCutRpmChannel);

            if (lCutBurnoutLimitRpmChannel.Values.Where(x => x > 0).Count() == 0)
                lCutBurnoutLimitRpmChannel.Enable = false;
            LogFile.Channels.Add(lCutBurnoutLimitRpmChannel);

            if (lCutTwoStepCutRpmChannel.Values.Where(x => x > 0).Count() == 0)
                lCutTwoStepCutRpmChannel.Enable = false;
            LogFile.Channels.Add(lCutTwoStepCutRpmChannel);

            if (lCutRevLimitrCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                lCutRevLimitrCtrlChannel.Enable = false;
            LogFile.Channels.Add(lCutRevLimitrCtrlChannel);

            if (lCutextLimitCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                lCutextLimitCtrlChannel.Enable = false;
            LogFile.Channels.Add(lCutextLimitCtrlChannel);

            if (lCutDriveShaftCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                lCutDriveShaftCtrlChannel.Enable = false;
            LogFile.Channels.Add(lCutDriveShaftCtrlChannel);

            if (lCutThreeStepCutRpmChannel.Values.Where(x => x > 0).Count() == 0)
                lCutThreeStepCutRpmChannel.Enable = false;
            LogFile.Channels.Add(lCutThreeStepCutRpmChannel);

           if (lCutMsdCutSecureRpmChannel.Values.Where(x => x > 0).Count() == 0)
                lCutMsdCutSecureRpmChannel.Enable = false;
            LogFile.Channels.Add(lCutMsdCutSecureRpmChannel);

            if (lCutWheelieCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                lCutWheelieCtrlChannel.Enable = false;
            LogFile.Channels.Add(lCutWheelieCtrlChannel);

            if (lCutDavisCtrlChannel.Values.Where(x => x > 0).Count() == 0)
                lCutDavisCtrlChannel.Enable = false;
            LogFile.Channels.Add(lCutDavisCtrlChannel);

            if (lCutGearChangeOUTCtrl.Values.Where(x => x > 0).Count() == 0)
                lCutGearChangeOUTCtrl.Enable = false;
            LogFile.Channels.Add(lCutGearChangeOUTCtrl);

            if (lCutGearChangeCtrl.Values.Where(x => x > 0).Count() == 0)
                lCutGearChangeCtrl.Enable = false;
            LogFile.Channels.Add(lCutGearChangeCtrl);

            if (lCutPitLimitCtrl.Values.Where(x => x > 0).Count() == 0)
                lCutPitLimitCtrl.Enable = false;
            LogFile.Channels.Add(lCutPitLimitCtrl);

            if (lCutTractionCtrl.Values.Where(x => x > 0).Count() == 0)
                lCutTractionCtrl.Enable = false;
            LogFile.Channels.Add(lCutTractionCtrl);

            if (lCutAlsCtrl.Values.Where(x => x > 0).Count() == 0)
                lCutAlsCtrl.Enable = false;
            LogFile.Channels.Add(lCutAlsCtrl);

            if (lCutGearChgMngrCtrl.Values.Where(x => x > 0).Count() == 0)
                lCutGearChgMngrCtrl.Enable = false;
            LogFile.Channels.Add(lCutGearChgMngrCtrl);
        }

        /// <summary>
        /// Appends only channels with Enable set, in list order. Disabled ones are dropped
        /// entirely, unlike the cut channels, which are kept with Enable false.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> lChannels = list.Where(x => x.Enable == true).ToList();

            foreach (DataloggerChannel lChannel in lChannels)
            {
                LogFile.Channels.Add(lChannel);
            }
        }

        /// <summary>
        /// Passed with every sample to GetMeasureValue; as a static readonly field, the same value
        /// serves all instances.
        /// </summary>
        private static readonly int VERSION = 183;
    }

    #endregion DataloggerFile - Versao 183
}
