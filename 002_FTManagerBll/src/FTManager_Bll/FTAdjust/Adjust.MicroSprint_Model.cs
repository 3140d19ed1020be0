/*
 * Applies product-specific restrictions to an `Adjust` configuration. It also exposes the lists of
 * features that those restrictions forbid. `Is_MicroSprint_Model` picks the product from
 * `ProductVar`. `MicroSprint_Lock_Funtions` uses that check to clear several feature flags in
 * `Config`. It then walks every input and output slot of `IOSensors` and resets any assignment
 * found in the matching forbidden list to `Nenhum`. The forbidden lists are read-only properties
 * that build a fresh enum array on each read, covering input measure types, digital channels,
 * dashboard items, output functions and security items for MicroSprint and FIA PROMOD. The lock
 * routine reads `ProductVar`, `Config` and `IOSensors` without null checks on the objects
 * themselves, so it needs them populated before it runs.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Security;
using System;
using System.Linq;

namespace FTManager_Bll.FTAdjust
{
    public partial class Adjust
    {
        /// <summary>
        /// Being static readonly rather than const, these values are read at run time by other
        /// assemblies instead of being copied into them when they compile.
        /// </summary>
        public static readonly int ADJUST_VERSION = 134;
        public static readonly int ADJUST_MAX_COUNT = 3;

        //-----------------------------Adjust por modelo de placa
        public bool Is_MicroSprint_Model()
        {
            // Only a `ProductVar` of exactly 1000 counts as this model, and every other value
            // returns false.
            if (this.ProductVar == 1000)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Strips a MicroSprint configuration of disallowed features in place: it clears feature
        /// flags, then clears output assignments, then clears input assignments. The method only
        /// ever sets things to off or `Nenhum`, so running it twice gives the same result as
        /// running it once. It never restores anything, so a configuration that later changes
        /// `ProductVar` keeps these features switched off.
        /// </summary>
        private void MicroSprint_Lock_Funtions()
        {
            // For any other product the whole method is a no-op, so callers can invoke it
            // unconditionally.
            if (this.Is_MicroSprint_Model())
            {
                //Bloqueio de funções
                this.Config.TractionCtrlFlags.Enabled = false;
                // Each flag is forced to false regardless of its previous value, and nothing else
                // in the `Config` sections is touched.
                this.Config.AuxOutFlags6.ExtCtrl_En = false;                        //External Control Output
                this.Config.AuxOutFlags4.MAP_ExternalSensor_En = false;
                this.Config.AuxOutFlags.ShiftOutputEN = false;
                this.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = false;
                // The flags are cleared before the sensor loops, but neither loop reads them, so
                // the two parts are independent of each other's order.
                this.Config.AuxOutFlags7.JetSkiDirCtrl_EN = false;            //Controle Direção

                //Bloqueio de Saida
                for (int i = 0; i < InOutSensors.SENSOR_OUT_COUNT; i++)
                {
                    // Slots run from 0 to `SENSOR_OUT_COUNT` minus one. A slot with no sensor
                    // comes back null and is skipped, so sparse sensor tables are tolerated.
                    OutSensor outSensor = this.IOSensors.GetOutSensorByIndex(i);
                    // The forbidden array is rebuilt for each sensor tested. For example, an
                    // output set to `TracCtrl_Out` or `BRACKET` becomes `Nenhum`, while one set to
                    // `GearChange` is left as is because only the MicroSprint output list is
                    // consulted here.
                    if (outSensor != null)
                        if (this.MicroSprint_Forbidden_Output.Contains(outSensor.OutputFunction))
                            outSensor.OutputFunction = OutSensor.OutputFunctionEnum.Nenhum;
                }

                //Bloqueio de Entrada  
                for (int i = 0; i < InOutSensors.SENSOR_IN_COUNT; i++)
                {
                    // Same pattern for inputs over 0 to `SENSOR_IN_COUNT` minus one, with null
                    // slots skipped. For example, an input measuring `MAPIndex` becomes `Nenhum`,
                    // which matches the external MAP sensor flag cleared above.
                    InSensor inSensor = this.IOSensors.GetInSensorByIndex(i);
                    if (inSensor != null)
                        if (this.MicroSprint_Forbidden_Input.Contains(inSensor.MeasureType))
                            inSensor.MeasureType = InSensor.MeasureTypeEnum.Nenhum;
                }
            }
        }

        /// <summary>
        /// Lists input measure types used as digital channels for the MicroSprint model, such as
        /// the cut controls, bracket and throttle-stop buttons, launch-delay signals and
        /// differential position selectors.
        /// </summary>
        private InSensor.MeasureTypeEnum[] MicroSprint_Forbidden_DigitalChannel
        {
            // A new array is returned on every read, so a caller that edits the returned array
            // cannot change what later readers see.
            get { return new InSensor.MeasureTypeEnum[] {
                    InSensor.MeasureTypeEnum.Wheelie_Output1_Digital_Index,
                    InSensor.MeasureTypeEnum.Wheelie_Output2_Digital_Index,
                    InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL,
                    InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index,
                    InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index,
                    InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL,
                    InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index,
                    InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL,
                    InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL,
                    InSensor.MeasureTypeEnum.Bracket_BumpDnBtn_Digital_Index,
                    InSensor.MeasureTypeEnum.Bracket_BumpUpBtn_Digital_Index,
                    InSensor.MeasureTypeEnum.Bracket_SuperBumpBtn_Digital_Index,
                    InSensor.MeasureTypeEnum.Bracket_Out_Digital_Index,
                    InSensor.MeasureTypeEnum.LaunchDelay_CrossT_Digital_Index,
                    InSensor.MeasureTypeEnum.LaunchDelay_Running_Digital_Index,
                    InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL,
                    InSensor.MeasureTypeEnum.TractCtrl_Table_Digital_Index,
                    InSensor.MeasureTypeEnum.TractCtrl_Active_Digital_Index,
                    InSensor.MeasureTypeEnum.Bracket_PreStagingBtn_Index,
                    InSensor.MeasureTypeEnum.TStop_BumpDownBtn_Index,
                    InSensor.MeasureTypeEnum.TStop_BumpUpBtn_Index,
                    InSensor.MeasureTypeEnum.TStop_SuperBumpBtn_Index,
                    InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_1Index,
                    InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_2Index,
                    InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_3Index,
                    InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_4Index,
                    InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_5Index,
                    InSensor.MeasureTypeEnum.DiffCtrl_SelPosition_1Index,
                    InSensor.MeasureTypeEnum.DiffCtrl_SelPosition_2Index
                }; }
        }

        /// <summary>
        /// Lists input measure types that the lock routine resets to `Nenhum` on MicroSprint
        /// boards. These are adjust buttons, external ignition channels, traction-control switches
        /// and table selectors, the profiler signals, MAP, and bracket and throttle-stop buttons.
        /// </summary>
        private InSensor.MeasureTypeEnum[] MicroSprint_Forbidden_Input
        {
            get
            {
                // Membership is all that matters to the lock routine, since it only calls
                // `Contains` on this array, so the order of entries has no effect.
                return new InSensor.MeasureTypeEnum[] {
                        InSensor.MeasureTypeEnum.AdjustChangerBtn_Index,
                        InSensor.MeasureTypeEnum.Adjust_1_Btn_Index,
                        InSensor.MeasureTypeEnum.Adjust_2_Btn_Index,
                        InSensor.MeasureTypeEnum.Adjust_3_Btn_Index,
                        InSensor.MeasureTypeEnum.Adjust_4_Btn_Index,
                        InSensor.MeasureTypeEnum.Adjust_5_Btn_Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Ign1_Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Ign2_Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Ign3_Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Ign4_Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Ign5_Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Ign6_Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Ign7_Index,
                        InSensor.MeasureTypeEnum.ExtIgn_Ign8_Index,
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
                        InSensor.MeasureTypeEnum.DavisProfiler_RetSgnlIndex,
                        InSensor.MeasureTypeEnum.DavisProfiler_CutSgnlIndex,
                        InSensor.MeasureTypeEnum.MAPIndex,
                        InSensor.MeasureTypeEnum.Bracket_BumpDnBtn_Index,
                        InSensor.MeasureTypeEnum.Bracket_BumpUpBtn_Index,
                        InSensor.MeasureTypeEnum.Bracket_SuperBumpBtn_Index,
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
                        InSensor.MeasureTypeEnum.TStop_SuperBumpBtn_Index
                    };
            }
        }

        /// <summary>
        /// Lists dashboard items tied to traction control, the throttle-stop timers and the
        /// opponent dial, forbidden on the MicroSprint model.
        /// </summary>
        private InterfaceDashItem.DashItemsEnum[] MicroSprint_Forbidden_Dash
        {
            // Built fresh on each read like the other lists, so each access allocates a new array.
            get { return new InterfaceDashItem.DashItemsEnum[] {
                                           InterfaceDashItem.DashItemsEnum.DASH_ITEM_TRACTIONSLIP,
                                           InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_ACT,
                                           InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_TBLN,
                                           InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_TBLP,
                                           InterfaceDashItem.DashItemsEnum.DASH_ITEM_TRACTCTRL_TABLE,
                                           InterfaceDashItem.DashItemsEnum.LED_TRACTIONCTRL,
                                           InterfaceDashItem.DashItemsEnum.DASH_ITEM_THROTTLESTOP_TIMER1,
                                           InterfaceDashItem.DashItemsEnum.DASH_ITEM_THROTTLESTOP_TIMER1_READ,
                                           InterfaceDashItem.DashItemsEnum.DASH_ITEM_THROTTLESTOP_TIMER2,
                                           InterfaceDashItem.DashItemsEnum.DASH_ITEM_THROTTLESTOP_TIMER2_READ,
                                           InterfaceDashItem.DashItemsEnum.DASH_ITEM_OPPDIAL,
                                           InterfaceDashItem.DashItemsEnum.DASH_ITEM_OPPDIAL_READ};
            }
        }

        /// <summary>
        /// Lists the output functions that the lock routine clears on MicroSprint boards: traction
        /// control, both wheelie stages, throttle stop and bracket.
        /// </summary>
        private OutSensor.OutputFunctionEnum[] MicroSprint_Forbidden_Output
        {
            get
            {
                // All five of these functions also appear in the FIA PROMOD output list below, so
                // that list is the broader of the two.
                return new OutSensor.OutputFunctionEnum[] {     
                                                    OutSensor.OutputFunctionEnum.TracCtrl_Out,
                                                    OutSensor.OutputFunctionEnum.WheelieStg_1,
                                                    OutSensor.OutputFunctionEnum.WheelieStg_2,
                                                    OutSensor.OutputFunctionEnum.THROTTLESTOP_OUT,
                                                    OutSensor.OutputFunctionEnum.BRACKET};
            }
        }

        /// <summary>
        /// Lists security menu items forbidden on the MicroSprint model, covering traction-control
        /// adjust, the external ETC and ignition references, and the ignition/ETC bypass adjust.
        /// </summary>
        private SecurityItemMenu.SecurityItemEnum[] MicroSprint_Forbidden_SecurityItem
        {
            // All four of these items also appear in the FIA PROMOD security list, so any item
            // forbidden here is forbidden there as well.
            get { return new SecurityItemMenu.SecurityItemEnum[] {
                                                                   SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_TRACTIONCTRL,
                                                                   SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EXTETC_REF,
                                                                   SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EXTIGN_REF,
                                                                   SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_BYPASS_IGN_ETC
                                                                 };
            }
        }

        /// <summary>
        /// Lists output functions forbidden for FIA PROMOD. Besides the five MicroSprint outputs,
        /// it covers wastegate and second boost control, differential engagement, ALS, air
        /// compressor, the e-gate motors, gear change and automatic gearbox solenoids, and the
        /// time-based output.
        /// </summary>
        private OutSensor.OutputFunctionEnum[] FIA_PROMOD_Forbidden_Output
        {
            get
            {
                // Returned as a new array on every read. Callers testing membership with
                // `Contains`, as the MicroSprint lock routine does with its own list, would see
                // the same result whatever the order of entries.
                return new OutSensor.OutputFunctionEnum[] {     
                                                    OutSensor.OutputFunctionEnum.WheelieStg_1,
                                                    OutSensor.OutputFunctionEnum.WheelieStg_2,
                                                    OutSensor.OutputFunctionEnum.Wastegate_Boost_3Way,
                                                    OutSensor.OutputFunctionEnum.Wastegate_Boost_Decrease,
                                                    OutSensor.OutputFunctionEnum.Wastegate_Boost_Increase,
                                                    OutSensor.OutputFunctionEnum.BOOST2_CONTROL_INCREASE,
                                                    OutSensor.OutputFunctionEnum.BOOST2_CONTROL_DECREASE,
                                                    OutSensor.OutputFunctionEnum.BOOST2_CONTROL_3WAY,
                                                    OutSensor.OutputFunctionEnum.DiffCtrl_Eng_1,
                                                    OutSensor.OutputFunctionEnum.DiffCtrl_Eng_2,
                                                    OutSensor.OutputFunctionEnum.TracCtrl_Out,
                                                    OutSensor.OutputFunctionEnum.BRACKET,
                                                    OutSensor.OutputFunctionEnum.ALS_OUT,
                                                    OutSensor.OutputFunctionEnum.AIR_COMPRESSOR, 
                                                    OutSensor.OutputFunctionEnum.EGATE1_MA,
                                                    OutSensor.OutputFunctionEnum.EGATE1_MB,
                                                    OutSensor.OutputFunctionEnum.EGATE2_MA,
                                                    OutSensor.OutputFunctionEnum.EGATE2_MB,
                                                    OutSensor.OutputFunctionEnum.THROTTLESTOP_OUT,
                                                    OutSensor.OutputFunctionEnum.GEARCHANGE_RESET,
                                                    OutSensor.OutputFunctionEnum.GearChange,
                                                    OutSensor.OutputFunctionEnum.GEARCHANGE_1,
                                                    OutSensor.OutputFunctionEnum.GEARCHANGE_2,
                                                    OutSensor.OutputFunctionEnum.GEARCHANGE_3,
                                                    OutSensor.OutputFunctionEnum.GEARCHANGE_4,
                                                    OutSensor.OutputFunctionEnum.GEARCHANGE_5,
                                                    OutSensor.OutputFunctionEnum.GEARCHANGE_6,
                                                    OutSensor.OutputFunctionEnum.GEARCHANGE_7,
                                                    OutSensor.OutputFunctionEnum.GEARCHANGE_8,
                                                    OutSensor.OutputFunctionEnum.GEARCHANGE_9,
                                                    OutSensor.OutputFunctionEnum.GEARCHANGE_10,
                                                    OutSensor.OutputFunctionEnum.GEARCHANGE_R,
                                                    OutSensor.OutputFunctionEnum.AUTOGBOX_SOLEN_1,
                                                    OutSensor.OutputFunctionEnum.AUTOGBOX_SOLEN_2,
                                                    OutSensor.OutputFunctionEnum.AUTOGBOX_SOLEN_3,
                                                    OutSensor.OutputFunctionEnum.AUTOGBOX_SOLEN_4,
                                                    OutSensor.OutputFunctionEnum.AUTOGBOX_SOLEN_5,
                                                    OutSensor.OutputFunctionEnum.AUTOGBOX_SOLEN_6,
                                                    OutSensor.OutputFunctionEnum.AUTOGBOX_SOLEN_7,
                                                    OutSensor.OutputFunctionEnum.AUTOGBOX_SOLEN_8,
                                                    OutSensor.OutputFunctionEnum.AUTOGBOX_PRESSURE,
                                                    OutSensor.OutputFunctionEnum.AUTOGBOX_ACCUMULATOR,
                                                    OutSensor.OutputFunctionEnum.TimeBased_Out
                                                 };
            }

        }

        /// <summary>
        /// Lists security menu items forbidden for FIA PROMOD. These are GPS and MAP sensors,
        /// traction control, both wastegates, wheelie, profiler, differential control, bracket,
        /// P2P, ALS, air compressor, e-gate adjust and position/temperature sensors, the external
        /// references, dial board and throttle stop.
        /// </summary>
        private SecurityItemMenu.SecurityItemEnum[] FIA_PROMOD_Forbidden_SecurityItem
        {
            get
            {
                // Like the other lists, a new array is allocated for each read, and any code
                // testing an item with `Contains` only depends on whether it appears, not how
                // often or where.
                return new SecurityItemMenu.SecurityItemEnum[] {
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_GPS,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_MAP,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_TRACTIONCTRL,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_WASTEGATE,          
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_WASTEGATE2,       
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_WHEELIE,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_DAVISPROFILER,     
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_DIFFCTRL,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_BRACKET,        
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_P2P,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_WASTEGATE2,        
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_ALS,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_AIRCOMPRESSOR,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_EGATE,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_BYPASS_IGN_ETC,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EGATE1_POSITION,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EGATE2_POSITION,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EGATE1_TEMPERATURE,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EGATE2_TEMPERATURE,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EXTETC_REF,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EXTIGN_REF,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_DIALBOARD,
                                       SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_THROTTLESTOP,
                                      };
            }
        }


    }
}
