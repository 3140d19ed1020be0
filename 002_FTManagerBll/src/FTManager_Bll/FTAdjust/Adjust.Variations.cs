/*
 * Restricts what each product variant of an adjustment may use. A chain of Is_*_Model predicates
 * picks the variant, and each VARIATION_ member forwards to that variant's own member. The lock
 * method forces configuration flags, and the Forbidden properties return the blocked input measure
 * types, digital channels, dash items, output functions or security items. Checks run in a fixed
 * order, so the earliest true predicate decides. When none matches, the Forbidden properties
 * return empty arrays and the lock and clean methods do nothing. The DTC region shows one variant
 * fully: ProductVar 300 selects it, and its lock overwrites flags and clears sensors using
 * forbidden functions.
 */
using System;
using System.Linq;
using FTManager_Bll.FTAdjust.Security;
using static FTManager_Bll.FTAdjust.Security.SecurityItemMenu;

namespace FTManager_Bll.FTAdjust
{
    public partial class Adjust
    {

        /// <summary>
        /// Fixed list of security items: the injection and ignition map groups and items, component
        /// adjustments, engine configuration items, sensor items and engine alerts. Nothing in it
        /// depends on ProductVar, so it is the same for every variant, unlike
        /// VARIATION_Forbidden_SecurityItem.
        /// </summary>
        public SecurityItemEnum[] EV_Forbidden_SecurityItens
        {
            get
            {
                // A new array is allocated on every read. A caller that edits the returned array
                // does not change what the next read returns, and each read costs a fresh
                // allocation.
                return new SecurityItemEnum[]{             SecurityItemEnum.SEC_GRP_INJECTION_MAPS,
                                                           SecurityItemEnum.SEC_GRP_IGNITION_MAPS,

                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_MAIN,
                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_FASTMAIN,
                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_ROTCORRECT,
                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_FASTINJDECAY,
                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_ENGINETEMP,
                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_AIRTEMP,
                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_DEADTIMECORRECT,
                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_TPSMAP,
                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_PRIMEPULSE,
                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_START,
                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_STARTENRICHMENT,
                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_TPSIDLE,
                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_CILCORRECTION,
                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_PHASEANGLE,
                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_GEARS,
                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_LAMBDACLOSEDLOOP,
                                                           SecurityItemEnum.SEC_ITEM_MAPINJ_GEARCHANGE,
                                                        
                                                        
                                                           SecurityItemEnum.SEC_ITEM_MAPIGN_MAIN,
                                                           SecurityItemEnum.SEC_ITEM_MAPIGN_FASTMAIN,
                                                           SecurityItemEnum.SEC_ITEM_MAPIGN_TPSMAP,
                                                           SecurityItemEnum.SEC_ITEM_MAPIGN_ENGINETEMP,
                                                           SecurityItemEnum.SEC_ITEM_MAPIGN_AIRTEMP,
                                                           SecurityItemEnum.SEC_ITEM_MAPIGN_TRAILLEAD,
                                                           SecurityItemEnum.SEC_ITEM_MAPIGN_CILCORRECT,
                                                           SecurityItemEnum.SEC_ITEM_MAPIGN_GEARS,
                                                           SecurityItemEnum.SEC_ITEM_MAPIGN_LIMITS,
                                                           SecurityItemEnum.SEC_ITEM_MAPIGN_STARTUP,
                                                           SecurityItemEnum.SEC_ITEM_MAPIGN_GEARCHANGE,
                                                        
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_IDLECTRL,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_CUTOFF,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_HARDCUT,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_SHIFTLIGHT,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_FUELPUMP,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_AUXPUMP,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_CVVT,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_NOXCTRL,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_NOXCTRL2,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_TACOOUT,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_WASTEGATE,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_WASTEGATE2,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_GEARCONTROLLER,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_DIFFCTRL,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_PITLIMIT,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_FLEXFUEL,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_VVTI,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_BLIP,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_P2P,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_ALS,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_GEARCHGMNGR,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_EGATE,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_BYPASS_IGN_ETC,                                                             
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_TACO,


                                                           SecurityItemEnum.SEC_ITEM_ADJCOMP_JETSKI_DIRCTRL,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_TWOSTEP,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_BOOSTSPOOL,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_BURNOUT,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_PRONITRO,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_THREESTEP,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_WHEELIE,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_DAVISPROFILER,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_TRANSBREAKPULSE,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_MECHFUEL,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_BRACKET,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_CYLTRIMTIMEIGN,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_CYLTRIMTIMEINJ,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_DIALBOARD,
                                                           SecurityItemEnum.SEC_ITEM_ADJCMP_THROTTLESTOP,

                                                           SecurityItemEnum.SEC_ITEM_CFGENG_SPECS,
                                                           SecurityItemEnum.SEC_ITEM_CFGENG_RPMSIGNAL,
                                                           SecurityItemEnum.SEC_ITEM_CFGENG_CAMSIGNAL,
                                                           SecurityItemEnum.SEC_ITEM_CFGENG_IGNITION,
                                                           SecurityItemEnum.SEC_ITEM_CFGENG_INJECTION,
                                                           SecurityItemEnum.SEC_ITEM_CFGENG_IDLECTRL,
                                                           SecurityItemEnum.SEC_ITEM_CFGENG_INJDEADTIME,
                                                           SecurityItemEnum.SEC_ITEM_CFGENG_IGNDWELL,
                                                           SecurityItemEnum.SEC_SPEC_VELDENIX_TEST,

                                                           SecurityItemEnum.SEC_ITEM_SENSOR_IGN,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_COMBPRESS,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_NITROPRESS,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_NITROPRESS2,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_LAMBDA,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_LAMBDANARROW,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_EGT,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_WASTEGATEPRESS,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_WASTEGATEPRESS2,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_FLEXFUEL,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_PANVACUUN,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_BOOSTRPM_1,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_BOOSTRPM_2,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_BOOSTRPM_3,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_BOOSTRPM_4,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_FUELFLOW,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_EGATE1_POSITION,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_EGATE1_TEMPERATURE,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_EGATE2_POSITION,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_EGATE2_TEMPERATURE,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_EXTETC_REF,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_EXTIGN_REF,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_FUELTANK,
                                                           SecurityItemEnum.SEC_ITEM_SENSOR_JTSKREVER_LEVER,

                                                           SecurityItemEnum.SEC_ITEM_ALERTS_ENGINE};

            }
        }

