/*
 * Keeps the Adjust given at construction in a settable Ajuste property and declares an event for
 * ECU table data errors.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_160 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        public Converter_160(Adjust ajuste)
        {
            // Stored as given, with no null check here.
            Ajuste = ajuste;
        }
    }
}
