/*
 * Holds the settings of one item placed in a row-and-column grid: its position, component size,
 * which data item it shows, its ExibMin/ExibMax range, alarm limits and caution value, plus
 * format, labels and text color. An item is built either empty by the parameterless constructor or
 * by the (row, col) constructor, which runs ConfigureGauges to fill presets for four fixed
 * positions. The nested enums give the numeric codes stored in ComponentType, DashItem, AlarmType,
 * ExibType, DashItemExternal and TextColor. Clone copies every property, while == and Equals
 * compare only position, component, data item, range and alarm values, so two items can be equal
 * yet differ in titles, units, format or color.
 */
using System;
using System.ComponentModel;
using FTManager_Bll.FTAdjust.CAN;

namespace FTManager_Bll.FTAdjust.Interface {
    /// <summary>
    /// Serializable marks instances for .NET runtime serialization; ExpandableObjectConverter makes
    /// a PropertyGrid show an item as an expandable node with its public properties as children.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class InterfaceNanoDashItem {
        public static readonly int SIZE_BYTES = 22;
        /// <summary>
        /// Fills preset gauge values for four grid positions, chosen by the current Row and Column;
        /// any other position is left untouched. Only the (row, col) constructor calls it, so
        /// setting Row or Column afterwards does not reapply a preset. Each preset turns alarms
        /// off, makes AlarmMin and AlarmMax match the ExibMin/ExibMax range, and sets CautionValue
        /// to the top of that range. Example: new InterfaceNanoDashItem(1, 4) gets COMPONENT_1x1,
        /// DASH_ITEM_IGNADVANCE and a range of -1000 to 1000.
        /// </summary>
        private void ConfigureGauges() {
            if (Row == 0 && Column == 0) {
                ComponentType = ComponentTypeEnum.COMPONENT_2x2;
                DashItem = DashItemsEnum.DASH_ITEM_MAP;
                ExibMin = -1000.0;
                ExibMax = 6000.0;
                AlarmType = AlarmTypeEnum.ALARM_OFF;
                AlarmMin = -1000.0;
                AlarmMax = 6000.0;
                CautionValue = 6000.0;
            } else if (Row == 0 && Column == 2) {
                ComponentType = ComponentTypeEnum.COMPONENT_2x2;
                ExibMin = 580.0;
                ExibMax = 10000.0;
                AlarmType = AlarmTypeEnum.ALARM_OFF;
                AlarmMin = 580.0;
                AlarmMax = 10000.0;
                CautionValue = 10000.0;
            } else if (Row == 0 && Column == 4) {
                // Both column 4 presets use the 1x1 component, while the presets at columns 0 and
                // 2 use 2x2.
                ComponentType = ComponentTypeEnum.COMPONENT_1x1;
                DashItem = DashItemsEnum.DASH_ITEM_INJBANKA;
                ExibMin = 0.0;
                ExibMax = 32000.0;
                AlarmType = AlarmTypeEnum.ALARM_OFF;
                AlarmMin = 0.0;
                AlarmMax = 32000.0;
                CautionValue = 32000.0;
            } else if (Row == 1 && Column == 4) {
                ComponentType = ComponentTypeEnum.COMPONENT_1x1;
                DashItem = DashItemsEnum.DASH_ITEM_IGNADVANCE;
                ExibMin = -1000.0;
                ExibMax = 1000.0;
                AlarmType = AlarmTypeEnum.ALARM_OFF;
                AlarmMin = -1000.0;
                AlarmMax = 1000.0;
                CautionValue = 1000.0;
            }
        }
        /// <summary>
        /// Codes 0 to 5 in declaration order; ALARM_END (5) equals the number of alarm types before
        /// it. ALARM_OFF is 0, and every newly constructed item has it, since the parameterless
        /// constructor assigns it and each preset sets it too.
        /// </summary>
        public enum AlarmTypeEnum {
            ALARM_OFF,
            ALARM_INTRA,
            ALARM_EXTRA,
            ALARM_BELOW,
            ALARM_ABOVE,
            ALARM_END
        }

