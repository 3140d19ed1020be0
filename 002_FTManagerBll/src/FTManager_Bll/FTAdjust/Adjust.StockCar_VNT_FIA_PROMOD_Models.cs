/*
 * Limits an Adjust configuration according to its product variant. Each model has lists of
 * forbidden input measure types, digital channels, dashboard items, output functions and security
 * items. The VNT and FIA PROMOD models also have a lock routine that does nothing unless its model
 * check on ProductVar passes. When it runs, the routine rewrites fields in Config, then walks
 * every output and input slot through IOSensors and sets any slot whose function is in the model's
 * forbidden list to Nenhum. Each list is an expression-bodied property, so every read builds a new
 * array.
 */
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;
using FTManager_Bll.FTAdjust.Interface;
using FTManager_Bll.FTAdjust.Security;
using System.Linq;

namespace FTManager_Bll.FTAdjust
{
    public partial class Adjust
    {
        #region PROD METHODS
        #region STOCK_CAR_MODEL

        /// <summary>
        /// The stock-car input list is empty, so a Contains check against it always returns false
        /// and no input measure type is forbidden for this model.
        /// </summary>
        private InSensor.MeasureTypeEnum[] StockCar_Forbidden_Input => new InSensor.MeasureTypeEnum[]
        {            
        };

        /// <summary>
        /// The stock-car dash list is also empty, so no dashboard item is excluded for this model.
        /// </summary>
        private InterfaceDashItem.DashItemsEnum[] StockCar_Forbidden_Dash => new InterfaceDashItem.DashItemsEnum[]
        {
        };

        /// <summary>
        /// The stock-car output list is empty, so a membership test never matches any output
        /// function.
        /// </summary>
        private OutSensor.OutputFunctionEnum[] StockCar_Forbidden_Output => new OutSensor.OutputFunctionEnum[]
        {
        };
        /// <summary>
        /// The stock-car security list is empty, so no security item is excluded for this model.
        /// </summary>
        private SecurityItemMenu.SecurityItemEnum[] StockCar_Forbidden_SecurityItem => new SecurityItemMenu.SecurityItemEnum[]
        {
        };
        
