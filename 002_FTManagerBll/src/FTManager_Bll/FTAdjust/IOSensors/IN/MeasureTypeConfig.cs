/*
 * Holds settings for one input measure type: whether it is enabled and visible, its group and
 * order, smoothing, decimal places, a fixed-scale flag with Minimum and Maximum, and PT, EN and ES
 * text. Instances are plain mutable data, and the constructors only copy their arguments into the
 * properties.
 */
namespace FTManager_Bll.FTAdjust.IOSensors.IN
{
    public class MeasureTypeConfig
    {
        public InSensor.MeasureTypeEnum MeasureType { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public int Group { get; set; }
        public int Order { get; set; }
        public int Smooth { get; set; }
        public int Decimals { get; set; }
        public bool FixedSacle { get; set; }
        public double Minimum { get; set; }
        public double Maximum { get; set; }

        public string PT { get; set; }
        public string EN { get; set; }
        public string ES { get; set; }

        /// <summary>
        /// Sets MeasureType to Nenhum and leaves every number at zero, every flag false and every
        /// text null.
        /// </summary>
        public MeasureTypeConfig() { MeasureType = InSensor.MeasureTypeEnum.Nenhum; }

        /// <summary>
        /// Leaves PT, EN and ES null; use the longer overload when these texts are needed.
        /// </summary>
        public MeasureTypeConfig(InSensor.MeasureTypeEnum measureType, bool enabled, bool visible, int group, int order, int smooth, int decimals, bool fixedSacle, double minimum, double maximum)
        {
            MeasureType = measureType;
            Enabled = enabled;
            Visible = visible;
            Group = group;
            Order = order;
            Smooth = smooth;
            Decimals = decimals;
            FixedSacle = fixedSacle;
            Minimum = minimum;
            Maximum = maximum;
        }

        public MeasureTypeConfig(InSensor.MeasureTypeEnum measureType, bool enabled, bool visible, int group, int order, int smooth, int decimals, bool fixedSacle, double minimum, double maximum, string pt, string en, string es)
        {
            MeasureType = measureType;
            Enabled = enabled;
            Visible = visible;
            Group = group;
            Order = order;
            Smooth = smooth;
            Decimals = decimals;
            FixedSacle = fixedSacle;
            Minimum = minimum;
            Maximum = maximum;
            PT = pt;
            EN = en;
            ES = es;
        }
    }
}
