/*
 * Implements IConverter by storing the Adjust passed to its constructor and declaring an event for
 * ECU table set-data errors.
 */
using System;
using System.CodeDom.Compiler;
using System.Resources;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_174 : IConverter
	{
		public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

		public FTManager_Bll.FTAdjust.Adjust Ajuste { get; set; }

		public Converter_174(FTManager_Bll.FTAdjust.Adjust ajuste)
		{
			Ajuste = ajuste;
		}
	}
}
