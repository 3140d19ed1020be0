/*
 * Stores the Adjust passed to the constructor in a settable property and declares an event that
 * carries ECU table data errors.
 */
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_179 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public FTManager_Bll.FTAdjust.Adjust Ajuste { get; set; }
        

        public Converter_179(FTManager_Bll.FTAdjust.Adjust ajuste)
        {
            Ajuste = ajuste;
        }
    }
}
