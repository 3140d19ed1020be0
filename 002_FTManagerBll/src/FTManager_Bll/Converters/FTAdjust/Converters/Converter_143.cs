/*
 * Keeps the Adjust given at construction in a settable property and declares an error event for
 * this IConverter implementation.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_143 : IConverter
    {
        public FTManager_Bll.FTAdjust.Adjust Ajuste { get; set; }

        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        /// <summary>
        /// Stores the given adjust as is, with no null check, so Ajuste can be null until it is set
        /// again.
        /// </summary>
        public Converter_143(FTManager_Bll.FTAdjust.Adjust ajuste)
        {
            Ajuste = ajuste;
        }
    }
}
