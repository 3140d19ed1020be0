/*
 * Keeps the Adjust passed to the constructor in Ajuste and declares an ECU table data error event,
 * as an IConverter.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_152 : IConverter
	{
		public Adjust Ajuste { get; set; }

		public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

		public Converter_152(Adjust ajuste)
		{
			this.Ajuste = ajuste;
		}
	}
}
