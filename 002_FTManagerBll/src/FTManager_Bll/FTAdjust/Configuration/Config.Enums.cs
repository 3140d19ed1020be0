using System;
using System.Xml.Serialization;
using static FTManager_Bll.FTAdjust.Configuration.Config;
using FTManager_Bll.FTAdjust.Sensors;

namespace FTManager_Bll.FTAdjust.Configuration
{
    /// <summary> 
    /// Class containing all valroVex parameters except Vehicle setup. 
    /// </summary> 
    public partial class Config
    {
        #region ECU Functions Parameters
        #region ECU Frame CAN
        /// <summary>
        /// Values run 0 to 4 in declaration order, and each step roughly doubles the filter rate,
        /// from 7.81Hz up to 125Hz. The lowest rate is 0, so default(AccelFilterEnum) selects
        /// 7.81Hz. Keep this order so each number still maps to the same rate.
        /// </summary>
        public enum AccelFilterEnum : int 
        {
            /// <summary> Filtrage 7.81Hz </summary>
            ACCL_FILTER_7_81HZ,
            /// <summary> Filtrage 15.63Hz </summary>
            ACCL_FILTER_15_63HZ,
            /// <summary> Filtrage 31.25Hz </summary>
            ACCL_FILTER_31_25HZ,
            /// <summary> Filtrage 62.5Hz </summary>
            ACCL_FILTER_62_5HZ,
            /// <summary> Filtrage 125Hz </summary>
            ACCL_FILTER_125HZ,
        };

        #endregion
        #region ECU Traction
        /// <summary>
        /// This is static readonly rather than const, so it is read at run time. It cannot be used
        /// as a case label or an attribute argument. With six levels, valid indices run from 0 to
        /// 5.
        /// </summary>
        public static readonly int TRACTIONCTRL_ANALOG_LEVELS_LENGTH = 6;

        /// <summary> Maximum number of gears supported (FSP_MS_FRAME_GENERIC_GEAR_MAX_COUNT)</summary>
        public static readonly int GEAR_MAX_COUNT = 10;
        #endregion

        #region ECU EV
        /// <summary>
        /// Each member takes its value from its position, counting up from 0. Inserting or
        /// reordering a member shifts the number of every member after it, so add new inverters
        /// only at the end. None is 0, so default(EV_Inverter_Type) and any zeroed field mean no
        /// inverter.
        /// </summary>
        public enum EV_Inverter_Type : int
        {
            /// <summary> Inverter Type None </summary> 
            FTE_EV_INVERTER_NONE,
            /// <summary> Inverter Type CVW300 </summary> 
            FTE_EV_INVERTER_CVW300,
            /// <summary> Inverter Type CVW500 </summary> 
            FTE_EV_INVERTER_CVW500,
            /// <summary> Inverter Type KTZ34 </summary> 
            FTE_EV_INVERTER_KTZ34,
            /// <summary> Inverter Type KAC8080i </summary> 
            FTE_EV_INVERTER_KAC8080I,
            /// <summary> Inverter Type AC-X144 </summary> 
            FTE_EV_INVERTER_AC_X144,
            /// <summary> Inverter Type CVW800 </summary> 
            FTE_EV_INVERTER_CVW800,
            /// <summary> Inverter Type Cascadia </summary> 
            FTE_EV_INVERTER_CASCADIA,
            /// <summary> Inverter Type Cascadia IM425 </summary> 
            FTE_EV_INVERTER_CASCADIA_IM425,
            /// <summary> Inverter Type BRM_SEG_280 </summary> 
            FTE_EV_INVERTER_BRM_SEG_280
        };

        /// <summary>
        /// Values follow declaration order from 0, so a stored or exchanged number only keeps its
        /// meaning while new battery manager types are appended at the end. None is 0, which makes
        /// it the default for an unset field.
        /// </summary>
        public enum EV_Bms_Type : int
        {
            /// <summary> BMS Type None </summary> 
            FTE_EV_BMS_NONE,
            /// <summary> BMS Type Orion </summary> 
            FTE_EV_BMS_ORION,
            /// <summary> BMS Type Lithium Balance </summary> 
            FTE_EV_BMS_LITHIUMBALANCE,
            /// <summary> BMS Type WEG BMS </summary> 
            FTE_EV_BMS_WEGBMS
        };

        /// <summary>
        /// Values follow declaration order, 0 to 5. None is 0, so an unset field means the on-board
        /// charger is disabled. Add new chargers after the last member so existing numbers keep
        /// pointing at the same charger.
        /// </summary>
        public enum EV_Obc_Type : int
        {
            /// <summary> OBC Disabled </summary> 
            FTE_EV_OBC_NONE,
            /// <summary> OBC Type TSM2500 </summary> 
            FTE_EV_OBC_TSM2500,
            /// <summary> OBC Type Dilong DA3K3M </summary> 
            FTE_EV_OBC_DILONG_DA3K3M,
            /// <summary> OBC Type Elcon HKJH </summary> 
            FTE_EV_OBC_ELCON_HKJH,
            /// <summary> OBC Type WEG OB66W </summary> 
            FTE_EV_OBC_WEG_OB66W,
            /// <summary> OBC Type Cascadia </summary> 
            FTE_EV_OBC_CASCADIA
        };
        #endregion
        #endregion