        /// <summary>
        /// Clears values only for the NHRA variant. For every other variant, DTC included, the call
        /// has no effect.
        /// </summary>
        public void VARIATION_Clean_Values()
        {
            if (Is_NHRA_Model()) NHRA_CleanValues();
        }

        /// <summary>
        /// Runs the lock method of the first variant whose predicate is true. Each lock writes
        /// straight into the current Config and sensor objects. Values set before the call can be
        /// overwritten, and values changed afterwards are not checked again until the next call.
        /// </summary>
        public void VARIATION_Lock_Funtions()
        {
            // The order only matters if two predicates can be true at once: the first match wins
            // and later variants are not locked. A ProductVar that matches none of them leaves the
            // configuration unchanged.
            if (Is_NHRA_Model()) NHRA_Lock_Funtions();
            else if (Is_DTC_Model()) DTC_Lock_Funtions();
            else if (Is_SPORTSMAN_Model()) SPORTSMAN_Lock_Funtions();
            else if (Is_NMCA_Model()) NMCA_Lock_Funtions();
            else if (Is_StockCar_Model()) StockCar_Lock_Funtions();
            else if (Is_VNT_Model()) VNT_Lock_Funtions();
            else if (Is_FIA_PROMOD_Model()) FIA_PROMOD_Lock_Funtions();
            else if (Is_MicroSprint_Model()) MicroSprint_Lock_Funtions();
        }

        /// <summary>
        /// Digital-channel measure types blocked for the current variant, chosen with the same
        /// predicate order as the lock method.
        /// </summary>
        public IOSensors.IN.InSensor.MeasureTypeEnum[] VARIATION_Forbidden_DigitalChannel
        {
            get
            {
                // For DTC an empty array is returned here, so no digital channel is blocked for
                // that variant, even though DTC has its own input list. Both empty-array branches
                // allocate a new array on each read.
                if (Is_NHRA_Model()) return NHRA_Forbidden_DigitalChannel;

                else if (Is_DTC_Model()) return new IOSensors.IN.InSensor.MeasureTypeEnum[0];

                else if (Is_SPORTSMAN_Model()) return SPORTSMAN_Forbidden_DigitalChannel;
                else if (Is_NMCA_Model()) return NMCA_Forbidden_DigitalChannel;
                else if (Is_StockCar_Model()) return StockCar_Forbidden_DigitalChannel;
                else if (Is_VNT_Model()) return VNT_Forbidden_DigitalChannel;
                else if (Is_FIA_PROMOD_Model()) return FIA_PROMOD_Forbidden_DigitalChannel;
                else if (Is_MicroSprint_Model()) return MicroSprint_Forbidden_DigitalChannel;

                else
                    return new IOSensors.IN.InSensor.MeasureTypeEnum[0];
            }

        }


