using FTManager_Bll.Constants;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Misc;
using FTManager_Bll.FTAdjust.Nodes;
using FTManager_Bll.FTAdjust.Nodes.Base;
using FTManager_Bll.FTAdjust.Nodes.Ecu;
using FTManager_Bll.FTAdjust.Nodes.Function;
using FTManager_Bll.FTAdjust.Nodes.Functions.Base;
using FTManager_Bll.FTAdjust.Nodes.Functions.Settings;
using FTManager_Bll.FTAdjust.Nodes.InjectionParameters;
using FTManager_Bll.FTAdjust.Nodes.VariableFuelInjection;
using FTManager_Bll.FTAdjust.Nodes.RegulatorType;
using FTManager_Bll.FTAdjust.Nodes.RegulatorType.Tables;
using FTManager_Bll.FTAdjust.Nodes.RegulatorType.Tables.Base;
using FTManager_Bll.FTAdjust.Nodes.RegulatorType.Tables.Decoding;
using FTManager_Bll.FTAdjust.Nodes.RegulatorType.Tables.Decoding.Base;
using FTManager_Bll.FTAdjust.Nodes.RegulatorType.Tables.Ecu;
using FTManager_Bll.FTAdjust.Nodes.RegulatorType.Tables.FilteringLpfLimit;
using FTManager_Bll.FTAdjust.Nodes.RegulatorType.Tables.FilteringLpfLimit.Base;
using FTManager_Bll.FTAdjust.Nodes.RegulatorType.Tables.Scalable.Base;
using FTManager_Bll.FTAdjust.Nodes.RegulatorType.Tables.Scalable.Base.Function;
using FTManager_Bll.FTAdjust.Nodes.RegulatorType.Tables.Scalable.Decoding;
using FTManager_Bll.FTAdjust.Nodes.RegulatorType.Tables.Scalable.Decoding.Base;
using FTManager_Bll.FTAdjust.Nodes.RegulatorType.Tables.Scalable.FilteringLpfLimit;
using FTManager_Bll.FTAdjust.Nodes.RegulatorType.Tables.Scalable.FilteringLpfLimit.Base;
using FTManager_Bll.FTAdjust.Nodes.TransitionFuelInjection;
using FTManager_Bll.FTAdjust.Tables.VariableFuelInjection;
using FTManager_Bll.FTAdjust.Tables.VariableFuelInjection.SmoothingTable;
using FTManager_Bll.FTAdjust.Tables.VariableFuelInjection.SmoothingTable.Config;
using FTManager_Bll.Interfaces;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_173 : IConverter
    {
        /// <summary>
        /// Raised when data cannot be set on a control-unit table, with the details in
        /// EcuTableSetDataErrorEventArgs. While no handler is subscribed the field is null, so code
        /// that raises it has to check for null first.
        /// </summary>
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError;

        #region Properties

        /// <summary>
        /// The adjustment being converted. It has a public setter, so callers can replace it after
        /// construction.
        /// </summary>
        public Adjust Ajuste { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// The base() call runs the object constructor, because IConverter is an interface and has
        /// no constructor. The given reference is stored as is, with no null check, so a null
        /// adjustment is accepted here.
        /// </summary>
        public Converter_173(Adjust ajuste) : base()
        {
            Ajuste = ajuste;
        }

        #endregion
    }
}
