/*
 * Keeps the Adjust supplied at construction for this partial IConverter and declares an event for
 * ECU table data errors.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll;
using FTManager_Bll.Converters.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_155 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        /// <summary>
        /// The argument is stored unchecked, so a null adjust is accepted.
        /// </summary>
        public Converter_155(Adjust ajuste)
        {
            Ajuste = ajuste;
        }
    }
}