        /// <summary>
        /// Input measure types blocked for the current variant. For DTC it returns the same list
        /// that DTC_Lock_Funtions uses to reset input sensors.
        /// </summary>
        public IOSensors.IN.InSensor.MeasureTypeEnum[] VARIATION_Forbidden_Input
        {
            get
            {
                // Unlike the digital-channel property, DTC returns its own list here. Unmatched
                // variants get an empty array, so a Contains check against the result is false for
                // every measure type.
                if (Is_NHRA_Model()) return NHRA_Forbidden_Input;
                else if (Is_DTC_Model()) return DTC_Forbidden_Input;
                else if (Is_SPORTSMAN_Model()) return SPORTSMAN_Forbidden_Input;
                else if (Is_NMCA_Model()) return NMCA_Forbidden_Input;
                else if (Is_StockCar_Model()) return StockCar_Forbidden_Input;
                else if (Is_VNT_Model()) return VNT_Forbidden_Input;
                else if (Is_FIA_PROMOD_Model()) return FIA_PROMOD_Forbidden_Input;
                else if (Is_MicroSprint_Model()) return MicroSprint_Forbidden_Input;
                else
                    return new IOSensors.IN.InSensor.MeasureTypeEnum[0];
            }

        }

        /// <summary>
        /// Dash items blocked for the current variant, selected in the same predicate order as the
        /// other Forbidden properties.
        /// </summary>
        public Interface.InterfaceDashItem.DashItemsEnum[] VARIATION_Forbidden_Dash
        {
            get
            {
                // The fallback branch returns an empty array, not null, for a product that matches
                // no variant predicate.
                if (Is_NHRA_Model()) return NHRA_Forbidden_Dash;

                else if (Is_DTC_Model()) return DTC_Forbidden_Dash;

                else if (Is_SPORTSMAN_Model()) return SPORTSMAN_Forbidden_Dash;
                else if (Is_NMCA_Model()) return NMCA_Forbidden_Dash;
                else if (Is_StockCar_Model()) return StockCar_Forbidden_Dash;
                else if (Is_VNT_Model()) return VNT_Forbidden_Dash;
                else if (Is_FIA_PROMOD_Model()) return FIA_PROMOD_Forbidden_Dash;
                else if (Is_MicroSprint_Model()) return MicroSprint_Forbidden_Dash;

                else
                    return new Interface.InterfaceDashItem.DashItemsEnum[0];
            }

        }

        /// <summary>
        /// Output functions blocked for the current variant. For DTC this is the list that
        /// DTC_Lock_Funtions checks when it resets output sensors to Nenhum.
        /// </summary>
        public IOSensors.OUT.OutSensor.OutputFunctionEnum[] VARIATION_Forbidden_Output
        {
            get
            {
                // A product matching both NHRA and a later predicate would get only the NHRA list.
                // Lists are not merged across variants.
                if (Is_NHRA_Model()) return NHRA_Forbidden_Output;

                else if (Is_DTC_Model()) return DTC_Forbidden_Output;

                else if (Is_SPORTSMAN_Model()) return SPORTSMAN_Forbidden_Output;
                else if (Is_NMCA_Model()) return NMCA_Forbidden_Output;
                else if (Is_StockCar_Model()) return StockCar_Forbidden_Output;
                else if (Is_VNT_Model()) return VNT_Forbidden_Output;
                else if (Is_FIA_PROMOD_Model()) return FIA_PROMOD_Forbidden_Output;
                else if (Is_MicroSprint_Model()) return MicroSprint_Forbidden_Output;

                else
                    return new IOSensors.OUT.OutSensor.OutputFunctionEnum[0];
            }

        }


        /// <summary>
        /// Security items blocked for the current variant. This is kept apart from
        /// EV_Forbidden_SecurityItens, which is the same for every variant.
        /// </summary>
        public SecurityItemMenu.SecurityItemEnum[] VARIATION_Forbidden_SecurityItem
        {
            get
            {
                // Same dispatch order as the other Forbidden properties. The empty-array fallback
                // means no security item is blocked for unmatched products.
                if (Is_NHRA_Model()) return NHRA_Forbidden_SecurityItem;

                else if (Is_DTC_Model()) return DTC_Forbidden_SecurityItem;

                else if (Is_SPORTSMAN_Model()) return SPORTSMAN_Forbidden_SecurityItem;
                else if (Is_NMCA_Model()) return NMCA_Forbidden_SecurityItem;
                else if (Is_StockCar_Model()) return StockCar_Forbidden_SecurityItem;
                else if (Is_VNT_Model()) return VNT_Forbidden_SecurityItem;
                else if (Is_FIA_PROMOD_Model()) return FIA_PROMOD_Forbidden_SecurityItem;
                else if (Is_MicroSprint_Model()) return MicroSprint_Forbidden_SecurityItem;

                else
                    return new SecurityItemEnum[0];
            }

        }

