/*
 * Implements IConverter by keeping the Adjust it is given and exposing an event for ECU table data
 * errors.
 */
using FTManager_Bll.FTAdjust;
using System;
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_166 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        /// <summary>
        /// Ajuste has a public setter, so the Adjust stored here can be replaced later.
        /// </summary>
        public Converter_166(Adjust ajuste)
        {
            Ajuste = ajuste;
        }
    }
}
