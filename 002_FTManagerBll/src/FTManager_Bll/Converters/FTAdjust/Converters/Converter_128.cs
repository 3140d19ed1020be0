/*
 * Keeps the Adjust object passed to the constructor in a settable property and declares an event
 * for ECU table data errors.
 */
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_128: IConverter
	{
		public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

		public FTManager_Bll.FTAdjust.Adjust Ajuste { get; set; }

		public Converter_128(FTManager_Bll.FTAdjust.Adjust ajuste)
		{
			Ajuste = ajuste;
		}
	}
}
