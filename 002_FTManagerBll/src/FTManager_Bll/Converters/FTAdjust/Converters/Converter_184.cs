/*
 * Keeps the Adjust a converter instance works on, a settable table name, and an event for table
 * data errors.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_184 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        /**
         * Instancia al Ajuste que usa esta clase 
         **/
        public Adjust Ajuste { get; set; }
        public string lastTable { get; set; }

        /// <summary>
        /// The given Adjust is stored as passed, with no null check.
        /// </summary>
        public Converter_184(Adjust ajuste)
        {
            this.Ajuste = ajuste;
        }
    }
}
