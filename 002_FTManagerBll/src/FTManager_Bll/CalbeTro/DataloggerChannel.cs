using FTManager_Bll.FTAdjust.IOSensors.IN;
using System;
using System.Collections.Generic;

namespace FTManager_Bll.CalbeTro
{
    /// <summary>
    /// One logged channel: its measure, sample period and the values read from the ECU.
    /// </summary>
    [Serializable]
    public class DataloggerChannel
    {
        public enum ChannelValueTypeEnum
        {
            Analog = 0,
            Digital = 1,
            Cut = 2
        }

        public DataloggerChannel()
        {
            ChannelType = InSensor.MeasureTypeEnum.Nenhum;
            ChannelValueType = ChannelValueTypeEnum.Analog;
            SampleRate = 0;
            Enable = true;
            Visible = true;
            Smooth = 1;
            MinAuto = true;
            MaxAuto = true;
            MinValue = 0;
            MaxValue = 1;
            Dividend = 1;
            Divider = 1;
            ValOffset = 0;
            Values = new List<double>();
        }

        public InSensor.MeasureTypeEnum ChannelType { get; set; }

        public ChannelValueTypeEnum ChannelValueType { get; set; }

        /// <summary>
        /// Sample period in ms: the ECU takes a value on every tick that is a multiple of it.
        /// </summary>
        public int SampleRate { get; set; }

        public bool Enable { get; set; }

        public bool Visible { get; set; }

        public int Smooth { get; set; }

        public int Group { get; set; }

        public int Order { get; set; }

        public int ColorR { get; set; }

        public int ColorG { get; set; }

        public int ColorB { get; set; }

        public bool MinAuto { get; set; }

        public bool MaxAuto { get; set; }

        public double MinValue { get; set; }

        public double MaxValue { get; set; }

        public bool FixScale { get; set; }

        public double Dividend { get; set; }

        public double Divider { get; set; }

        /// <summary>
        /// Values are shown divided by this factor; a zero divider counts as 1.
        /// </summary>
        public double Factor { get { return Divider == 0 ? Dividend : Dividend / Divider; } }

        /// <summary>
        /// Added to the values when shown (a math channel zeroed at the time origin).
        /// </summary>
        public double ValOffset { get; set; }

        public List<double> Values { get; set; }

        /// <summary>
        /// Time in seconds of sample index: sample 0 is taken at the first period, SampleRate ms,
        /// and offSetTime moves the time origin.
        /// </summary>
        public double GetTime(int index, double offSetTime)
        {
            return (index + 1) * SampleRate / 1000.0 - offSetTime;
        }

        /// <summary>
        /// Index of the sample taken at time (seconds, with the same offset as GetTime), as a real
        /// number; -1 when the channel has no sample period.
        /// </summary>
        private double GetIndex(double time, double offSetTime)
        {
            if (SampleRate <= 0) return -1;
            return (time + offSetTime) * 1000.0 / SampleRate - 1;
        }

        /// <summary>
        /// Value at time, linear between the two samples around it. False (value 0) when time lies
        /// outside the samples.
        /// </summary>
        public bool InterpolateValue(double time, double offSetTime, out double value)
        {
            value = 0;
            if (Values == null || Values.Count == 0) return false;

            double pos = GetIndex(time, offSetTime);
            if (pos < 0 || pos > Values.Count - 1) return false;

            int i0 = (int)Math.Floor(pos);
            int i1 = Math.Min(i0 + 1, Values.Count - 1);
            value = FTManager_Bll.Util.MathUtils.Interpolate(i0, Values[i0], i0 + 1, Values[i1], pos);
            return true;
        }

        /// <summary>
        /// Value of the sample nearest to time; before the first sample the first, after the last
        /// the last; 0 for a channel without values.
        /// </summary>
        public double GetValueByTime(double time, double offSetTime)
        {
            if (Values == null || Values.Count == 0) return 0;

            int idx = (int)Math.Round(GetIndex(time, offSetTime));
            if (idx < 0) idx = 0;
            if (idx > Values.Count - 1) idx = Values.Count - 1;
            return Values[idx];
        }

        public object Clone()
        {
            DataloggerChannel cp = (DataloggerChannel)this.MemberwiseClone();
            cp.Values = new List<double>(Values);
            return cp;
        }

    }
}
