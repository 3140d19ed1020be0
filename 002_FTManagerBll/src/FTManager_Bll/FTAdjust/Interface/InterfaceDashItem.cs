#region IMPORTS

using System;
using System.ComponentModel;

#endregion

namespace FTManager_Bll.FTAdjust.Interface
{
    /// <summary>
    /// [Serializable] makes runtime serialization record the private fields by name. Renaming iRow,
    /// edashitem and the others therefore changes the serialized form. ExpandableObjectConverter
    /// lets a property grid show the tile's properties as expandable children.
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class InterfaceDashItem
    {
        #region Variáveis Constantes
        /// <summary>
        /// Size of the struct, in bytes
        /// </summary>
        public static readonly int SIZE_BYTES = 22;
        #endregion

        #region Enums

        /// <summary>
        /// Implicit values run from 0 (ALARM_OFF) to 5 (ALARM_END). ALARM_END bounds the list and
        /// is not a mode. Because ALARM_OFF is 0, an alarm field that was never set reads as off.
        /// New modes go before ALARM_END, since inserting earlier renumbers the later members.
        /// </summary>
        public enum AlarmTypeEnum
        {
            ALARM_OFF,
            ALARM_INTRA,
            ALARM_EXTRA,
            ALARM_BELOW,
            ALARM_ABOVE,
            ALARM_END
        }

        /// <summary>
        /// Implicit values run from 0 (COMPONENT_NONE) to 22 (COMPONENT_END). COMPONENT_END bounds
        /// the list and is not a tile type. Because COMPONENT_NONE is 0, a field that was never set
        /// means no component. Insertions anywhere but just before COMPONENT_END renumber every
        /// later member.
        /// </summary>
        public enum ComponentTypeEnum
        {
            COMPONENT_NONE,
            COMPONENT_1x1,
            COMPONENT_2x1_VERTBAR,
            COMPONENT_1x2_HORZBAR,
            COMPONENT_2x2,
            COMPONENT_2x1_BUTTON,
            COMPONENT_3x2,
            COMPONENT_1x2,
            COMPONENT_2x1,
            COMPONENT_3x2_GFORCE,
            COMPONENT_3x1_VERTBAR,
            COMPONENT_1x1_BUTTON,
            COMPONENT_2x2_BUTTON,
            COMPONENT_2x2_ODOMETER,
            COMPONENT_2x2_HOURMETER,
            COMPONENT_2x2_PITCH,
            COMPONENT_2x2_ROLL,
            COMPONENT_2x2_AUTOGEAR,
            COMPONENT_2x2_LAPTIME,
            COMPONENT_2x2_LAPTIME_PRED,
            COMPONENT_5x6_DIAL,
            COMPONENT_5x6_DELAY,
            COMPONENT_END
        }

        /// <summary>
        /// Members are numbered implicitly from DASH_ITEM_RPM = 0 in declaration order, with the
        /// LED_ entries counting like any other. An entry's position in the list is its value.
        /// Inserting, removing or reordering an entry renumbers everything after it, so new items
        /// go just before DASH_ITEMS_END.
        /// </summary>
        public enum DashItemsEnum
        {
            /// <summary>
            /// Value 0, which is also what an unassigned DashItem field holds.
            /// </summary>
            DASH_ITEM_RPM,					            /* Limites [0 a 24000] (Unidade: mmHg)  | Tamanhos LV(3x2) MGP(1x1) MP(1x2 Horz) MCP(1x2 Horz) MP2(1x1) BRK(1x1/1x2) */
            DASH_ITEM_MAP,					            /* Limites [-1000 a 6000] (Unidade: mBar)  | Tamanhos LV(3x2) MGP(1x1) MP(1x2 Horz) MCP(1x2 Horz) MP2(1x1) */
            DASH_ITEM_ENGINETEMP,			             /* Limites [-200 a 1800] (Unidade: `C) | Tamanhos Todos(2x1Vert) */
            DASH_ITEM_AIRTEMP,				             /* Limites [-200 a 1800] (Unidade: `C) | Tamanhos Todos(2x1Vert) */
            DASH_ITEM_VBAT, 				            /* Limites [0 a 2800] (Unidade: cV)  | Tamanhos Todos(1x2 Horz) */
            DASH_ITEM_FUELPRESSURE,			             /* Limites [0 a 10000] (Unidade: mBar)  | Tamanhos Todos(2x1Vert) */
            DASH_ITEM_OILPRESSURE,			             /* Limites [0 a 2600] (Unidade: cBar)  | Tamanhos Todos(2x1Vert) */
            DASH_ITEM_TPS,					            /* Limites [0 a 1000] (Unidade: 0.1%)  | Tamanhos LV(1x1) MGP(2x1Vert) MP(1x1) MCP(2x1Vert) MP2(2x1Vert) */
            DASH_ITEM_DWELL,					        /* Limites [0 a 2000] (Unidade: 0.01ms)  | Tamansho LV */
            DASH_ITEM_IGNADVANCE,			            /* Limites [-1000 a 1000] (Unidade: 0.1BTDC)  | Tamanhos LV(1x1) MGP(1x1) MP(1x1) MCP(2x1Vert) MP2(1x1) */
            DASH_ITEM_INJBANKA,				            /* Limites [0 a 32000] (Unidade: us)  | Tamanho LV */
            DASH_ITEM_INJBANKB,				            /* Limites [0 a 32000] (Unidade: us)  | Tamanho LV */
            DASH_ITEM_INJDUTYA,				            /* Limites [0 a 1000] (Unidade: 0.1%)  | Tamanho LV */
            DASH_ITEM_INJDUTYB,				            /* Limites [0 a 1000] (Unidade: 0.1%)  | Tamanho LV */
            DASH_ITEM_LAMBDA1,				            /* Limites [500 a 1200] (Unidade: 0.0001Lambda) */
            DASH_ITEM_LAMBDA2,				            /* Limites [500 a 1200] (Unidade: 0.0001Lambda) */
            DASH_ITEM_DELTATPS,				            /* Limites [0 a 2000] (Unidade: 0.1%/s)  | Tamanhos LV(1x1) MCP(1x2 Horz) MP2(1x1) */
            DASH_ITEM_BUTTON_DTLOG,			            /* Limites [0 a 1] (Unidades: OnOff)  | Tamanho MP(3x1) */
            DASH_ITEM_BUTTON_BURNOUT,			        /* Limites [0 a 1] (Unidades: OnOff)  | Tamanho MP(3x1) */
            DASH_ITEM_IDLEPOSITION,			            /* Limites [-500 a 3000] (Unidades: Step)  | Tamanhos MGP(1x1) MCP(2x1Vert) MP2(1x1) */
            DASH_ITEM_NITRO,				            /* Limites [0 a 1] (Unidades: '%')  | Tamanhos MGP(1x1) MCP(2x1Vert) MP2(1x1) */
            DASH_ITEM_BOOST,				            /* Limites [0 a 500] (Unidades: '%')  | Tamanhos MGP(1x1) MCP(2x1Vert) MP2(1x1) */
            DASH_ITEM_CUSTOM_IN01,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) MGP(1x2 Horz) MP(1x2 Horz) MCP(1x2 Horz) MP2(1x2 Horz) */
            DASH_ITEM_CUSTOM_IN02,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) MGP(1x2 Horz) MP(1x2 Horz) MCP(1x2 Horz) MP2(1x2 Horz) */
            DASH_ITEM_CUSTOM_IN03,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) MGP(1x2 Horz) MP(1x2 Horz) MCP(1x2 Horz) MP2(1x2 Horz) */
            DASH_ITEM_CUSTOM_IN04,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) MGP(1x2 Horz) MP(1x2 Horz) MCP(1x2 Horz) MP2(1x2 Horz) */
            DASH_ITEM_CUSTOM_IN05,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) MGP(1x2 Horz) MP(1x2 Horz) MCP(1x2 Horz) MP2(1x2 Horz) */
            DASH_ITEM_CUSTOM_IN06,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) MGP(1x2 Horz) MP(1x2 Horz) MCP(1x2 Horz) MP2(1x2 Horz) */
            DASH_ITEM_CUSTOM_IN07,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) MGP(1x2 Horz) MP(1x2 Horz) MCP(1x2 Horz) MP2(1x2 Horz) */
            DASH_ITEM_CUSTOM_IN08,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) MGP(1x2 Horz) MP(1x2 Horz) MCP(1x2 Horz) MP2(1x2 Horz) */
            DASH_ITEM_CUSTOM_IN09,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) MGP(1x2 Horz) MP(1x2 Horz) MCP(1x2 Horz) MP2(1x2 Horz) */
            DASH_ITEM_CUSTOM_IN10,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x1) MGP(1x1) MP(1x1) MCP(1x1) MP2(1x1) */
            DASH_ITEM_CUSTOM_IN11,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x1) MGP(1x1) MP(1x1) MCP(1x1) MP2(1x1) */
            DASH_ITEM_FRONTSP,				            /* Limites e Unidades Customizaveis  | Tamanhos LV(2x1Vert) MP(1x1) MCP(2x1Vert) MP2(2x1Vert)  */
            DASH_ITEM_REARSP,				            /* Limites e Unidades Customizaveis  | Tamanhos LV(2x1Vert) MCP(2x1Vert) MP2(2x1Vert) */
            DASH_ITEM_DRIVESHAFT,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(2x1Vert) MCP(2x1Vert) MP2(2x1Vert) */
            DASH_ITEM_INPUTSHAFT,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(2x1Vert) MCP(2x1Vert) MP2(2x1Vert) */
            DASH_ITEM_ACTUALGEAR,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x1) MCP(1x1) MP2(1x1) */
            DASH_ITEM_LAMBDATARGET,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) */
            DASH_ITEM_LAMBDACORRECT,		            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) */
            DASH_ITEM_CLUTCHPOS,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) MCP(1x2 Horz) MP2(1x1) */
            DASH_ITEM_CLUTCHPRESS,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) */
            DASH_ITEM_NITROPRESS,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) MGP(2x1Vert) */
            DASH_ITEM_BUTTON_PRONITRO,		            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) MGP(2x1 Botao) MCP(2x1 Botao) */
            DASH_ITEM_BUTTON_NOXCTRL,		            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) MGP(2x1 Botao) MCP(2x1 Botao) */
            DASH_ITEM_YAWRATE,				            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) */
            DASH_ITEM_RIDEHEIGHT,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x2 Horz) */
            DASH_ITEM_O2_CIL1,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1)*/
            DASH_ITEM_O2_CIL2,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_O2_CIL3,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_O2_CIL4,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_O2_CIL5,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_O2_CIL6,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_O2_CIL7,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_O2_CIL8,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_O2_CIL9,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_O2_CIL10,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_O2_CIL11,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_O2_CIL12,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_O2_LEFT,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_O2_RIGHT,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_O2_EXAUST,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(2x2) MGP(1x1) MP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_EGT_CIL1,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_EGT_CIL2,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_EGT_CIL3,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_EGT_CIL4,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_EGT_CIL5,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_EGT_CIL6,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_EGT_CIL7,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_EGT_CIL8,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_EGT_CIL9,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_EGT_CIL10,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_EGT_CIL11,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_EGT_CIL12,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_EGT_LEFT,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_EGT_RIGHT,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_EGT_EXAUST,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(2x2 Vert) MGP(1x1) MP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_O2_NARROW,                        /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_O2_MF,                            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_WSTGT_PRESS,			            /* Limites e Unidades Customizaveis  | Tamanhos MP(1x2 Horz) */
            DASH_ITEM_WSTGT_TAR,			            /* Limites e Unidades Customizaveis  | Tamanhos MP(1x2 Horz) */
            DASH_ITEM_CUSTOM_IN12,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(2x1 E) MCP(2x1 E) */
            DASH_ITEM_CUSTOM_IN13,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(2x1 F) MCP(2x1 F) */
            DASH_ITEM_CUSTOM_IN14,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(2x1 G) MCP(2x1 G) */
            DASH_ITEM_CUSTOM_IN15,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(2x1 H) MCP(2x1 H) */
            DASH_ITEM_CUSTOM_IN16,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x1) MGP(1x1) MP(1x1) MCP(1x1) MP2(1x1) */
            DASH_ITEM_CUSTOM_IN17,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x1) MGP(1x1) MP(1x1) MCP(1x1) MP2(1x1) */
            DASH_ITEM_CUSTOM_IN18,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x1) MGP(1x1) MP(1x1) MCP(1x1) MP2(1x1) */
            DASH_ITEM_CUSTOM_IN19,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x1) MGP(1x1) MP(1x1) MCP(1x1) MP2(1x1) */
            DASH_ITEM_CUSTOM_IN20,			            /* Limites e Unidades Customizaveis  | Tamanhos LV(1x1) MGP(1x1) MP(1x1) MCP(1x1) MP2(1x1) */
            DASH_ITEM_STGAGE_V,				            /* Limites e Unidades Customizaveis  | Tamanhos MP(1x2 Horz) */
            DASH_ITEM_BUTTON_DAYNIGHT,		            /* Limites e Unidades Customizaveis  | Tamanhos LV(3x2 Pa MCP(3x2 P*/
            DASH_ITEM_GFORCE,				            /* Limites [-20.000 a 20.000] (Unidade: 0.001G)  | Tamanhos LV(1x1) MGP(3x2 Gforc MP(3x2 Gforc*/
            LED_2STEP_STATES,
            LED_3STEP_STATES,
            LED_BURNOUT_STATES,
            LED_PRONITRO_STATE,
            LED_PROGNITRO_STATE,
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
            LED_ALERT_FUELPRES,
            LED_ALERT_FUELDIFPRES,
            LED_ALERT_CILTEMP_HI,
            LED_ALERT_CILTEMP_LO,
            LED_ALERT_GEARCONTROLLER_CALIB,
            LED_ALERT_CLLIMITS,
            DASH_ITEM_BUTTON_STARTER,			        /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x2 Botao) MCP(1x2 Botao) */
            DASH_ITEM_BRAKEPRESS,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(2x1 Vert) MP(1x2 Horz) MCP(2x1 Vert) MP2(2x1 Vert) */
            DASH_ITEM_NITROPRESS2,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(2x1 Vert) */
            DASH_ITEM_SHOCKSENSOR_FL,		            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_SHOCKSENSOR_FR,		            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_SHOCKSENSOR_RL,		            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_SHOCKSENSOR_RR,		            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_FUELTEMP,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_FUELETHANOL,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1/Bar MP2(1x1) PELE(1x1) */
            DASH_ITEM_PANVACUUM,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_BACKPRESS,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_OILTEMP,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_INTERTEMP,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_TRANSTEMP,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_TRANSPRESS,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_TORQCONVPRESS,		            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_TRACTIONSLIP,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x2 Horz) MP2(1x1) PELE(1x1) */
            DASH_ITEM_BUTTON_PITLIMIT,		            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1 Botao) MCP(1x1 Botao) MP2(1x1 Botao) PELE(1x1 Botao) */
            LED_PITLIMIT,					            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1 Led) MCP(1x1 Led) MP2(1x1 Led) PELE(1x1 Led) */
            DASH_ITEM_BUTTON_TRACTCTRL_ACT,	            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1 Botao) MCP(1x2 Botao) MP2(1x1 Botao) PELE(1x1 Botao) */
            DASH_ITEM_BUTTON_TRACTCTRL_TBLN,            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1 Botao) MCP(1x1 Botao) MP2(1x1 Botao) PELE(1x1 Botao) */
            DASH_ITEM_BUTTON_TRACTCTRL_TBLP,            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1 Botao) MCP(1x1 Botao) MP2(1x1 Botao) PELE(1x1 Botao) */
            DASH_ITEM_TRACTCTRL_TABLE,		            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            LED_TRACTIONCTRL,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1 Led) MCP(1x2 Led) MP2(1x1 Led) PELE(1x1 Led) */
            DASH_ITEM_TIRETEMP_FL,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MCP(2x1 Horz) MP2(2x1 Horz) PELE(1x1) */
            DASH_ITEM_TIRETEMP_FR,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MCP(2x1 Horz) MP2(2x1 Horz) PELE(1x1) */
            DASH_ITEM_TIRETEMP_RL,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MCP(2x1 Horz) MP2(2x1 Horz) PELE(1x1) */
            DASH_ITEM_TIRETEMP_RR,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MCP(2x1 Horz) MP2(2x1 Horz) PELE(1x1) */
            DASH_ITEM_TRACKTEMP,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_WATERPRESS,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            LED_LEFTTURN,					            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1 Led) MP(1x1 Led) MCP(1x1 Led) MP2(1x1 Led) PELE(1x1 Led) */
            LED_RIGHTTURN,					            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1 Led) MP(1x1 Led) MCP(1x1 Led) MP2(1x1 Led) PELE(1x1 Led) */
            LED_LOWBEAM,					            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1 Led) MP(1x1 Led) MCP(1x1 Led) MP2(1x1 Led) PELE(1x1 Led) */
            LED_HIGHBEAM,					            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1 Led) MP(1x1 Led) MCP(1x1 Led) MP2(1x1 Led) PELE(1x1 Led) */
            DASH_ITEM_ODOMETER,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(2x2 Hodo) MP(2x2 Hodo) MCP(2x2 Hodo) MP2(2x2 Hodo) PELE(2x2 Hodo) */
            DASH_ITEM_HOURMETER,  			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(2x2 Hodo)*/
            DASH_ITEM_PITCH,				            /* Limites e Unidades Customizaveis  | Tamanhos MGP(2x2 Hodo) MP(2x2 Hodo) MCP(2x2 Hodo) MP2(2x2 Hodo) PELE(2x2 Hodo) */
            DASH_ITEM_ROLL,					            /* Limites e Unidades Customizaveis  | Tamanhos MGP(2x2 Hodo) MP(2x2 Hodo) MCP(2x2 Hodo) MP2(2x2 Hodo) PELE(2x2 Hodo) */
            DASH_ITEM_BOOST1RPM,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_BOOST2RPM,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_FLOW_PUMPA,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_FLOW_PUMPB,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_FLOW_TOTAL,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_FLOW_TOTALA,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1) MP2(1x1) PELE(1x1) */
            DASH_ITEM_FLOW_TOTALB,			            /* Limites e Unidades Customizaveis  | Tamanhos MGP(1x1) MCP(1x1/1x2) MP2(1x1) PELE(1x1) */
            LED_ALERT_FLEXFUELSENSOR,		            /* Limites e Unidades Customizaveis */
            LED_ALERT_FLEXFUELPRESS,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_BUTTON_MECHFUEL,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_NITRO2,				            /* Limites e Unidades Customizaveis */
            DASH_ITEM_BUTTON_NOXCTRL2,		            /* Limites e Unidades Customizaveis */
            LED_PROGNITRO2_STATE,			            /* Limites e Unidades Customizaveis */
            LED_ALERT_RPMREADERROR,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_BAT_TEMP,				            /* Limites e Unidades Customizaveis */
            DASH_ITEM_SHIFTER_SEL,			            /* [-100 a 100] (Unidades: mm/50) */
            DASH_ITEM_EV_ENG1RPM,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EV_ENG1CURRENT,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EV_ENG1VOLTAGE,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EV_ENG1TORQUE,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EV_ENG1TEMP,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EV_INV1TEMP,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EV_ENG2RPM,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EV_ENG2CURRENT,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EV_ENG2VOLTAGE,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EV_ENG2TORQUE,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EV_ENG2TEMP,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EV_INV2TEMP,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_BAT_VOLTAGE,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_BAT_CURRENT,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_BAT_CHARGE,			            /* Limites e Unidades Customizaveis */
            LED_MAPOUT2_STATE,				            /* Limites e Unidades Customizaveis */
            DASH_ITEM_AUTOGEAR,				            /* Limites e Unidades Customizaveis */
            DASH_ITEM_SELFDIAL,				            /* Limites e Unidades Customizaveis */
            DASH_ITEM_OPPDIAL,				            /* Limites e Unidades Customizaveis */
            DASH_ITEM_LAUNCHDELAY1,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_SELFDIAL_READ,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_OPPDIAL_READ,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_LAUNCHDELAY1_READ,	            /* Limites e Unidades Customizaveis */
            LED_AUTOGBOX_MANUAL_STATE,		            /* Limites e Unidades Customizaveis */
            LED_LOCKUP_STATE,				            /* Limites e Unidades Customizaveis */
            DASH_ITEM_BUTTON_GENOUT_1,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_BUTTON_GENOUT_2,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_BUTTON_GENOUT_3,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_BUTTON_GENOUT_4,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_BUTTON_GENOUT_5,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_BUTTON_GENOUT_6,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_BUTTON_GENOUT_7,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_BUTTON_GENOUT_8,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_LED_ALERT_TURBOOVERSPEED,         /* Limites e Unidades Customizaveis */
            DASH_ITEM_LED_ALERT_PANVACPRESSLOST,        /* Limites e Unidades Customizaveis */
            DASH_ITEM_LED_ALERT_EGTCYLHEAT,             /* Limites e Unidades Customizaveis */
            DASH_ITEM_LED_BOOST2_STATE,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_LED_BOOST2_MAP_LIMIT,	            /* Limites e Unidades Customizaveis */
            DASH_ITEM_WSTGT2_PRESS,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_WSTGT2_TAR,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_BUTTON_ALS,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_COMPAIR_PRESS,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_LED_ALS,				            /* Limites e Unidades Customizaveis */
            DASH_ITEM_LED_P2P,				            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EGATE_MAP_TARGET,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EGATE1_POS,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EGATE1_POSTARGET,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EGATE1_TEMP,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EGATE1_FLOW,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EGATE1_SPEEDRATE,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EGATE2_POS,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EGATE2_POSTARGET,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EGATE2_TEMP,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EGATE2_FLOW,			            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EGATE2_SPEEDRATE,		            /* Limites e Unidades Customizaveis */
            DASH_ITEM_LED_ALERT_EGATE_OVERHEAT,         /* Limites e Unidades Customizaveis */
            DASH_ITEM_LED_EGATEBOOST_STATE,	            /* Limites e Unidades Customizaveis */
            DASH_ITEM_EXT_IGN,                          /* Limites e Unidades Customizaveis */
            DASH_ITEM_EXT_TPS_REFA,                     /* Limites e Unidades Customizaveis */
            DASH_ITEM_AUTGEARBOX_SOL_A_STATE,           /* Limites e Unidades Customizaveis */
            DASH_ITEM_AUTGEARBOX_SOL_B_STATE,           /* Limites e Unidades Customizaveis */
            DASH_ITEM_AUTGEARBOX_SOL_C_STATE,           /* Limites e Unidades Customizaveis */
            DASH_ITEM_AUTGEARBOX_SOL_D_STATE,           /* Limites e Unidades Customizaveis */
            DASH_ITEM_AUTGEARBOX_SOL_E_STATE,           /* Limites e Unidades Customizaveis */
            DASH_ITEM_AUTGEARBOX_SOL_F_STATE,           /* Limites e Unidades Customizaveis */
            DASH_ITEM_AUTGEARBOX_SOL_G_STATE,           /* Limites e Unidades Customizaveis */
            DASH_ITEM_AUTGEARBOX_SOL_H_STATE,           /* Limites e Unidades Customizaveis */
            DASH_ITEM_AUTGEARBOX_SOL_ACC_STATE,         /* Limites e Unidades Customizaveis */
            DASH_ITEM_AUTGEARBOX_SOL_PRESS_STATE,       /* Limites e Unidades Customizaveis */
            DASH_ITEM_FUEL_LEVEL,                       /* [0 a 65535] */
            DASH_ITEM_BUTTON_AC,                        /* Limites e Unidades Customizaveis */
            DASH_ITEM_FUELCALC_CONS_TOTAL,              /* [0 a 2000] (Unidades: 0.01L) */
            DASH_ITEM_FUELCALC_CONS_AVG,                /* [0 a 655350] (Unidades: L/100km) */
            DASH_ITEM_FUELCALC_CONS_INSTANT,            /* [0 a 655350] (Unidades: L/100km) */
            DASH_ITEM_FUELCALC_DIST_TOTAL,              /* [0 a 65535] */
            DASH_ITEM_BUTTON_FUELCALC_RESET,            /* Limites e Unidades Customizaveis */
            DASH_ITEM_ENGINEPOWER,                      /* [-4096 a 4095] (Tamanho LV: 1x2) (Unidades: CV) */
            DASH_ITEM_ENGINETORQUE,                     /* [-4096 a 4095] (Tamanho LV: 1x2) (Unidades: kgfm) */
            DASH_ITEM_FUELCALC_AUTONOMY,                /* [0 a 65535] */
            DASH_ITEM_THROTTLESTOP_TIMER1,              /* [0 a 65535] (Unidades: s) */
            DASH_ITEM_THROTTLESTOP_TIMER2,              /* [0 a 65535] (Unidades: s) */
            DASH_ITEM_THROTTLESTOP_TIMER1_READ,         /* [0 a 65535] (Unidades: s) */
            DASH_ITEM_THROTTLESTOP_TIMER2_READ,         /* [0 a 65535] (Unidades: s) */
            DASH_ITEM_BUTTON_BRACKET_PRESTAGING,        /* Limites e Unidades Customizaveis */
