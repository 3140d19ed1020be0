using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_175 : IConverter
    {
        public Adjust Ajuste { get; set; }

        /// <summary>
        /// Evento quando ocorre um erro na leitura dos dados da tabela ECU
        /// </summary>
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        /// <summary>
        /// Stores the adjustment as given, with no null check; the public setter can replace it
        /// later.
        /// </summary>
        public Converter_175(Adjust ajuste)
        {
            Ajuste = ajuste;
        }
    }
}
