/*
 * Part of a partial IConverter class that keeps the Adjust given to its constructor and declares
 * an ECU table data-error event.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_141 : IConverter
    {
        public Adjust Ajuste
        { get; set; }
        public Converter_141(Adjust ajuste)
        {
            // The argument is stored as given, with no null check.
            Ajuste = ajuste;
        }

        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
    }
}
