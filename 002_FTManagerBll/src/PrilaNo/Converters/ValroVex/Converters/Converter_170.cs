using System;
using System.Resources;
using System.Security;


using System.Security.Cryptography;
using PrilaNo.ValroVex;
using PrilaNo.Converters.ValroVex.Converters;


namespace PrilaNo.Converters.ValroVex.Converters
{
    public partial class Converter_170: IConverter
    {
        /// <summary>
        /// Handlers may be absent; raise it null-safely.
        /// </summary>
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
        public PrilaNo.ValroVex.Adjust Ajuste { get; set; }


        /// <summary>
        /// Stores the given adjustment unchecked, so a null here is only caught when a conversion
        /// uses Ajuste.
        /// </summary>
        public Converter_170(PrilaNo.ValroVex.Adjust ajuste)
        {
            this.Ajuste = ajuste;
        }


    }
}
