/*
 * Restricts what an engine configuration may use, based on the product variant held in ProductVar.
 * Each Is_*_Model method maps variant numbers to a racing class. Each *_Lock_Funtions method runs
 * that check first, then writes fixed values into this.Config. It then walks every input and
 * output slot of this.IOSensors and sets any slot whose function is in the class's forbidden list
 * to Nenhum. The forbidden lists are computed properties that build a fresh array on each read;
 * the Sportsman lists choose their contents from ProductVar at that moment. A lock writes values
 * rather than recording a mode, so changing ProductVar later neither undoes nor repeats it.
 */
namespace FTManager_Bll.FTAdjust
{
    using IOSensors;
    using IOSensors.IN;
    using IOSensors.OUT;
    using Interface;
    using System;
    using System.Linq;
    using Security;
    using Configuration;

    public partial class Adjust
    {
        #region CONFIG NHRA

        /// <summary>
        /// Output functions that the NHRA class may not assign. This covers the wheelie, boost and
        /// wastegate control, diff and traction control, bracket, ALS, air compressor, electronic
        /// gate and throttle-stop outputs. A new array is returned on each read, so a caller can
        /// change it without affecting later reads.
        /// </summary>
        private OutSensor.OutputFunctionEnum[] NHRA_Forbidden_Output
        {
            // The getter has no branch on ProductVar, so the same nineteen outputs are returned
            // whatever variant is selected.
            get
            {
                // Every entry of either Sportsman output list also appears here, so this is the
                // stricter of the output lists in this class.
                OutSensor.OutputFunctionEnum[] forbbiden = new OutSensor.OutputFunctionEnum[] {  OutSensor.OutputFunctionEnum.WheelieStg_1,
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
                                                                                                OutSensor.OutputFunctionEnum.THROTTLESTOP_OUT
                                                                                                };
                // Because the array is allocated inside the getter, each read costs one
                // allocation; a loop that reads this property once per slot builds one array per
                // slot.
                return forbbiden;
            }
        }
        /// <summary>
        /// Security menu items that the NHRA class may not use. Contains() only tests membership,
        /// so the order of entries has no effect on any check against this list.
        /// </summary>
        private Security.SecurityItemMenu.SecurityItemEnum[] NHRA_Forbidden_SecurityItem
        {
            // Like the NHRA output list, this getter ignores ProductVar, so the NHRA security
            // restrictions are the same for every variant.
            get
            {
                // Both Sportsman security lists are subsets of this one: GPS, MAP, traction,
                // wheelie, Davis profiler, diff control and bracket all appear here. This list
                // also adds the wastegate, ALS, compressor, electronic-gate, external reference,
                // dialboard and throttle-stop items.
                Security.SecurityItemMenu.SecurityItemEnum[] forbbiden = new Security.SecurityItemMenu.SecurityItemEnum[] {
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
                                                                                                SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_THROTTLESTOP

                };
                // A Contains check returns true only for the values written above. Any other
                // SecurityItemEnum value, however closely named, is treated as allowed.
                return forbbiden;
            }
        }
        #endregion
        #region CONFIG SPORTSMAN

