/*
 * Ties a converter to one Adjust instance and exposes an event for reporting ECU table data
 * errors.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_150 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
        public Adjust Ajuste { get; set; }

        /// <summary>
        /// Stores the argument as given, so a null Adjust is accepted.
        /// </summary>
        public Converter_150(Adjust ajuste)
        {
            Ajuste = ajuste;
        }
    }
}
