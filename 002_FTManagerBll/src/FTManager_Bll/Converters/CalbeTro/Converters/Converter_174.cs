/*
 * Parses a raw datalogger log, given as a list of 16-bit words, into the DataloggerFile passed to
 * the constructor, which UpdateData fills in place. UpdateData reads a fixed header (marker,
 * counters, ten digital descriptors and one cut descriptor) and then one type/rate pair for each
 * remaining channel. It sorts the channels by sample rate and deals the following words out to
 * them on a repeating 1000-tick schedule. The raw digital, cut and flag channels are then expanded
 * into per-signal channels and the raw ones are removed. Finally it sets colours, groups and
 * order, adds the math channels named in the settings, sorts by group and order, and
 * LocateStartTime shifts the time offset and trims EndTime through LocateEndTime.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using static FTManager_Bll.CalbeTro.DataloggerChannel;
using static FTManager_Bll.CalbeTro.DataloggerFile;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
    /// <summary>
    /// Keeps no state besides LogFile, so every call to UpdateData overwrites the results of any
    /// earlier parse held in that object.
    /// </summary>
    public class Converter_174 : IConverter
    {

        /// <summary>
        /// Passed to GetMeasureValue when each sample is scaled; the version word read from the
        /// buffer is only stored in LogFile.Version.
        /// </summary>
        private static readonly int VERSION = 174;


        /// <summary>
        /// Written throughout UpdateData (Channels is replaced, header fields are overwritten).
        /// Adjust, TopChannel, OffSetTime and EndTime are also read from it as inputs, so the
        /// caller's EndTime acts as an upper bound that parsing can only lower.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        public Converter_174(DataloggerFile logFile)
        {
            LogFile = logFile;
        }


        /// <summary>
        /// Reads word 2, the same slot UpdateData stores in LogFile.AdjustID, without checking the
        /// start marker. For example, [0xAAAA, 174, 12, ...] gives 12, while a buffer of two words
        /// or fewer gives -1.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {

            if (buffer.Count > 2)
                return buffer[2];
            else
                return -1;

        }


        /// <summary>
        /// Word layout as consumed through the running index i: 0 marker, 1 version, 2 adjust id, 3
        /// channel count, 4–11 four 32-bit counters, 12–31 ten digital descriptors of two words
        /// each, 32–33 cut type and rate, then one type/rate pair per analog channel, then samples.
        /// An empty buffer throws from the List indexer before the marker message can be built.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {

            int i = 0;

            #region identifier        
            // The cast is unchecked because 0xAAAA does not fit in a short; the comparison is made
            // against the same bit pattern after it wraps to a negative value.
            if (buffer[i++] != unchecked((short)0xAAAA))
                throw new Exception("Identificador de inicio de log inválido => 0x" + (buffer[0]).ToString("X4"));

            #endregion


            #region basic config
            // A fresh list, so parsing again into the same LogFile does not keep channels from an
            // earlier parse.
            LogFile.Channels = new List<DataloggerChannel>();


            // Set from the DataloggerFile constant, not read from the buffer.
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[i++];
            LogFile.AdjustID = buffer[i++];
            // Counts every channel described in the header, including the ten digital temporaries
            // and the cut channel; the analog descriptor loop below runs up to this total.
            LogFile.ChannelsCount = buffer[i++];

            // C# evaluates arguments left to right, so each MakeUInt gets two consecutive words
            // with the lower-indexed word first; the four counters occupy words 4–11.
            LogFile.OdometerTotal = BitMisc.MakeUInt((UInt16)buffer[i++], (UInt16)buffer[i++]);
            LogFile.OdometerPartial = BitMisc.MakeUInt((UInt16)buffer[i++], (UInt16)buffer[i++]);
            LogFile.HourmeterTotal = BitMisc.MakeUInt((UInt16)buffer[i++], (UInt16)buffer[i++]);
            LogFile.HourmeterPartial = BitMisc.MakeUInt((UInt16)buffer[i++], (UInt16)buffer[i++]);


            // Each descriptor consumes two words (12–31 across the ten). These objects later
            // decode the raw samples collected in d0–d9, and here they supply each temporary
            // channel's SampleRate.
            DataloggerDigitalChannel ch0 = new DataloggerDigitalChannel(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel2 ch1 = new DataloggerDigitalChannel2(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel3 ch2 = new DataloggerDigitalChannel3(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel4 ch3 = new DataloggerDigitalChannel4(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel5 ch4 = new DataloggerDigitalChannel5(buffer[i++], buffer[i++]);

            DataloggerDigitalChannel6 ch5 = new DataloggerDigitalChannel6(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel7 ch6 = new DataloggerDigitalChannel7(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel8 ch7 = new DataloggerDigitalChannel8(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel9 ch8 = new DataloggerDigitalChannel9(buffer[i++], buffer[i++]);
            DataloggerDigitalChannel10 ch9 = new DataloggerDigitalChannel10(buffer[i++], buffer[i++]);

            // d0–d9 are temporary raw channels that only collect sampled words. Only type and rate
            // are set, and all ten are removed once decoded.
            var d0 = new DataloggerChannel();
            d0.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            d0.SampleRate = ch0.SampleRate;
            LogFile.Channels.Add(d0);

            var d1 = new DataloggerChannel();
            d1.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            d1.SampleRate = ch1.SampleRate;
            LogFile.Channels.Add(d1);

            var d2 = new DataloggerChannel();
            d2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            d2.SampleRate = ch2.SampleRate;
            LogFile.Channels.Add(d2);

            var d3 = new DataloggerChannel();
            d3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel4Index;
            d3.SampleRate = ch3.SampleRate;
            LogFile.Channels.Add(d3);

            var d4 = new DataloggerChannel();
            d4.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel5Index;
            d4.SampleRate = ch4.SampleRate;
            LogFile.Channels.Add(d4);

            var d5 = new DataloggerChannel();
            d5.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel6Index;
            d5.SampleRate = ch5.SampleRate;
            LogFile.Channels.Add(d5);

            var d6 = new DataloggerChannel();
            d6.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel7Index;
            d6.SampleRate = ch6.SampleRate;
            LogFile.Channels.Add(d6);

            var d7 = new DataloggerChannel();
            d7.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel8Index;
            d7.SampleRate = ch7.SampleRate;
            LogFile.Channels.Add(d7);

            var d8 = new DataloggerChannel();
            d8.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel9Index;
            d8.SampleRate = ch8.SampleRate;
            LogFile.Channels.Add(d8);

            var d9 = new DataloggerChannel();
            d9.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel10Index;
            d9.SampleRate = ch9.SampleRate;
            LogFile.Channels.Add(d9);



            // Cut Channel
            var cutChannel = new DataloggerChannel();
            // Words 32–33 describe the packed cut channel. Like d0–d9, it takes part in sampling
            // and is removed after InsertCutChannel expands it.
            cutChannel.ChannelType = ((int)buffer[i++]).TryParseEnum<InSensor.MeasureTypeEnum>(cutChannel.ChannelType);
            cutChannel.SampleRate = buffer[i++];
            LogFile.Channels.Add(cutChannel);

            #endregion





            // v.1 Common data insertions
            for (int ch = LogFile.Channels.Count; ch < LogFile.ChannelsCount; ch++)
            {

                // At this point Channels.Count is 11 (ten digital plus cut), so ChannelsCount - 11
                // descriptor pairs follow. For example, with ChannelsCount 15 the loop reads words
                // 34–41, and sampling starts at word 42.
                DataloggerChannel analogChannel = new DataloggerChannel();

                try
                {
                    analogChannel.ChannelType = ((int)buffer[i++]).TryParseEnum<InSensor.MeasureTypeEnum>(analogChannel.ChannelType);
                    analogChannel.SampleRate = buffer[i++];
                    // Enable, Visible and Smooth come from per-type lookups, so whether a channel
                    // shows up by default depends on its measure type alone.
                    analogChannel.Enable = analogChannel.ChannelType.GetEnabledChannels();
                    analogChannel.Visible = analogChannel.ChannelType.GetVisibleChannels();
                    analogChannel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, analogChannel.ChannelType);

                    analogChannel.MinValue = analogChannel.ChannelType.GetMeasureMinValue(LogFile.Adjust);
                    analogChannel.MaxValue = analogChannel.ChannelType.GetMeasureMaxValue(LogFile.Adjust);

                    analogChannel.FixScale = analogChannel.ChannelType.GetFixedScaleConfig();

                    analogChannel.MinValue = 0.0;
                    analogChannel.MaxValue = 1.0;

                    // Only these descriptor channels are marked Analog; the temporary digital and
                    // cut channels keep whatever default ChannelValueType the class gives them.
                    analogChannel.ChannelValueType = ChannelValueTypeEnum.Analog;
                    LogFile.Channels.Add(analogChannel);


                    // The channel is already added when this throws, so the parse stops with
                    // LogFile.Channels partly built. A zero rate would make time % rate NaN in the
                    // sampling loop, so that channel could never match.
                    if (analogChannel.SampleRate == 0)
                        throw new Exception("Não é possível montar o log: Sample inválido.");


                }
                catch (Exception e)
                {


                    Console.WriteLine(e);
                    throw e;
                }

            }







            // Sort channels by sample
            LogFile.Channels = LogFile
                .Channels
                .OrderBy(x => x.SampleRate)
                .ToList();






            // READING VALUES
            while (i < buffer.Count)
            {

                // SampleRate acts as a period in ticks. Within each tick, channels are visited in
                // the ascending-rate order set just above, and each one whose rate divides the
                // tick takes the next word, so the buffer's interleaving depends on that sort.
                // OrderBy is stable, so equal rates keep header order. For example, with rates 1,
                // 2 and 5, tick 1 reads one word, tick 2 reads two, and tick 10 reads three.
                for (int time = 1; time <= 1000; time++)
                {

                    // A channel of rate r gets 1000 / r samples per block of 1000 ticks. For
                    // example, rate 4 gets 250.
                    foreach (var ch in LogFile.Channels)
                    {

                        // Check if current index must be insered on this channel
                        double rest = Convert.ToDouble(time) % Convert.ToDouble(ch.SampleRate);
                        // Modulo on doubles gives exactly 0 for whole-number rates that divide the
                        // tick.
                        if (rest == 0)
                        {

                            // When the data ends partway through a block, this guard stops the
                            // reads and the remaining ticks do nothing. The outer while then exits
                            // because i has reached Count.
                            if (i < buffer.Count)
                                ch.Values.Add(ch.ChannelType.GetMeasureValue(buffer[i++], LogFile.Adjust, VERSION));

                        }


                    }
                }

            }
            
            // Runs while the temporary channels are still present and sorted by sample rate.
            LocateEndTime();




            // Cut channels
            InsertCutChannel(cutChannel);




            // Each decoder receives the raw samples collected in its temporary channel and fills
            // its own Channels list from them.
            ch0.UpdateValues(d0);
            ch1.UpdateValues(d1);
            ch2.UpdateValues(d2);
            ch3.UpdateValues(d3);
            ch4.UpdateValues(d4);

            ch5.UpdateValues(d5);
            ch6.UpdateValues(d6);
            ch7.UpdateValues(d7);
            ch8.UpdateValues(d8);
            ch9.UpdateValues(d9);


            // Only sub-channels whose Enable is true are added; disabled ones are dropped rather
            // than kept hidden.
            InsertDigitalChannels(ch0.Channels);
            InsertDigitalChannels(ch1.Channels);
            InsertDigitalChannels(ch2.Channels);
            InsertDigitalChannels(ch3.Channels);
            InsertDigitalChannels(ch4.Channels);

            InsertDigitalChannels(ch5.Channels);
            InsertDigitalChannels(ch6.Channels);
            InsertDigitalChannels(ch7.Channels);
            InsertDigitalChannels(ch8.Channels);
            InsertDigitalChannels(ch9.Channels);


            // Remove Temporary Channel
            LogFile.Channels.Remove(d0);
            // Removal is by reference, so only the raw temporaries go; the decoded sub-channels
            // added above remain.
            LogFile.Channels.Remove(d1);
            LogFile.Channels.Remove(d2);
            LogFile.Channels.Remove(d3);
            LogFile.Channels.Remove(d4);

            LogFile.Channels.Remove(d5);
            LogFile.Channels.Remove(d6);
            LogFile.Channels.Remove(d7);
            LogFile.Channels.Remove(d8);
            LogFile.Channels.Remove(d9);


            
            // The packed cut channel is dropped once InsertCutChannel has added its 18 decoded
            // channels.
            LogFile.Channels.Remove(cutChannel);




            #region removing physical data

            // Physical ExtIgn Flags remove
            var flags = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgn_FlagsIndex).FirstOrDefault();
            // A flags channel arrives as one of the analog descriptors. FirstOrDefault means only
            // the first channel of this type is expanded, and any later duplicate stays as a plain
            // channel.
            if (flags != null)
            {
                // Built with the raw channel's SampleRate, so the decoded sub-channels share its
                // time base.
                var veldeNixFlags = new DataloggerDigitalVeldeNixFlags(flags.SampleRate); //PageSample vindo do datalogger
                veldeNixFlags.UpdateValues(flags);

                InsertDigitalChannels(veldeNixFlags.Channels);

                LogFile.Channels.Remove(flags);
            }




            // Physical ExtIgnB Flags remove
            var flags2 = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.ExtIgnB_FlagsIndex).FirstOrDefault();
            // Same expansion as above for the second ignition flags channel.
            if (flags2 != null)
            {
                var veldeNixFlags = new DataloggerDigitalVeldeNixFlags(flags2.SampleRate); //PageSample vindo do datalogger
                veldeNixFlags.UpdateValues(flags2);

                InsertDigitalChannels(veldeNixFlags.Channels);

                LogFile.Channels.Remove(flags2);
            }




            // Physical Advanced Diag remove
            var advanceDiag = LogFile.Channels.Where(x => x.ChannelType == InSensor.MeasureTypeEnum.AdvancedDiagChannelIndex).FirstOrDefault();
            // Same expansion pattern for the advanced diagnostic channel: decode, add the enabled
            // sub-channels, then remove the raw channel.
            if (advanceDiag != null)
            {
                var advancedDiag = new DataloggerDigitalAdvancedDiag(advanceDiag.SampleRate); //PageSample vindo do datalogger
                advancedDiag.UpdateValues(advanceDiag);

                InsertDigitalChannels(advancedDiag.Channels);


                LogFile.Channels.Remove(advanceDiag);
            }


            #endregion




            // Runs before InsertMathChannels, so math channels are not given colour, group or
            // order by this loop and keep what their Create_ methods set.
            for(int chi = 0; chi < LogFile.Channels.Count; chi++)
            {
                LogFile.Channels[chi].ColorR = LogFile.Channels[chi].ChannelType.GetChannelColor().R;
                LogFile.Channels[chi].ColorG = LogFile.Channels[chi].ChannelType.GetChannelColor().G;
                LogFile.Channels[chi].ColorB = LogFile.Channels[chi].ChannelType.GetChannelColor().B;
                // Group and Order are the keys of the final sort below; a type whose lookups
                // return equal values keeps its relative position, because OrderBy/ThenBy are
                // stable.
                LogFile.Channels[chi].Group = LogFile.Channels[chi].ChannelType.GetGroupChannels();
                LogFile.Channels[chi].Order = LogFile.Channels[chi].ChannelType.GetOrderChannels();
            }



            // settings is read only when LogFile.Adjust is non-null; a null list in that case
            // throws on the first Find.
            InsertMathChannels(settings);



            // reordenando canais !!IMPORTANT!!
            LogFile.Channels = LogFile
                .Channels
                .OrderBy(x => x.Group)
                .ThenBy(x => x.Order)
                .ToList();





            // Called last so its search runs over the final channel list, and so the offset it
            // sets is used when LocateEndTime re-checks EndTime.
            LocateStartTime();
        }




        /// <summary>
        /// Can only lower EndTime, never raise it. The time is that of the last sample index of
        /// the TopChannel, measured on its own time base. If TopChannel is not found, EndTime
        /// is left unchanged.
        /// </summary>
        private void LocateEndTime()
        {

            // Find end time
            double endtime = LogFile.EndTime;


            // The channel's last value index is turned into a time with the current OffSetTime, so
            // moving the offset moves the computed end time.
            var channel = LogFile.GetChannelByType(LogFile.TopChannel);
            if (channel != null)
                endtime = channel.GetTime(channel.Values.Count - 1, LogFile.OffSetTime);

            // Lowering only, so a TopChannel that runs longer than the caller's EndTime leaves
            // EndTime as it was.
            if (endtime < LogFile.EndTime)
                LogFile.EndTime = endtime;

        }





        /// <summary>
        /// Sets OffSetTime to the time of the last rising edge to 1 in the two-step validated
        /// channel, then trims EndTime again. For example, with values 0,1,1,0,1, an edge is taken
        /// at index 1, reset at index 3, and the final start time is the time of index 4. It does
        /// nothing when that channel is absent.
        /// </summary>
        private void LocateStartTime()
        {



            // Locating start time
            var ts = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            // The search uses the final channel list, so it only finds the channel if it survived
            // the Enable filter in InsertDigitalChannels.
            var channel = LogFile.Channels.Where(x => x.ChannelType == ts).FirstOrDefault();

            if (channel != null)
            {

                bool started = false;
                double starttime = 0.0;
                for (int i = 0; i < channel.Values.Count; i++)
                {
                    // A value of 1 takes a time only at the start of a run of ones. A 0 re-arms
                    // the check, and any other value leaves the state unchanged.
                    if (channel.Values[i] == 1 && !started)
                    {
                        // GetTime is given the OffSetTime in effect before this method changes it.
                        starttime = channel.GetTime(i, LogFile.OffSetTime);
                        started = true;
                    }
                    else if (channel.Values[i] == 0)
                        started = false;
                }

                // Overwritten even when no 1 was found, in which case the offset becomes 0.
                LogFile.OffSetTime = starttime;

                // StartTime is set to -1 only when a positive start time was found; otherwise it
                // is left as it was.
                if (starttime > 0)
                    LogFile.StartTime = -1;


                // Re-run because the new offset changes the time computed for the TopChannel's
                // last sample; EndTime can still only drop.
                LocateEndTime();

            }

        }





        /// <summary>
        /// Adds one math channel for each recognised ID present in settings. Creation depends on
        /// LogFile.Adjust and on the channels already in the list.
        /// </summary>
        private void InsertMathChannels(List<FTManagerChannelConfig> settings)
        {

            #region math channels

            // With no Adjust nothing is removed or added, so any math channels already in the list
            // stay.
            if (LogFile.Adjust == null)
                return;


            // Clears math channel types first, so each one appears at most once even if Channels
            // already held one.
            LogFile.Channels.RemoveAll(x => DataloggerFile.MATH_CHANNELS.Contains(x.ChannelType));


            // Each creation is wrapped so that one failed math channel is simply left out while
            // the others are still tried.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_Driveshaft_Math) != null)
                try { LogFile.Channels.Add(LogFile.Create_RpmVsDriveshaft_MathChannel()); } catch { }


            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.DiffSpeed_Math) != null)
                try { LogFile.Channels.Add(LogFile.Create_DiffSpeed_MathChannel()); } catch { }


            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftByDriveShaft_Math) != null)
                try { LogFile.Channels.Add(LogFile.Create_InputshaftByDriveShaft_MathChannel()); } catch { }


            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Rpm_InputshaftBySpeed_Math) != null)
                try { LogFile.Channels.Add(LogFile.Create_InputshaftBySpeed_MathChannel()); } catch { }


            // Either slip ID produces a single clutch slip channel, not one per ID.
            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Flywheel_Clutch_Slip_Math) != null ||
                settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Clutch_Slip_Math) != null)
                try { LogFile.Channels.Add(LogFile.Create_ClutchSlip_MathChannel()); } catch { }



            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.EGT_Average_Math) != null)
                try { LogFile.Channels.Add(LogFile.Create_EgtAverage_MathChannel()); } catch { }


            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlowTotal_Math) != null)
                try { LogFile.Channels.Add(LogFile.Create_TotalFlow_MathChannel()); } catch { }


            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelDiffPress_Math) != null)
                try { LogFile.Channels.Add(LogFile.Create_FuelDiffPress_MathChannel()); } catch { }



            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Inputshaft_Compensed_Math) != null)
                try { LogFile.Channels.Add(LogFile.Create_InputshaftCompensed_MathChannel()); } catch { }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Distance_Math) != null)
                try { LogFile.Channels.Add(LogFile.Create_Distance_MathChannel()); } catch { }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.Boost_FuelFlow_Math) != null)
                try { LogFile.Channels.Add(LogFile.Create_BoostFuelFlow_MathChannel()); } catch { }

            if (settings.Find(x => x.ChannelID == InSensor.MeasureTypeEnum.FuelFlow_RPM_Math) != null)
                try { LogFile.Channels.Add(LogFile.Create_FuelFlowRPM_MathChannel()); } catch { }
            #endregion

        }




        /// <summary>
        /// Splits each packed cut word into 18 channels, one per cut type. Every output gets one
        /// value per input sample, so all share the input's length and SampleRate. A sample goes to
        /// the channel whose type matches its high byte, and the other 17 get 0.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {


            // All 18 channels share these settings: Cut value type, no smoothing, a 0–100 range,
            // and Visible/Enable from the type lookup.
            DataloggerChannel c00 = new DataloggerChannel();
            c00.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            c00.SampleRate = cutChannelBuffer.SampleRate;
            c00.ChannelValueType = ChannelValueTypeEnum.Cut;
            c00.Smooth = 0;
            c00.Visible = c00.ChannelType.GetVisibleChannels();
            c00.Enable = c00.ChannelType.GetEnabledChannels();
            c00.MinValue = 0.0;
            c00.MaxValue = 100.0;


            DataloggerChannel c01 = new DataloggerChannel();
            c01.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            c01.SampleRate = cutChannelBuffer.SampleRate;
            c01.ChannelValueType = ChannelValueTypeEnum.Cut;
            c01.Smooth = 0;
            c01.Visible = c01.ChannelType.GetVisibleChannels();
            c01.Enable = c01.ChannelType.GetEnabledChannels();
            c01.MinValue = 0.0;
            c01.MaxValue = 100.0;


            DataloggerChannel c02 = new DataloggerChannel();
            c02.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            c02.SampleRate = cutChannelBuffer.SampleRate;
            c02.ChannelValueType = ChannelValueTypeEnum.Cut;
            c02.Smooth = 0;
            c02.Visible = c02.ChannelType.GetVisibleChannels();
            c02.Enable = c02.ChannelType.GetEnabledChannels();
            c02.MinValue = 0.0;
            c02.MaxValue = 100.0;


            DataloggerChannel c03 = new DataloggerChannel();
            c03.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            c03.SampleRate = cutChannelBuffer.SampleRate;
            c03.ChannelValueType = ChannelValueTypeEnum.Cut;
            c03.Smooth = 0;
            c03.Visible = c03.ChannelType.GetVisibleChannels();
            c03.Enable = c03.ChannelType.GetEnabledChannels();
            c03.MinValue = 0.0;
            c03.MaxValue = 100.0;


            DataloggerChannel c04 = new DataloggerChannel();
            c04.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            c04.SampleRate = cutChannelBuffer.SampleRate;
            c04.ChannelValueType = ChannelValueTypeEnum.Cut;
            c04.Smooth = 0;
            c04.Visible = c04.ChannelType.GetVisibleChannels();
            c04.Enable = c04.ChannelType.GetEnabledChannels();
            c04.MinValue = 0.0;
            c04.MaxValue = 100.0;


            DataloggerChannel c05 = new DataloggerChannel();
            c05.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            c05.SampleRate = cutChannelBuffer.SampleRate;
            c05.ChannelValueType = ChannelValueTypeEnum.Cut;
            c05.Smooth = 0;
            c05.Visible = c05.ChannelType.GetVisibleChannels();
            c05.Enable = c05.ChannelType.GetEnabledChannels();
            c05.MinValue = 0.0;
            c05.MaxValue = 100.0;


            DataloggerChannel c06 = new DataloggerChannel();
            c06.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            c06.SampleRate = cutChannelBuffer.SampleRate;
            c06.ChannelValueType = ChannelValueTypeEnum.Cut;
            c06.Smooth = 0;
            c06.Visible = c06.ChannelType.GetVisibleChannels();
            c06.Enable = c06.ChannelType.GetEnabledChannels();
            c06.MinValue = 0.0;
            c06.MaxValue = 100.0;


            DataloggerChannel c07 = new DataloggerChannel();
            c07.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            c07.SampleRate = cutChannelBuffer.SampleRate;
            c07.ChannelValueType = ChannelValueTypeEnum.Cut;
            c07.Smooth = 0;
            c07.Visible = c07.ChannelType.GetVisibleChannels();
            c07.Enable = c07.ChannelType.GetEnabledChannels();
            c07.MinValue = 0.0;
            c07.MaxValue = 100.0;


            DataloggerChannel c08 = new DataloggerChannel();
            c08.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            c08.SampleRate = cutChannelBuffer.SampleRate;
            c08.ChannelValueType = ChannelValueTypeEnum.Cut;
            c08.Smooth = 0;
            c08.Visible = c08.ChannelType.GetVisibleChannels();
            c08.Enable = c08.ChannelType.GetEnabledChannels();
            c08.MinValue = 0.0;
            c08.MaxValue = 100.0;


            DataloggerChannel c09 = new DataloggerChannel();
            c09.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            c09.SampleRate = cutChannelBuffer.SampleRate;
            c09.ChannelValueType = ChannelValueTypeEnum.Cut;
            c09.Smooth = 0;
            c09.Visible = c09.ChannelType.GetVisibleChannels();
            c09.Enable = c09.ChannelType.GetEnabledChannels();
            c09.MinValue = 0.0;
            c09.MaxValue = 100.0;


            DataloggerChannel c10 = new DataloggerChannel();
            c10.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            c10.SampleRate = cutChannelBuffer.SampleRate;
            c10.ChannelValueType = ChannelValueTypeEnum.Cut;
            c10.Smooth = 0;
            c10.Visible = c10.ChannelType.GetVisibleChannels();
            c10.Enable = c10.ChannelType.GetEnabledChannels();
            c10.MinValue = 0.0;
            c10.MaxValue = 100.0;


            DataloggerChannel c11 = new DataloggerChannel();
            c11.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            c11.SampleRate = cutChannelBuffer.SampleRate;
            c11.ChannelValueType = ChannelValueTypeEnum.Cut;
            c11.Smooth = 0;
            c11.Visible = c11.ChannelType.GetVisibleChannels();
            c11.Enable = c11.ChannelType.GetEnabledChannels();
            c11.MinValue = 0.0;
            c11.MaxValue = 100.0;


            DataloggerChannel c12 = new DataloggerChannel();
            c12.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            c12.SampleRate = cutChannelBuffer.SampleRate;
            c12.ChannelValueType = ChannelValueTypeEnum.Cut;
            c12.Smooth = 0;
            c12.Visible = c12.ChannelType.GetVisibleChannels();
            c12.Enable = c12.ChannelType.GetEnabledChannels();
            c12.MinValue = 0.0;
            c12.MaxValue = 100.0;


            DataloggerChannel c13 = new DataloggerChannel();
            c13.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            c13.SampleRate = cutChannelBuffer.SampleRate;
            c13.ChannelValueType = ChannelValueTypeEnum.Cut;
            c13.Smooth = 0;
            c13.Visible = c13.ChannelType.GetVisibleChannels();
            c13.Enable = c13.ChannelType.GetEnabledChannels();
            c13.MinValue = 0.0;
            c13.MaxValue = 100.0;


            DataloggerChannel c14 = new DataloggerChannel();
            c14.ChannelType = InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL;
            c14.SampleRate = cutChannelBuffer.SampleRate;
            c14.ChannelValueType = ChannelValueTypeEnum.Cut;
            c14.Smooth = 0;
            c14.Visible = c14.ChannelType.GetVisibleChannels();
            c14.Enable = c14.ChannelType.GetEnabledChannels();
            c14.MinValue = 0.0;
            c14.MaxValue = 100.0;


            DataloggerChannel c15 = new DataloggerChannel();
            c15.ChannelType = InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL;
            c15.SampleRate = cutChannelBuffer.SampleRate;
            c15.ChannelValueType = ChannelValueTypeEnum.Cut;
            c15.Smooth = 0;
            c15.Visible = c15.ChannelType.GetVisibleChannels();
            c15.Enable = c15.ChannelType.GetEnabledChannels();
            c15.MinValue = 0.0;
            c15.MaxValue = 100.0;


            DataloggerChannel c16 = new DataloggerChannel();
            c16.ChannelType = InSensor.MeasureTypeEnum.CUT_ALS_CTRL;
            c16.SampleRate = cutChannelBuffer.SampleRate;
            c16.ChannelValueType = ChannelValueTypeEnum.Cut;
            c16.Smooth = 0;
            c16.Visible = c16.ChannelType.GetVisibleChannels();
            c16.Enable = c16.ChannelType.GetEnabledChannels();
            c16.MinValue = 0.0;
            c16.MaxValue = 100.0;


            DataloggerChannel c17 = new DataloggerChannel();
            c17.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHGMNGR_CTRL;
            c17.SampleRate = cutChannelBuffer.SampleRate;
            c17.ChannelValueType = ChannelValueTypeEnum.Cut;
            c17.Smooth = 0;
            c17.Visible = c17.ChannelType.GetVisibleChannels();
            c17.Enable = c17.ChannelType.GetEnabledChannels();
            c17.MinValue = 0.0;
            c17.MaxValue = 100.0;



            // Values hold the scaled doubles produced during sampling, not the raw shorts.
            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {

                double cut = cutChannelBuffer.Values[i];
                // Anything outside 0–0xFFFF becomes 0, giving type 0 with value 0, and the
                // conversion to UInt16 below cannot overflow.
                if (cut > 0xFFFF || cut < 0)
                    cut = 0;


                // High byte selects the cut type and low byte is the value. For example, 0x0532
                // gives type 5 and value 0x32 = 50. Convert.ToUInt16 rounds fractional values to
                // the nearest integer.
                var type = (CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(cut));
                var value = BitMisc.GetLowByte(Convert.ToUInt16(cut));


                // Each branch adds exactly one value, so every cut channel stays index-aligned
                // with the input and the others.
                if (type == CutTypeEnum.CUT_SECURE_MODE_RPM)
                    c00.Values.Add(value);
                else
                    c00.Values.Add(0);

                if (type == CutTypeEnum.CUT_HARD_CUT_RPM)
                    c01.Values.Add(value);
                else
                    c01.Values.Add(0);

                if (type == CutTypeEnum.CUT_BURNOUT_CUT_RPM)
                    c02.Values.Add(value);
                else
                    c02.Values.Add(0);

                if (type == CutTypeEnum.CUT_BURNOUT_LIMIT_RPM)
                    c03.Values.Add(value);
                else
                    c03.Values.Add(0);

                if (type == CutTypeEnum.CUT_TWOSTEP_CUT_RPM)
                    c04.Values.Add(value);
                else
                    c04.Values.Add(0);

                if (type == CutTypeEnum.CUT_REVLIMITER_CTRL)
                    c05.Values.Add(value);
                else
                    c05.Values.Add(0);

                if (type == CutTypeEnum.CUT_EXTERN_LIMIT)
                    c06.Values.Add(value);
                else
                    c06.Values.Add(0);

                if (type == CutTypeEnum.CUT_DRIVESHAFT_LIMIT)
                    c07.Values.Add(value);
                else
                    c07.Values.Add(0);

                if (type == CutTypeEnum.CUT_THREESTEP_CUT_RPM)
                    c08.Values.Add(value);
                else
                    c08.Values.Add(0);

                if (type == CutTypeEnum.CUT_MSDCUTSECURE_RPM)
                    c09.Values.Add(value);
                else
                    c09.Values.Add(0);

                if (type == CutTypeEnum.CUT_WHEELIE_CTRL)
                    c10.Values.Add(value);
                else
                    c10.Values.Add(0);

                if (type == CutTypeEnum.CUT_DAVIS_CTRL)
                    c11.Values.Add(value);
                else
                    c11.Values.Add(0);

                if (type == CutTypeEnum.CUT_GEARCHANGEOUT_CTRL)
                    c12.Values.Add(value);
                else
                    c12.Values.Add(0);

                if (type == CutTypeEnum.CUT_GEARCHANGE_CTRL)
                    c13.Values.Add(value);
                else
                    c13.Values.Add(0);

                if (type == CutTypeEnum.CUT_PITLIMIT_CTRL)
                    c14.Values.Add(value);
                else
                    c14.Values.Add(0);

                if (type == CutTypeEnum.CUT_TRACTION_CTRL)
                    c15.Values.Add(value);
                else
                    c15.Values.Add(0);

                if (type == CutTypeEnum.CUT_ALS_CTRL)
                    c16.Values.Add(value);
                else
                    c16.Values.Add(0);

                if (type == CutTypeEnum.CUT_GEARCHGMNGR_CTRL)
                    c17.Values.Add(value);
                else
                    c17.Values.Add(0);
            }



            // A cut channel with no positive value is still added but disabled. This differs from
            // InsertDigitalChannels, which drops disabled channels.
            if (c00.Values.Where(x => x > 0).Count() == 0) c00.Enable = false;
            LogFile.Channels.Add(c00);

            if (c01.Values.Where(x => x > 0).Count() == 0) c01.Enable = false;
            LogFile.Channels.Add(c01);

            if (c02.Values.Where(x => x > 0).Count() == 0) c02.Enable = false;
            LogFile.Channels.Add(c02);

            if (c03.Values.Where(x => x > 0).Count() == 0) c03.Enable = false;
            LogFile.Channels.Add(c03);

            if (c04.Values.Where(x => x > 0).Count() == 0) c04.Enable = false;
            LogFile.Channels.Add(c04);

            if (c05.Values.Where(x => x > 0).Count() == 0) c05.Enable = false;
            LogFile.Channels.Add(c05);

            if (c06.Values.Where(x => x > 0).Count() == 0) c06.Enable = false;
            LogFile.Channels.Add(c06);

            if (c07.Values.Where(x => x > 0).Count() == 0) c07.Enable = false;
            LogFile.Channels.Add(c07);

            if (c08.Values.Where(x => x > 0).Count() == 0) c08.Enable = false;
            LogFile.Channels.Add(c08);

            if (c09.Values.Where(x => x > 0).Count() == 0) c09.Enable = false;
            LogFile.Channels.Add(c09);

            if (c10.Values.Where(x => x > 0).Count() == 0) c10.Enable = false;
            LogFile.Channels.Add(c10);

            if (c11.Values.Where(x => x > 0).Count() == 0) c11.Enable = false;
            LogFile.Channels.Add(c11);

            if (c12.Values.Where(x => x > 0).Count() == 0) c12.Enable = false;
            LogFile.Channels.Add(c12);

            if (c13.Values.Where(x => x > 0).Count() == 0) c13.Enable = false;
            LogFile.Channels.Add(c13);

            if (c14.Values.Where(x => x > 0).Count() == 0) c14.Enable = false;
            LogFile.Channels.Add(c14);

            if (c15.Values.Where(x => x > 0).Count() == 0) c15.Enable = false;
            LogFile.Channels.Add(c15);

            if (c16.Values.Where(x => x > 0).Count() == 0) c16.Enable = false;
            LogFile.Channels.Add(c16);

            if (c17.Values.Where(x => x > 0).Count() == 0) c17.Enable = false;
            LogFile.Channels.Add(c17);

        }




        /// <summary>
        /// Appends only the channels whose Enable is true, in list order; the decoder's list itself
        /// is left unchanged.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {

            var validChannels = list.Where(x => x.Enable).ToList();

            foreach (var chi in validChannels)
                LogFile.Channels.Add(chi);

        }




    }


}
