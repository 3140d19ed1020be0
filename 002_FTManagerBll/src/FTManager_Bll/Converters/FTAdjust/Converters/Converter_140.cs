/*
 * Holds the adjust object passed to the constructor and exposes an event carrying ECU table data
 * error arguments.
 */
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_140 : IConverter
    {
        #region Events

        /// <summary>
        /// Null until a handler subscribes.
        /// </summary>
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        #endregion

        #region Properties

        public FTManager_Bll.FTAdjust.Adjust Ajuste { get; set; }

        #endregion

        #region Constructors

        public Converter_140(FTManager_Bll.FTAdjust.Adjust ajuste)
        {
            // Stored as passed, null included; the public setter can replace it later.
            Ajuste = ajuste;
        }

        #endregion
    }
}
