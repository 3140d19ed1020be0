using System.Linq;

namespace FTManager_Bll.FTAdjust.IOSensors.IN
{
    /// <summary>
    /// Default input setup for one sensor. The filter settings depend on the measure, so they are
    /// applied separately through GetDigitalFilterByMeasure.
    /// </summary>
    public class SensorDefaultConfig
    {
        /// <summary>
        /// Sensor type enum
        /// </summary>
        public InSensor.SensorTypeEnum SensorType { get; set; }

        /// <summary>
        /// Sensor mode enum
        /// </summary>
        public ChConfigFlagsType.ChModeEnum SensorMode { get; set; }

        public InSensor.DigitalConfigEnum DigitalConfig { get; set; }

        public InSensor.DivisorEnum Divisor { get; set; }

        /// <summary>
        /// Pull up condiguration
        /// </summary>
        public bool PullUp { get; set; }

        /// <summary>
        /// Inverted Condiguration
        /// </summary>
        public bool Inverted { get; set; }

        /// <summary>
        /// Average samples to aplus rate calculation
        /// </summary>
        public int AvrgPoints { get; set; }

        /// <summary>
        /// Percent mode enabled
        /// </summary>
        public bool PercentMode { get; set; }

        /// <summary>
        /// Samples to percent measurement
        /// </summary>
        public int DPercSamples { get; set; }

        /// <summary>
        /// Digital filter enabled
        /// </summary>
        public bool DigFilterEn { get; set; }

        /// <summary>
        /// Digital filter fc[HZ]
        /// </summary>
        public double DigFilterFc { get; set; }

        /// <summary>
        /// Digital filter Q constant
        /// </summary>
        public double DigFilterQ { get; set; }

        /// <summary>
        /// Digital high threshold
        /// </summary>
        public double DigTrigHi { get; set; }

        /// <summary>
        /// Digital low threshold
        /// </summary>
        public double DigTrigLo { get; set; }

        /// <summary>
        /// Enable use calibrate table from sensor converting
        /// </summary>
        public bool LTableEn { get; set; }

        /// <summary>
        /// Enable use MaxMin to percent calculation
        /// </summary>
        public bool MaxMinEn { get; set; }

        /// <summary>
        /// Calibrated flag
        /// </summary>
        public bool Calibrated { get; set; }

        /// <summary>
        /// Calibation constant to percent calculation
        /// </summary>
        public double CalibConst { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public SensorDefaultConfig(InSensor.SensorTypeEnum sensorType, ChConfigFlagsType.ChModeEnum sensorMode,
            InSensor.DigitalConfigEnum digitalConfig, InSensor.DivisorEnum divisor, bool pullUp, bool inverted,
            int avrgPoints, bool percentMode, int dPercSamples, double digTrigHi, double digTrigLo, bool lTableEn,
            bool maxMinEn, bool calibrated, double calibConst)
        {
            // Values are stored exactly as given. There is no check that DigTrigHi is above
            // DigTrigLo or that the sample counts are positive. DigFilterEn, DigFilterFc and
            // DigFilterQ are left unset here and are filled by GetDigitalFilterByMeasure.
            SensorType = sensorType;
            SensorMode = sensorMode;
            DigitalConfig = digitalConfig;
            Divisor = divisor;
            PullUp = pullUp;
            Inverted = inverted;
            AvrgPoints = avrgPoints;
            PercentMode = percentMode;
            DPercSamples = dPercSamples;
            DigTrigHi = digTrigHi;
            DigTrigLo = digTrigLo;
            LTableEn = lTableEn;
            MaxMinEn = maxMinEn;
            Calibrated = calibrated;
            CalibConst = calibConst;
        }

        /// <summary>
        /// Dynamic load digital filter configuration by measure (tuned for the manufacturer's own sensors)
        /// </summary>
        /// <param name="measure"></param>
        public void GetDigitalFilterByMeasure(InSensor.MeasureTypeEnum measure)
        {
            // Every call overwrites all three filter fields, so calling this again for another
            // measure replaces any earlier filter settings. The constructor never sets them, so
            // until this runs they keep their defaults: filter disabled, Fc 0, Q 0.
            switch (measure)
            {
                // Throttle position and both pedal inputs get a higher cutoff of 125 Hz. Every
                // other branch uses 50 Hz, and Q is 0.6 everywhere.
                case InSensor.MeasureTypeEnum.TPSIndex:
                case InSensor.MeasureTypeEnum.Pedal1Index:
                case InSensor.MeasureTypeEnum.Pedal2Index:
                    DigFilterEn = true; // Ativa filtro digital
                    DigFilterFc = 125; // 125HZ
                    DigFilterQ = 0.6;
                    break;
                case InSensor.MeasureTypeEnum.Borb1AIndex:
                case InSensor.MeasureTypeEnum.Borb1BIndex:
                case InSensor.MeasureTypeEnum.Borb2AIndex:
                case InSensor.MeasureTypeEnum.Borb2BIndex:
                    DigFilterEn = true; // Ativa filtro digital
                    DigFilterFc = 50; // 50HZ
                    DigFilterQ = 0.6;
                    break;
                case InSensor.MeasureTypeEnum.ShockSensor_FL_Index:
                case InSensor.MeasureTypeEnum.ShockSensor_FR_Index:
                case InSensor.MeasureTypeEnum.ShockSensor_RL_Index:
                case InSensor.MeasureTypeEnum.ShockSensor_RR_Index:
                case InSensor.MeasureTypeEnum.FlexFuelSensor_Index:
                case InSensor.MeasureTypeEnum.Flow_PumpA_Index:
                case InSensor.MeasureTypeEnum.Flow_PumpB_Index:
                case InSensor.MeasureTypeEnum.Flow_ReturnA_Index:
                case InSensor.MeasureTypeEnum.Flow_ReturnB_Index:
                case InSensor.MeasureTypeEnum.VVTI_Intake_1_SensorIndex:
                case InSensor.MeasureTypeEnum.VVTI_Exaust_1_SensorIndex:
                case InSensor.MeasureTypeEnum.VVTI_Intake_2_SensorIndex:
                case InSensor.MeasureTypeEnum.VVTI_Exaust_2_SensorIndex:
                    // The filter is switched off for these measures, but Fc and Q are still set.
                    // Enabling the filter later then runs at 50 Hz with Q 0.6 rather than at 0.
                    DigFilterEn = false; // Desativa filtro digital
                    DigFilterFc = 50; // 50HZ
                    DigFilterQ = 0.6;
                    break;
                // This covers every measure not listed above, including Nenhum. They all get the
                // filter on at 50 Hz with Q 0.6.
                default:
                    DigFilterEn = true; // Ativa filtro digital
                    DigFilterFc = 50; // 50HZ
                    DigFilterQ = 0.6;
                    break;
            }
        }
    }
}
