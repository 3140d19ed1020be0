/*
 * Holds the configuration for one measured channel: a fixed-number channel identifier, a
 * visibility flag per protocol, a measurement type, and lists of product models and OEM vehicles.
 * Items are created empty or with one caller-supplied list, the other list starting empty, and
 * every property stays settable afterwards. Clone gives a copy with its own lists. The == operator
 * compares the identifier, flags, measurement type and model list. Equals also compares the
 * vehicle list, and List<T> lookups such as Contains go through Equals.
 */
using FTManager_Bll.FTAdjust.IOSensors.IN;
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using System.Security.Cryptography;

namespace FTManager_Bll.FTAdjust.CAN
{
    /// <summary>
    /// One measurement channel: its identifier, a visibility flag for each bus protocol, its
    /// measurement type, and the product models and vehicles it applies to. Instances can be cloned
    /// and compared by value.
    /// </summary>
    [Serializable]
    public class CanMeasureConfigItem
    {
        /// <summary>
        /// Channel identifiers. Every member has an explicit number, and Index exposes that number,
        /// so renumbering a member changes which channel a given integer refers to. The numbering
        /// has gaps, and an integer in a gap can still be cast to this type without a named member.
        /// </summary>
        public enum CanDataIDEnum : int
        {
            /// <summary>
            /// Zero is the default value of any CanDataIDEnum field, and the parameterless
            /// constructor sets it explicitly.
            /// </summary>
            DataID_Unknown = 0,
            /// <summary>
            /// Values 1 to 17 have no gaps. The four wheel speeds sit at 12 to 15 in FL, FR, RL, RR
            /// order.
            /// </summary>
            DataID_TPS = 1,
            DataID_MAP = 2,
            DataID_Air_Temperature = 3,
            DataID_Engine_Temperature = 4,
            DataID_Oil_Pressure = 5,
            DataID_Fuel_Pressure = 6,
            DataID_Water_Pressure = 7,
            DataID_ECU_Launch_Mode = 8,
            DataID_ECU_Batery_Voltage = 9,
            DataID_Traction_Speed = 10,
            DataID_Drag_Speed = 11,
            DataID_FL_Wheel_Speed = 12,
            DataID_FR_Wheel_Speed = 13,
            DataID_RL_Wheel_Speed = 14,
            DataID_RR_Wheel_Speed = 15,
            DataID_Driveshaft_RPM = 16,
            DataID_Gear = 17,
            /// <summary>
            /// Per-cylinder oxygen channels are numbered 18 plus the cylinder number. For example,
            /// cylinder 1 is 19 and cylinder 12 is 30.
            /// </summary>
            DataID_Disabled_O2 = 18,
            DataID_Cylinder_1_O2 = 19,
            DataID_Cylinder_2_O2 = 20,
            DataID_Cylinder_3_O2 = 21,
            DataID_Cylinder_4_O2 = 22,
            DataID_Cylinder_5_O2 = 23,
            DataID_Cylinder_6_O2 = 24,
            DataID_Cylinder_7_O2 = 25,
            DataID_Cylinder_8_O2 = 26,
            DataID_Cylinder_9_O2 = 27,
            DataID_Cylinder_10_O2 = 28,
            DataID_Cylinder_11_O2 = 29,
            DataID_Cylinder_12_O2 = 30,
            /// <summary>
            /// Values 31 to 36 have no members; the bank and exhaust channels continue at 37.
            /// </summary>
            DataID_Left_Bank_O2 = 37,
            DataID_Right_Bank_O2 = 38,
            DataID_Exhaust_O2 = 39,
            /// <summary>
            /// Per-cylinder EGT channels are numbered 40 plus the cylinder number. For example,
            /// cylinder 1 is 41 and cylinder 12 is 52. Values 53 to 58 are unassigned.
            /// </summary>
            DataID_Disabled_EGT = 40,
            DataID_Cylinder_1_EGT = 41,
            DataID_Cylinder_2_EGT = 42,
            DataID_Cylinder_3_EGT = 43,
            DataID_Cylinder_4_EGT = 44,
            DataID_Cylinder_5_EGT = 45,
            DataID_Cylinder_6_EGT = 46,
            DataID_Cylinder_7_EGT = 47,
            DataID_Cylinder_8_EGT = 48,
            DataID_Cylinder_9_EGT = 49,
            DataID_Cylinder_10_EGT = 50,
            DataID_Cylinder_11_EGT = 51,
            DataID_Cylinder_12_EGT = 52,
            /// <summary>
            /// Each EGT member is its O2 counterpart plus 22. For example, Disabled_O2 18 gives
            /// Disabled_EGT 40, Left_Bank_O2 37 gives Left_Bank_EGT 59, and Exhaust_O2 39 gives
            /// Exhaust_EGT 61.
            /// </summary>
            DataID_Left_Bank_EGT = 59,
            DataID_Right_Bank_EGT = 60,
            DataID_Exhaust_EGT = 61,
            DataID_ECU_O2_Sensor_Unit = 62,
            DataID_ECU_Speed_Sensor_Unit = 63,
            DataID_ECU_Pressure_Sensor_Unit = 64,
            DataID_ECU_Temperature_Sensor_Unit = 65,
            DataID_ECU_RPM = 66,
            /// <summary>
            /// The injector entries are grouped by kind rather than by side: A and B times at 67
            /// and 68, then A and B duty at 69 and 70.
            /// </summary>
            DataID_ECU_InjA_Time = 67,
            DataID_ECU_InjB_Time = 68,
            DataID_ECU_InjA_Duty = 69,
            DataID_ECU_InjB_Duty = 70,
            DataID_ECU_Ign_Advance = 71,
            /// <summary>
            /// These signal entries at 72 to 74 are separate members from the TwoStep and ThreeStep
            /// buttons at 118 and 119 and the Burnout switch at 121.
            /// </summary>
            DataID_TwoStep_Signal = 72,
            DataID_ThreeStep_Signal = 73,
            DataID_Burnout_Signal = 74,
            DataID_ECU_Cut = 75,
            DataID_ECU_Air_Conditioning = 76,
            DataID_ECU_Eletro_Fan = 77,
            DataID_GEAR_Cut = 78,
            DataID_GEAR_Retard = 79,
            DataID_GEAR_Sensor_Voltage = 80,
            DataID_ECU_Average_O2 = 81,
            /// <summary>
            /// Discharge channel n is numbered 81 plus n. For example, discharge 1 is 82 and
            /// discharge 16 is 97.
            /// </summary>
            DataID_ExtIgn_Discharge_1 = 82,
            DataID_ExtIgn_Discharge_2 = 83,
            DataID_ExtIgn_Discharge_3 = 84,
            DataID_ExtIgn_Discharge_4 = 85,
            DataID_ExtIgn_Discharge_5 = 86,
            DataID_ExtIgn_Discharge_6 = 87,
            DataID_ExtIgn_Discharge_7 = 88,
            DataID_ExtIgn_Discharge_8 = 89,
            DataID_ExtIgn_Discharge_9 = 90,
            DataID_ExtIgn_Discharge_10 = 91,
            DataID_ExtIgn_Discharge_11 = 92,
            DataID_ExtIgn_Discharge_12 = 93,
            DataID_ExtIgn_Discharge_13 = 94,
            DataID_ExtIgn_Discharge_14 = 95,
            DataID_ExtIgn_Discharge_15 = 96,
            DataID_ExtIgn_Discharge_16 = 97,
            /// <summary>
            /// The ExtIgn entries from 98 to 116 run without gaps. The B block further down repeats
            /// the run from PowerSupply to OperationStauts.
            /// </summary>
            DataID_ExtIgn_PowerSupply = 98,
            DataID_ExtIgn_PowerSupplyDrop = 99,
            DataID_ExtIgn_PowerLevel = 100,
            DataID_ExtIgn_Temperature = 101,
            /// <summary>
            /// Capacitor charge n is 101 plus n and capacitor time n is 105 plus n, for n from 1 to
            /// 4. For example, charge 4 is 105 and time 1 is 106.
            /// </summary>
            DataID_ExtIgn_CapCharge_1 = 102,
            DataID_ExtIgn_CapCharge_2 = 103,
            DataID_ExtIgn_CapCharge_3 = 104,
            DataID_ExtIgn_CapCharge_4 = 105,
            DataID_ExtIgn_CapTime_1 = 106,
            DataID_ExtIgn_CapTime_2 = 107,
            DataID_ExtIgn_CapTime_3 = 108,
            DataID_ExtIgn_CapTime_4 = 109,
            DataID_ExtIgn_ErrorCode = 110,
            DataID_ExtIgn_NoLoadOuts = 111,
            DataID_ExtIgn_PartialDischOuts = 112,
            DataID_ExtIgn_DamagedOuts = 113,
            DataID_ExtIgn_DisabledOuts = 114,
            DataID_ExtIgn_OperationStauts = 115,
            DataID_ExtIgn_EnergyConfig = 116,
            DataID_AC_Button = 117,
            DataID_TwoStep_Button = 118,
            DataID_ThreeStep_Button = 119,
            DataID_TransbreakPulse_Button = 120,
            DataID_Burnout_Switch = 121,
            DataID_ProNitro_Switch = 122,
            DataID_Nitro_Switch = 123,
            DataID_Datalogger_Switch = 124,
            DataID_DayNight_Switch = 125,
            DataID_DashBtn_Switch = 126,
            DataID_Starter_Button = 127,
            DataID_GenPWM_BoostP_Button = 128,
            DataID_Gear_Upshift_Button = 129,
            DataID_WstgtCtrl_BoostP_Button = 130,
            DataID_Gear_Reset_Button = 131,
            DataID_AdjustChanger_Button = 132,
            /// <summary>
            /// Adjust button n is 132 plus n, so Adjust_1 is 133 and Adjust_5 is 137.
            /// </summary>
            DataID_Adjust_1_Button = 133,
            DataID_Adjust_2_Button = 134,
            DataID_Adjust_3_Button = 135,
            DataID_Adjust_4_Button = 136,
            DataID_Adjust_5_Button = 137,
            DataID_TransmissionTemp = 138,
            DataID_IntercoolerTemp = 139,
            DataID_OilTemp = 140,
            DataID_PitLimit_Switch = 141,
            DataID_TractionCtrl_En_Switch = 142,
            /// <summary>
            /// Traction-control table button n is 142 plus n, from 143 for table 1 to 148 for table
            /// 6. The up and down buttons follow at 149 and 150.
            /// </summary>
            DataID_TractionCtrl_Table1_Button = 143,
            DataID_TractionCtrl_Table2_Button = 144,
            DataID_TractionCtrl_Table3_Button = 145,
            DataID_TractionCtrl_Table4_Button = 146,
            DataID_TractionCtrl_Table5_Button = 147,
            DataID_TractionCtrl_Table6_Button = 148,
            DataID_TractionCtrl_TableUp_Button = 149,
            DataID_TractionCtrl_TableDown_Button = 150,
            /// <summary>
            /// These four corner tire temperatures at 151 to 154 are different members from the
            /// numbered tire temperatures at 577 to 588.
            /// </summary>
            DataID_TireTemperature_FL = 151,
            DataID_TireTemperature_FR = 152,
            DataID_TireTemperature_RL = 153,
            DataID_TireTemperature_RR = 154,
            DataID_TrackTemperature = 155,
            /// <summary>
            /// General input n is 155 plus n, for n from 1 to 8.
            /// </summary>
            DataID_GenInput_1 = 156,
            DataID_GenInput_2 = 157,
            DataID_GenInput_3 = 158,
            DataID_GenInput_4 = 159,
            DataID_GenInput_5 = 160,
            DataID_GenInput_6 = 161,
            DataID_GenInput_7 = 162,
            DataID_GenInput_8 = 163,
            /// <summary>
            /// The two battery voltages come first, then two PCT entries for each of M1 and M2 at
            /// 166 to 169.
            /// </summary>
            DataID_PnH_V_Bat_M1 = 164,
            DataID_PnH_V_Bat_M2 = 165,
            DataID_PnH_PCT_M1_1 = 166,
            DataID_PnH_PCT_M1_2 = 167,
            DataID_PnH_PCT_M2_1 = 168,
            DataID_PnH_PCT_M2_2 = 169,
            /// <summary>
            /// Peak time for output n is 169 plus n on side A and 181 plus n on side B. For
            /// example, 1A is 170, 12A is 181 and 1B is 182.
            /// </summary>
            DataID_PnH_PeakTime_1A = 170,
            DataID_PnH_PeakTime_2A = 171,
            DataID_PnH_PeakTime_3A = 172,
            DataID_PnH_PeakTime_4A = 173,
            DataID_PnH_PeakTime_5A = 174,
            DataID_PnH_PeakTime_6A = 175,
            DataID_PnH_PeakTime_7A = 176,
            DataID_PnH_PeakTime_8A = 177,
            DataID_PnH_PeakTime_9A = 178,
            DataID_PnH_PeakTime_10A = 179,
            DataID_PnH_PeakTime_11A = 180,
            DataID_PnH_PeakTime_12A = 181,
            DataID_PnH_PeakTime_1B = 182,
            DataID_PnH_PeakTime_2B = 183,
            DataID_PnH_PeakTime_3B = 184,
            DataID_PnH_PeakTime_4B = 185,
            DataID_PnH_PeakTime_5B = 186,
            DataID_PnH_PeakTime_6B = 187,
            DataID_PnH_PeakTime_7B = 188,
            DataID_PnH_PeakTime_8B = 189,
            DataID_PnH_PeakTime_9B = 190,
            DataID_PnH_PeakTime_10B = 191,
            DataID_PnH_PeakTime_11B = 192,
            DataID_PnH_PeakTime_12B = 193,
            /// <summary>
            /// Status n is 193 plus n for side A and 205 plus n for side B, so 1A is 194 and 12B is
            /// 217.
            /// </summary>
            DataID_PnH_Status_1A = 194,
            DataID_PnH_Status_2A = 195,
            DataID_PnH_Status_3A = 196,
            DataID_PnH_Status_4A = 197,
            DataID_PnH_Status_5A = 198,
            DataID_PnH_Status_6A = 199,
            DataID_PnH_Status_7A = 200,
            DataID_PnH_Status_8A = 201,
            DataID_PnH_Status_9A = 202,
            DataID_PnH_Status_10A = 203,
            DataID_PnH_Status_11A = 204,
            DataID_PnH_Status_12A = 205,
            DataID_PnH_Status_1B = 206,
            DataID_PnH_Status_2B = 207,
            DataID_PnH_Status_3B = 208,
            DataID_PnH_Status_4B = 209,
            DataID_PnH_Status_5B = 210,
            DataID_PnH_Status_6B = 211,
            DataID_PnH_Status_7B = 212,
            DataID_PnH_Status_8B = 213,
            DataID_PnH_Status_9B = 214,
            DataID_PnH_Status_10B = 215,
            DataID_PnH_Status_11B = 216,
            DataID_PnH_Status_12B = 217,
            /// <summary>
            /// Time-to-peak n is 217 plus n for side A and 229 plus n for side B, so 1A is 218 and
            /// 12B is 241.
            /// </summary>
            DataID_PnH_TimeToPeak1A = 218,
            DataID_PnH_TimeToPeak2A = 219,
            DataID_PnH_TimeToPeak3A = 220,
            DataID_PnH_TimeToPeak4A = 221,
            DataID_PnH_TimeToPeak5A = 222,
            DataID_PnH_TimeToPeak6A = 223,
            DataID_PnH_TimeToPeak7A = 224,
            DataID_PnH_TimeToPeak8A = 225,
            DataID_PnH_TimeToPeak9A = 226,
            DataID_PnH_TimeToPeak10A = 227,
            DataID_PnH_TimeToPeak11A = 228,
            DataID_PnH_TimeToPeak12A = 229,
            DataID_PnH_TimeToPeak1B = 230,
            DataID_PnH_TimeToPeak2B = 231,
            DataID_PnH_TimeToPeak3B = 232,
            DataID_PnH_TimeToPeak4B = 233,
            DataID_PnH_TimeToPeak5B = 234,
            DataID_PnH_TimeToPeak6B = 235,
            DataID_PnH_TimeToPeak7B = 236,
            DataID_PnH_TimeToPeak8B = 237,
            DataID_PnH_TimeToPeak9B = 238,
            DataID_PnH_TimeToPeak10B = 239,
            DataID_PnH_TimeToPeak11B = 240,
            DataID_PnH_TimeToPeak12B = 241,
            DataID_PnH_M1_Alert = 242,
            DataID_PnH_M2_Alert = 243,
            DataID_PnH_M1_PreCrankResult = 244,
            DataID_PnH_M2_PreCrankResult = 245,
            /// <summary>
            /// The numbered RFU entries run from 29 to 56, each at 217 plus its number. So RFU_29
            /// is 246 and RFU_56 is 273.
            /// </summary>
            DataID_PnH_RFU_29 = 246,
            DataID_PnH_RFU_30 = 247,
            DataID_PnH_RFU_31 = 248,
            DataID_PnH_RFU_32 = 249,
            DataID_PnH_RFU_33 = 250,
            DataID_PnH_RFU_34 = 251,
            DataID_PnH_RFU_35 = 252,
            DataID_PnH_RFU_36 = 253,
            DataID_PnH_RFU_37 = 254,
            DataID_PnH_RFU_38 = 255,
            DataID_PnH_RFU_39 = 256,
            DataID_PnH_RFU_40 = 257,
            DataID_PnH_RFU_41 = 258,
            DataID_PnH_RFU_42 = 259,
            DataID_PnH_RFU_43 = 260,
            DataID_PnH_RFU_44 = 261,
            DataID_PnH_RFU_45 = 262,
            DataID_PnH_RFU_46 = 263,
            DataID_PnH_RFU_47 = 264,
            DataID_PnH_RFU_48 = 265,
            DataID_PnH_RFU_49 = 266,
            DataID_PnH_RFU_50 = 267,
            DataID_PnH_RFU_51 = 268,
            DataID_PnH_RFU_52 = 269,
            DataID_PnH_RFU_53 = 270,
            DataID_PnH_RFU_54 = 271,
            DataID_PnH_RFU_55 = 272,
            DataID_PnH_RFU_56 = 273,
            DataID_LeftTurn_Signal = 274,
            DataID_RightTurn_Signal = 275,
            DataID_LowBeam_Signal = 276,
            DataID_HighBeam_Signal = 277,
            /// <summary>
            /// These four ExtIgn entries at 278 to 281 are apart from the block at 98 to 116. The B
            /// block repeats them at 358 to 361.
            /// </summary>
            DataID_ExtIgn_SwitchVolt = 278,
            DataID_ExtIgn_CPUVolt = 279,
            DataID_ExtIgn_CPUTemp = 280,
            DataID_ExtIgn_OperTime = 281,
            DataID_MechFuel_Switch = 282,
            DataID_Nitro2_Switch = 283,
            DataID_Gear_Reverse_Button = 284,
            DataID_Gear_Drive_Button = 285,
            DataID_Blip_Switch = 286,
            /// <summary>
            /// Values 287 to 310 have no members.
            /// </summary>
            DataID_Gear_Dnshift_Button = 311,
            DataID_Batery_Temperature = 312,
            DataID_Batery_Voltage = 313,
            DataID_Batery_Current = 314,
            DataID_Batery_Charge = 315,
            /// <summary>
            /// Engine 2 repeats engine 1's five channels in the same order, five higher. RPM is 316
            /// and 321, Torque 319 and 324, and Temperature 320 and 325.
            /// </summary>
            DataID_EV_Engine_1_RPM = 316,
            DataID_EV_Engine_1_Current = 317,
            DataID_EV_Engine_1_Voltage = 318,
            DataID_EV_Engine_1_Torque = 319,
            DataID_EV_Engine_1_Temperature = 320,
            DataID_EV_Engine_2_RPM = 321,
            DataID_EV_Engine_2_Current = 322,
            DataID_EV_Engine_2_Voltage = 323,
            DataID_EV_Engine_2_Torque = 324,
            DataID_EV_Engine_2_Temperature = 325,
            DataID_EV_Inverter_1_Temperature = 326,
            DataID_EV_Inverter_2_Temperature = 327,
            DataID_Gear_Park_Button = 328,
            DataID_Gear_Neutral_Button = 329,
            DataID_Bracket_SelfDial = 330,
            DataID_Bracket_OppDial = 331,
            DataID_Bracket_BumpUpBtn = 332,
            DataID_Bracket_BumpDnBtn = 333,
            DataID_Bracket_SuperBumpBtn = 334,
            DataID_MultFncBtn_1 = 335,
            DataID_FuelFlow_Util_Total = 336,
            DataID_BreakPressure = 337,
            DataID_GenericOut_State = 338,
            DataID_DayNight_State = 339,
            /// <summary>
            /// The B entries from PowerSupply to OperationStauts are their ExtIgn counterparts plus
            /// 242. For example, PowerSupply 98 becomes 340 and OperationStauts 115 becomes 357.
            /// There is no B member for EnergyConfig, so SwitchVolt to OperTime follow directly at
            /// 358 to 361.
            /// </summary>
            DataID_ExtIgnB_PowerSupply = 340,
            DataID_ExtIgnB_PowerSupplyDrop = 341,
            DataID_ExtIgnB_PowerLevel = 342,
            DataID_ExtIgnB_Temperature = 343,
            DataID_ExtIgnB_CapCharge_1 = 344,
            DataID_ExtIgnB_CapCharge_2 = 345,
            DataID_ExtIgnB_CapCharge_3 = 346,
            DataID_ExtIgnB_CapCharge_4 = 347,
            DataID_ExtIgnB_CapTime_1 = 348,
            DataID_ExtIgnB_CapTime_2 = 349,
            DataID_ExtIgnB_CapTime_3 = 350,
            DataID_ExtIgnB_CapTime_4 = 351,
            DataID_ExtIgnB_ErrorCode = 352,
            DataID_ExtIgnB_NoLoadOuts = 353,
            DataID_ExtIgnB_PartialDischOuts = 354,
            DataID_ExtIgnB_DamagedOuts = 355,
            DataID_ExtIgnB_DisabledOuts = 356,
            DataID_ExtIgnB_OperationStauts = 357,
            DataID_ExtIgnB_SwitchVolt = 358,
            DataID_ExtIgnB_CPUVolt = 359,
            DataID_ExtIgnB_CPUTemp = 360,
            DataID_ExtIgnB_OperTime = 361,
            /// <summary>
            /// Values 362 to 367 have no members.
            /// </summary>
            DataID_RideHeight = 368,
            DataID_ShockSensor_FR = 369,
            DataID_ShockSensor_FL = 370,
            DataID_ShockSensor_RR = 371,
            DataID_ShockSensor_RL = 372,
            DataID_TwoStep_ClutchBtn = 373,
            DataID_Brake_Switch = 374,
            DataID_BackPressure = 375,
            DataID_DiffCtrl_SelPosition_1 = 376,
            DataID_DiffCtrl_SelPosition_2 = 377,
            DataID_DiffCtrl_EngPosition_1 = 378,
            DataID_DiffCtrl_EngPosition_2 = 379,
            DataID_DiffCtrl_EngPosition_3 = 380,
            DataID_YawRate = 381,
            DataID_ActualGearPulse = 382,
            DataID_ClutchPressure = 383,
            DataID_NitroPressure = 384,
            DataID_NitroPressure_2 = 385,
            DataID_TransmissionPressure = 386,
            DataID_WstgtCtrl_Pressure_Input = 387,
            DataID_PanVaccun = 388,
            DataID_TorqueConvertPressure = 389,
            DataID_LambdaNarrow = 390,
            DataID_Boost1RPM = 391,
            DataID_Boost2RPM = 392,
            DataID_InputshaftRPM = 393,
            DataID_InputExpander_Bat = 394,
            DataID_InputExpander_Sensor5V = 395,
            DataID_InputExpander_Temp = 396,
            DataID_InputExpander_Status = 397,
            DataID_P2P_Switch = 398,
            DataID_WstgtCtrl2_BoostP_Button = 399,
            DataID_WstgtCtrl2_Pressure_Input = 400,
            DataID_ALS_Button_Input = 401,
            DataID_Interlock_Input = 402,
            DataID_Upshift_Request = 403,
            DataID_Upshift_Validated = 404,
            DataID_Downshift_Request = 405,
            DataID_Downshift_Validated = 406,
            DataID_Flow_PumpA = 407,
            DataID_Flow_PumpB = 408,
            DataID_Flow_ReturnA = 409,
            DataID_Flow_ReturnB = 410,
            DataID_EGate1_Temp = 411,
            DataID_EGate2_Temp = 412,
            DataID_EGate_BoostP_Button = 413,
            /// <summary>
            /// Driver n status is 415 plus n on M1 and 423 plus n on M2, for n from 1 to 8. For
            /// example, Drv1 on M2 is 424 and Drv8 on M2 is 431.
            /// </summary>
            DataID_PnH_Status_M1 = 414,
            DataID_PnH_Status_M2 = 415,
            DataID_PnH_Drv1_Status_M1 = 416,
            DataID_PnH_Drv2_Status_M1 = 417,
            DataID_PnH_Drv3_Status_M1 = 418,
            DataID_PnH_Drv4_Status_M1 = 419,
            DataID_PnH_Drv5_Status_M1 = 420,
            DataID_PnH_Drv6_Status_M1 = 421,
            DataID_PnH_Drv7_Status_M1 = 422,
            DataID_PnH_Drv8_Status_M1 = 423,
            DataID_PnH_Drv1_Status_M2 = 424,
            DataID_PnH_Drv2_Status_M2 = 425,
            DataID_PnH_Drv3_Status_M2 = 426,
            DataID_PnH_Drv4_Status_M2 = 427,
            DataID_PnH_Drv5_Status_M2 = 428,
            DataID_PnH_Drv6_Status_M2 = 429,
            DataID_PnH_Drv7_Status_M2 = 430,
            DataID_PnH_Drv8_Status_M2 = 431,
            DataID_RPM_CAN = 432,
            DataID_LockupOn_Btn = 433,
            DataID_LockupOff_Btn = 434,
            DataID_FuelCalc_ConsTotal = 435,
            DataID_FuelCalc_RstBtn = 436,
            DataID_Bracket_PreStagingBtn = 437,
            DataID_TStop_BumpDown = 438,
            DataID_TStop_BumpUp = 439,
            DataID_TStop_SuperBump = 440,
            /// <summary>
            /// Button status n is 440 plus n, for n from 1 to 8.
            /// </summary>
            DataID_ButtonStatus_1 = 441,
            DataID_ButtonStatus_2 = 442,
            DataID_ButtonStatus_3 = 443,
            DataID_ButtonStatus_4 = 444,
            DataID_ButtonStatus_5 = 445,
            DataID_ButtonStatus_6 = 446,
            DataID_ButtonStatus_7 = 447,
            DataID_ButtonStatus_8 = 448,
            DataID_StarterBtn_On = 449,
            DataID_StarterBtn_Off = 450,
            /// <summary>
            /// These six battery entries at 451 to 456 are distinct from the EV_Battery entries at
            /// 518 to 521, which also cover DCL, CCL and cell voltages.
            /// </summary>
            DataID_Battery_DCL_Value = 451,
            DataID_Battery_CCL_Value = 452,
            DataID_Battery_LowestCellVoltage = 453,
            DataID_Battery_HighestCellVoltage = 454,
            DataID_Battery_LowestCellTemp = 455,
            DataID_Battery_HighestCellTemp = 456,
            DataID_BMS_StatusFlags = 457,
            DataID_Inverter_ActualFault = 458,
            DataID_Inverter_Temperature = 459,
            DataID_Inverter_ActualState = 460,
            DataID_EV_EnableAll_Btn = 461,
            DataID_EV_FrontOrBackDirection_Btn = 462,
            DataID_Lap_Time = 463,
            DataID_Lap_Time_Predicted = 464,
            DataID_O2NanoPro_Temperature = 465,
            DataID_O2NanoPro_Resistence = 466,
            DataID_O2NanoPro_HeaterPwm = 467,
            DataID_JetTrim = 468,
            DataID_NoWAKE_Btn = 469,
            DataID_JetSpeedLim = 470,
            /// <summary>
            /// Each of the three kinds starts with its left and right bank pair, then has twelve
            /// cylinder entries. Cylinder n is 472 plus n for temperature, 486 plus n for
            /// resistance and 500 plus n for PWM, so cylinder 12 gives 484, 498 and 512.
            /// </summary>
            DataID_O2NanoPro_Left_Bank_Temp = 471,
            DataID_O2NanoPro_Right_Bank_Temp = 472,
            DataID_O2NanoPro_Cyl_1_Temp = 473,
            DataID_O2NanoPro_Cyl_2_Temp = 474,
            DataID_O2NanoPro_Cyl_3_Temp = 475,
            DataID_O2NanoPro_Cyl_4_Temp = 476,
            DataID_O2NanoPro_Cyl_5_Temp = 477,
            DataID_O2NanoPro_Cyl_6_Temp = 478,
            DataID_O2NanoPro_Cyl_7_Temp = 479,
            DataID_O2NanoPro_Cyl_8_Temp = 480,
            DataID_O2NanoPro_Cyl_9_Temp = 481,
            DataID_O2NanoPro_Cyl_10_Temp = 482,
            DataID_O2NanoPro_Cyl_11_Temp = 483,
            DataID_O2NanoPro_Cyl_12_Temp = 484,
            DataID_O2NanoPro_Left_Bank_Res = 485,
            DataID_O2NanoPro_Right_Bank_Res = 486,
            DataID_O2NanoPro_Cyl_1_Res = 487,
            DataID_O2NanoPro_Cyl_2_Res = 488,
            DataID_O2NanoPro_Cyl_3_Res = 489,
            DataID_O2NanoPro_Cyl_4_Res = 490,
            DataID_O2NanoPro_Cyl_5_Res = 491,
            DataID_O2NanoPro_Cyl_6_Res = 492,
            DataID_O2NanoPro_Cyl_7_Res = 493,
            DataID_O2NanoPro_Cyl_8_Res = 494,
            DataID_O2NanoPro_Cyl_9_Res = 495,
            DataID_O2NanoPro_Cyl_10_Res = 496,
            DataID_O2NanoPro_Cyl_11_Res = 497,
            DataID_O2NanoPro_Cyl_12_Res = 498,
            DataID_O2NanoPro_Left_Bank_PWM = 499,
            DataID_O2NanoPro_Right_Bank_PWM = 500,
            DataID_O2NanoPro_Cyl_1_PWM = 501,
            DataID_O2NanoPro_Cyl_2_PWM = 502,
            DataID_O2NanoPro_Cyl_3_PWM = 503,
            DataID_O2NanoPro_Cyl_4_PWM = 504,
            DataID_O2NanoPro_Cyl_5_PWM = 505,
            DataID_O2NanoPro_Cyl_6_PWM = 506,
            DataID_O2NanoPro_Cyl_7_PWM = 507,
            DataID_O2NanoPro_Cyl_8_PWM = 508,
            DataID_O2NanoPro_Cyl_9_PWM = 509,
            DataID_O2NanoPro_Cyl_10_PWM = 510,
            DataID_O2NanoPro_Cyl_11_PWM = 511,
            DataID_O2NanoPro_Cyl_12_PWM = 512,
            DataID_O2NanoPro = 513,
            DataID_ServoBrakePressure = 514,
            DataID_EV_Inverter_1_DCBusVoltage = 515,
            DataID_EV_TorqueTarget = 516,
            DataID_EV_RegenTarget = 517,
            DataID_EV_Battery_DCLValue = 518,
            DataID_EV_Battery_CCLValue = 519,
            DataID_EV_Battery_LowestCellVoltage = 520,
            DataID_EV_Battery_HighestCellVoltage = 521,
            DataID_EV_Power = 522,
            DataID_EV_MetricsLastTripEfficiency = 523,
            DataID_EV_MetricsLastChargeEfficiency = 524,
            DataID_EV_MetricsCurEfficiency = 525,
            DataID_EV_Range_km = 526,
            DataID_EV_Inverter_ActualFault = 527,
            DataID_EV_CurrentState = 528,
            DataID_EV_TorqueRegenPolarity = 529,
            DataID_EV_InverterPowerUp_Btn = 530,
            DataID_EV_FaultsBMS = 531,
            DataID_EV_FaultsOBC = 532,
            DataID_EV_FaultsInverter = 533,
            DataID_EV_FrontOrBackDirection_Keypad = 534,
            DataID_EV_ChargeCtrlBtn = 535,
            DataID_LateralG = 536,
            DataID_AccelG = 537,
            DataID_PitchAngle = 538,
            DataID_RollAngle = 539,
            DataID_FlexFuelSensor = 540,
            DataID_FuelCalc_Consu_Avg = 541,
            DataID_FuelCalc_Consu_Instant = 542,
            DataID_LambdaCorrection = 543,
            DataID_Bracket_Delay_1 = 544,
            DataID_RPM_ShiftAlert = 545,
            DataID_ClosedLoop_MinValue = 546,
            DataID_ClosedLoop_MaxValue = 547,
            DataID_FuelCons_Unit = 548,
            DataID_AlertFlags1 = 549,
            DataID_AlertFlags2 = 550,
            DataID_TCU_Nm_clutch1 = 551,
            DataID_TCU_Nm_clutch2 = 552,
            DataID_TCU_CurrentClutch1 = 553,
            /// <summary>
            /// Values 554 to 559 have no members, so clutch 2 current does not follow clutch 1
            /// directly.
            /// </summary>
            DataID_TCU_CurrentClutch2 = 560,
            DataID_TCU_PressureClutch1 = 561,
            DataID_TCU_PressureClutch2 = 562,
            DataID_TCU_OilTemp = 563,
            DataID_TCU_ClutchTemp = 564,
            /// <summary>
            /// Tire pressure n is 564 plus n, and tire temperature n further down is 576 plus n.
            /// For example, pressure 1 is 565 and temperature 12 is 588.
            /// </summary>
            DataID_TirePressure_1 = 565,
            DataID_TirePressure_2 = 566,
            DataID_TirePressure_3 = 567,
            DataID_TirePressure_4 = 568,
            DataID_TirePressure_5 = 569,
            DataID_TirePressure_6 = 570,
            DataID_TirePressure_7 = 571,
            DataID_TirePressure_8 = 572,
            DataID_TirePressure_9 = 573,
            DataID_TirePressure_10 = 574,
            DataID_TirePressure_11 = 575,
            DataID_TirePressure_12 = 576,
            DataID_TireTemperature_1 = 577,
            DataID_TireTemperature_2 = 578,
            DataID_TireTemperature_3 = 579,
            DataID_TireTemperature_4 = 580,
            DataID_TireTemperature_5 = 581,
            DataID_TireTemperature_6 = 582,
            DataID_TireTemperature_7 = 583,
            DataID_TireTemperature_8 = 584,
            DataID_TireTemperature_9 = 585,
            DataID_TireTemperature_10 = 586,
            DataID_TireTemperature_11 = 587,
            DataID_TireTemperature_12 = 588,
            DataID_WMI_Switch = 589,
            DataID_TCU_TorqueReductionRequest = 590,
            DataID_Gear_Manual_Button = 591,
            /// <summary>
            /// Boost3 and Boost4 RPM continue the Boost1 and Boost2 pair at 391 and 392, but are
            /// not next to it.
            /// </summary>
            DataID_Boost3RPM = 592,
            DataID_Boost4RPM = 593,
            /// <summary>
            /// Value 594 has no member; the V2 channels start at 595.
            /// </summary>
            DataID_O2NanoV2_Temperature = 595,
            DataID_O2NanoV2_Resistence = 596,
            DataID_O2NanoV2_HeaterPwm = 597,
            /// <summary>
            /// Each V2 bank and cylinder entry is its NanoPro counterpart plus 127. For example,
            /// Left_Bank_Temp 471 becomes 598 and Cyl_12_PWM 512 becomes 639. The first three V2
            /// entries are instead their NanoPro counterparts plus 130, so Temperature 465 becomes
            /// 595, because three other members sit between the NanoPro heater entry and its bank
            /// temperatures.
            /// </summary>
            DataID_O2NanoV2_Left_Bank_Temp = 598,
            DataID_O2NanoV2_Right_Bank_Temp = 599,
            DataID_O2NanoV2_Cyl_1_Temp = 600,
            DataID_O2NanoV2_Cyl_2_Temp = 601,
            DataID_O2NanoV2_Cyl_3_Temp = 602,
            DataID_O2NanoV2_Cyl_4_Temp = 603,
            DataID_O2NanoV2_Cyl_5_Temp = 604,
            DataID_O2NanoV2_Cyl_6_Temp = 605,
            DataID_O2NanoV2_Cyl_7_Temp = 606,
            DataID_O2NanoV2_Cyl_8_Temp = 607,
            DataID_O2NanoV2_Cyl_9_Temp = 608,
            DataID_O2NanoV2_Cyl_10_Temp = 609,
            DataID_O2NanoV2_Cyl_11_Temp = 610,
            DataID_O2NanoV2_Cyl_12_Temp = 611,
            DataID_O2NanoV2_Left_Bank_Res = 612,
            DataID_O2NanoV2_Right_Bank_Res = 613,
            DataID_O2NanoV2_Cyl_1_Res = 614,
            DataID_O2NanoV2_Cyl_2_Res = 615,
            DataID_O2NanoV2_Cyl_3_Res = 616,
            DataID_O2NanoV2_Cyl_4_Res = 617,
            DataID_O2NanoV2_Cyl_5_Res = 618,
            DataID_O2NanoV2_Cyl_6_Res = 619,
            DataID_O2NanoV2_Cyl_7_Res = 620,
            DataID_O2NanoV2_Cyl_8_Res = 621,
            DataID_O2NanoV2_Cyl_9_Res = 622,
            DataID_O2NanoV2_Cyl_10_Res = 623,
            DataID_O2NanoV2_Cyl_11_Res = 624,
            DataID_O2NanoV2_Cyl_12_Res = 625,
            DataID_O2NanoV2_Left_Bank_PWM = 626,
            DataID_O2NanoV2_Right_Bank_PWM = 627,
            DataID_O2NanoV2_Cyl_1_PWM = 628,
            DataID_O2NanoV2_Cyl_2_PWM = 629,
            DataID_O2NanoV2_Cyl_3_PWM = 630,
            DataID_O2NanoV2_Cyl_4_PWM = 631,
            DataID_O2NanoV2_Cyl_5_PWM = 632,
            DataID_O2NanoV2_Cyl_6_PWM = 633,
            DataID_O2NanoV2_Cyl_7_PWM = 634,
            DataID_O2NanoV2_Cyl_8_PWM = 635,
            DataID_O2NanoV2_Cyl_9_PWM = 636,
            DataID_O2NanoV2_Cyl_10_PWM = 637,
            DataID_O2NanoV2_Cyl_11_PWM = 638,
            DataID_O2NanoV2_Cyl_12_PWM = 639,
            /// <summary>
            /// Values 640 and 641 have no members.
            /// </summary>
            DataID_InputShaftRPM_Intermed_1 = 642,
            /// <summary>
            /// At 643 this is the highest value in the enum, so Index lies between 0 and 643 for
            /// every named member.
            /// </summary>
            DataID_InputShaftRPM_Intermed_2 = 643
        }

