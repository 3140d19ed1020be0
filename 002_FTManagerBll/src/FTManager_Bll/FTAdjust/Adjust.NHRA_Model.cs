/*
 * Restricts an Adjust configuration according to its product variant, as selected by the
 * ProductVar field, for the SAE/NHRA/PDRA family. The Is_*_Model predicates each compare
 * ProductVar with one ProductVarEnum value, and Is_NHRA_Model combines them so that the base NHRA
 * product and its five variants all count as NHRA. NHRA_Lock_Funtions uses these predicates to
 * force feature flags in Config off and to reset forbidden function assignments on the IOSensors
 * outputs and inputs. It then applies fixed settings for some variants. NHRA_CleanValues passes
 * the same clean-up request on to the configuration, injection, ignition, function and security
 * objects held by this class.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.Engine;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.FTAdjust.Ignition;
using FTManager_Bll.FTAdjust.Injection;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Security;
using static FTManager_Bll.FTAdjust.Functions.FunctionTables;
using static FTManager_Bll.FTAdjust.Interface.InterfaceDashItem;
using static FTManager_Bll.FTAdjust.IOSensors.InOutSensors;
using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;
using static FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.FTAdjust
{
    public partial class Adjust
    {
        #region SAE/NHRA/PDRA Emission Info
        /// <summary>
        /// Digital channel measure types grouped as forbidden for NHRA products. Each read builds a
        /// new array, so editing a returned array has no effect on later reads.
        /// </summary>
        private MeasureTypeEnum[] NHRA_Forbidden_DigitalChannel
        {
            get
            {
                return new MeasureTypeEnum[] 
                    {
                        MeasureTypeEnum.Wheelie_Output1_Digital_Index,
                        MeasureTypeEnum.Wheelie_Output2_Digital_Index,
                        MeasureTypeEnum.CUT_DAVIS_CTRL,
                        MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index,
                        MeasureTypeEnum.CUT_EXTERN_LIMIT_Index,
                        MeasureTypeEnum.CUT_GEARCHANGE_CTRL,
                        MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index,
                        MeasureTypeEnum.CUT_WHEELIE_CTRL,
                        MeasureTypeEnum.WstgtCtrl_BoostP_Digital_Index,
                        MeasureTypeEnum.WstgtCtrl2_BoostP_Digital_Index,
                        MeasureTypeEnum.CUT_PITLIMIT_CTRL,
                        MeasureTypeEnum.Bracket_BumpDnBtn_Digital_Index,
                        MeasureTypeEnum.Bracket_BumpUpBtn_Digital_Index,
                        MeasureTypeEnum.Bracket_SuperBumpBtn_Digital_Index,
                        MeasureTypeEnum.Bracket_Out_Digital_Index,
                        MeasureTypeEnum.TwoStep_Delay1_Run_Digital_Index,
                        MeasureTypeEnum.TwoStep_Delay2_Run_Digital_Index,
                        MeasureTypeEnum.LaunchDelay_CrossT_Digital_Index,
                        MeasureTypeEnum.LaunchDelay_Running_Digital_Index,
                        MeasureTypeEnum.CUT_TRACTION_CTRL,
                        MeasureTypeEnum.TractCtrl_Table_Digital_Index,
                        MeasureTypeEnum.TractCtrl_Active_Digital_Index,
                        MeasureTypeEnum.Blip_Digital_Index,
                        MeasureTypeEnum.P2P_Digital_Index,
                        MeasureTypeEnum.WstgtCtrl2_BoostP_Digital_Index,
                        MeasureTypeEnum.ALS_Enabled_Digital_Index,
                        MeasureTypeEnum.ALS_Button_Digital_Index,
                        MeasureTypeEnum.ALS_AuxOutput_Digital_Index,
                        MeasureTypeEnum.AirCompressor_ON_Digital_Index,
                        MeasureTypeEnum.InterLockBtn_Digital_Index,
                        MeasureTypeEnum.Bracket_PreStagingBtn_Index,
                        MeasureTypeEnum.TStop_BumpDownBtn_Index,
                        MeasureTypeEnum.TStop_BumpUpBtn_Index,
                        MeasureTypeEnum.TStop_SuperBumpBtn_Index
                    };
            }
        }
        /// <summary>
        /// Input measure types that NHRA_Lock_Funtions clears from every input sensor. Membership
        /// is tested with Contains, so the order of the entries has no effect.
        /// </summary>
        private MeasureTypeEnum[] NHRA_Forbidden_Input
        {
            get
            {
                return new MeasureTypeEnum[] 
                    {
                        MeasureTypeEnum.WstgtCtrl_BoostP_InputIndex,
                        MeasureTypeEnum.WstgtCtrl2_BoostP_InputIndex,
                        MeasureTypeEnum.DiffCtrl_EngPosition_1Index,
                        MeasureTypeEnum.DiffCtrl_EngPosition_2Index,
                        MeasureTypeEnum.DiffCtrl_EngPosition_3Index,
                        MeasureTypeEnum.DiffCtrl_EngPosition_4Index,
                        MeasureTypeEnum.DiffCtrl_EngPosition_5Index,
                        MeasureTypeEnum.DiffCtrl_SelPosition_1Index,
                        MeasureTypeEnum.DiffCtrl_SelPosition_2Index,
                        MeasureTypeEnum.TractionCtrl_Act_BtnSw_Index,
                        MeasureTypeEnum.TractionCtrl_Sel_AnalogSw_Index,
                        MeasureTypeEnum.TractionCtrl_Sel_Table1_Index,
                        MeasureTypeEnum.TractionCtrl_Sel_Table2_Index,
                        MeasureTypeEnum.TractionCtrl_Sel_Table3_Index,
                        MeasureTypeEnum.TractionCtrl_Sel_Table4_Index,
                        MeasureTypeEnum.TractionCtrl_Sel_Table5_Index,
                        MeasureTypeEnum.TractionCtrl_Sel_Table6_Index,
                        MeasureTypeEnum.TractionCtrl_Sel_TableUp_Index,
                        MeasureTypeEnum.TractionCtrl_Sel_TableDown_Index,
                        MeasureTypeEnum.DavisProfiler_RetSgnlIndex,
                        MeasureTypeEnum.DavisProfiler_CutSgnlIndex,
                        MeasureTypeEnum.MAPIndex,
                        MeasureTypeEnum.WastedGatePressureIndex,
                        MeasureTypeEnum.Blip_SwichIndex,
                        MeasureTypeEnum.Bracket_BumpDnBtn_Index,
                        MeasureTypeEnum.Bracket_BumpUpBtn_Index,
                        MeasureTypeEnum.Bracket_SuperBumpBtn_Index,
                        MeasureTypeEnum.Blip_SwichIndex,
                        MeasureTypeEnum.P2P_SwitchIndex,
                        MeasureTypeEnum.WstgtCtrl_Pressure_InputIndex,
                        MeasureTypeEnum.WstgtCtrl2_Pressure_InputIndex,
                        MeasureTypeEnum.ALS_Switch_Index,
                        MeasureTypeEnum.Interlock_Button_Index,
                        MeasureTypeEnum.CompAir_Press_Index,
                        MeasureTypeEnum.EGate_BoostP_InputIndex,
                        MeasureTypeEnum.EGate1_Pos_Index,
                        MeasureTypeEnum.EGate2_Pos_Index,
                        MeasureTypeEnum.EGate1_Temp_Index,
                        MeasureTypeEnum.EGate2_Temp_Index,
                        MeasureTypeEnum.ExtIgn_Ign1_Index,
                        MeasureTypeEnum.ExtIgn_Ign2_Index,
                        MeasureTypeEnum.ExtIgn_Ign3_Index,
                        MeasureTypeEnum.ExtIgn_Ign4_Index,
                        MeasureTypeEnum.ExtIgn_Ign5_Index,
                        MeasureTypeEnum.ExtIgn_Ign6_Index,
                        MeasureTypeEnum.ExtIgn_Ign7_Index,
                        MeasureTypeEnum.ExtIgn_Ign8_Index,
                        MeasureTypeEnum.Bracket_PreStagingBtn_Index,
                        MeasureTypeEnum.TStop_BumpDownBtn_Index,
                        MeasureTypeEnum.TStop_BumpUpBtn_Index,
                        MeasureTypeEnum.TStop_SuperBumpBtn_Index
                    };
            }
        }
        /// <summary>
        /// Security menu items grouped under this name, covering sensors such as GPS and MAP and
        /// adjustment components such as traction control, wastegates and throttle stop.
        /// </summary>
        private SecurityItemMenu.SecurityItemEnum[] DTC_Forbidden_SecurityItem
        {
            get
            {
                return new SecurityItemMenu.SecurityItemEnum[] 
                    {
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_GPS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_MAP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_TRACTIONCTRL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_WHEELIE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_ARCOND,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_AUXPUMP,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_CVVT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_VVTI,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_NITROPRESS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_NOXCTRL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_NOXCTRL2,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_PROGOUT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_MAPOUT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_WASTEGATE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_WASTEGATE2,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_GEARCONTROLLER,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_RPMOUT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_DIFFCTRL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_PITLIMIT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_GENOUT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_PRONITRO,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_TIMEBASEDOUT,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_TRANSBREAKPULSE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_MECHFUEL,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_ETC,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_DAVISPROFILER,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_P2P,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_WASTEGATE2,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_ALS,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_AIRCOMPRESSOR,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_EGATE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_BYPASS_IGN_ETC,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EGATE1_POSITION,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EGATE1_TEMPERATURE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EGATE2_POSITION,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EGATE2_TEMPERATURE,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EXTETC_REF,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_EXTIGN_REF,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_CYLTRIMTIMEIGN,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_CYLTRIMTIMEINJ,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_DIALBOARD,
                        SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_THROTTLESTOP
                    };
            }
        }
        /// <summary>
        /// Dash items grouped as forbidden for NHRA products, including the wastegate, traction
        /// control, dial, EGate and throttle-stop displays and buttons.
        /// </summary>
        private InterfaceDashItem.DashItemsEnum[] NHRA_Forbidden_Dash
        {
            get
            {
                return new InterfaceDashItem.DashItemsEnum[]
                    {
                        DashItemsEnum.DASH_ITEM_WSTGT_TAR,
                        DashItemsEnum.DASH_ITEM_WSTGT_PRESS,
                        DashItemsEnum.DASH_ITEM_WSTGT2_TAR,
                        DashItemsEnum.DASH_ITEM_WSTGT2_PRESS,
                        DashItemsEnum.DASH_ITEM_TRACTIONSLIP,
                        DashItemsEnum.DASH_ITEM_TRACTCTRL_TABLE,
                        DashItemsEnum.DASH_ITEM_SELFDIAL,
                        DashItemsEnum.DASH_ITEM_OPPDIAL,
                        DashItemsEnum.DASH_ITEM_LAUNCHDELAY1,
                        DashItemsEnum.DASH_ITEM_SELFDIAL_READ,
                        DashItemsEnum.DASH_ITEM_OPPDIAL_READ,
                        DashItemsEnum.DASH_ITEM_LAUNCHDELAY1_READ,
                        DashItemsEnum.DASH_ITEM_COMPAIR_PRESS,
                        DashItemsEnum.DASH_ITEM_EGATE1_FLOW,
                        DashItemsEnum.DASH_ITEM_EGATE1_POS,
                        DashItemsEnum.DASH_ITEM_EGATE1_POSTARGET,
                        DashItemsEnum.DASH_ITEM_EGATE1_SPEEDRATE,
                        DashItemsEnum.DASH_ITEM_EGATE1_TEMP,
                        DashItemsEnum.DASH_ITEM_EGATE2_FLOW,
                        DashItemsEnum.DASH_ITEM_EGATE2_POS,
                        DashItemsEnum.DASH_ITEM_EGATE2_POSTARGET,
                        DashItemsEnum.DASH_ITEM_EGATE2_SPEEDRATE,
                        DashItemsEnum.DASH_ITEM_EGATE2_TEMP,
                        DashItemsEnum.DASH_ITEM_LED_ALERT_EGATE_OVERHEAT,
                        DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_ACT,
                        DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_TBLN,
                        DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_TBLP,
                        DashItemsEnum.DASH_ITEM_BUTTON_ALS,
                        DashItemsEnum.DASH_ITEM_THROTTLESTOP_TIMER1,
                        DashItemsEnum.DASH_ITEM_THROTTLESTOP_TIMER2,
                        DashItemsEnum.DASH_ITEM_THROTTLESTOP_TIMER1_READ,
                        DashItemsEnum.DASH_ITEM_THROTTLESTOP_TIMER2_READ,
                        DashItemsEnum.DASH_ITEM_BUTTON_BRACKET_PRESTAGING
                    };
            }
        }
        #endregion
        #region public functions
        /// <summary>
        /// True only when ProductVar equals the Centenario variant exactly, after casting the enum
        /// to ushort to match the field's type. Any other value, including the base NHRA product,
        /// gives false.
        /// </summary>
        public bool Is_NHRA_CENT_Model()
        {
            if(ProductVar == (ushort)ProductVarEnum.PRODUCT_SAE_NHRA_CENTENARIO)
                return true;

            return false;
        }
        /// <summary>
        /// Exact match on the motorcycle variant. NHRA_Lock_Funtions uses it to turn off lambda
        /// closed loop.
        /// </summary>
        public bool Is_NHRA_MOTORCYCLE_Model()
        {
            if (ProductVar == (ushort)ProductVarEnum.PRODUCT_SAE_NHRA_MOTORCYCLE)
                return true;

            return false;
        }
        /// <summary>
        /// Exact match on the NHRA MM Pro Stock variant. It shares the lambda closed-loop lock with
        /// the motorcycle, PDRA and junior dragster variants.
        /// </summary>
        public bool Is_NHRA_MM_PROSTOCK_Model()
        {
            if (ProductVar == (ushort)ProductVarEnum.PRODUCT_SAE_NHRA_MM_PROSTOCK)
                return true;

            return false;
        }
        /// <summary>
        /// Although this variant is PDRA rather than NHRA, Is_NHRA_Model counts it, so every NHRA
        /// lock in NHRA_Lock_Funtions also applies to it.
        /// </summary>
        public bool Is_PDRA_MM_PROSTOCK_Model()
        {
            if (ProductVar == (ushort)ProductVarEnum.PRODUCT_SAE_PDRA_MM_PROSTOCK)
                return true;

            return false;
        }
        /// <summary>
        /// The junior dragster variant is the only one that keeps its dial board setting and has
        /// its ignition timing pinned in NHRA_Lock_Funtions.
        /// </summary>
        public bool Is_NHRA_JR_DRAGSTER_Model()
        {
            if (ProductVar == (ushort)ProductVarEnum.PRODUCT_SAE_NHRA_JR_DRAGSTER)
                return true;

            return false;
        }
        /// <summary>
        /// Checks the base NHRA product first, then each variant in turn, and returns true on the
        /// first match. For example, the motorcycle variant fails the base check and returns true
        /// at the second predicate. A ProductVar outside all six values returns false.
        /// </summary>
        public bool Is_NHRA_Model()
        {
            // The base product has no predicate of its own, so it is tested directly here.
            if (ProductVar == (ushort)ProductVarEnum.PRODUCT_SAE_NHRA) return true;

            if (Is_NHRA_CENT_Model()) return true;
            if (Is_NHRA_MOTORCYCLE_Model()) return true;
            if (Is_NHRA_MM_PROSTOCK_Model()) return true;
            if (Is_PDRA_MM_PROSTOCK_Model()) return true;
            if (Is_NHRA_JR_DRAGSTER_Model()) return true;

            return false;
        }
        /// <summary>
        /// Applies the NHRA restrictions to the live Config and IOSensors objects in place. Flags
        /// are only ever set to false or to fixed values here. Nothing is turned back on, so
        /// running it again gives the same result.
        /// </summary>
        void NHRA_Lock_Funtions()
        {
            #region NHRA
            // Products outside the NHRA family are left untouched, including their sensors.
            if (Is_NHRA_Model())
            {
                // These general locks run for every NHRA variant before any variant-specific
                // block. The later blocks touch other settings, so the order between them does not
                // matter for the values they write.
                Config.TractionCtrlFlags.Enabled = false;
                Config.AuxOutFlags.LaunchRevLimiter_EN = false;
                Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = false;
                Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = false;
                Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = false;

                Config.AuxOutFlags2.Wheelie_RetardStage_EN = false;
                Config.AuxOutFlags2.Wheelie_CutStage_EN = false;

                Config.WstgtFlags.Enabled = false;
                Config.Wstgt2Flags.Enabled = false;

                Config.AuxOutFlags4.MAP_ExternalSensor_En = false;
                Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = false;
                Config.AuxOutFlags4.Blip_En = false;

                Config.AuxOutFlags5.P2P_En = false;
                Config.AuxOutFlags5.ALS_En = false;
                Config.AuxOutFlags6.AirCompressor_EN = false;

                Config.EGateCtrl_Flags.Enabled = false;

                Config.AuxOutFlags6.ExtCtrl_En = false;
                // The junior dragster keeps whatever DialBoard_EN value it already had. Every
                // other NHRA variant has it forced off.
                if (!Is_NHRA_JR_DRAGSTER_Model())
                {
                    Config.AuxOutFlags7.DialBoard_EN = false;
                }
                Config.AuxOutFlags7.ThrottleStop_EN = false;

                // Walks output slots 0 to SENSOR_OUT_COUNT - 1 by index and changes only the slots
                // whose function is in the NHRA forbidden output list.
                for (int i = 0; i < SENSOR_OUT_COUNT; i++) //clear forbidden outputs
                {
                    OutSensor actOut = IOSensors.GetOutSensorByIndex(i);
                    // A slot with no sensor is skipped, so an empty index cannot cause a null
                    // dereference. A forbidden function is replaced with Nenhum rather than
                    // removed, so the slot stays in place.
                    if ((actOut != null) && NHRA_Forbidden_Output.Contains(actOut.OutputFunction))
                        actOut.OutputFunction = OutputFunctionEnum.Nenhum;
                }

                // Does the same for inputs over 0 to SENSOR_IN_COUNT - 1, checking each
                // MeasureType against NHRA_Forbidden_Input.
                for (int i = 0; i < SENSOR_IN_COUNT; i++) // lock inputs
                {
                    InSensor actInput = IOSensors.GetInSensorByIndex(i);
                    // The property builds its array again on each pass of the loop, but the
                    // contents are always the same.
                    if ((actInput != null) && NHRA_Forbidden_Input.Contains(actInput.MeasureType))
                        actInput.MeasureType = MeasureTypeEnum.Nenhum;
                }

                #region NHRA_CENT

                // Centenario-only settings. These are written on every call, so any earlier user
                // value for these fields is overwritten.
                if (Is_NHRA_CENT_Model())
                {
                    // Sets the ignition cut level to 90.0 and the cut range to 200.0. Any values
                    // already in Config are discarded.
                    Config.IgnitionMaxCutLevel = 90.0;
                    Config.IgnitionMaxCutRange = 200.0;

                    // Turns on the hard cut in Unico value mode, cutting by ignition at 11000 RPM.
                    Config.EngineFlags.HardCut_Enabled = true;
                    Config.EngineFlags.HardCut_ValueMode = EngineFlagsType.HardCutValueModeEnum.Unico;
                    Config.EngineFlags.HardCutMode = EngineFlagsType.HardCutModeEnum.Ignition;
                    Config.HardCutRPM = 11000;

                    // The hard cut RPM option is set to Automatic and the custom ignition mode is
                    // disabled, so the fixed cut set above is used without a custom ignition
                    // profile.
                    Config.EngineFlags2.HardCut_RPMOption = Configuration.Engine.EngineFlags2Type.HardCut_RPMOptionEnum.Automatic;
                    Config.EngineFlags2.HardCut_CustomIgnMode = Configuration.Engine.EngineFlags2Type.HardCut_CustomIgnModeEnum.Disable;

                    // Turns on gear detection with the PorMarcha shift-alert mode and the
                    // first-change time.
                    Config.AuxOutFlags.GearDetection_EN = true;
                    Config.AuxOutFlags.GearChangeOutMode = FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha;
                    Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN = true;
                    // Works as a lower bound only. A first-gear time of 0.4 is raised to 0.6,
                    // while 0.8 stays at 0.8.
                    if (Config.ShiftAlertOutFirstGearTime < 0.6)
                    {
                        Config.ShiftAlertOutFirstGearTime = 0.6;
                    }
                }
                #endregion
                #region NHRA PDRA -  MOTORCYCLE
                // Lambda closed loop is forced off for these four variants. The base NHRA product
                // and Centenario keep their current value.
                if (Is_NHRA_MOTORCYCLE_Model() || Is_NHRA_MM_PROSTOCK_Model()
                || Is_PDRA_MM_PROSTOCK_Model() || Is_NHRA_JR_DRAGSTER_Model())
                {
                    Config.AuxOutFlags.LambdaClosedLoop_EN = false;
                }
                // The junior dragster also passes the block above, so it ends up with both lambda
                // closed loop off and pinned timing.
                if(Is_NHRA_JR_DRAGSTER_Model())
                {
                    // Setting the minimum and the maximum both to 30 and enabling both limits
                    // fixes ignition timing at 30° BTDC.
                    Config.IgnMinTiming = 30; // = 30°BTDC 
                    Config.IgnMaxTiming = 30; // = 30°BTDC 

                    Config.EngineFlags.IgnitionMinTiming_Enabled = true;
                    Config.EngineFlags.IgnitionMaxTiming_Enabled = true;
                }
                    #endregion
            }
            #endregion
        }
        /// <summary>
        /// Has no product check of its own and runs for whatever ProductVar is set, so the caller
        /// decides when it applies. Each component handles its own clean-up.
        /// </summary>
        void NHRA_CleanValues()
        {
            // Config is cleaned first, then the injection, ignition and function tables, and the
            // security configuration last.
            Config.NHRA_CleanValues();
            InjTables.NHRA_CleanValues();
            IgnTables.NHRA_CleanValues();
            FuncTables.NHRA_CleanValues();
            SecurityConfig.NHRA_CleanValues();
        }
        #endregion

    }
}
