/*
 * Wraps an Adjust instance given at construction and declares an event for ECU table data-setting
 * errors.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_171 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; } = null;

        /// <summary>
        /// A null ajuste is stored as given, leaving Ajuste null.
        /// </summary>
        public Converter_171(Adjust ajuste)
        {
            this.Ajuste = ajuste;
        }

    }

}
