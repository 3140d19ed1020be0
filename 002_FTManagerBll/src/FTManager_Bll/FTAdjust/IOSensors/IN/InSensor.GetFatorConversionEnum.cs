/*
 * Turns the conversion factor that GetFatorConversion returns for a measure type and divisor into
 * a DivisorEnum value through Extensions.TryParseEnum.
 */
using FTManager_Bll.Util;

namespace FTManager_Bll.FTAdjust.IOSensors.IN
{
    #region Tipo do Sensor

    public partial class InSensor
    {

        #region Factor de Conversão

        public static InSensor.DivisorEnum GetFatorConversionEnum(MeasureTypeEnum measureType, DivisorEnum divisor)
        {
            // DECIMAIS_ZERO is the value handed to TryParseEnum as its second argument.
            DivisorEnum fator = DivisorEnum.DECIMAIS_ZERO;
            fator = Extensions.TryParseEnum(GetFatorConversion(measureType, divisor), fator);
            return fator;
        }

        #endregion Factor de Conversão
    }

    #endregion Tipo do Sensor
}
