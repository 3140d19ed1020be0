/*
 * Declares enums nested in the partial Adjust class that name choices for a default map command, a
 * default language and an ECU class.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using System.Security.Cryptography.X509Certificates;
using FTManager_Bll.FTAdjust.Datalogger;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using System.Security.Policy;
using System.Security.AccessControl;
using FTManager_Bll.FTAdjust.Configuration.Injection;
using FTManager_Bll.FTAdjust.Configuration.Ignition;
using FTManager_Bll.FTAdjust.Interface;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Reflection.Emit;

namespace FTManager_Bll.FTAdjust
{
    public partial class Adjust
    {
        
        #region [ Class Const ]

        /// <summary>
        /// The values are implicit, so Baixa is 0 and Alta is 1, and an unset field of this type
        /// reads as Baixa.
        /// </summary>
        public enum ComandoDefaultMapEnum { Baixa, Alta }
        public enum DefaultLanguageEnum { PT, EN, ES }
        public enum EcuClassEnum
        {
            /// <summary>
            /// Zero makes UNKNOWN the value that an uninitialized EcuClassEnum holds.
            /// </summary>
            UNKNOWN = 0,
            /// <summary>
            /// The explicit values rise in declaration order, so numeric comparisons between
            /// classes follow this list.
            /// </summary>
            FT45_CLASS = 450,
            FT5_CLASS = 500,
            FT55_CLASS = 550,
            FT6_CLASS = 600
        }
        #endregion

    }
}