        /// <summary>
        /// Codes 0 to 7; COMPONENT_NONE is 0, so a ComponentType never assigned reads as NONE, and
        /// COMPONENT_END (7) counts the members before it.
        /// </summary>
        public enum ComponentTypeEnum {
            COMPONENT_NONE,
            COMPONENT_1x1,
            COMPONENT_1x2_TOP,
            COMPONENT_1x2,
            COMPONENT_2x2,
            COMPONENT_1x1_BUTTON,
            COMPONENT_1x2_BUTTON,
            COMPONENT_END
        }
        /// <summary>
        /// A member without an explicit value takes the previous member's value plus one, so the
        /// explicit assignments below restart the count several times. This leaves numbers that
        /// belong to no member (80, 96, 118, 198, 200, 262 to 286, 309 to 314, 334 to 337, 340 to
        /// 342) and lets some names share a number. When names share a number, a cast from that
        /// number matches all of them and Enum.ToString may return either name.
        /// </summary>
        public enum DashItemsEnum {
            /// <summary>
            /// DASH_ITEM_RPM is 0, so a DashItem never assigned reads as RPM, not as
            /// DASH_ITEMS_NONE.
            /// </summary>
            DASH_ITEM_RPM,
            DASH_ITEM_MAP,
            DASH_ITEM_ENGINETEMP,
            DASH_ITEM_AIRTEMP,
            DASH_ITEM_VBAT,
            DASH_ITEM_FUELPRESSURE,
            DASH_ITEM_OILPRESSURE,
            DASH_ITEM_TPS,
            DASH_ITEM_DWELL,
            DASH_ITEM_IGNADVANCE,
            DASH_ITEM_INJBANKA,
            DASH_ITEM_INJBANKB,
            DASH_ITEM_INJDUTYA,
            DASH_ITEM_INJDUTYB,
            DASH_ITEM_LAMBDA1,
            DASH_ITEM_LAMBDA2,
            DASH_ITEM_DELTATPS,
            DASH_ITEM_BUTTON_DTLOG,
            DASH_ITEM_BUTTON_BURNOUT,
            DASH_ITEM_IDLEPOSITION,
            DASH_ITEM_NITRO,
            DASH_ITEM_BOOST,
            DASH_ITEM_CUSTOM_IN01,
            DASH_ITEM_CUSTOM_IN02,
            DASH_ITEM_CUSTOM_IN03,
            DASH_ITEM_CUSTOM_IN04,
            DASH_ITEM_CUSTOM_IN05,
            DASH_ITEM_CUSTOM_IN06,
            DASH_ITEM_CUSTOM_IN07,
            DASH_ITEM_CUSTOM_IN08,
            DASH_ITEM_CUSTOM_IN09,
            DASH_ITEM_CUSTOM_IN10,
            DASH_ITEM_CUSTOM_IN11,
            DASH_ITEM_FRONTSP,
            DASH_ITEM_REARSP,
            DASH_ITEM_DRIVESHAFT,
            DASH_ITEM_INPUTSHAFT,
            DASH_ITEM_ACTUALGEAR,
            DASH_ITEM_LAMBDATARGET,
            DASH_ITEM_LAMBDACORRECT,
            DASH_ITEM_CLUTCHPOS,
            DASH_ITEM_CLUTCHPRESS,
            DASH_ITEM_NITROPRESS,
            DASH_ITEM_BUTTON_PRONITRO,
            DASH_ITEM_BUTTON_NOXCTRL,
            DASH_ITEM_YAWRATE,
            DASH_ITEM_RIDEHEIGHT,
            DASH_ITEM_O2_CIL1,
            DASH_ITEM_O2_CIL2,
            DASH_ITEM_O2_CIL3,
            DASH_ITEM_O2_CIL4,
            DASH_ITEM_O2_CIL5,
            DASH_ITEM_O2_CIL6,
            DASH_ITEM_O2_CIL7,
            DASH_ITEM_O2_CIL8,
            DASH_ITEM_O2_CIL9,
            DASH_ITEM_O2_CIL10,
            DASH_ITEM_O2_CIL11,
            DASH_ITEM_O2_CIL12,
            DASH_ITEM_O2_LEFT,
            DASH_ITEM_O2_RIGHT,
            DASH_ITEM_O2_EXAUST,
            DASH_ITEM_EGT_CIL1,
            DASH_ITEM_EGT_CIL2,
            DASH_ITEM_EGT_CIL3,
            DASH_ITEM_EGT_CIL4,
            DASH_ITEM_EGT_CIL5,
            DASH_ITEM_EGT_CIL6,
            DASH_ITEM_EGT_CIL7,
            DASH_ITEM_EGT_CIL8,
            DASH_ITEM_EGT_CIL9,
            DASH_ITEM_EGT_CIL10,
            DASH_ITEM_EGT_CIL11,
            DASH_ITEM_EGT_CIL12,
            DASH_ITEM_EGT_LEFT,
            DASH_ITEM_EGT_RIGHT,
            DASH_ITEM_EGT_EXAUST,
            DASH_ITEM_O2_NARROW,
            DASH_ITEM_O2_MF,
            /// <summary>
            /// WSTGT_PRESS is 79, the last member of the opening unbroken run that starts at RPM =
            /// 0.
            /// </summary>
            DASH_ITEM_WSTGT_PRESS,
            /// <summary>
            /// Set to 217, the same number DASH_ITEM_WSTGT2_TAR gets further down, so the two names
            /// are one value.
            /// </summary>
            DASH_ITEM_WSTGT_TAR = 217,
            /// <summary>
            /// The count restarts at 81, so 80 belongs to no member and CUSTOM_IN12 to IN15 are 81
            /// to 84.
            /// </summary>
            DASH_ITEM_CUSTOM_IN12 = 81,
            DASH_ITEM_CUSTOM_IN13,
            DASH_ITEM_CUSTOM_IN14,
            DASH_ITEM_CUSTOM_IN15,
            /// <summary>
            /// IN17 is listed before IN16, but both are explicit (86 and 85), so the numbers still
            /// follow the name order; IN18 = 87 resumes the run.
            /// </summary>
            DASH_ITEM_CUSTOM_IN17 = 86,
            DASH_ITEM_CUSTOM_IN16 = 85,
            DASH_ITEM_CUSTOM_IN18 = 87,
            DASH_ITEM_CUSTOM_IN19,
            DASH_ITEM_CUSTOM_IN20,
            DASH_ITEM_STGAGE_V,
            DASH_ITEM_BUTTON_DAYNIGHT,
            DASH_ITEM_GFORCE,
            LED_2STEP_STATES,
            LED_3STEP_STATES,
            LED_BURNOUT_STATES,
            /// <summary>
            /// 43 is also the value of DASH_ITEM_BUTTON_PRONITRO from the opening run; the next
            /// line jumps to 97, leaving 96 free.
            /// </summary>
            LED_PRONITRO_STATE = 43,
            LED_PROGNITRO_STATE = 97,
            LED_BOOST_STATE,
            LED_GENPWM_STATE,
            LED_TRANSPULSE_STATE,
            LED_GEARCHANGEOUT_STATE,
            LED_FAN1_STATE,
            LED_FAN2_STATE,
            LED_FUELPUMP_STATE,
            LED_MAPOUT_STATE,
            LED_LINELOCK_STATE,
            LED_TIMEBASED_CUT,
            LED_TIMEBASED_RETARD,
            LED_HARDCUT_STATE,
            LED_STATUS_EVENTS,
            LED_BOOST_MAP_LIMIT,
            LED_ALERT_RPM,
            LED_ALERT_MAP,
            LED_ALERT_ENGTEMP,
            LED_ALERT_OPENINJ,
            LED_ALERT_OILPRES,
            LED_ALERT_OILPRESMIN,
            /// <summary>
            /// 5 is also the value of DASH_ITEM_FUELPRESSURE; the run that follows restarts at 119,
            /// so 118 is free.
            /// </summary>
            LED_ALERT_FUELPRES = 5,
            LED_ALERT_FUELDIFPRES = 119,
            LED_ALERT_CILTEMP_HI,
            LED_ALERT_CILTEMP_LO,
            LED_ALERT_GEARCONTROLLER_CALIB,
            LED_ALERT_CLLIMITS,
            /// <summary>
            /// DASH_ITEM_BUTTON_STARTER is 124; the run continues without gaps to
            /// DASH_ITEM_LAUNCHDELAY1 = 197.
            /// </summary>
            DASH_ITEM_BUTTON_STARTER,
            DASH_ITEM_BRAKEPRESS,
            DASH_ITEM_NITROPRESS2,
            DASH_ITEM_SHOCKSENSOR_FL,
            DASH_ITEM_SHOCKSENSOR_FR,
            DASH_ITEM_SHOCKSENSOR_RL,
            DASH_ITEM_SHOCKSENSOR_RR,
            DASH_ITEM_FUELTEMP,
            DASH_ITEM_FUELETHANOL,
            DASH_ITEM_PANVACUUM,
            DASH_ITEM_BACKPRESS,
            DASH_ITEM_OILTEMP,
            DASH_ITEM_INTERTEMP,
            DASH_ITEM_TRANSTEMP,
            DASH_ITEM_TRANSPRESS,
            DASH_ITEM_TORQCONVPRESS,
            DASH_ITEM_TRACTIONSLIP,
            DASH_ITEM_BUTTON_PITLIMIT,
            LED_PITLIMIT,
            DASH_ITEM_BUTTON_TRACTCTRL_ACT,
            DASH_ITEM_BUTTON_TRACTCTRL_TBLN,
            DASH_ITEM_BUTTON_TRACTCTRL_TBLP,
            DASH_ITEM_TRACTCTRL_TABLE,
            LED_TRACTIONCTRL,
            DASH_ITEM_TIRETEMP_FL,
            DASH_ITEM_TIRETEMP_FR,
            DASH_ITEM_TIRETEMP_RL,
            DASH_ITEM_TIRETEMP_RR,
            DASH_ITEM_TRACKTEMP,
            DASH_ITEM_WATERPRESS,
            LED_LEFTTURN,
            LED_RIGHTTURN,
            LED_LOWBEAM,
            LED_HIGHBEAM,
            DASH_ITEM_ODOMETER,
            DASH_ITEM_HOURMETER,
            DASH_ITEM_PITCH,
            DASH_ITEM_ROLL,
            DASH_ITEM_BOOST1RPM,
            DASH_ITEM_BOOST2RPM,
            DASH_ITEM_FLOW_PUMPA,
            DASH_ITEM_FLOW_PUMPB,
            DASH_ITEM_FLOW_TOTAL,
            DASH_ITEM_FLOW_TOTALA,
            DASH_ITEM_FLOW_TOTALB,
            LED_ALERT_FLEXFUELSENSOR,
            LED_ALERT_FLEXFUELPRESS,
            DASH_ITEM_BUTTON_MECHFUEL,
            DASH_ITEM_NITRO2,
            DASH_ITEM_BUTTON_NOXCTRL2,
            LED_PROGNITRO2_STATE,
            LED_ALERT_RPMREADERROR,
            DASH_ITEM_BAT_TEMP,
            DASH_ITEM_SHIFTER_SEL,
            DASH_ITEM_EV_ENG1RPM,
            DASH_ITEM_EV_ENG1CURRENT,
            DASH_ITEM_EV_ENG1VOLTAGE,
            DASH_ITEM_EV_ENG1TORQUE,
            DASH_ITEM_EV_ENG1TEMP,
            DASH_ITEM_EV_INV1TEMP,
            DASH_ITEM_EV_ENG2RPM,
            DASH_ITEM_EV_ENG2CURRENT,
            DASH_ITEM_EV_ENG2VOLTAGE,
            DASH_ITEM_EV_ENG2TORQUE,
            DASH_ITEM_EV_ENG2TEMP,
            DASH_ITEM_EV_INV2TEMP,
            DASH_ITEM_BAT_VOLTAGE,
            DASH_ITEM_BAT_CURRENT,
            DASH_ITEM_BAT_CHARGE,
            LED_MAPOUT2_STATE,
            DASH_ITEM_AUTOGEAR,
            DASH_ITEM_SELFDIAL,
            DASH_ITEM_OPPDIAL,
            DASH_ITEM_LAUNCHDELAY1,
            /// <summary>
            /// The three _READ members are explicit: SELFDIAL_READ (195) equals SELFDIAL and
            /// LAUNCHDELAY1_READ (197) equals LAUNCHDELAY1, while OPPDIAL_READ (199) is a different
            /// number from OPPDIAL (196).
            /// </summary>
            DASH_ITEM_SELFDIAL_READ = 195,
            DASH_ITEM_OPPDIAL_READ = 199,
            DASH_ITEM_LAUNCHDELAY1_READ = 197,
            /// <summary>
            /// 201 restarts the run after the _READ values; the members that follow count up to
            /// WSTGT2_PRESS = 216.
            /// </summary>
            LED_AUTOGBOX_MANUAL_STATE = 201,
            LED_LOCKUP_STATE,
            DASH_ITEM_BUTTON_GENOUT_1,
            DASH_ITEM_BUTTON_GENOUT_2,
            DASH_ITEM_BUTTON_GENOUT_3,
            DASH_ITEM_BUTTON_GENOUT_4,
            DASH_ITEM_BUTTON_GENOUT_5,
            DASH_ITEM_BUTTON_GENOUT_6,
            DASH_ITEM_BUTTON_GENOUT_7,
            DASH_ITEM_BUTTON_GENOUT_8,
            DASH_ITEM_LED_ALERT_TURBOOVERSPEED,
            DASH_ITEM_LED_ALERT_PANVACPRESSLOST,
            DASH_ITEM_LED_ALERT_EGTCYLHEAT,
            DASH_ITEM_LED_BOOST2_STATE,
            DASH_ITEM_LED_BOOST2_MAP_LIMIT,
            DASH_ITEM_WSTGT2_PRESS,
            /// <summary>
            /// 217 is also what implicit numbering would give here, and it equals
            /// DASH_ITEM_WSTGT_TAR.
            /// </summary>
            DASH_ITEM_WSTGT2_TAR = 217,
            DASH_ITEM_BUTTON_ALS,
            DASH_ITEM_COMPAIR_PRESS,
            DASH_ITEM_LED_ALS,
            DASH_ITEM_LED_P2P,
            DASH_ITEM_EGATE_MAP_TARGET,
            DASH_ITEM_EGATE1_POS,
            DASH_ITEM_EGATE1_POSTARGET,
            DASH_ITEM_EGATE1_TEMP,
            DASH_ITEM_EGATE1_FLOW,
            DASH_ITEM_EGATE1_SPEEDRATE,
            DASH_ITEM_EGATE2_POS,
            DASH_ITEM_EGATE2_POSTARGET,
            DASH_ITEM_EGATE2_TEMP,
            DASH_ITEM_EGATE2_FLOW,
            DASH_ITEM_EGATE2_SPEEDRATE,
            DASH_ITEM_LED_ALERT_EGATE_OVERHEAT,
            DASH_ITEM_LED_EGATEBOOST_STATE,
            DASH_ITEM_EXT_IGN,
            DASH_ITEM_EXT_TPS_REFA,
            DASH_ITEM_AUTGEARBOX_SOL_A_STATE,
            DASH_ITEM_AUTGEARBOX_SOL_B_STATE,
            DASH_ITEM_AUTGEARBOX_SOL_C_STATE,
            DASH_ITEM_AUTGEARBOX_SOL_D_STATE,
            DASH_ITEM_AUTGEARBOX_SOL_E_STATE,
            DASH_ITEM_AUTGEARBOX_SOL_F_STATE,
            DASH_ITEM_AUTGEARBOX_SOL_G_STATE,
            DASH_ITEM_AUTGEARBOX_SOL_H_STATE,
            DASH_ITEM_AUTGEARBOX_SOL_ACC_STATE,
            DASH_ITEM_AUTGEARBOX_SOL_PRESS_STATE,
            DASH_ITEM_FUEL_LEVEL,
            DASH_ITEM_BUTTON_AC,
            DASH_ITEM_FUELCALC_CONS_TOTAL,
            DASH_ITEM_FUELCALC_CONS_AVG,
            DASH_ITEM_FUELCALC_CONS_INSTANT,
            DASH_ITEM_FUELCALC_DIST_TOTAL,
            DASH_ITEM_BUTTON_FUELCALC_RESET,
            DASH_ITEM_ENGINEPOWER,
            DASH_ITEM_ENGINETORQUE,
            DASH_ITEM_FUELCALC_AUTONOMY,
            DASH_ITEM_THROTTLESTOP_TIMER1,
            DASH_ITEM_THROTTLESTOP_TIMER2,
            DASH_ITEM_THROTTLESTOP_TIMER1_READ,
            DASH_ITEM_THROTTLESTOP_TIMER2_READ,
            /// <summary>
            /// 261 continues the preceding run, since THROTTLESTOP_TIMER2_READ is 260.
            /// </summary>
            DASH_ITEM_BUTTON_BRACKET_PRESTAGING = 261,
            /// <summary>
            /// Jumps to 287, leaving 262 to 286 free; this run ends with NANOPRO_RR_WHEELSPEED at
            /// 308.
            /// </summary>
            DASH_ITEM_NANOPRO_O2 = 287,
            DASH_ITEM_NANOPRO_LOGO,
            DASH_ITEM_NANOPRO_CUSTOM_1,
            DASH_ITEM_NANOPRO_CUSTOM_2,
            DASH_ITEM_NANOPRO_CUSTOM_3,
            DASH_ITEM_NANOPRO_CUSTOM_4,
            DASH_ITEM_NANOPRO_CUSTOM_5,
            DASH_ITEM_NANOPRO_BUTTON_2STEP,
            DASH_ITEM_NANOPRO_BUTTON_3STEP,
            DASH_ITEM_NANOPRO_SW_TRANSBREAKPLS,
            DASH_ITEM_NANOPRO_SW_BOOSTP_PWM,
            DASH_ITEM_NANOPRO_SW_UP_SHIFT,
            DASH_ITEM_NANOPRO_BUTTON_BOOSTP,
            DASH_ITEM_NANOPRO_BUTTON_RESET_GEAR,
            DASH_ITEM_NANOPRO_BUTTON_ADJUST_CHANGER,
            DASH_ITEM_NANOPRO_SW_DASHBD_SELECT,
            DASH_ITEM_NANOPRO_TRACTION_WHEELSPEED,
            DASH_ITEM_NANOPRO_DRAG_WHEELSPEED,
            DASH_ITEM_NANOPRO_FL_WHEELSPEED,
            DASH_ITEM_NANOPRO_FR_WHEELSPEED,
            DASH_ITEM_NANOPRO_RL_WHEELSPEED,
            DASH_ITEM_NANOPRO_RR_WHEELSPEED,
            /// <summary>
            /// 315 leaves 309 to 314 free; the run then continues to DASH_ITEM_BUTTON_WMI = 333.
            /// </summary>
            DASH_ITEM_NANOPRO_BUTTON_DOWN_SHIFT = 315,
            DASH_ITEM_NANOPRO_EGATE_BOOST_P,
            DASH_ITEM_NANOPRO_GFORCE_FRONTAL,
            DASH_ITEM_NANOPRO_GFORCE_LATERAL,
            DASH_ITEM_NANOPRO_O2_CIL1,
            DASH_ITEM_NANOPRO_O2_CIL2,
            DASH_ITEM_NANOPRO_O2_CIL3,
            DASH_ITEM_NANOPRO_O2_CIL4,
            DASH_ITEM_NANOPRO_O2_CIL5,
            DASH_ITEM_NANOPRO_O2_CIL6,
            DASH_ITEM_NANOPRO_O2_CIL7,
            DASH_ITEM_NANOPRO_O2_CIL8,
            DASH_ITEM_NANOPRO_O2_LEFT,
            DASH_ITEM_NANOPRO_O2_RIGHT,
            DASH_ITEM_NANOPRO_O2_EXAUST,
            DASH_ITEM_NANOPRO_BRACKET_OPPDIAL,
            DASH_ITEM_NANOPRO_BRACKET_SELFDIAL,
            DASH_ITEM_NANOPRO_BRACKET_LAUNCHDELAY,
            DASH_ITEM_BUTTON_WMI,
            /// <summary>
            /// BOOST3RPM and BOOST4RPM are 338 and 339, leaving 334 to 337 free.
            /// </summary>
            DASH_ITEM_BOOST3RPM = 338,
            DASH_ITEM_BOOST4RPM,
            /// <summary>
            /// ACTIVE_ADJUST is 343, so DASH_ITEMS_END is 344; because of the gaps and shared
            /// numbers, END is one above the highest real code, not a member count.
            /// </summary>
            DASH_ITEM_ACTIVE_ADJUST = 343,
            DASH_ITEMS_END,
            /// <summary>
            /// 65535 is the largest 16-bit unsigned value and lies above DASH_ITEMS_END, outside
            /// the 0 to END range; the parameterless constructor assigns it.
            /// </summary>
            DASH_ITEMS_NONE = 65535
        }

