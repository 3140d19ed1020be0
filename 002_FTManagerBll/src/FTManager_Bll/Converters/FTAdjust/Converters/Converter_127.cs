/*
 * Implements IConverter around an Adjust value supplied at construction and exposes an event for
 * ECU table data errors.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using System;
    using System.IO.Compression;
    using FTManager_Bll.FTAdjust;

    public partial class Converter_127 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        /// <summary>
        /// Stores the given Adjust unchecked, so null is accepted; the public setter can replace it
        /// later.
        /// </summary>
        public Converter_127(Adjust ajuste)
        {
            Ajuste = ajuste;
        }
    }
}
