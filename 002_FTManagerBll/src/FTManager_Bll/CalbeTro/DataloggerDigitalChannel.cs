using FTManager_Bll.FTAdjust.IOSensors.IN;
using System.Collections.Generic;

namespace FTManager_Bll.CalbeTro
{
    /// <summary>
    /// A packed digital word of the log: each bit is one on/off channel. The converters log the
    /// raw words in a placeholder channel and UpdateValues splits them, bit n into Channels[n]
    /// (bit 0 is the first measure of the group).
    /// Group 1 is DataloggerFile.DIGITAL_CHANNELS_1; its header descriptor is two words, the
    /// channel id and the sample period.
    /// </summary>
    public class DataloggerDigitalChannel
    {
        public DataloggerDigitalChannel(int channelId, int sampleRate)
            : this(sampleRate, DataloggerFile.DIGITAL_CHANNELS_1)
        {
        }

        protected DataloggerDigitalChannel(int sampleRate, InSensor.MeasureTypeEnum[] measures)
        {
            SampleRate = sampleRate;
            Channels = new List<DataloggerChannel>();

            foreach (InSensor.MeasureTypeEnum measure in measures)
            {
                DataloggerChannel channel = new DataloggerChannel();
                channel.ChannelType = measure;
                channel.SampleRate = sampleRate;
                channel.ChannelValueType = DataloggerChannel.ChannelValueTypeEnum.Digital;
                channel.Smooth = DataloggerUtils.GetSmoothChannels(DataloggerChannel.ChannelValueTypeEnum.Digital, measure);
                channel.Visible = DataloggerUtils.GetVisibleChannels(measure);
                channel.Enable = DataloggerUtils.GetEnabledChannels(measure);
                channel.MinValue = 0;
                channel.MaxValue = 1;
                Channels.Add(channel);
            }
        }

        public int SampleRate { get; private set; }

        /// <summary>
        /// One channel per bit, in bit order.
        /// </summary>
        public List<DataloggerChannel> Channels { get; private set; }

        /// <summary>
        /// Splits every raw word of packed into the bit channels (values 0 or 1).
        /// </summary>
        public void UpdateValues(DataloggerChannel packed)
        {
            foreach (DataloggerChannel channel in Channels)
                channel.Values.Clear();

            foreach (double value in packed.Values)
            {
                int word = ((int)value) & 0xFFFF;
                for (int bit = 0; bit < Channels.Count; bit++)
                    Channels[bit].Values.Add((word >> bit) & 1);
            }
        }
    }

    /// <summary>Packed digital word 2: DataloggerFile.DIGITAL_CHANNELS_2.</summary>
    public class DataloggerDigitalChannel2 : DataloggerDigitalChannel
    {
        public DataloggerDigitalChannel2(int channelId, int sampleRate) : base(sampleRate, DataloggerFile.DIGITAL_CHANNELS_2) { }
    }

    /// <summary>Packed digital word 3: DataloggerFile.DIGITAL_CHANNELS_3.</summary>
    public class DataloggerDigitalChannel3 : DataloggerDigitalChannel
    {
        public DataloggerDigitalChannel3(int channelId, int sampleRate) : base(sampleRate, DataloggerFile.DIGITAL_CHANNELS_3) { }
    }

    /// <summary>Packed digital word 4: DataloggerFile.DIGITAL_CHANNELS_4.</summary>
    public class DataloggerDigitalChannel4 : DataloggerDigitalChannel
    {
        public DataloggerDigitalChannel4(int channelId, int sampleRate) : base(sampleRate, DataloggerFile.DIGITAL_CHANNELS_4) { }
    }

    /// <summary>Packed digital word 5: DataloggerFile.DIGITAL_CHANNELS_5.</summary>
    public class DataloggerDigitalChannel5 : DataloggerDigitalChannel
    {
        public DataloggerDigitalChannel5(int channelId, int sampleRate) : base(sampleRate, DataloggerFile.DIGITAL_CHANNELS_5) { }
    }

    /// <summary>Packed digital word 6: DataloggerFile.DIGITAL_CHANNELS_6.</summary>
    public class DataloggerDigitalChannel6 : DataloggerDigitalChannel
    {
        public DataloggerDigitalChannel6(int channelId, int sampleRate) : base(sampleRate, DataloggerFile.DIGITAL_CHANNELS_6) { }
    }

    /// <summary>Packed digital word 7: DataloggerFile.DIGITAL_CHANNELS_7.</summary>
    public class DataloggerDigitalChannel7 : DataloggerDigitalChannel
    {
        public DataloggerDigitalChannel7(int channelId, int sampleRate) : base(sampleRate, DataloggerFile.DIGITAL_CHANNELS_7) { }
    }

    /// <summary>Packed digital word 8: DataloggerFile.DIGITAL_CHANNELS_8.</summary>
    public class DataloggerDigitalChannel8 : DataloggerDigitalChannel
    {
        public DataloggerDigitalChannel8(int channelId, int sampleRate) : base(sampleRate, DataloggerFile.DIGITAL_CHANNELS_8) { }
    }

    /// <summary>Packed digital word 9: DataloggerFile.DIGITAL_CHANNELS_9.</summary>
    public class DataloggerDigitalChannel9 : DataloggerDigitalChannel
    {
        public DataloggerDigitalChannel9(int channelId, int sampleRate) : base(sampleRate, DataloggerFile.DIGITAL_CHANNELS_9) { }
    }

    /// <summary>Packed digital word 10: DataloggerFile.DIGITAL_CHANNELS_10.</summary>
    public class DataloggerDigitalChannel10 : DataloggerDigitalChannel
    {
        public DataloggerDigitalChannel10(int channelId, int sampleRate) : base(sampleRate, DataloggerFile.DIGITAL_CHANNELS_10) { }
    }

    /// <summary>The ignition flags word (ExtIgn_FlagsIndex): DataloggerFile.DIGITAL_VELDENIX_FLAGS.</summary>
    public class DataloggerDigitalVeldeNixFlags : DataloggerDigitalChannel
    {
        public DataloggerDigitalVeldeNixFlags(int sampleRate) : base(sampleRate, DataloggerFile.DIGITAL_VELDENIX_FLAGS) { }
    }

    /// <summary>The advanced diagnostic word (AdvancedDiagChannelIndex): DataloggerFile.ADVANCED_DIAG_CHANNELS.</summary>
    public class DataloggerDigitalAdvancedDiag : DataloggerDigitalChannel
    {
        public DataloggerDigitalAdvancedDiag(int sampleRate) : base(sampleRate, DataloggerFile.ADVANCED_DIAG_CHANNELS) { }
    }
}
