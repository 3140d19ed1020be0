#region Namespaces
using System;
using FTManager_Bll.FTAdjust;
#endregion

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_145 : IConverter
    {
        #region Events

        /// <summary>
        ///     Erro ao definir dados de tabela da ECU
        /// </summary>
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        #endregion

        #region Constructs

        /// <summary>
        /// Public setter, so the adjustment can be replaced after construction; the converter
        /// always works on whichever instance is assigned at the time of use.
        /// </summary>
        public Adjust Ajuste { get; set; }

        /// <summary>
        /// Construtor sobrecarregado que permite definir o ajuste ao instanciar a classe
        /// conversores.
        /// </summary>
        /// <param name="ajuste">Ajuste</param>
        public Converter_145(Adjust ajuste)
        {
            // Stored as given, with no null check here.
            Ajuste = ajuste;
        }

        #endregion
    }
}
