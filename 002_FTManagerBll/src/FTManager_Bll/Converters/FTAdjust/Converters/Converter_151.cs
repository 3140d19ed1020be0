/*
 * Keeps the Adjust given at construction and declares an ECU table data-error event for the
 * IConverter contract.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{ 
    public partial class Converter_151 : IConverter
    {
        #region [Declarations]

        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
        public Adjust Ajuste { get; set; }

        public Converter_151(Adjust ajuste)
        {
            // A null Adjust is stored as given, without a check.
            Ajuste = ajuste;
        }
       

        #endregion

    }
}
