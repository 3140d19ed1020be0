/*
 * Keeps the Adjust given to the constructor, plus a table-data error event and a last-table
 * string, as public state.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_182 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        /// <summary>
        /// The argument is stored unchecked, so null stays null; the public setter can replace it
        /// later.
        /// </summary>
        public Converter_182(Adjust ajuste)
        {
            this.Ajuste = ajuste;
        }

        public string lastTable { get; set; }
    }
}
