/*
 * Part of a converter that stores the Adjust given to its constructor and declares an event for
 * table data errors.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_132 : IConverter
	{
		public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

		public Adjust Ajuste { get; set; }

		public Converter_132(Adjust ajuste)
		{
			this.Ajuste = ajuste;
		}
	}
}
