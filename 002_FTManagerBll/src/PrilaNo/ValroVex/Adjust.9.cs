using FTManager_Bll.Communication;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.AUX;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.INJ;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Sensor;
using FTManager_Bll.FTAdjust.Configuration.Can;
using FTManager_Bll.FTAdjust.IOSensors.IO;
using FTManager_Bll.FTAdjust.IOSensors.LAMBDA;
using System.Security.Cryptography.X509Certificates;
using FTManager_Bll.FTAdjust.IOSensors.TPS;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using System.Security.Policy;
using System.Security.AccessControl;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.OTHER;
using FTManager_Bll.FTAdjust.Configuration.Idle;
using FTManager_Bll.FTAdjust.Configuration.Assembly;
using FTManager_Bll.FTAdjust.Configuration.LambdaControl;
using FTManager_Bll.FTAdjust.Configuration.Measurement;
using FTManager_Bll.FTAdjust.Configuration.MAP;
using FTManager_Bll.FTAdjust.Configuration.Throttling;
using FTManager_Bll.FTAdjust.Configuration.EngineLimiters;
using FTManager_Bll.FTAdjust.Configuration.Sensors;
using System.Drawing.Drawing2D;
using FTManager_Bll.FTAdjust.Configuration.Compensation;
using FTManager_Bll.FTAdjust.Configuration.IoPortOut;
using FTManager_Bll.FTAdjust.Configuration.Idle.IdleAngleControl;
using FTManager_Bll.FTAdjust.OnlineMapping;
using System.Security.Cryptography;
using FTManager_Bll.Resources;
using System.Reflection.Emit;
using FTManager_Bll.FTAdjust.Updating;

namespace FTManager_Bll.FTAdjust
{
    public partial class Adjust
    {
        
        #region [ Class Const ]

        /// <summary>
        /// Baixa is 0, so an unassigned field of this type reads as Baixa. Adding or reordering
        /// members changes the numbers behind them.
        /// </summary>
        public enum ComandoDefaultMapEnum { Baixa, Alta }
        /// <summary>
        /// PT is 0 and is therefore the default value of an unassigned field. Inserting members
        /// before EN or ES shifts their numbers.
        /// </summary>
        public enum DefaultLanguageEnum { PT, EN, ES }
        public enum EcuClassEnum
        {
            /// <summary>
            /// Zero makes UNKNOWN the value of an unassigned field or default(EcuClassEnum).
            /// </summary>
            UNKNOWN = 0,
            /// <summary>
            /// The numbers are fixed explicitly, so reordering members keeps each class's value
            /// unchanged.
            /// </summary>
            FT45_CLASS = 450,
            FT5_CLASS = 500,
            FT55_CLASS = 550,
            FT6_CLASS = 600
        }
        #endregion

    }
}
