/*
 * Declares an IConverter that keeps an Adjust instance and offers an event for ECU table data
 * errors.
 */
using FTManager_Bll.FTAdjust;
using System;
using System.CodeDom.Compiler;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_148 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        /// <summary>
        /// Stores the given Adjust as is, without checking it for null.
        /// </summary>
        public Converter_148(Adjust ajuste)
        {
            Ajuste = ajuste;
        }
    }
}
