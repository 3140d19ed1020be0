/*
 * Defines the converter contract: an Adjust instance, decoding a RAM parameter from a ByteArray,
 * building a buffer back, and an error event.
 */
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust
{
    public interface IConverter
    {
        Adjust Ajuste { get; set; }

        void SetData(Adjust.RamParameterType ramParameter, ByteArray buffer);
        ByteArray GetBuffer(Adjust.RamParameterType ramParameter);
        event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
    }
}
