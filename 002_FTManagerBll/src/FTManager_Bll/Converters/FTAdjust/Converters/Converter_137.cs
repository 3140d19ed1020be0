/*
 * Keeps the Adjust passed to its constructor and declares an event for ECU table data errors.
 */
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_137 : FTAdjust.IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public FTManager_Bll.FTAdjust.Adjust Ajuste { get; set; }

        public Converter_137(FTManager_Bll.FTAdjust.Adjust ajuste)
        {
            // Stored as given, with no null check.
            this.Ajuste = ajuste;
        }
    }
}
