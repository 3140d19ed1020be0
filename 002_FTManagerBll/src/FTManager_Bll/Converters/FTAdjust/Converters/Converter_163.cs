/*
 * Keeps the Adjust passed to the constructor in a settable property and declares an event typed
 * with EcuTableSetDataErrorEventArgs.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_163 : IConverter
    {
        public Adjust Ajuste { get; set; }

        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Converter_163(Adjust ajuste)
        {
            // The reference is stored as given, null included.
            Ajuste = ajuste;
        }

    }
}
