/*
 * Keeps the Adjust passed at construction and declares an event for ECU table set-data errors.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_165 : IConverter
    {
        public FTManager_Bll.FTAdjust.Adjust Ajuste { get; set; }

        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Converter_165(FTManager_Bll.FTAdjust.Adjust ajuste)
        {
            // The argument is stored without a null check, and the public setter can replace it
            // later.
            Ajuste = ajuste;
        }
    }
}
