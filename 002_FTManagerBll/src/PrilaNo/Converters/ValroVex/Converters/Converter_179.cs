using System;
using PrilaNo.Features.EcuCpuCode.Models;
using PrilaNo.ValroVex.Reader;
using PrilaNo.Ppei.Reader;
using PrilaNo.Programmer.Flasher;
using PrilaNo.Security;
using PrilaNo.Utils;

namespace PrilaNo.Converters.ValroVex.Converters
{
    public partial class Converter_179 : IConverter
    {
        /// <summary>
        /// Raised when a table's values cannot be set, so callers can report it rather than stop
        /// the conversion.
        /// </summary>
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public PrilaNo.ValroVex.Adjust Ajuste { get; set; }
        

        /// <summary>
        /// Stores the tuning data to convert, as given.
        /// </summary>
        public Converter_179(PrilaNo.ValroVex.Adjust ajuste)
        {
            Ajuste = ajuste;
        }
    }
}
