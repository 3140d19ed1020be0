/*
 * Supplies two fixed lists for the Adjust class: one of input measure types and one of output
 * functions, both under the EV_Forbidden name. Each list is a read-only property whose getter
 * builds and returns a fresh array literal, so the class keeps no shared state here and no call
 * order matters. Neither property reads any field of Adjust, so every instance returns the same
 * contents. The two lists use different enum types from InSensor and OutSensor, so the compiler
 * keeps input entries and output entries from being mixed.
 */
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.IOSensors.IN;
using FTManager_Bll.FTAdjust.IOSensors.OUT;

namespace FTManager_Bll.FTAdjust
{
    public partial class Adjust
    {

        #region PROPERTIES

        /// <summary>
        /// Returns the input measure types grouped under EV_Forbidden, as an array of
        /// InSensor.MeasureTypeEnum values. The result is never null and never empty, and it
        /// contains no repeated value, so a count of its entries equals the number of distinct
        /// measure types listed. Nothing in this class depends on the order of the entries. A test
        /// such as Array.IndexOf or a Contains call gives the same answer whichever position a
        /// value sits at.
        /// </summary>
        public InSensor.MeasureTypeEnum[] EV_Forbidden_Input
        {
            // There is no setter, so callers cannot replace the list; changing its contents means
            // editing the initializer below. Because the getter takes no parameters and touches no
            // instance data, two calls on different Adjust objects give arrays with equal elements
            // in equal order.
            get
            {
                // The array initializer runs on every property read, so each caller gets its own
                // new array. A caller that writes into the returned array changes only its own
                // copy, and the next read starts from the full list again. The flip side is one
                // allocation per read, so code that tests many sensors in a loop can read the
                // property once into a local and reuse it. To add a measure type, append it to
                // this initializer; the enum type is checked at compile time, so a value from
                // OutSensor.OutputFunctionEnum will not compile here.
                InSensor.MeasureTypeEnum[] inputsToCheck = {
                     InSensor.MeasureTypeEnum.FuelPressureIndex, InSensor.MeasureTypeEnum.Exhaust_O2Index,
                     InSensor.MeasureTypeEnum.Left_Bank_O2Index, InSensor.MeasureTypeEnum.Right_Bank_O2Index,
                     InSensor.MeasureTypeEnum.Cylinder_1_O2Index, InSensor.MeasureTypeEnum.Cylinder_2_O2Index,
                     InSensor.MeasureTypeEnum.Cylinder_3_O2Index, InSensor.MeasureTypeEnum.Cylinder_4_O2Index,
                     InSensor.MeasureTypeEnum.Cylinder_5_O2Index, InSensor.MeasureTypeEnum.Cylinder_6_O2Index,
                     InSensor.MeasureTypeEnum.Cylinder_7_O2Index, InSensor.MeasureTypeEnum.Cylinder_8_O2Index,
                     InSensor.MeasureTypeEnum.Cylinder_9_O2Index, InSensor.MeasureTypeEnum.Cylinder_10_O2Index,
                     InSensor.MeasureTypeEnum.Cylinder_11_O2Index, InSensor.MeasureTypeEnum.Cylinder_12_O2Index,
                     InSensor.MeasureTypeEnum.LambdaNarrowIndex, InSensor.MeasureTypeEnum.Exhaust_EGTIndex,
                     InSensor.MeasureTypeEnum.Left_Bank_EGTIndex, InSensor.MeasureTypeEnum.Right_Bank_EGTIndex,
                     InSensor.MeasureTypeEnum.Cylinder_1_EGTIndex, InSensor.MeasureTypeEnum.Cylinder_2_EGTIndex,
                     InSensor.MeasureTypeEnum.Cylinder_3_EGTIndex, InSensor.MeasureTypeEnum.Cylinder_4_EGTIndex,
                     InSensor.MeasureTypeEnum.Cylinder_5_EGTIndex,
                     InSensor.MeasureTypeEnum.Cylinder_6_EGTIndex, InSensor.MeasureTypeEnum.Cylinder_7_EGTIndex,
                     InSensor.MeasureTypeEnum.Cylinder_8_EGTIndex,
                     InSensor.MeasureTypeEnum.Cylinder_9_EGTIndex, InSensor.MeasureTypeEnum.Cylinder_10_EGTIndex,
                     InSensor.MeasureTypeEnum.Cylinder_11_EGTIndex,
                     InSensor.MeasureTypeEnum.Cylinder_12_EGTIndex, InSensor.MeasureTypeEnum.IGNCutRPM,
                     InSensor.MeasureTypeEnum.TwoStepIndex, InSensor.MeasureTypeEnum.ThreeStepIndex,
                     InSensor.MeasureTypeEnum.NitroPressureIndex,
                     InSensor.MeasureTypeEnum.ProNitroButtonIndex, InSensor.MeasureTypeEnum.Nitro_ButtonIndex,
                     InSensor.MeasureTypeEnum.TransbreakPulse_BtnIndex,
                     InSensor.MeasureTypeEnum.Shifter5VSensorIndex, InSensor.MeasureTypeEnum.NitroPressure_2_Index,
                     InSensor.MeasureTypeEnum.PanVaccun_Index,
                     InSensor.MeasureTypeEnum.IntercoolerTemperature_Index,
                     InSensor.MeasureTypeEnum.FlexFuelSensor_Index,
                     InSensor.MeasureTypeEnum.WstgtCtrl_Pressure_InputIndex,
                     InSensor.MeasureTypeEnum.DavisProfiler_RetSgnlIndex,
                     InSensor.MeasureTypeEnum.DavisProfiler_CutSgnlIndex,
                     InSensor.MeasureTypeEnum.WstgtCtrl_BoostP_InputIndex,
                     InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_1Index,
                     InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_2Index,
                     InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_3Index,
                     InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_4Index,
                     InSensor.MeasureTypeEnum.DiffCtrl_EngPosition_5Index,
                     InSensor.MeasureTypeEnum.DiffCtrl_SelPosition_1Index,
                     InSensor.MeasureTypeEnum.DiffCtrl_SelPosition_2Index,
                     InSensor.MeasureTypeEnum.Boost1RPMIndex,
                     InSensor.MeasureTypeEnum.Boost2RPMIndex,
                     InSensor.MeasureTypeEnum.Flow_PumpA_Index,
                     InSensor.MeasureTypeEnum.Flow_PumpB_Index,
                     InSensor.MeasureTypeEnum.Flow_ReturnA_Index,
                     InSensor.MeasureTypeEnum.Flow_ReturnB_Index,
                     InSensor.MeasureTypeEnum.MechFuel_SwitchIndex,
                     InSensor.MeasureTypeEnum.Blip_SwichIndex,
                     InSensor.MeasureTypeEnum.Nitro2_ButtonIndex,
                     InSensor.MeasureTypeEnum.Bracket_BumpUpBtn_Index,
                     InSensor.MeasureTypeEnum.Bracket_BumpDnBtn_Index,
                     InSensor.MeasureTypeEnum.Bracket_SuperBumpBtn_Index,
                     InSensor.MeasureTypeEnum.P2P_SwitchIndex,
                     InSensor.MeasureTypeEnum.WstgtCtrl2_BoostP_InputIndex,
                     InSensor.MeasureTypeEnum.WstgtCtrl2_Pressure_InputIndex,
                     InSensor.MeasureTypeEnum.ALS_Switch_Index,
                     InSensor.MeasureTypeEnum.Interlock_Button_Index,
                     InSensor.MeasureTypeEnum.EGate1_Pos_Index,
                     InSensor.MeasureTypeEnum.EGate1_Temp_Index,
                     InSensor.MeasureTypeEnum.EGate2_Pos_Index,
                     InSensor.MeasureTypeEnum.EGate2_Temp_Index,
                     InSensor.MeasureTypeEnum.EGate_BoostP_InputIndex,
                     InSensor.MeasureTypeEnum.ExtTPSRefA_Index,
                     InSensor.MeasureTypeEnum.ExtTPSRefB_Index,
                     InSensor.MeasureTypeEnum.ExtIgn_Ign1_Index,
                     InSensor.MeasureTypeEnum.ExtIgn_Ign2_Index,
                     InSensor.MeasureTypeEnum.ExtIgn_Ign3_Index,
                     InSensor.MeasureTypeEnum.ExtIgn_Ign4_Index,
                     InSensor.MeasureTypeEnum.ExtIgn_Ign5_Index,
                     InSensor.MeasureTypeEnum.ExtIgn_Ign6_Index,
                     InSensor.MeasureTypeEnum.ExtIgn_Ign7_Index,
                     InSensor.MeasureTypeEnum.ExtIgn_Ign8_Index,
                     InSensor.MeasureTypeEnum.FuelCalc_FuelLevel_Instant_Index,
                     InSensor.MeasureTypeEnum.FuelCalc_ResetBtn_Index,
                     InSensor.MeasureTypeEnum.TStop_BumpDownBtn_Index,
                     InSensor.MeasureTypeEnum.TStop_BumpUpBtn_Index,
                     InSensor.MeasureTypeEnum.TStop_SuperBumpBtn_Index,
                     InSensor.MeasureTypeEnum.Bracket_PreStagingBtn_Index,
                     InSensor.MeasureTypeEnum.Jsk_RevLever_Index,
                     InSensor.MeasureTypeEnum.MAF_input_Hz_Index,
                     InSensor.MeasureTypeEnum.NoWAKE_Btn_Index,
                     InSensor.MeasureTypeEnum.Lockup_OnBtn_Index,
                     InSensor.MeasureTypeEnum.Lockup_OffBtn_Index,
                     InSensor.MeasureTypeEnum.VVTI_Intake_1_SensorIndex,
                     InSensor.MeasureTypeEnum.VVTI_Exaust_1_SensorIndex,
                     InSensor.MeasureTypeEnum.VVTI_Intake_2_SensorIndex,
                     InSensor.MeasureTypeEnum.VVTI_Exaust_2_SensorIndex,
                     InSensor.MeasureTypeEnum.WMI_Button_Index,
                     InSensor.MeasureTypeEnum.WMI_Purge_Button_Index,
                     InSensor.MeasureTypeEnum.Boost3RPMIndex,
                     InSensor.MeasureTypeEnum.Boost4RPMIndex
                 };

                // The local array is handed out directly with no copy or wrapper. This is possible
                // because it was created just above and no other reference to it exists.
                return inputsToCheck;
            }
        }

