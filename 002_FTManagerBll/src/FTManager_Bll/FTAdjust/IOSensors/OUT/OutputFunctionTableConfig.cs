/*
 * Pairs each output function an ECU pin can take with two measurement types: a main one and a
 * secondary one. Every pairing lives as one row in a static list. That list is built when the
 * class is first touched, before any GetConfig call can read it. GetConfig is the only reader and
 * returns the matching row, so the table is the only shared state. No call order is needed,
 * because nothing writes to the table after it is built. The MeasureTypeEnum names resolve through
 * the static using of InSensor, so the input and output sides share one set of measure values.
 */
using FTManager_Bll.FTAdjust.IOSensors.IN;
using System.Collections.Generic;
using System.Linq;
using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;





namespace FTManager_Bll.FTAdjust.IOSensors.OUT
{
    /// <summary>
    /// Static lookup from an output function that an ECU pin can take to the live measurements
    /// shown alongside it. All data sits in one private list and the only public entry point is
    /// GetConfig, so the table cannot be enumerated from outside this class, only queried one
    /// function at a time.
    /// </summary>
    public class OutputFunctionTableConfig
    {
        /// <summary>
        /// Each row passes the function first, then the main measure, then the secondary measure.
        /// Nenhum fills any slot that has no measure, and some rows, such as TimeBased_Out, have
        /// Nenhum in both slots. Some rows repeat one measure in both slots, for example
        /// AUTOGBOX_SOLEN_1 and LOCKUP. Several functions share one main measure: MPasso_1 to
        /// MPasso_4 all use IdleActuatorPosIndex. Each _Aux injector row reuses the exact measures
        /// of its plain injector row. The readonly modifier stops the field from being reassigned
        /// but does not stop rows being added or removed. A new output function needs a row here to
        /// be found at all.
        /// </summary>
        private static readonly List<OutputFunctionConfig> OUTPUT_CONFIG_TABLE = new List<OutputFunctionConfig>()
        {
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_1, MeasureTypeEnum.InjBankACil1Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_2, MeasureTypeEnum.InjBankACil2Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_3, MeasureTypeEnum.InjBankACil3Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_4, MeasureTypeEnum.InjBankACil4Index, MeasureTypeEnum.MAPIndex),             
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_5, MeasureTypeEnum.InjBankACil5Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_6, MeasureTypeEnum.InjBankACil6Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_7, MeasureTypeEnum.InjBankACil7Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_8, MeasureTypeEnum.InjBankACil8Index, MeasureTypeEnum.MAPIndex),             
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_9, MeasureTypeEnum.InjBankACil9Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_10, MeasureTypeEnum.InjBankACil10Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_11, MeasureTypeEnum.InjBankACil11Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_12, MeasureTypeEnum.InjBankACil12Index, MeasureTypeEnum.MAPIndex),   

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_1, MeasureTypeEnum.InjBankBCil1Index, MeasureTypeEnum.MAPIndex),  
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_2, MeasureTypeEnum.InjBankBCil2Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_3, MeasureTypeEnum.InjBankBCil3Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_4, MeasureTypeEnum.InjBankBCil4Index, MeasureTypeEnum.MAPIndex),             
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_5, MeasureTypeEnum.InjBankBCil5Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_6, MeasureTypeEnum.InjBankBCil6Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_7, MeasureTypeEnum.InjBankBCil7Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_8, MeasureTypeEnum.InjBankBCil8Index, MeasureTypeEnum.MAPIndex),             
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_9, MeasureTypeEnum.InjBankBCil9Index, MeasureTypeEnum.MAPIndex), 
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_10, MeasureTypeEnum.InjBankBCil10Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_11, MeasureTypeEnum.InjBankBCil11Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_12, MeasureTypeEnum.InjBankBCil12Index, MeasureTypeEnum.MAPIndex),   

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Cil_1, MeasureTypeEnum.IgnCil1AdvanceIndex, MeasureTypeEnum.RPMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Cil_2, MeasureTypeEnum.IgnCil2AdvanceIndex, MeasureTypeEnum.RPMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Cil_3, MeasureTypeEnum.IgnCil3AdvanceIndex, MeasureTypeEnum.RPMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Cil_4, MeasureTypeEnum.IgnCil4AdvanceIndex, MeasureTypeEnum.RPMIndex),        
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Cil_5, MeasureTypeEnum.IgnCil5AdvanceIndex, MeasureTypeEnum.RPMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Cil_6, MeasureTypeEnum.IgnCil6AdvanceIndex, MeasureTypeEnum.RPMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Cil_7, MeasureTypeEnum.IgnCil7AdvanceIndex, MeasureTypeEnum.RPMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Cil_8, MeasureTypeEnum.IgnCil8AdvanceIndex, MeasureTypeEnum.RPMIndex),        
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Cil_9, MeasureTypeEnum.IgnCil9AdvanceIndex, MeasureTypeEnum.RPMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Cil_10, MeasureTypeEnum.IgnCil10AdvanceIndex, MeasureTypeEnum.RPMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Cil_11, MeasureTypeEnum.IgnCil11AdvanceIndex, MeasureTypeEnum.RPMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Cil_12, MeasureTypeEnum.IgnCil12AdvanceIndex, MeasureTypeEnum.RPMIndex),              

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.ETPS1_MA, MeasureTypeEnum.Borb1AIndex, MeasureTypeEnum.Borb1APWMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.ETPS1_MB, MeasureTypeEnum.Borb1BIndex, MeasureTypeEnum.Borb1BPWMIndex),        
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.ETPS2_MA, MeasureTypeEnum.Borb2AIndex, MeasureTypeEnum.Borb2APWMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.ETPS2_MB, MeasureTypeEnum.Borb2BIndex, MeasureTypeEnum.Borb2BPWMIndex),        

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.MPasso_1, MeasureTypeEnum.IdleActuatorPosIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.MPasso_2, MeasureTypeEnum.IdleActuatorPosIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.MPasso_3, MeasureTypeEnum.IdleActuatorPosIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.MPasso_4, MeasureTypeEnum.IdleActuatorPosIndex, MeasureTypeEnum.Nenhum),      
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Lenta_PWM, MeasureTypeEnum.IdleActuatorPosIndex, MeasureTypeEnum.IdlePWMIndex),      

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.TACO, MeasureTypeEnum.RPMIndex, MeasureTypeEnum.Nenhum),                  
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Bomba, MeasureTypeEnum.FuelPressureIndex, MeasureTypeEnum.Nenhum),            
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Com_Var, MeasureTypeEnum.RPMIndex, MeasureTypeEnum.Nenhum),            
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Boost, MeasureTypeEnum.BoostIndex, MeasureTypeEnum.TPSIndex),                  

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Eletro_1, MeasureTypeEnum.EngineTempIndex, MeasureTypeEnum.Eletro1_PWMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Eletro_2, MeasureTypeEnum.EngineTempIndex, MeasureTypeEnum.Nenhum),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Dry_Nitro_1, MeasureTypeEnum.DryNitro1Index, MeasureTypeEnum.TPSIndex),      
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Dry_Nitro_2, MeasureTypeEnum.DryNitro2Index, MeasureTypeEnum.TPSIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Wet_Nitro_1, MeasureTypeEnum.WetNitro1Index, MeasureTypeEnum.TPSIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Wet_Nitro_2, MeasureTypeEnum.WetNitro2Index, MeasureTypeEnum.TPSIndex),       

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.AC_out, MeasureTypeEnum.RPMIndex, MeasureTypeEnum.ACInputIndex),        
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Shift, MeasureTypeEnum.RPMIndex, MeasureTypeEnum.Nenhum),        
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Saida_MAP, MeasureTypeEnum.MAPIndex, MeasureTypeEnum.Nenhum),        
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Saida_MAP_2, MeasureTypeEnum.MAPIndex, MeasureTypeEnum.Nenhum),        
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Sol_Lenta, MeasureTypeEnum.IdleActuatorPosIndex, MeasureTypeEnum.Nenhum),        
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Part_Frio, MeasureTypeEnum.Nenhum, MeasureTypeEnum.RPMIndex),        

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GearChange, MeasureTypeEnum.RPMIndex, MeasureTypeEnum.Nenhum),        

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Leading_1, MeasureTypeEnum.IgnRotor1LeadingIndex, MeasureTypeEnum.RPMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Trailing_1, MeasureTypeEnum.IgnRoto1TrailingIndex, MeasureTypeEnum.RPMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Leading_2, MeasureTypeEnum.IgnRotor2LeadingIndex, MeasureTypeEnum.RPMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Trailing_2, MeasureTypeEnum.IgnRoto2TrailingIndex, MeasureTypeEnum.RPMIndex),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Leading_3, MeasureTypeEnum.IgnRotor3LeadingIndex, MeasureTypeEnum.RPMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Trailing_3, MeasureTypeEnum.IgnRoto3TrailingIndex, MeasureTypeEnum.RPMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Leading_4, MeasureTypeEnum.IgnRotor4LeadingIndex, MeasureTypeEnum.RPMIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Ign_Trailing_4, MeasureTypeEnum.IgnRoto4TrailingIndex, MeasureTypeEnum.RPMIndex),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.ProNitro_1, MeasureTypeEnum.ProNitro_StateIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.ProNitro_2, MeasureTypeEnum.ProNitro_StateIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.ProNitro_3, MeasureTypeEnum.ProNitro_StateIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.ProNitro_4, MeasureTypeEnum.ProNitro_StateIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.ProNitro_5, MeasureTypeEnum.ProNitro_StateIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.ProNitro_6, MeasureTypeEnum.ProNitro_StateIndex, MeasureTypeEnum.Nenhum),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.TimeBased_Out, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.WheelieStg_1, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.WheelieStg_2, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GEARCHANGE_RESET, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GEARCHANGE_1, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GEARCHANGE_2, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GEARCHANGE_3, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GEARCHANGE_4, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GEARCHANGE_5, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GEARCHANGE_6, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GEARCHANGE_7, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GEARCHANGE_8, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GEARCHANGE_9, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GEARCHANGE_10, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GEARCHANGE_R, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Wastegate_Boost_Increase, MeasureTypeEnum.WstgtCtrl_IncPWMIndex, MeasureTypeEnum.WstgtCtrl_Pressure_InputIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Wastegate_Boost_Decrease, MeasureTypeEnum.WstgtCtrl_DecPWMIndex, MeasureTypeEnum.WstgtCtrl_Pressure_InputIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Wastegate_Boost_3Way, MeasureTypeEnum.WstgtCtrl_3WayPWMIndex, MeasureTypeEnum.WstgtCtrl_Pressure_InputIndex),   

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.TransbreakPulse, MeasureTypeEnum.TransbreakPulse_PWMIndex, MeasureTypeEnum.Nenhum),  

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.LINELOCK, MeasureTypeEnum.LaunchModeIndex, MeasureTypeEnum.LineLock_OutputPWMIndex),                   

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.BURNOUT, MeasureTypeEnum.LaunchModeIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.STARTER, MeasureTypeEnum.RPMIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.AUXPUMP, MeasureTypeEnum.EngineTempIndex, MeasureTypeEnum.Nenhum),   
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.RPMOUT, MeasureTypeEnum.RPMIndex, MeasureTypeEnum.Nenhum), 

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.DiffCtrl_Eng_1, MeasureTypeEnum.DiffCtrl_EngPosition_ActualIndex, MeasureTypeEnum.Nenhum),  
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.DiffCtrl_Eng_2, MeasureTypeEnum.DiffCtrl_EngPosition_ActualIndex, MeasureTypeEnum.Nenhum),    

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GenOut_1, MeasureTypeEnum.GenInput_1_Index, MeasureTypeEnum.Nenhum),   
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GenOut_2, MeasureTypeEnum.GenInput_2_Index, MeasureTypeEnum.Nenhum),   
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GenOut_3, MeasureTypeEnum.GenInput_3_Index, MeasureTypeEnum.Nenhum),   
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GenOut_4, MeasureTypeEnum.GenInput_4_Index, MeasureTypeEnum.Nenhum),   
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GenOut_5, MeasureTypeEnum.GenInput_5_Index, MeasureTypeEnum.Nenhum),   
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GenOut_6, MeasureTypeEnum.GenInput_6_Index, MeasureTypeEnum.Nenhum),   
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GenOut_7, MeasureTypeEnum.GenInput_7_Index, MeasureTypeEnum.Nenhum),   
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.GenOut_8, MeasureTypeEnum.GenInput_8_Index, MeasureTypeEnum.Nenhum),    

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.MECHFUEL_1, MeasureTypeEnum.MechFuel_SwitchIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.MECHFUEL_2, MeasureTypeEnum.MechFuel_SwitchIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.MECHFUEL_3, MeasureTypeEnum.MechFuel_SwitchIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.MECHFUEL_4, MeasureTypeEnum.MechFuel_SwitchIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.MECHFUEL_5, MeasureTypeEnum.MechFuel_SwitchIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.MECHFUEL_6, MeasureTypeEnum.MechFuel_SwitchIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.MECHFUEL_7, MeasureTypeEnum.MechFuel_SwitchIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.MECHFUEL_8, MeasureTypeEnum.MechFuel_SwitchIndex, MeasureTypeEnum.Nenhum),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.TransbreakPulse_Sec, MeasureTypeEnum.TransbreakPulse_PWMIndex, MeasureTypeEnum.Nenhum),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.VVTI_Intake_1, MeasureTypeEnum.VVTI_Intake_1_PWMIndex, MeasureTypeEnum.VVTI_Intake_1_PositionIndex),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.VVTI_Exaust_1, MeasureTypeEnum.VVTI_Exaust_1_PWMIndex, MeasureTypeEnum.VVTI_Exaust_1_PositionIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.VVTI_Intake_2, MeasureTypeEnum.VVTI_Intake_2_PWMIndex, MeasureTypeEnum.VVTI_Intake_2_PositionIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.VVTI_Exaust_2, MeasureTypeEnum.VVTI_Exaust_2_PWMIndex, MeasureTypeEnum.VVTI_Exaust_2_PositionIndex),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.AUTOGBOX_SOLEN_1, MeasureTypeEnum.AutoGearBox_PWM_1Index, MeasureTypeEnum.AutoGearBox_PWM_1Index),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.AUTOGBOX_SOLEN_2, MeasureTypeEnum.AutoGearBox_PWM_2Index, MeasureTypeEnum.AutoGearBox_PWM_2Index),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.AUTOGBOX_SOLEN_3, MeasureTypeEnum.AutoGearBox_PWM_3Index, MeasureTypeEnum.AutoGearBox_PWM_3Index),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.AUTOGBOX_SOLEN_4, MeasureTypeEnum.AutoGearBox_PWM_4Index, MeasureTypeEnum.AutoGearBox_PWM_4Index),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.AUTOGBOX_SOLEN_5, MeasureTypeEnum.AutoGearBox_PWM_5Index, MeasureTypeEnum.AutoGearBox_PWM_5Index),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.AUTOGBOX_SOLEN_6, MeasureTypeEnum.AutoGearBox_PWM_6Index, MeasureTypeEnum.AutoGearBox_PWM_6Index),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.AUTOGBOX_SOLEN_7, MeasureTypeEnum.AutoGearBox_PWM_7Index, MeasureTypeEnum.AutoGearBox_PWM_7Index),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.AUTOGBOX_SOLEN_8, MeasureTypeEnum.AutoGearBox_PWM_8Index, MeasureTypeEnum.AutoGearBox_PWM_8Index),         
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.AUTOGBOX_PRESSURE, MeasureTypeEnum.AutoGearBox_PWM_LnPIndex, MeasureTypeEnum.AutoGearBox_PWM_LnPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.AUTOGBOX_ACCUMULATOR, MeasureTypeEnum.AutoGearBox_PWM_AccIndex, MeasureTypeEnum.AutoGearBox_PWM_AccIndex),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.LOCKUP, MeasureTypeEnum.Lockup_PWMIndex, MeasureTypeEnum.Lockup_PWMIndex),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.BRACKET, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.BOOST2_CONTROL_INCREASE, MeasureTypeEnum.WstgtCtrl2_IncPWMIndex, MeasureTypeEnum.WstgtCtrl2_Pressure_InputIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.BOOST2_CONTROL_DECREASE, MeasureTypeEnum.WstgtCtrl2_DecPWMIndex, MeasureTypeEnum.WstgtCtrl2_Pressure_InputIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.BOOST2_CONTROL_3WAY, MeasureTypeEnum.WstgtCtrl2_3WayPWMIndex, MeasureTypeEnum.WstgtCtrl2_Pressure_InputIndex),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.ALS_OUT, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_1_Aux, MeasureTypeEnum.InjBankACil1Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_2_Aux, MeasureTypeEnum.InjBankACil2Index, MeasureTypeEnum.MAPIndex),        
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_3_Aux, MeasureTypeEnum.InjBankACil3Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_4_Aux, MeasureTypeEnum.InjBankACil4Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_5_Aux, MeasureTypeEnum.InjBankACil5Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_6_Aux, MeasureTypeEnum.InjBankACil6Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_7_Aux, MeasureTypeEnum.InjBankACil7Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_8_Aux, MeasureTypeEnum.InjBankACil8Index, MeasureTypeEnum.MAPIndex),        
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_9_Aux, MeasureTypeEnum.InjBankACil9Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_10_Aux, MeasureTypeEnum.InjBankACil10Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_11_Aux, MeasureTypeEnum.InjBankACil11Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_A_Cil_12_Aux, MeasureTypeEnum.InjBankACil12Index, MeasureTypeEnum.MAPIndex),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_1_Aux, MeasureTypeEnum.InjBankBCil1Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_2_Aux, MeasureTypeEnum.InjBankBCil2Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_3_Aux, MeasureTypeEnum.InjBankBCil3Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_4_Aux, MeasureTypeEnum.InjBankBCil4Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_5_Aux, MeasureTypeEnum.InjBankBCil5Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_6_Aux, MeasureTypeEnum.InjBankBCil6Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_7_Aux, MeasureTypeEnum.InjBankBCil7Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_8_Aux, MeasureTypeEnum.InjBankBCil8Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_9_Aux, MeasureTypeEnum.InjBankBCil9Index, MeasureTypeEnum.MAPIndex), 
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_10_Aux, MeasureTypeEnum.InjBankBCil10Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_11_Aux, MeasureTypeEnum.InjBankBCil11Index, MeasureTypeEnum.MAPIndex),
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.Inj_B_Cil_12_Aux, MeasureTypeEnum.InjBankBCil12Index, MeasureTypeEnum.MAPIndex),

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.EV_TORQUE_PER_PWM, MeasureTypeEnum.EV_TorqueTargetIndex, MeasureTypeEnum.Nenhum),  
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.MAF_OUT, MeasureTypeEnum.MAF_input_Hz_Index, MeasureTypeEnum.Nenhum),  

            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.EV_CHARGE_LOCK, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),  
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.ELEC_BLOWOFF_OUT, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),  
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.MAIN_RELAY_OUT, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),  
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.WMI_PUMP_OUT, MeasureTypeEnum.WMI_Pump_Out_Index, MeasureTypeEnum.Nenhum),  
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.WMI_SOLENOID_OUT, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),  
            new OutputFunctionConfig( OutSensor.OutputFunctionEnum.BLIP_OUT, MeasureTypeEnum.Nenhum, MeasureTypeEnum.Nenhum),         
        };

        /// <summary>
        /// Returns the pairing for one output function: the row that holds its main and secondary
        /// measurement. The argument is compared by enum value only, so two enum members that share
        /// one underlying number would match the same first row. The method holds no state of its
        /// own and reads only the static table, so repeated calls with the same argument return the
        /// same entry, and nothing here modifies that entry.
        /// </summary>
        public static OutputFunctionConfig GetConfig( OutSensor.OutputFunctionEnum function )
        {
            // The lookup is a linear scan that stops at the first row whose OutputFunction equals
            // the argument, so only the earliest row for a function is ever returned. A second row
            // for the same function further down the table is never reached and changes nothing.
            // When no row matches, FirstOrDefault gives back the default value of
            // OutputFunctionConfig rather than throwing, which is null if it is a class. This
            // happens for any enum member left out of the table, and for any integer cast to the
            // enum that names no member. Callers that read the measures from the result must
            // handle that case before dereferencing it. Each call walks the list from the start,
            // so it costs time in proportion to the position of the match: a function near the
            // bottom, such as BLIP_OUT, is compared against every row above it. The Where and
            // FirstOrDefault pair behaves the same as FirstOrDefault with the predicate passed
            // straight in, so either form returns the same row.
            return OUTPUT_CONFIG_TABLE.Where( x => x.OutputFunction == function ).FirstOrDefault();
        }
    }
}
