/*
 * Keeps the Adjust given at construction in a settable property and declares an event for ECU
 * table data errors.
 */
using System;

using FTManager_Bll.FTAdjust;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_158 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        public Converter_158(Adjust ajuste)
        {

            // Stored as passed, with no null check, so a null Adjust is accepted here.
            Ajuste = ajuste;
        }
    }
}
