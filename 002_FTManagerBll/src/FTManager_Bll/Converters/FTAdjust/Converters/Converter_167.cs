/*
 * Converter bound to one Adjust given at construction, exposing an event that reports ECU table
 * data errors.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Convertidor clase 167.
    /// </summary>
    public partial class Converter_167 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        public Converter_167(Adjust ajuste)
        {
            // The adjustment is stored as passed, and a null argument is not rejected here.
            this.Ajuste = ajuste;
        }
    }
}
