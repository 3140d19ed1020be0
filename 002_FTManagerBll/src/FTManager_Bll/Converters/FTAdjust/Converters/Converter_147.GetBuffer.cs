/*
 * Builds the byte buffer for one requested RAM parameter from the adjustment data held in Ajuste,
 * which is reached through the static import of Adjust. GetBuffer switches on RamParameterType and
 * routes each case to one source. Configuration blocks go to dedicated helpers such as
 * ConfigGetBuffer, OutSensorGetBuffer and InSensorGetBuffer. The three fast-adjust values are
 * scaled to Int16 inline. Every table goes to EcuTableGetBuffer with its name and three
 * EcuTable.ValueTypeEnum arguments. Every case reads the shared Ajuste state at call time, an
 * unlisted type yields null, and any exception raised while building is rethrown wrapped with the
 * parameter's name.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_147 : IConverter
    {
        /// <summary>
        /// Part of the IConverter implementation. The result is whatever the chosen branch adds to
        /// a fresh ByteArray, or null when ramParameter matches no case. Callers therefore have to
        /// handle a null return separately from an exception. A null means the type is not handled
        /// here. An exception means a handled type failed while its data was being read or
        /// converted.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Starts empty for every call, so nothing from an earlier call can leak into this
            // buffer. Each listed case adds one or more pieces to it. The default branch replaces
            // it with null.
            ByteArray arr = new ByteArray();

            // The try spans the whole switch, so a failure in any helper, in any Ajuste member
            // access, or in an Int16 conversion ends up in the single catch below. No partial
            // buffer is ever returned: the exception escapes before the return statement runs.
            try
            {
                // Only one case runs per call, and each case ends in break. A request for several
                // parameters needs one GetBuffer call per parameter, and the caller combines the
                // results.
                switch (ramParameter)
                {
                    // The engine configuration comes entirely from ConfigGetBuffer. That helper
                    // takes no arguments, so whatever it reads it gets from the class or Ajuste
                    // state rather than from this method.
                    case RamParameterType.EngineConfig: arr.Add(ConfigGetBuffer()); break;
                    // Unlike the per-sensor input cases, this one case gathers every output
                    // configuration into a single buffer. That makes 32 OutSensorGetBuffer
                    // results: A1 to A8, B1 to B8, C1 to C4, A9 to A16, and C5 to C8.
                    case RamParameterType.OutputConfig:
                        // Each output's result is added to arr in call order, so the sequence of
                        // these lines decides the layout of the resulting buffer. Moving or
                        // dropping a line shifts every later output's position. The string passed
                        // with each output repeats the Ajuste.IOSensors member name.
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        // The B group follows the first eight A outputs directly, so the B outputs
                        // take positions 9 to 16 in the sequence.
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // Only C1 to C4 come here, as positions 17 to 20. C5 to C8 are added
                        // later, after A16.
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // The A numbering resumes here at A9 after the B and C blocks, rather than
                        // following A8. As a result, A9 to A16 take positions 21 to 28 in the call
                        // sequence.
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // C5 to C8 close the sequence at positions 29 to 32. Adding a new output
                        // here would extend the buffer after C8.
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        arr.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        break;
                    // Input sensors are handled one per request. Each Sensor{n}Config case sends
                    // only Ajuste.IOSensors.Config_In_{n} through InSensorGetBuffer. Its buffer
                    // therefore holds that single sensor's data, unlike the 32-output block above.
                    case RamParameterType.Sensor1Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1")); break;
                    case RamParameterType.Sensor2Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2")); break;
                    case RamParameterType.Sensor3Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3")); break;
                    case RamParameterType.Sensor4Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4")); break;
                    case RamParameterType.Sensor5Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5")); break;
                    case RamParameterType.Sensor6Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6")); break;
                    case RamParameterType.Sensor7Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7")); break;
                    case RamParameterType.Sensor8Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8")); break;
                    case RamParameterType.Sensor9Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9")); break;
                    // Numbering in these cases is direct: Sensor10Config reads Config_In_10 and
                    // passes the label "Config_In_10". Each of the twenty cases keeps its member
                    // and its label string in step.
                    case RamParameterType.Sensor10Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10")); break;
                    case RamParameterType.Sensor11Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11")); break;
                    case RamParameterType.Sensor12Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12")); break;
                    case RamParameterType.Sensor13Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13")); break;
                    case RamParameterType.Sensor14Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14")); break;
                    case RamParameterType.Sensor15Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15")); break;
                    case RamParameterType.Sensor16Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16")); break;
                    case RamParameterType.Sensor17Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17")); break;
                    case RamParameterType.Sensor18Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18")); break;
                    case RamParameterType.Sensor19Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19")); break;
                    // Sensor20Config is the highest numbered input case. A RamParameterType for a
                    // further input would reach the default branch and return null unless a case
                    // is added for it.
                    case RamParameterType.Sensor20Config: arr.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20")); break;
                    // The interface configuration comes from a helper that takes no arguments,
                    // just like the engine configuration above.
                    case RamParameterType.InterfaceConfig: arr.Add(InterfaceGetBuffer()); break;
                    // Each of the three secondary dashboard pages has its own helper, so each page
                    // is requested and built on its own.
                    case RamParameterType.Dashboard_Secondary_1: arr.Add(DashSecondary_1_GetBuffer()); break;
                    case RamParameterType.Dashboard_Secondary_2: arr.Add(DashSecondary_2_GetBuffer()); break;
                    case RamParameterType.Dashboard_Secondary_3: arr.Add(DashSecondary_3_GetBuffer()); break;
                    // CAN and sensor-wide settings each come from their own helper that takes no
                    // arguments. The result is added without any further scaling.
                    case RamParameterType.CanSettings: arr.Add(CanSettingsGetBuffer()); break;
                    case RamParameterType.SensorsSettings: arr.Add(SensorsSettingsGetBuffer()); break;
                    // LogConfig is built by DataloggerGetBuffer. FTManager_DataloggerSettings,
                    // further down, uses the separate DataloggerFTManagerSettingsGetBuffer.
                    case RamParameterType.LogConfig: arr.Add(DataloggerGetBuffer()); break;
                    // The double is divided by 0.1 and passed to Convert.ToInt16, which rounds to
                    // the nearest integer. A value of 2.5 therefore becomes 25 in the buffer.
                    // Convert.ToInt16 throws OverflowException once the rounded result leaves
                    // -32768 to 32767, which is roughly outside ±3276.7 here. That exception is
                    // then rewrapped by the catch below.
                    case RamParameterType.InjFastAdjustA: arr.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1)); break;
                    // Same tenths scaling and Int16 range as InjFastAdjustA, read from the B value
                    // instead. A -1.3 becomes -13.
                    case RamParameterType.InjFastAdjustB: arr.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1)); break;
                    // The ignition fast adjust uses the same tenths scaling into an Int16. For
                    // example, 4.2 divided by 0.1 rounds to 42.
                    case RamParameterType.IgnFastAdjust: arr.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1)); break;
                    // Each table case passes three things to EcuTableGetBuffer: the Ajuste table,
                    // a name string, and three EcuTable.ValueTypeEnum values picked for that table
                    // at this call site. Changing the triple affects only that one table's buffer.
                    // The legacy MAP tables A and B pass the same triple (M_1, M_1000, M_1000) as
                    // the non-legacy MAP tables A and B further down.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The TPS-indexed main tables differ from the MAP ones only in the second
                    // argument, M_10 instead of M_1000. The legacy TPS tables A and B use the same
                    // triple as the non-legacy TPS tables A and B below.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The legacy auxiliary RPM table passes M_1 in both of the first two positions
                    // and M_10 last.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // These are the non-legacy counterparts of the legacy MAP tables A and B. They
                    // are separate RamParameterType values with separate Ajuste members, so each
                    // kind is requested and built independently.
                    case RamParameterType.Inj_Main_MAP_TableA: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Main_MAP_TableB: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Main_TPS_TableA: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Main_TPS_TableB: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The TPS idle table passes M_1 in the second position, not the M_10 used by
                    // the TPS-indexed main tables.
                    case RamParameterType.Inj_TPSIdle_Table: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Aux_MAP_Table: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_Aux_TPS_Table: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_Aux_EngineTemp_Table: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_Aux_AirTemp_Table: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The name string here is "Inj_FirtPulse_Table", spelled like the Ajuste
                    // member it is paired with, not like the RamParameterType value
                    // Inj_FirstPulse_Table.
                    case RamParameterType.Inj_FirstPulse_Table: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.Inj_EngineStart_Table: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The post-start enrichment table is one of the few cases whose first argument
                    // is M_10 rather than M_1. The fast and decay pulse tables below are others.
                    case RamParameterType.Inj_Enrich_PostStart_Table: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_CylinderTrim_RPM_Table: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The cylinder trim MAP table passes M_1000 in the first position, where most
                    // tables pass M_1. The RPM trim table just above keeps M_1 there.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The fast and decay pulse tables share the triple M_10, M_1, M_1000.
                    case RamParameterType.Inj_FastInjectPulse_Table: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_DecayInjectPulse_Table: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Dead time tables A and B differ only in the source table and the name. Both
                    // pass M_1, M_100, M_1000.
                    case RamParameterType.Inj_DeadTime_TableA: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_DeadTime_TableB: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The Inj_Fase member and its name string are used exactly as spelled.
                    case RamParameterType.Inj_Fase: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The lambda target tables follow the main-table pattern: M_1000 second for
                    // MAP and M_10 second for TPS, with M_1000 last.
                    case RamParameterType.Inj_Map_Lambda_Table: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Tps_Lambda_Table: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The lambda limit tables keep the MAP/TPS second argument but pass M_10 last,
                    // unlike the lambda target tables above.
                    case RamParameterType.Inj_LambdaLimitsMap_Table: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_LambdaLimitsTps_Table: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // These lambda tables pass M_100 in either the second position (time and
                    // time-limit tables) or the first position (time stage table). The RPM stage
                    // table passes M_1 in both.
                    case RamParameterType.Inj_Lambda_Time_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // The ProNitro group crosses three Ajuste sections. The injection tables come
                    // from InjTables, the ignition table from IgnTables, and the stage and cut-off
                    // tables from FuncTables. Each is still built independently per request.
                    case RamParameterType.Inj_ProN_TableA: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_ProN_Press_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_ProN_Cylinder_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_ProN_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The stage time table and the two ProNitro off tables pass M_100 last. The
                    // stage RPM table passes M_1 in all three positions.
                    case RamParameterType.ProN_Stages_Time_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100)); break;
                    case RamParameterType.ProN_Stages_RPM_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.ProNitro_Inj_Off_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100)); break;
                    case RamParameterType.ProNitro_Ign_Off_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100)); break;

                    // The ignition tables start here. The three legacy ones use the same triples
                    // as their non-legacy MAP and TPS counterparts (M_1000 or M_10 second, M_10
                    // last).
                    case RamParameterType.Ign_Main_RPM_Table_Legacy: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The ignition MAP and TPS tables, main and auxiliary, pass M_10 last, where
                    // the injection main tables pass M_1000.
                    case RamParameterType.Ign_Main_MAP_Table: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Main_TPS_Table: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Aux_MAP_Table: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Aux_TPS_Table: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Aux_EngineTemp_Table: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Aux_AirTemp_Table: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_CylinderTrim_Table: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The dwell tables and the two volt-indexed dwell tables below pass M_100
                    // second and M_1000 last. The MAP-volt variant also passes M_1000 first.
                    case RamParameterType.Ign_Dwell_Table: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Dwell_Map_Volt_Table: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The energy table pairs M_1000 in the second position with M_1 in the last.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1)); break;
                    // The RamParameterType value is Ign_Startup_Table, but the Ajuste member and
                    // the name string are Ign_Startup_Temp_Table.
                    case RamParameterType.Ign_Startup_Table: arr.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The time-based FuncTables tables pass M_100 second. The rev-limiter table
                    // passes M_1 last, while the retard and enrichment tables pass M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.Time_TimingRetard_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Time_Enrichment_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // The nitro and boost control tables come in RPM, time and speed forms. Only
                    // the time forms pass M_100 second; the RPM and speed forms pass M_1 there.
                    case RamParameterType.Nitro_RPM_Ctrl_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Nitro_Time_Ctrl_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Nitro_Speed_Ctrl_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Boost_RPM_Ctrl_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Boost_Time_Ctrl_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Boost_Speed_Ctrl_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The two-step spool table passes M_1000 second, as the MAP-indexed tables do.
                    case RamParameterType.Two_Step_Spool_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Nitro_TimingRetard_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Nitro_Enrichment_MAP_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Nitro_Enrichment_TPS_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The throttle and idle tables mostly pass M_10 second. The post-start
                    // position table passes M_1 there.
                    case RamParameterType.ETC_Slew_Control_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.ETC_Ref_Control_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Idle_Target_Pos_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Idle_PostStart_Pos_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The idle target RPM table passes M_1 last. The post-start RPM table passes
                    // M_1 in all three positions.
                    case RamParameterType.Idle_Target_RPM_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.Idle_PostStart_RPMTable: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.Gear_Retard_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The crankshaft and driveshaft timer tables all pass M_100 second. The value
                    // tables pass M_10 last; the RPM, speed and limiter tables pass M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // Gear_Enrich_Table sits between the driveshaft cases. Case order inside the
                    // switch has no effect on the result; only the matched case runs.
                    case RamParameterType.Gear_Enrich_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.Gear_Change_Enrichment_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Nitro_PWMBased_Enrich_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Nitro_PWMBased_Retard_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The three rev and speed limiter cut tables share M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.DrvShf_Time_RevLim_Cut: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.DrvShf_Time_SpdLim_Cut: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // For the three wastegate tables here, the name string carries a "Func_"
                    // prefix that the Ajuste member name does not have. The string passed is
                    // exactly the one written here.
                    case RamParameterType.Wstgt_Target_Time_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The wastegate dead time table is one of the few cases with M_100 in the
                    // first position. It passes M_1000 second and M_100 last.
                    case RamParameterType.Wstgt_DeadTime_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100)); break;
                    case RamParameterType.Wstgt_Target_RPM_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The generic PWM output MAP control table follows the MAP pattern, with
                    // M_1000 second and M_10 last.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // The six per-gear wastegate time tables differ only in the gear number within
                    // the member and the name. All pass M_1, M_100, M_1000, and each gear is
                    // requested on its own.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The wheelie tables pass M_10 first and M_100 second. The retard tables pass
                    // M_10 last and the cut tables pass M_1 last.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // The per-gear wastegate RPM tables pass M_1, M_1, M_1000. Their name strings
                    // have no "Func_" prefix.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The hard-cut, auxiliary pump, line lock, throttle limit, gear-change retard
                    // and Eletro1 tables each pass their own triple, as written on each line.
                    case RamParameterType.HardCut_RPM_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.AuxPump_Pulse_Time_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100)); break;
                    case RamParameterType.LineLock_PWM_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.MaxThrottlePos_Limit_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Gear_Change_Retard_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_Table, "Gear_Change_Retard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction control has six numbered tables in each of three forms: time, RPM
                    // and speed. The time forms pass M_10, M_100, M_10, and each numbered table is
                    // a separate request.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // The TPS-RPM traction tables pass M_10, M_1, M_10. This is the same triple
                    // used by the TPS-speed tables below.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The TPS-speed traction tables 1 to 6 read the Ajuste members named
                    // TractionCtrl_Tps_Spd_{n}, and the name strings match those members.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The LED configuration comes from its own helper that takes no arguments. The
                    // LED bar color and RPM tables follow as ordinary tables.
                    case RamParameterType.LedsConfig: arr.Add(LedsConfigGetBuffer()); break;
                    // Both LED bar tables pass M_1 in all three positions.
                    case RamParameterType.LedBar_Color_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.LedBar_RPM_Tbl: arr.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); break;
                    // The security configuration and the datalogger settings each come from a
                    // helper that takes no arguments, with no extra arguments or scaling added
                    // here.
                    case RamParameterType.SecurityConfig: arr.Add(SecurityConfigGetBuffer()); break;
                    case RamParameterType.FTManager_DataloggerSettings: arr.Add(DataloggerFTManagerSettingsGetBuffer()); break;
                    // Any RamParameterType without a case, including a numeric value outside the
                    // enum's defined names, lands here. The method then returns null instead of an
                    // empty buffer or an exception.
                    default: arr = null; break;
                }
            }
            catch (Exception e)
            {
                // The message holds ramParameter.ToString(), which gives the enum member name, or
                // the number for an undefined value. The original exception is kept as
                // InnerException, so its type and stack trace stay reachable even though the
                // thrown type becomes plain Exception.
                Exception newE = new Exception("GetBuffer error in " + ramParameter.ToString(), e);
                // Only the wrapped exception leaves the method. A caller that catches a specific
                // type such as OverflowException has to inspect InnerException to find it.
                throw newE;
            }

            // The buffer is non-null for every listed case, unless a helper added nothing, and
            // null only for the default branch.
            return arr;
        }
    }
}
