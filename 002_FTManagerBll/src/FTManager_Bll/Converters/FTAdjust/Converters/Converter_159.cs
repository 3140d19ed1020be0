/*
 * Keeps the Adjust passed at construction in a settable property and declares an event for ECU
 * table set-data errors.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_159 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
        public Adjust Ajuste { get; set; }

        public Converter_159(Adjust ajuste)
        {
            // No null check here, so a null argument leaves Ajuste null.
            this.Ajuste = ajuste;
        }
    }
}