        /// <summary>
        /// Index has no storage of its own and is read from this property on each access. Both ==
        /// and Equals compare this property before any other field.
        /// </summary>
        public CanDataIDEnum DataID { get; set; }

        /// <summary>
        /// Defaults to false, so a new item is hidden on this protocol until it is set.
        /// </summary>
        public bool VisibleFTCAN { get; set; }

        /// <summary>
        /// This flag is set independently of VisibleFTCAN. Both flags take part in == and in
        /// Equals.
        /// </summary>
        public bool VisibleGMLAN { get; set; }

        /// <summary>
        /// Nenhum is the value set by the parameterless constructor.
        /// </summary>
        public InSensor.MeasureTypeEnum MeasureType { get; set; }

        /// <summary>
        /// Compared in order by both == and Equals, so the order of entries matters for equality.
        /// </summary>
        public List<CanSettings.ProductTypeIdEnum> ListModel { get; set; }

        /// <summary>
        /// The channel's numeric identifier, taken from the enum's underlying int. For example,
        /// DataID_ECU_RPM gives 66 and DataID_Unknown gives 0. It has no setter; change DataID to
        /// change it.
        /// </summary>
        public int Index { get { return Convert.ToInt32(DataID); } }
        /// <summary>
        /// Only Equals compares this list, first by count and then position by position; the ==
        /// operator does not read it. Clone copies it into a new list.
        /// </summary>
        public List<CanSettings.CanOemVehicleEnum> ListCar { get; set; }

