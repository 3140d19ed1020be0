/*
 * Turns a buffer of 16-bit words into the header fields and channel list of the DataloggerFile
 * held in LogFile. UpdateData reads a fixed header, then one type and sample-rate pair per
 * channel, then interleaved sample words. It then splits the packed cut words and the ten digital
 * containers into separate channels and removes the raw ones, adds math channels chosen by the
 * settings, sorts for display, and sets the start offset and end time. Every private helper reads
 * and writes LogFile as shared state and depends on UpdateData's order: samples must be read
 * before LocateEndTime, InsertCutChannel and the UpdateValues calls, and LocateStartTime runs
 * last. GetAdjustID reads a single header word without parsing the rest.
 */
using FTManager_Bll.CalbeTro;
using FTManager_Bll.FTAdjust.Datalogger;
using MeasureTypeEnum = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Keeps no state besides LogFile, so each instance fills one file. Calling UpdateData again
    /// replaces LogFile.Channels with a new list rather than adding to the old one.
    /// </summary>
    public class Converter_179 : IConverter
    {
        /// <summary>
        /// Passed to every MeasureValueUtils.GetMeasureValue call, so raw words are converted with
        /// the rules for this layout. It is a constant and is not read from the buffer.
        /// </summary>
        private static readonly Int32 VERSION = 179;

        /// <summary>
        /// The file that UpdateData fills in place. Besides writing what it parses, UpdateData
        /// reads LogFile.Adjust, EndTime, TopChannel and OffSetTime as inputs, so the caller sets
        /// these first.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Stores the target without checks; a null logFile only fails later, when UpdateData first
        /// touches LogFile.
        /// </summary>
        public Converter_179(DataloggerFile logFile)
        {
            this.LogFile = logFile;
        }

        /// <summary>
        /// Word 2 is the same position UpdateData stores in AdjustID (word 0 is the marker, word 1
        /// the version). A buffer of two words or fewer returns -1. The Int16 is sign-extended, so
        /// a stored 0xFFFF also gives -1 and cannot be told apart from a short buffer.
        /// </summary>
        public Int32 GetAdjustID(List<Int16> buffer)
        {
            if (buffer.Count > 2)
                return buffer[2];

            return -1;
        }

        /// <summary>
        /// The buffer needs at least the 34 header words (marker, 11 header values, 10 digital
        /// pairs, the cut pair), otherwise the List indexer throws ArgumentOutOfRangeException.
        /// settings must be non-null whenever LogFile.Adjust is set. Throws on a wrong start marker
        /// or on a zero sample rate in the channel descriptors.
        /// </summary>
        public void UpdateData(List<Int16> buffer, List<FTManagerChannelConfig> settings)
        {
            // Read cursor into buffer. Every read uses c++, so the order of the statements below
            // is the word layout: adding, removing or reordering one read shifts every later field
            // and every sample.
            int c = 0;

            // 0xAAAA does not fit a signed Int16, so the word is cast to UInt16 before the
            // compare. The message shows word 0 as four hex digits.
            if ((UInt16)buffer[c++] != 0xAAAA)
                throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // A new list, so channels from an earlier call on the same LogFile do not carry over.
            LogFile.Channels = new List<DataloggerChannel>();

            // FileVersion comes from the DataloggerFile constant, while Version below is word 1 of
            // the buffer.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;

            LogFile.Version = buffer[c++];
            LogFile.AdjustID = buffer[c++];
            // Word 3 counts every channel in the log, including the eleven fixed ones created
            // below; the descriptor loop depends on this.
            LogFile.ChannelsCount = buffer[c++];
            // Words 4 to 11, as four pairs. C# evaluates arguments left to right, so the
            // lower-indexed word of each pair is always MakeUInt's first argument.
            LogFile.OdometerTotal = BitMisc.MakeUInt((UInt16)buffer[c++], (UInt16)buffer[c++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((UInt16)buffer[c++], (UInt16)buffer[c++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((UInt16)buffer[c++], (UInt16)buffer[c++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((UInt16)buffer[c++], (UInt16)buffer[c++]);

            // Words 12 to 31 are ten pairs, one per digital container, read in argument order as
            // above. Here only each container's SampleRate is used. UpdateValues later turns the
            // raw channel's samples into the container's Channels list.
            DataloggerDigitalChannel chanelDigitalBuffer = new DataloggerDigitalChannel(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel2 chanelDigital2Buffer = new DataloggerDigitalChannel2(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel3 chanelDigital3Buffer = new DataloggerDigitalChannel3(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel4 chanelDigital4Buffer = new DataloggerDigitalChannel4(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel5 chanelDigital5Buffer = new DataloggerDigitalChannel5(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel6 chanelDigital6Buffer = new DataloggerDigitalChannel6(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel7 chanelDigital7Buffer = new DataloggerDigitalChannel7(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel8 chanelDigital8Buffer = new DataloggerDigitalChannel8(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel9 chanelDigital9Buffer = new DataloggerDigitalChannel9(buffer[c++], buffer[c++]);
            DataloggerDigitalChannel10 chanelDigital10Buffer = new DataloggerDigitalChannel10(buffer[c++], buffer[c++]);
            // A raw placeholder: it gets only a type and a sample rate, collects words during the
            // sample loop, and is removed once the container has expanded it. The next nine blocks
            // repeat this for the other containers.
            DataloggerChannel chanelCutBuffer = new DataloggerChannel();

            chanelCutBuffer.ChannelType = MeasureTypeEnum.DigitalChannelIndex;
            chanelCutBuffer.SampleRate = chanelDigitalBuffer.SampleRate;
            LogFile.Channels.Add(chanelCutBuffer);

            DataloggerChannel chanelGearChanelBuffer = new DataloggerChannel();
            chanelGearChanelBuffer.ChannelType = MeasureTypeEnum.DigitalChannel2Index;
            chanelGearChanelBuffer.SampleRate = chanelDigital2Buffer.SampleRate;
            LogFile.Channels.Add(chanelGearChanelBuffer);

            DataloggerChannel chanelPeakBurnoutBuffer = new DataloggerChannel();
            chanelPeakBurnoutBuffer.ChannelType = MeasureTypeEnum.DigitalChannel3Index;
            chanelPeakBurnoutBuffer.SampleRate = chanelDigital3Buffer.SampleRate;
            LogFile.Channels.Add(chanelPeakBurnoutBuffer);

            DataloggerChannel chanelClutchActuatingBuffer = new DataloggerChannel();
            chanelClutchActuatingBuffer.ChannelType = MeasureTypeEnum.DigitalChannel4Index;
            chanelClutchActuatingBuffer.SampleRate = chanelDigital4Buffer.SampleRate;
            LogFile.Channels.Add(chanelClutchActuatingBuffer);

            DataloggerChannel chanelTCSFlagsBuffer = new DataloggerChannel();
            chanelTCSFlagsBuffer.ChannelType = MeasureTypeEnum.DigitalChannel5Index;
            chanelTCSFlagsBuffer.SampleRate = chanelDigital5Buffer.SampleRate;
            LogFile.Channels.Add(chanelTCSFlagsBuffer);

            DataloggerChannel chanelGearCoolerPressureStatusBuffer = new DataloggerChannel();
            chanelGearCoolerPressureStatusBuffer.ChannelType = MeasureTypeEnum.DigitalChannel6Index;
            chanelGearCoolerPressureStatusBuffer.SampleRate = chanelDigital6Buffer.SampleRate;
            LogFile.Channels.Add(chanelGearCoolerPressureStatusBuffer);

            DataloggerChannel chanelECUNotifierStatusBuffer = new DataloggerChannel();
            chanelECUNotifierStatusBuffer.ChannelType = MeasureTypeEnum.DigitalChannel7Index;
            chanelECUNotifierStatusBuffer.SampleRate = chanelDigital7Buffer.SampleRate;
            LogFile.Channels.Add(chanelECUNotifierStatusBuffer);

            DataloggerChannel chanelClutchPressureSensorBuffer = new DataloggerChannel();
            chanelClutchPressureSensorBuffer.ChannelType = MeasureTypeEnum.DigitalChannel8Index;
            chanelClutchPressureSensorBuffer.SampleRate = chanelDigital8Buffer.SampleRate;
            LogFile.Channels.Add(chanelClutchPressureSensorBuffer);

            DataloggerChannel chanelSparkCutConfigBuffer = new DataloggerChannel();
            chanelSparkCutConfigBuffer.ChannelType = MeasureTypeEnum.DigitalChannel9Index;
            chanelSparkCutConfigBuffer.SampleRate = chanelDigital9Buffer.SampleRate;
            LogFile.Channels.Add(chanelSparkCutConfigBuffer);

            DataloggerChannel chanelSmartClutchFlagsBuffer = new DataloggerChannel();
            chanelSmartClutchFlagsBuffer.ChannelType = MeasureTypeEnum.DigitalChannel10Index;
            chanelSmartClutchFlagsBuffer.SampleRate = chanelDigital10Buffer.SampleRate;
            LogFile.Channels.Add(chanelSmartClutchFlagsBuffer);

            // Words 32 and 33 describe the cut source channel. Unlike the ten placeholders, its
            // type is read from the buffer; TryParseEnum is given the channel's current
            // ChannelType as its second argument. After this, c is 34.
            DataloggerChannel chanelCutBuffer2 = new DataloggerChannel();
            chanelCutBuffer2.ChannelType = ((Int32)buffer[c++]).TryParseEnum<MeasureTypeEnum>(chanelCutBuffer2.ChannelType);
            chanelCutBuffer2.SampleRate = buffer[c++];
            LogFile.Channels.Add(chanelCutBuffer2);

            // Starts at 11 because the ten placeholders and the cut source already exist. Example:
            // ChannelsCount 14 gives i = 11, 12, 13, so three pairs are read from words 34 to 39
            // and samples begin at word 40. A count of 11 or less reads no descriptors, and
            // samples begin at word 34.
            for (int i = LogFile.Channels.Count; i < LogFile.ChannelsCount; i++)
            {
                DataloggerChannel channel = new DataloggerChannel();

                try
                {
                    channel.ChannelType = ((Int32)buffer[c++]).TryParseEnum<MeasureTypeEnum>(channel.ChannelType);
                    channel.SampleRate = buffer[c++];
                    // Display settings are looked up by channel type in DataloggerUtils. The range
                    // lookups depend on LogFile.Adjust.
                    channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                    channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                    channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                    channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, LogFile.Adjust);
                    channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, LogFile.Adjust);
                    channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);
                    channel.MinValue = 0;
                    channel.MaxValue = 1;

                    // Every descriptor channel is marked Analog. The eleven fixed channels keep
                    // their default ChannelValueType.
                    channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;
                    LogFile.Channels.Add(channel);

                    // A zero rate is rejected because the rate is the divisor in the sample loop.
                    // The check runs after Add, but the exception ends UpdateData, so LogFile
                    // keeps the header fields and the channels added so far. The rates of the
                    // eleven fixed channels are not checked here.
                    if (channel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception ex)
                {
                    // Writes the exception to the console and rethrows it, so the caller still
                    // sees the failure.
                    Console.WriteLine(ex);
                    throw ex;
                }
            }

            // Within each tick, samples are read in this order, so it must match how the words
            // were laid out. OrderBy is stable, so channels with the same rate keep their header
            // order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Runs whole blocks of 1000 ticks until the cursor reaches the end of the buffer.
            while (c < buffer.Count)
            {
                // A channel with rate r takes one word at every tick that is a multiple of r, so
                // the rate acts as a period in ticks. Example: rates 1, 10 and 100 read 1000 + 100
                // + 10 = 1110 words per block, and at tick 100 all three read, in that order. A
                // rate of 3 reads at 999 and next at tick 3 of the following block, four ticks
                // later. A rate above 1000 never reads.
                for (int idx = 1; idx <= 1000; idx++)
                {
                    foreach (DataloggerChannel channel in LogFile.Channels)
                    {
                        // Both operands are small integers, so the double remainder is exact and
                        // the compare with 0 is reliable.
                        double remainder = Convert.ToDouble(idx) % Convert.ToDouble(channel.SampleRate);

                        if (remainder == 0)
                        {
                            // When the buffer runs out in the middle of a block, the rest of the
                            // block reads nothing. The last partial round is kept, so channels can
                            // end with uneven counts for their rates.
                            if (c < buffer.Count)
                                channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[c++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            // This runs before any derived channels are added.
            LocateEndTime();
            // Needs the cut source's samples, so it must follow the sample loop. It appends 18 cut
            // channels to LogFile.Channels.
            InsertCutChannel(chanelCutBuffer2);
            // Each container reads the samples of its raw placeholder, which the sample loop has
            // just filled, and builds its own Channels list.
            chanelDigitalBuffer.UpdateValues(chanelCutBuffer);
            chanelDigital2Buffer.UpdateValues(chanelGearChanelBuffer);
            chanelDigital3Buffer.UpdateValues(chanelPeakBurnoutBuffer);
            chanelDigital4Buffer.UpdateValues(chanelClutchActuatingBuffer);
            chanelDigital5Buffer.UpdateValues(chanelTCSFlagsBuffer);
            chanelDigital6Buffer.UpdateValues(chanelGearCoolerPressureStatusBuffer);
            chanelDigital7Buffer.UpdateValues(chanelECUNotifierStatusBuffer);
            chanelDigital8Buffer.UpdateValues(chanelClutchPressureSensorBuffer);
            chanelDigital9Buffer.UpdateValues(chanelSparkCutConfigBuffer);
            chanelDigital10Buffer.UpdateValues(chanelSmartClutchFlagsBuffer);

            // Only the derived channels with Enable set are added.
            InsertDigitalChannels(chanelDigitalBuffer.Channels);
            InsertDigitalChannels(chanelDigital2Buffer.Channels);
            InsertDigitalChannels(chanelDigital3Buffer.Channels);
            InsertDigitalChannels(chanelDigital4Buffer.Channels);
            InsertDigitalChannels(chanelDigital5Buffer.Channels);
            InsertDigitalChannels(chanelDigital6Buffer.Channels);
            InsertDigitalChannels(chanelDigital7Buffer.Channels);
            InsertDigitalChannels(chanelDigital8Buffer.Channels);
            InsertDigitalChannels(chanelDigital9Buffer.Channels);
            InsertDigitalChannels(chanelDigital10Buffer.Channels);

            // Remove works by reference, so exactly the ten placeholders and the cut source leave
            // the list, and only their expanded channels remain.
            LogFile.Channels.Remove(chanelCutBuffer);
            LogFile.Channels.Remove(chanelGearChanelBuffer);
            LogFile.Channels.Remove(chanelPeakBurnoutBuffer);
            LogFile.Channels.Remove(chanelClutchActuatingBuffer);
            LogFile.Channels.Remove(chanelTCSFlagsBuffer);
            LogFile.Channels.Remove(chanelGearCoolerPressureStatusBuffer);
            LogFile.Channels.Remove(chanelECUNotifierStatusBuffer);
            LogFile.Channels.Remove(chanelClutchPressureSensorBuffer);
            LogFile.Channels.Remove(chanelSparkCutConfigBuffer);
            LogFile.Channels.Remove(chanelSmartClutchFlagsBuffer);
            LogFile.Channels.Remove(chanelCutBuffer2);

            // An optional descriptor channel of this type is expanded the same way, but the
            // container is built from the sample rate alone. Only the first match is expanded; a
            // second channel of the same type would stay raw.
            DataloggerChannel channelVeldeNixFlags = LogFile.Channels.Where(x => x.ChannelType == MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();

            if (channelVeldeNixFlags != null)
            {
                DataloggerDigitalVeldeNixFlags chanelVeldeNixFlagsBuffer = new DataloggerDigitalVeldeNixFlags(channelVeldeNixFlags.SampleRate);
                chanelVeldeNixFlagsBuffer.UpdateValues(channelVeldeNixFlags);
                InsertDigitalChannels(chanelVeldeNixFlagsBuffer.Channels);
                LogFile.Channels.Remove(channelVeldeNixFlags);
            }

            // The B flags use the same container class as the flags above.
            DataloggerChannel channelVeldeNixBFlags = LogFile.Channels.Where(x => x.ChannelType == MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();

            if (channelVeldeNixBFlags != null)
            {
                DataloggerDigitalVeldeNixFlags chanelVeldeNixFlagsBuffer = new DataloggerDigitalVeldeNixFlags(channelVeldeNixBFlags.SampleRate);
                chanelVeldeNixFlagsBuffer.UpdateValues(channelVeldeNixBFlags);
                InsertDigitalChannels(chanelVeldeNixFlagsBuffer.Channels);
                LogFile.Channels.Remove(channelVeldeNixBFlags);
            }

            // Same pattern for the advanced diagnostic channel.
            DataloggerChannel channelAdvancedDiag = LogFile.Channels.Where(x => x.ChannelType == MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();

            if (channelAdvancedDiag != null)
            {
                DataloggerDigitalAdvancedDiag chanelAdvancedDiagChannelBuffer = new DataloggerDigitalAdvancedDiag(channelAdvancedDiag.SampleRate);
                chanelAdvancedDiagChannelBuffer.UpdateValues(channelAdvancedDiag);
                InsertDigitalChannels(chanelAdvancedDiagChannelBuffer.Channels);
                LogFile.Channels.Remove(channelAdvancedDiag);
            }

            // Colour, group and order are looked up by type for every channel now in the list,
            // including the cut and digital ones. Math channels added after this loop are not
            // touched by it.
            for (Int32 i = 0; i < LogFile.Channels.Count; i++)
            {
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }

            // Runs after all expansion, so it sees the final set of read and derived channels.
            InsertMathChannels(settings);

            // Replaces the sample-rate order with display order by Group, then Order. Ties keep
            // their current order because the sort is stable.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();
            // Runs last because it looks for a derived digital channel and changes OffSetTime,
            // which the end time then depends on.
            LocateStartTime();
        }

        /// <summary>
        /// Can only pull EndTime earlier, never push it later. The last index comes from the top
        /// channel itself, so it matches that channel's own time base.
        /// </summary>
        private void LocateEndTime()
        {
            // Starting from the current EndTime means a missing top channel leaves EndTime
            // unchanged.
            Double endTime = LogFile.EndTime;

            DataloggerChannel channelTop = LogFile.GetChannelByType(LogFile.TopChannel);
            // GetTime receives the current OffSetTime. LocateStartTime calls this method again
            // after changing that offset, so the end time is recomputed with the new offset and is
            // still only ever lowered.
            if (channelTop != null)
                endTime = channelTop.GetTime(channelTop.Values.Count - 1, LogFile.OffSetTime);

            if (endTime < LogFile.EndTime)
                LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Example with values [0, 1, 1, 0, 0, 1, 1]: index 1 sets startTime, index 3 re-arms, and
        /// index 5 sets it again, so OffSetTime becomes the time of index 5. The result is the
        /// start of the last run of ones.
        /// </summary>
        private void LocateStartTime()
        {
            MeasureTypeEnum validatedEnum = MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            // If there is no channel of this type, the method changes nothing, not even
            // OffSetTime.
            DataloggerChannel chanelValidated = LogFile.Channels.Where(x => x.ChannelType == validatedEnum).FirstOrDefault();

            if (chanelValidated != null)
            {
                Boolean finded = false;
                Double startTime = 0;

                for (int i = 0; i < chanelValidated.Values.Count; i++)
                {
                    // Only the first 1 of each run sets startTime. A 0 clears the flag so the next
                    // run can set it again. Values other than 0 and 1 do neither.
                    if (chanelValidated.Values[i] == 1 && !finded)
                    {
                        // The time is computed with the old OffSetTime, before the assignment
                        // below replaces it.
                        startTime = chanelValidated.GetTime(i, LogFile.OffSetTime);
                        finded = true;
                    }
                    else if (chanelValidated.Values[i] == 0)
                    {
                        finded = false;
                    }
                }

                // Overwritten whenever the channel exists, and set to 0 when it holds no 1.
                LogFile.OffSetTime = startTime;

                // StartTime is set to -1 only when a positive start time was found; otherwise it
                // keeps its value.
                if (startTime > 0)
                    LogFile.StartTime = -1;

                // Recomputes the end time with the new offset.
                LocateEndTime();
            }
        }

        private void InsertMathChannels(List<FTManagerChannelConfig> settings)
        {
            // Without an Adjust, no math channels are made and settings is not read, so a null
            // settings list is only reached when Adjust is set.
            if (LogFile.Adjust == null)
                return;

            // Drops any existing math channels first, so repeated calls do not add duplicates.
            LogFile.Channels.RemoveAll(x => DataloggerFile.MATH_CHANNELS.Contains(x.ChannelType));

            // Each block is independent: the settings are searched by ChannelID, and repeated
            // entries still give one channel. An exception from a create call is swallowed, so
            // that math channel is simply missing and the others are still tried.
            if (settings.Find(x => x.ChannelID == MeasureTypeEnum.Rpm_Driveshaft_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel());
                }
                catch
                {

                }
            }

            if (settings.Find(x => x.ChannelID == MeasureTypeEnum.DiffSpeed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel());
                }
                catch
                {

                }
            }

            if (settings.Find(x => x.ChannelID == MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel());
                }
                catch
                {

                }
            }

            if (settings.Find(x => x.ChannelID == MeasureTypeEnum.Rpm_InputshaftBySpeed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel());
                }
                catch
                {

                }
            }

            // Either of the two IDs adds one clutch slip channel; having both still adds only one.
            if (settings.Find(x => x.ChannelID == MeasureTypeEnum.Flywheel_Clutch_Slip_Math) != null ||
                settings.Find(x => x.ChannelID == MeasureTypeEnum.Clutch_Slip_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel());
                }
                catch
                {

                }
            }

            if (settings.Find(x => x.ChannelID == MeasureTypeEnum.EGT_Average_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel());
                }
                catch
                {

                }
            }

            if (settings.Find(x => x.ChannelID == MeasureTypeEnum.FuelFlowTotal_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel());
                }
                catch
                {

                }
            }

            if (settings.Find(x => x.ChannelID == MeasureTypeEnum.FuelDiffPress_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel());
                }
                catch
                {

                }
            }

            if (settings.Find(x => x.ChannelID == MeasureTypeEnum.Inputshaft_Compensed_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel());
                }
                catch
                {

                }
            }

            if (settings.Find(x => x.ChannelID == MeasureTypeEnum.Distance_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_Distance_MathChannel());
                }
                catch
                {

                }
            }

            if (settings.Find(x => x.ChannelID == MeasureTypeEnum.Boost_FuelFlow_Math) != null)
            {
                try
                {
                    LogFile.Channels.Add(LogFile.Create_BoostFuelFlow_MathChannel());
                }
                catch
                {

                }
            }

            if (settings.Find(x => x.ChannelID == MeasureTypeEnum.FuelFlow_RPM_Math) != null)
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
        /// Splits each sample of the cut source into 18 channels, one per cut type. Each sample's
        /// high byte selects the type and its low byte is the value, and all 18 channels stay
        /// aligned with the source's time base. Channels that never get a positive value are still
        /// added, but with Enable off.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // All 18 share the source's sample rate, use the Cut value type with no smoothing and
            // a 0 to 100 range, and take Visible and Enable from DataloggerUtils; Enable may be
            // cleared later. The next seventeen blocks repeat this for the other types.
            DataloggerChannel chanelCUT_SECURE_MODE_RPMBuffer = new DataloggerChannel();
            chanelCUT_SECURE_MODE_RPMBuffer.ChannelType = MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            chanelCUT_SECURE_MODE_RPMBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_SECURE_MODE_RPMBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_SECURE_MODE_RPMBuffer.Smooth = 0;
            chanelCUT_SECURE_MODE_RPMBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_SECURE_MODE_RPMBuffer.ChannelType);
            chanelCUT_SECURE_MODE_RPMBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_SECURE_MODE_RPMBuffer.ChannelType);
            chanelCUT_SECURE_MODE_RPMBuffer.MinValue = 0;
            chanelCUT_SECURE_MODE_RPMBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_HARD_CUT_RPMBuffer = new DataloggerChannel();
            chanelCUT_HARD_CUT_RPMBuffer.ChannelType = MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            chanelCUT_HARD_CUT_RPMBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_HARD_CUT_RPMBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_HARD_CUT_RPMBuffer.Smooth = 0;
            chanelCUT_HARD_CUT_RPMBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_HARD_CUT_RPMBuffer.ChannelType);
            chanelCUT_HARD_CUT_RPMBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_HARD_CUT_RPMBuffer.ChannelType);
            chanelCUT_HARD_CUT_RPMBuffer.MinValue = 0;
            chanelCUT_HARD_CUT_RPMBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_BURNOUT_CUT_RPMBuffer = new DataloggerChannel();
            chanelCUT_BURNOUT_CUT_RPMBuffer.ChannelType = MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            chanelCUT_BURNOUT_CUT_RPMBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_BURNOUT_CUT_RPMBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_BURNOUT_CUT_RPMBuffer.Smooth = 0;
            chanelCUT_BURNOUT_CUT_RPMBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_BURNOUT_CUT_RPMBuffer.ChannelType);
            chanelCUT_BURNOUT_CUT_RPMBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_BURNOUT_CUT_RPMBuffer.ChannelType);
            chanelCUT_BURNOUT_CUT_RPMBuffer.MinValue = 0;
            chanelCUT_BURNOUT_CUT_RPMBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_BURNOUT_LIMIT_RPMBuffer = new DataloggerChannel();
            chanelCUT_BURNOUT_LIMIT_RPMBuffer.ChannelType = MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            chanelCUT_BURNOUT_LIMIT_RPMBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_BURNOUT_LIMIT_RPMBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_BURNOUT_LIMIT_RPMBuffer.Smooth = 0;
            chanelCUT_BURNOUT_LIMIT_RPMBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_BURNOUT_LIMIT_RPMBuffer.ChannelType);
            chanelCUT_BURNOUT_LIMIT_RPMBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_BURNOUT_LIMIT_RPMBuffer.ChannelType);
            chanelCUT_BURNOUT_LIMIT_RPMBuffer.MinValue = 0;
            chanelCUT_BURNOUT_LIMIT_RPMBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_TWOSTEP_CUT_RPMBuffer = new DataloggerChannel();
            chanelCUT_TWOSTEP_CUT_RPMBuffer.ChannelType = MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            chanelCUT_TWOSTEP_CUT_RPMBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_TWOSTEP_CUT_RPMBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_TWOSTEP_CUT_RPMBuffer.Smooth = 0;
            chanelCUT_TWOSTEP_CUT_RPMBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_TWOSTEP_CUT_RPMBuffer.ChannelType);
            chanelCUT_TWOSTEP_CUT_RPMBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_TWOSTEP_CUT_RPMBuffer.ChannelType);
            chanelCUT_TWOSTEP_CUT_RPMBuffer.MinValue = 0;
            chanelCUT_TWOSTEP_CUT_RPMBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_REVLIMITER_CTRLBuffer = new DataloggerChannel();
            chanelCUT_REVLIMITER_CTRLBuffer.ChannelType = MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            chanelCUT_REVLIMITER_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_REVLIMITER_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_REVLIMITER_CTRLBuffer.Smooth = 0;
            chanelCUT_REVLIMITER_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_REVLIMITER_CTRLBuffer.ChannelType);
            chanelCUT_REVLIMITER_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_REVLIMITER_CTRLBuffer.ChannelType);
            chanelCUT_REVLIMITER_CTRLBuffer.MinValue = 0;
            chanelCUT_REVLIMITER_CTRLBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_EXTERN_LIMITBuffer = new DataloggerChannel();
            chanelCUT_EXTERN_LIMITBuffer.ChannelType = MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            chanelCUT_EXTERN_LIMITBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_EXTERN_LIMITBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_EXTERN_LIMITBuffer.Smooth = 0;
            chanelCUT_EXTERN_LIMITBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_EXTERN_LIMITBuffer.ChannelType);
            chanelCUT_EXTERN_LIMITBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_EXTERN_LIMITBuffer.ChannelType);
            chanelCUT_EXTERN_LIMITBuffer.MinValue = 0;
            chanelCUT_EXTERN_LIMITBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_DRVSHFTLIMITERBuffer = new DataloggerChannel();
            chanelCUT_DRVSHFTLIMITERBuffer.ChannelType = MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            chanelCUT_DRVSHFTLIMITERBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_DRVSHFTLIMITERBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_DRVSHFTLIMITERBuffer.Smooth = 0;
            chanelCUT_DRVSHFTLIMITERBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_DRVSHFTLIMITERBuffer.ChannelType);
            chanelCUT_DRVSHFTLIMITERBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_DRVSHFTLIMITERBuffer.ChannelType);
            chanelCUT_DRVSHFTLIMITERBuffer.MinValue = 0;
            chanelCUT_DRVSHFTLIMITERBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_THREESTEP_CUT_RPMBuffer = new DataloggerChannel();
            chanelCUT_THREESTEP_CUT_RPMBuffer.ChannelType = MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            chanelCUT_THREESTEP_CUT_RPMBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_THREESTEP_CUT_RPMBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_THREESTEP_CUT_RPMBuffer.Smooth = 0;
            chanelCUT_THREESTEP_CUT_RPMBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_THREESTEP_CUT_RPMBuffer.ChannelType);
            chanelCUT_THREESTEP_CUT_RPMBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_THREESTEP_CUT_RPMBuffer.ChannelType);
            chanelCUT_THREESTEP_CUT_RPMBuffer.MinValue = 0;
            chanelCUT_THREESTEP_CUT_RPMBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_MSDCUTSECURE_RPMBuffer = new DataloggerChannel();
            chanelCUT_MSDCUTSECURE_RPMBuffer.ChannelType = MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            chanelCUT_MSDCUTSECURE_RPMBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_MSDCUTSECURE_RPMBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_MSDCUTSECURE_RPMBuffer.Smooth = 0;
            chanelCUT_MSDCUTSECURE_RPMBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_MSDCUTSECURE_RPMBuffer.ChannelType);
            chanelCUT_MSDCUTSECURE_RPMBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_MSDCUTSECURE_RPMBuffer.ChannelType);
            chanelCUT_MSDCUTSECURE_RPMBuffer.MinValue = 0;
            chanelCUT_MSDCUTSECURE_RPMBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_WHEELIE_CTRLBuffer = new DataloggerChannel();
            chanelCUT_WHEELIE_CTRLBuffer.ChannelType = MeasureTypeEnum.CUT_WHEELIE_CTRL;
            chanelCUT_WHEELIE_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_WHEELIE_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_WHEELIE_CTRLBuffer.Smooth = 0;
            chanelCUT_WHEELIE_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_WHEELIE_CTRLBuffer.ChannelType);
            chanelCUT_WHEELIE_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_WHEELIE_CTRLBuffer.ChannelType);
            chanelCUT_WHEELIE_CTRLBuffer.MinValue = 0;
            chanelCUT_WHEELIE_CTRLBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_DAVIS_CTRLBuffer = new DataloggerChannel();
            chanelCUT_DAVIS_CTRLBuffer.ChannelType = MeasureTypeEnum.CUT_DAVIS_CTRL;
            chanelCUT_DAVIS_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_DAVIS_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_DAVIS_CTRLBuffer.Smooth = 0;
            chanelCUT_DAVIS_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_DAVIS_CTRLBuffer.ChannelType);
            chanelCUT_DAVIS_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_DAVIS_CTRLBuffer.ChannelType);
            chanelCUT_DAVIS_CTRLBuffer.MinValue = 0;
            chanelCUT_DAVIS_CTRLBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_GEARCHANGEOUT_CTRLBuffer = new DataloggerChannel();
            chanelCUT_GEARCHANGEOUT_CTRLBuffer.ChannelType = MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            chanelCUT_GEARCHANGEOUT_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_GEARCHANGEOUT_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_GEARCHANGEOUT_CTRLBuffer.Smooth = 0;
            chanelCUT_GEARCHANGEOUT_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_GEARCHANGEOUT_CTRLBuffer.ChannelType);
            chanelCUT_GEARCHANGEOUT_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_GEARCHANGEOUT_CTRLBuffer.ChannelType);
            chanelCUT_GEARCHANGEOUT_CTRLBuffer.MinValue = 0;
            chanelCUT_GEARCHANGEOUT_CTRLBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_GEARCHANGE_CTRLBuffer = new DataloggerChannel();
            chanelCUT_GEARCHANGE_CTRLBuffer.ChannelType = MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            chanelCUT_GEARCHANGE_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_GEARCHANGE_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_GEARCHANGE_CTRLBuffer.Smooth = 0;
            chanelCUT_GEARCHANGE_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_GEARCHANGE_CTRLBuffer.ChannelType);
            chanelCUT_GEARCHANGE_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_GEARCHANGE_CTRLBuffer.ChannelType);
            chanelCUT_GEARCHANGE_CTRLBuffer.MinValue = 0;
            chanelCUT_GEARCHANGE_CTRLBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_PITLIMIT_CTRLBuffer = new DataloggerChannel();
            chanelCUT_PITLIMIT_CTRLBuffer.ChannelType = MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            chanelCUT_PITLIMIT_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_PITLIMIT_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_PITLIMIT_CTRLBuffer.Smooth = 0;
            chanelCUT_PITLIMIT_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_PITLIMIT_CTRLBuffer.ChannelType);
            chanelCUT_PITLIMIT_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_PITLIMIT_CTRLBuffer.ChannelType);
            chanelCUT_PITLIMIT_CTRLBuffer.MinValue = 0;
            chanelCUT_PITLIMIT_CTRLBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_TRACTION_CTRLBuffer = new DataloggerChannel();
            chanelCUT_TRACTION_CTRLBuffer.ChannelType = MeasureTypeEnum.CUT_TRACTION_CTRL;
            chanelCUT_TRACTION_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_TRACTION_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_TRACTION_CTRLBuffer.Smooth = 0;
            chanelCUT_TRACTION_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_TRACTION_CTRLBuffer.ChannelType);
            chanelCUT_TRACTION_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_TRACTION_CTRLBuffer.ChannelType);
            chanelCUT_TRACTION_CTRLBuffer.MinValue = 0;
            chanelCUT_TRACTION_CTRLBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_ALS_CTRLBuffer = new DataloggerChannel();
            chanelCUT_ALS_CTRLBuffer.ChannelType = MeasureTypeEnum.CUT_ALS_CTRL;
            chanelCUT_ALS_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_ALS_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_ALS_CTRLBuffer.Smooth = 0;
            chanelCUT_ALS_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_ALS_CTRLBuffer.ChannelType);
            chanelCUT_ALS_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_ALS_CTRLBuffer.ChannelType);
            chanelCUT_ALS_CTRLBuffer.MinValue = 0;
            chanelCUT_ALS_CTRLBuffer.MaxValue = 100;

            DataloggerChannel chanelCUT_GEARCHGMNGR_CTRLBuffer = new DataloggerChannel();
            chanelCUT_GEARCHGMNGR_CTRLBuffer.ChannelType = MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            chanelCUT_GEARCHGMNGR_CTRLBuffer.SampleRate = cutChannelBuffer.SampleRate;
            chanelCUT_GEARCHGMNGR_CTRLBuffer.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            chanelCUT_GEARCHGMNGR_CTRLBuffer.Smooth = 0;
            chanelCUT_GEARCHGMNGR_CTRLBuffer.Visible = DataloggerUtils.GetVisibleChannels(chanelCUT_GEARCHGMNGR_CTRLBuffer.ChannelType);
            chanelCUT_GEARCHGMNGR_CTRLBuffer.Enable = DataloggerUtils.GetEnabledChannels(chanelCUT_GEARCHGMNGR_CTRLBuffer.ChannelType);
            chanelCUT_GEARCHGMNGR_CTRLBuffer.MinValue = 0;
            chanelCUT_GEARCHGMNGR_CTRLBuffer.MaxValue = 100;

            // Every iteration adds exactly one value to each of the 18 channels, so each one has
            // as many values as the source.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                Double value = cutChannelBuffer.Values[i];

                // Values outside 0 to 0xFFFF become 0 so that Convert.ToUInt16 cannot overflow.
                // Convert.ToUInt16 rounds a fractional double to the nearest integer, with ties to
                // even.
                if (value > 0xffff || value < 0)
                    value = 0;

                // Example: 0x0350 gives cut type 3 and value 0x50 = 80. A high byte that matches
                // none of the compared members leaves all 18 channels at 0 for that sample.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(value));
                Double cutValue = BitMisc.GetLowByte(Convert.ToUInt16(value));

                // At most one channel gets cutValue; the rest get 0 for this sample.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM) chanelCUT_SECURE_MODE_RPMBuffer.Values.Add(cutValue); else chanelCUT_SECURE_MODE_RPMBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM) chanelCUT_HARD_CUT_RPMBuffer.Values.Add(cutValue); else chanelCUT_HARD_CUT_RPMBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM) chanelCUT_BURNOUT_CUT_RPMBuffer.Values.Add(cutValue); else chanelCUT_BURNOUT_CUT_RPMBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM) chanelCUT_BURNOUT_LIMIT_RPMBuffer.Values.Add(cutValue); else chanelCUT_BURNOUT_LIMIT_RPMBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM) chanelCUT_TWOSTEP_CUT_RPMBuffer.Values.Add(cutValue); else chanelCUT_TWOSTEP_CUT_RPMBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL) chanelCUT_REVLIMITER_CTRLBuffer.Values.Add(cutValue); else chanelCUT_REVLIMITER_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT) chanelCUT_EXTERN_LIMITBuffer.Values.Add(cutValue); else chanelCUT_EXTERN_LIMITBuffer.Values.Add(0);

                // The DRVSHFTLIMITER channel is fed by CutTypeEnum.CUT_DRIVESHAFT_LIMIT; the
                // member names differ between the two enums.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT) chanelCUT_DRVSHFTLIMITERBuffer.Values.Add(cutValue); else chanelCUT_DRVSHFTLIMITERBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM) chanelCUT_THREESTEP_CUT_RPMBuffer.Values.Add(cutValue); else chanelCUT_THREESTEP_CUT_RPMBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM) chanelCUT_MSDCUTSECURE_RPMBuffer.Values.Add(cutValue); else chanelCUT_MSDCUTSECURE_RPMBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL) chanelCUT_WHEELIE_CTRLBuffer.Values.Add(cutValue); else chanelCUT_WHEELIE_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL) chanelCUT_DAVIS_CTRLBuffer.Values.Add(cutValue); else chanelCUT_DAVIS_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL) chanelCUT_GEARCHANGEOUT_CTRLBuffer.Values.Add(cutValue); else chanelCUT_GEARCHANGEOUT_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL) chanelCUT_GEARCHANGE_CTRLBuffer.Values.Add(cutValue); else chanelCUT_GEARCHANGE_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL) chanelCUT_PITLIMIT_CTRLBuffer.Values.Add(cutValue); else chanelCUT_PITLIMIT_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL) chanelCUT_TRACTION_CTRLBuffer.Values.Add(cutValue); else chanelCUT_TRACTION_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL) chanelCUT_ALS_CTRLBuffer.Values.Add(cutValue); else chanelCUT_ALS_CTRLBuffer.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL) chanelCUT_GEARCHGMNGR_CTRLBuffer.Values.Add(cutValue); else chanelCUT_GEARCHGMNGR_CTRLBuffer.Values.Add(0);
            }

            // A type that never appears, or appears only with a value of 0, ends up disabled but
            // still in the list. This differs from InsertDigitalChannels, which leaves disabled
            // channels out.
            if (chanelCUT_SECURE_MODE_RPMBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_SECURE_MODE_RPMBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_SECURE_MODE_RPMBuffer);

            if (chanelCUT_HARD_CUT_RPMBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_HARD_CUT_RPMBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_HARD_CUT_RPMBuffer);

            if (chanelCUT_BURNOUT_CUT_RPMBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_BURNOUT_CUT_RPMBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_BURNOUT_CUT_RPMBuffer);

            if (chanelCUT_BURNOUT_LIMIT_RPMBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_BURNOUT_LIMIT_RPMBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_BURNOUT_LIMIT_RPMBuffer);

            if (chanelCUT_TWOSTEP_CUT_RPMBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_TWOSTEP_CUT_RPMBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_TWOSTEP_CUT_RPMBuffer);

            if (chanelCUT_REVLIMITER_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_REVLIMITER_CTRLBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_REVLIMITER_CTRLBuffer);

            if (chanelCUT_EXTERN_LIMITBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_EXTERN_LIMITBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_EXTERN_LIMITBuffer);

            if (chanelCUT_DRVSHFTLIMITERBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_DRVSHFTLIMITERBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_DRVSHFTLIMITERBuffer);

            if (chanelCUT_THREESTEP_CUT_RPMBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_THREESTEP_CUT_RPMBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_THREESTEP_CUT_RPMBuffer);

            if (chanelCUT_MSDCUTSECURE_RPMBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_MSDCUTSECURE_RPMBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_MSDCUTSECURE_RPMBuffer);

            if (chanelCUT_WHEELIE_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_WHEELIE_CTRLBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_WHEELIE_CTRLBuffer);

            if (chanelCUT_DAVIS_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_DAVIS_CTRLBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_DAVIS_CTRLBuffer);

            if (chanelCUT_GEARCHANGEOUT_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_GEARCHANGEOUT_CTRLBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_GEARCHANGEOUT_CTRLBuffer);

            if (chanelCUT_GEARCHANGE_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_GEARCHANGE_CTRLBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_GEARCHANGE_CTRLBuffer);

            if (chanelCUT_PITLIMIT_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_PITLIMIT_CTRLBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_PITLIMIT_CTRLBuffer);

            if (chanelCUT_TRACTION_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_TRACTION_CTRLBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_TRACTION_CTRLBuffer);

            if (chanelCUT_ALS_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_ALS_CTRLBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_ALS_CTRLBuffer);

            if (chanelCUT_GEARCHGMNGR_CTRLBuffer.Values.Where(x => x > 0).Count() == 0)
                chanelCUT_GEARCHGMNGR_CTRLBuffer.Enable = false;

            LogFile.Channels.Add(chanelCUT_GEARCHGMNGR_CTRLBuffer);
        }

        /// <summary>
        /// Only channels with Enable set are appended, in the order of the given list. Disabled
        /// ones are not added to LogFile.Channels at all.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> listBuffer = list.Where(x => x.Enable).ToList();

            foreach (DataloggerChannel channel in listBuffer)
                LogFile.Channels.Add(channel);
        }
    }
}