        /// <summary>
        /// True only for ProductVar 400 or 401. Every other value, including 0, is not Sportsman.
        /// </summary>
        public bool Is_SPORTSMAN_Model()
        {
            // The switch has no default arm, so any value not matched by a case falls through to
            // the return after the switch.
            switch (ProductVar)
            {
                // Example: ProductVar 400 returns true here and 401 returns true below, while 402
                // matches no case and ends with false.
                case 400:
                    return true;
                case 401:
                    return true;
            }
            // Reached for every other variant, including the NMCA values 600 and 601 and the
            // stock-car value 700, so none of those is treated as Sportsman.
            return false;
        }
        /// <summary>
        /// Locks a Sportsman-class configuration in place: turns off traction control, the
        /// time-based launch and shaft limiters and retards, and the wheelie stages, then clears
        /// any sensor function the class may not use.
        /// </summary>
        private void SPORTSMAN_Lock_Funtions()
        {
            // Does nothing unless ProductVar is 400 or 401, so it can be called for any variant.
            // Each flag below is forced to false on every call, so any earlier user setting is
            // overwritten. Calling it a second time changes nothing more.
            if (Is_SPORTSMAN_Model())
            {
                // The loops below also clear the TracCtrl_Out output and all traction-control
                // table and button inputs. Together with this flag, that leaves neither the
                // feature nor a wired traction slot active.
                this.Config.TractionCtrlFlags.Enabled = false;
                // The launch rev limiter is forced off for both Sportsman variants, not only for
                // 401.
                this.Config.AuxOutFlags.LaunchRevLimiter_EN = false;
                // This line and the two after it switch off the three time-based controls:
                // crankshaft retard, driveshaft rev limiter and driveshaft retard.
                this.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = false;
                this.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = false;
                this.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = false;

                // Both wheelie stages are disabled here, and the output loop clears WheelieStg_1
                // and WheelieStg_2. So a wheelie output cannot stay assigned while its stages are
                // off.
                this.Config.AuxOutFlags2.Wheelie_RetardStage_EN = false;
                this.Config.AuxOutFlags2.Wheelie_CutStage_EN = false;


                // Only variant 401 also turns off the two-step launch delay. Variant 400 keeps
                // whatever value it already had.
                if (ProductVar == 401)
                {
                    // This matches the extra 401 entries in the lists below.
                    // SPORTSMAN_Forbidden_DigitalChannel adds the two-step delay and launch-delay
                    // channels, and SPORTSMAN_Forbidden_Dash adds the launch-delay items, only
                    // when ProductVar is 401.
                    this.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN = false;
                }

                // Output slots are checked by index, and a slot that returns null is skipped, so a
                // partly filled sensor table does not throw. Any output whose function is on the
                // Sportsman list is set to Nenhum rather than removed, so the slot stays in place
                // but has no function.
                for (int i = 0; i < InOutSensors.SENSOR_OUT_COUNT; i++)
                {
                    // Example: a slot set to DiffCtrl_Eng_1 becomes Nenhum for both 400 and 401. A
                    // slot set to ALS_OUT keeps that function, because ALS_OUT is on the NHRA
                    // output list but not on either Sportsman output list.
                    OutSensor s = this.IOSensors.GetOutSensorByIndex(i);

                    
                    // SPORTSMAN_Forbidden_Output builds a new array on each read, once per slot.
                    // Its contents depend on ProductVar, so 401 also clears BRACKET outputs and
                    // 400 does not.
                    if ( s != null && SPORTSMAN_Forbidden_Output.Contains(s.OutputFunction))
                        s.OutputFunction = OutSensor.OutputFunctionEnum.Nenhum;
                }
                // Input slots follow the same rule: a null slot is skipped, and a forbidden
                // MeasureType becomes Nenhum. The input list is the one in
                // SPORTSMAN_Forbidden_Input, not the digital-channel list.
                for (int i = 0; i < InOutSensors.SENSOR_IN_COUNT; i++)
                {
                    // Example: an input set to DavisProfiler_CutSgnlIndex becomes Nenhum for
                    // either variant. An input whose type is on neither Sportsman input list keeps
                    // its MeasureType unchanged.
                    InSensor s = this.IOSensors.GetInSensorByIndex(i);

                    // The null test comes first and && stops evaluation when it fails, so
                    // MeasureType is never read from a missing slot.
                    if ( s != null && SPORTSMAN_Forbidden_Input.Contains(s.MeasureType))
                        s.MeasureType = InSensor.MeasureTypeEnum.Nenhum;
                }
            }
        }
        /// <summary>
        /// Input measure types that may not be used as digital channels in the Sportsman class. The
        /// 401 list is the 400 list plus the bracket buttons, bracket output, two-step delays and
        /// launch-delay items. A new array is built on each read.
        /// </summary>
        private IOSensors.IN.InSensor.MeasureTypeEnum[] SPORTSMAN_Forbidden_DigitalChannel
        {
            // The choice between the two arrays is made on every read, so a change of ProductVar
            // between reads yields a different list, with no cached copy to refresh.
            get
            {
                // Only 401 takes this longer branch; 400 and every non-Sportsman value fall to the
                // else list.
                if (ProductVar == 401)
                {

                    // Twenty-one entries. The last one, Bracket_PreStagingBtn_Index, is also in
                    // the 401 branch of SPORTSMAN_Forbidden_Input.
                    return new IOSensors.IN.InSensor.MeasureTypeEnum[] {  InSensor.MeasureTypeEnum.Wheelie_Output1_Digital_Index,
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
                                                                                            InSensor.MeasureTypeEnum.TwoStep_Delay1_Run_Digital_Index,
                                                                                            InSensor.MeasureTypeEnum.TwoStep_Delay2_Run_Digital_Index,
                                                                                            InSensor.MeasureTypeEnum.LaunchDelay_CrossT_Digital_Index,
                                                                                            InSensor.MeasureTypeEnum.LaunchDelay_Running_Digital_Index,
                                                                                            InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL,
                                                                                            InSensor.MeasureTypeEnum.TractCtrl_Table_Digital_Index,
                                                                                            InSensor.MeasureTypeEnum.TractCtrl_Active_Digital_Index,
                                                                                            InSensor.MeasureTypeEnum.Bracket_PreStagingBtn_Index

                                                                                         };
                }
                else
                {
                    // Twelve entries: the nine cut and wheelie channels that open the 401 list,
                    // plus the three traction-control channels. Every entry here is therefore also
                    // in the 401 list.
                    return new IOSensors.IN.InSensor.MeasureTypeEnum[] {  InSensor.MeasureTypeEnum.Wheelie_Output1_Digital_Index,
                                                                                            InSensor.MeasureTypeEnum.Wheelie_Output2_Digital_Index,
                                                                                            InSensor.MeasureTypeEnum.CUT_DAVIS_CTRL,
                                                                                            InSensor.MeasureTypeEnum.CUT_DRVSHFTLIMITER_Index,
                                                                                            InSensor.MeasureTypeEnum.CUT_EXTERN_LIMIT_Index,
                                                                                            InSensor.MeasureTypeEnum.CUT_GEARCHANGE_CTRL,
                                                                                            InSensor.MeasureTypeEnum.CUT_REVLIMITER_CTRL_Index,
                                                                                            InSensor.MeasureTypeEnum.CUT_WHEELIE_CTRL,
                                                                                            InSensor.MeasureTypeEnum.CUT_PITLIMIT_CTRL,
                                                                                            InSensor.MeasureTypeEnum.CUT_TRACTION_CTRL,
                                                                                            InSensor.MeasureTypeEnum.TractCtrl_Table_Digital_Index,
                                                                                            InSensor.MeasureTypeEnum.TractCtrl_Active_Digital_Index
                                                                                         };

                }

            }
        }
        /// <summary>
        /// Input measure types that the Sportsman lock clears to Nenhum. The 401 list adds the four
        /// bracket buttons to the 400 list, so those inputs survive on 400 but not on 401.
        /// </summary>
        private IOSensors.IN.InSensor.MeasureTypeEnum[] SPORTSMAN_Forbidden_Input
        {
            // The Sportsman lock reads this once per input slot, so a table of SENSOR_IN_COUNT
            // slots builds that many arrays in one lock call.
            get
            {
                // Variant 400, and any other value, takes the else branch with its nineteen
                // entries.
                if (ProductVar == 401)
                {
                    // Twenty-three entries: the nineteen of the else branch in the same order,
                    // followed by the four bracket buttons.
                    return new IOSensors.IN.InSensor.MeasureTypeEnum[] {  InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_1Index,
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
                                                                                            InSensor.MeasureTypeEnum.Bracket_BumpDnBtn_Index,
                                                                                            InSensor.MeasureTypeEnum.Bracket_BumpUpBtn_Index,
                                                                                            InSensor.MeasureTypeEnum.Bracket_SuperBumpBtn_Index,
                                                                                            InSensor.MeasureTypeEnum.Bracket_PreStagingBtn_Index
                                                                                         };
                }
                else
                {
                    // Nineteen entries: five diff-control engine positions, two diff selector
                    // positions, traction-control activation, the analog selector, six table
                    // selectors, table up and down, and the two Davis profiler signals.
                    return new IOSensors.IN.InSensor.MeasureTypeEnum[] {  InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_1Index,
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
                                                                                            InSensor.MeasureTypeEnum.DavisProfiler_CutSgnlIndex
                                                                                         };

                }
            }
        }
        /// <summary>
        /// Dashboard items the Sportsman class may not show. Both variants exclude the
        /// traction-control items. Variant 401 also excludes the opponent dial and launch-delay
        /// items, together with their read variants.
        /// </summary>
        private InterfaceDashItem.DashItemsEnum[] SPORTSMAN_Forbidden_Dash
        {
            // As with the other Sportsman lists, the array is built fresh on each read from the
            // current ProductVar.
            get
            {
                // Example: DASH_ITEM_OPPDIAL is reported as forbidden for 401 but allowed for 400,
                // while DASH_ITEM_TRACTIONSLIP is forbidden for both.
                if (ProductVar == 401)
                {
                    // Nine entries. The trailing comma after the last one is allowed in a C# array
                    // initializer and adds no element.
                    return new InterfaceDashItem.DashItemsEnum[] {InterfaceDashItem.DashItemsEnum.DASH_ITEM_TRACTIONSLIP,
                                                                                            InterfaceDashItem.DashItemsEnum.DASH_ITEM_TRACTCTRL_TABLE,
                                                                                            InterfaceDashItem.DashItemsEnum.DASH_ITEM_OPPDIAL,
                                                                                            InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAUNCHDELAY1,

                                                                                            InterfaceDashItem.DashItemsEnum.DASH_ITEM_OPPDIAL_READ,
                                                                                            InterfaceDashItem.DashItemsEnum.DASH_ITEM_LAUNCHDELAY1_READ,
                                                                                            
                                                                                            InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_ACT,
                                                                                            InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_TBLN,
                                                                                            InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_TBLP,
                         };
                }
                else
                {
                    // Five entries, each of which also appears in the 401 list above, so the 401
                    // set strictly contains this one.
                    return new InterfaceDashItem.DashItemsEnum[] {InterfaceDashItem.DashItemsEnum.DASH_ITEM_TRACTIONSLIP,
                                                                                            InterfaceDashItem.DashItemsEnum.DASH_ITEM_TRACTCTRL_TABLE,

                                                                                            InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_ACT,
                                                                                            InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_TBLN,
                                                                                            InterfaceDashItem.DashItemsEnum.DASH_ITEM_BUTTON_TRACTCTRL_TBLP,
                     };
                }

            }
        }
        /// <summary>
        /// Output functions that the Sportsman lock clears. Variant 401 adds BRACKET to the
        /// wheelie, diff-control and traction outputs that both variants forbid.
        /// </summary>
        private OutSensor.OutputFunctionEnum[] SPORTSMAN_Forbidden_Output
        {
            // No wastegate, boost, ALS, compressor, electronic-gate or throttle-stop outputs are
            // listed here, so the Sportsman lock leaves those functions assigned.
            get
            {
                // As in the other Sportsman lists, 401 takes the first branch and 400 and all
                // other values take the second.
                if (ProductVar == 401)
                {

                    // Six entries; the trailing comma after BRACKET adds no element.
                    OutSensor.OutputFunctionEnum[] forbbiden = new OutSensor.OutputFunctionEnum[] {  OutSensor.OutputFunctionEnum.WheelieStg_1,
                                                                                                OutSensor.OutputFunctionEnum.WheelieStg_2,
                                                                                                OutSensor.OutputFunctionEnum.DiffCtrl_Eng_1,
                                                                                                OutSensor.OutputFunctionEnum.DiffCtrl_Eng_2,
                                                                                                OutSensor.OutputFunctionEnum.TracCtrl_Out,
                                                                                                OutSensor.OutputFunctionEnum.BRACKET,
                };
                    return forbbiden;
                }
                else
                {
                    // Five entries, the same as the 401 list apart from BRACKET.
                    OutSensor.OutputFunctionEnum[] forbbiden = new OutSensor.OutputFunctionEnum[] {  OutSensor.OutputFunctionEnum.WheelieStg_1,
                                                                                                OutSensor.OutputFunctionEnum.WheelieStg_2,
                                                                                                OutSensor.OutputFunctionEnum.DiffCtrl_Eng_1,
                                                                                                OutSensor.OutputFunctionEnum.DiffCtrl_Eng_2,
                                                                                                OutSensor.OutputFunctionEnum.TracCtrl_Out,
                };
                    return forbbiden;
                }
            }
        }
        /// <summary>
        /// Security menu items the Sportsman class may not use. Variant 401 adds the bracket item
        /// to the shared list.
        /// </summary>
        private SecurityItemMenu.SecurityItemEnum[] SPORTSMAN_Forbidden_SecurityItem
        {
            // As with the other Sportsman lists, the array is rebuilt from ProductVar each time it
            // is read.
            get
            {
                // Example: testing SEC_ITEM_ADJCMP_BRACKET gives true when ProductVar is 401 and
                // false when it is 400.
                if (ProductVar == 401)
                {
                    // Seven entries. The wastegate, ALS and electronic-gate items, which are
                    // forbidden for NHRA, are absent here, so they stay available to Sportsman.
                    SecurityItemMenu.SecurityItemEnum[] forbbiden = new SecurityItemMenu.SecurityItemEnum[] {
                                                                                                SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_GPS,
                                                                                                SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_MAP,                                                                                        
                                                                                                SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_TRACTIONCTRL,                                                                                            
                                                                                                SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_WHEELIE,
                                                                                                SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_DAVISPROFILER,
                                                                                                SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_DIFFCTRL,
                                                                                                SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_BRACKET 

                    };
                    return forbbiden;

                }
                else
                {
                    // Six entries, in the same order as the first six of the 401 list.
                    SecurityItemMenu.SecurityItemEnum[] forbbiden = new SecurityItemMenu.SecurityItemEnum[] {
                                                                                                SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_GPS,
                                                                                                SecurityItemMenu.SecurityItemEnum.SEC_ITEM_SENSOR_MAP,
                                                                                                SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_TRACTIONCTRL,
                                                                                                SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_WHEELIE,
                                                                                                SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_DAVISPROFILER,
                                                                                                SecurityItemMenu.SecurityItemEnum.SEC_ITEM_ADJCMP_DIFFCTRL

                    };
                    return forbbiden;
                }


            }
        }


