/*
 * Supplies three fixed exclusion lists: input measure types, dash items, and output functions.
 * Each list is a private get-only property of the partial class Adjust that builds and returns a
 * new array literal on every read, so the lists share no state and need no call order. The lists
 * are independent of each other, and each uses a different enum from the three namespaces imported
 * here. Nothing is computed: every entry is written out by hand, so a list changes only when its
 * initializer is edited.
 */
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;

namespace FTManager_Bll.FTAdjust
{
    /// <summary>
    /// This class is the root for all the adjustments.
    /// </summary>
    public partial class Adjust
    {
        #region DTC_Indexes

        // Indexes Used in DTC Engine.
        private InSensor.MeasureTypeEnum[] DTC_Forbidden_Input
        {
            // The getter allocates a new array on every read. A caller may therefore sort or
            // overwrite the result without changing what the next read returns. A loop that reads
            // the property on each pass allocates each time, so reading it once into a local
            // avoids that cost.
            get
            {
                // The entries are named members of InSensor.MeasureTypeEnum, not a range or a
                // filter. A member added to that enum later is not included until it is written
                // into this initializer. The entries fall into families that run in parallel with
                // the other two lists: ETPS1/ETPS2 motors, the four VVTI sensors, Generic1 to
                // Generic8, external ignition 1 to 8, the two EGate positions and temperatures,
                // and the traction-control table selectors. C# accepts the trailing comma after
                // Lockup_OffBtn_Index, so a new entry can be appended below it without touching
                // the line above.
                return new InSensor.MeasureTypeEnum[] {InSensor.MeasureTypeEnum.ACInputIndex, //">> DTC_Forb_Multiple_Indexes"
                    InSensor.MeasureTypeEnum.TransbreakPulse_BtnIndex,
                    InSensor.MeasureTypeEnum.DavisProfiler_RetSgnlIndex,
                    InSensor.MeasureTypeEnum.DavisProfiler_CutSgnlIndex,
                    InSensor.MeasureTypeEnum.GearDetect_R_ButtonIndex,
                    InSensor.MeasureTypeEnum.GearDetect_D_ButtonIndex,
                    InSensor.MeasureTypeEnum.VVTI_Exaust_1_SensorIndex,
                    InSensor.MeasureTypeEnum.VVTI_Exaust_2_SensorIndex,
                    InSensor.MeasureTypeEnum.VVTI_Intake_1_SensorIndex,
                    InSensor.MeasureTypeEnum.VVTI_Intake_2_SensorIndex,
                    InSensor.MeasureTypeEnum.Blip_SwichIndex,
                    InSensor.MeasureTypeEnum.ETPS1MotorIndex,
                    InSensor.MeasureTypeEnum.ETPS2MotorIndex,
                    InSensor.MeasureTypeEnum.Pedal1Index,
                    InSensor.MeasureTypeEnum.Pedal2Index,
                    InSensor.MeasureTypeEnum.StrainGaugeNIndex,
                    InSensor.MeasureTypeEnum.StrainGaugePIndex,
                    InSensor.MeasureTypeEnum.Nitro_ButtonIndex,
                    InSensor.MeasureTypeEnum.Nitro2_ButtonIndex,
                    InSensor.MeasureTypeEnum.PitLimit_SwitchIndex,
                    InSensor.MeasureTypeEnum.BoostInputIndex,
                    InSensor.MeasureTypeEnum.ProNitroButtonIndex,
                    InSensor.MeasureTypeEnum.Generic1Index,
                    InSensor.MeasureTypeEnum.Generic2Index,
                    InSensor.MeasureTypeEnum.Generic3Index,
                    InSensor.MeasureTypeEnum.Generic4Index,
                    InSensor.MeasureTypeEnum.Generic5Index,
                    InSensor.MeasureTypeEnum.Generic6Index,
                    InSensor.MeasureTypeEnum.Generic7Index,
                    InSensor.MeasureTypeEnum.Generic8Index,
                    InSensor.MeasureTypeEnum.WstgtCtrl_BoostP_InputIndex,
                    InSensor.MeasureTypeEnum.WstgtCtrl2_BoostP_InputIndex,
                    InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_1Index,
                    InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_2Index,
                    InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_3Index,
                    InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_4Index,
                    InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_5Index,
                    InSensor.MeasureTypeEnum.DiffCtrl_SelPosition_1Index,
                    InSensor.MeasureTypeEnum.DiffCtrl_SelPosition_2Index,
                    InSensor.MeasureTypeEnum.TractionCtrl_Act_BtnSw_Index,
                    InSensor.MeasureTypeEnum.TractionCtrl_Sel_AnalogSw_Index,
                    InSensor.MeasureTypeEnum.TractionCtrl_Sel_Table1_Index,
                    InSensor.MeasureTypeEnum.TractionCtrl_Sel_Table2_Index,
                    InSensor.MeasureTypeEnum.TractionCtrl_Sel_Table3_Index,
                    InSensor.MeasureTypeEnum.TractionCtrl_Sel_Table4_Index,
                    InSensor.MeasureTypeEnum.TractionCtrl_Sel_Table5_Index,
                    InSensor.MeasureTypeEnum.TractionCtrl_Sel_Table6_Index,
                    InSensor.MeasureTypeEnum.TractionCtrl_Sel_TableUp_Index,
                    InSensor.MeasureTypeEnum.TractionCtrl_Sel_TableDown_Index,
                    InSensor.MeasureTypeEnum.MechFuel_SwitchIndex,
                    InSensor.MeasureTypeEnum.Blip_SwichIndex,
                    InSensor.MeasureTypeEnum.P2P_SwitchIndex,
                    InSensor.MeasureTypeEnum.WstgtCtrl2_Pressure_InputIndex,
                    InSensor.MeasureTypeEnum.ALS_Switch_Index,
                    InSensor.MeasureTypeEnum.CompAir_Press_Index,
                    InSensor.MeasureTypeEnum.EGate_BoostP_InputIndex,
                    InSensor.MeasureTypeEnum.EGate1_Pos_Index,
                    InSensor.MeasureTypeEnum.EGate2_Pos_Index,
                    InSensor.MeasureTypeEnum.EGate1_Temp_Index,
                    InSensor.MeasureTypeEnum.EGate2_Temp_Index,
                    InSensor.MeasureTypeEnum.ExtIgn_Ign1_Index,
                    InSensor.MeasureTypeEnum.ExtIgn_Ign2_Index,
                    InSensor.MeasureTypeEnum.ExtIgn_Ign3_Index,
                    InSensor.MeasureTypeEnum.ExtIgn_Ign4_Index,
                    InSensor.MeasureTypeEnum.ExtIgn_Ign5_Index,
                    InSensor.MeasureTypeEnum.ExtIgn_Ign6_Index,
                    InSensor.MeasureTypeEnum.ExtIgn_Ign7_Index,
                    InSensor.MeasureTypeEnum.ExtIgn_Ign8_Index,
                    InSensor.MeasureTypeEnum.Bracket_PreStagingBtn_Index,
                    InSensor.MeasureTypeEnum.TStop_BumpDownBtn_Index,
                    InSensor.MeasureTypeEnum.TStop_BumpUpBtn_Index,
                    InSensor.MeasureTypeEnum.TStop_SuperBumpBtn_Index,
                    InSensor.MeasureTypeEnum.Lockup_OnBtn_Index,
                    InSensor.MeasureTypeEnum.Lockup_OffBtn_Index,

                }; // Disabled Input For DTC Management
            }
        }

