/*
 * Serializes one selected group of tuning settings, read from the shared Ajuste object, into a
 * ByteArray described as the ECU form of that parameter. A single switch on the RamParameterType
 * value picks how the bytes are built. Configuration structures go to dedicated helper methods of
 * this class. Tables go through EcuTableGetBuffer with a label and three ValueTypeEnum arguments.
 * The three fast-adjust values are scaled inline to tenths and stored as Int16. Each call starts
 * from a fresh empty buffer, unhandled types yield null, and any exception raised while building
 * is rethrown wrapped with the parameter's name.
 */
using System;
using System.Linq;

using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.Adjust;
using static FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_151 : IConverter
    {
        /// <summary>
        /// Converts the parameter from the class parameters to an ECU bytearray
        /// </summary>
        /// <param name="ramParameter">Parameter</param>
        /// <returns>ECU bytearray</returns>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // The buffer is created locally on every call, and each successful case appends into
            // it. The returned bytes are therefore exactly what the chosen helper or helpers
            // produced, with no header, count or length added by this method. Two calls for
            // different parameter types never share a buffer; the only state they have in common
            // is whatever they read from Ajuste.
            ByteArray byteArray = new ByteArray();

            // Only the switch sits inside the try. Any exception thrown by a helper, by
            // ByteArray.Add or by Convert.ToInt16 is caught and rewrapped below. The null assigned
            // in the default case is not an exception, so it leaves the try normally and is
            // returned as is.
            try
            {
                // Dispatch is one case per RamParameterType value, with no fall-through and no
                // code shared between cases. A parameter type without its own case, including a
                // number cast to the enum that matches no member, reaches default and makes the
                // method return null instead of bytes. Adding a parameter type therefore means
                // adding a case here. The order of cases inside a switch has no effect on the
                // result.
                switch (ramParameter)
                {
                    // ================================================================================================================ STRUCTURES
                    case RamParameterType.EngineConfig:
                        // The structure cases call helpers that take no arguments, so whatever
                        // those helpers encode they read from state they reach themselves. This
                        // case only forwards the helper's result into the empty buffer; the byte
                        // layout of the engine configuration block is decided entirely inside
                        // ConfigGetBuffer.
                        byteArray.Add(ConfigGetBuffer());
                        break;

                    case RamParameterType.OutputConfig:
                        // The output block is the concatenation of 32 OutSensorGetBuffer results
                        // appended in this exact order: A1 to A8, B1 to B8, C1 to C4, then A9 to
                        // A16, then C5 to C8. Each call appends after the previous one. Moving,
                        // removing or inserting a line therefore shifts the bytes of every later
                        // output to a different place in the buffer.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        // Each call passes an output configuration object together with a quoted
                        // label equal to its property name. The label is a plain string, not
                        // derived from the property. Renaming a property leaves its label
                        // unchanged unless it is edited by hand here.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));  
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // The C group is split too: C1 to C4 come right after the B group, while
                        // C5 to C8 are appended only at the very end of the block.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // A9 to A16 follow C4 rather than A8, so the A outputs sit in two separate
                        // runs within the buffer. An entry inserted directly after A8 would move
                        // all B and C entries after it back by one entry.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // C5 to C8 close the block. If any of the 32 calls throws, the whole case
                        // is abandoned through the catch below. A partly filled output buffer is
                        // therefore never returned to the caller.
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        byteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        break;

                    case RamParameterType.Sensor1Config:
                        // Each of the twenty input sensor cases appends exactly one
                        // InSensorGetBuffer result for the matching Config_In_N object. A request
                        // here therefore covers a single sensor, unlike OutputConfig, which sends
                        // all 32 outputs in one buffer.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                        break;

                    case RamParameterType.Sensor2Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;

                    case RamParameterType.Sensor3Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;

                    case RamParameterType.Sensor4Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;

                    case RamParameterType.Sensor5Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;

                    case RamParameterType.Sensor6Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;

                    case RamParameterType.Sensor7Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;

                    case RamParameterType.Sensor8Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;

                    case RamParameterType.Sensor9Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;

                    case RamParameterType.Sensor10Config:
                        // In every sensor case the number in the case name, the Config_In_N
                        // property and the quoted label match. All of them go to the same
                        // InSensorGetBuffer parameter, so a mismatch between the three would still
                        // compile. Check all three when adding or copying a sensor case.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;
                    case RamParameterType.Sensor11Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;

                    case RamParameterType.Sensor12Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;

                    case RamParameterType.Sensor13Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;

                    case RamParameterType.Sensor14Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;

                    case RamParameterType.Sensor15Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;

                    case RamParameterType.Sensor16Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;

                    case RamParameterType.Sensor17Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;

                    case RamParameterType.Sensor18Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;

                    case RamParameterType.Sensor19Config:
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;

                    case RamParameterType.Sensor20Config:
                        // Sensor20Config is the highest-numbered input case in the switch. A
                        // sensor value without its own case falls through to default and yields
                        // null.
                        byteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;

                    case RamParameterType.InterfaceConfig:
                        // InterfaceGetBuffer follows the same pattern as the other structure
                        // cases: no arguments, and its whole output is appended unchanged as the
                        // only content of the buffer.
                        byteArray.Add(InterfaceGetBuffer());
                        break;

                    case RamParameterType.Dashboard_Secondary_1:
                        // Each of the three secondary dashboard pages has its own helper rather
                        // than one helper taking a page index. Every case therefore maps to a
                        // distinct method, and each page is requested and built separately.
                        byteArray.Add(DashSecondary_1_GetBuffer());
                        break;

                    case RamParameterType.Dashboard_Secondary_2:
                        byteArray.Add(DashSecondary_2_GetBuffer());
                        break;

                    case RamParameterType.Dashboard_Secondary_3:
                        byteArray.Add(DashSecondary_3_GetBuffer());
                        break;

                    case RamParameterType.CanSettings:
                        // CAN settings and sensor settings are separate requests from
                        // EngineConfig. Each builds only its own block. Sending all of the
                        // configuration takes one GetBuffer call per RamParameterType, and each
                        // call returns its own buffer.
                        byteArray.Add(CanSettingsGetBuffer());
                        break;

                    case RamParameterType.SensorsSettings:
                        byteArray.Add(SensorsSettingsGetBuffer());
                        break;

                    case RamParameterType.LogConfig:
                        // LogConfig maps to DataloggerGetBuffer. This is a different helper from
                        // the one used by FTManager_DataloggerSettings near the end of the switch,
                        // so the two datalogger-related types produce separate buffers.
                        byteArray.Add(DataloggerGetBuffer());
                        break;

                    // ======================================================================================================== FAST ADJUSTMENT
                    case RamParameterType.InjFastAdjustA:
                        // Each fast-adjust value is sent as one signed 16-bit integer counted in
                        // tenths. Dividing by 0.1 turns 12.3 into about 123, and -4.5 into about
                        // -45. Because 0.1 is not exact in binary, the quotient can land just
                        // below the whole number, such as 122.99999. Convert.ToInt16 rounds to the
                        // nearest integer, with ties going to the even one, so it still gives 123
                        // where a plain (short) cast would truncate to 122. A quotient that rounds
                        // outside -32768 to 32767 throws OverflowException, and so does NaN.
                        byteArray.Add(Convert.ToInt16((Ajuste.InjTables.Inj_FastAdjust_A) / 0.1));
                        break;

                    case RamParameterType.InjFastAdjustB:
                        // Inj_FastAdjust_B uses the same tenths conversion as A: 3.4 becomes 34
                        // and -0.7 becomes -7. Only a single Int16 is added, so the buffer for
                        // each fast-adjust type holds one value rather than a table or structure.
                        byteArray.Add(Convert.ToInt16((Ajuste.InjTables.Inj_FastAdjust_B) / 0.1));
                        break;

                    case RamParameterType.IgnFastAdjust:
                        // The ignition fast adjust reads from IgnTables rather than InjTables but
                        // is scaled the same way, so 1.5 becomes 15. If the value is out of Int16
                        // range after scaling, Convert.ToInt16 throws. The catch below then
                        // rethrows it with the message "GetBuffer error in IgnFastAdjust" and the
                        // OverflowException kept as the inner exception.
                        byteArray.Add(Convert.ToInt16((Ajuste.IgnTables.Ign_FastAdjust) / 0.1));
                        break;

                    // ================================================================================================================ TABLES
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // Each table case gives EcuTableGetBuffer the table object from Ajuste, a
                        // quoted label and three ValueTypeEnum values. All three of those
                        // arguments share one type, so swapping or copying them compiles without
                        // warning. Each table's three values are written out explicitly, and
                        // neighbouring cases often differ. Check every position when adding a
                        // table rather than copying from the case above.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        // The legacy TPS main tables differ from the legacy MAP main tables only
                        // in the second ValueTypeEnum, M_10 instead of M_1000. The first and third
                        // arguments are the same in both pairs.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        // The legacy auxiliary RPM table passes M_1, M_1, M_10. The same three
                        // values are used later by, among others, the injection cylinder trim RPM
                        // table, the sequential table and the legacy ignition RPM table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Main_MAP_TableA:                                                   // INJECTION TYPE: MAP | TABLE: A
                        // The current MAP A and B cases pass the same M_1, M_1000, M_1000 as their
                        // legacy counterparts. Legacy and current cases differ only in the table
                        // object and label, so both generations go through the same
                        // EcuTableGetBuffer call shape.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_MAP_TableB:                                                   // INJECTION TYPE: MAP | TABLE: B
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_TPS_TableA:                                                   // INJECTION TYPE: TPS | TABLE: A
                        // Within each A/B pair the two cases pass identical ValueTypeEnum values
                        // and differ only in the table object and label, here Inj_MainTps_A_Table
                        // versus Inj_MainTps_B_Table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB:                                                   // INJECTION TYPE: TPS | TABLE: B
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_TPSIdle_Table:                                                     
                        // The idle TPS table passes M_1 for both of the first two arguments and
                        // M_1000 last. The main TPS tables above pass M_10 as the second argument,
                        // so a similar name does not imply the same arguments.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Aux_MAP_Table:                                                      // AUXILIAR MAP CORRECTION
                        // The auxiliary MAP correction keeps M_1000 in the second position like
                        // the main MAP tables, but ends in M_10 instead of M_1000. This is the
                        // same ending as the TPS, engine temperature and air temperature
                        // corrections that follow.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Aux_TPS_Table:                                                     // AUXILIAR TPS CORRECTION
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Aux_EngineTemp_Table:                                              // AUXILIAR ENGINE TEMP CORRECTION
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Aux_AirTemp_Table:                                                 // AUXILIAR AIR TEMP CORRECTION
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_FirstPulse_Table:                                                  // FIRST INJECTION PULSE CORRECTION
                        // First-pulse correction is the only injection table in this switch whose
                        // third argument is M_1. Every other Inj_ case ends in M_10 or M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Inj_EngineStart_Table:                                                 // START INJECTION PULSE CORRECTION
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Enrich_PostStart_Table:                                            // ADDITIONAL POST-START ENRICHMENT
                        // Post-start enrichment puts M_10 first and M_1 second. That is the
                        // reverse of the engine-start table just above, which passes M_1 then
                        // M_10, so the two are not interchangeable even though both end in M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_CylinderTrim_RPM_Table:                                            // CYLINDER TRIM TABLE RPM
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_CylinderTrim_MAP_Table:                                            // CYLINDER TRIM TABLE MAP
                        // The MAP-axis cylinder trim table puts M_1000 first and M_1 second. Most
                        // other MAP tables here, such as Inj_AuxMap_Table, put M_1000 second
                        // instead. Copying the arguments from a similarly named case would
                        // silently produce a different call.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_FastInjectPulse_Table:                                             // FAST INJECTION CORRECTION
                        // The fast and decay injection pulse tables share M_10, M_1, M_1000, with
                        // M_10 first as in the post-start enrichment table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_DecayInjectPulse_Table:                                            // DECAY FAST INJECTION CORRECTION
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_DeadTime_TableA:                                                   // INJECTION TYPE: A | DEADTIME TABLE
                        // The A and B dead-time tables pass identical values with M_100 in the
                        // middle. M_100 appears second in only some tables here, mainly the dwell,
                        // lambda time and time-based function tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_DeadTime_TableB:                                                   // INJECTION TYPE: B | DEADTIME TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Fase:                                                              // INJECTION SEQUENTIAL TABLE
                        // The sequential table passes M_1, M_1, M_10, the same as the cylinder
                        // trim RPM table above it.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Map_Lambda_Table:                                                  // MAP VOLUMETRIC EFFIECIENCY TABLE
                        // The volumetric efficiency tables mirror the main fuel tables. The MAP
                        // one passes M_1, M_1000, M_1000 like Inj_MainMap_A_Table, and the TPS one
                        // below passes M_1, M_10, M_1000 like Inj_MainTps_A_Table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Tps_Lambda_Table:                                                  // TPS VOLUMETRIC EFFIECIENCY TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:                                             // MAP CLOSED LOOP TABLE A
                        // The closed-loop tables keep the MAP/TPS split in the second argument,
                        // M_1000 for MAP and M_10 for TPS. They end in M_10 rather than the M_1000
                        // used by the main fuel tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:                                             // MAP CLOSED LOOP TABLE B
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:                                             // TPS CLOSED LOOP TABLE A
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:                                             // TPS CLOSED LOOP TABLE B
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_LambdaLimitsMap_Table:                                             // MAP BASED LAMBDA LIMITER TABLE
                        // The MAP and TPS lambda limiter tables pass the same values as the
                        // closed-loop MAP and TPS tables just above.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_LambdaLimitsTps_Table:                                             // TPS BASED LAMBDA LIMITER TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Lambda_Time_Tbl:                                                   // TIME BASED LAMBDA LIMITER TABLE
                        // Inj_LambdaTime_Table and Inj_LambdaTimeLimits_Table both carry M_100
                        // second. The first ends in M_1000 and the second in M_10, so the third
                        // argument differs between these two time-based tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        // The time-stage lambda table is the only injection case with M_100 in the
                        // first position. The RPM-stage table right above keeps M_1 there, so the
                        // two stage tables differ in both of their first two arguments.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", ValueTypeEnum.M_100, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:                                            // TIME BASED LAMBDA LIMITER TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_ProN_TableA:                                                       // PRONITRO A TABLE
                        // The ProNitro fuel table passes M_1, M_1, M_1000. Its pressure and
                        // cylinder companions below end in M_10, and the ignition ProNitro table
                        // that follows matches the cylinder one.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_ProN_Press_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_ProN_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ProN_Stages_Time_Tbl:                                                  // LAUNCH CONTROL (PRONITRO) | STAGES TIME TABLE
                        // The four ProNitro stage and cut tables read from FuncTables rather than
                        // InjTables or IgnTables. Which Ajuste group a table comes from is chosen
                        // per case and changes nothing in the call except the object passed.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.ProN_Stages_RPM_Tbl:                                                   // LAUNCH CONTROL (PRONITRO) | STAGES RPM TABLE
                        // Stage RPM passes M_1 for all three arguments. The stage time table above
                        // differs only by ending in M_100, as do the injection-off and
                        // ignition-off tables below.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.ProNitro_Inj_Off_Tbl:                                                  // LAUNCH CONTROL (PRONITRO) | INJ OFF TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.ProNitro_Ign_Off_Tbl:                                                  // LAUNCH CONTROL (PRONITRO) | IGN OFF TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        // The legacy ignition tables keep their own cases next to the current
                        // ones. The legacy auxiliary MAP and TPS tables pass the same values as
                        // the current auxiliary ones below, so only the table objects and labels
                        // differ.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Main_MAP_Table:
                        // The current main ignition MAP and TPS tables follow the usual split,
                        // M_1000 or M_10 in the second position, and both end in M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Main_TPS_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table:                                                     // IGNITION AUXILIAL MAP CORRECTION
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table:                                                     // IGNITION AUXILIAL TPS CORRECTION
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_CylinderTrim_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Dwell_Table:                                                       // IGNITION DWELL TABLE
                        // The three dwell tables all end in M_1000, while most ignition tables end
                        // in M_10. The energy table below ends in M_1.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:                                       // IGNITION ROTARY TIME SPLIT (MAP)
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:                                       // IGNITION ROTARY TIME SPLIT (TPS)
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        // Ign_Dwell_Map_Volt_Table begins with M_1000 and its RPM counterpart
                        // below begins with M_1. Both then pass M_100 and M_1000, so they differ
                        // only in the first argument.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", ValueTypeEnum.M_1000, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Ign_Energy_Rpm_Map_Table:                                              // IGNITION ENERGY RPM MAP
                        // Ignition energy passes M_1, M_1000, M_1, a combination no other ignition
                        // case in this switch uses.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Ign_Startup_Table:                                                     // IGNITION STARTUP TABLE
                        // The startup table passes M_1, M_10, M_10, the same as the engine and air
                        // temperature corrections above.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;
                                                                                          // SISTEMA DE LAUNCH MULTISTEP
                    case RamParameterType.Time_Based_RevLimiter_Table:                                           // TIME BASED REV LIMITER TABLE
                        // The time-based launch tables take M_100 as the second argument. The rev
                        // limiter ends in M_1, while the timing retard and enrichment tables end
                        // in M_10, so tables sharing a time axis can still differ in the third
                        // argument.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Time_TimingRetard_Table:                                               // TIME BASED TIMING RETARD TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Time_Enrichment_Table:                                                 // TIME BASED ENRICHMENT TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_RPM_Ctrl_Table:                                                  // NITRO CONTROLLER BASED RPM REV LIMITER
                        // The nitro and boost controller RPM and speed tables all pass M_1, M_1,
                        // M_10. The matching time tables swap the middle value for M_100.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table",  ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_Time_Ctrl_Table:                                                 // NITRO CONTROLLER BASED TIME REV LIMITER
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_Speed_Ctrl_Table:                                                // NITRO CONTROLLER BASED SPEED REV LIMITER
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table",  ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Boost_RPM_Ctrl_Table:                                                  // BOOST CONTROLLER BASED RPM REV LIMITER
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Boost_Time_Ctrl_Table:                                                 // BOOST CONTROLLER BASED TIME REV LIMITER
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table",  ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Boost_Speed_Ctrl_Table:                                                // BOOST CONTROLLER BASED SPEED REV LIMITER
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Two_Step_Spool_Table:
                        // Two-step spool passes M_1, M_1000, M_10. The nitro MAP enrichment table
                        // below and the ignition MAP tables above pass the same values.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_TimingRetard_Table:                                              // NITRO CONTROLLER BASED TIMING RETARD TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_Enrichment_MAP_Table:                                            // NITRO CONTROLLER BASED ENRICHMENT TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_Enrichment_TPS_Table:                                            // NITRO CONTROLLER BASED ENRICHMENT TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;
                                                                                          // SISTEMA DE CONTROLE POR LAUNCH CONTROL
                    case RamParameterType.ETC_Slew_Control_Table:                                                // LAUNCH CONTROL | SLEW CONTROL TABLE
                        // The ETC slew and reference tables and the two idle target position
                        // tables all pass M_1, M_10, M_10. The post-start position table passes
                        // M_1 in the second position instead.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Ref_Control_Table:                                                 // LAUNCH CONTROL | REFERENCE CONTROL
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table",  ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Idle_Target_Pos_Table:                                                 // IDLE CONTROLLER BASED TARGET POSITION TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Idle_Target_Pos_ETC_Table:                                             // IDLE CONTROLLER BASED ETC TARGET POSITION TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Idle_PostStart_Pos_Table:                                              // IDLE CONTROLLER BASED POST START POSITION TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Idle_Target_RPM_Table:                                                 // IDLE TARGET RPM TABLE
                        // Idle target RPM passes M_1, M_10, M_1, while the post-start RPM table
                        // below passes M_1 for all three. Both RPM tables end in M_1, unlike the
                        // position tables above, which end in M_10.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Idle_PostStart_RPMTable:                                               // IDLE CONTROLLER BASED POST START RPM TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                        break;
                                                                                          // SISTEMA DE CONTROLE DE LARGADA TRANSMISSÃO
                    case RamParameterType.Gear_Retard_Table:                                                     // GEAR CHANGE RETARD TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        // The crankshaft and driveshaft time-retard tables all pass M_100 second.
                        // Value tables end in M_10, while RPM, speed and cut tables end in M_1.
                        // The Sup and Inf variants of each driveshaft table pass identical values.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Gear_Enrich_Table:
                        // Gear_Enrich_Table sits among the driveshaft cases but passes M_1, M_1,
                        // M_10. It does not take the M_100 middle value the surrounding driveshaft
                        // tables share.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Gear_Change_Enrichment_Table:
                        // Gear change enrichment passes M_1, M_100, M_10, the same as the
                        // crankshaft time-retard value table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        // The two nitro PWM tables pass M_1, M_10, M_10, like the ETC and idle
                        // position tables further up.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;
                                                                                          // WASTEGATE/BOOST TARGET CONTROLLER
                    case RamParameterType.Wstgt_Target_Time_Table:               // TIME BASED BOOST TARGET TABLE
                        // The boost target time table ends in M_1000, like the wastegate target
                        // RPM table and the per-gear target tables. Time-based ones pass M_100
                        // second and RPM-based ones pass M_1.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Wstgt_DeadTime_Table:                  // WASTEGATE CONTROLLER DEADTIME TABLE
                        // The wastegate dead-time table passes M_100, M_1000, M_100, with no M_1
                        // at all. It does not follow the injection dead-time tables, which pass
                        // M_1, M_100, M_1000.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", ValueTypeEnum.M_100, ValueTypeEnum.M_1000, ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.Wstgt_Target_RPM_Table:                // WASTEGATE CONTROLLER TARGET RPM TABLE
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:              // MAP BASED PWM CONTROLLER
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        // The gear 1 to 6 time tables all pass M_1, M_100, M_1000 and differ only
                        // in the table object and label. The gear number appears in the case name,
                        // the property and the label, and these are kept in step by hand.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        // The four wheelie tables start with M_10 and take M_100 second. The
                        // retard tables end in M_10 and the cut tables in M_1, the same retard and
                        // cut split used by the crankshaft and driveshaft tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        // The gear 1 to 6 RPM tables pass M_1, M_1, M_1000. They differ from the
                        // gear time tables only in the middle value.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.HardCut_RPM_Tbl:                       // HARDCUT RPM TABLE
                        // The hard-cut RPM table passes M_1, M_10, M_1, the same three values as
                        // the idle target RPM table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.AuxPump_Pulse_Time_Tbl:                       // AUXPUMP PULSE TIME TABLE BASED ON TPS
                        // The auxiliary pump pulse table ends in M_100. Few cases do this; the
                        // others are the ProNitro stage time, injection-off and ignition-off
                        // tables and the wastegate dead-time table.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.LineLock_PWM_Table:                       // LINE LOCK TABLE BASED ON TPS
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.MaxThrottlePos_Limit_Table:           
                        // The throttle limit and gear change retard tables pass M_1, M_100, M_10,
                        // the same as the time-based timing retard table. The same values are thus
                        // shared across unrelated groups in Ajuste.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Gear_Change_Retard_Table:                                            // GEAR CHANGE RETARD TABLES
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_Table, "Gear_Change_Retard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        // The PWM duty table passes M_1, M_10, M_10, like the line lock table
                        // above it.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        // All eighteen traction control tables start with M_10. The six time
                        // tables then pass M_100 and M_10, while the six RPM and six speed tables
                        // pass M_1 and M_10. In each set, the index 1 to 6 matches across the
                        // case, the property and the label.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        // The RPM and speed traction tables pass identical values, so within this
                        // group only the time tables differ, by their M_100 middle value.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // =============================================================================================================================== OTHERS

                    case RamParameterType.LedsConfig:
                        // LedsConfig goes back to the structure-helper pattern: a helper with no
                        // arguments whose result is appended unchanged.
                        byteArray.Add(LedsConfigGetBuffer());
                        break;

                    case RamParameterType.LedBar_Color_Tbl:
                        // Both LED bar tables pass M_1 for all three arguments. These are the same
                        // values used by the ProNitro stage RPM and idle post-start RPM tables.
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.LedBar_RPM_Tbl:
                        byteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.SecurityConfig:
                        // SecurityConfig, like the other structure cases, adds the helper's output
                        // without any check in this method. Anything that helper throws is wrapped
                        // by the catch below.
                        byteArray.Add(SecurityConfigGetBuffer());
                        break;

                    case RamParameterType.FTManager_DataloggerSettings:
                        // FTManager_DataloggerSettings uses DataloggerFTManagerSettingsGetBuffer,
                        // which is distinct from DataloggerGetBuffer used for LogConfig. Each of
                        // the two types produces its own buffer.
                        byteArray.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;

                    default:
                        // Unhandled parameter types return null rather than an empty buffer.
                        // Callers must check for null before using the result, and they can tell
                        // "not supported" apart from "supported but produced no bytes".
                        byteArray = null;
                        break;
                }
            }

            catch (Exception ex)
            {
                // The wrapper's message names the enum value. For example, a failure while
                // building LogConfig reads "GetBuffer error in LogConfig". The original exception,
                // with its own type and stack trace, is kept as InnerException.
                Exception Error = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                // The exception thrown is a plain Exception whatever the original type was. A
                // caller catching OverflowException or any other specific type will not match, and
                // must catch Exception and inspect InnerException.
                throw Error;
            }

            // The method has three outcomes: a buffer filled by the matched case, null for a type
            // with no case, or a wrapped exception from the catch above.
            return byteArray;
        }
    }
}
