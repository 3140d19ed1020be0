/*
 * Keeps the Adjust passed to its constructor in a settable property and declares an event for ECU
 * table set-data errors.
 */
#region

using System;
using FTManager_Bll.FTAdjust;

#endregion

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_168 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        public Converter_168(Adjust ajuste)
        {
            Ajuste = ajuste;
        }
    }
}
