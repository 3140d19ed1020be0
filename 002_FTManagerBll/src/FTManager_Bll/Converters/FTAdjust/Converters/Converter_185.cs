/*
 * Converter that keeps the Adjust passed to its constructor, with an ECU table data error event
 * and a settable last-table name.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        public string lastTable { get; set; }

        /// <summary>
        /// The Adjust is stored as given, with no null check.
        /// </summary>
        public Converter_185(Adjust ajuste)
        {
            Ajuste = ajuste;
        }
    }
}