        // Indexes Used in DTC Engine. Forbidden Dash Items
        private InterfaceDashItem.DashItemsEnum[] DTC_Forbidden_Dash
        {
            // Because the property is private, only code inside Adjust can read this list, whether
            // that code sits in another partial part of the class or in a type nested in it. Like
            // the other two getters, it returns a fresh array each time, so no caller can alter
            // the list another caller sees.
            get
            {
                // The list mixes DASH_ITEM_ members and LED_ members of the same DashItemsEnum,
                // and nothing here treats the two kinds differently. The blank lines inside the
                // initializer only group the source text and add no elements. Many entries mirror
                // entries in the other lists. For example, DASH_ITEM_EGATE1_POS and
                // DASH_ITEM_EGATE2_POS sit beside the EGate1_Pos_Index and EGate2_Pos_Index inputs
                // and the EGATE1/EGATE2 outputs, and DASH_ITEM_BUTTON_LOCKUP_ON and OFF match
                // Lockup_OnBtn_Index and Lockup_OffBtn_Index. Adding or removing one of these
                // features therefore means editing each list by hand, since none is derived from
                // another.
                return new InterfaceDashItem.DashItemsEnum[] {InterfaceDashItem.DashItemsEnum.DASH_ITEM_NITRO,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_BOOST,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_PRONITRO,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_NOXCTRL,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_WSTGT_PRESS,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_WSTGT_TAR,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_STGAGE_V,

                    InterfaceDashItem.DashItemsEnum.LED_PRONITRO_STATE,
                    InterfaceDashItem.DashItemsEnum.LED_PROGNITRO_STATE,
                    InterfaceDashItem.DashItemsEnum.LED_BOOST_STATE,
                    InterfaceDashItem.DashItemsEnum.LED_GENPWM_STATE,
                    InterfaceDashItem.DashItemsEnum.LED_TRANSPULSE_STATE,
                    InterfaceDashItem.DashItemsEnum.LED_MAPOUT_STATE,
                    InterfaceDashItem.DashItemsEnum.LED_TIMEBASED_CUT,
                    InterfaceDashItem.DashItemsEnum.LED_HARDCUT_STATE,
                    InterfaceDashItem.DashItemsEnum.LED_TIMEBASED_RETARD,
                    InterfaceDashItem.DashItemsEnum.LED_BOOST_MAP_LIMIT,
                    InterfaceDashItem.DashItemsEnum.LED_ALERT_GEARCONTROLLER_CALIB,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_TRACTIONSLIP,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_PITLIMIT,

                    InterfaceDashItem.DashItemsEnum.LED_PITLIMIT,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_ACT,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_TBLN,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_TBLP,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_TRACTCTRL_TABLE,
                    InterfaceDashItem.DashItemsEnum.LED_TRACTIONCTRL,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_MECHFUEL,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_NITRO2,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_NOXCTRL2,
                    InterfaceDashItem.DashItemsEnum.LED_PROGNITRO2_STATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_SHIFTER_SEL,

                    InterfaceDashItem.DashItemsEnum.LED_MAPOUT2_STATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTOGEAR,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_OPPDIAL,

                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAUNCHDELAY1,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_OPPDIAL_READ,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAUNCHDELAY1_READ,
                    InterfaceDashItem.DashItemsEnum.LED_AUTOGBOX_MANUAL_STATE,
                    InterfaceDashItem.DashItemsEnum.LED_LOCKUP_STATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_LED_BOOST2_STATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_LED_BOOST2_MAP_LIMIT,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_WSTGT2_PRESS,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_WSTGT2_TAR,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_ALS,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_COMPAIR_PRESS,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_LED_ALS,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE_MAP_TARGET,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE1_POS,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE1_POSTARGET,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE1_TEMP,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE1_FLOW,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE1_SPEEDRATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE2_POS,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE2_POSTARGET,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE2_TEMP,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE2_FLOW,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE2_SPEEDRATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_LED_EGATEBOOST_STATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_EXT_IGN,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_EXT_TPS_REFA,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_A_STATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_B_STATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_C_STATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_D_STATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_E_STATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_F_STATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_G_STATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_H_STATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_ACC_STATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_PRESS_STATE,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_AC,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_THROTTLESTOP_TIMER1,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_THROTTLESTOP_TIMER2,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_THROTTLESTOP_TIMER1_READ,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_THROTTLESTOP_TIMER2_READ,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_BRACKET_PRESTAGING,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_LOCKUP_ON,
                    InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_LOCKUP_OFF,
                }; // Disabled DASH items inputs For DTC Management
            }
        }

