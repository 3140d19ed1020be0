/*
 * Keeps the Adjust object passed at construction and offers an event for ECU table set-data
 * errors.
 */
#define DEBUG
#define TRACE

using FTManager_Bll.FTAdjust;
using FTManager_Bll.Properties;
using System;
using System.IO.Ports;
using static System.String;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_161 : IConverter
    {
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        #region Constructors

        /// <summary>
        /// The argument is stored as given, with no null check, and the public setter can replace
        /// it later.
        /// </summary>
        public Converter_161(Adjust ajuste)
        {
            Ajuste = ajuste;
        }
        #endregion
    }
}
