/*
 * Keeps the Adjust given to the constructor in a settable property, and declares an event for ECU
 * table data errors.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_126 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        public Converter_126(Adjust ajuste)
        {
            Ajuste = ajuste;
        }
    }
}