        // Indexes Used in DTC Engine.
        private OutSensor.OutputFunctionEnum[] DTC_Forbidden_Output
        {
            // The elements are enum members rather than their integer values, which ties the list
            // to the names in OutSensor.OutputFunctionEnum. If a listed member is renamed or
            // removed from that enum, this initializer fails to compile instead of silently
            // pointing at a different output.
            get
            {
                // Several outputs come in numbered sets that match the inputs: GenOut_1 to
                // GenOut_8 beside Generic1Index to Generic8Index, and ETPS1_MA/MB and ETPS2_MA/MB
                // beside the two ETPS motor inputs. The four VVTI outputs match the four VVTI
                // sensors, and EGATE1/EGATE2 MA/MB match the EGate position inputs. Other sets
                // appear only on the output side, such as MECHFUEL_1 to MECHFUEL_8 and ProNitro_1
                // to ProNitro_6, whose inputs are a single switch or button each. When a numbered
                // set grows, every new number has to be listed here explicitly, and the trailing
                // comma after THROTTLESTOP_OUT lets it be appended directly.
                return new OutSensor.OutputFunctionEnum[] {OutSensor.OutputFunctionEnum.WheelieStg_1,   //">> DTC_Forb_Multiple_Indexes"
                    OutSensor.OutputFunctionEnum.WheelieStg_2,
                    OutSensor.OutputFunctionEnum.TracCtrl_Out,
                    OutSensor.OutputFunctionEnum.Wastegate_Boost_3Way,
                    OutSensor.OutputFunctionEnum.Wastegate_Boost_Decrease,
                    OutSensor.OutputFunctionEnum.Wastegate_Boost_Increase,
                    OutSensor.OutputFunctionEnum.BOOST2_CONTROL_INCREASE,
                    OutSensor.OutputFunctionEnum.BOOST2_CONTROL_DECREASE,
                    OutSensor.OutputFunctionEnum.BOOST2_CONTROL_3WAY,
                    OutSensor.OutputFunctionEnum.AC_out,
                    OutSensor.OutputFunctionEnum.AUXPUMP,
                    OutSensor.OutputFunctionEnum.Com_Var,
                    OutSensor.OutputFunctionEnum.Dry_Nitro_1,
                    OutSensor.OutputFunctionEnum.Dry_Nitro_2,
                    OutSensor.OutputFunctionEnum.Wet_Nitro_1,
                    OutSensor.OutputFunctionEnum.Wet_Nitro_2,
                    OutSensor.OutputFunctionEnum.Boost,
                    OutSensor.OutputFunctionEnum.Saida_MAP,
                    OutSensor.OutputFunctionEnum.Saida_MAP_2,
                    OutSensor.OutputFunctionEnum.RPMOUT,
                    OutSensor.OutputFunctionEnum.DiffCtrl_Eng_1,
                    OutSensor.OutputFunctionEnum.DiffCtrl_Eng_2,
                    OutSensor.OutputFunctionEnum.GenOut_1,
                    OutSensor.OutputFunctionEnum.GenOut_2,
                    OutSensor.OutputFunctionEnum.GenOut_3,
                    OutSensor.OutputFunctionEnum.GenOut_4,
                    OutSensor.OutputFunctionEnum.GenOut_5,
                    OutSensor.OutputFunctionEnum.GenOut_6,
                    OutSensor.OutputFunctionEnum.GenOut_7,
                    OutSensor.OutputFunctionEnum.GenOut_8,
                    OutSensor.OutputFunctionEnum.ProNitro_1,
                    OutSensor.OutputFunctionEnum.ProNitro_2,
                    OutSensor.OutputFunctionEnum.ProNitro_3,
                    OutSensor.OutputFunctionEnum.ProNitro_4,
                    OutSensor.OutputFunctionEnum.ProNitro_5,
                    OutSensor.OutputFunctionEnum.ProNitro_6,
                    OutSensor.OutputFunctionEnum.TimeBased_Out,
                    OutSensor.OutputFunctionEnum.TransbreakPulse,
                    OutSensor.OutputFunctionEnum.TransbreakPulse_Sec,
                    OutSensor.OutputFunctionEnum.ETPS1_MA,
                    OutSensor.OutputFunctionEnum.ETPS1_MB,
                    OutSensor.OutputFunctionEnum.ETPS2_MA,
                    OutSensor.OutputFunctionEnum.ETPS2_MB,
                    OutSensor.OutputFunctionEnum.VVTI_Exaust_1,
                    OutSensor.OutputFunctionEnum.VVTI_Exaust_2,
                    OutSensor.OutputFunctionEnum.VVTI_Intake_1,
                    OutSensor.OutputFunctionEnum.VVTI_Intake_2,
                    OutSensor.OutputFunctionEnum.BRACKET,
                    OutSensor.OutputFunctionEnum.GEARCHANGE_R,
                    OutSensor.OutputFunctionEnum.GEARCHANGE_1,
                    OutSensor.OutputFunctionEnum.MECHFUEL_1,
                    OutSensor.OutputFunctionEnum.MECHFUEL_2,
                    OutSensor.OutputFunctionEnum.MECHFUEL_3,
                    OutSensor.OutputFunctionEnum.MECHFUEL_4,
                    OutSensor.OutputFunctionEnum.MECHFUEL_5,
                    OutSensor.OutputFunctionEnum.MECHFUEL_6,
                    OutSensor.OutputFunctionEnum.MECHFUEL_7,
                    OutSensor.OutputFunctionEnum.MECHFUEL_8,
                    OutSensor.OutputFunctionEnum.ALS_OUT,
                    OutSensor.OutputFunctionEnum.AIR_COMPRESSOR,
                    OutSensor.OutputFunctionEnum.EGATE1_MA,
                    OutSensor.OutputFunctionEnum.EGATE1_MB,
                    OutSensor.OutputFunctionEnum.EGATE2_MA,
                    OutSensor.OutputFunctionEnum.EGATE2_MB,
                    OutSensor.OutputFunctionEnum.THROTTLESTOP_OUT,
                }; // Disabled Output For DTC Management
            }
        }
        #endregion
    }
}
