using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <inheritdoc cref="IConverter"/>
    public partial class Converter_164 : IConverter
    {
        /// <summary>
        /// Evento que se produce cuando se produce un error relacionado a la importacion de datos a un Ajuste
        /// </summary>
        /// <remarks>
        /// Este evento junto con <see cref="OnEcuTablesGetDataError"/> dependen de la forma de como el conversor abarcara el proceso de lectura y establecimiento de los valores.
        /// Es posible que en ciertas ocasiones, con el fin de evitar el corte abrupto de la aplicacion que consuma este conversor, el estableciemiento de datos para el Ajuste no se haga. Mas sin embargo, esto no indica que el ajuste no pueda ser utilizado. <br/>
        /// El uso de este evento junto con su contraparte <see cref="OnEcuTablesGetDataError"/>, procuraran identificar de que forma esta estructurado el conversor y de que forma esta manejando/corrigiendo los errores que se produzcan al manipular los datos.
        /// </remarks>
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        /// <summary>
        /// Ajuste sobre el que trabaja el conversor
        /// </summary>
        public FTManager_Bll.FTAdjust.Adjust Ajuste { get; set; }

        /// <summary>
        /// Constructor de la clase <see cref="Converter_164"/>
        /// </summary>
        /// <param name="ajuste">Instancia de la clase <see cref="FTManager_Bll.FTAdjust.Adjust"/></param>
        public Converter_164(FTManager_Bll.FTAdjust.Adjust ajuste)
        {
            // The tune is stored exactly as given, with no null check, so a null ajuste is
            // accepted here. Because Ajuste has a public setter, callers can also point the
            // converter at a different tune after it is built. Any errors raised through
            // OnEcuTableSetDataError then refer to whichever tune Ajuste holds at that moment.
            this.Ajuste = ajuste;
        }
    }
}