        /// <summary>
        /// Has no explicit values until the end, so codes run 0 to 114 without gaps and
        /// DATA_DASH_ITEMS_END (115) equals the member count. The numbers do not line up with
        /// DashItemsEnum: RPM is 1 here but 0 there, and nothing in this class converts between the
        /// two.
        /// </summary>
        public enum DashItemsEnumExternal {
            DATA_DASH_ITEM_GLOBALDATA_02,
            DATA_DASH_ITEM_GLOBALDATA_RPM,
            DATA_DASH_ITEM_GLOBALDATA_MAP,
            DATA_DASH_ITEM_GLOBALDATA_ENGINETEMP,
            DATA_DASH_ITEM_GLOBALDATA_AIRTEMP,
            DATA_DASH_ITEM_GLOBALDATA_VBAT,
            DATA_DASH_ITEM_GLOBALDATA_FUELPRESSURE,
            DATA_DASH_ITEM_GLOBALDATA_OILPRESSURE,
            DATA_DASH_ITEM_GLOBALDATA_TPS,
            DATA_DASH_ITEM_GLOBALDATA_IGNADVANCE,
            DATA_DASH_ITEM_GLOBALDATA_INJADUTY,
            DATA_DASH_ITEM_GLOBALDATA_INJBDUTY,
            DATA_DASH_ITEM_GLOBALDATA_TRACTION_WHEELSPEED,
            DATA_DASH_ITEM_GLOBALDATA_DRAG_WHEELSPEED,
            DATA_DASH_ITEM_GLOBALDATA_GEAR,
            DATA_DASH_ITEM_GLOBALDATA_FL_WHEELSPEED,
            DATA_DASH_ITEM_GLOBALDATA_FR_WHEELSPEED,
            DATA_DASH_ITEM_GLOBALDATA_RL_WHEELSPEED,
            DATA_DASH_ITEM_GLOBALDATA_RR_WHEELSPEED,
            DATA_DASH_ITEM_GLOBALDATA_BRAKE_PRESSURE,
            DATA_DASH_ITEM_GLOBALDATA_DAYNIGHT,
            DATA_DASH_ITEM_BUTTON_AC,
            DATA_DASH_ITEM_BUTTON_TWOSTEP,
            DATA_DASH_ITEM_BUTTON_THREESTEP,
            DATA_DASH_ITEM_BUTTON_TRANSBREAK_PULSE,
            DATA_DASH_ITEM_BUTTON_SW_BURNOUT,
            DATA_DASH_ITEM_BUTTON_SW_PRONITRO,
            DATA_DASH_ITEM_BUTTON_SW_NITRO,
            DATA_DASH_ITEM_BUTTON_SW_DTLOG,
            DATA_DASH_ITEM_BUTTON_SW_DAYNIGHT,
            DATA_DASH_ITEM_BUTTON_SW_DASHBOARD_SELECT,
            DATA_DASH_ITEM_BUTTON_STARTER,
            DATA_DASH_ITEM_BUTTON_BOOSTP_PWM,
            DATA_DASH_ITEM_BUTTON_UP_SHIFT,
            DATA_DASH_ITEM_BUTTON_BOOSTP,
            DATA_DASH_ITEM_BUTTON_RESET_GEAR,
            DATA_DASH_ITEM_BUTTON_ADJUST_CHANGER,
            DATA_DASH_ITEM_BUTTON_TRACTION_CONTROL,
            DATA_DASH_ITEM_BUTTON_GEN_OUT1,
            DATA_DASH_ITEM_BUTTON_GEN_OUT2,
            DATA_DASH_ITEM_BUTTON_GEN_OUT3,
            DATA_DASH_ITEM_BUTTON_GEN_OUT4,
            DATA_DASH_ITEM_BUTTON_GEN_OUT5,
            DATA_DASH_ITEM_BUTTON_GEN_OUT6,
            DATA_DASH_ITEM_BUTTON_GEN_OUT7,
            DATA_DASH_ITEM_BUTTON_GEN_OUT8,
            DATA_DASH_ITEM_GLOBALDATA_CUSTOM_1,
            DATA_DASH_ITEM_GLOBALDATA_CUSTOM_2,
            DATA_DASH_ITEM_GLOBALDATA_CUSTOM_3,
            DATA_DASH_ITEM_GLOBALDATA_CUSTOM_4,
            DATA_DASH_ITEM_GLOBALDATA_CUSTOM_5,
            DATA_DASH_ITEM_SPECIAL_LOGO,
            DATA_DASH_ITEM_GLOBALDATA_NITRO1_PRESS,
            DATA_DASH_ITEM_GLOBALDATA_NITRO2_PRESS,
            DATA_DASH_ITEM_GLOBALDATA_BRACKET_SELF,
            DATA_DASH_ITEM_GLOBALDATA_BRACKET_OPP,
            DATA_DASH_ITEM_GLOBALDATA_BRACKET_DLY1,
            DATA_DASH_ITEM_GLOBALDATA_RIDE_HEIGHT,
            DATA_DASH_ITEM_GLOBALDATA_GFORCE_FRONTAL,
            DATA_DASH_ITEM_GLOBALDATA_GFORCE_LATERAL,
            DATA_DASH_ITEM_GLOBALDATA_PITCH,
            DATA_DASH_ITEM_GLOBALDATA_ROLL,
            DATA_DASH_ITEM_GLOBALDATA_PANVACUUM,
            DATA_DASH_ITEM_GLOBALDATA_FUEL_ETHANOL,
            DATA_DASH_ITEM_GLOBALDATA_FUELCALC_CONS_AVG,
            DATA_DASH_ITEM_GLOBALDATA_FUELCALC_CONS_INST,
            DATA_DASH_ITEM_GLOBALDATA_LAMBDA_CORRECT,
            DATA_DASH_ITEM_EGT_CIL1,
            DATA_DASH_ITEM_EGT_CIL2,
            DATA_DASH_ITEM_EGT_CIL3,
            DATA_DASH_ITEM_EGT_CIL4,
            DATA_DASH_ITEM_EGT_CIL5,
            DATA_DASH_ITEM_EGT_CIL6,
            DATA_DASH_ITEM_EGT_CIL7,
            DATA_DASH_ITEM_EGT_CIL8,
            DATA_DASH_ITEM_EGT_LEFT,
            DATA_DASH_ITEM_EGT_RIGHT,
            DATA_DASH_ITEM_EGT_EXAUST,
            DATA_DASH_ITEM_O2_CIL1,
            DATA_DASH_ITEM_O2_CIL2,
            DATA_DASH_ITEM_O2_CIL3,
            DATA_DASH_ITEM_O2_CIL4,
            DATA_DASH_ITEM_O2_CIL5,
            DATA_DASH_ITEM_O2_CIL6,
            DATA_DASH_ITEM_O2_CIL7,
            DATA_DASH_ITEM_O2_CIL8,
            DATA_DASH_ITEM_O2_LEFT,
            DATA_DASH_ITEM_O2_RIGHT,
            DATA_DASH_ITEM_O2_EXAUST,
            DATA_DASH_ITEM_BUTTON_ALS,
            DATA_DASH_ITEM_BUTTON_GEAR_DNSHIFT,
            DATA_DASH_ITEM_BUTTON_EGATE_BOOSTP,
            DATA_DASH_ITEM_BUTTON_FUELCALC_RST,
            DATA_DASH_ITEM_BUTTON_SW_NITRO_2,
            DATA_DASH_ITEM_GLOBALDATA_ENGINELOAD,
            DATA_DASH_ITEM_GLOBALDATA_VEHICLESPEED,
            DATA_DASH_ITEM_GLOBALDATA_OILTEMP,
            DATA_DASH_ITEM_GLOBALDATA_FUELPRESS_DIF,
            DATA_DASH_ITEM_GLOBALDATA_FUELPRESS_GAG,
            DATA_DASH_ITEM_GLOBALDATA_O2_BNK1_SENS1,
            DATA_DASH_ITEM_GLOBALDATA_O2_BNK1_SENS2,
            DATA_DASH_ITEM_GLOBALDATA_O2_BNK2_SENS1,
            DATA_DASH_ITEM_GLOBALDATA_O2_BNK2_SENS2,
            DATA_DASH_ITEM_GLOBALDATA_BAROMETRIC_PRESS,
            DATA_DASH_ITEM_GLOBALDATA_FUELRAIL_ABSPRESS,
            DATA_DASH_ITEM_GLOBALDATA_FUEL_INJ_TIMMING,
            DATA_DASH_ITEM_GLOBALDATA_ENG_FUEL_RATE,
            DATA_DASH_ITEM_GLOBALDATA_ACTUAL_GEAR,
            DATA_DASH_ITEM_GLOBALDATA_SHORT_FUELTRIM,
            DATA_DASH_ITEM_GLOBALDATA_LONG_FUELTRIM,
            DATA_DASH_ITEM_GLOBALDATA_EQ_LAMBDA,
            DATA_DASH_ITEM_GLOBALDATA_NARROW_LAMBDA_VOLT,
            DATA_DASH_ITEM_BUTTON_WMI,
            DATA_DASH_ITEM_GLOBALDATA_FUEL_LEVEL,
            DATA_DASH_ITEM_GLOBALDATA_ACTIVE_ADJUST,
            DATA_DASH_ITEMS_END,
            /// <summary>
            /// Uses the same 65535 value as DASH_ITEMS_NONE.
            /// </summary>
            DATA_DASH_ITEMS_NONE = 65535
        }

