/*
 * Partial IConverter class that stores the Adjust object passed to its constructor and declares an
 * event for ECU table data errors.
 */
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_156 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        /// <summary>
        /// The public setter lets callers replace the Adjust object after construction.
        /// </summary>
        public FTManager_Bll.FTAdjust.Adjust Ajuste { get; set; }

        public Converter_156(FTManager_Bll.FTAdjust.Adjust ajuste)
        {
            Ajuste = ajuste;
        }
    }
}