        /// <summary>
        /// The stock-car digital channel list is empty, so a membership test against it never
        /// matches.
        /// </summary>
        private InSensor.MeasureTypeEnum[] StockCar_Forbidden_DigitalChannel => new InSensor.MeasureTypeEnum[]
        {
            
        };
        #endregion

        
        /// <summary>
        /// Returns true only when ProductVar equals 800. VNT_Lock_Funtions uses this as its gate.
        /// </summary>
        public bool Is_VNT_Model()
        {
            if (ProductVar == 800)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Forces a VNT configuration into its allowed limits. When the model check fails, Config
        /// and the sensors are left untouched.
        /// </summary>
        private void VNT_Lock_Funtions()
        {
            if (Is_VNT_Model())
            {
                // Caps the hard-cut RPM at 7000. For example, 7500 becomes 7000, while 6500 or
                // exactly 7000 is kept as is.
                if (Config.HardCutRPM > 7000)
                {
                    Config.HardCutRPM = 7000;
                }

                // Traction control is switched off. This matches the traction-control inputs,
                // output and security item listed as forbidden below.
                Config.TractionCtrlFlags.Enabled = false;

                // Visits output slots 0 through SENSOR_OUT_COUNT − 1. Each pass reads
                // VNT_Forbidden_Output again, which builds a new array each time.
                for (int i = 0; i < InOutSensors.SENSOR_OUT_COUNT; i++)
                {
                    var outsensor = IOSensors.GetOutSensorByIndex(i);
                    // Empty slots come back as null and are skipped. Only a slot whose function is
                    // in the forbidden list is reassigned, so all other outputs keep their
                    // settings.
                    if (outsensor != null)
                        if (VNT_Forbidden_Output.Contains(outsensor.OutputFunction))
                            outsensor.OutputFunction = OutSensor.OutputFunctionEnum.Nenhum;
                }
                // Same pass over input slots 0 through SENSOR_IN_COUNT − 1, checked against
                // VNT_Forbidden_Input.
                for (int i = 0; i < InOutSensors.SENSOR_IN_COUNT; i++)
                {
                    var sensor = IOSensors.GetInSensorByIndex(i);
                    // A null slot is skipped. A forbidden measure type is replaced with Nenhum,
                    // and allowed types stay as they are.
                    if (sensor != null)
                        if (VNT_Forbidden_Input.Contains(sensor.MeasureType))
                            sensor.MeasureType = InSensor.MeasureTypeEnum.Nenhum;
                }

            }

        }
        /// <summary>
        /// The VNT digital channel list is empty, so no digital channel is excluded for this model.
        /// </summary>
        private InSensor.MeasureTypeEnum[] VNT_Forbidden_DigitalChannel => new InSensor.MeasureTypeEnum[]
        {
            
        };

        /// <summary>
        /// Input measure types that VNT_Lock_Funtions clears: the adjust-changer button, the five
        /// adjust buttons, and the traction-control activation and table-selection inputs.
        /// </summary>
        private InSensor.MeasureTypeEnum[] VNT_Forbidden_Input => new InSensor.MeasureTypeEnum[]
        {
            InSensor.MeasureTypeEnum.AdjustChangerBtn_Index,
            InSensor.MeasureTypeEnum.Adjust_1_Btn_Index,
            InSensor.MeasureTypeEnum.Adjust_2_Btn_Index,
            InSensor.MeasureTypeEnum.Adjust_3_Btn_Index,
            InSensor.MeasureTypeEnum.Adjust_4_Btn_Index,
            InSensor.MeasureTypeEnum.Adjust_5_Btn_Index,
            InSensor.MeasureTypeEnum.TractionCtrl_Act_BtnSw_Index,
            InSensor.MeasureTypeEnum.TractionCtrl_Sel_AnalogSw_Index,
            InSensor.MeasureTypeEnum.TractionCtrl_Sel_Table1_Index,
            InSensor.MeasureTypeEnum.TractionCtrl_Sel_Table2_Index,
            InSensor.MeasureTypeEnum.TractionCtrl_Sel_Table3_Index,
            InSensor.MeasureTypeEnum.TractionCtrl_Sel_Table4_Index,
            InSensor.MeasureTypeEnum.TractionCtrl_Sel_Table5_Index,
            InSensor.MeasureTypeEnum.TractionCtrl_Sel_Table6_Index,
            InSensor.MeasureTypeEnum.TractionCtrl_Sel_TableUp_Index,
            InSensor.MeasureTypeEnum.TractionCtrl_Sel_TableDown_Index
        };

        /// <summary>
        /// The VNT dash list is empty, so no dashboard item is excluded for this model.
        /// </summary>
        private InterfaceDashItem.DashItemsEnum[] VNT_Forbidden_Dash => new InterfaceDashItem.DashItemsEnum[]
        {
            
        };

        /// <summary>
        /// Holds only the traction-control output. Any output slot assigned to it is reset to
        /// Nenhum on a VNT model.
        /// </summary>
        private OutSensor.OutputFunctionEnum[] VNT_Forbidden_Output => new OutSensor.OutputFunctionEnum[]
        {
            OutSensor.OutputFunctionEnum.TracCtrl_Out
        };
       
        /// <summary>
        /// Holds one security item, the traction-control adjust entry.
        /// </summary>
        private SecurityItemMenu.SecurityItemEnum[] VNT_Forbidden_SecurityItem => new SecurityItemMenu.SecurityItemEnum[]
        {
            SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_TRACTIONCTRL
        };


        /// <summary>
        /// Returns true only when ProductVar equals 900. FIA_PROMOD_Lock_Funtions uses this as its
        /// gate.
        /// </summary>
        public bool Is_FIA_PROMOD_Model()
        {
            if (ProductVar == 900)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Forces an FIA PROMOD configuration into its allowed limits. It clears a set of feature
        /// flags and then removes forbidden input and output assignments. When the model check
        /// fails, nothing is changed.
        /// </summary>
        private void FIA_PROMOD_Lock_Funtions()
        {
            if (Is_FIA_PROMOD_Model())
            {
                // Each assignment below writes a fixed value, whatever the current value is.
                // Running the routine twice gives the same result as running it once.
                Config.AuxOutFlags.LambdaClosedLoop_EN = false;
                Config.TractionCtrlFlags.Enabled = false;
                Config.AuxOutFlags.LaunchRevLimiter_EN = false;
                Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = false;
                Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = false;
                Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = false;
                Config.AuxOutFlags2.Wheelie_RetardStage_EN = false;
                Config.AuxOutFlags2.Wheelie_CutStage_EN = false;
                // Both wastegate control blocks are disabled here. Wstgt2Flags.Enabled is written
                // again further down with the same false value.
                Config.WstgtFlags.Enabled = false;
                Config.Wstgt2Flags.Enabled = false;
                Config.AuxOutFlags4.MAP_ExternalSensor_En = false;
                Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = false;
                Config.AuxOutFlags4.Blip_En = false;
                Config.Wstgt2Flags.Enabled = false;
                Config.AuxOutFlags5.P2P_En = false;
                Config.AuxOutFlags5.ALS_En = false;
                Config.AuxOutFlags6.AirCompressor_EN = false;
                Config.AuxOutFlags.ShiftOutputEN = false;
                // The electronic gate control block is disabled. The EGate inputs and dash items
                // appear among the forbidden entries below.
                Config.EGateCtrl_Flags.Enabled = false;
                Config.AuxOutFlags6.ExtCtrl_En = false;
                Config.AuxOutFlags7.DialBoard_EN = false;
                Config.AuxOutFlags7.ThrottleStop_EN = false;
                // This is the one flag set to true rather than false, so gear detection is always
                // on after the lock runs.
                Config.AuxOutFlags.GearDetection_EN = true;
                Config.Gearchgmngr_Flags.Enabled = false;
                // Automatic gearbox control is disabled. The AutoGearBox PWM inputs and solenoid
                // dash items are also listed as forbidden below.
                Config.AutoGearboxFlags.Enabled = false;
                Config.AuxOutFlags2.TimeBasedOutput_EN = false;
                // After the flags, output slots 0 through SENSOR_OUT_COUNT − 1 are checked against
                // FIA_PROMOD_Forbidden_Output. Each read of that property builds a new array.
                for (int i = 0; i < InOutSensors.SENSOR_OUT_COUNT; i++)
                {
                    var outsensor = IOSensors.GetOutSensorByIndex(i);
                    // A null slot is skipped. A matching output function is replaced with Nenhum,
                    // and all other outputs are kept.
                    if (outsensor != null)
                        if (FIA_PROMOD_Forbidden_Output.Contains(outsensor.OutputFunction))
                            outsensor.OutputFunction = OutSensor.OutputFunctionEnum.Nenhum;
                }
                // Input slots 0 through SENSOR_IN_COUNT − 1 are checked the same way against
                // FIA_PROMOD_Forbidden_Input.
                for (int i = 0; i < InOutSensors.SENSOR_IN_COUNT; i++)
                {
                    var sensor = IOSensors.GetInSensorByIndex(i);
                    // A null input slot is skipped. A forbidden measure type becomes Nenhum.
                    if (sensor != null)
                        if (FIA_PROMOD_Forbidden_Input.Contains(sensor.MeasureType))
                            sensor.MeasureType = InSensor.MeasureTypeEnum.Nenhum;
                }
            }
        }
        /// <summary>
        /// Digital-channel measure types forbidden on FIA PROMOD. They cover wheelie, cut,
        /// wastegate, bracket, two-step and launch delay, traction, blip, P2P, ALS, air compressor,
        /// interlock and throttle-stop signals. The lock routine above reads only the input and
        /// output lists, not this one.
        /// </summary>
        private InSensor.MeasureTypeEnum[] FIA_PROMOD_Forbidden_DigitalChannel => new InSensor.MeasureTypeEnum[]
        {
            InSensor.MeasureTypeEnum.Wheelie_Output1_Digital_Index,
            InSensor.MeasureTypeEnum.Wheelie_Output2_Digital_Index,
            InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL,
            InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index,
            InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index,
            InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL,
            InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index,
            InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL,
            InSensor.MeasureTypeEnum.WstgtCtrl_BoostP_Digital_Index,
            InSensor.MeasureTypeEnum.WstgtCtrl2_BoostP_Digital_Index,
            InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL,
            InSensor.MeasureTypeEnum.Bracket_BumpDnBtn_Digital_Index,
            InSensor.MeasureTypeEnum.Bracket_BumpUpBtn_Digital_Index,
            InSensor.MeasureTypeEnum.Bracket_SuperBumpBtn_Digital_Index,
            InSensor.MeasureTypeEnum.Bracket_Out_Digital_Index,
            InSensor.MeasureTypeEnum.TwoStep_Delay1_Run_Digital_Index,
            InSensor.MeasureTypeEnum.TwoStep_Delay2_Run_Digital_Index,
            InSensor.MeasureTypeEnum.LaunchDelay_CrossT_Digital_Index,
            InSensor.MeasureTypeEnum.LaunchDelay_Running_Digital_Index,
            InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL,
            InSensor.MeasureTypeEnum.TractCtrl_Table_Digital_Index,
            InSensor.MeasureTypeEnum.TractCtrl_Active_Digital_Index,
            InSensor.MeasureTypeEnum.Blip_Digital_Index,
            InSensor.MeasureTypeEnum.P2P_Digital_Index,
            InSensor.MeasureTypeEnum.WstgtCtrl2_BoostP_Digital_Index,
            InSensor.MeasureTypeEnum.ALS_Enabled_Digital_Index,
            InSensor.MeasureTypeEnum.ALS_Button_Digital_Index,
            InSensor.MeasureTypeEnum.ALS_AuxOutput_Digital_Index,
            InSensor.MeasureTypeEnum.AirCompressor_ON_Digital_Index,
            InSensor.MeasureTypeEnum.InterLockBtn_Digital_Index,
            InSensor.MeasureTypeEnum.Bracket_PreStagingBtn_Index,
            InSensor.MeasureTypeEnum.TStop_BumpDownBtn_Index,
            InSensor.MeasureTypeEnum.TStop_BumpUpBtn_Index,
            InSensor.MeasureTypeEnum.TStop_SuperBumpBtn_Index
        };
        
        /// <summary>
        /// Input measure types that FIA_PROMOD_Lock_Funtions resets to Nenhum. They include
        /// wastegate and boost pressure, differential position, traction-control selection,
        /// profiler signals, MAP, electronic gate, external ignition, bracket, throttle-stop and
        /// automatic gearbox PWM inputs. Contains only tests membership, so an entry that appears
        /// twice has no extra effect.
        /// </summary>
        private InSensor.MeasureTypeEnum[] FIA_PROMOD_Forbidden_Input => new InSensor.MeasureTypeEnum[]
        {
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
            InSensor.MeasureTypeEnum.DavisProfiler_RetSgnlIndex,
            InSensor.MeasureTypeEnum.DavisProfiler_CutSgnlIndex,
            InSensor.MeasureTypeEnum.MAPIndex,
            InSensor.MeasureTypeEnum.WastedGatePressureIndex,
            InSensor.MeasureTypeEnum.Blip_SwichIndex,
            InSensor.MeasureTypeEnum.Bracket_BumpDnBtn_Index,
            InSensor.MeasureTypeEnum.Bracket_BumpUpBtn_Index,
            InSensor.MeasureTypeEnum.Bracket_SuperBumpBtn_Index,
            InSensor.MeasureTypeEnum.Blip_SwichIndex,
            InSensor.MeasureTypeEnum.P2P_SwitchIndex,
            InSensor.MeasureTypeEnum.WstgtCtrl_Pressure_InputIndex,
            InSensor.MeasureTypeEnum.WstgtCtrl2_Pressure_InputIndex,
            InSensor.MeasureTypeEnum.ALS_Switch_Index,
            InSensor.MeasureTypeEnum.Interlock_Button_Index,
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
            InSensor.MeasureTypeEnum.AutoGearBox_PWM_1Index,
            InSensor.MeasureTypeEnum.AutoGearBox_PWM_2Index,
            InSensor.MeasureTypeEnum.AutoGearBox_PWM_3Index,
            InSensor.MeasureTypeEnum.AutoGearBox_PWM_4Index,
            InSensor.MeasureTypeEnum.AutoGearBox_PWM_5Index,
            InSensor.MeasureTypeEnum.AutoGearBox_PWM_6Index,
            InSensor.MeasureTypeEnum.AutoGearBox_PWM_7Index,
            InSensor.MeasureTypeEnum.AutoGearBox_PWM_8Index,
            InSensor.MeasureTypeEnum.AutoGearBox_PWM_AccIndex,
            InSensor.MeasureTypeEnum.AutoGearBox_PWM_LnPIndex
        };
        
        /// <summary>
        /// Dashboard items forbidden on FIA PROMOD. They include wastegate targets and pressures,
        /// traction slip and table, dial readouts, launch delay, compressed air, electronic gate
        /// readings and overheat LED, traction and ALS buttons, throttle-stop timers, bracket
        /// pre-staging and automatic gearbox solenoid states.
        /// </summary>
        private InterfaceDashItem.DashItemsEnum[] FIA_PROMOD_Forbidden_Dash => new InterfaceDashItem.DashItemsEnum[]
        {            
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_WSTGT_TAR,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_WSTGT_PRESS,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_WSTGT2_TAR,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_WSTGT2_PRESS, 
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_TRACTIONSLIP,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_TRACTCTRL_TABLE,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_SELFDIAL,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_OPPDIAL,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAUNCHDELAY1,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_SELFDIAL_READ,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_OPPDIAL_READ,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAUNCHDELAY1_READ,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_COMPAIR_PRESS,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE1_FLOW,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE1_POS,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE1_POSTARGET,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE1_SPEEDRATE,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE1_TEMP,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE2_FLOW,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE2_POS,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE2_POSTARGET,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE2_SPEEDRATE,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_EGATE2_TEMP,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_LED_ALERT_EGATE_OVERHEAT,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_ACT,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_TBLN,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_TBLP,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_ALS,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_THROTTLESTOP_TIMER1,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_THROTTLESTOP_TIMER2,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_THROTTLESTOP_TIMER1_READ,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_THROTTLESTOP_TIMER2_READ,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_BRACKET_PRESTAGING,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_A_STATE,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_B_STATE,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_C_STATE,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_D_STATE,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_E_STATE,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_F_STATE,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_G_STATE,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_H_STATE,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_ACC_STATE,
            InterfaceDashItem.DashItemsEnum.DASH_ITEM_AUTGEARBOX_SOL_PRESS_STATE
        };
        #endregion
    }
}