        /// <summary>
        /// Codes 0 to 9; DATA_EXIB_D is 0 and is what ExibType and exibType hold until assigned,
        /// since neither constructor sets them.
        /// </summary>
        public enum ExibTypeEnum {
            DATA_EXIB_D,
            DATA_EXIB_2F1,
            DATA_EXIB_2F1_SIG,
            DATA_EXIB_2F2,
            DATA_EXIB_2F2_SIG,
            DATA_EXIB_2F3,
            DATA_EXIB_2F3_SIG,
            DATA_EXIB_x10,
            DATA_EXIB_YESNO,
            DATA_EXIB_TYPE_END
        }

        /// <summary>
        /// DEFAULT_FONT_COLOR is 0 and is the TextColor of every new item, because no constructor
        /// sets it; FONT_COLOR_UNDEFINED is 255, outside the 0 to 6 run of the named colors.
        /// </summary>
        public enum TextColorEnum {
            DEFAULT_FONT_COLOR,
            FONT_COLOR_WHITE,
            FONT_COLOR_BLUE,
            FONT_COLOR_RED,
            FONT_COLOR_GREEN,
            FONT_COLOR_YELLOW,
            FONT_COLOR_ORANGE,
            FONT_COLOR_UNDEFINED = 255
        }
        /// <summary>
        /// Row and Column pick the preset in ConfigureGauges only during the (row, col)
        /// constructor; both also take part in == and Equals.
        /// </summary>
        public int Row { get; set; }
        public int Column { get; set; }
        public ComponentTypeEnum ComponentType { get; set; }
        public DashItemsEnum DashItem { get; set; }
        /// <summary>
        /// ExibMin and ExibMax bound the range; in every preset the alarm limits copy this range
        /// and CautionValue equals ExibMax.
        /// </summary>
        public double ExibMin { get; set; }
        public double ExibMax { get; set; }
        public AlarmTypeEnum AlarmType { get; set; }
        public double AlarmMin { get; set; }
        public double AlarmMax { get; set; }
        public double CautionValue { get; set; }
        public ExibTypeEnum ExibType { get; set; }
        /// <summary>
        /// MeasureTitle and Unit start as null; Clone copies the references and equality ignores
        /// them.
        /// </summary>
        public string MeasureTitle { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// MinValue, MaxValue, Step and Divisor are set by neither constructor, so they start at 0,
        /// and == and Equals ignore them.
        /// </summary>
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public double Step { get; set; }
        public int Divisor { get; set; }
        /// <summary>
        /// This is a separate property from ExibType; the two names differ only in case.
        /// Equality and ConfigureGauges touch neither of them.
        /// </summary>
        public ExibTypeEnum exibType { get; set; }
        /// <summary>
        /// An int rather than a bool; this class gives no meaning to its values and leaves it at 0.
        /// </summary>
        public int IsDashItemCustom { get; set; }
        /// <summary>
        /// Typed with the data ID enum nested in CanMeasureConfigItem; it starts at that enum's 0
        /// value and is ignored by equality.
        /// </summary>
        public CanMeasureConfigItem.CanDataIDEnum CustomDataID { get; set; }
        /// <summary>
        /// Independent of DashItem: setting one does not change the other, and only DashItem counts
        /// for equality.
        /// </summary>
        public DashItemsEnumExternal DashItemExternal { get; set; }
        public TextColorEnum TextColor { get; set; }
        /// <summary>
        /// Builds an empty item: component NONE, data item DASH_ITEMS_NONE (65535) and alarms off
        /// at position (0, 0); every other property keeps its type default. The object initializer
        /// in Clone goes through this constructor before overwriting each value.
        /// </summary>
        public InterfaceNanoDashItem() {
            ComponentType = ComponentTypeEnum.COMPONENT_NONE;
            DashItem = DashItemsEnum.DASH_ITEMS_NONE;
            AlarmType = AlarmTypeEnum.ALARM_OFF;
            Row = 0;
            Column = 0;
        }
        /// <summary>
        /// Does not chain to the parameterless constructor, so DashItem starts at 0 (DASH_ITEM_RPM)
        /// instead of DASH_ITEMS_NONE. ConfigureGauges must run after Row and Column are assigned
        /// because it branches on them; for a position without a preset, such as (2, 3), the item
        /// ends with COMPONENT_NONE, DASH_ITEM_RPM and zero ranges.
        /// </summary>
        public InterfaceNanoDashItem(int row, int col) {
            Row = row;
            Column = col;
            ConfigureGauges();
        }

        /// <summary>
        /// Each property is a value type, an enum or an immutable string, so changing the copy
        /// later leaves the original as it was. The copy always matches the original under Equals,
        /// and under == too unless one of the compared doubles is NaN.
        /// </summary>
        public object Clone() {
            // This copies every property. The copy is returned as object, so callers must cast it.
            return new InterfaceNanoDashItem {
                Row = Row,
                Column = Column,
                ComponentType = ComponentType,
                DashItem = DashItem,
                ExibMin = ExibMin,
                ExibMax = ExibMax,
                AlarmType = AlarmType,
                AlarmMin = AlarmMin,
                AlarmMax = AlarmMax,
                CautionValue = CautionValue,
                ExibType = ExibType,
                MeasureTitle = MeasureTitle,
                Unit = Unit,
                MinValue = MinValue,
                MaxValue = MaxValue,
                Step = Step,
                Divisor = Divisor,
                exibType = exibType,
                IsDashItemCustom = IsDashItemCustom,
                CustomDataID = CustomDataID,
                DashItemExternal = DashItemExternal,
                TextColor = TextColor
            };
        }

        /// <summary>
        /// Defined as the negation of ==, so it follows the same ten-property comparison and null
        /// rules.
        /// </summary>
        public static bool operator !=(InterfaceNanoDashItem objeto1, InterfaceNanoDashItem objeto2) {
            return !(objeto1 == objeto2);
        }

        /// <summary>
        /// Compares Row, Column, ComponentType, DashItem, ExibMin, ExibMax, AlarmType, AlarmMin,
        /// AlarmMax and CautionValue; titles, units, the format fields, the custom-data fields,
        /// DashItemExternal and TextColor are not compared.
        /// </summary>
        public static bool operator ==(InterfaceNanoDashItem objeto1, InterfaceNanoDashItem objeto2) {
            // Casting to object makes these reference comparisons; comparing the typed operands
            // here would call this operator again and recurse without end. The same reference,
            // including both sides null, gives true.
            if ((object)objeto1 == (object)objeto2) {
                return true;
            }

            // Exactly one side null gives false, before any property is read.
            if ((object)objeto1 == null || (object)objeto2 == null) {
                return false;
            }
            // Doubles are compared with ==, so two distinct items that both hold NaN in a compared
            // double are unequal here, although Equals calls them equal.
            return objeto1.Row == objeto2.Row && objeto1.Column == objeto2.Column &&
                   objeto1.ComponentType == objeto2.ComponentType && objeto1.DashItem == objeto2.DashItem &&
                   objeto1.ExibMin == objeto2.ExibMin && objeto1.ExibMax == objeto2.ExibMax &&
                   objeto1.AlarmType == objeto2.AlarmType && objeto1.AlarmMin == objeto2.AlarmMin &&
                    objeto1.AlarmMax == objeto2.AlarmMax && objeto1.CautionValue == objeto2.CautionValue;
        }

        /// <summary>
        /// Uses the same ten properties as ==, and returns false for null or for any object that is
        /// not an InterfaceNanoDashItem.
        /// </summary>
        public override bool Equals(object obj) {
            if ((object)this == obj) {
                return true;
            }

            // The as cast yields null instead of throwing when obj has another type, and the next
            // check turns that into false.
            var interfaceDashItem = obj as InterfaceNanoDashItem;
            if ((object)this == null || (object)interfaceDashItem == null) {
                return false;
            }
            // double.Equals treats two NaN values as equal, unlike == in the operator; 0.0 and
            // -0.0 are equal under both.
            return Row.Equals(interfaceDashItem.Row) && Column.Equals(interfaceDashItem.Column) &&
                   ComponentType.Equals(interfaceDashItem.ComponentType) && DashItem.Equals(interfaceDashItem.DashItem) &&
                   ExibMin.Equals(interfaceDashItem.ExibMin) && ExibMax.Equals(interfaceDashItem.ExibMax) &&
                   AlarmType.Equals(interfaceDashItem.AlarmType) && AlarmMin.Equals(interfaceDashItem.AlarmMin) &&
                    AlarmMax.Equals(interfaceDashItem.AlarmMax) && CautionValue.Equals(interfaceDashItem.CautionValue);
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Doubled braces are literal braces in string.Format, and Column is printed before Row: an
        /// item at Row 1, Column 4 with its preset gives "InterfaceDashItem { Col=4; Row=1;
        /// Comp=COMPONENT_1x1; Item=DASH_ITEM_IGNADVANCE  }". For a DashItem of 217, either of the
        /// two names with that value may appear.
        /// </summary>
        public override string ToString() {
            return string.Format("InterfaceDashItem {{ Col={0}; Row={1}; Comp={2}; Item={3}  }}", Column, Row,
                ComponentType, DashItem);
        }
    }
}
