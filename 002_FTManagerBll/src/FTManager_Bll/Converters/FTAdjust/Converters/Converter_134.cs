/*
 * Stores the Adjust passed to the constructor and declares an event that carries ECU table
 * set-data errors.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_134 : IConverter
    {
        public Converter_134(Adjust ajuste)
        {
            Ajuste = ajuste;
        }

        /// <summary>
        /// The public setter lets callers replace the Adjust after construction.
        /// </summary>
        public Adjust Ajuste { get ; set ; }

        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
    }
}
