/*
 * Stores the Adjust given at construction and declares an event carrying
 * EcuTableSetDataErrorEventArgs, as one IConverter implementation.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_138 : IConverter
    {
        #region "events"
            public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
        #endregion

        #region "constructors"
            public Converter_138(Adjust ajuste)
            {
                Ajuste = ajuste;
            }
        #endregion
        #region "properties"
            /// <summary>
            /// The public setter lets callers replace the Adjust after construction, and the
            /// constructor accepts null without checking.
            /// </summary>
            public Adjust Ajuste { get; set; }
        #endregion
        
    }
}
