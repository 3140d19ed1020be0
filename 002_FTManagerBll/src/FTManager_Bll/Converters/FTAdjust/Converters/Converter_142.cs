/*
 * Keeps the Adjust passed to its constructor and declares an event for ECU table data errors.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_142 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public FTManager_Bll.FTAdjust.Adjust Ajuste { get; set; }

        public Converter_142(FTManager_Bll.FTAdjust.Adjust ajuste)
        {
            // Stored as given with no null check, so Ajuste can be null.
            Ajuste = ajuste;
        }


    }
}
