/*
 * Part of a converter class that keeps the Adjust it is constructed with and offers an event for
 * ECU table data-setting errors.
 */
using System;
using System.Resources;
using System.Security;


using System.Security.Cryptography;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Converters.FTAdjust.Converters;


namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_170: IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
        public FTManager_Bll.FTAdjust.Adjust Ajuste { get; set; }


        /// <summary>
        /// The given adjust is stored unchecked, so null is accepted.
        /// </summary>
        public Converter_170(FTManager_Bll.FTAdjust.Adjust ajuste)
        {
            this.Ajuste = ajuste;
        }


    }
}