        /// <summary>
        /// Creates an item with unknown ID, both visibility flags off, and two empty, non-null
        /// lists.
        /// </summary>
        public CanMeasureConfigItem()
        {
            // false and DataID_Unknown are the runtime defaults for these types. The list
            // assignments below matter, because == and Equals read the lists' Count.
            VisibleFTCAN = false;
            VisibleGMLAN = false;
            DataID = CanDataIDEnum.DataID_Unknown;
            MeasureType = InSensor.MeasureTypeEnum.Nenhum;
            // Both lists are created here, so items built by this constructor give equality checks
            // and Clone non-null lists to read or copy.
            ListModel = new List<CanSettings.ProductTypeIdEnum>();
            ListCar = new List<CanSettings.CanOemVehicleEnum>();
        }
        /// <summary>
        /// The list passed in is stored as is, not copied. Later changes the caller makes to it
        /// show up in this item and in its equality results.
        /// </summary>
        public CanMeasureConfigItem(CanDataIDEnum dataID, InSensor.MeasureTypeEnum measure, bool visibleFTCAN, bool visibleGMLAN, List<CanSettings.ProductTypeIdEnum> model)
        {
            // ListModel receives the caller's argument as given. A null argument leaves it null: a
            // later == or Equals involving this item then throws NullReferenceException when
            // reading Count, and Clone throws ArgumentNullException when copying it.
            DataID = dataID;
            VisibleFTCAN = visibleFTCAN;
            VisibleGMLAN = visibleGMLAN;
            MeasureType = measure;
            ListModel = model;
            // In this overload only the model list comes from the caller; the vehicle list always
            // starts empty.
            ListCar = new List<CanSettings.CanOemVehicleEnum>();
        }
        /// <summary>
        /// This overload and the one above differ only in the element type of the last list.
        /// Passing a bare null literal as that argument is ambiguous and does not compile, so the
        /// null must be cast to the intended list type. The list is kept by reference, not copied.
        /// </summary>
        public CanMeasureConfigItem(CanDataIDEnum dataID, InSensor.MeasureTypeEnum measureType, bool visibleFTCAN, bool visibleGMLAN, List<CanSettings.CanOemVehicleEnum> listCar)
        {
            DataID = dataID;
            VisibleFTCAN = visibleFTCAN;
            VisibleGMLAN = visibleGMLAN;
            MeasureType = measureType;
            // A null listCar is stored as null. Equals and Clone read this list and would then
            // throw, while == never reads ListCar.
            ListCar = listCar;
            ListModel = new List<CanSettings.ProductTypeIdEnum>();
        }
        /// <summary>
        /// Builds new lists for the copy, so adding to or removing from the clone's lists never
        /// touches the source. The elements are enum values, so the copy shares no mutable state
        /// with the original. The result is typed object and has to be cast back by the caller.
        /// </summary>
        public object Clone()
        {
            // Starts from the parameterless constructor, so every property is overwritten below
            // and no field keeps a default.
            CanMeasureConfigItem novo = new CanMeasureConfigItem();

