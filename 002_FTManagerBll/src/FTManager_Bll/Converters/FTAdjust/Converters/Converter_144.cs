/*
 * Keeps the Adjust given at construction and declares an event for ECU table data errors.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_144 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
        public Adjust Ajuste { get; set; }
        /// <summary>
        /// Stores the reference as given, without rejecting null.
        /// </summary>
        public Converter_144(Adjust ajuste) { Ajuste = ajuste; }
    }
}