        #endregion
        #region CONFIG NMCA
        /// <summary>
        /// True only for ProductVar 600 or 601.
        /// </summary>
        public bool Is_NMCA_Model()
        {
            // Two separate equality tests. Any value other than 600 or 601, including 400, 401 and
            // 700, reaches the final return false.
            if (ProductVar == 600)
                return true;
            if (ProductVar == 601)
                return true;
            return false;
        }
        /// <summary>
        /// Forces an NMCA configuration into a fixed rev-limit setup. It does nothing for other
        /// variants, and every value it sets overwrites the user's setting on each call.
        /// </summary>
        private void NMCA_Lock_Funtions()
        {
            // Everything inside runs only for 600 or 601, so calling this for another class leaves
            // Config and the sensor slots untouched.
            if (Is_NMCA_Model())
            {
                // Hard cut is always switched on and set to the single-value mode Unico, so the
                // single HardCutRPM below is the limit that applies.
                this.Config.EngineFlags.HardCut_Enabled = true;
                // Writing HardCut_ValueMode together with HardCut_Enabled means a configuration
                // that was in a different value mode is switched over on every call.
                this.Config.EngineFlags.HardCut_ValueMode = FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.HardCutValueModeEnum.Unico;

                // Both cut values are written as fixed numbers, level 100.0 and range 200.0, for
                // both NMCA variants.
                this.Config.IgnitionMaxCutLevel = 100.0;
                this.Config.IgnitionMaxCutRange = 200.0;

                // The rev limit depends on the variant: 600 gets 10200 RPM and 601 gets 10700 RPM.
                // A variant that passes Is_NMCA_Model must match one of these branches, or
                // HardCutRPM would keep its earlier value.
                if (ProductVar == 600)
                {
                    // Example: a 600 configuration holding 11000 RPM is reset to 10200 on each
                    // call, so a different user limit does not survive the lock.
                    this.Config.HardCutRPM = 10200;
                }
                else if (ProductVar == 601)
                {
                    // The 601 limit is 500 RPM above the 600 limit.
                    this.Config.HardCutRPM = 10700;
                }

                // The NMCA forbidden lists are empty, so these loops find no match and leave every
                // sensor as it is. Adding entries to NMCA_Forbidden_Output or NMCA_Forbidden_Input
                // is enough to make them clear slots.
                for (int i = 0; i < InOutSensors.SENSOR_OUT_COUNT; i++)
                {
                    // As in the Sportsman loop, the null test skips an empty slot before Contains
                    // runs.
                    OutSensor s = this.IOSensors.GetOutSensorByIndex(i);

                    // Contains on a zero-length array returns false, so this condition is false
                    // for every slot and OutputFunction is not reassigned here.
                    if (s != null && NMCA_Forbidden_Output.Contains(s.OutputFunction))
                        s.OutputFunction = OutSensor.OutputFunctionEnum.Nenhum;
                }

                // This mirrors the output loop over SENSOR_IN_COUNT slots. With the list empty, no
                // slot's MeasureType changes.
                for (int i = 0; i < InOutSensors.SENSOR_IN_COUNT; i++)
                {
                    InSensor s = this.IOSensors.GetInSensorByIndex(i);

                    if (s != null && NMCA_Forbidden_Input.Contains(s.MeasureType))
                        s.MeasureType = InSensor.MeasureTypeEnum.Nenhum;
                }
            }
        }
        /// <summary>
        /// Empty list, so no digital channel is restricted for NMCA.
        /// </summary>
        private IOSensors.IN.InSensor.MeasureTypeEnum[] NMCA_Forbidden_DigitalChannel
        {
            get
            {

                // This returns a zero-length array rather than null, so a caller can call Contains
                // or iterate over it without a null test.
                return new IOSensors.IN.InSensor.MeasureTypeEnum[] { };
            }
        }
        /// <summary>
        /// Empty list, so the NMCA input loop clears nothing.
        /// </summary>
        private IOSensors.IN.InSensor.MeasureTypeEnum[] NMCA_Forbidden_Input
        {
            get
            {
                // The NMCA input loop reads this once per slot, so each of those reads allocates a
                // new empty array.
                return new IOSensors.IN.InSensor.MeasureTypeEnum[] { };

            }
        }
        /// <summary>
        /// Empty list, so every dashboard item is allowed for NMCA.
        /// </summary>
        private InterfaceDashItem.DashItemsEnum[] NMCA_Forbidden_Dash
        {
            get
            {
                // Contains against this array returns false for every DashItemsEnum value.
                return new InterfaceDashItem.DashItemsEnum[] { };
            }
        }

        /// <summary>
        /// Empty list, so the NMCA output loop clears nothing.
        /// </summary>
        private OutSensor.OutputFunctionEnum[] NMCA_Forbidden_Output
        {
            get
            {
                return new OutSensor.OutputFunctionEnum[] { };


            }
        }
        /// <summary>
        /// Empty list, so every security item is allowed for NMCA.
        /// </summary>
        private Security.SecurityItemMenu.SecurityItemEnum[] NMCA_Forbidden_SecurityItem
        {
            get
            {
                // Contains against this array returns false for every SecurityItemEnum value.
                return new Security.SecurityItemMenu.SecurityItemEnum[] { };
            }
        }


        #endregion
        #region CONFIG STOCK CAR


        /// <summary>
        /// True only for ProductVar 700.
        /// </summary>
        public bool Is_StockCar_Model()
        {
            // The check compares with 700 only, so 701 or 600 give false. There is a single
            // stock-car variant here, against two each for Sportsman and NMCA.
            if (ProductVar == 700)
                return true;
            // Reached for every value other than 700, including the Sportsman and NMCA variants.
            return false;
        }
        private void StockCar_Lock_Funtions()
        {
            if (Is_StockCar_Model())
            {

            }
        }

        #endregion
    }
}
