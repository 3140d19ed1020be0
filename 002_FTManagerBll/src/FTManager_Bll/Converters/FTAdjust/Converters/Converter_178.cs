/*
 * Stores the Adjust it is built from and declares an event for reporting table data errors.
 */
using System;

using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
public partial class Converter_178 : IConverter {

    #region Events
    public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
    #endregion

    #region Properties
    /// <summary>
    /// Has a public setter, so it can be replaced after construction.
    /// </summary>
    public Adjust Ajuste { get; set; }
    #endregion

    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="ajuste">Ajuste del que partimos</param>
    public Converter_178( Adjust ajuste ) {
        // No null check, so a null adjust is stored as is.
        Ajuste = ajuste;
    }
    #endregion
}
}
