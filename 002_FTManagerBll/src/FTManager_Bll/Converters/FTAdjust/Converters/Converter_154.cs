/*
 * Converter that stores the Adjust passed to its constructor in Ajuste and offers an event for ECU
 * table set-data errors.
 */
using FTManager_Bll.FTAdjust;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
  public partial class Converter_154 : IConverter {

    public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
    public Adjust Ajuste { get; set; }

    public Converter_154(Adjust ajuste) {
      Ajuste = ajuste;
    }
  }
}
