/*
 * Implements IConverter by keeping the Adjust passed to its constructor in a public property that
 * callers may later replace.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_172 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
        public Adjust Ajuste { get; set; }
        public Converter_172(Adjust ajuste)
        {
            Ajuste = ajuste;
        }
    }
}
