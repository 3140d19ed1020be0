/*
 * Holds the Adjust passed to its constructor and exposes an error event typed with
 * EcuTableSetDataErrorEventArgs.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_129 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        public Converter_129(Adjust ajuste)
        {
            // Stored as given, with no null check.
            Ajuste = ajuste;
        }
    }
}
