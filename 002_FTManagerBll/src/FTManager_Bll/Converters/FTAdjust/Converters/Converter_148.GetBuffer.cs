/*
 * Turns one part of the in-memory adjustment model, picked by a RamParameterType, into a
 * ByteArray. GetBuffer reads the settings through Ajuste, which is reachable without qualification
 * through the static import above. It either hands each piece to a dedicated helper of this
 * partial class or passes a table to EcuTableGetBuffer, and gives each result to output.Add. Three
 * cases scale a single number to an Int16 instead. A parameter type with no case yields null, and
 * any exception raised while building is rethrown wrapped in one that names the parameter.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_148 : IConverter
    {
        /// <summary>
        /// Builds the bytes for exactly one RamParameterType per call. The result is a new
        /// ByteArray holding whatever the chosen case added, or null when the type has no case. The
        /// method keeps no state between calls. Every value is read from Ajuste at call time, so
        /// the bytes reflect the model as it stands at that moment. Changes made to Ajuste after
        /// the call are not in the returned buffer.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter) {
            // A fresh buffer is made on each call, so two calls never share or grow the same
            // ByteArray. The default branch below replaces this reference with null, so callers
            // cannot assume a non-null result.
            var output = new ByteArray();
            // The try covers the whole switch, so a failure inside any helper, table encoder or
            // Convert.ToInt16 call lands in the single catch below. No partial buffer ever
            // escapes. The exception leaves the method before the return is reached.
            try
            {
                // Each case adds one element to output and then breaks. The exception is
                // OutputConfig, which adds thirty-two elements in a fixed sequence. No case falls
                // through to another, so adding a parameter type means adding a whole new case
                // with its own break.
                switch (ramParameter)
                {
                    // The engine block is built entirely by ConfigGetBuffer. That helper takes no
                    // arguments, so whatever it reads, it finds on its own rather than through
                    // this switch.
                    case RamParameterType.EngineConfig:
                        output.Add(ConfigGetBuffer());
                        break;

                    // Every output configuration is sent together in one buffer rather than one
                    // per request. This makes OutputConfig the only case whose size grows with the
                    // number of Add calls written here.
                    case RamParameterType.OutputConfig:

                        // Each OutSensorGetBuffer call pairs a Config_ member with a string
                        // spelling out that same member's name. If a member is renamed, the string
                        // must be kept in step by hand, because nothing here ties the two
                        // together.
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        
                        // The B group follows straight after A1 to A8. It covers B1 through B8
                        // with no gaps.
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        
                        // Only C1 to C4 come here. C5 to C8 are added at the very end, after A9 to
                        // A16.
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        
                        // A9 to A16 sit between the two C groups rather than after A8, so the
                        // sequence is A1–A8, B1–B8, C1–C4, A9–A16, C5–C8. Sorting these lines by
                        // name or number would change the position of every later entry in the
                        // buffer.
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        
                        // C5 to C8 close the block, for a total of 8 + 8 + 4 + 8 + 4 = 32 output
                        // entries.
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        break;

                    // From here to Sensor20Config, each case maps SensorNConfig to Config_In_N
                    // through InSensorGetBuffer. It adds only that one input, so every input is
                    // requested separately, unlike the outputs above.
                    case RamParameterType.Sensor1Config:
                        // The label string copies the member name, as in the output block. For
                        // example, Sensor1Config sends Config_In_1 labelled "Config_In_1".
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                        break;

                    case RamParameterType.Sensor2Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;

                    case RamParameterType.Sensor3Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;

                    case RamParameterType.Sensor4Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;

                    case RamParameterType.Sensor5Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;

                    case RamParameterType.Sensor6Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;

                    case RamParameterType.Sensor7Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;

                    case RamParameterType.Sensor8Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;

                    case RamParameterType.Sensor9Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;

                    // From 10 upward the member and label both use two digits, Config_In_10 and
                    // "Config_In_10". The enum suffix and the member suffix are the same number in
                    // every case through 20.
                    case RamParameterType.Sensor10Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;

                    case RamParameterType.Sensor11Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;

                    case RamParameterType.Sensor12Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;

                    case RamParameterType.Sensor13Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;

                    case RamParameterType.Sensor14Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;

                    case RamParameterType.Sensor15Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;

                    case RamParameterType.Sensor16Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;
                        
                    // Inputs 17 to 20 follow the same one-to-one pattern as 1 to 16. A new input
                    // needs its own case, its own member and its own label.
                    case RamParameterType.Sensor17Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;

                    case RamParameterType.Sensor18Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;

                    case RamParameterType.Sensor19Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;

                    case RamParameterType.Sensor20Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;

                    // The interface block is produced whole by InterfaceGetBuffer, with no
                    // arguments passed from here.
                    case RamParameterType.InterfaceConfig:
                        output.Add(InterfaceGetBuffer());
                        break;

                    // The three secondary dashboards each have a separate helper rather than one
                    // helper taking an index. Dashboard_Secondary_N always goes to
                    // DashSecondary_N_GetBuffer.
                    case RamParameterType.Dashboard_Secondary_1:
                        output.Add(DashSecondary_1_GetBuffer());
                        break;

                    case RamParameterType.Dashboard_Secondary_2:
                        output.Add(DashSecondary_2_GetBuffer());
                        break;

                    case RamParameterType.Dashboard_Secondary_3:
                        output.Add(DashSecondary_3_GetBuffer());
                        break;

                    // CAN settings and sensor settings are each serialized by their own
                    // parameterless helper.
                    case RamParameterType.CanSettings:
                        output.Add(CanSettingsGetBuffer());
                        break;

                    case RamParameterType.SensorsSettings:
                        output.Add(SensorsSettingsGetBuffer());
                        break;

                    // LogConfig maps to DataloggerGetBuffer. This is a different helper from the
                    // one used for FTManager_DataloggerSettings near the end of the switch.
                    case RamParameterType.LogConfig:
                        output.Add(DataloggerGetBuffer());
                        break;

                    // The value is divided by 0.1, giving a double, and Convert.ToInt16 rounds
                    // that to the nearest integer. For example, 1.5 gives about 15.0, which is
                    // stored as 15, and -2.3 gives -23. A result beyond the Int16 range of -32768
                    // to 32767, such as 3300 giving 33000, or a NaN value, throws
                    // OverflowException, which the catch below wraps.
                    case RamParameterType.InjFastAdjustA:
                        output.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                        break;

                    // Bank B uses the same divide-by-0.1 conversion and the same Int16 limits as
                    // bank A.
                    case RamParameterType.InjFastAdjustB:
                        output.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                        break;

                    // The ignition fast adjustment comes from IgnTables rather than InjTables but
                    // is converted in exactly the same way, one Int16 from value / 0.1.
                    case RamParameterType.IgnFastAdjust:
                        output.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                        break;

                    // From here on, most cases call EcuTableGetBuffer with a table, a label and
                    // three EcuTable.ValueTypeEnum values. The three values are chosen per table,
                    // so copying a case for a new table means checking all three, not only the
                    // table and label.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Bank B of the legacy MAP table uses the identical enum triple M_1, M_1000,
                    // M_1000 as bank A. The two must change together if the encoding of one
                    // changes.
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The TPS tables differ from the MAP tables only in the second enum position,
                    // M_10 instead of M_1000. This holds for both the legacy and the current pair.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Only one legacy auxiliary RPM table is sent, with M_1, M_1, M_10.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The current MAP tables A and B use the same triple as their legacy
                    // counterparts above. They are read from different members,
                    // Inj_MainMap_A_Table and Inj_MainMap_B_Table.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_MAP_TableB:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The current TPS tables again match the legacy TPS triple M_1, M_10, M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The idle TPS table keeps M_1000 in the third position but uses M_1 in the
                    // second, unlike the main TPS tables.
                    case RamParameterType.Inj_TPSIdle_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The auxiliary injection tables share M_10 in the third position. The second
                    // position varies with the table: M_1000 for MAP and M_10 for TPS, engine
                    // temperature and air temperature.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Aux_TPS_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The member and the label are both spelled Inj_FirtPulse_Table, so they match
                    // each other even though the enum case is Inj_FirstPulse_Table. Renaming one
                    // side alone would break that match.
                    case RamParameterType.Inj_FirstPulse_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Inj_EngineStart_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // This is one of the few tables whose first enum position is not M_1.
                    // Post-start enrichment uses M_10, M_1, M_10.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The cylinder trim MAP table puts M_1000 first, while the RPM trim table just
                    // above it puts M_1 first. The two trims are therefore encoded differently
                    // despite the similar names.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The fast and decay pulse tables share the triple M_10, M_1, M_1000. Both put
                    // M_10 first.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Dead-time banks A and B both use M_1, M_100, M_1000. This is the same triple
                    // used for the lambda time table further down.
                    case RamParameterType.Inj_DeadTime_TableA:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_DeadTime_TableB:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Inj_Fase is handled like the other tables, labelled with its own name and
                    // encoded with M_1, M_1, M_10.
                    case RamParameterType.Inj_Fase:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The lambda target tables mirror the main fuel tables: M_1000 in the second
                    // position for MAP and M_10 for TPS, with M_1000 third in both.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Tps_Lambda_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The lambda limit tables keep the same second positions as the target tables
                    // but use M_10 in the third position instead of M_1000.
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The time-stage lambda table is the only lambda table here with M_100 first,
                    // while its RPM-stage sibling uses M_1 first.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Time limits use M_1, M_100, M_10. This shares the M_100 second position with
                    // the lambda time table but not its third position.
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The ProNitro tables are spread over three groups. Injection tables come from
                    // InjTables, ignition from IgnTables and stage or cut-off tables from
                    // FuncTables. Each case names the group explicitly.
                    case RamParameterType.Inj_ProN_TableA:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_ProN_Press_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ProNitro ignition table is read from IgnTables but is encoded exactly
                    // like the ProNitro cylinder table, M_1, M_1, M_10.
                    case RamParameterType.Ign_ProN_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Stage time, injection-off and ignition-off tables share M_1, M_1, M_100.
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The stage RPM table uses M_1 in all three positions.
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The legacy ignition tables follow the same pattern as the legacy fuel
                    // tables: M_1000 second for MAP and M_10 second for TPS. Each has M_10 third.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The current main and auxiliary ignition tables reuse those legacy triples,
                    // M_1, M_1000, M_10 for MAP and M_1, M_10, M_10 for TPS.
                    case RamParameterType.Ign_Main_MAP_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Main_TPS_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ignition cylinder trim uses M_1, M_1, M_10, matching the fuel cylinder
                    // trim by RPM rather than by MAP.
                    case RamParameterType.Ign_CylinderTrim_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The dwell table uses M_1, M_100, M_1000. This is the same triple as the fuel
                    // dead-time tables.
                    case RamParameterType.Ign_Dwell_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The rotary split tables reuse the standard ignition MAP and TPS triples.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Of the two voltage-based dwell tables, the MAP one puts M_1000 first and the
                    // RPM one M_1 first. The other two positions are shared.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The energy table ends in M_1, unlike the other ignition tables, which end in
                    // M_10 or M_1000.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The enum case Ign_Startup_Table reads the member Ign_Startup_Temp_Table, and
                    // the label follows the member name.
                    case RamParameterType.Ign_Startup_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // From here most tables come from FuncTables. Most time-based tables use M_100
                    // in the second position, while the RPM- and speed-based tables vary, usually
                    // M_1, M_10 for HardCut_RPM_Table.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Time_TimingRetard_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Time_Enrichment_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro and boost control tables come in RPM, time and speed forms. RPM and
                    // speed share M_1, M_1, M_10, and time differs only by M_100 in the second
                    // position.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Boost_Time_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The two-step spool table uses M_1000 in the second position, the same
                    // position value as the MAP-based tables elsewhere.
                    case RamParameterType.Two_Step_Spool_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro timing retard uses M_1, M_1, M_10. Nitro enrichment is split into MAP
                    // and TPS tables with the usual M_1000 and M_10 second positions.
                    case RamParameterType.Nitro_TimingRetard_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The electronic throttle slew and reference tables, like both idle target
                    // position tables below, use M_1, M_10, M_10.
                    case RamParameterType.ETC_Slew_Control_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Ref_Control_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Idle_Target_Pos_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The post-start idle position table uses M_1 where the target position tables
                    // use M_10. The RPM tables end in M_1 rather than M_10.
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Idle_Target_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Idle_PostStart_RPMTable:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Gear retard uses M_1, M_1, M_10. This is not the same as
                    // Gear_Change_Retard_Table further down, which uses M_1, M_100, M_10.
                    case RamParameterType.Gear_Retard_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The crankshaft timed retard tables come in value and RPM forms. Both have
                    // M_100 second, ending in M_10 for the value and M_1 for the RPM.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The driveshaft tables come in Sup and Inf pairs. Each pair member has the
                    // same triple as its partner, so a change to one half normally goes with the
                    // other.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The driveshaft rev limiter RPM table follows the RPM pattern M_1, M_100,
                    // M_1.
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Gear enrichment reuses the gear retard triple M_1, M_1, M_10.
                    case RamParameterType.Gear_Enrich_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The driveshaft speed tables, Sup, Inf and the speed rev limiter, all use
                    // M_1, M_100, M_1, like their RPM counterparts.
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Gear change enrichment uses the time-style triple M_1, M_100, M_10.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Each of the three cut tables, crankshaft rev limit, driveshaft rev limit and
                    // driveshaft speed limit, uses M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The label here is "Func_Wstgt_Target_Time_Table" while the member is
                    // Wstgt_Target_Time_Table. The same holds for the next two wastegate cases, so
                    // the label does not simply copy the member name here.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The dead-time table has a triple found nowhere else in this switch: M_100,
                    // M_1000, M_100.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.Wstgt_Target_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The generic PWM output MAP table uses the standard MAP triple M_1, M_1000,
                    // M_10.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The per-gear wastegate target time tables for gears 1 to 6 share M_1, M_100,
                    // M_1000. This is the same triple as the gearless Wstgt_Target_Time_Table.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The wheelie tables put M_10 first and M_100 second. The retard pair ends in
                    // M_10, and the cut pair further down ends in M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));;
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));;
                        break;

                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));;
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));;
                        break;

                    // The per-gear wastegate RPM tables for gears 1 to 6 share M_1, M_1, M_1000,
                    // matching the gearless Wstgt_Target_RPM_Table.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;    

                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;  

                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;  

                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;  

                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;  

                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The hard-cut RPM table uses M_1, M_10, M_1, with M_10 rather than M_100 in
                    // the second position.
                    case RamParameterType.HardCut_RPM_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;  

                    // The auxiliary pump pulse table ends in M_100, and the line-lock PWM table
                    // uses M_1, M_10, M_10.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.LineLock_PWM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The throttle limit and gear-change retard tables share M_1, M_100, M_10.
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Gear_Change_Retard_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_Table, "Gear_Change_Retard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                        
                    // The electric PWM duty table is encoded like the other temperature-based
                    // tables, M_1, M_10, M_10.
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The traction control tables come in three sets of six, by time, RPM and
                    // speed, each numbered 1 to 6. Every table in the time set uses M_10, M_100,
                    // M_10.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The RPM set uses M_10, M_1, M_10 for all six tables.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The speed set reads the TractionCtrl_Tps_Spd_N members and uses the same
                    // triple as the RPM set.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The LED configuration is serialized whole by LedsConfigGetBuffer.
                    case RamParameterType.LedsConfig:
                        output.Add(LedsConfigGetBuffer());
                        break;

                    // The LED bar colour and RPM tables both use M_1 in every position.
                    case RamParameterType.LedBar_Color_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.LedBar_RPM_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The security block is produced by its own parameterless helper, like the
                    // other configuration blocks.
                    case RamParameterType.SecurityConfig:
                        output.Add(SecurityConfigGetBuffer());
                        break;

                    // The program's own datalogger settings go through
                    // DataloggerFTManagerSettingsGetBuffer, separate from LogConfig above.
                    case RamParameterType.FTManager_DataloggerSettings:
                        output.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;

                    // Any RamParameterType without a case, including values added to the enum
                    // later or numeric values with no name, returns null rather than an empty
                    // buffer and raises no exception. A caller that treats null as "nothing to
                    // send" has to check for it.
                    default:
                        output = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The message holds the enum's ToString result, which is the member name, or the
                // number for a value with no name. The original exception is kept as the inner
                // exception, so its type and stack trace stay available.
                Exception exception = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                // Throwing here drops the partially filled output, so a failure never returns half
                // a block. Callers see a plain Exception whose InnerException holds the actual
                // error.
                throw exception;
            }

            // The result is the filled buffer for a matched case, or null from the default branch.
            // Failures never reach this line.
            return output;
        }
    }
}