            // DataID, the two flags and MeasureType are value types, so plain assignment gives the
            // copy its own values.
            novo.DataID = this.DataID;
            novo.VisibleFTCAN = this.VisibleFTCAN;
            novo.VisibleGMLAN = this.VisibleGMLAN;
            novo.MeasureType = this.MeasureType;
            // The List constructor that takes a collection copies the elements into a new list in
            // the same order. The clone therefore stays equal to the source under both == and
            // Equals, which compare position by position.
            novo.ListModel = new List<CanSettings.ProductTypeIdEnum>(this.ListModel);
            novo.ListCar = new List<CanSettings.CanOemVehicleEnum>(this.ListCar);
            return novo;
        }

        /// <summary>
        /// Defined as the negation of ==, so it follows the same rules, including the null
        /// handling.
        /// </summary>
        public static bool operator !=(CanMeasureConfigItem objeto1, CanMeasureConfigItem objeto2)
        {
            // For example, two items that differ only in ListCar are equal under ==, so this
            // returns false for them.
            return !(objeto1 == objeto2);
        }
        /// <summary>
        /// Value equality. Two items are equal when DataID, both visibility flags, MeasureType and
        /// ListModel all match. ListModel is compared element by element in order, so [A, B] and
        /// [B, A] are unequal, and [A, A] differs from [A].
        /// </summary>
        public static bool operator ==(CanMeasureConfigItem objeto1, CanMeasureConfigItem objeto2)
        {
            // Both operands are cast to Object so this test is a plain reference comparison.
            // Comparing them as CanMeasureConfigItem would call this same operator again and
            // recurse without end. Two nulls, or the same instance twice, return true here.
            if ((Object)objeto1 == objeto2)
            {
                return (true);
            }
            else if ((Object)objeto1 == null || (Object)objeto2 == null)
            {
                // Exactly one side is null here, because the case where both are null returned
                // above. A null is never equal to an item.
                return (false);
            }
            else if (objeto1.DataID != objeto2.DataID) { return (false); }
            else if (objeto1.VisibleFTCAN != objeto2.VisibleFTCAN) { return (false); }
            else if (objeto1.VisibleGMLAN != objeto2.VisibleGMLAN) { return (false); }
            else if (objeto1.MeasureType != objeto2.MeasureType) { return (false); }
            else if (objeto1.ListModel.Count != objeto2.ListModel.Count) { return (false); }
            else
            {
                // The counts were checked above, so indexing objeto2.ListModel with any x below
                // objeto1's count stays in range. For example, [A, B] against [A, C] passes the
                // count test, matches at x = 0 and returns false at x = 1.
                for (int x = 0; x < objeto1.ListModel.Count; x++)
                {
                    // The elements are enum values, so != compares their underlying numbers.
                    if (objeto1.ListModel[x] != objeto2.ListModel[x]) { return (false); }
                }

                // ListCar is not checked before returning. Items whose other fields match but
                // whose vehicle lists differ are therefore equal under this operator.
                return (true);
            }
        }
        /// <summary>
        /// Compares the same fields as == in the same order, then the vehicle lists as well.
        /// List&lt;T&gt; methods such as Contains, IndexOf and Remove use this method on lists of
        /// these items.
        /// </summary>
        public override bool Equals(object obj)
        {
            // obj is typed as object, so no user operator applies and this is a reference
            // comparison. The same instance returns true before any cast or field access.
            if (this == obj) { return (true); }
            else
            {
                CanMeasureConfigItem objeto2 = (CanMeasureConfigItem)obj;

                // A null obj arrives here as a null objeto2 and is reported as not equal.
                if (this == null || objeto2 == null)
                {
                    // Both tests above go through this class's own == operator. Its reference
                    // check makes objeto2 == null true only when objeto2 is null, and this is
                    // never null inside an instance method, so only the second test can decide.
                    return (false);
                }
                else if (!DataID.Equals(objeto2.DataID)) { return (false); }
                else if (!VisibleFTCAN.Equals(objeto2.VisibleFTCAN)) { return (false); }
                else if (!VisibleGMLAN.Equals(objeto2.VisibleGMLAN)) { return (false); }
                else if (!MeasureType.Equals(objeto2.MeasureType)) { return (false); }
                else if (ListModel.Count != objeto2.ListModel.Count) { return (false); }
                else
                {
                    // The counts were compared first, so objeto2.ListModel[x] is in range for each
                    // x. Enum Equals compares both type and value.
                    for (int x = 0; x < ListModel.Count; x++)
                    {
                        if (!ListModel[x].Equals(objeto2.ListModel[x])) { return (false); }
                    }

                    // The vehicle lists are compared the same way, by count first and then
                    // position by position.
                    if (ListCar.Count != objeto2.ListCar.Count) { return (false); }
                    else
                    {
                        // For example, vehicle lists [V1] and [V1, V2] fail the count test above.
                        // [V1, V2] and [V2, V1] pass it and fail here at x = 0.
                        for (int x = 0; x < ListCar.Count; x++)
                        {
                            if (!ListCar[x].Equals(objeto2.ListCar[x])) { return (false); }
                        }
                    }

                    // Reached only when every field and both lists match position by position.
                    return (true);
                }
            }
        }
        public override int GetHashCode()
        {
            // The hash comes from the base object implementation and reads none of this item's
            // properties.
            return base.GetHashCode();
        }
    }
}
