/*
 * Converts a version-180 datalogger word buffer into the channels of a DataloggerFile. UpdateData
 * first checks the start marker and reads a fixed header: counters, ten digital descriptors, the
 * cut channel descriptor and then a list of analog channel types and sample rates. It then deals
 * the remaining words out to the channels tick by tick. Placeholder channels collect raw words for
 * the digital, cut, flag and diagnostic data; these are decoded into separate channels and
 * removed. Requested math channels are added, the list is sorted by group and order, and the start
 * offset and end time are located from the final list. GetAdjustID reads the adjustment ID from
 * the same header without a full parse.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Holds the target file in LogFile. UpdateData replaces that file's Channels list and header
    /// fields on each call, and every private helper reads and writes the same LogFile.
    /// </summary>
    public class Converter_180 : IConverter
    {
        /// <summary>
        /// Passed as the format version to MeasureValueUtils.GetMeasureValue for each word read in
        /// the sampling loop.
        /// </summary>
        private static readonly int VERSION = 180;
        /// <summary>
        /// Target of every write in this class. It is set by the constructor and used by all
        /// helpers, so it must be non-null before UpdateData runs.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Only stores the file; nothing is read or parsed until UpdateData is called.
        /// </summary>
        public Converter_180(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// Reads only the third word, which UpdateData also stores as AdjustID, so the adjustment
        /// can be known without parsing the rest. No start-marker check is made here.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            // Count > 2 means at least three words; a shorter or empty buffer returns -1 instead
            // of throwing.
            if (buffer.Count > 2) return buffer[2];

            return -1;
        }

        /// <summary>
        /// Parses the whole buffer in one pass, using the cursor i that every read advances. The
        /// header layout is fixed, so one missing or extra word shifts every later field. A buffer
        /// shorter than the header throws ArgumentOutOfRangeException from the list indexer. Fields
        /// are written to LogFile as they are read, so a failure leaves it partly filled. settings
        /// is used only to choose math channels.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // Word cursor into buffer. Each buffer[i++] consumes one 16-bit word, and C# evaluates
            // arguments left to right, so in a call with two buffer[i++] arguments the first
            // argument gets the earlier word.
            int i = 0;

            // Word 0 must equal the start marker. The unchecked cast is needed because the literal
            // is above the short range, so it is compared as a negative short. An empty buffer
            // throws from the indexer before this check; the message shows the word as four hex
            // digits.
            if (buffer[i++] != unchecked((short)0xAAAA)) throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // A fresh list drops channels left from an earlier call, so parsing twice into one
            // LogFile does not mix two logs.
            LogFile.Channels = new List<DataloggerChannel>();

            // FileVersion comes from the DataloggerFile constant, not from the buffer; the
            // buffer's own version word goes to Version.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[i++];
            // Word 2, the same word GetAdjustID returns.
            LogFile.AdjustID = buffer[i++];
            // ChannelsCount counts every channel descriptor in the header, including the ten
            // digital ones and the cut channel. The analog loop below therefore starts at 11 and
            // reads only the remainder.
            LogFile.ChannelsCount = buffer[i++];

            // Words 4 and 5 form the total odometer. Each word is cast to ushort first, so a
            // negative short keeps its bit pattern when BitMisc.MakeUInt joins the pair into a
            // uint.
            LogFile.OdometerTotal = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            // Words 6 and 7, joined in the same way.
            LogFile.OdometerPartial = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);

            // Words 8 to 11 hold the two hourmeter values in the same two-word form.
            LogFile.HourmeterTotal = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((ushort)buffer[i++], (ushort)buffer[i++]);


            // Words 12 to 31 hold ten digital descriptors of two words each, read in this fixed
            // order. Each descriptor's SampleRate sets the rate of its placeholder channel below,
            // and its UpdateValues later decodes what that placeholder collected.
            DataloggerDigitalChannel digitalBuffer = new DataloggerDigitalChannel(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel2 digital2Buffer = new DataloggerDigitalChannel2(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel3 digital3Buffer = new DataloggerDigitalChannel3(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel4 digital4Buffer = new DataloggerDigitalChannel4(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel5 digital5Buffer = new DataloggerDigitalChannel5(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel6 digital6Buffer = new DataloggerDigitalChannel6(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel7 digital7Buffer = new DataloggerDigitalChannel7(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel8 digital8Buffer = new DataloggerDigitalChannel8(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel9 digital9Buffer = new DataloggerDigitalChannel9(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel10 digital10Buffer = new DataloggerDigitalChannel10(buffer[i++], buffer[i++]);

            // Placeholder for the first digital descriptor. In the sampling loop it collects raw
            // words at the descriptor's rate like any other channel. It is then decoded by
            // UpdateValues and removed, which is why its display settings are never filled in. The
            // nine blocks below do the same for the other descriptors.
            DataloggerChannel digitalBufferController = new DataloggerChannel();
            digitalBufferController.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            digitalBufferController.SampleRate = digitalBuffer.SampleRate;
            // Channels now grows to ten placeholders plus the cut channel before any analog
            // descriptor is read.
            LogFile.Channels.Add(digitalBufferController);

            DataloggerChannel digitalBuffer2Controller = new DataloggerChannel();
            digitalBuffer2Controller.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            digitalBuffer2Controller.SampleRate = digital2Buffer.SampleRate;
            LogFile.Channels.Add(digitalBuffer2Controller);

            DataloggerChannel digitalBuffer3Controller = new DataloggerChannel();
            digitalBuffer3Controller.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            digitalBuffer3Controller.SampleRate = digital3Buffer.SampleRate;
            LogFile.Channels.Add(digitalBuffer3Controller);

            DataloggerChannel digitalBuffer4Controller = new DataloggerChannel();
            digitalBuffer4Controller.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            digitalBuffer4Controller.SampleRate = digital4Buffer.SampleRate;
            LogFile.Channels.Add(digitalBuffer4Controller);

            DataloggerChannel digitalBuffer5Controller = new DataloggerChannel();
            digitalBuffer5Controller.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            digitalBuffer5Controller.SampleRate = digital5Buffer.SampleRate;
            LogFile.Channels.Add(digitalBuffer5Controller);

            DataloggerChannel digitalBuffer6Controller = new DataloggerChannel();
            digitalBuffer6Controller.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            digitalBuffer6Controller.SampleRate = digital6Buffer.SampleRate;
            LogFile.Channels.Add(digitalBuffer6Controller);

            DataloggerChannel digitalBuffer7Controller = new DataloggerChannel();
            digitalBuffer7Controller.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            digitalBuffer7Controller.SampleRate = digital7Buffer.SampleRate;
            LogFile.Channels.Add(digitalBuffer7Controller);

            DataloggerChannel digitalBuffer8Controller = new DataloggerChannel();
            digitalBuffer8Controller.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            digitalBuffer8Controller.SampleRate = digital8Buffer.SampleRate;
            LogFile.Channels.Add(digitalBuffer8Controller);

            DataloggerChannel digitalBuffer9Controller = new DataloggerChannel();
            digitalBuffer9Controller.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            digitalBuffer9Controller.SampleRate = digital9Buffer.SampleRate;
            LogFile.Channels.Add(digitalBuffer9Controller);

            DataloggerChannel digitalBuffer10Controller = new DataloggerChannel();
            digitalBuffer10Controller.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel10Index;
            digitalBuffer10Controller.SampleRate = digital10Buffer.SampleRate;
            LogFile.Channels.Add(digitalBuffer10Controller);

            // Words 32 and 33 hold the cut channel's type word, parsed into MeasureTypeEnum by
            // TryParseEnum, and its sample rate. The raw words this channel collects are split
            // into per-type cut channels by InsertCutChannel.
            DataloggerChannel cutChannelBuffer = new DataloggerChannel();
            cutChannelBuffer.ChannelType = ((int)buffer[i++]).TryParseEnum<InSensor.MeasureTypeEnum>(cutChannelBuffer.ChannelType);
            cutChannelBuffer.SampleRate = buffer[i++];
            LogFile.Channels.Add(cutChannelBuffer);


            // Starts at the 11 channels already added and reads one type word and one rate word
            // per remaining channel up to ChannelsCount. Example: a ChannelsCount of 15 reads four
            // analog descriptors from words 34 to 41, and a ChannelsCount of 11 or less reads
            // none.
            for (int ii = LogFile.Channels.Count; ii < LogFile.ChannelsCount; ii++)
            {
                DataloggerChannel item = new DataloggerChannel();

                try
                {
                    // Each analog descriptor is two words: the measure type, then the sample rate,
                    // which the sampling loop uses as a tick period.
                    item.ChannelType = ((int)buffer[i++]).TryParseEnum<InSensor.MeasureTypeEnum>(item.ChannelType);
                    item.SampleRate = buffer[i++];

                    // Enable, Visible, Smooth and FixScale are looked up by channel type in
                    // DataloggerUtils, so the buffer carries only type and rate.
                    item.Enable = DataloggerUtils.GetEnabledChannels(item.ChannelType);
                    item.Visible = DataloggerUtils.GetVisibleChannels(item.ChannelType);
                    item.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, item.ChannelType);
                    // These two lookups use LogFile.Adjust, but the fixed 0 and 1 assigned just
                    // below replace their results, and those are the values the channel keeps.
                    item.MinValue = MeasureValueUtils.GetMeasureMinValue(item.ChannelType, LogFile.Adjust);
                    item.MaxValue = MeasureValueUtils.GetMeasureMaxValue(item.ChannelType, LogFile.Adjust);
                    item.FixScale = DataloggerUtils.GetFixedScaleConfig(item.ChannelType);

                    item.MinValue = 0;
                    item.MaxValue = 1;
                    // Every channel read in this loop is marked Analog, which matches the Analog
                    // argument given to GetSmoothChannels above.
                    item.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                    LogFile.Channels.Add(item);

                    // A zero rate is rejected because the sampling loop takes the tick number
                    // modulo the rate. x % 0.0 is NaN and never equals zero, so such a channel
                    // would receive no values. The check runs after Add, but throwing still ends
                    // the whole parse.
                    if (item.SampleRate == 0) throw new Exception("Não é possível montar o log: Sample inválido.");
                }
                catch (Exception e1)
                {

                    // Writes the exception to the console and rethrows it, so one bad analog
                    // descriptor ends UpdateData and nothing after this loop runs.
                    Console.WriteLine(e1);
                    throw e1;
                }

            }

            //Ordena os canais por sample...
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();

            // Deals the remaining words out in blocks of 1000 ticks until the buffer is used up.
            // Channels were just sorted by ascending SampleRate; OrderBy is stable, so that sort
            // fixes the reading order at each tick. At tick x, each channel takes the next word
            // when x is a multiple of its SampleRate, so a channel with rate s gets 1000 / s words
            // per block, rounded down. Example: rates 1, 10 and 100 take 1000, 100 and 10 words
            // per block, 1110 in all, and at tick 100 all three read, in that order.
            while (i < buffer.Count)
            {
                // Ticks run from 1 to 1000, so no read happens at tick 0. A SampleRate above 1000
                // never divides a tick, so its channel gets no values.
                for (int x = 1; x <= 1000; x++)
                {
                    foreach (var item in LogFile.Channels)
                    {
                        // Both operands are converted to double, so the test is a floating-point
                        // remainder; for whole-number rates it is exact.
                        double mod = Convert.ToDouble(x) % Convert.ToDouble(item.SampleRate);

                        if (mod == 0)
                        {
                            // When the buffer runs out partway through a block, the rest of that
                            // block reads nothing. Channels can therefore end with different
                            // sample counts, and the while loop exits after this block.
                            if (i < buffer.Count)
                                item.Values.Add(MeasureValueUtils.GetMeasureValue(item.ChannelType, buffer[i++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }


            // The end time is worked out from the value count of the top channel.
            LocateEndTime();
            // Must run after sampling, because it splits the values the cut placeholder collected
            // there. It appends its per-type cut channels to LogFile.Channels.
            InsertCutChannel(cutChannelBuffer);

            // Each descriptor now decodes the raw words its placeholder collected. This has to
            // wait until sampling is done and has to come before the placeholders are removed
            // below.
            digitalBuffer.UpdateValues(digitalBufferController);
            digital2Buffer.UpdateValues(digitalBuffer2Controller);
            digital3Buffer.UpdateValues(digitalBuffer3Controller);
            digital4Buffer.UpdateValues(digitalBuffer4Controller);
            digital5Buffer.UpdateValues(digitalBuffer5Controller);
            digital6Buffer.UpdateValues(digitalBuffer6Controller);
            digital7Buffer.UpdateValues(digitalBuffer7Controller);
            digital8Buffer.UpdateValues(digitalBuffer8Controller);
            digital9Buffer.UpdateValues(digitalBuffer9Controller);
            digital10Buffer.UpdateValues(digitalBuffer10Controller);

            // Only sub-channels whose Enable is true are added; the others are dropped entirely.
            InsertDigitalChannels(digitalBuffer.Channels);
            InsertDigitalChannels(digital2Buffer.Channels);
            InsertDigitalChannels(digital3Buffer.Channels);
            InsertDigitalChannels(digital4Buffer.Channels);
            InsertDigitalChannels(digital5Buffer.Channels);
            InsertDigitalChannels(digital6Buffer.Channels);
            InsertDigitalChannels(digital7Buffer.Channels);
            InsertDigitalChannels(digital8Buffer.Channels);
            InsertDigitalChannels(digital9Buffer.Channels);
            InsertDigitalChannels(digital10Buffer.Channels);

            // Removing the ten placeholders and the raw cut channel leaves the decoded channels in
            // place of the raw words.
            LogFile.Channels.Remove(digitalBufferController);
            LogFile.Channels.Remove(digitalBuffer2Controller);
            LogFile.Channels.Remove(digitalBuffer3Controller);
            LogFile.Channels.Remove(digitalBuffer4Controller);
            LogFile.Channels.Remove(digitalBuffer5Controller);
            LogFile.Channels.Remove(digitalBuffer6Controller);
            LogFile.Channels.Remove(digitalBuffer7Controller);
            LogFile.Channels.Remove(digitalBuffer8Controller);
            LogFile.Channels.Remove(digitalBuffer9Controller);
            LogFile.Channels.Remove(digitalBuffer10Controller);
            LogFile.Channels.Remove(cutChannelBuffer);

            // Only the first channel of the ExtIgn flags type is decoded, by a
            // DataloggerDigitalVeldeNixFlags built with that channel's sample rate. Its enabled
            // sub-channels are added and the raw flags channel is removed. Nothing happens when
            // the header listed no such channel.
            var flags = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            if (flags != null)
            {
                var rlFlags = new DataloggerDigitalVeldeNixFlags(flags.SampleRate);
                rlFlags.UpdateValues(flags);

                InsertDigitalChannels(rlFlags.Channels);

                LogFile.Channels.Remove(flags);
            }

            // Same decoding for the ExtIgnB flags type, using the same decoder class.
            var flagsB = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();
            if (flagsB != null)
            {
                var rlFlags = new DataloggerDigitalVeldeNixFlags(flagsB.SampleRate);
                rlFlags.UpdateValues(flagsB);

                InsertDigitalChannels(rlFlags.Channels);

                LogFile.Channels.Remove(flagsB);
            }

            // The advanced diagnostic word channel is split the same way by
            // DataloggerDigitalAdvancedDiag, and the raw channel is then removed.
            var advancedDiag = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            if (advancedDiag != null)
            {
                var advDiag = new DataloggerDigitalAdvancedDiag(advancedDiag.SampleRate);
                advDiag.UpdateValues(advancedDiag);

                InsertDigitalChannels(advDiag.Channels);

                LogFile.Channels.Remove(advancedDiag);
            }

            // Assigns a display color, group and order by channel type to every channel present at
            // this point. Group and Order drive the final sort. GetChannelColor is called once for
            // each color component.
            for (int i1 = 0; i1 < LogFile.Channels.Count; i1++)
            {
                LogFile.Channels[i1].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i1].ChannelType).R;
                LogFile.Channels[i1].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i1].ChannelType).G;
                LogFile.Channels[i1].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i1].ChannelType).B;
                LogFile.Channels[i1].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i1].ChannelType);
                LogFile.Channels[i1].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i1].ChannelType);
            }

            // Runs after the color loop, so that loop never touches math channels; they still take
            // part in the Group and Order sort below.
            InsertMathChannels(settings);

            // Sorts by Group, then by Order. OrderBy and ThenBy are stable, so channels with equal
            // keys keep their earlier relative order, which for most channels comes from the
            // SampleRate sort.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();

            // The start time must be found after the last sort, because it calls LocateEndTime
            // again.
            LocateStartTime();
        }

        /// <summary>
        /// This can only bring EndTime earlier, never later. The candidate is the time of the last
        /// sample index of TopChannel, measured on its own time base.
        /// </summary>
        private void LocateEndTime()
        {

            // Starts from the current EndTime, so the value stays as it was when no top channel is
            // found.
            double end = LogFile.EndTime;
            // The top channel is looked up by type in LogFile, so whichever channel of that type
            // GetChannelByType returns is the one measured.
            var topChannel = LogFile.GetChannelByType(LogFile.TopChannel);
            // The index and GetTime both come from TopChannel.
            if (topChannel != null) end = topChannel.GetTime(topChannel.Values.Count - 1, LogFile.OffSetTime);

            // Only a smaller candidate is stored; a top channel that runs past EndTime leaves it
            // unchanged.
            if (end < LogFile.EndTime)
            {
                LogFile.EndTime = end;
            }
        }
        /// <summary>
        /// Moves the time origin to the start of the last run of 1s in the validated two-step
        /// digital channel, when that channel exists. The scan keeps the time of the first 1 in
        /// each run and drops it at each 0, so the last run wins. Example: values 0, 1, 1, 0, 1
        /// give the time of index 4. Values other than 0 and 1 neither start nor end a run. Without
        /// the channel, nothing changes.
        /// </summary>
        private void LocateStartTime()
        {
            var twoStepEnum = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;

            var twoStepDigitalChannel = LogFile.Channels.Where(x => x.ChannelType == twoStepEnum).FirstOrDefault();

            if (twoStepDigitalChannel != null)
            {
                bool startLocated = false;
                // Stays 0 when the channel never reads 1, and that 0 is still written to
                // OffSetTime below.
                double offSetTime = 0;

                for (int i = 0; i < twoStepDigitalChannel.Values.Count; i++)
                {
                    if (twoStepDigitalChannel.Values[i] == 1 && !startLocated)
                    {
                        // GetTime is given the offset in force before this scan; the new offset
                        // replaces it only after the loop ends.
                        offSetTime = twoStepDigitalChannel.GetTime(i, LogFile.OffSetTime);
                        startLocated = true;
                    }
                    else if (twoStepDigitalChannel.Values[i] == 0)
                    {
                        startLocated = false;
                    }
                }

                // Replaces the file's offset, which shifts every later GetTime result that is
                // passed LogFile.OffSetTime.
                LogFile.OffSetTime = offSetTime;

                // A positive offset sets StartTime to -1; a zero or negative offset leaves
                // StartTime as it was.
                if (offSetTime > 0)
                {
                    LogFile.StartTime = -1;
                }

                // The end time is located again with the new OffSetTime passed to GetTime; as
                // before, it can only move earlier.
                LocateEndTime();
            }
        }
        /// <summary>
        /// Appends the math channels whose IDs appear in settings, each built by a LogFile.Create_
        /// method, in the fixed order of the checks below. Nothing is done when LogFile.Adjust is
        /// null. An exception from any Create_ call is swallowed, so a math channel that cannot be
        /// built is left out and the remaining checks still run. settings must be non-null when
        /// Adjust is set, because Find runs outside the try blocks.
        /// </summary>
        private void InsertMathChannels(List<FTManagerChannelConfig> settings)
        {
            if (LogFile.Adjust == null) return;

            // Any channel whose type is in DataloggerFile.MATH_CHANNELS is removed first, so every
            // math channel in the result comes from the Create_ calls below.
            LogFile.Channels.RemoveAll(x => DataloggerFile.MATH_CHANNELS.Contains(x.ChannelType));

            // List.Find returns null when no config has this ChannelID. Duplicate configs with the
            // same ID still add the channel only once.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math) != null)
            {
                try
                {
                    // Each Create_ call runs with the channel list as it stands, including math
                    // channels added by earlier checks.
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
            // Either clutch-slip ID adds the single channel from Create_ClutchSlip_MathChannel;
            // asking for both still adds it once.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Flywheel_Clutch_Slip_Math) != null
                || settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Clutch_Slip_Math) != null)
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
            // Last check. These calls append in this order, and the final sort in UpdateData then
            // reorders everything by Group and Order.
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
        /// Splits the raw cut channel into eighteen channels, one per cut type. Each gets the raw
        /// channel's sample rate, the Cut value type, no smoothing and a 0 to 100 range. Every raw
        /// word fills all eighteen at the same index: the matching type gets the low byte and every
        /// other type gets 0. The channels therefore stay equal in length and aligned in time. A
        /// channel that never gets a positive value is disabled but still added.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            // Each block below configures one cut channel the same way, and only ChannelType
            // differs. Visible and Enable come from DataloggerUtils by type, and Enable may be
            // cleared later if the channel stays at zero.
            DataloggerChannel DataloggerCutControlSecureModeRpmChannelController = new DataloggerChannel();
            DataloggerCutControlSecureModeRpmChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            // Cut channels share the raw channel's rate because they take exactly one value per
            // raw sample.
            DataloggerCutControlSecureModeRpmChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutControlSecureModeRpmChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutControlSecureModeRpmChannelController.Smooth = 0;
            DataloggerCutControlSecureModeRpmChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutControlSecureModeRpmChannelController.ChannelType);
            DataloggerCutControlSecureModeRpmChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutControlSecureModeRpmChannelController.ChannelType);
            DataloggerCutControlSecureModeRpmChannelController.MinValue = 0;
            DataloggerCutControlSecureModeRpmChannelController.MaxValue = 100;

            DataloggerChannel DataloggerCutHardCutRpmChannelController = new DataloggerChannel();
            DataloggerCutHardCutRpmChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            DataloggerCutHardCutRpmChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutHardCutRpmChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutHardCutRpmChannelController.Smooth = 0;
            DataloggerCutHardCutRpmChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutHardCutRpmChannelController.ChannelType);
            DataloggerCutHardCutRpmChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutHardCutRpmChannelController.ChannelType);
            DataloggerCutHardCutRpmChannelController.MinValue = 0;
            DataloggerCutHardCutRpmChannelController.MaxValue = 100;

            DataloggerChannel DataloggerCutBurnoutCutRpmChannelController = new DataloggerChannel();
            DataloggerCutBurnoutCutRpmChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            DataloggerCutBurnoutCutRpmChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutBurnoutCutRpmChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutBurnoutCutRpmChannelController.Smooth = 0;
            DataloggerCutBurnoutCutRpmChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutBurnoutCutRpmChannelController.ChannelType);
            DataloggerCutBurnoutCutRpmChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutBurnoutCutRpmChannelController.ChannelType);
            DataloggerCutBurnoutCutRpmChannelController.MinValue = 0;
            DataloggerCutBurnoutCutRpmChannelController.MaxValue = 100;

            DataloggerChannel DataCutBurnoutCutRpmLimitChannelController = new DataloggerChannel();
            DataCutBurnoutCutRpmLimitChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            DataCutBurnoutCutRpmLimitChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataCutBurnoutCutRpmLimitChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataCutBurnoutCutRpmLimitChannelController.Smooth = 0;
            DataCutBurnoutCutRpmLimitChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataCutBurnoutCutRpmLimitChannelController.ChannelType);
            DataCutBurnoutCutRpmLimitChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataCutBurnoutCutRpmLimitChannelController.ChannelType);
            DataCutBurnoutCutRpmLimitChannelController.MinValue = 0;
            DataCutBurnoutCutRpmLimitChannelController.MaxValue = 100;

            DataloggerChannel DataloggerCutTwoStepCutRpmChannelController = new DataloggerChannel();
            DataloggerCutTwoStepCutRpmChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            DataloggerCutTwoStepCutRpmChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutTwoStepCutRpmChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutTwoStepCutRpmChannelController.Smooth = 0;
            DataloggerCutTwoStepCutRpmChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutTwoStepCutRpmChannelController.ChannelType);
            DataloggerCutTwoStepCutRpmChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutTwoStepCutRpmChannelController.ChannelType);
            DataloggerCutTwoStepCutRpmChannelController.MinValue = 0;
            DataloggerCutTwoStepCutRpmChannelController.MaxValue = 100;

            DataloggerChannel DataloggerCutRevlimiterCutRpmChannelController = new DataloggerChannel();
            DataloggerCutRevlimiterCutRpmChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            DataloggerCutRevlimiterCutRpmChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutRevlimiterCutRpmChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutRevlimiterCutRpmChannelController.Smooth = 0;
            DataloggerCutRevlimiterCutRpmChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutRevlimiterCutRpmChannelController.ChannelType);
            DataloggerCutRevlimiterCutRpmChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutRevlimiterCutRpmChannelController.ChannelType);
            DataloggerCutRevlimiterCutRpmChannelController.MinValue = 0;
            DataloggerCutRevlimiterCutRpmChannelController.MaxValue = 100;

            DataloggerChannel DataloggerCutExternLimitCutChannelController = new DataloggerChannel();
            DataloggerCutExternLimitCutChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            DataloggerCutExternLimitCutChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutExternLimitCutChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutExternLimitCutChannelController.Smooth = 0;
            DataloggerCutExternLimitCutChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutExternLimitCutChannelController.ChannelType);
            DataloggerCutExternLimitCutChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutExternLimitCutChannelController.ChannelType);
            DataloggerCutExternLimitCutChannelController.MinValue = 0;
            DataloggerCutExternLimitCutChannelController.MaxValue = 100;

            // In the split loop this channel receives the values of
            // CutTypeEnum.CUT_DRIVESHAFT_LIMIT.
            DataloggerChannel DataloggerCutDrvshftLimiterChannelController = new DataloggerChannel();
            DataloggerCutDrvshftLimiterChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            DataloggerCutDrvshftLimiterChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutDrvshftLimiterChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutDrvshftLimiterChannelController.Smooth = 0;
            DataloggerCutDrvshftLimiterChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutDrvshftLimiterChannelController.ChannelType);
            DataloggerCutDrvshftLimiterChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutDrvshftLimiterChannelController.ChannelType);
            DataloggerCutDrvshftLimiterChannelController.MinValue = 0;
            DataloggerCutDrvshftLimiterChannelController.MaxValue = 100;

            DataloggerChannel DataloggerCutThreeStepCutChannelController = new DataloggerChannel();
            DataloggerCutThreeStepCutChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            DataloggerCutThreeStepCutChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutThreeStepCutChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutThreeStepCutChannelController.Smooth = 0;
            DataloggerCutThreeStepCutChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutThreeStepCutChannelController.ChannelType);
            DataloggerCutThreeStepCutChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutThreeStepCutChannelController.ChannelType);
            DataloggerCutThreeStepCutChannelController.MinValue = 0;
            DataloggerCutThreeStepCutChannelController.MaxValue = 100;

            DataloggerChannel DataloggerCutMsdCutSecureRpmChannelController = new DataloggerChannel();
            DataloggerCutMsdCutSecureRpmChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            DataloggerCutMsdCutSecureRpmChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutMsdCutSecureRpmChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutMsdCutSecureRpmChannelController.Smooth = 0;
            DataloggerCutMsdCutSecureRpmChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutMsdCutSecureRpmChannelController.ChannelType);
            DataloggerCutMsdCutSecureRpmChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutMsdCutSecureRpmChannelController.ChannelType);
            DataloggerCutMsdCutSecureRpmChannelController.MinValue = 0;
            DataloggerCutMsdCutSecureRpmChannelController.MaxValue = 100;

            // The last eight channel types have no _Index suffix; each is still matched with the
            // CutTypeEnum member of the same name below.
            DataloggerChannel DataloggerCutWheelieChannelController = new DataloggerChannel();
            DataloggerCutWheelieChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            DataloggerCutWheelieChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutWheelieChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutWheelieChannelController.Smooth = 0;
            DataloggerCutWheelieChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutWheelieChannelController.ChannelType);
            DataloggerCutWheelieChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutWheelieChannelController.ChannelType);
            DataloggerCutWheelieChannelController.MinValue = 0;
            DataloggerCutWheelieChannelController.MaxValue = 100;

            DataloggerChannel DataloggerCutDavisChannelController = new DataloggerChannel();
            DataloggerCutDavisChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            DataloggerCutDavisChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutDavisChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutDavisChannelController.Smooth = 0;
            DataloggerCutDavisChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutDavisChannelController.ChannelType);
            DataloggerCutDavisChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutDavisChannelController.ChannelType);
            DataloggerCutDavisChannelController.MinValue = 0;
            DataloggerCutDavisChannelController.MaxValue = 100;

            DataloggerChannel DataloggerCutGearChangeOutChannelController = new DataloggerChannel();
            DataloggerCutGearChangeOutChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            DataloggerCutGearChangeOutChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutGearChangeOutChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutGearChangeOutChannelController.Smooth = 0;
            DataloggerCutGearChangeOutChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutGearChangeOutChannelController.ChannelType);
            DataloggerCutGearChangeOutChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutGearChangeOutChannelController.ChannelType);
            DataloggerCutGearChangeOutChannelController.MinValue = 0;
            DataloggerCutGearChangeOutChannelController.MaxValue = 100;

            DataloggerChannel DataloggerCutGearChangeChannelController = new DataloggerChannel();
            DataloggerCutGearChangeChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            DataloggerCutGearChangeChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutGearChangeChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutGearChangeChannelController.Smooth = 0;
            DataloggerCutGearChangeChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutGearChangeChannelController.ChannelType);
            DataloggerCutGearChangeChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutGearChangeChannelController.ChannelType);
            DataloggerCutGearChangeChannelController.MinValue = 0;
            DataloggerCutGearChangeChannelController.MaxValue = 100;

            DataloggerChannel DataloggerCutPitLimitChannelController = new DataloggerChannel();
            DataloggerCutPitLimitChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            DataloggerCutPitLimitChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutPitLimitChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutPitLimitChannelController.Smooth = 0;
            DataloggerCutPitLimitChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutPitLimitChannelController.ChannelType);
            DataloggerCutPitLimitChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutPitLimitChannelController.ChannelType);
            DataloggerCutPitLimitChannelController.MinValue = 0;
            DataloggerCutPitLimitChannelController.MaxValue = 100;

            DataloggerChannel DataloggerCutTractionChannelController = new DataloggerChannel();
            DataloggerCutTractionChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            DataloggerCutTractionChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutTractionChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutTractionChannelController.Smooth = 0;
            DataloggerCutTractionChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutTractionChannelController.ChannelType);
            DataloggerCutTractionChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutTractionChannelController.ChannelType);
            DataloggerCutTractionChannelController.MinValue = 0;
            DataloggerCutTractionChannelController.MaxValue = 100;

            DataloggerChannel DataloggerCutAlsChannelController = new DataloggerChannel();
            DataloggerCutAlsChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            DataloggerCutAlsChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutAlsChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutAlsChannelController.Smooth = 0;
            DataloggerCutAlsChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutAlsChannelController.ChannelType);
            DataloggerCutAlsChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutAlsChannelController.ChannelType);
            DataloggerCutAlsChannelController.MinValue = 0;
            DataloggerCutAlsChannelController.MaxValue = 100;

            DataloggerChannel DataloggerCutGearChgMngrChannelController = new DataloggerChannel();
            DataloggerCutGearChgMngrChannelController.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            DataloggerCutGearChgMngrChannelController.SampleRate = cutChannelBuffer.SampleRate;
            DataloggerCutGearChgMngrChannelController.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            DataloggerCutGearChgMngrChannelController.Smooth = 0;
            DataloggerCutGearChgMngrChannelController.Visible = DataloggerUtils.GetVisibleChannels(DataloggerCutGearChgMngrChannelController.ChannelType);
            DataloggerCutGearChgMngrChannelController.Enable = DataloggerUtils.GetEnabledChannels(DataloggerCutGearChgMngrChannelController.ChannelType);
            DataloggerCutGearChgMngrChannelController.MinValue = 0;
            DataloggerCutGearChgMngrChannelController.MaxValue = 100;

            // Runs once per raw sample, so every cut channel ends with exactly
            // cutChannelBuffer.Values.Count values.
            for (int x = 0; x < cutChannelBuffer.Values.Count; x++)
            {
                double value = cutChannelBuffer.Values[x];

                // Values outside 0 to 65535 become 0, which stops Convert.ToUInt16 from throwing
                // OverflowException. That conversion rounds fractional values to the nearest
                // integer, with ties going to even.
                if (value > 65535 || value < 0) value = 0;

                // The byte from GetHighByte is cast to CutTypeEnum and picks the channel; the byte
                // from GetLowByte is the value stored, so stored values lie between 0 and 255.
                // Example: if the cast gives CUT_HARD_CUT_RPM and the low byte is 50, the hard-cut
                // channel gets 50 and the other seventeen get 0. A cut type matching none of the
                // members tested below gives 0 to every channel.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(value));
                double cutValueRpm = BitMisc.GetLowByte(Convert.ToUInt16(value));

                // Each pair below adds either the value or 0, never nothing, which keeps all
                // channels index-aligned with the raw samples.
                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM) DataloggerCutControlSecureModeRpmChannelController.Values.Add(cutValueRpm);
                else DataloggerCutControlSecureModeRpmChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM) DataloggerCutHardCutRpmChannelController.Values.Add(cutValueRpm);
                else DataloggerCutHardCutRpmChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM) DataloggerCutBurnoutCutRpmChannelController.Values.Add(cutValueRpm);
                else DataloggerCutBurnoutCutRpmChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM) DataCutBurnoutCutRpmLimitChannelController.Values.Add(cutValueRpm);
                else DataCutBurnoutCutRpmLimitChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM) DataloggerCutTwoStepCutRpmChannelController.Values.Add(cutValueRpm);
                else DataloggerCutTwoStepCutRpmChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL) DataloggerCutRevlimiterCutRpmChannelController.Values.Add(cutValueRpm);
                else DataloggerCutRevlimiterCutRpmChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT) DataloggerCutExternLimitCutChannelController.Values.Add(cutValueRpm);
                else DataloggerCutExternLimitCutChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT) DataloggerCutDrvshftLimiterChannelController.Values.Add(cutValueRpm);
                else DataloggerCutDrvshftLimiterChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM) DataloggerCutThreeStepCutChannelController.Values.Add(cutValueRpm);
                else DataloggerCutThreeStepCutChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM) DataloggerCutMsdCutSecureRpmChannelController.Values.Add(cutValueRpm);
                else DataloggerCutMsdCutSecureRpmChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL) DataloggerCutWheelieChannelController.Values.Add(cutValueRpm);
                else DataloggerCutWheelieChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL) DataloggerCutDavisChannelController.Values.Add(cutValueRpm);
                else DataloggerCutDavisChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL) DataloggerCutGearChangeOutChannelController.Values.Add(cutValueRpm);
                else DataloggerCutGearChangeOutChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL) DataloggerCutGearChangeChannelController.Values.Add(cutValueRpm);
                else DataloggerCutGearChangeChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_PITLIMIT_CTRL) DataloggerCutPitLimitChannelController.Values.Add(cutValueRpm);
                else DataloggerCutPitLimitChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_TRACTION_CTRL) DataloggerCutTractionChannelController.Values.Add(cutValueRpm);
                else DataloggerCutTractionChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_ALS_CTRL) DataloggerCutAlsChannelController.Values.Add(cutValueRpm);
                else DataloggerCutAlsChannelController.Values.Add(0);

                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHGMNGR_CTRL) DataloggerCutGearChgMngrChannelController.Values.Add(cutValueRpm);
                else DataloggerCutGearChgMngrChannelController.Values.Add(0);
            }


            // A channel with no positive value in the whole log is disabled but still appended.
            // InsertDigitalChannels, by contrast, drops disabled channels.
            if (DataloggerCutControlSecureModeRpmChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutControlSecureModeRpmChannelController.Enable = false;
            LogFile.Channels.Add(DataloggerCutControlSecureModeRpmChannelController);

            if (DataloggerCutHardCutRpmChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutHardCutRpmChannelController.Enable = false;
            LogFile.Channels.Add(DataloggerCutHardCutRpmChannelController);

            if (DataloggerCutBurnoutCutRpmChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutBurnoutCutRpmChannelController.Enable = false;
            LogFile.Channels.Add(DataloggerCutBurnoutCutRpmChannelController);

            if (DataCutBurnoutCutRpmLimitChannelController.Values.Where(x => x > 0).Count() == 0) DataCutBurnoutCutRpmLimitChannelController.Enable = false;
            LogFile.Channels.Add(DataCutBurnoutCutRpmLimitChannelController);

            if (DataloggerCutTwoStepCutRpmChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutTwoStepCutRpmChannelController.Enable = false;
            LogFile.Channels.Add(DataloggerCutTwoStepCutRpmChannelController);

            if (DataloggerCutRevlimiterCutRpmChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutRevlimiterCutRpmChannelController.Enable = false;
            LogFile.Channels.Add(DataloggerCutRevlimiterCutRpmChannelController);

            if (DataloggerCutExternLimitCutChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutExternLimitCutChannelController.Enable = false;
            LogFile.Channels.Add(DataloggerCutExternLimitCutChannelController);

            if (DataloggerCutDrvshftLimiterChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutDrvshftLimiterChannelController.Enable = false;
            LogFile.Channels.Add(DataloggerCutDrvshftLimiterChannelController);

            if (DataloggerCutThreeStepCutChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutThreeStepCutChannelController.Enable = false;
            LogFile.Channels.Add(DataloggerCutThreeStepCutChannelController);

            if (DataloggerCutMsdCutSecureRpmChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutMsdCutSecureRpmChannelController.Enable = false;
            LogFile.Channels.Add(DataloggerCutMsdCutSecureRpmChannelController);

            if (DataloggerCutWheelieChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutWheelieChannelController.Enable = false;
            LogFile.Channels.Add(DataloggerCutWheelieChannelController);

            if (DataloggerCutDavisChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutDavisChannelController.Enable = false;
            LogFile.Channels.Add(DataloggerCutDavisChannelController);

            if (DataloggerCutGearChangeOutChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutGearChangeOutChannelController.Enable = false;
            LogFile.Channels.Add(DataloggerCutGearChangeOutChannelController);

            if (DataloggerCutGearChangeChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutGearChangeChannelController.Enable = false;
            LogFile.Channels.Add(DataloggerCutGearChangeChannelController);

            if (DataloggerCutPitLimitChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutPitLimitChannelController.Enable = false;
            LogFile.Channels.Add(DataloggerCutPitLimitChannelController);

            if (DataloggerCutTractionChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutTractionChannelController.Enable = false;
            LogFile.Channels.Add(DataloggerCutTractionChannelController);

            if (DataloggerCutAlsChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutAlsChannelController.Enable = false;
            LogFile.Channels.Add(DataloggerCutAlsChannelController);

            if (DataloggerCutGearChgMngrChannelController.Values.Where(x => x > 0).Count() == 0) DataloggerCutGearChgMngrChannelController.Enable = false;
            // All eighteen cut channels are appended in this fixed order; the final sort in
            // UpdateData reorders them by Group and Order.
            LogFile.Channels.Add(DataloggerCutGearChgMngrChannelController);
        }

        /// <summary>
        /// Appends the enabled channels from a decoder's list to LogFile.Channels in list order.
        /// Disabled ones are skipped, and an empty list adds nothing.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            // ToList takes the matches before any Add, so the loop enumerates a separate list
            // rather than the one being appended to.
            var digitalChannels = list.Where(x => x.Enable).ToList();

            foreach (var item in digitalChannels)
            {
                LogFile.Channels.Add(item);
            }
        }
    }
}