        /// <summary>
        /// Returns the output functions grouped under EV_Forbidden, as an array of
        /// OutSensor.OutputFunctionEnum values, built the same way as the input list. It is never
        /// null or empty. OutputFunctionEnum.Lenta_PWM appears at two positions, once near the
        /// start and once after MPasso_4. A membership test such as Contains returns the same
        /// result either way, and Array.IndexOf reports the earlier position, but Length counts it
        /// twice. Any code that sizes or numbers entries from this array will see one more slot
        /// than there are distinct functions.
        /// </summary>
        public OutSensor.OutputFunctionEnum[] EV_Forbidden_Outputs
        {
            // The getter is read-only and reads no state of the Adjust instance. For that reason
            // the returned contents do not vary between objects or between calls.
            get
            {
                // Each read allocates a new array from this initializer, so callers may sort,
                // filter or overwrite their copy without affecting anyone else. When adding an
                // output function, a value already present gains nothing for membership checks,
                // but it does add one more element to the length. Entries from
                // InSensor.MeasureTypeEnum cannot go here because the array is typed to
                // OutSensor.OutputFunctionEnum.
                OutSensor.OutputFunctionEnum[] outputsToCheck = {
                     OutSensor.OutputFunctionEnum.EGATE1_MA,
                     OutSensor.OutputFunctionEnum.EGATE1_MB,
                     OutSensor.OutputFunctionEnum.EGATE2_MA,
                     OutSensor.OutputFunctionEnum.EGATE2_MB,
                     OutSensor.OutputFunctionEnum.MAF_OUT,
                     OutSensor.OutputFunctionEnum.Lenta_PWM,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_1,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_2,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_3,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_4,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_5,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_6,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_7,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_8,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_9,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_10,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_11,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_12,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_1,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_2,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_3,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_4,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_5,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_6,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_7,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_8,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_9,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_10,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_11,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_12,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_1_Aux,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_2_Aux,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_3_Aux,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_4_Aux,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_5_Aux,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_6_Aux,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_7_Aux,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_8_Aux,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_9_Aux,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_10_Aux,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_11_Aux,
                     OutSensor.OutputFunctionEnum.Inj_A_Cil_12_Aux,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_1_Aux,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_2_Aux,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_3_Aux,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_4_Aux,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_5_Aux,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_6_Aux,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_7_Aux,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_8_Aux,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_9_Aux,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_10_Aux,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_11_Aux,
                     OutSensor.OutputFunctionEnum.Inj_B_Cil_12_Aux,
                     OutSensor.OutputFunctionEnum.Ign_Leading_1,
                     OutSensor.OutputFunctionEnum.Ign_Trailing_1,
                     OutSensor.OutputFunctionEnum.Ign_Leading_2,
                     OutSensor.OutputFunctionEnum.Ign_Trailing_2,
                     OutSensor.OutputFunctionEnum.Ign_Leading_3,
                     OutSensor.OutputFunctionEnum.Ign_Trailing_3,
                     OutSensor.OutputFunctionEnum.Ign_Leading_4,
                     OutSensor.OutputFunctionEnum.Ign_Trailing_4,
                     OutSensor.OutputFunctionEnum.Ign_Cil_1,
                     OutSensor.OutputFunctionEnum.Ign_Cil_2,
                     OutSensor.OutputFunctionEnum.Ign_Cil_3,
                     OutSensor.OutputFunctionEnum.Ign_Cil_4,
                     OutSensor.OutputFunctionEnum.Ign_Cil_5,
                     OutSensor.OutputFunctionEnum.Ign_Cil_6,
                     OutSensor.OutputFunctionEnum.Ign_Cil_7,
                     OutSensor.OutputFunctionEnum.Ign_Cil_8,
                     OutSensor.OutputFunctionEnum.Ign_Cil_9,
                     OutSensor.OutputFunctionEnum.Ign_Cil_10,
                     OutSensor.OutputFunctionEnum.Ign_Cil_11,
                     OutSensor.OutputFunctionEnum.Ign_Cil_12,
                     OutSensor.OutputFunctionEnum.ETPS1_MA,
                     OutSensor.OutputFunctionEnum.ETPS1_MB,
                     OutSensor.OutputFunctionEnum.ETPS2_MA,
                     OutSensor.OutputFunctionEnum.ETPS2_MB,
                     OutSensor.OutputFunctionEnum.MPasso_1,
                     OutSensor.OutputFunctionEnum.MPasso_2,
                     OutSensor.OutputFunctionEnum.MPasso_3,
                     OutSensor.OutputFunctionEnum.MPasso_4,
                     OutSensor.OutputFunctionEnum.Lenta_PWM,
                     OutSensor.OutputFunctionEnum.Sol_Lenta,
                     OutSensor.OutputFunctionEnum.DiffCtrl_Eng_1,
                     OutSensor.OutputFunctionEnum.DiffCtrl_Eng_2,
                     OutSensor.OutputFunctionEnum.Bomba,
                     OutSensor.OutputFunctionEnum.Com_Var,
                     OutSensor.OutputFunctionEnum.Dry_Nitro_1,
                     OutSensor.OutputFunctionEnum.Dry_Nitro_2,
                     OutSensor.OutputFunctionEnum.Boost,
                     OutSensor.OutputFunctionEnum.TransbreakPulse,
                     OutSensor.OutputFunctionEnum.ProNitro_1,
                     OutSensor.OutputFunctionEnum.ProNitro_2,
                     OutSensor.OutputFunctionEnum.ProNitro_3,
                     OutSensor.OutputFunctionEnum.ProNitro_4,
                     OutSensor.OutputFunctionEnum.ProNitro_5,
                     OutSensor.OutputFunctionEnum.ProNitro_6,
                     OutSensor.OutputFunctionEnum.TransbreakPulse_Sec,
                     OutSensor.OutputFunctionEnum.VVTI_Intake_1,
                     OutSensor.OutputFunctionEnum.VVTI_Exaust_1,
                     OutSensor.OutputFunctionEnum.VVTI_Intake_2,
                     OutSensor.OutputFunctionEnum.VVTI_Exaust_2,
                     OutSensor.OutputFunctionEnum.Wastegate_Boost_Increase,
                     OutSensor.OutputFunctionEnum.Wastegate_Boost_Decrease,
                     OutSensor.OutputFunctionEnum.Wastegate_Boost_3Way,
                     OutSensor.OutputFunctionEnum.WheelieStg_1,
                     OutSensor.OutputFunctionEnum.WheelieStg_2,
                     OutSensor.OutputFunctionEnum.MECHFUEL_1,
                     OutSensor.OutputFunctionEnum.MECHFUEL_2,
                     OutSensor.OutputFunctionEnum.MECHFUEL_3,
                     OutSensor.OutputFunctionEnum.MECHFUEL_4,
                     OutSensor.OutputFunctionEnum.MECHFUEL_5,
                     OutSensor.OutputFunctionEnum.MECHFUEL_6,
                     OutSensor.OutputFunctionEnum.MECHFUEL_7,
                     OutSensor.OutputFunctionEnum.MECHFUEL_8,
                     OutSensor.OutputFunctionEnum.BRACKET,
                     OutSensor.OutputFunctionEnum.BOOST2_CONTROL_INCREASE,
                     OutSensor.OutputFunctionEnum.BOOST2_CONTROL_DECREASE,
                     OutSensor.OutputFunctionEnum.BOOST2_CONTROL_3WAY,
                     OutSensor.OutputFunctionEnum.ALS_OUT,
                     OutSensor.OutputFunctionEnum.THROTTLESTOP_OUT,
                     OutSensor.OutputFunctionEnum.GEARCHGMNGR_UP,
                     OutSensor.OutputFunctionEnum.GEARCHGMNGR_DN
                 };

                // Like the input property, the freshly built local array is returned as it is. The
                // caller becomes the only holder of the reference, which is why handing it out
                // without a defensive copy still leaves the next read unchanged.
                return outputsToCheck;
            }
        }
        #endregion
    }
}
