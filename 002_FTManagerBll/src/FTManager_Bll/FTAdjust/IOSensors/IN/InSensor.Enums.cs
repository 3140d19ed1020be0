/*
 * Declares the two enumerations nested in the partial InSensor class that classify an input:
 * ProNitroStateEnum gives fixed codes 0 to 5 for a state, and SensorTypeEnum gives one code per
 * sensor kind, numbered in declaration order.
 */
using System;
using System.ComponentModel;

namespace FTManager_Bll.FTAdjust.IOSensors.IN
{
    public partial class InSensor
    {
        #region "== Enum definition =="
        /// <summary>
        /// DefaultValue is attribute metadata only; a field left uninitialized holds 0, which here
        /// is DISABLED, so the attribute and the runtime default agree.
        /// </summary>
        [DefaultValue(ProNitroStateEnum.DISABLED)]
        public enum ProNitroStateEnum
        {
            /// <summary>
            /// Every value is explicit, so reordering these members leaves their numbers unchanged.
            /// </summary>
            DISABLED = 0,
            ERROR = 1,
            ACTIVATED = 2,
            SWITCH = 3,
            TWOSTEP = 4,
            TPS = 5,
        }

        /// <summary>
        /// Here the attribute names Nenhum, but an uninitialized SensorTypeEnum holds 0, which is
        /// Custom.
        /// </summary>
        [DefaultValue(SensorTypeEnum.Nenhum)]
        public enum SensorTypeEnum
        {
            /// <summary>
            /// 0xffff is 65535, well above the value of every other member.
            /// </summary>
            Nenhum = 0xffff,
            Custom = 0,
            #region Aftermarket/Generic
            /// <summary>
            /// From here each member takes the previous value plus one: PS10A is 1, PS10B 2, VDO 3.
            /// Inserting or removing a member renumbers all that follow, while appending at the end
            /// keeps existing numbers.
            /// </summary>
            PS10A,
            PS10B,
            VDO,
            TempFiat,
            TempGM,

            SondaNarrow,
            SondaWide_110,
            SondaWide_130,
            SondaWide_400,
            SondaWide_999,

            Button_ActiveLo_Index,
            Button_ActiveHi_Index,
            Button_ActiveLo_PU_Index,
            Button_ActiveHi_PU_Index,

            MapOut,
            PS20,
            PS100,

            FrequencyRisingEdge,
            FrequencyFallingEdge,
            FrequencyRisingEdgePU,
            FrequencyFallingEdgePU,
            #endregion

            #region Rev.03
            /// <summary>
            /// The count continues through this region, from MSDCutOut at 22 to PS300_PSI at 34.
            /// </summary>
            MSDCutOut,
            GearSensor,
            AlcoholO2,
            PSI_1450,
            PSI_1500,
            YawRate100,
            RideHeight,
            PWM_ActiveHi,
            PWM_ActiveLo,
            PWM_ActiveHiPU,
            PWM_ActiveLoPU,
            PS150_PSI,
            PS300_PSI,
            #endregion

            /// <summary>
            /// ETM1 is 35, and the sequence continues to the last member.
            /// </summary>
            ETM1,
            SondaWide_035_120,
            MAPBoost,
            AlcoholO2_Bosch,

            Shifter_5Vdc,      // Manual Shifter, 5 Vdc powered

            StrainGauge,

            ShockSensor_4pol_Index,
            ShockSensor_6pol_Index,
            ShockSensor_8pol_Index,

            PanVacuumSensor_Index,
            FlexFuel_Index,

            TractionCtrl_AnalogSw_Index,

            P_GM1bar_Index,
            P_GM1b05_Index,
            P_GM2bar_Index,
            P_GM3bar_Index,
            P_GM3b05_Index,
            P_PS500_Index,

            PSI_3000_Index,
            T_SS300_Index,

            CamPos_ActiveHi_Index,
            CamPos_ActiveLo_Index,
            CamPos_MultiHi_Index,
            CamPos_MultiLo_Index,

            ShifterAnlSensor_Index,

            P_FT10bar_Index,
            EGatePosSensor_Index,
            EGateTempSensor_Index,

            ExtIgn_Hi_Index,
            ExtIgn_Lo_Index,

            GM_SENT_ETC_Index,
            GearSensorPullUp,

            EGateTempSensorRevB_Index,
            FuelLevelSensor_Index,

            Yamaha_PCW_Lever_Index,
            WheelAngle_Index,
            Percent_Index,
            MAF_Sensor_Index,
            P_PS30Index,
            CamPos_ActiveHiNPu_Index,
            CamPos_ActiveLoNPu_Index,
            CamPos_MultiHiNPu_Index,
            CamPos_MultiLoNPu_Index,
        };
        #endregion "== Enum definition =="
    }
}
