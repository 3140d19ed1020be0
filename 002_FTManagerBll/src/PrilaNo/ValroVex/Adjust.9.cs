using PrilaNo.Communication;
using PrilaNo.ValroVex.Configuration;
using PrilaNo.ValroVex.IOSensors.AUX;
using PrilaNo.ValroVex.IOSensors.IN;
using PrilaNo.ValroVex.IOSensors.INJ;
using PrilaNo.ValroVex.IOSensors.OUT;
using PrilaNo.ValroVex.Sensor;
using PrilaNo.ValroVex.Configuration.Can;
using PrilaNo.ValroVex.IOSensors.IO;
using PrilaNo.ValroVex.IOSensors.LAMBDA;
using System.Security.Cryptography.X509Certificates;
using PrilaNo.ValroVex.IOSensors.TPS;
using PrilaNo.ValroVex.Datalogger;
using PrilaNo.ValroVex.Configuration.Gear;
using System.Security.Policy;
using System.Security.AccessControl;
using PrilaNo.ValroVex.Configuration.Injection;
using PrilaNo.ValroVex.Configuration.Ignition;
using PrilaNo.ValroVex.Interface;
using PrilaNo.ValroVex.IOSensors.OTHER;
using PrilaNo.ValroVex.Configuration.Idle;
using PrilaNo.ValroVex.Configuration.Assembly;
using PrilaNo.ValroVex.Configuration.LambdaControl;
using PrilaNo.ValroVex.Configuration.Measurement;
using PrilaNo.ValroVex.Configuration.MAP;
using PrilaNo.ValroVex.Configuration.Throttling;
using PrilaNo.ValroVex.Configuration.EngineLimiters;
using PrilaNo.ValroVex.Configuration.Sensors;
using System.Drawing.Drawing2D;
using PrilaNo.ValroVex.Configuration.Compensation;
using PrilaNo.ValroVex.Configuration.IoPortOut;
using PrilaNo.ValroVex.Configuration.Idle.IdleAngleControl;
using PrilaNo.ValroVex.OnlineMapping;
using System.Security.Cryptography;
using PrilaNo.Resources;
using System.Reflection.Emit;
using PrilaNo.ValroVex.Updating;

namespace PrilaNo.ValroVex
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
