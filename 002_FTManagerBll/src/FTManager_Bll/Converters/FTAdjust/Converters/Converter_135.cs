using FTManager_Bll.FTAdjust;
using System;
using System.Security.Cryptography;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_135 : IConverter
    {
        // Devolver algo en el caso de error de comunicacion con la DLL
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        // Ajuste que se va a convertir
        public Adjust Ajuste { get; set; }

        /// <summary>
        /// Builds a converter tied to one adjustment; the constructor does no null check, so a null
        /// adjustment is stored as given.
        /// </summary>
        public Converter_135(Adjust ajuste)
        {
            // The setter is public, so the adjustment can be replaced after construction.
            this.Ajuste = ajuste;
        }
    }
}
