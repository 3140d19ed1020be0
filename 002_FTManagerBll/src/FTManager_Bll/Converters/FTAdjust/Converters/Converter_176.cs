/*
 * Stores the Adjust object given to the constructor and declares an error event for IConverter
 * consumers.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_176 : IConverter
	{
		public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
		public Adjust Ajuste { get; set; }

		public Converter_176(Adjust ajuste)
		{
			// A null argument is stored as is; no check happens here.
			Ajuste = ajuste;
		}
	}
}
