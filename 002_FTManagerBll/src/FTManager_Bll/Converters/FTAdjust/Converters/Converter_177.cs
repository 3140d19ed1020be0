/*
 * Creates the converter bound to one Adjust object, which every SetData method of the class writes
 * into.
 */
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_177 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
        public Converter_177(FTManager_Bll.FTAdjust.Adjust ajuste)
        {
            this.Ajuste = ajuste;
        }
    }
}
