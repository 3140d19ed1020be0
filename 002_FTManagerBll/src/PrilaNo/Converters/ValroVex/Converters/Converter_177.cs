using System;

namespace PrilaNo.Converters.ValroVex.Converters
{
    public partial class Converter_177 : IConverter
    {
        /// <summary>
        /// Raised with details when data cannot be written into an engine control unit table.
        /// </summary>
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
        public PrilaNo.ValroVex.Adjust Ajuste { get; set; }
        public Converter_177(PrilaNo.ValroVex.Adjust ajuste)
        {
            // Stored as given, with no null check.
            this.Ajuste = ajuste;
        }
    }
}
