using CalbeTro.Utils;
using FTManager_Bll.CalbeTro;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using Steema.TeeChart.Styles;

namespace CalbeTro
{
    /// <summary>
    /// One charted channel: the channel, its values already in display units (YValuesRaw), and the
    /// value box that shows the value under the time cursor.
    /// </summary>
    public class MyFastLine : FastLine
    {
        public string Name { get; set; }
        public string ChartName { get; set; }
        public DataloggerChannel Channel { get; set; }
        public int ChannelIndex { get; set; }
        public int Index { get; set; }
        public string Unidade { get; set; }
        public int Group { get; set; }
        public int Order { get; set; }
        public string ValueFormat { get; set; }
        public string StringValueFormat { get; set; }
        public double[] YValuesRaw { get; set; }
        public double YValueOffset { get; set; }
        public double OffSetTime { get; set; }
        public CurrentValueCtrl CurrentValue { get; set; }

        /// <summary>
        /// Fills the points: sample i at the channel's time for i (shifted by OffSetTime), with its
        /// value plus YValueOffset.
        /// </summary>
        public void MakeLine()
        {
            Clear();
            for (int i = 0; i < YValuesRaw.Length; i++)
                Add(Channel.GetTime(i, OffSetTime), YValuesRaw[i] + YValueOffset);
        }
    }

    /// <summary>The vertical axis of one series, labelled and coloured like it.</summary>
    public class MyAxis : Steema.TeeChart.Axis
    {
        public InSensor.MeasureTypeEnum ChannelType { get; set; }
        public int Group { get; set; }
        public int Order { get; set; }
        public MyFastLine Line { get; set; }
    }
}
