/*
 * Partial converter that stores the Adjust given to its constructor and declares an event for ECU
 * table data-setting errors.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_133 : IConverter
    {
        public Adjust Ajuste { get; set; }
        public Converter_133(Adjust ajuste)
        {
            Ajuste = ajuste;
        }

        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
    }
}