        #region DTC

        /// <summary>
        /// Returns true only when ProductVar equals 300. Every other value returns false.
        /// </summary>
        public bool Is_DTC_Model()
        {
            if (ProductVar == 300)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Forces the DTC restrictions onto the loaded configuration. Every flag is written
        /// unconditionally, so a second call gives the same result. The sensor loops only clear
        /// assignments and never restore them, so a function reset to Nenhum stays that way if the
        /// product variant later changes.
        /// </summary>
        private void DTC_Lock_Funtions()
        {
            // The guard repeats the variant check, so the method changes nothing when it is
            // reached for a non-DTC product.
            if (Is_DTC_Model())
            {
                // Forçar modo de ignição, injeção e módulo para wasted spark 
                Config.EngineFlags.WastedSpark = Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal;
                // The coil type is forced to Double together with the wasted-spark mode set on the
                // line above.
                Config.EngineFlags.Coil = Configuration.Engine.EngineFlagsType.CoilEnum.Double;
                // Only enabled banks are switched to Batch. A disabled bank keeps its previous
                // mode, so enabling it later does not make it batch unless this method runs again.
                // The same rule holds for bank B on the next line.
                if (Config.EngineFlags.BankA_Enabled) Config.EngineFlags.BankA_Mode = Configuration.Engine.EngineFlagsType.BankModeEnum.Batch;
                if (Config.EngineFlags.BankB_Enabled) Config.EngineFlags.BankB_Mode = Configuration.Engine.EngineFlagsType.BankModeEnum.Batch;


                // The auxiliary lambda feature is turned off no matter what its previous state
                // was.
                Config.AuxOutFlags2.AuxLambdaEnabled = false;

                #region Engine Manager Parameters

                // From here on each feature is switched off through its enable flag alone. The
                // feature's other parameters are not touched by this method, so the stored
                // settings remain in Config.
                Config.AuxOutFlags.GearBasedEnrich_EN = false;
                Config.AuxOutFlags2.GearChangeEnrich_EN = false;
                Config.AuxOutFlags.GearBasedRetard_EN = false;
                Config.AuxOutFlags.GearChangeRetard_EN = false;
                Config.AuxOutFlags3.AC_EN = false;
                Config.AuxOutFlags3.AuxPump_En = false;
                // Nitro, the older second nitro mode and boost mode share one enum type. All three
                // are set to Disabled.
                Config.AuxOutFlags.NITRO_Mode = Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum.Disabled;
                Config.AuxOutFlags4.Nitro2_Mode_OLD = Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum.Disabled;
                Config.AuxOutFlags.BOOST_Mode = Configuration.FlagsType.AuxOutFlagsType.BOOST_NITRO_ModeEnum.Disabled;
                Config.AuxOutFlags.MapOut_EN = false;
                // Both wastegate controllers are disabled, together with anti-lag, the gear
                // controller, the RPM-based output, the pit limiter and traction control below.
                Config.WstgtFlags.Enabled = false;
                Config.Wstgt2Flags.Enabled = false;
                Config.AuxOutFlags5.ALS_En = false;
                Config.AuxOutFlags2.GearController_EN = false;
                Config.AuxOutFlags3.RPMBasedOut_En = false;
                Config.AuxOutFlags3.PitLimit_En = false;
                Config.TractionCtrlFlags.Enabled = false;
                Config.AuxOutFlags4.ComVar_En = false;
                Config.AuxOutFlags4.VVTI_En = false;
                Config.AuxOutFlags4.Blip_En = false;
                Config.Wstgt2Flags.Enabled = false;
                Config.AuxOutFlags5.P2P_En = false;
                Config.AuxOutFlags5.ALS_En = false;
                Config.AuxOutFlags6.AirCompressor_EN = false;
                // All eight generic outputs are disabled one by one, whatever each was configured
                // for.
                Config.GenericOutput_1.Enabled = false;
                Config.GenericOutput_2.Enabled = false;
                Config.GenericOutput_3.Enabled = false;
                Config.GenericOutput_4.Enabled = false;
                Config.GenericOutput_5.Enabled = false;
                Config.GenericOutput_6.Enabled = false;
                Config.GenericOutput_7.Enabled = false;
                Config.GenericOutput_8.Enabled = false;
                // Launch rev limiter and the crankshaft-, driveshaft- and time-based retard,
                // enrichment and limiter features are all turned off.
                Config.AuxOutFlags.LaunchRevLimiter_EN = false;
                Config.AuxOutFlags.TimeBasedRetard_EN = false;
                Config.AuxOutFlags.TimeBasedEnrich_EN = false;
                Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN = false;
                Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN = false;
                Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN = false;
                Config.ProNitroFlags.Enabled = false;
                Config.AuxOutFlags2.TimeBasedOutput_EN = false;
                Config.AuxOutFlags2.Wheelie_RetardStage_EN = false;
                Config.AuxOutFlags2.Wheelie_CutStage_EN = false;
                Config.AuxOutFlags2.TransbreakPulse_En = false;
                Config.AuxOutFlags3.MaxThrottlePos_En = false;
                Config.AuxOutFlags.ShiftOutputEN = false;
                Config.AuxOutFlags4.MechFuel_En = false;
                // Electronic throttle is downgraded to plain TPS only when ETPS is currently
                // selected. Any other TPS type is kept, so ETPS becomes TPS while TPS stays TPS.
                if (Config.ThrottleEtcFlags.TpsType == Configuration.FlagsType.ThrottleEtcFlagsType.TpsTypeEnum.ETPS) Config.ThrottleEtcFlags.TpsType = Configuration.FlagsType.ThrottleEtcFlagsType.TpsTypeEnum.TPS;
                // An ETPS idle actuator is cleared to Nenhum, in line with the throttle downgrade
                // above. Other actuator types are left as they are.
                if (Config.IdleFlags.ActuatorType == Configuration.FlagsType.IdleFlagsType.ActuatorTypeEnum.ETPS) Config.IdleFlags.ActuatorType = Configuration.FlagsType.IdleFlagsType.ActuatorTypeEnum.Nenhum;
                // The first electro output falls back from PWM to OnOff. An output already in
                // OnOff is not changed.
                if (Config.AuxOutFlags.EletroMode_1 == Configuration.FlagsType.AuxOutFlagsType.EletroOnModeEnum.PWM) Config.AuxOutFlags.EletroMode_1 = Configuration.FlagsType.AuxOutFlagsType.EletroOnModeEnum.OnOff;

            
                // Module Extra Ports
                Config.EGateCtrl_Flags.Enabled = false;
                // Extended control and the per-cylinder time-based retard and enrichment are
                // turned off, along with the E-Gate control on the line above.
                Config.AuxOutFlags6.ExtCtrl_En = false;
                Config.AuxOutFlags6.TimeBased_Cil_RetardEN = false;
                Config.AuxOutFlags6.TimeBased_Cil_EnrichEN = false;

                // Dial board and throttle stop are disabled last, before the sensor assignments
                // are checked.
                Config.AuxOutFlags7.DialBoard_EN = false;
                Config.AuxOutFlags7.ThrottleStop_EN = false;
                                              
                
                #endregion


                #region IOSensor Parameters

                // Walks every output slot by index up to SENSOR_OUT_COUNT. A slot whose lookup
                // returns null is skipped instead of being reset.
                for (int i = 0; i < FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_COUNT; i++)
                {
                    IOSensors.OUT.OutSensor itemOut = IOSensors.GetOutSensorByIndex(i);
                    // Contains comes from System.Linq and compares enum values. An output whose
                    // function appears in DTC_Forbidden_Output is reset to Nenhum, and outputs
                    // with allowed functions keep their assignment.
                    if (itemOut != null && DTC_Forbidden_Output.Contains(itemOut.OutputFunction)) itemOut.OutputFunction = FTManager_Bll.FTAdjust.IOSensors.OUT.OutSensor.OutputFunctionEnum.Nenhum;
                }

                // Walks every input slot up to SENSOR_IN_COUNT in the same way. Only the input and
                // output lists are applied here; the dash, digital-channel and security-item lists
                // are not used by this method.
                for (int i = 0; i < FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_IN_COUNT; i++)
                {
                    IOSensors.IN.InSensor itemIN = IOSensors.GetInSensorByIndex(i);
                    // An input whose measure type is on DTC_Forbidden_Input becomes Nenhum. Null
                    // slots and allowed types are left untouched.
                    if (itemIN != null && DTC_Forbidden_Input.Contains(itemIN.MeasureType)) itemIN.MeasureType = FTManager_Bll.FTAdjust.IOSensors.IN.InSensor.MeasureTypeEnum.Nenhum;
                }
                #endregion

            }
        }
        #endregion

    }

}
