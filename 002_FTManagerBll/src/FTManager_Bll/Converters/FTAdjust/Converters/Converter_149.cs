/*
 * Wraps the Adjust instance given to the constructor and exposes an event whose handlers receive
 * EcuTableSetDataErrorEventArgs.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_149 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
        public Adjust Ajuste { get; set; }
        public Converter_149(Adjust ajuste)
        {
            Ajuste = ajuste;
        }

    }
}
