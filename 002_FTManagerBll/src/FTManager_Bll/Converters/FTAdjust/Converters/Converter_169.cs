/*
 * Implements IConverter, holding the Adjust passed at construction and exposing an event for ECU
 * table set-data errors.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_169 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        /// <summary>
        /// Stores the argument as given, without a null check.
        /// </summary>
        public Converter_169(Adjust ajuste)
        {
            Ajuste = ajuste;
        }
    }
}
