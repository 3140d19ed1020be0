/*
 * Stores the Adjust given at construction and declares an event for errors when setting ECU table
 * data.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_157 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        /// <summary>
        /// Ajuste keeps the passed reference as is, with no copy or check.
        /// </summary>
        public Converter_157(Adjust ajuste)
        {
            Ajuste = ajuste;
        }
    }
}
