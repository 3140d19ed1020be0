#define DEBUG
#define TRACE

using PrilaNo.Com.Enums;
using PrilaNo.Com.ListProviders;
using PrilaNo.Com.Services.Session;
using PrilaNo.Converters.ValroVex.DataProvider;
using PrilaNo.ValroVex;
using PrilaNo.ValroVex.Lib.Bsl.Lib;
using PrilaNo.ValroVex.Lib.CommonUtilities;
using PrilaNo.ValroVex.Lib.enums;
using PrilaNo.ListProviderAbstractClasses;
using PrilaNo.ListProviderClasses;
using PrilaNo.ListProviderInterfaces;
using PrilaNo.Properties;
using System;
using System.IO.Ports;
using static System.String;
using static PrilaNo.ValroVex.Lib.Bsl.Lib.ErrorReporting;

namespace PrilaNo.Converters.ValroVex.Converters
{
    public partial class Converter_161 : IConverter
    {
        /// <summary>
        /// Null until a handler subscribes, so any code raising this event must check for null or
        /// use the null-conditional call.
        /// </summary>
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        public Adjust Ajuste { get; set; }

        #region Constructors

        /// <summary>
        /// The argument is stored as given, with no null check, and the public setter lets it be
        /// replaced afterwards.
        /// </summary>
        public Converter_161(Adjust ajuste)
        {
            Ajuste = ajuste;
        }
        #endregion
    }
}
