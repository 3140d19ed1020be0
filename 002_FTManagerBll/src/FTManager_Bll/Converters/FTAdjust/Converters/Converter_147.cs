/*
 * Keeps the Adjust given to the constructor in a settable property and declares an ECU table error
 * event.
 */
using FTManager_Bll.FTAdjust;
using System;
using System.Resources;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_147 : IConverter
	{
		public Adjust Ajuste { get; set; }

		public Converter_147(Adjust ajuste)
		{
			this.Ajuste = ajuste;
		}

		public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;
	}
}
