using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_162 : IConverter
    {
        /// <summary>
        /// Ajustes a realizar
        /// </summary>
        public Adjust Ajuste { get; set; }
        

        /// <summary>
        /// Evento que se lanza cuando existe algún error lanzado desde backend
        /// </summary>
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        #region Constructors

        /// <summary>
        /// Only stores the adjustments. A null argument is accepted and kept as is, since nothing
        /// here checks it.
        /// </summary>
        public Converter_162(Adjust ajuste)
        {
            // The public setter means this reference can be replaced after construction.
            Ajuste = ajuste;
        }

        #endregion
    }
}
