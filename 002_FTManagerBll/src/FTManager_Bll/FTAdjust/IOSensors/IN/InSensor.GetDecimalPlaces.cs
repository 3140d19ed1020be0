/*
 * Picks a .NET fixed-point format string ("F0" to "F3") for showing a reading of a given measure
 * type, so a caller can write something like value.ToString(format). The work is done by one
 * static method with no fields and no shared state, so any thread can call it in any order. The
 * decimal count comes from the divisor only for the twenty custom-data measure types. Every other
 * measure type, including those that reach the default branch, gets a fixed decimal count from one
 * large switch. Measure types that are not listed get zero decimals.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace FTManager_Bll.FTAdjust.IOSensors.IN
{
    public partial class InSensor
    {
        /// <summary>
        /// Works in two stages: it turns the divisor into a precision, then lets the measure type
        /// either keep that precision or replace it. It always returns one of the four strings
        /// "F0", "F1", "F2" or "F3", never null. Each is a standard fixed-point specifier that
        /// rounds to that many decimals and uses the current culture's decimal separator: 13.847
        /// gives "13.8" with "F1" and "13.85" with "F2". Because both inputs are enums, an integer
        /// cast to either one is accepted and goes through the same branches as a named member.
        /// </summary>
        public static string GetDecimalPlaces(MeasureTypeEnum measureType, DivisorEnum divisor)
        {
            // This starting value is the result whenever the divisor is not one of the four
            // members handled below. That only shows up for the custom-data measure types, because
            // every other path assigns again later.
            string retVal = "F0";

            // Maps the divisor to 0, 1, 2 or 3 decimals in the order ZERO, UM, DOIS, TRES. There
            // is no default branch, so any other DivisorEnum value leaves "F0" in place. This
            // stage only affects the result for the custom-data group. For example, DECIMAIS_DOIS
            // with MAPIndex becomes "F2" here, but the second switch then returns "F3".
            switch (divisor)
            {
                // Gives the same value as the initial assignment. Removing it would not change any
                // result, but it keeps all four divisor members written out side by side.
                case DivisorEnum.DECIMAIS_ZERO:
                    retVal = "F0";
                    break;
                case DivisorEnum.DECIMAIS_UM:
                    retVal = "F1";
                    break;
                case DivisorEnum.DECIMAIS_DOIS:
                    retVal = "F2";
                    break;
                case DivisorEnum.DECIMAIS_TRES:
                    retVal = "F3";
                    break;
            }

            // Decides the final format from the measure type. The custom-data group returns early
            // with the divisor-based value. Every other section, and the default, overwrites
            // retVal, so for those types the divisor has no effect. Trace: measureType =
            // EngineTempIndex with divisor = DECIMAIS_TRES sets "F3" in the first switch, then
            // "F1" here, and the method returns "F1". C# rejects a repeated case label at compile
            // time, so each enum member can appear in only one section.
            switch (measureType)
            {
                // The twenty custom-data labels are the only measure types whose precision follows
                // the divisor. Examples: CustomData7Index with DECIMAIS_UM returns "F1";
                // CustomData20Index with DECIMAIS_TRES returns "F3"; any custom-data type with a
                // divisor outside the four handled members returns "F0".
                case MeasureTypeEnum.CustomData1Index:
                case MeasureTypeEnum.CustomData2Index:
                case MeasureTypeEnum.CustomData3Index:
                case MeasureTypeEnum.CustomData4Index:
                case MeasureTypeEnum.CustomData5Index:
                case MeasureTypeEnum.CustomData6Index:
                case MeasureTypeEnum.CustomData7Index:
                case MeasureTypeEnum.CustomData8Index:
                case MeasureTypeEnum.CustomData9Index:
                case MeasureTypeEnum.CustomData10Index:
                case MeasureTypeEnum.CustomData11Index:
                case MeasureTypeEnum.CustomData12Index:
                case MeasureTypeEnum.CustomData13Index:
                case MeasureTypeEnum.CustomData14Index:
                case MeasureTypeEnum.CustomData15Index:
                case MeasureTypeEnum.CustomData16Index:
                case MeasureTypeEnum.CustomData17Index:
                case MeasureTypeEnum.CustomData18Index:
                case MeasureTypeEnum.CustomData19Index:
                case MeasureTypeEnum.CustomData20Index:
                    // Leaves the switch with retVal exactly as the divisor switch set it. A break
                    // would give the same result today, because nothing after the switch changes
                    // retVal, but any statement added after the switch would then also apply to
                    // this group.
                    return retVal;

                // Both labels share one body and get two decimals: 37.456 shows as "37.46" and 5
                // shows as "5.00".
                case MeasureTypeEnum.TPSIndex:
                case MeasureTypeEnum.DeltaTPS_Index:
                    retVal = "F2";
                    break;

                // Gets three decimals regardless of divisor: 1.23456 shows as "1.235".
                case MeasureTypeEnum.MAPIndex:
                    retVal = "F3";
                    break;

                // Air and engine temperature sit in separate sections with identical one-decimal
                // bodies, so merging them into one label group would give the same output. For
                // example, 87.46 shows as "87.5".
                case MeasureTypeEnum.AirTempIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.EngineTempIndex:
                    retVal = "F1";
                    break;

                // Oil, fuel and water pressure each get three decimals from their own section; 3.5
                // shows as "3.500".
                case MeasureTypeEnum.OilPressureIndex:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.FuelPressureIndex:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.WaterPressureIndex:
                    retVal = "F3";
                    break;

                // Zero decimals, so 0.6 rounds to "1" and 0.4 to "0".
                case MeasureTypeEnum.TwoStepIndex:
                    retVal = "F0";
                    break;

                // Two decimals: 13.8 shows as "13.80" and 12.345 as about "12.35".
                case MeasureTypeEnum.VBatIndex:
                    retVal = "F2";
                    break;

                // Twenty-two labels share three decimals: Lambda1 and Lambda2, the sixteen
                // per-cylinder O2 types, the left bank, right bank and exhaust O2 types, and
                // LambdaMF_Index. For example, 0.98765 shows as "0.988".
                case MeasureTypeEnum.Lambda1Index:
                case MeasureTypeEnum.Lambda2Index:
                case MeasureTypeEnum.Cylinder_1_O2Index:
                case MeasureTypeEnum.Cylinder_2_O2Index:
                case MeasureTypeEnum.Cylinder_3_O2Index:
                case MeasureTypeEnum.Cylinder_4_O2Index:
                case MeasureTypeEnum.Cylinder_5_O2Index:
                case MeasureTypeEnum.Cylinder_6_O2Index:
                case MeasureTypeEnum.Cylinder_7_O2Index:
                case MeasureTypeEnum.Cylinder_8_O2Index:
                case MeasureTypeEnum.Cylinder_9_O2Index:
                case MeasureTypeEnum.Cylinder_10_O2Index:
                case MeasureTypeEnum.Cylinder_11_O2Index:
                case MeasureTypeEnum.Cylinder_12_O2Index:
                case MeasureTypeEnum.Cylinder_13_O2Index:
                case MeasureTypeEnum.Cylinder_14_O2Index:
                case MeasureTypeEnum.Cylinder_15_O2Index:
                case MeasureTypeEnum.Cylinder_16_O2Index:
                case MeasureTypeEnum.Left_Bank_O2Index:
                case MeasureTypeEnum.Right_Bank_O2Index:
                case MeasureTypeEnum.Exhaust_O2Index:
                case MeasureTypeEnum.LambdaMF_Index:
                    retVal = "F3";
                    break;

                // Twenty labels share one decimal: the sixteen per-cylinder EGT types, the left
                // bank, right bank and exhaust EGT types, and EGT_Average_Math. For example,
                // 812.36 shows as "812.4".
                case MeasureTypeEnum.Cylinder_1_EGTIndex:
                case MeasureTypeEnum.Cylinder_2_EGTIndex:
                case MeasureTypeEnum.Cylinder_3_EGTIndex:
                case MeasureTypeEnum.Cylinder_4_EGTIndex:
                case MeasureTypeEnum.Cylinder_5_EGTIndex:
                case MeasureTypeEnum.Cylinder_6_EGTIndex:
                case MeasureTypeEnum.Cylinder_7_EGTIndex:
                case MeasureTypeEnum.Cylinder_8_EGTIndex:
                case MeasureTypeEnum.Cylinder_9_EGTIndex:
                case MeasureTypeEnum.Cylinder_10_EGTIndex:
                case MeasureTypeEnum.Cylinder_11_EGTIndex:
                case MeasureTypeEnum.Cylinder_12_EGTIndex:
                case MeasureTypeEnum.Cylinder_13_EGTIndex:
                case MeasureTypeEnum.Cylinder_14_EGTIndex:
                case MeasureTypeEnum.Cylinder_15_EGTIndex:
                case MeasureTypeEnum.Cylinder_16_EGTIndex:
                case MeasureTypeEnum.Left_Bank_EGTIndex:
                case MeasureTypeEnum.Right_Bank_EGTIndex:
                case MeasureTypeEnum.Exhaust_EGTIndex:
                case MeasureTypeEnum.EGT_Average_Math:
                    retVal = "F1";
                    break;
                
                // Three decimals, the same as most voltage-like entries further down: 4.98765
                // shows as "4.988".
                case MeasureTypeEnum.Shifter5VSensorIndex:
                    retVal = "F3";
                    break;

                // Kept apart from the lambda group above, but gives the same "F3".
                case MeasureTypeEnum.LambdaNarrowIndex:
                    retVal = "F3";
                    break;

                // The six Borb position and Sent labels get one decimal. The four PWM labels in
                // the next section also get one decimal, so the two sections currently agree.
                case MeasureTypeEnum.Borb1AIndex:
                case MeasureTypeEnum.Borb1BIndex:
                case MeasureTypeEnum.Borb2AIndex:
                case MeasureTypeEnum.Borb2BIndex:
                case MeasureTypeEnum.Borb_Sent_Index:
                case MeasureTypeEnum.Borb2_Sent_Index:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.Borb1APWMIndex:
                case MeasureTypeEnum.Borb1BPWMIndex:
                case MeasureTypeEnum.Borb2APWMIndex:
                case MeasureTypeEnum.Borb2BPWMIndex:
                    retVal = "F1";
                    break;

                // Both pedal inputs get one decimal: 42.06 shows as "42.1".
                case MeasureTypeEnum.Pedal1Index:
                case MeasureTypeEnum.Pedal2Index:
                    retVal = "F1";
                    break;

                // Three decimals, matching the other pressure entries in this table.
                case MeasureTypeEnum.WastedGatePressureIndex:
                    retVal = "F3";
                    break;

                // From here through RPMIndex, each section gives zero decimals: burn-out, both
                // wheel speeds, the four boost RPM labels, clutch, display RPM and RPM. For
                // example, 6543.7 shows as "6544".
                case MeasureTypeEnum.BurnOutIndex:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.WheelSpeed1Index:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.WheelSpeed2Index:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.Boost1RPMIndex:
                case MeasureTypeEnum.Boost2RPMIndex:
                case MeasureTypeEnum.Boost3RPMIndex:
                case MeasureTypeEnum.Boost4RPMIndex:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.ClutchIndex:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.DisplayRPMIndex:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.RPMIndex:
                    retVal = "F0";
                    break;

                // Bank A and bank B and each of their twelve per-cylinder labels are separate
                // sections, each with three decimals. That makes twenty-six identical bodies, so a
                // change to this precision must be made in every one. For example, 2.71828 shows
                // as "2.718".
                case MeasureTypeEnum.InjBankAIndex:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankBIndex:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankACil1Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankACil2Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankACil3Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankACil4Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankACil5Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankACil6Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankACil7Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankACil8Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankACil9Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankACil10Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankACil11Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankACil12Index:
                    retVal = "F3";
                    break;

                // The bank B per-cylinder labels run from 1 to 12, like bank A, and also give
                // three decimals each.
                case MeasureTypeEnum.InjBankBCil1Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankBCil2Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankBCil3Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankBCil4Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankBCil5Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankBCil6Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankBCil7Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankBCil8Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankBCil9Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankBCil10Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankBCil11Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.InjBankBCil12Index:
                    retVal = "F3";
                    break;

                // Three decimals, the same as the injector bank entries above.
                case MeasureTypeEnum.Inj_Fast_DecayIndex:
                    retVal = "F3";
                    break;

                // The injection advance, both dead-time banks, ignition dwell and ignition advance
                // each get one decimal: 18.25 shows as about "18.3".
                case MeasureTypeEnum.InjAdvanceIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.DeadTimeBankAIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.DeadTimeBankBIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnDwellIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnAdvanceIndex:
                    retVal = "F1";
                    break;

                // Cylinders 1 to 12 each have their own one-decimal section. A cylinder number
                // added to the enum without a case here would fall to the default "F0".
                case MeasureTypeEnum.IgnCil1AdvanceIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnCil2AdvanceIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnCil3AdvanceIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnCil4AdvanceIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnCil5AdvanceIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnCil6AdvanceIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnCil7AdvanceIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnCil8AdvanceIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnCil9AdvanceIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnCil10AdvanceIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnCil11AdvanceIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnCil12AdvanceIndex:
                    retVal = "F1";
                    break;

                // Rotor leading and trailing labels, four of each, all get one decimal. The
                // trailing members are spelled IgnRotoNTrailingIndex, so a text search for
                // "IgnRotor" finds only the leading ones.
                case MeasureTypeEnum.IgnRotor1LeadingIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnRoto1TrailingIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnRotor2LeadingIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnRoto2TrailingIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnRotor3LeadingIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnRoto3TrailingIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnRotor4LeadingIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IgnRoto4TrailingIndex:
                    retVal = "F1";
                    break;

                // Both ETPS motors, the step motor and idle PWM get one decimal.
                case MeasureTypeEnum.ETPS1MotorIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.ETPS2MotorIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.StepMotorIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.IdlePWMIndex:
                    retVal = "F1";
                    break;

                // From gas pump through WetNitro2Index there are nine consecutive sections, all
                // with zero decimals, so a reading of 99.5 or more shows at least "100".
                case MeasureTypeEnum.GasPumpIndex:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.ComVarIndex:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.BoostIndex:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.Eletro1Index:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.Eletro2Index:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.DryNitro1Index:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.DryNitro2Index:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.WetNitro1Index:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.WetNitro2Index:
                    retVal = "F0";
                    break;

                // Three decimals, like the other voltage-style readings.
                case MeasureTypeEnum.VPGNDIndex:
                    retVal = "F3";
                    break;

                // The four H-bridge feedback labels share one decimal.
                case MeasureTypeEnum.HbridgeFB1Index:
                case MeasureTypeEnum.HbridgeFB2Index:
                case MeasureTypeEnum.HbridgeFB3Index:
                case MeasureTypeEnum.HbridgeFB4Index:
                    retVal = "F1";
                    break;

                // The status event and the three pin-state entries get zero decimals, so values
                // show as whole numbers such as "0" or "1".
                case MeasureTypeEnum.StatusEventIndex:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.InputPinState1Index:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.OutputPinState1Index:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.OutputPinState2Index:
                    retVal = "F0";
                    break;

                // One decimal, consistent with the other temperatures in this table: 45.67 shows
                // as "45.7".
                case MeasureTypeEnum.CPUTempIndex:
                    retVal = "F1";
                    break;

                // Zero decimals.
                case MeasureTypeEnum.ACInputIndex:
                    retVal = "F0";
                    break;

                // Unlike RPMIndex, which gives "F0", this driveshaft RPM entry gives three
                // decimals, so 1200.5 shows as "1200.500".
                case MeasureTypeEnum.Rpm_Driveshaft_Math:
                    retVal = "F3";
                    break;

                // Two decimals: 402.3 shows as "402.30".
                case MeasureTypeEnum.Distance_Math:
                    retVal = "F2";
                    break;

                // Gives the same "F0" as the default branch, so removing this section would not
                // change any result.
                case MeasureTypeEnum.Nenhum:
                    retVal = "F0";
                    break;

                // Yaw rate and ride height each get one decimal.
                case MeasureTypeEnum.YawRateIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.RideHeightIndex:
                    retVal = "F1";
                    break;

                // Both boost controller pressure labels get two decimals, unlike the three
                // decimals used by the other pressures.
                case MeasureTypeEnum.BoostCtrler_Target_PressureIndex:
                case MeasureTypeEnum.BoostCtrler_PressureIndex:
                    retVal = "F2";
                    break;

                // The two profiler signal labels get one decimal, while the profiler retard in the
                // next section gets two.
                case MeasureTypeEnum.DavisProfiler_RetSgnlIndex:
                case MeasureTypeEnum.DavisProfiler_CutSgnlIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.DavisProfiler_RetardIndex:
                    retVal = "F2";
                    break;

                // Two decimals, matching the profiler retard above.
                case MeasureTypeEnum.Wheelie_RetardIndex:
                    retVal = "F2";
                    break;

                // The first wastegate controller's pressure input and target each get three
                // decimals. The second controller's matching entries further down do the same.
                case MeasureTypeEnum.WstgtCtrl_Pressure_InputIndex:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.WstgtCtrl_TargetIndex:
                    retVal = "F3";
                    break;

                // Gear controller cut and retard each get one decimal, while its two voltage-style
                // entries that follow get three.
                case MeasureTypeEnum.GearController_CutIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.GearController_RetardIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.GearController_SensorVoltageIndex:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.GearControlVoltageIndex:
                    retVal = "F3";
                    break;

                // Three decimals, the same as the gear controller voltage entries just above.
                case MeasureTypeEnum.GCM_SensorVoltage_Index:
                    retVal = "F3";
                    break;

                // The gear index gets one decimal rather than zero, so gear 3 shows as "3.0".
                case MeasureTypeEnum.GearController_GearIndex:
                    retVal = "F1";
                    break;

                // This pressure gets one decimal, unlike most pressures here, which get three:
                // 850.25 shows as about "850.3".
                case MeasureTypeEnum.NitroPressure_2_Index:
                    retVal = "F1";
                    break;

                // The four shock sensor positions share three decimals. The four rate labels in
                // the next section share two.
                case MeasureTypeEnum.ShockSensor_FL_Index:
                case MeasureTypeEnum.ShockSensor_FR_Index:
                case MeasureTypeEnum.ShockSensor_RL_Index:
                case MeasureTypeEnum.ShockSensor_RR_Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.ShockSensorRate_FL_Index:
                case MeasureTypeEnum.ShockSensorRate_FR_Index:
                case MeasureTypeEnum.ShockSensorRate_RL_Index:
                case MeasureTypeEnum.ShockSensorRate_RR_Index:
                    retVal = "F2";
                    break;

                // The four pressures in this group share three decimals.
                case MeasureTypeEnum.PanVaccun_Index:
                case MeasureTypeEnum.BackPressure_Index:
                case MeasureTypeEnum.TransmissionPressure_Index:
                case MeasureTypeEnum.TorqueConvertPressure_Index:
                    retVal = "F3";
                    break;

                // The three temperatures in this group share one decimal.
                case MeasureTypeEnum.OilTemperature_Index:
                case MeasureTypeEnum.IntercoolerTemperature_Index:
                case MeasureTypeEnum.TransmissionTemperature_Index:
                    retVal = "F1";
                    break;

                // Zero decimals: 85.4 shows as "85".
                case MeasureTypeEnum.FlexFuelSensor_Index:
                    retVal = "F0";
                    break;

                // Both clutch slip calculations share one decimal.
                case MeasureTypeEnum.Flywheel_Clutch_Slip_Math:
                case MeasureTypeEnum.Clutch_Slip_Math:
                    retVal = "F1";
                    break;

                // The pit-limit switch and the two traction-control switch entries each get zero
                // decimals.
                case MeasureTypeEnum.PitLimit_SwitchIndex:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.TractionCtrl_Act_BtnSw_Index:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.TractionCtrl_Sel_AnalogSw_Index:
                    retVal = "F0";
                    break;

                // The six numbered table selectors and the up and down selectors share zero
                // decimals.
                case MeasureTypeEnum.TractionCtrl_Sel_Table1_Index:
                case MeasureTypeEnum.TractionCtrl_Sel_Table2_Index:
                case MeasureTypeEnum.TractionCtrl_Sel_Table3_Index:
                case MeasureTypeEnum.TractionCtrl_Sel_Table4_Index:
                case MeasureTypeEnum.TractionCtrl_Sel_Table5_Index:
                case MeasureTypeEnum.TractionCtrl_Sel_Table6_Index:
                case MeasureTypeEnum.TractionCtrl_Sel_TableUp_Index:
                case MeasureTypeEnum.TractionCtrl_Sel_TableDown_Index:
                    retVal = "F0";
                    break;

                // The four tire temperatures and track temperature share one decimal.
                case MeasureTypeEnum.TireTemperature_FL_Index:
                case MeasureTypeEnum.TireTemperature_FR_Index:
                case MeasureTypeEnum.TireTemperature_RL_Index:
                case MeasureTypeEnum.TireTemperature_RR_Index:
                case MeasureTypeEnum.TrackTemperature_Index:
                    retVal = "F1";
                    break;

                // All eight general inputs get zero decimals.
                case MeasureTypeEnum.GenInput_1_Index:
                case MeasureTypeEnum.GenInput_2_Index:
                case MeasureTypeEnum.GenInput_3_Index:
                case MeasureTypeEnum.GenInput_4_Index:
                case MeasureTypeEnum.GenInput_5_Index:
                case MeasureTypeEnum.GenInput_6_Index:
                case MeasureTypeEnum.GenInput_7_Index:
                case MeasureTypeEnum.GenInput_8_Index:
                    retVal = "F0";
                    break;

                // The turn signals and beam signals share zero decimals.
                case MeasureTypeEnum.LeftTurn_SignalIndex:
                case MeasureTypeEnum.RightTurn_SignalIndex:
                case MeasureTypeEnum.LowBeam_SignalIndex:
                case MeasureTypeEnum.HighBeam_SignalIndex:
                    retVal = "F0";
                    break;

                // One decimal.
                case MeasureTypeEnum.TractionCtrl_SlipTarget_Index:
                    retVal = "F1";
                    break;

                // Two decimals: 1.2 shows as "1.20".
                case MeasureTypeEnum.Launch_Time:
                    retVal = "F2";
                    break;

                // The two switch-voltage and two CPU-supply labels share three decimals. The two
                // CPU temperatures get one decimal and the two operation times get zero.
                case MeasureTypeEnum.ExtIgn_Switch_VoltIndex:
                case MeasureTypeEnum.ExtIgn_CPU_SupplyIndex:
                case MeasureTypeEnum.ExtIgnB_Switch_VoltIndex:
                case MeasureTypeEnum.ExtIgnB_CPU_SupplyIndex:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.ExtIgn_CPU_TempIndex:
                case MeasureTypeEnum.ExtIgnB_CPU_TempIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.ExtIgn_OperTimeIndex:
                case MeasureTypeEnum.ExtIgnB_OperTimeIndex:
                    retVal = "F0";
                    break;

                // Zero decimals.
                case MeasureTypeEnum.Retard_Randomizer_Index:
                    retVal = "F0";
                    break;

                // The four pump and return flows get two decimals, and so do the three utilisation
                // flows in the next section. The two percentage labels after that get one decimal.
                case MeasureTypeEnum.Flow_PumpA_Index:
                case MeasureTypeEnum.Flow_PumpB_Index:
                case MeasureTypeEnum.Flow_ReturnA_Index:
                case MeasureTypeEnum.Flow_ReturnB_Index:
                    retVal = "F2";
                    break;

                case MeasureTypeEnum.Flow_Util_Total_Index:
                case MeasureTypeEnum.Flow_Util_A_Index:
                case MeasureTypeEnum.Flow_Util_B_Index:
                    retVal = "F2";
                    break;

                case MeasureTypeEnum.Flow_Perc_A_Index:
                case MeasureTypeEnum.Flow_Perc_B_Index:
                    retVal = "F1";
                    break;

                // The main injection and ignition entries for flex fuel each get one decimal, and
                // the flex-fuel lambda entry gets three.
                case MeasureTypeEnum.FlexFuel_Inj_Main_Index:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.FlexFuel_Ign_Main_Index:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.FlexFuel_Inj_Lambda_Index:
                    retVal = "F3";
                    break;

                // The mechanical fuel switch gets zero decimals and the mechanical fuel retard
                // gets one.
                case MeasureTypeEnum.MechFuel_SwitchIndex:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.MechFuel_RetardIndex:
                    retVal = "F1";
                    break;

                // All ten VVTI sensor, target and position labels share one decimal.
                case MeasureTypeEnum.VVTI_Intake_1_SensorIndex:
                case MeasureTypeEnum.VVTI_Exaust_1_SensorIndex:
                case MeasureTypeEnum.VVTI_Intake_2_SensorIndex:
                case MeasureTypeEnum.VVTI_Exaust_2_SensorIndex:
                case MeasureTypeEnum.VVTI_Intake_TargetIndex:
                case MeasureTypeEnum.VVTI_Exaust_TargetIndex:
                case MeasureTypeEnum.VVTI_Intake_1_PositionIndex:
                case MeasureTypeEnum.VVTI_Exaust_1_PositionIndex:
                case MeasureTypeEnum.VVTI_Intake_2_PositionIndex:
                case MeasureTypeEnum.VVTI_Exaust_2_PositionIndex:
                    retVal = "F1";
                    break;

                // The two engine and two inverter temperatures and Batery_TemperatureIndex share
                // one decimal; the spelling of these names is used exactly as declared.
                case MeasureTypeEnum.EV_Engine_1_TemperatureIndex:
                case MeasureTypeEnum.EV_Inverter_1_TemperatureIndex:
                case MeasureTypeEnum.EV_Engine_2_TemperatureIndex:
                case MeasureTypeEnum.EV_Inverter_2_TemperatureIndex:
                case MeasureTypeEnum.Batery_TemperatureIndex:
                    retVal = "F1";
                    break;

                // Both EV engine RPM labels get zero decimals, matching RPMIndex.
                case MeasureTypeEnum.EV_Engine_1_RPMIndex:
                case MeasureTypeEnum.EV_Engine_2_RPMIndex:
                    retVal = "F0";
                    break;

                // Both engine currents and the battery current share one decimal.
                // EV_BatteryCurrentInputIndex further down gets zero.
                case MeasureTypeEnum.EV_Engine_1_CurrentIndex:
                case MeasureTypeEnum.EV_Engine_2_CurrentIndex:
                case MeasureTypeEnum.Batery_CurrentIndex:
                    retVal = "F1";
                    break;

                // The lowest and highest cell voltage get three decimals: 3.6789 shows as "3.679".
                case MeasureTypeEnum.EV_Battery_LowestCellVoltageIndex:
                case MeasureTypeEnum.EV_Battery_HighestCellVoltageIndex:
                    retVal = "F3";
                    break;

                // Both engine voltages, the battery voltage and the DC bus voltage share two
                // decimals: 398.456 shows as "398.46".
                case MeasureTypeEnum.EV_Engine_1_VoltageIndex:
                case MeasureTypeEnum.EV_Engine_2_VoltageIndex:
                case MeasureTypeEnum.Batery_VoltageIndex:
                case MeasureTypeEnum.EV_InverterDcBusVoltageIndex:
                    retVal = "F2";
                    break;

                // Both EV torque labels get one decimal, and the battery charge in the next
                // section also gets one.
                case MeasureTypeEnum.EV_Engine_1_TorqueIndex:
                case MeasureTypeEnum.EV_Engine_2_TorqueIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.Batery_ChargeIndex:
                    retVal = "F1";
                    break;

                // The two Vbat labels get three decimals and the four PCT labels get two.
                case MeasureTypeEnum.ExtPnH_V_Vbat_M1Index:
                case MeasureTypeEnum.ExtPnH_V_Vbat_M2Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.ExtPnH_PCT_M1_1Index:
                case MeasureTypeEnum.ExtPnH_PCT_M1_2Index:
                case MeasureTypeEnum.ExtPnH_PCT_M2_1Index:
                case MeasureTypeEnum.ExtPnH_PCT_M2_2Index:
                    retVal = "F2";
                    break;

                // The blank line does not split this section. All twenty-four PeakTime labels,
                // twelve A and twelve B, fall through to the single zero-decimal body below.
                case MeasureTypeEnum.ExtPnH_PeakTime_1AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_2AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_3AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_4AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_5AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_6AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_7AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_8AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_9AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_10AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_11AIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_12AIndex:

                case MeasureTypeEnum.ExtPnH_PeakTime_1BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_2BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_3BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_4BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_5BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_6BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_7BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_8BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_9BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_10BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_11BIndex:
                case MeasureTypeEnum.ExtPnH_PeakTime_12BIndex:
                    retVal = "F0";
                    break;

                // The twenty-four status labels share zero decimals. This gives the same result as
                // the PeakTime group above, but in a separate section.
                case MeasureTypeEnum.ExtPnH_Status_1AIndex:
                case MeasureTypeEnum.ExtPnH_Status_2AIndex:
                case MeasureTypeEnum.ExtPnH_Status_3AIndex:
                case MeasureTypeEnum.ExtPnH_Status_4AIndex:
                case MeasureTypeEnum.ExtPnH_Status_5AIndex:
                case MeasureTypeEnum.ExtPnH_Status_6AIndex:
                case MeasureTypeEnum.ExtPnH_Status_7AIndex:
                case MeasureTypeEnum.ExtPnH_Status_8AIndex:
                case MeasureTypeEnum.ExtPnH_Status_9AIndex:
                case MeasureTypeEnum.ExtPnH_Status_10AIndex:
                case MeasureTypeEnum.ExtPnH_Status_11AIndex:
                case MeasureTypeEnum.ExtPnH_Status_12AIndex:
                case MeasureTypeEnum.ExtPnH_Status_1BIndex:
                case MeasureTypeEnum.ExtPnH_Status_2BIndex:
                case MeasureTypeEnum.ExtPnH_Status_3BIndex:
                case MeasureTypeEnum.ExtPnH_Status_4BIndex:
                case MeasureTypeEnum.ExtPnH_Status_5BIndex:
                case MeasureTypeEnum.ExtPnH_Status_6BIndex:
                case MeasureTypeEnum.ExtPnH_Status_7BIndex:
                case MeasureTypeEnum.ExtPnH_Status_8BIndex:
                case MeasureTypeEnum.ExtPnH_Status_9BIndex:
                case MeasureTypeEnum.ExtPnH_Status_10BIndex:
                case MeasureTypeEnum.ExtPnH_Status_11BIndex:
                case MeasureTypeEnum.ExtPnH_Status_12BIndex:
                    retVal = "F0";
                    break;

                // Both TwoStep PID terms share one decimal.
                case MeasureTypeEnum.TwoStep_PID_P_ValIndex:
                case MeasureTypeEnum.TwoStep_PID_I_ValIndex:
                    retVal = "F1";
                    break;

                // The gear analog voltage and both entries for the second wastegate controller
                // each get three decimals.
                case MeasureTypeEnum.GearAnalogV_Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.WstgtCtrl2_Pressure_InputIndex:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.WstgtCtrl2_TargetIndex:
                    retVal = "F3";
                    break;

                // All three input expander labels, including the temperature, get two decimals.
                // Most other temperatures in this table get one.
                case MeasureTypeEnum.InputExpander_BatIndex:
                case MeasureTypeEnum.InputExpander_Sensor5VIndex:
                case MeasureTypeEnum.InputExpander_TempIndex:
                    retVal = "F2";
                    break;

                // Both ALS entries, ignition retard and injection enrichment, get one decimal.
                case MeasureTypeEnum.ALS_Ign_RetardIndex:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.ALS_Inj_EnrichmentIndex:
                    retVal = "F1";
                    break;

                // Three decimals, like most other pressures.
                case MeasureTypeEnum.CompAir_Press_Index:
                    retVal = "F3";
                    break;

                // The shared map target and the four position, target, flow and speed-rate labels
                // of each EGate use three decimals. The two EGate temperatures that follow use
                // one.
                case MeasureTypeEnum.EGate_MapTarget_Index:
                case MeasureTypeEnum.EGate1_Pos_Index:
                case MeasureTypeEnum.EGate1_PosTarget_Index:
                case MeasureTypeEnum.EGate1_Flow_Index:
                case MeasureTypeEnum.EGate1_SpeedRate_Index:
                case MeasureTypeEnum.EGate2_Pos_Index:
                case MeasureTypeEnum.EGate2_PosTarget_Index:
                case MeasureTypeEnum.EGate2_Flow_Index:
                case MeasureTypeEnum.EGate2_SpeedRate_Index:
                    retVal = "F3";
                    break;

                case MeasureTypeEnum.EGate1_Temp_Index:
                case MeasureTypeEnum.EGate2_Temp_Index:
                    retVal = "F1";
                    break;

                // The nine ExtIgn labels, the main one plus Ign1 to Ign8, share one decimal.
                case MeasureTypeEnum.ExtIgn_Index:
                case MeasureTypeEnum.ExtIgn_Ign1_Index:
                case MeasureTypeEnum.ExtIgn_Ign2_Index:
                case MeasureTypeEnum.ExtIgn_Ign3_Index:
                case MeasureTypeEnum.ExtIgn_Ign4_Index:
                case MeasureTypeEnum.ExtIgn_Ign5_Index:
                case MeasureTypeEnum.ExtIgn_Ign6_Index:
                case MeasureTypeEnum.ExtIgn_Ign7_Index:
                case MeasureTypeEnum.ExtIgn_Ign8_Index:
                    retVal = "F1";
                    break;

                // Both TPS reference labels share two decimals.
                case MeasureTypeEnum.ExtTPSRefA_Index:
                case MeasureTypeEnum.ExtTPSRefB_Index:
                    retVal = "F2";
                    break;

                // Both fuel level entries share one decimal. The next section gives zero decimals
                // to RPM_CAN_Index, engine power and engine torque.
                case MeasureTypeEnum.FuelCalc_FuelLevel_Index:
                case MeasureTypeEnum.FuelCalc_FuelLevel_Instant_Index:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.RPM_CAN_Index:
                case MeasureTypeEnum.EnginePower_Index:
                case MeasureTypeEnum.EngineTorque_Index:
                    retVal = "F0";
                    break;

                // Average and instant consumption, total distance and autonomy share one decimal.
                // Total consumption, in the next section, gets two.
                case MeasureTypeEnum.FuelCalc_Consu_Avg_Index:
                case MeasureTypeEnum.FuelCalc_Consu_Instant_Index:
                case MeasureTypeEnum.FuelCalc_Dist_Total_Index:
                case MeasureTypeEnum.FuelCalc_Autonomy_Index:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.FuelCalc_Consu_Total_Index:
                    retVal = "F2";
                    break;

                // One decimal.
                case MeasureTypeEnum.Jsk_RevLever_Index:
                    retVal = "F1";
                    break;

                case MeasureTypeEnum.EV_ETPSInputIndex:
                case MeasureTypeEnum.EV_RegenInputIndex:
                case MeasureTypeEnum.EV_TorqueTargetIndex:
                case MeasureTypeEnum.EV_RegenTargetIndex:
                case MeasureTypeEnum.EV_Torque_PedalPosIndex:
                case MeasureTypeEnum.EV_Torque_RPMIndex:
                case MeasureTypeEnum.EV_Torque_SpeedIndex:
                case MeasureTypeEnum.EV_Torque_OpenBatteryVoltageIndex:
                case MeasureTypeEnum.EV_Torque_BatterySOCIndex:
                case MeasureTypeEnum.EV_Torque_OpenCellVoltageIndex:
                case MeasureTypeEnum.EV_Torque_TempBatteryIndex:
                case MeasureTypeEnum.EV_Torque_TempInvIndex:
                case MeasureTypeEnum.EV_Torque_TempMotorIndex:
                case MeasureTypeEnum.EV_Regen_PedalPosIndex:
                case MeasureTypeEnum.EV_Regen_RPMIndex:
                case MeasureTypeEnum.EV_Regen_SpeedIndex:
                case MeasureTypeEnum.EV_Regen_OpenBatteryVoltageIndex:
                case MeasureTypeEnum.EV_Regen_BatterySOCIndex:
                case MeasureTypeEnum.EV_Regen_OpenCellVoltageIndex:
                case MeasureTypeEnum.EV_Regen_TempBatteryIndex:
                case MeasureTypeEnum.EV_Regen_TempInvIndex:
                case MeasureTypeEnum.EV_Regen_TempMotorIndex:
                case MeasureTypeEnum.EV_Regen_BrakePressIndex:
                case MeasureTypeEnum.EV_Creeping_P_TermIndex:
                case MeasureTypeEnum.EV_Creeping_I_TermIndex:
                case MeasureTypeEnum.EV_Creeping_D_TermIndex:
                case MeasureTypeEnum.EV_Reverse_P_TermIndex:
                case MeasureTypeEnum.EV_Reverse_I_TermIndex:
                case MeasureTypeEnum.EV_Reverse_D_TermIndex:
                case MeasureTypeEnum.EV_Torque_ATCIndex:
                    retVal = "F1";
                    break;

                // Wheel angle sits in this zero-decimal group with the EV buttons, charge request,
                // current state and two torque targets, so an angle of 12.7 shows as "13".
                case MeasureTypeEnum.WheelAngleIndex:
                case MeasureTypeEnum.EV_StopGo_BtnIndex:
                case MeasureTypeEnum.EV_Enable_BtnIndex:
                case MeasureTypeEnum.EV_ChargeRequestIndex:
                case MeasureTypeEnum.EV_CurrentStateIndex:
                case MeasureTypeEnum.EV_CreepingTorqueTargetIndex:
                case MeasureTypeEnum.EV_ReverseCtrlTorqueTargetIndex:
                    retVal = "F0";
                    break;

                // Three decimals.
                case MeasureTypeEnum.ServoBrakePressIndex:
                    retVal = "F3";
                    break;

                // Zero decimals, unlike the Batery_CurrentIndex and engine current labels above,
                // which get one.
                case MeasureTypeEnum.EV_BatteryCurrentInputIndex:
                    retVal = "F0";
                    break;

                // Both MAF frequency labels get zero decimals; both MAF unit labels in the next
                // section get one.
                case MeasureTypeEnum.MAF_input_Hz_Index:
                case MeasureTypeEnum.MAF_output_Hz_Index:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.MAF_input_Unit_Index:
                case MeasureTypeEnum.MAF_output_Unit_Index:
                    retVal = "F1";
                    break;


                // The blank line does not split this section. The sixteen temperature and heater
                // labels and the fourteen PWM labels that follow form one thirty-label section
                // with one decimal.
                case MeasureTypeEnum.O2NanoPro_Temperature_Index:
                case MeasureTypeEnum.O2NanoPro_HeaterPwm_Index:
                case MeasureTypeEnum.O2NanoPro_Left_Bank_Temp_Index:
                case MeasureTypeEnum.O2NanoPro_Right_Bank_Temp_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_1_Temp_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_2_Temp_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_3_Temp_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_4_Temp_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_5_Temp_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_6_Temp_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_7_Temp_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_8_Temp_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_9_Temp_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_10_Temp_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_11_Temp_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_12_Temp_Index:

                case MeasureTypeEnum.O2NanoPro_Left_Bank_PWM_Index:
                case MeasureTypeEnum.O2NanoPro_Right_Bank_PWM_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_1_PWM_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_2_PWM_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_3_PWM_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_4_PWM_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_5_PWM_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_6_PWM_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_7_PWM_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_8_PWM_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_9_PWM_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_10_PWM_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_11_PWM_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_12_PWM_Index:
                    retVal = "F1";
                    break;


                // The fifteen resistance labels share two decimals: 85.678 shows as "85.68".
                case MeasureTypeEnum.O2NanoPro_Resistence_Index:
                case MeasureTypeEnum.O2NanoPro_Left_Bank_Res_Index:
                case MeasureTypeEnum.O2NanoPro_Right_Bank_Res_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_1_Res_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_2_Res_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_3_Res_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_4_Res_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_5_Res_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_6_Res_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_7_Res_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_8_Res_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_9_Res_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_10_Res_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_11_Res_Index:
                case MeasureTypeEnum.O2NanoPro_Cyl_12_Res_Index:
                    retVal = "F2";
                    break;

                // One decimal, matching the other temperatures.
                case MeasureTypeEnum.WaterTemperature_Index:
                    retVal = "F1";
                    break;

                // Both input shafts, the oil temperature and the clutch temperature share zero
                // decimals, so these temperatures show whole numbers, unlike most temperatures
                // here.
                case MeasureTypeEnum.TCU_InputShaft1:
                case MeasureTypeEnum.TCU_InputShaft2:
                case MeasureTypeEnum.TCU_OilTemp:
                case MeasureTypeEnum.TCU_ClutchTemp:
                    retVal = "F0";
                    break;

                // Both clutch torques and both clutch pressures share two decimals.
                case MeasureTypeEnum.TCU_Nm_clutch1:
                case MeasureTypeEnum.TCU_Nm_clutch2:
                case MeasureTypeEnum.TCU_PressureClutch1:
                case MeasureTypeEnum.TCU_PressureClutch2:
                    retVal = "F2";
                    break;

                // The pump output gets zero decimals, the pressure three, the button zero and the
                // tank level one.
                case MeasureTypeEnum.WMI_Pump_Out_Index:
                    retVal = "F0";
                    break;

                case MeasureTypeEnum.WMI_Pressure_Index:
                    retVal = "F3";
                    break;
                case MeasureTypeEnum.WMI_Button_Index:
                    retVal = "F0";
                    break;
                case MeasureTypeEnum.WMI_TankLevel_Index:
                    retVal = "F1";
                    break;
                // One decimal.
                case MeasureTypeEnum.FuelPressureCompensation_Index:
                    retVal = "F1";
                    break;

                // As in the O2NanoPro block, the blank line does not split this section. The
                // fourteen temperature labels and fourteen PWM labels form one twenty-eight-label
                // section with one decimal.
                case MeasureTypeEnum.O2NanoV2_Left_Bank_Temp_Index:
                case MeasureTypeEnum.O2NanoV2_Right_Bank_Temp_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_1_Temp_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_2_Temp_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_3_Temp_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_4_Temp_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_5_Temp_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_6_Temp_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_7_Temp_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_8_Temp_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_9_Temp_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_10_Temp_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_11_Temp_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_12_Temp_Index:

                case MeasureTypeEnum.O2NanoV2_Left_Bank_PWM_Index:
                case MeasureTypeEnum.O2NanoV2_Right_Bank_PWM_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_1_PWM_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_2_PWM_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_3_PWM_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_4_PWM_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_5_PWM_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_6_PWM_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_7_PWM_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_8_PWM_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_9_PWM_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_10_PWM_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_11_PWM_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_12_PWM_Index:
                    retVal = "F1";
                    break;


                // The fifteen resistance labels share two decimals, matching the O2NanoPro
                // resistance group.
                case MeasureTypeEnum.O2NanoV2_Resistence_Index:
                case MeasureTypeEnum.O2NanoV2_Left_Bank_Res_Index:
                case MeasureTypeEnum.O2NanoV2_Right_Bank_Res_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_1_Res_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_2_Res_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_3_Res_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_4_Res_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_5_Res_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_6_Res_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_7_Res_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_8_Res_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_9_Res_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_10_Res_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_11_Res_Index:
                case MeasureTypeEnum.O2NanoV2_Cyl_12_Res_Index:
                    retVal = "F2";
                    break;

                // This branch catches any measure type with no case above, including newly added
                // enum members and integers cast to the enum. A new measure type shows with zero
                // decimals until it gets its own case, whatever divisor is passed.
                default:
                    retVal = "F0";
                    break;
            }

            // Reached by every measure type except the custom-data group, which has already
            // returned. At this point retVal always holds the value chosen by the second switch.
            return retVal;
        }
    }
}
