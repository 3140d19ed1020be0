/*
 * Keeps the Adjust object this partial converter works with, set by the constructor, and declares
 * an event for ECU table data errors.
 */
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_130 : IConverter
    {
        //------------------------------ CONGIG SPECIFIC----------------------------------/
        #region Config Specific
        //------------------------------ CONGIG SPECIFIC----------------------------------//
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
        /// <summary>
        /// The public setter lets callers swap the Adjust after construction.
        /// </summary>
        public FTManager_Bll.FTAdjust.Adjust Ajuste { get; set; }

        public Converter_130(FTManager_Bll.FTAdjust.Adjust ajuste)
        {
            // A null argument is stored as is.
            this.Ajuste = ajuste;
        }

        #endregion Config Specific
    }
}
