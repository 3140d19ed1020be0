/*
 * Binds the converter to the Adjust whose Config its SetData methods fill, and declares a table
 * set-data error event.
 */
using FTManager_Bll.Converters.FTAdjust.Converters;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_180 : IConverter
    {
        public event System.EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Converter_180(Adjust ajuste)
        {
            this.Ajuste = ajuste;
        }
    }
}
