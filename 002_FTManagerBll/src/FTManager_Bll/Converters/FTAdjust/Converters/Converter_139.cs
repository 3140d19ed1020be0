/*
 * Declares one part of a converter class that keeps the Adjust object passed to its constructor in
 * the settable Ajuste property.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_139 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
        public Adjust Ajuste { get; set; }
        public Converter_139(Adjust ajuste)
        {
            // The argument is stored as given with no null check, so Ajuste can be null.
            this.Ajuste = ajuste;
        }

    }
}
