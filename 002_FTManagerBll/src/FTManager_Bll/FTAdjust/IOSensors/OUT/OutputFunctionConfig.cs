/*
 * Holds an output's setup as three enum values: the output function plus two input measure types,
 * one for the function and one for the trigger. The parameterless constructor sets all three to
 * Nenhum.
 */
using FTManager_Bll.FTAdjust.IOSensors.IN;

namespace FTManager_Bll.FTAdjust.IOSensors.OUT
{
    public class OutputFunctionConfig
    {
        public OutSensor.OutputFunctionEnum OutputFunction { get; set; }
        public InSensor.MeasureTypeEnum     MeasureFunction { get; set; }
        public InSensor.MeasureTypeEnum     MeasureTrigger  { get; set; }

        public OutputFunctionConfig()
        {
            OutputFunction  = OutSensor.OutputFunctionEnum.Nenhum;
            MeasureFunction = InSensor.MeasureTypeEnum.Nenhum;
            MeasureTrigger  = InSensor.MeasureTypeEnum.Nenhum;
        }

        /// <summary>
        /// Takes the values in property order and stores each as given, with no checks.
        /// </summary>
        public OutputFunctionConfig(OutSensor.OutputFunctionEnum outputFunction, InSensor.MeasureTypeEnum measureFunction, InSensor.MeasureTypeEnum measureTrigger)
        {
            OutputFunction  = outputFunction;
            MeasureFunction = measureFunction;
            MeasureTrigger  = measureTrigger;
        }
    }
}
