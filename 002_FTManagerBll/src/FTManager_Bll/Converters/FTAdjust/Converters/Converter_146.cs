/*
 * Holds the Adjust object given at construction and declares an event whose handlers receive
 * EcuTableSetDataErrorEventArgs.
 */
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_146 : IConverter
    {


        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;


        public FTManager_Bll.FTAdjust.Adjust Ajuste { get; set; }


        /// <summary>
        /// The argument is stored unchecked, so a null ajuste leaves Ajuste null.
        /// </summary>
        public Converter_146(FTManager_Bll.FTAdjust.Adjust ajuste) { this.Ajuste = ajuste; }











    }
}
