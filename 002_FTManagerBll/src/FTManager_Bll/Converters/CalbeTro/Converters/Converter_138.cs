/*
 * Decodes one raw datalogger download, given as a list of 16-bit words, into the channel list and
 * timing fields of a DataloggerFile. UpdateData reads a fixed header, then a table of channel
 * descriptors, then interleaved samples, where each channel's SampleRate is the tick interval at
 * which it takes the next word. Four fixed channels carry packed data. They are expanded into
 * separate cut and digital channels, and the packed originals are then dropped. Colours, groups
 * and display order are assigned next, and LocateStartTime and LocateEndTime move the time base to
 * the last 0-to-1 transition of the tracking channel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.CalbeTro.Converters
{
       /// <summary>
       /// Holds no parsing state of its own between calls apart from the LogFile it writes into, so
       /// each UpdateData call rebuilds that file's channel list from scratch.
       /// </summary>
       public class Converter_138 : IConverter
    {
        /// <summary>
        /// Target that UpdateData fills in; its Adjust is passed to every measure lookup and value
        /// conversion during decoding.
        /// </summary>
        public DataloggerFile LogFile { get; set; }

        /// <summary>
        /// Keeps a reference to the caller's file, so every result of UpdateData appears on that
        /// same object.
        /// </summary>
        public Converter_138(DataloggerFile logFile)
        {
            LogFile = logFile;
        }

        /// <summary>
        /// The adjust ID is the third header word; a buffer of two words or fewer yields -1 instead
        /// of throwing, e.g. {x, y} returns -1 while {x, y, 7} returns 7.
        /// </summary>
        public int GetAdjustID(List<short> buffer)
        {
            if (buffer.Count > 2) return buffer[2];
            else return -1;
        }

        /// <summary>
        /// Header layout read here: word 0 start marker, 1 version, 2 adjust ID, 3 total channel
        /// count including the four fixed channels, 4-9 three word pairs for the packed digital
        /// channels, 11 sample rate of the cut channel; from word 12 come two words (type, sample
        /// rate) per remaining channel, then the samples.
        /// </summary>
        public void UpdateData(List<short> buffer, List<FTManagerChannelConfig> settings)
        {
            // Any other first word aborts the conversion before LogFile is touched; the message
            // shows the word as four hex digits, e.g. 0x1234.
            if (buffer[0] != -21846) throw new Exception("Identificador de inicio de log inválido => 0x" + buffer[0].ToString("X4"));

            // Replacing the list means a repeated call starts from an empty channel set instead of
            // appending to earlier results.
            LogFile.Channels = new List<DataloggerChannel>();
            LogFile.FileVersion = DataloggerFile.FILE_VERSION;
            LogFile.Version = buffer[1];
            LogFile.AdjustID = buffer[2];
            LogFile.ChannelsCount = buffer[3];

            // Each decoder object is built from one pair of header words and kept until after
            // sampling, when it receives the filled raw channel and produces the separated
            // channels.
            DataloggerDigitalChannel dataloggerDigitalChannel = new DataloggerDigitalChannel(buffer[4], buffer[5]);
            DataloggerDigitalChannel2 dataloggerDigitalChannel2 = new DataloggerDigitalChannel2(buffer[6], buffer[7]);
            DataloggerDigitalChannel3 dataloggerDigitalChannel3 = new DataloggerDigitalChannel3(buffer[8], buffer[9]);

            // The four fixed channels are added before the described ones so that they take part
            // in the sample interleaving like any other channel; only their type and SampleRate
            // are set at this point.
            DataloggerChannel channelDigital = new DataloggerChannel();
            channelDigital.ChannelType = InSensor.MeasureTypeEnum.DigitalChannelIndex;
            channelDigital.SampleRate = dataloggerDigitalChannel.SampleRate;
            LogFile.Channels.Add(channelDigital);

            DataloggerChannel channelDigital2 = new DataloggerChannel();
            channelDigital2.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel2Index;
            channelDigital2.SampleRate = dataloggerDigitalChannel2.SampleRate;
            LogFile.Channels.Add(channelDigital2);

            DataloggerChannel channelDigital3 = new DataloggerChannel();
            channelDigital3.ChannelType = InSensor.MeasureTypeEnum.DigitalChannel3Index;
            channelDigital3.SampleRate = dataloggerDigitalChannel3.SampleRate;
            LogFile.Channels.Add(channelDigital3);

            DataloggerChannel channelCutIndexBuffer = new DataloggerChannel();
            channelCutIndexBuffer.ChannelType = InSensor.MeasureTypeEnum.IgnCutIndex;
            // The cut channel's rate comes straight from header word 11 rather than from a decoder
            // object.
            channelCutIndexBuffer.SampleRate = buffer[11];
            LogFile.Channels.Add(channelCutIndexBuffer);

            // With ChannelsCount 6, two descriptors are read from words 12-13 and 14-15 and
            // samples start at word 16; a count of 4 or less reads no descriptors and samples
            // start at word 12.
            int position = 12;
            for (int i = 4; i < LogFile.ChannelsCount; i++)
            {
                // Informações básicas do canal
                DataloggerChannel channel = new DataloggerChannel();
                // Reads the type word and advances position; the rate word follows immediately, so
                // these two reads must stay in this order.
                channel.ChannelType = ((int)buffer[position++]).TryParseEnum<InSensor.MeasureTypeEnum>(channel.ChannelType);
                channel.SampleRate = buffer[position++];
                // Enable, visibility, smoothing and fixed scale are looked up by channel type;
                // smoothing is always looked up as for an Analog channel.
                channel.Enable = DataloggerUtils.GetEnabledChannels(channel.ChannelType);
                channel.Visible = DataloggerUtils.GetVisibleChannels(channel.ChannelType);
                channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Analog, channel.ChannelType);
                channel.MinValue = MeasureValueUtils.GetMeasureMinValue(channel.ChannelType, LogFile.Adjust);
                channel.MaxValue = MeasureValueUtils.GetMeasureMaxValue(channel.ChannelType, LogFile.Adjust);
                channel.FixScale = DataloggerUtils.GetFixedScaleConfig(channel.ChannelType);

                channel.MinValue = 0;
                channel.MaxValue = 1;
                channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Analog;

                LogFile.Channels.Add(channel);

                // A zero rate is rejected because the interleaving below uses SampleRate as the
                // modulus; LogFile is already partly overwritten when this throws.
                if (channel.SampleRate == 0) throw new Exception("Não é possível montar o log: Sample inválido.");
            }

            // Sorting by ascending SampleRate fixes the order in which channels consume words
            // within one tick, and the decoding depends on that order; OrderBy is stable, so
            // channels with equal rates keep their descriptor order.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.SampleRate).ToList();
            // Samples are consumed in blocks of 1000 ticks, repeated until the buffer is used up.
            while (position < buffer.Count)
            {
                // On tick i a channel takes the next word when i is a multiple of its SampleRate,
                // so a rate-1 channel takes 1000 words per block and a rate-10 channel takes 100.
                // With rates 1 and 5, ticks 1-4 give one word each to the rate-1 channel, and tick
                // 5 gives one to the rate-1 channel and then one to the rate-5 channel.
                for (int i = 1; i <= 1000; i++)
                {
                    foreach (DataloggerChannel channel in LogFile.Channels)
                    {
                        // Fórmula para inserir valores conforme
                        // taxa de gravação
                        double aux = Convert.ToDouble(i) % Convert.ToDouble(channel.SampleRate);
                        if (aux == 0)
                        {
                            // The guard stops reading at the end of the buffer, so the last block
                            // may be partial and channels later in the order can end up shorter
                            // than earlier ones. Each raw word is converted from its channel type,
                            // the adjust and VERSION.
                            if (position < buffer.Count) channel.Values.Add(MeasureValueUtils.GetMeasureValue(channel.ChannelType, buffer[position++], LogFile.Adjust, VERSION));
                        }
                    }
                }
            }

            // Localiza o EndTime
            LocateEndTime();

            //---------------------------------------
            // Insere dados calculados
            InsertMathChannels();

            //---------------------------------------
            // Separa os canais de corte em canais distintos
            InsertCutChannel(channelCutIndexBuffer);

            //---------------------------------------
            //Separa os canais digitais em canais distintos
            dataloggerDigitalChannel.UpdateValues(channelDigital);
            // Like the first decoder, this must run after sampling, because it reads the raw
            // values collected above.
            dataloggerDigitalChannel2.UpdateValues(channelDigital2);
            dataloggerDigitalChannel3.UpdateValues(channelDigital3);

            // These run after InsertCutChannel, so the separated digital channels follow the cut
            // channels in the list until the final sort.
            InsertDigitalChannels(dataloggerDigitalChannel.Channels);
            InsertDigitalChannels(dataloggerDigitalChannel2.Channels);
            InsertDigitalChannels(dataloggerDigitalChannel3.Channels);
            //---------------------------------------

            // Exclui os canais digitais antigos
            LogFile.Channels.Remove(channelDigital);
            LogFile.Channels.Remove(channelDigital2);
            LogFile.Channels.Remove(channelDigital3);
            // The packed originals are removed only after InsertCutChannel and the decoders have
            // read their values; removing them earlier would leave those steps with no source
            // data.
            LogFile.Channels.Remove(channelCutIndexBuffer);

            // --------------------------------------
            // Reconfigura os canais baixados, incluindo os novos canais inseridos

            for (int i = 0; i < LogFile.Channels.Count; i++)
            {
                // Colour, group and order are looked up by ChannelType for every remaining
                // channel, including the inserted cut and digital ones, which were created without
                // them; GetChannelColor is called once per colour component.
                LogFile.Channels[i].ColorR = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).R;
                LogFile.Channels[i].ColorG = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).G;
                LogFile.Channels[i].ColorB = DataloggerUtils.GetChannelColor(LogFile.Channels[i].ChannelType).B;
                LogFile.Channels[i].Group = DataloggerUtils.GetGroupChannels(LogFile.Channels[i].ChannelType);
                LogFile.Channels[i].Order = DataloggerUtils.GetOrderChannels(LogFile.Channels[i].ChannelType);
            }
            // The final display order is by group and then by order within the group.
            LogFile.Channels = LogFile.Channels.OrderBy(x => x.Group).ThenBy(x => x.Order).ToList();
            //---------------------------------------

            LocateStartTime();
        }

        /// <summary>
        /// Takes the time of the last sample of the TopChannel, as measured on the TopChannel
        /// time base. EndTime only ever moves earlier; a later computed time leaves it unchanged.
        /// </summary>
        private void LocateEndTime()
        {
            // Starts from the current EndTime, so when TopChannel is not in the list the value
            // stays as it was.
            double endTime = LogFile.EndTime;

            DataloggerChannel channel = LogFile.GetChannelByType(LogFile.TopChannel);
            // The index of the last sample is converted with the file's current OffSetTime, so a
            // call made after OffSetTime changes yields a different time.
            if (channel != null) endTime = channel.GetTime(channel.Values.Count - 1, LogFile.OffSetTime);
            if (endTime < LogFile.EndTime) LogFile.EndTime = endTime;
        }

        /// <summary>
        /// Moves the file's time base to the last 0-to-1 transition of the tracking channel.
        /// Scanning 0,1,1,0,1 records a time at index 1, ignores index 2 because the state is still
        /// set, clears at index 3 and records index 4, so LaunchTime ends as the time of index 4.
        /// Values other than 0 and 1 neither set nor clear the state.
        /// </summary>
        private void LocateStartTime()
        {
            InSensor.MeasureTypeEnum tracking = InSensor.MeasureTypeEnum.TwoStep_Validated_Digital_Index;
            // Looked up in the final list, so the channel must be among those that survived the
            // filtering and removals above; if none is found, OffSetTime, StartTime and EndTime
            // are left as they were.
            DataloggerChannel channelTracking = LogFile.Channels.Where(x => x.ChannelType == tracking).FirstOrDefault();

            if (channelTracking != null)
            {

                bool isLaunched = false;
                double LaunchTime = 0;
                for (int i = 0; i < channelTracking.Values.Count; i++)
                {
                    if (channelTracking.Values[i] == 1 && !isLaunched)
                    {
                        // Converted with the offset in place before this method changes it.
                        LaunchTime = channelTracking.GetTime(i, LogFile.OffSetTime);
                        isLaunched = true;
                    }
                    else if (channelTracking.Values[i] == 0)
                    {
                        isLaunched = false;
                    }
                }
                // With no 1 in the channel, LaunchTime stays 0 and becomes the offset; StartTime
                // is set to -1 only for a positive launch time.
                LogFile.OffSetTime = LaunchTime;
                if (LaunchTime > 0) LogFile.StartTime = -1;
                // Recomputed because the end time depends on OffSetTime, which just changed; since
                // LocateEndTime only lowers EndTime, a shift that would make the end later has no
                // effect.
                LocateEndTime();
            }
        }

        private void InsertMathChannels()
        {
            if (LogFile.Adjust == null) return;

            List<DataloggerChannel> lstMathChannels = new List<DataloggerChannel>();

            LogFile.Channels.AddRange(lstMathChannels);
        }

        /// <summary>
        /// Splits the packed cut channel into fourteen channels, one per cut type, each with the
        /// source's SampleRate, Cut value type, no smoothing and a 0-100 range. Each source value
        /// is a word whose high byte selects the cut type and whose low byte is the data; at every
        /// index the matching channel gets the data and the other thirteen get 0, so all fourteen
        /// stay index-aligned with the source.
        /// </summary>
        private void InsertCutChannel(DataloggerChannel cutChannelBuffer)
        {
            DataloggerChannel cutChannel = new DataloggerChannel();
            cutChannel.ChannelType = InSensor.MeasureTypeEnum.CUT_SECURE_MODE_RPM_Index;
            cutChannel.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel.Smooth = 0;
            cutChannel.Visible = DataloggerUtils.GetVisibleChannels(cutChannel.ChannelType);
            cutChannel.Enable = DataloggerUtils.GetEnabledChannels(cutChannel.ChannelType);
            cutChannel.MinValue = 0;
            cutChannel.MaxValue = 100;

            DataloggerChannel cutChannel2 = new DataloggerChannel();
            cutChannel2.ChannelType = InSensor.MeasureTypeEnum.CUT_HARD_CUT_RPM_Index;
            cutChannel2.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel2.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel2.Smooth = 0;
            cutChannel2.Visible = DataloggerUtils.GetVisibleChannels(cutChannel2.ChannelType);
            cutChannel2.Enable = DataloggerUtils.GetEnabledChannels(cutChannel2.ChannelType);
            cutChannel2.MinValue = 0;
            cutChannel2.MaxValue = 100;

            DataloggerChannel cutChannel3 = new DataloggerChannel();
            cutChannel3.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_CUT_RPM_Index;
            cutChannel3.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel3.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel3.Smooth = 0;
            cutChannel3.Visible = DataloggerUtils.GetVisibleChannels(cutChannel3.ChannelType);
            cutChannel3.Enable = DataloggerUtils.GetEnabledChannels(cutChannel3.ChannelType);
            cutChannel3.MinValue = 0;
            cutChannel3.MaxValue = 100;

            DataloggerChannel cutChannel4 = new DataloggerChannel();
            cutChannel4.ChannelType = InSensor.MeasureTypeEnum.CUT_BURNOUT_LIMIT_RPM_Index;
            cutChannel4.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel4.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel4.Smooth = 0;
            cutChannel4.Visible = DataloggerUtils.GetVisibleChannels(cutChannel4.ChannelType);
            cutChannel4.Enable = DataloggerUtils.GetEnabledChannels(cutChannel4.ChannelType);
            cutChannel4.MinValue = 0;
            cutChannel4.MaxValue = 100;

            DataloggerChannel cutChannel5 = new DataloggerChannel();
            cutChannel5.ChannelType = InSensor.MeasureTypeEnum.CUT_TWOSTEP_CUT_RPM_Index;
            cutChannel5.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel5.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel5.Smooth = 0;
            cutChannel5.Visible = DataloggerUtils.GetVisibleChannels(cutChannel5.ChannelType);
            cutChannel5.Enable = DataloggerUtils.GetEnabledChannels(cutChannel5.ChannelType);
            cutChannel5.MinValue = 0;
            cutChannel5.MaxValue = 100;

            DataloggerChannel cutChannel6 = new DataloggerChannel();
            cutChannel6.ChannelType = InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index;
            cutChannel6.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel6.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel6.Smooth = 0;
            cutChannel6.Visible = DataloggerUtils.GetVisibleChannels(cutChannel6.ChannelType);
            cutChannel6.Enable = DataloggerUtils.GetEnabledChannels(cutChannel6.ChannelType);
            cutChannel6.MinValue = 0;
            cutChannel6.MaxValue = 100;

            DataloggerChannel cutChannel7 = new DataloggerChannel();
            cutChannel7.ChannelType = InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index;
            cutChannel7.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel7.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel7.Smooth = 0;
            cutChannel7.Visible = DataloggerUtils.GetVisibleChannels(cutChannel7.ChannelType);
            cutChannel7.Enable = DataloggerUtils.GetEnabledChannels(cutChannel7.ChannelType);
            cutChannel7.MinValue = 0;
            cutChannel7.MaxValue = 100;

            DataloggerChannel cutChannel8 = new DataloggerChannel();
            cutChannel8.ChannelType = InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index;
            cutChannel8.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel8.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel8.Smooth = 0;
            cutChannel8.Visible = DataloggerUtils.GetVisibleChannels(cutChannel8.ChannelType);
            cutChannel8.Enable = DataloggerUtils.GetEnabledChannels(cutChannel8.ChannelType);
            cutChannel8.MinValue = 0;
            cutChannel8.MaxValue = 100;

            DataloggerChannel cutChannel9 = new DataloggerChannel();
            cutChannel9.ChannelType = InSensor.MeasureTypeEnum.CUT_THREESTEP_CUT_RPM_Index;
            cutChannel9.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel9.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel9.Smooth = 0;
            cutChannel9.Visible = DataloggerUtils.GetVisibleChannels(cutChannel9.ChannelType);
            cutChannel9.Enable = DataloggerUtils.GetEnabledChannels(cutChannel9.ChannelType);
            cutChannel9.MinValue = 0;
            cutChannel9.MaxValue = 100;

            DataloggerChannel cutChannel10 = new DataloggerChannel();
            cutChannel10.ChannelType = InSensor.MeasureTypeEnum.CUT_MSDCUTSECURE_RPM_Index;
            cutChannel10.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel10.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel10.Smooth = 0;
            cutChannel10.Visible = DataloggerUtils.GetVisibleChannels(cutChannel10.ChannelType);
            cutChannel10.Enable = DataloggerUtils.GetEnabledChannels(cutChannel10.ChannelType);
            cutChannel10.MinValue = 0;
            cutChannel10.MaxValue = 100;

            DataloggerChannel cutChannel11 = new DataloggerChannel();
            cutChannel11.ChannelType = InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL;
            cutChannel11.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel11.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel11.Smooth = 0;
            cutChannel11.Visible = DataloggerUtils.GetVisibleChannels(cutChannel11.ChannelType);
            cutChannel11.Enable = DataloggerUtils.GetEnabledChannels(cutChannel11.ChannelType);
            cutChannel11.MinValue = 0;
            cutChannel11.MaxValue = 100;

            DataloggerChannel cutChannel12 = new DataloggerChannel();
            cutChannel12.ChannelType = InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL;
            cutChannel12.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel12.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel12.Smooth = 0;
            cutChannel12.Visible = DataloggerUtils.GetVisibleChannels(cutChannel12.ChannelType);
            cutChannel12.Enable = DataloggerUtils.GetEnabledChannels(cutChannel12.ChannelType);
            cutChannel12.MinValue = 0;
            cutChannel12.MaxValue = 100;

            DataloggerChannel cutChannel13 = new DataloggerChannel();
            cutChannel13.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGEOUT_CTRL;
            cutChannel13.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel13.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel13.Smooth = 0;
            cutChannel13.Visible = DataloggerUtils.GetVisibleChannels(cutChannel13.ChannelType);
            cutChannel13.Enable = DataloggerUtils.GetEnabledChannels(cutChannel13.ChannelType);
            cutChannel13.MinValue = 0;
            cutChannel13.MaxValue = 100;

            DataloggerChannel cutChannel14 = new DataloggerChannel();
            cutChannel14.ChannelType = InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL;
            cutChannel14.SampleRate = cutChannelBuffer.SampleRate;
            cutChannel14.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Cut;
            cutChannel14.Smooth = 0;
            cutChannel14.Visible = DataloggerUtils.GetVisibleChannels(cutChannel14.ChannelType);
            cutChannel14.Enable = DataloggerUtils.GetEnabledChannels(cutChannel14.ChannelType);
            cutChannel14.MinValue = 0;
            cutChannel14.MaxValue = 100;

            for (int i = 0; i < cutChannelBuffer.Values.Count; i++)
            {
                double value = cutChannelBuffer.Values[i];
                // Values outside the unsigned 16-bit range become 0 so the conversion below cannot
                // overflow; a 0 yields high and low bytes of 0. Convert.ToUInt16 rounds a
                // fractional value to the nearest integer.
                if (value > 65535 || value < 0) value = 0;

                // For a value of 848 (0x0350) the high byte is 3 and the low byte is 80; the high
                // byte is cast to CutTypeEnum without a range check, so a byte that matches none
                // of the fourteen types puts 0 in every channel at that index.
                DataloggerFile.CutTypeEnum cutType = (DataloggerFile.CutTypeEnum)BitMisc.GetHighByte(Convert.ToUInt16(value));
                double cutData = BitMisc.GetLowByte(Convert.ToUInt16(value));

                if (cutType == DataloggerFile.CutTypeEnum.CUT_SECURE_MODE_RPM) cutChannel.Values.Add(cutData); else cutChannel.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_HARD_CUT_RPM) cutChannel2.Values.Add(cutData); else cutChannel2.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_CUT_RPM) cutChannel3.Values.Add(cutData); else cutChannel3.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_BURNOUT_LIMIT_RPM) cutChannel4.Values.Add(cutData); else cutChannel4.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_TWOSTEP_CUT_RPM) cutChannel5.Values.Add(cutData); else cutChannel5.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_REVLIMITER_CTRL) cutChannel6.Values.Add(cutData); else cutChannel6.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_EXTERN_LIMIT) cutChannel7.Values.Add(cutData); else cutChannel7.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_DRIVESHAFT_LIMIT) cutChannel8.Values.Add(cutData); else cutChannel8.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_THREESTEP_CUT_RPM) cutChannel9.Values.Add(cutData); else cutChannel9.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_MSDCUTSECURE_RPM) cutChannel10.Values.Add(cutData); else cutChannel10.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_WHEELIE_CTRL) cutChannel11.Values.Add(cutData); else cutChannel11.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_DAVIS_CTRL) cutChannel12.Values.Add(cutData); else cutChannel12.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGEOUT_CTRL) cutChannel13.Values.Add(cutData); else cutChannel13.Values.Add(0);
                if (cutType == DataloggerFile.CutTypeEnum.CUT_GEARCHANGE_CTRL) cutChannel14.Values.Add(cutData); else cutChannel14.Values.Add(0);
            }

            // A cut channel with no positive sample is disabled but still added, so every cut type
            // is present in the list even when it never occurred.
            if (cutChannel.Values.Where(x => x > 0).Count() == 0) cutChannel.Enable = false;
            LogFile.Channels.Add(cutChannel);

            if (cutChannel2.Values.Where(x => x > 0).Count() == 0) cutChannel2.Enable = false;
            LogFile.Channels.Add(cutChannel2);

            if (cutChannel3.Values.Where(x => x > 0).Count() == 0) cutChannel3.Enable = false;
            LogFile.Channels.Add(cutChannel3);

            if (cutChannel4.Values.Where(x => x > 0).Count() == 0) cutChannel4.Enable = false;
            LogFile.Channels.Add(cutChannel4);

            if (cutChannel5.Values.Where(x => x > 0).Count() == 0) cutChannel5.Enable = false;
            LogFile.Channels.Add(cutChannel5);

            if (cutChannel6.Values.Where(x => x > 0).Count() == 0) cutChannel6.Enable = false;
            LogFile.Channels.Add(cutChannel6);

            if (cutChannel7.Values.Where(x => x > 0).Count() == 0) cutChannel7.Enable = false;
            LogFile.Channels.Add(cutChannel7);

            if (cutChannel8.Values.Where(x => x > 0).Count() == 0) cutChannel8.Enable = false;
            LogFile.Channels.Add(cutChannel8);

            if (cutChannel9.Values.Where(x => x > 0).Count() == 0) cutChannel9.Enable = false;
            LogFile.Channels.Add(cutChannel9);

            if (cutChannel10.Values.Where(x => x > 0).Count() == 0) cutChannel10.Enable = false;
            LogFile.Channels.Add(cutChannel10);

            if (cutChannel11.Values.Where(x => x > 0).Count() == 0) cutChannel11.Enable = false;
            LogFile.Channels.Add(cutChannel11);

            if (cutChannel12.Values.Where(x => x > 0).Count() == 0) cutChannel12.Enable = false;
            LogFile.Channels.Add(cutChannel12);

            if (cutChannel13.Values.Where(x => x > 0).Count() == 0) cutChannel13.Enable = false;
            LogFile.Channels.Add(cutChannel13);

            if (cutChannel14.Values.Where(x => x > 0).Count() == 0) cutChannel14.Enable = false;
            LogFile.Channels.Add(cutChannel14);
        }

        /// <summary>
        /// Only channels whose Enable is set are added; disabled ones produced by a decoder are
        /// dropped here and never reach LogFile, while the enabled ones keep their order.
        /// </summary>
        private void InsertDigitalChannels(List<DataloggerChannel> list)
        {
            List<DataloggerChannel> channelsTemp = list.Where(x => x.Enable).ToList();

            foreach (DataloggerChannel channel in channelsTemp)
                LogFile.Channels.Add(channel);
        }

        /// <summary>
        /// Passed with every raw word to GetMeasureValue, so the value conversion receives this
        /// format's version number.
        /// </summary>
        private static readonly int VERSION = 138;
    }
}