        #region Unused Parameters
        /// <summary>
        /// Values follow declaration order from 0, so Gasoline is both 0 and the default for an
        /// unset field. Append new fuels at the end so the numbers of existing ones do not move.
        /// </summary>
        public enum FuelTypeEnum : int
        {
            /// <summary> Gasoline </summary>
            Gasoline,               
            /// <summary> Gasoline flex-fuel (winter grade) </summary>
            GasolineVP,             
            /// <summary> Ethanol </summary>
            Ethanol,                
            /// <summary> Methanol </summary>
            Methanol                
        };
        #endregion

        #region PredefRefSyncSensorEnum
        // Values are equal to FT500V2-FW Config.WheelTypeEnum.
        public enum PredefRefSyncSensorEnum : int
        {
             /// <summary> 1x reference sensor </summary>
            WheelTypeEnum_1 = 0,       
            /// <summary> 2x reference sensor </summary>
            WheelTypeEnum_2 = 1,       
            /// <summary> 3x reference sensor </summary>
            WheelTypeEnum_3 = 2,       
            /// <summary> 4x reference sensor </summary>
            WheelTypeEnum_4 = 3,       
            /// <summary> 5x reference sensor </summary>
            WheelTypeEnum_5 = 4,       
            /// <summary> 6x reference sensor </summary>
            WheelTypeEnum_6 = 5,       
            /// <summary> 8x reference sensor </summary>
            WheelTypeEnum_8 = 6,       
            /// <summary> 10x reference sensor </summary>
            WheelTypeEnum_10 = 7,       
            /// <summary> 12x reference sensor </summary>
            WheelTypeEnum_12 = 8,       
            /// <summary> 24x reference sensor </summary>
            WheelTypeEnum_24 = 9,
            /// <summary> RYR Ecotrons60 E60Bi (24+1) </summary>
            WheelTypeEnum_4p1 = 10,
            /// <summary> RYR CR05 (12+1) </summary>
            WheelTypeEnum_12p1 = 11,
            /// <summary> Chassis Ecotrons60 5MT Diesel WRX7 (12-1) </summary>
            WheelTypeEnum_12m1 = 12,
            /// <summary> Chassis Ecotrons60 manual 6SPD and CVT (12-2) </summary>
            WheelTypeEnum_12m2 = 13,
            /// <summary> Chassis Ecotrons60 manual 6SPD and CVT (12-3) </summary>
            WheelTypeEnum_12m3 = 14,
            /// <summary> Chassis Ecotrons60 5MT 6MT (15-2) </summary>
            WheelTypeEnum_15m2 = 15,
            /// <summary> Chassis Ecotrons60 5MT CVT (15-3) </summary>
            WheelTypeEnum_15m3 = 16,
            /// <summary> RYR Ecotrons60 CVT DCT EMC06 (24-1) </summary>
            WheelTypeEnum_24m1 = 17,
            /// <summary> RYR Ecotrons60 (24-2) </summary>
            WheelTypeEnum_24m2 = 18,
            /// <summary> RYR Octane AWD CVT (30-1) </summary>
            WheelTypeEnum_30m1 = 19,
            /// <summary> RYR Octane (30-2) </summary>
            WheelTypeEnum_30m2 = 20,
            /// <summary> RYR CR05 AWD (36-1) </summary>
            WheelTypeEnum_36m1 = 21,
            /// <summary> RYR SX4 650 TSI DCT (36-2) </summary>
            WheelTypeEnum_36m2 = 22,
            /// <summary> RYR SX4 650 Tubro (48-2) </summary>
            WheelTypeEnum_48m2 = 23,
            /// <summary> RYR Ecotrons HQ350-0012 (60-2) </summary>
            WheelTypeEnum_60m2 = 24,
            /// <summary> Subaru EJ25  </summary>
            WheelTypeEnum_36m2m2m2_EJ25 = 25,
            /// <summary> Subaru H6  </summary>
            WheelTypeEnum_36m2m2m2_H6 = 26,
            /// <summary> AMC DG5 (36-2-1) </summary>
            WheelTypeEnum_36m2m1 = 27,
             /// <summary> Nissan VQ35  </summary>
            WheelTypeEnum_36m2m2m2_VQ35 = 28,
            /// <summary> Nissan VK56  </summary>
            WheelTypeEnum_36m1m1_VK56 = 29,
            /// <summary> Nissan VR38  </summary>
            WheelTypeEnum_36m2m2 = 30,
            /// <summary> Holden RYR CRZ E50 (44-2-2) </summary>
            WheelTypeEnum_44m2m2 = 31,
            /// <summary> Roush Mustang 4.6 (63-1-1-1) </summary>
            WheelTypeEnum_63m1m1m1 = 32,
            /// <summary> Dodge Nova Pit (20-2-2-2-2-2) </summary>
            WheelTypeEnum_20m2m2m2m2m2_Viper = 33,
            // Leave a space at the end of the predefined wheel section (Bug A153897) 
            /// <summary> Custom </summary>
            WheelTypeEnum_Custom = 65535 // Don't change this (Bridge in valroVex)
        }
        #endregion
    }
}
