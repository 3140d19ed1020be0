/*
 * Stores the adjustment this converter works on, given to the constructor, and declares an event
 * for ECU table data errors.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_131 : IConverter
    {
        // Eventos
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        public Converter_131(Adjust ajuste)
        {
            // The value is kept as given, with no null check.
            Ajuste = ajuste;
        }
    }
}
