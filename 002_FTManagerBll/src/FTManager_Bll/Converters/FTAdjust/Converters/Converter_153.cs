/*
 * Keeps the Adjust given to its constructor in a property and exposes an event for ECU table data
 * errors.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_153 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        /// <summary>
        /// Public setter lets callers replace the Adjust after construction.
        /// </summary>
        public Adjust Ajuste { get; set; }

        public Converter_153(Adjust ajuste) : base()
        {
            Ajuste = ajuste;
        }

    }
}
