/*
 * Declares a converter that holds an Adjust instance, with a table-data error event and a settable
 * lastTable string.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public string lastTable { get; set; }

        /// <summary>
        /// Stores the passed Adjust as Ajuste for the converter's other members.
        /// </summary>
        public Converter_183(Adjust ajuste)
        { Ajuste = ajuste; }
    }
}
