using System;
using FTManager_Bll.FTAdjust.Configuration.Engine;

namespace FTManager_Bll.FTAdjust.Configuration
{
    /// <summary>
    /// Fixed trigger description of one predefined crank wheel, as Config.GetCrankTriggerSettings
    /// builds it. A new instance holds 0 in every field.
    /// </summary>
    [Serializable]
    public class CrankTriggerSettings
    {
        #region Properties

        public Config.PredefRefSyncSensorEnum PredefRefSyncSensor { get; set; }

        public EngineFlagsType.WheelTypeEnum WheelType { get; set; }

        public int WheelTeeth { get; set; }

        public int GapTeeth { get; set; }

        public double GapThreshold { get; set; }

        public double AdditionalToothAngle { get; set; }

        #endregion Properties
    }
}