DASH_ITEM_BUTTON_LOCKUP_ON,     /* Limites e Unidades Customizaveis */
DASH_ITEM_BUTTON_LOCKUP_OFF,    /* Limites e Unidades Customizaveis */
DASH_ITEM_BUTTON_STARTBTN_ON,   /* Limites e Unidades Customizaveis */
DASH_ITEM_BUTTON_STARTBTN_OFF,  /* Limites e Unidades Customizaveis */
DASH_ITEM_BUTTON_EV_STOPGO,  /* CONTROLE DE CELULAS/EV (Unidades: BOTAO)*/ /* Limites e Unidades Customizaveis */
    DASH_ITEM_BUTTON_EV_ENABLE,  /* CONTROLE DE CELULAS/EV (Unidades: BOTAO)*/ /* Limites e Unidades Customizaveis */
    DASH_ITEM_EV_REGEN,  /* CONTROLE DE CELULAS/EV (Unidades: %)*/ /* Limites e Unidades Customizaveis */
    DASH_ITEM_EV_TORQUE,  /* CONTROLE DE CELULAS/EV (Unidades: N.m)*/ /* Limites e Unidades Customizaveis */
    DASH_ITEM_EV_HV_BAT_DCL,  /* CONTROLE bateria/EV (Unidades: kW)*/ /* Limites e Unidades Customizaveis */
    DASH_ITEM_EV_HV_BAT_CCL,  /* CONTROLE bateria/EV (Unidades: kW)*/ /* Limites e Unidades Customizaveis */
    DASH_ITEM_BUTTON_EV_INVERTERPOWERUP,  /* CONTROLE DE CELULAS/EV (Unidades: BOTAO)*/ /* Limites e Unidades Customizaveis */
    DASH_ITEM_LED_EV_REGEN,  /* LED Status bateria/EV (Unidades: bool)*/ /* Limites e Unidades Customizaveis */
    DASH_ITEM_LED_EV_TORQUEAVAILABLE,  /* LED Status bateria/EV */ /* Limites e Unidades Customizaveis */
    DASH_ITEM_EV_POWER,  /* bateria/EV (Unidades: kW)*/ /* Limites e Unidades Customizaveis */
    DASH_ITEM_EV_ENERGY,  /* bateria/EV */ /* Limites e Unidades Customizaveis */
    DASH_ITEM_EV_METRICS_LAST_TRIP_EFFICIENCY,  /* bateria/EV */ /* Limites e Unidades Customizaveis */
    DASH_ITEM_EV_METRICS_LAST_CHARGE_EFFICIENCY,  /* bateria/EV */ /* Limites e Unidades Customizaveis */
    DASH_ITEM_EV_METRICS_CUR_EFFICIENCY,  /* EV */ /* Limites e Unidades Customizaveis */
    DASH_ITEM_EV_FORWARD_OR_BACK_GAUGE,  /* bateria/EV (Unidades: bool)*/ /* Limites e Unidades Customizaveis */
    DASH_ITEM_EV_RANGE_GAUGE,  /* bateria/EV (Unidades: Km)*/ /* Limites e Unidades Customizaveis */
    DASH_ITEM_MAF,  /* (Unidades: g/s)*/ /* Limites e Unidades Customizaveis */
    DASH_ITEM_LAP_TIME,    /* (Unidades: s)*/
    DASH_ITEM_LAP_TIME_PREDICTED,   /* (Unidades: s)*/
    DATA_ITEM_JET_TRIM,
    DATA_ITEM_JETSKI_SPEEDLIMMODE,
    DASH_ITEM_NANOPRO_O2,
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
    DASH_ITEM_SENT_TPS_REFA, /* SENSOR TPS REF. A SENT (Unidades: %)*/
    DASH_ITEM_SENT2_TPS_REFA, /* SENSOR TPS REF. A SENT2 (Unidades: %)*/
    DASH_ITEM_SERVO_BRAKEPRESS, /* PRESSÃO DE FRENO DO SERVO (Unidades: psi)*/
    DASH_ITEM_LED_EV_STATES, /* LED_EV_STATES*/
    DASH_ITEM_WATERTEMPERATURE,  /*Eng Temperature. Ed 0.115*/ /* Limites e Unidades Customizaveis */
    DASH_ITEM_EV_CHARGERCTRLBTN,    /* Ed 0.115 - Botão de controle de lógica de Charge/Discharge */
    DASH_ITEM_NANOPRO_BUTTON_DOWN_SHIFT,    /* Ed 0.115 - BOTÃO DOWN SHIFT (Unidades: Boolean)*/
    DASH_ITEM_NANOPRO_EGATE_BOOST_P,    /* Ed 0.117 - BOTÃO ON OFF PARA O CONTROLE DE BOOST P P/ EGATE (Unidades: Boolean)*/
    DASH_ITEM_NANOPRO_GFORCE_FRONTAL,    /* Ed 0.117 - G FORCE EIXO Y NANOPRO (Unidades: G)*/
    DASH_ITEM_NANOPRO_GFORCE_LATERAL,    /* Ed 0.117 - G FORCE EIXO X NANOPRO (Unidades: G)*/
    DASH_ITEM_NANOPRO_O2_CIL1,    /* Ed 0.117 - O2 CILINDRO 01 NANOPRO (Unidades: LAMBDA OU AFR)*/
    DASH_ITEM_NANOPRO_O2_CIL2,    /* Ed 0.117 - O2 CILINDRO 02 NANOPRO (Unidades: LAMBDA OU AFR)*/
    DASH_ITEM_NANOPRO_O2_CIL3,    /* Ed 0.117 - O2 CILINDRO 03 NANOPRO (Unidades: LAMBDA OU AFR)*/
    DASH_ITEM_NANOPRO_O2_CIL4,    /* Ed 0.117 - O2 CILINDRO 04 NANOPRO (Unidades: LAMBDA OU AFR)*/
    DASH_ITEM_NANOPRO_O2_CIL5,    /* Ed 0.117 - O2 CILINDRO 05 NANOPRO (Unidades: LAMBDA OU AFR)*/
    DASH_ITEM_NANOPRO_O2_CIL6,    /* Ed 0.117 - O2 CILINDRO 06 NANOPRO (Unidades: LAMBDA OU AFR)*/
    DASH_ITEM_NANOPRO_O2_CIL7,    /* Ed 0.117 - O2 CILINDRO 07 NANOPRO (Unidades: LAMBDA OU AFR)*/
    DASH_ITEM_NANOPRO_O2_CIL8,    /* Ed 0.117 - O2 CILINDRO 08 NANOPRO (Unidades: LAMBDA OU AFR)*/
    DASH_ITEM_NANOPRO_O2_LEFT,    /* Ed 0.117 - O2 CILINDRO ESQUERDO NANOPRO (Unidades: LAMBDA OU AFR)*/
    DASH_ITEM_NANOPRO_O2_RIGHT,    /* Ed 0.117 - O2 CILINDRO DIREITO NANOPRO (Unidades: LAMBDA OU AFR)*/
    DASH_ITEM_NANOPRO_O2_EXAUST,    /* Ed 0.117 - O2 ESCAPAMENTO NANOPRO (Unidades: LAMBDA OU AFR)*/
    DASH_ITEM_NANOPRO_BRACKET_OPPDIAL,  /* Ed 0.124 - NANOPRO BRACKET OPP DIAL (Unidades: ms)*/
    DASH_ITEM_NANOPRO_BRACKET_SELFDIAL,  /* Ed 0.124 - NANOPRO BRACKET SELF DIAL (Unidades: ms)*/
    DASH_ITEM_NANOPRO_BRACKET_LAUNCHDELAY,  /* Ed 0.124 - NANOPRO LAUNCH DELAY (Unidades: ms)*/
    DASH_ITEM_BUTTON_WMI,  /* Ed 0.124 - BOTAO ACIONAMENTO INJEÇÃO DE AGUA*/
    DASH_ITEM_WMI_TANKLEVEL,  /* Ed 0.124 - NIVEL RESERVATORIO DE AGUA*/
    DASH_ITEM_LED_WMI_STATUS,  /* Ed 0.124 - LED STATUS WMI*/
    DASH_ITEM_PURGE_BUTTON_WMI,  /* Ed 0.124 - BOTAO ACIONAMENTO PURGE DO WMI*/
    DASH_ITEM_LED_BLIP,  /* Ed 0.124 - LED STATUS BLIP*/
    DASH_ITEM_BOOST3RPM, /* Ed 0.125 - BOOST3 RPM (Unidades: RPM) */
    DASH_ITEM_BOOST4RPM, /* Ed 0.125 - BOOST4 RPM (Unidades: RPM) */
    DASH_ITEM_INTERMED_INPUTSHAFTRPM_1, /* Ed 0.125 - INTERMEDIATE INPUT SHAFT RPM 1 (Unidades: RPM) */
    DASH_ITEM_INTERMED_INPUTSHAFTRPM_2, /* Ed 0.125 - INTERMEDIATE INPUT SHAFT RPM 2 (Unidades: RPM) */
    DASH_ITEM_HANDBRAKE_POSITION, /* Ed 0.126 - HANDBRAKE POSITION (sensor) */
    DASH_ITEM_ACTIVE_ADJUST, /* Ed 0.132 - ACTIVE ADJUST METHOD */
    DASH_ITEM_TIMEBASED_ENG_SHUTOFF, /*Ed 0.133 - rpm based shutoff state */
    /// <summary>
    /// Takes the next implicit value. With 345 entries above it, that value is 345. It is a bound
    /// for the item range, not an item.
    /// </summary>
    DASH_ITEMS_END,
            /// <summary>
            /// Explicit 65535 is the largest 16-bit unsigned value and marks "no item". It lies far
            /// outside the implicit range, so appending items cannot collide with it. The
            /// parameterless constructor assigns it.
            /// </summary>
            DASH_ITEMS_NONE = 65535
        }
        #endregion

        #region Variáveis de Propriedades
        private int iRow;
        /// <summary>
        /// Stored as given, with no range check. Only rows 0 to 3 have a default in
        /// ConfigureGauges.
        /// </summary>
        public int Row
        {
            get { return iRow; }
            set { iRow = value; }
        }
        private int iColumn;
        /// <summary>
        /// Stored as given, with no range check. Only columns 0 to 5 have a default in
        /// ConfigureGauges.
        /// </summary>
        public int Column
        {
            get { return iColumn; }
            set { iColumn = value; }
        }
        private ComponentTypeEnum ecomponenttype;
        public ComponentTypeEnum ComponentType
        {
            get { return ecomponenttype; }
            set { ecomponenttype = value; }
        }
        private DashItemsEnum edashitem;
        public DashItemsEnum DashItem
        {
            get { return edashitem; }
            set { edashitem = value; }
        }
        private double dExibMin;
        /// <summary>
        /// Lower end of the display scale, in the raw unit of DashItem. Nothing checks it against
        /// ExibMax.
        /// </summary>
        public double ExibMin
        {
            get { return dExibMin; }
            set { dExibMin = value; }
        }
        private double dExibMax;
        public double ExibMax
        {
            get { return dExibMax; }
            set { dExibMax = value; }
        }
        private AlarmTypeEnum ealarmtype;
        public AlarmTypeEnum AlarmType
        {
            get { return ealarmtype; }
            set { ealarmtype = value; }
        }
        private double dAlarmMin;
        /// <summary>
        /// Nothing checks it against AlarmMax or the display range. Every position default sets it
        /// to ExibMin.
        /// </summary>
        public double AlarmMin
        {
            get { return dAlarmMin; }
            set { dAlarmMin = value; }
        }
        private double dAlarmMax;
        public double AlarmMax
        {
            get { return dAlarmMax; }
            set { dAlarmMax = value; }
        }
        private double dCautionValue;
        /// <summary>
        /// Every position default sets it equal to ExibMax.
        /// </summary>
        public double CautionValue
        {
            get { return dCautionValue; }
            set { dCautionValue = value; }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// Empty tile at position (0, 0) with all limits 0, no component, DASH_ITEMS_NONE and alarm
        /// off. It never applies the position defaults. So new InterfaceDashItem() is not equal to
        /// new InterfaceDashItem(0, 0), which gets the 2x2 MAP gauge.
        /// </summary>
        public InterfaceDashItem()
        {
            ComponentType = ComponentTypeEnum.COMPONENT_NONE;
            DashItem = DashItemsEnum.DASH_ITEMS_NONE;
            AlarmType = AlarmTypeEnum.ALARM_OFF;
        }

        /// <summary>
        /// Position-based constructor. It does not chain to the parameterless one. At a position
        /// with no default in ConfigureGauges, the tile keeps the language defaults:
        /// COMPONENT_NONE, ALARM_OFF, all limits 0, and DashItem 0, which is DASH_ITEM_RPM rather
        /// than DASH_ITEMS_NONE.
        /// </summary>
        public InterfaceDashItem(int row, int col)
        {
            Row = row;
            Column = col;

            // Row and Column are assigned first because the defaults are chosen from them.
            ConfigureGauges();
        }
        #endregion

        #region Clone
        /// <summary>
        /// Field-by-field copy. It starts from the parameterless constructor, so no position
        /// defaults are applied before the copy overwrites every field. All fields are value types,
        /// so the copy shares no state with the source. The return type is object, and callers cast
        /// it back to InterfaceDashItem. The copy compares equal to the source with == unless one
        /// of its doubles is NaN.
        /// </summary>
        public object Clone()
        {
            InterfaceDashItem item = new InterfaceDashItem();
            item.Row = Row;
            item.Column = Column;
            item.ComponentType = ComponentType;
            item.DashItem = DashItem;
            item.ExibMin = ExibMin;
            item.ExibMax = ExibMax;
            item.AlarmType = AlarmType;
            item.AlarmMin = AlarmMin;
            item.AlarmMax = AlarmMax;
            item.CautionValue = CautionValue;

            return item;
        }
        #endregion

        #region Sobrecargas
        public static bool operator !=(InterfaceDashItem objeto1, InterfaceDashItem objeto2)
        {
            // Defined as the exact negation of ==, so the two operators never disagree.
            return !(objeto1 == objeto2);
        }
        public static bool operator ==(InterfaceDashItem objeto1, InterfaceDashItem objeto2)
        {
            // Catches the same instance and also two null references, which therefore compare
            // equal.
            if (ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }
            // The is-null pattern does not call this operator again. Writing objeto1 == null here
            // would re-enter operator == and recurse until the stack overflows. Reaching this
            // point with one side null means the other is not null, so the answer is false.
            if ((objeto1 is null) || (objeto2 is null))
            {
                return false;
            }

            // Value equality over all ten stored fields. The doubles are compared with ==, so a
            // NaN in any range, limit or caution value makes a tile unequal to a copy of itself,
            // while Equals treats two NaNs as equal. A field added to the class has to be added
            // here, in Equals and in Clone, or comparisons and copies will ignore it.
            return objeto1.Row == objeto2.Row && objeto1.Column == objeto2.Column && objeto1.ComponentType == objeto2.ComponentType && objeto1.DashItem == objeto2.DashItem && objeto1.ExibMin == objeto2.ExibMin && objeto1.ExibMax == objeto2.ExibMax && objeto1.AlarmType == objeto2.AlarmType && objeto1.AlarmMin == objeto2.AlarmMin && objeto1.AlarmMax == objeto2.AlarmMax && objeto1.CautionValue == objeto2.CautionValue;
        }
        public override bool Equals(Object obj)
        {
            // obj is typed object, so this comparison binds to the built-in reference equality and
            // not to the overloaded operator below. It only short-cuts the case where obj is this
            // very instance.
            if (this == obj)
            {
                return (true);
            }
            // as yields null both for a null obj and for an object of another type, and the check
            // below turns that into false. A subclass instance passes and is compared on these
            // fields only.
            InterfaceDashItem other = obj as InterfaceDashItem;
            // other == null goes through the overloaded operator, which is true only when
            // other is null.
            if ((this == null) || (other == null))
            {
                return false;
            }
            // Uses double.Equals, under which NaN equals NaN. So Equals can return true where ==
            // returns false. The field list must stay the same as the one in operator ==.
            return (Row.Equals(other.Row) && Column.Equals(other.Column) && ComponentType.Equals(other.ComponentType) && DashItem.Equals(other.DashItem) && ExibMin.Equals(other.ExibMin) && ExibMax.Equals(other.ExibMax) && AlarmType.Equals(other.AlarmType) && AlarmMin.Equals(other.AlarmMin) && AlarmMax.Equals(other.AlarmMax) && CautionValue.Equals(other.CautionValue));
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Shows only position, component and item. Two tiles with the same text can still differ
        /// in display range, alarm mode, alarm limits or caution value, so the string cannot stand
        /// in for an equality test.
        /// </summary>
        public override string ToString()
        {
            return $"InterfaceDashItem {{ Col={Column}; Row={Row}; Comp={ComponentType}; Item={DashItem}  }}";
        }
        #endregion

        #region Funções Privadas
        /// <summary>
        /// Default layout table keyed on the exact (Row, Column) pair. Only eleven pairs have a
        /// default. Any other pair leaves every field as the constructor found it. Every entry uses
        /// ALARM_OFF, sets AlarmMin and AlarmMax to the display range, and sets CautionValue to
        /// ExibMax. So the alarm fields start out equal to the gauge scale.
        /// </summary>
        private void ConfigureGauges()
        {
            // Read the first figure of each size name as rows spanned and the second as columns.
            // Then the eleven defaults fill rows 0 to 3 and columns 0 to 5 exactly. In rows 0–1:
            // (0,0) 4 cells, (0,2) 4, (0,4) 1, (0,5) 2, (1,4) 1. Rows 2–3 hold six two-cell tiles.
            // That makes 12 + 12 = 24 = 4 × 6 cells. Moving or resizing one entry therefore
            // overlaps a neighbour or leaves cells uncovered.
            if (Row == 0 && Column == 0)
            {
                ComponentType = ComponentTypeEnum.COMPONENT_2x2;
                DashItem = DashItemsEnum.DASH_ITEM_MAP;

                // Raw integers in the item's own unit. They match the range listed beside
                // DASH_ITEM_MAP, -1000 to 6000 mBar.
                ExibMin = -1000;
                ExibMax = 6000;
                AlarmType = AlarmTypeEnum.ALARM_OFF;
                AlarmMin = -1000;
                AlarmMax = 6000;
                CautionValue = 6000;
            }
            else if (Row == 0 && Column == 2)
            {
                ComponentType = ComponentTypeEnum.COMPONENT_2x2;
                DashItem = DashItemsEnum.DASH_ITEM_O2_EXAUST;

                // DashItemsEnum lists no fixed limits for DASH_ITEM_O2_EXAUST, so this 580 to
                // 10000 scale comes only from this table.
                ExibMin = 580;
                ExibMax = 10000;
                AlarmType = AlarmTypeEnum.ALARM_OFF;
                AlarmMin = 580;
                AlarmMax = 10000;
                CautionValue = 10000;
            }
            else if (Row == 0 && Column == 4)
            {
                ComponentType = ComponentTypeEnum.COMPONENT_1x1;
                DashItem = DashItemsEnum.DASH_ITEM_INJBANKA;

                // 0 to 32000 is the range listed for DASH_ITEM_INJBANKA. In microseconds that is 0
                // to 32 ms.
                ExibMin = 0;
                ExibMax = 32000;
                AlarmType = AlarmTypeEnum.ALARM_OFF;
                AlarmMin = 0;
                AlarmMax = 32000;
                CautionValue = 32000;
            }
            else if (Row == 0 && Column == 5)
            {
                ComponentType = ComponentTypeEnum.COMPONENT_2x1_VERTBAR;
                DashItem = DashItemsEnum.DASH_ITEM_ENGINETEMP;

                // Same -200 to 1800 scale as the one listed for DASH_ITEM_ENGINETEMP. The air
                // temperature default further down reuses it.
                ExibMin = -200;
                ExibMax = 1800;
                AlarmType = AlarmTypeEnum.ALARM_OFF;
                AlarmMin = -200;
                AlarmMax = 1800;
                CautionValue = 1800;
            }
            else if (Row == 1 && Column == 4)
            {
                ComponentType = ComponentTypeEnum.COMPONENT_1x1;
                DashItem = DashItemsEnum.DASH_ITEM_IGNADVANCE;

                // Symmetric around zero. In the listed 0.1 unit, -1000 to 1000 is -100.0 to
                // +100.0.
                ExibMin = -1000;
                ExibMax = 1000;
                AlarmType = AlarmTypeEnum.ALARM_OFF;
                AlarmMin = -1000;
                AlarmMax = 1000;
                CautionValue = 1000;
            }
            else if (Row == 2 && Column == 0)
            {
                ComponentType = ComponentTypeEnum.COMPONENT_2x1_BUTTON;
                DashItem = DashItemsEnum.DASH_ITEM_BUTTON_DTLOG;

                ExibMin = 0;
                ExibMax = 100;
                AlarmType = AlarmTypeEnum.ALARM_OFF;
                AlarmMin = 0;
                AlarmMax = 100;
                CautionValue = 100;
            }
            else if (Row == 2 && Column == 1)
            {
                ComponentType = ComponentTypeEnum.COMPONENT_2x1_VERTBAR;
                DashItem = DashItemsEnum.DASH_ITEM_FUELPRESSURE;

                ExibMin = 0;
                ExibMax = 10000;
                AlarmType = AlarmTypeEnum.ALARM_OFF;
                AlarmMin = 0;
                AlarmMax = 10000;
                CautionValue = 10000;
            }
            else if (Row == 2 && Column == 2)
            {
                ComponentType = ComponentTypeEnum.COMPONENT_2x1_VERTBAR;
                DashItem = DashItemsEnum.DASH_ITEM_OILPRESSURE;

                ExibMin = 0;
                ExibMax = 2600;
                AlarmType = AlarmTypeEnum.ALARM_OFF;
                AlarmMin = 0;
                AlarmMax = 2600;
                CautionValue = 2600;
            }
            else if (Row == 2 && Column == 3)
            {
                ComponentType = ComponentTypeEnum.COMPONENT_1x2_HORZBAR;
                DashItem = DashItemsEnum.DASH_ITEM_TPS;

                // In the listed 0.1% unit, 0 to 1000 is 0.0% to 100.0%.
                ExibMin = 0;
                ExibMax = 1000;
                AlarmType = AlarmTypeEnum.ALARM_OFF;
                AlarmMin = 0;
                AlarmMax = 1000;
                CautionValue = 1000;
            }
            else if (Row == 2 && Column == 5)
            {
                ComponentType = ComponentTypeEnum.COMPONENT_2x1_VERTBAR;
                DashItem = DashItemsEnum.DASH_ITEM_AIRTEMP;

                ExibMin = -200;
                ExibMax = 1800;
                AlarmType = AlarmTypeEnum.ALARM_OFF;
                AlarmMin = -200;
                AlarmMax = 1800;
                CautionValue = 1800;
            }
            else if (Row == 3 && Column == 3)
            {
                ComponentType = ComponentTypeEnum.COMPONENT_1x2_HORZBAR;
                DashItem = DashItemsEnum.DASH_ITEM_VBAT;

                // In the listed cV unit, 0 to 2800 is 0.00 V to 28.00 V.
                ExibMin = 0;
                ExibMax = 2800;
                AlarmType = AlarmTypeEnum.ALARM_OFF;
                AlarmMin = 0;
                AlarmMax = 2800;
                CautionValue = 2800; 
            }

        }
        #endregion
    }
}
