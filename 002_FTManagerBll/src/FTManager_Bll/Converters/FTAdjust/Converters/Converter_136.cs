/*
 * Keeps the Adjust it was built with and declares an event for reporting ECU table data errors.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_136 : IConverter
    {
        public Adjust Ajuste { get; set; }

        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Converter_136(Adjust ajuste)
        {
            // Stored as given with no null check, so a null argument leaves Ajuste null.
            this.Ajuste = ajuste;
        }
    }
}
