/*
 * Defines a converter that keeps the Adjust object it is given and declares an event for ECU table
 * data errors.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_173 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        #region Properties

        #endregion

        #region Constructor

        public Converter_173(Adjust ajuste) : base()
        {
            // The Adjust object is stored as given, without a null check.
            Ajuste = ajuste;
        }

        #endregion
    }
}
