/*
 * Serializes one section of the current adjustment, picked by a RamParameterType value, into a
 * ByteArray, one section per call. Converter_143.GetBuffer is a single switch: each case calls one
 * section builder, or EcuTableGetBuffer for a lookup table, and passes it the matching member of
 * Ajuste. Ajuste is reached through the IOSensors, FuncTables, InjTables and IgnTables shortcuts.
 * The three fast-adjust values are the only ones converted inline, to Int16 steps of 0.1. A value
 * no case handles yields null rather than an exception. Any failure inside a builder is rethrown
 * wrapped, with the requested parameter's name in the message.
 */
using System;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_143: IConverter
    {
        // The sections of Ajuste that GetBuffer reads by their short names.
        private FTManager_Bll.FTAdjust.IOSensors.InOutSensors IOSensors => Ajuste.IOSensors;
        /// <summary>
        /// Each shortcut is expression-bodied, so every use reads Ajuste again; if Ajuste is
        /// swapped between calls, the next GetBuffer sees the new sections without any refresh
        /// step.
        /// </summary>
        private FTManager_Bll.FTAdjust.Functions.FunctionTables FuncTables => Ajuste.FuncTables;
        private FTManager_Bll.FTAdjust.Injection.InjectionTables InjTables => Ajuste.InjTables;
        private FTManager_Bll.FTAdjust.Ignition.IgnitionTables IgnTables => Ajuste.IgnTables;

        /// <summary>
        /// Returns the bytes for exactly one RamParameterType. Table cases pass EcuTableGetBuffer
        /// the table object, a text label and three ValueTypeEnum values whose mix differs per
        /// table, so copying a case means copying all three values in the same positions. Callers
        /// must treat a null return as "no encoder for this parameter". Any exception comes back as
        /// a new Exception whose InnerException holds the real cause.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Created before the try so that every case only adds to it; the default case swaps it
            // for null instead of returning it empty.
            ByteArray buffer = new ByteArray();

            // The try covers the whole switch, including reads through the Ajuste shortcuts, so a
            // null section or a failing builder surfaces the same way for every parameter.
            try
            {
                // Each case handles one value and ends with break, so no two sections are ever
                // joined in one buffer; a value without a case falls to default.
                switch (ramParameter)
                {
                    case RamParameterType.EngineConfig:
                        // The whole engine configuration comes from one builder call, so its inner
                        // layout is decided entirely by ConfigGetBuffer.
                        buffer.Add(ConfigGetBuffer());
                        break;

                    // Unlike the inputs, which have one RamParameterType each, all output
                    // configurations travel in a single buffer built from 32 OutSensorGetBuffer
                    // calls.
                    case RamParameterType.OutputConfig:

                        // The Add calls run A1 to A8 first; moving any call changes the sequence
                        // the buffer receives for every output after it. Each label matches the
                        // property it travels with.
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A1, "Config_A1"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A2, "Config_A2"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A3, "Config_A3"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A4, "Config_A4"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A5, "Config_A5"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A6, "Config_A6"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A7, "Config_A7"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A8, "Config_A8"));

                        // The B group, B1 to B8, follows the first eight A outputs directly.
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_B1, "Config_B1"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_B2, "Config_B2"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_B3, "Config_B3"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_B4, "Config_B4"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_B5, "Config_B5"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_B6, "Config_B6"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_B7, "Config_B7"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_B8, "Config_B8"));

                        // Only C1 to C4 sit here; C5 to C8 come at the very end, after the second
                        // A group.
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_C1, "Config_C1"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_C2, "Config_C2"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_C3, "Config_C3"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_C4, "Config_C4"));                        

                        // A9 to A16 come after C4 rather than after A8, so the order is not
                        // alphabetical. A new output has to be placed where the receiving layout
                        // expects it, not by name.
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A9, "Config_A9"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A10, "Config_A10"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A11, "Config_A11"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A12, "Config_A12"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A13, "Config_A13"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A14, "Config_A14"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A15, "Config_A15"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A16, "Config_A16"));
                        // C5 to C8 close the block; with these the count reaches 8 + 8 + 4 + 8 + 4
                        // = 32 outputs.
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_C5, "Config_C5"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_C6, "Config_C6"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_C7, "Config_C7"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_C8, "Config_C8"));
                        // If any of the 32 calls throws, the buffer built so far is discarded,
                        // because the exception leaves the switch before return.
                        break;
                    // Input configurations map one-to-one: SensorNConfig reads Config_In_N for N
                    // from 1 to 20, each in its own buffer.
                    case RamParameterType.Sensor1Config:
                        // The label passed with each input is the property name as written, so
                        // Config_In_1 pairs with "Config_In_1".
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_1, "Config_In_1"));
                        break;
                    case RamParameterType.Sensor2Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_2, "Config_In_2"));
                        break;
                    case RamParameterType.Sensor3Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_3, "Config_In_3"));
                        break;
                    case RamParameterType.Sensor4Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_4, "Config_In_4"));
                        break;
                    case RamParameterType.Sensor5Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_5, "Config_In_5"));
                        break;
                    case RamParameterType.Sensor6Config:
                        // Sensor6Config follows the same pattern; a mismatched number here would
                        // silently send another input's settings under this parameter.
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_6, "Config_In_6"));
                        break;
                    case RamParameterType.Sensor7Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_7, "Config_In_7"));
                        break;
                    case RamParameterType.Sensor8Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_8, "Config_In_8"));
                        break;
                    case RamParameterType.Sensor9Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_9, "Config_In_9"));
                        break;
                    case RamParameterType.Sensor10Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_10, "Config_In_10"));
                        break;
                    case RamParameterType.Sensor11Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_11, "Config_In_11"));
                        break;
                    case RamParameterType.Sensor12Config:
                        // Sensor12Config reads Config_In_12 with the matching label, one call per
                        // buffer as for the others.
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_12, "Config_In_12"));
                        break;
                    case RamParameterType.Sensor13Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_13, "Config_In_13"));
                        break;
                    case RamParameterType.Sensor14Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_14, "Config_In_14"));
                        break;
                    case RamParameterType.Sensor15Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_15, "Config_In_15"));
                        break;
                    case RamParameterType.Sensor16Config:
                        // Sensor16Config; the numbering continues unchanged up to 20.
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_16, "Config_In_16"));
                        break;
                    case RamParameterType.Sensor17Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_17, "Config_In_17"));
                        break;
                    case RamParameterType.Sensor18Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_18, "Config_In_18"));
                        break;
                    case RamParameterType.Sensor19Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_19, "Config_In_19"));
                        break;
                    case RamParameterType.Sensor20Config:
                        // Sensor20Config is the last input handled; any higher sensor value
                        // reaches the default case and yields null.
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_20, "Config_In_20"));
                        break;
                    case RamParameterType.InterfaceConfig:
                        // The interface settings come from one builder with no arguments, so that
                        // builder reads its own source.
                        buffer.Add(InterfaceGetBuffer());
                        break;
                    case RamParameterType.Dashboard_Secondary_1:
                        // Each of the three secondary dashboards has its own RamParameterType and
                        // its own builder; none of them is shared or indexed.
                        buffer.Add(DashSecondary_1_GetBuffer());
                        break;
                    case RamParameterType.Dashboard_Secondary_2:
                        // Second dashboard, sent separately from the first and third.
                        buffer.Add(DashSecondary_2_GetBuffer());
                        break;
                    case RamParameterType.Dashboard_Secondary_3:
                        // Third dashboard, the last of the three.
                        buffer.Add(DashSecondary_3_GetBuffer());
                        break;
                    case RamParameterType.CanSettings:
                        // CAN settings use a dedicated builder with no inputs from here.
                        buffer.Add(CanSettingsGetBuffer());
                        break;
                    case RamParameterType.SensorsSettings:
                        // SensorsSettings is separate from the per-sensor SensorNConfig cases
                        // above and has its own builder.
                        buffer.Add(SensorsSettingsGetBuffer());
                        break;
                    case RamParameterType.LogConfig:
                        // LogConfig is served by DataloggerGetBuffer.
                        // FTManager_DataloggerSettings, near the end of the switch, uses a
                        // different builder, so the two are not interchangeable.
                        buffer.Add(DataloggerGetBuffer());
                        break;
                    case RamParameterType.InjFastAdjustA:
                        // The fast adjust is sent as a count of 0.1 steps. Convert.ToInt16 rounds
                        // to the nearest integer (ties go to even), so 1.26 gives about 12.6 and
                        // sends 13. Results above 32767 or below -32768 throw OverflowException:
                        // 3300.0 gives 33000 and fails, and the failure is then wrapped with
                        // "InjFastAdjustA".
                        buffer.Add(Convert.ToInt16(InjTables.Inj_FastAdjust_A / 0.1));
                        break;
                    case RamParameterType.InjFastAdjustB:
                        // Bank B uses the same 0.1 scaling and Int16 range as bank A: -2.5 gives
                        // -25.
                        buffer.Add(Convert.ToInt16(InjTables.Inj_FastAdjust_B / 0.1));
                        break;
                    case RamParameterType.IgnFastAdjust:
                        // The ignition fast adjust is also sent as a count of 0.1 steps: 3.0 gives
                        // 30. It reads IgnTables rather than InjTables, and its Int16 range limits
                        // match the injection cases.
                        buffer.Add(Convert.ToInt16(IgnTables.Ign_FastAdjust / 0.1));
                        break;

                    /*======================== INJECTION TABLES ========================*/
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // The legacy main MAP table uses M_1, M_1000, M_1000; the non-legacy MAP
                        // tables further down pass the same three values in the same order.
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_MainMapTable_A_Legacy,
                                "Inj_MainMapTable_A_Legacy",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Bank B repeats bank A's values exactly, so both banks are encoded alike.
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_MainMapTable_B_Legacy,
                                "Inj_MainMapTable_B_Legacy",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The TPS variants differ from the MAP ones only in the second value, M_10
                    // instead of M_1000; the first and third stay M_1 and M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_MainTpsTable_A_Legacy,
                                "Inj_MainTpsTable_A_Legacy",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Bank B of the legacy TPS table matches bank A value for value.
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_MainTpsTable_B_Legacy,
                                "Inj_MainTpsTable_B_Legacy",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The legacy auxiliary RPM table ends with M_10 rather than M_1000, unlike the
                    // legacy main tables above.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_AuxRpmTable_Legacy,
                                "Inj_AuxRpmTable_Legacy",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The current MAP table for bank A passes the same values as its legacy
                    // counterpart, but reads a different property, Inj_MainMap_A_Table.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_MainMap_A_Table,
                                "Inj_MainMap_A_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Bank B mirrors bank A.
                    case RamParameterType.Inj_Main_MAP_TableB:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_MainMap_B_Table,
                                "Inj_MainMap_B_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The current TPS tables again differ from the MAP tables only in the second
                    // value.
                    case RamParameterType.Inj_Main_TPS_TableA:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_MainTps_A_Table,
                                "Inj_MainTps_A_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Bank B of the TPS table uses bank A's values.
                    case RamParameterType.Inj_Main_TPS_TableB:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_MainTps_B_Table,
                                "Inj_MainTps_B_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Idle TPS uses M_1 for both of the first two values and keeps M_1000 last,
                    // like the main tables.
                    case RamParameterType.Inj_TPSIdle_Table:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_TpsIdle_Table,
                                "Inj_TpsIdle_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The auxiliary MAP table keeps M_1000 second, as the main MAP tables do, but
                    // ends with M_10.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_AuxMap_Table,
                                "Inj_AuxMap_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Auxiliary TPS: M_10 second and M_10 last. The engine and air temperature
                    // tables below use the same three values.
                    case RamParameterType.Inj_Aux_TPS_Table:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_AuxTps_Table,
                                "Inj_AuxTps_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Engine temperature uses M_1, M_10, M_10, identical to the auxiliary TPS
                    // table.
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_AuxEngTemp_Table,
                                "Inj_AuxEngTemp_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Air temperature shares the engine temperature values.
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_AuxAirTemp_Table,
                                "Inj_AuxAirTemp_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Both the property and the label are spelled Inj_FirtPulse_Table, and the two
                    // must stay in step. The last value is M_1, unlike the neighbouring injection
                    // tables.
                    case RamParameterType.Inj_FirstPulse_Table:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_FirtPulse_Table,
                                "Inj_FirtPulse_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Engine start uses M_1, M_10, M_10.
                    case RamParameterType.Inj_EngineStart_Table:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_EngineStart_Table,
                                "Inj_EngineStart_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Post-start enrichment is one of the tables whose first value is M_10 rather
                    // than M_1; the second is M_1.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_EnrichPostStart_Table,
                                "Inj_EnrichPostStart_Table",
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Cylinder trim by RPM uses M_1, M_1, M_10.
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_CylinderTrim_Rpm_Table,
                                "Inj_CylinderTrim_Rpm_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Cylinder trim by MAP puts M_1000 first and M_1 second, the opposite of the
                    // main MAP tables, which have M_1000 second. Do not align it with them when
                    // editing.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_CylinderTrim_Map_Table,
                                "Inj_CylinderTrim_Map_Table",
                                EcuTable.ValueTypeEnum.M_1000,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The fast pulse and decay pulse tables share M_10, M_1, M_1000: M_10 first,
                    // like post-start enrichment.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_FastPulse_Table,
                                "Inj_FastPulse_Table",
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Decay pulse: same values as the fast pulse table.
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_DecayPulse_Table,
                                "Inj_DecayPulse_Table",
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Both dead-time banks use M_100 second and M_1000 last.
                    case RamParameterType.Inj_DeadTime_TableA:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_DeadTime_A_Table,
                                "Inj_DeadTime_A_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Bank B dead time copies bank A's values.
                    case RamParameterType.Inj_DeadTime_TableB:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_DeadTime_B_Table,
                                "Inj_DeadTime_B_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Here the enum member and the property share the name Inj_Fase; the values
                    // are M_1, M_1, M_10.
                    case RamParameterType.Inj_Fase:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_Fase,
                                "Inj_Fase",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The MAP lambda table uses the same values as the main MAP fuel tables.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_MapLambda_Table,
                                "Inj_MapLambda_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The TPS lambda table matches the main TPS tables: M_1, M_10, M_1000.
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_TpsLambda_Table,
                                "Inj_TpsLambda_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The lambda limit tables end with M_10, unlike the lambda target tables just
                    // above, which end with M_1000.
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_LambdaLimitsMap_Table,
                                "Inj_LambdaLimitsMap_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The TPS limits keep M_10 second, as every TPS table here does.
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_LambdaLimitsTps_Table,
                                "Inj_LambdaLimitsTps_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The lambda time table uses M_100 second and M_1000 last, the same as the
                    // dead-time tables.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_LambdaTime_Table,
                                "Inj_LambdaTime_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Lambda by RPM stage: M_1, M_1, M_1000.
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_LambdaRpmStage_Table,
                                "Inj_LambdaRpmStage_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The lambda time stage table is one of the tables that start with M_100.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_LambdaTimeStage_Table,
                                "Inj_LambdaTimeStage_Table",
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Lambda time limits use M_1, M_100, M_10.
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_LambdaTimeLimits_Table,
                                "Inj_LambdaTimeLimits_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Pro-nitro bank A ends with M_1000, while the pressure and cylinder tables
                    // that follow end with M_10.
                    case RamParameterType.Inj_ProN_TableA:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_ProNitroA_Table,
                                "Inj_ProNitroA_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Pro-nitro pressure uses M_1, M_10, M_10.
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_ProNitroPress_Table,
                                "Inj_ProNitroPress_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Pro-nitro per-cylinder uses M_1, M_1, M_10.
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(InjTables.Inj_ProNitroCylinder_Table,
                                "Inj_ProNitroCylinder_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;

                    /*======================== COMMON IGNITION TABLE'S ========================*/
                    case RamParameterType.Ign_ProN_Tbl:
                        // The ignition pro-nitro table comes from IgnTables, but the stage and
                        // cut-off tables in the next cases come from FuncTables, even though they
                        // sit under the same header.
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_ProNitro_Table,
                                "Ign_ProNitro_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Stages by time end with M_100.
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_ProNitroStagesTime_Table,
                                "Func_ProNitroStagesTime_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100));
                        break;
                    // Stages by RPM pass M_1 for all three values.
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_ProNitroStagesRPM_Table,
                                "Func_ProNitroStagesRPM_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The injection and ignition cut-off tables share M_1, M_1, M_100.
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_ProNitroInjOff_Table,
                                "Func_ProNitroInjOff_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100));
                        break;
                    // The ignition cut-off table matches the injection cut-off values.
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_ProNitroIgnOff_Table,
                                "Func_ProNitroIgnOff_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100));
                        break;
                    // The legacy main ignition table, keyed on RPM, uses M_1, M_1, M_10.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_MainRpmTable_Legacy,
                                "Ign_MainRpmTable_Legacy",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The legacy auxiliary MAP table for ignition uses the same values as the
                    // current Ign_AuxMap_Table further down.
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_AuxMapTable_Legacy,
                                "Ign_AuxMapTable_Legacy",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The legacy auxiliary TPS table for ignition matches its current counterpart.
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_AuxTpsTable_Legacy,
                                "Ign_AuxTpsTable_Legacy",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The main ignition MAP table keeps M_1000 second, as the fuel MAP tables do,
                    // but ends with M_10.
                    case RamParameterType.Ign_Main_MAP_Table:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_MainMap_Table,
                                "Ign_MainMap_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The main ignition TPS table uses M_1, M_10, M_10.
                    case RamParameterType.Ign_Main_TPS_Table:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_MainTps_Table,
                                "Ign_MainTps_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Auxiliary MAP: same values as the main ignition MAP table.
                    case RamParameterType.Ign_Aux_MAP_Table:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_AuxMap_Table,
                                "Ign_AuxMap_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Auxiliary TPS: same values as the main ignition TPS table.
                    case RamParameterType.Ign_Aux_TPS_Table:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_AuxTps_Table,
                                "Ign_AuxTps_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The engine and air temperature ignition tables use the same values as their
                    // fuel counterparts.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_AuxEngTemp_Table,
                                "Ign_AuxEngTemp_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Air temperature ignition table: M_1, M_10, M_10.
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_AuxAirTemp_Table,
                                "Ign_AuxAirTemp_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Ignition cylinder trim uses M_1, M_1, M_10, like the fuel trim by RPM.
                    case RamParameterType.Ign_CylinderTrim_Table:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_CylinderTrim_Table,
                                "Ign_CylinderTrim_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Dwell uses M_100 second and M_1000 last.
                    case RamParameterType.Ign_Dwell_Table:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_Dwell_Table,
                                "Ign_Dwell_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The rotary split tables follow the usual MAP and TPS value patterns, each
                    // ending with M_10.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_RotaryTimeSplitMap_Table,
                                "Ign_RotaryTimeSplitMap_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The TPS split uses M_10 second.
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_RotaryTimeSplitTps_Table,
                                "Ign_RotaryTimeSplitTps_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Dwell by MAP and voltage puts M_1000 first, as the fuel cylinder trim MAP
                    // table does.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_Dwell_Map_Volt_Table,
                                "Ign_Dwell_Map_Volt_Table",
                                EcuTable.ValueTypeEnum.M_1000,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Dwell by RPM and voltage shares the last two values of the previous table
                    // and starts with M_1.
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_Dwell_Rpm_Volt_Table,
                                "Ign_Dwell_Rpm_Volt_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The energy table keeps M_1000 second and ends with M_1.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_Energy_Rpm_Map_Table,
                                "Ign_Energy_Rpm_Map_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000,
                                EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The enum member Ign_Startup_Table reads the property Ign_Startup_Temp_Table,
                    // so the label follows the property, not the enum.
                    case RamParameterType.Ign_Startup_Table:
                        buffer.Add(
                            EcuTableGetBuffer(IgnTables.Ign_Startup_Temp_Table,
                                "Ign_Startup_Temp_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;


                    /*======================== FUNCTIONS TABLE'S ========================*/
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        // Most time-based function tables have M_100 as the second value; this rev
                        // limiter ends with M_1.
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_TimeBasedRevLimiter_Table,
                                "Func_TimeBasedRevLimiter_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Timing retard by time ends with M_10.
                    case RamParameterType.Time_TimingRetard_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_TimeTimingRetard_Table,
                                "Func_TimeTimingRetard_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Enrichment by time uses the same values as timing retard by time.
                    case RamParameterType.Time_Enrichment_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_TimeEnrichment_Table,
                                "Func_TimeEnrichment_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The nitro RPM and speed controls share M_1, M_1, M_10; the time control
                    // swaps in M_100 second.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_NitroRpmCtrl_Table,
                                "Func_NitroRpmCtrl_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Nitro time control: M_1, M_100, M_10.
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_NitroTimeCtrl_Table,
                                "Func_NitroTimeCtrl_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Nitro speed control matches nitro RPM control.
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_NitroSpeedCtrl_Table,
                                "Func_NitroSpeedCtrl_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Each boost control uses the same values as the nitro control of the same
                    // kind.
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_BoostRpmCtrl_Table,
                                "Func_BoostRpmCtrl_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Boost time control: M_1, M_100, M_10.
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_BoostTimeCtrl_Table,
                                "Func_BoostTimeCtrl_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Boost speed control: M_1, M_1, M_10.
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_BoostSpeedCtrl_Table,
                                "Func_BoostSpeedCtrl_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The two-step spool table has M_1000 second, the same pattern as the MAP
                    // tables.
                    case RamParameterType.Two_Step_Spool_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_TwoStepSpool_Table,
                                "Func_TwoStepSpool_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Nitro timing retard uses M_1, M_1, M_10.
                    case RamParameterType.Nitro_TimingRetard_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_NitroTimingRetard_Table,
                                "Func_NitroTimingRetard_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Nitro enrichment by MAP and by TPS follow the MAP and TPS patterns, each
                    // ending with M_10.
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_NitroEnrichMap_Table,
                                "Func_NitroEnrichMap_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1000,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Nitro enrichment by TPS: M_1, M_10, M_10.
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_NitroEnrichTps_Table,
                                "Func_NitroEnrichTps_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Both ETC tables use M_1, M_10, M_10.
                    case RamParameterType.ETC_Slew_Control_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_EtcSlewControl_Table,
                                "Func_EtcSlewControl_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ETC reference table shares the slew table's values.
                    case RamParameterType.ETC_Ref_Control_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_EtcReferenceControl_Table,
                                "Func_EtcReferenceControl_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Idle target position uses M_10 second; the post-start position table uses
                    // M_1 second.
                    case RamParameterType.Idle_Target_Pos_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_IdleTargetPosition_Table,
                                "Func_IdleTargetPosition_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Idle post-start position: M_1, M_1, M_10.
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_IdlePostStartPosition_Table,
                                "Func_IdlePostStartPosition_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Idle target RPM ends with M_1, unlike the idle position tables, which end
                    // with M_10.
                    case RamParameterType.Idle_Target_RPM_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_IdleTargetRPM_Table,
                                "Func_IdleTargetRPM_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Idle post-start RPM passes M_1 for all three values.
                    case RamParameterType.Idle_PostStart_RPMTable:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_IdlePostStartRPM_Table,
                                "Func_IdlePostStartRPM_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Gear retard and gear enrichment share M_1, M_1, M_10.
                    case RamParameterType.Gear_Retard_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_GearRetard_Table,
                                "Func_GearRetard_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The crankshaft retard value table ends with M_10; the crankshaft RPM table
                    // below ends with M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_CrankShaftTimeRetardValue_Table,
                                "Func_CrankShaftTimeRetardValue_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Crankshaft retard RPM: M_1, M_100, M_1.
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_CrankShaftTimeRetardRPM_Table,
                                "Func_CrankShaftTimeRetardRPM_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The upper and lower driveshaft retard value tables share M_1, M_100, M_10.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_DriveShaftTimeRetardValueSup_Table,
                                "Func_DriveShaftTimeRetardValueSup_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Lower driveshaft retard value: same values as the upper one.
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_DriveShaftTimeRetardValueInf_Table,
                                "Func_DriveShaftTimeRetardValueInf_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The driveshaft RPM, speed and rev-limiter tables all use M_1, M_100, M_1.
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_DriveShaftTimeRetardRPMSup_Table,
                                "Func_DriveShaftTimeRetardRPMSup_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Lower driveshaft RPM: matches the upper RPM table.
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_DriveShaftTimeRetardRPMInf_Table,
                                "Func_DriveShaftTimeRetardRPMInf_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The driveshaft rev limiter by RPM uses the same values as the driveshaft RPM
                    // tables.
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table,
                                "Func_DriveShaftTimeRevLimiterRPM_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Gear enrichment uses the same values as gear retard.
                    case RamParameterType.Gear_Enrich_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_GearEnrich_Table,
                                "Func_GearEnrich_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The upper and lower speed retard tables use M_1, M_100, M_1.
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table,
                                "Func_DriveShaftTimeRetardSpeedSup_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Lower speed retard: same values as upper.
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table,
                                "Func_DriveShaftTimeRetardSpeedInf_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The speed rev limiter matches the RPM rev limiter's values.
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table,
                                "Func_DriveShaftTimeRevLimiterSpeed_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Gear change enrichment: M_1, M_100, M_10.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_GearChangeEnrichment_Table,
                                "Func_GearChangeEnrichment_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_NitroPWMBasedEnrichment_Table,
                                "Func_NitroPWMBasedEnrichment_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // PWM-based retard: same values as PWM-based enrichment.
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        buffer.Add(
                            EcuTableGetBuffer(FuncTables.Func_NitroPWMBasedRetard_Table,
                                "Func_NitroPWMBasedRetard_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The three cut tables that follow all pass M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        buffer.Add(
                           EcuTableGetBuffer(
                               FuncTables.Func_CrankShaftTimeRevLimiterCut_Table,
                               "Func_CrankShaftTimeRevLimiterCut_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1
                                )
                           );
                        break;
                    // The driveshaft rev-limiter cut uses the crankshaft cut's values.
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        buffer.Add(
                           EcuTableGetBuffer(
                               FuncTables.Func_DriveShaftTimeRevLimiterCut_Table,
                               "Func_DriveShaftTimeRevLimiterCut_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1
                                )
                           );
                        break;
                    // The driveshaft speed-limiter cut uses the same values again.
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        buffer.Add(
                           EcuTableGetBuffer(
                               FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table,
                               "Func_DriveShaftTimeSpdLimiterCut_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_1
                                )
                           );
                        break;

                    // The label carries a Func_ prefix that the property name
                    // Wstgt_Target_Time_Table lacks; keep the label spelled as it is here.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wstgt_Target_Time_Table,
                                "Func_Wstgt_Target_Time_Table",
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_100,
                                 EcuTable.ValueTypeEnum.M_1000
                                 )
                            );
                        break;

                    // Wastegate dead time is one of the tables that start with M_100, and it is
                    // the only one ending with M_100 after M_1000. Its label also carries the
                    // Func_ prefix.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wstgt_DeadTime_Table,
                                "Func_Wstgt_DeadTime_Table",
                                 EcuTable.ValueTypeEnum.M_100,
                                 EcuTable.ValueTypeEnum.M_1000,
                                 EcuTable.ValueTypeEnum.M_100
                                 )
                            );
                        break;

                    /*======================== FUNCTIONS TABLE'S ========================*/
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        // The wastegate target RPM table also uses a Func_-prefixed label; its
                        // values are M_1, M_1, M_1000.
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wstgt_Target_RPM_Table,
                                "Func_Wstgt_Target_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_1000
                                 )
                            );
                        break;
                    // Generic PWM output by MAP follows the MAP pattern, with M_1000 second and
                    // M_10 last. Its label matches the property name.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.GenPwmOut_Map_Ctrl_Table,
                                "GenPwmOut_Map_Ctrl_Table",
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_1000,
                                 EcuTable.ValueTypeEnum.M_10
                                 )
                            );
                        break;
                    // The six per-gear wastegate time tables each pass M_1, M_100, M_1000. Gear N
                    // reads Wstgt_Target_Gear_N_Time_Table and uses that name as its label.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wstgt_Target_Gear_1_Time_Table,
                                "Wstgt_Target_Gear_1_Time_Table",
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_100,
                                 EcuTable.ValueTypeEnum.M_1000
                                 )
                            );
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wstgt_Target_Gear_2_Time_Table,
                                "Wstgt_Target_Gear_2_Time_Table",
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_100,
                                 EcuTable.ValueTypeEnum.M_1000
                                 )
                            );
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wstgt_Target_Gear_3_Time_Table,
                                "Wstgt_Target_Gear_3_Time_Table",
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_100,
                                 EcuTable.ValueTypeEnum.M_1000
                                 )
                            );
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wstgt_Target_Gear_4_Time_Table,
                                "Wstgt_Target_Gear_4_Time_Table",
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_100,
                                 EcuTable.ValueTypeEnum.M_1000
                                 )
                            );
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wstgt_Target_Gear_5_Time_Table,
                                "Wstgt_Target_Gear_5_Time_Table",
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_100,
                                 EcuTable.ValueTypeEnum.M_1000
                                 )
                            );
                        break;
                    // Gear 6 is the last per-gear time table. A seventh gear has no case and would
                    // fall to the default null.
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wstgt_Target_Gear_6_Time_Table,
                                "Wstgt_Target_Gear_6_Time_Table",
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_100,
                                 EcuTable.ValueTypeEnum.M_1000
                                 )
                            );
                        break;
                    // The wheelie retard tables start with M_10 and use M_100 second.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wheelie_Height_Time_Retard_Table,
                                "Wheelie_Height_Time_Retard_Table",
                                 EcuTable.ValueTypeEnum.M_10,
                                 EcuTable.ValueTypeEnum.M_100,
                                 EcuTable.ValueTypeEnum.M_10
                                 )
                            );
                        break;
                    // The yaw-rate retard table matches the height retard table.
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wheelie_Yawrate_Time_Retard_Table,
                                "Wheelie_Yawrate_Time_Retard_Table",
                                 EcuTable.ValueTypeEnum.M_10,
                                 EcuTable.ValueTypeEnum.M_100,
                                 EcuTable.ValueTypeEnum.M_10
                                 )
                            );
                        break;
                    // The wheelie cut tables differ from the retard tables only in ending with
                    // M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wheelie_Height_Time_Cut_Table,
                                "Wheelie_Height_Time_Cut_Table",
                                 EcuTable.ValueTypeEnum.M_10,
                                 EcuTable.ValueTypeEnum.M_100,
                                 EcuTable.ValueTypeEnum.M_1
                                 )
                            );
                        break;
                    // Yaw-rate cut: same values as height cut.
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wheelie_Yawrate_Time_Cut_Table,
                                "Wheelie_Yawrate_Time_Cut_Table",
                                 EcuTable.ValueTypeEnum.M_10,
                                 EcuTable.ValueTypeEnum.M_100,
                                 EcuTable.ValueTypeEnum.M_1
                                 )
                            );
                        break;

                    // The six per-gear wastegate RPM tables each pass M_1, M_1, M_1000, matching
                    // Wstgt_Target_RPM_Table. Gear N reads Wstgt_Target_Gear_N_RPM_Table.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wstgt_Target_Gear_1_RPM_Table,
                                "Wstgt_Target_Gear_1_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_1000
                                 )
                            );
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wstgt_Target_Gear_2_RPM_Table,
                                "Wstgt_Target_Gear_2_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_1000
                                 )
                            );
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wstgt_Target_Gear_3_RPM_Table,
                                "Wstgt_Target_Gear_3_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_1000
                                 )
                            );
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wstgt_Target_Gear_4_RPM_Table,
                                "Wstgt_Target_Gear_4_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_1000
                                 )
                            );
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wstgt_Target_Gear_5_RPM_Table,
                                "Wstgt_Target_Gear_5_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_1000
                                 )
                            );
                        break;
                    // Gear 6 RPM table closes the per-gear set.
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.Wstgt_Target_Gear_6_RPM_Table,
                                "Wstgt_Target_Gear_6_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_1,
                                 EcuTable.ValueTypeEnum.M_1000
                                 )
                            );
                        break;
                    // The hard cut RPM table uses M_1, M_10, M_1.
                    case RamParameterType.HardCut_RPM_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.HardCut_RPM_Table,
                                "HardCut_RPM_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_1
                                )
                            );
                        break;
                    // The auxiliary pump pulse table ends with M_100.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.AuxPump_Pulse_Time_Table,
                                "AuxPump_Pulse_Time_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_100
                                )
                            );
                        break;
                    // The line lock PWM table uses M_1, M_10, M_10.
                    case RamParameterType.LineLock_PWM_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.LineLock_Press_PWM_Table,
                                "LineLock_Press_PWM_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_10,
                                EcuTable.ValueTypeEnum.M_10
                                )
                            );
                        break;
                    // The max throttle limit table uses M_1, M_100, M_10.
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        buffer.Add(
                            EcuTableGetBuffer(
                                FuncTables.MaxThrottlePos_Limit_Table,
                                "MaxThrottlePos_Limit_Table",
                                EcuTable.ValueTypeEnum.M_1,
                                EcuTable.ValueTypeEnum.M_100,
                                EcuTable.ValueTypeEnum.M_10
                                )
                            );
                        break;
                    case RamParameterType.LedsConfig:
                        // LED configuration comes from its own builder; the two LED bar tables
                        // that follow are separate RamParameterType values.
                        buffer.Add(LedsConfigGetBuffer());
                        break;
                    case RamParameterType.LedBar_Color_Tbl:
                        // The LED bar color and RPM tables pass M_1 for all three values.
                        buffer.Add(EcuTableGetBuffer(FuncTables.LedBar_Color_Table, "LedBar_Color_Table",
                                                        EcuTable.ValueTypeEnum.M_1,
                                                        EcuTable.ValueTypeEnum.M_1,
                                                        EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.LedBar_RPM_Tbl:
                        // The LED bar RPM table matches the color table's values.
                        buffer.Add(EcuTableGetBuffer(FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table",
                                                        EcuTable.ValueTypeEnum.M_1,
                                                        EcuTable.ValueTypeEnum.M_1,
                                                        EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.SecurityConfig:
                        // The security configuration comes from a builder with no arguments from
                        // here.
                        buffer.Add(SecurityConfigGetBuffer());
                        break;
                    case RamParameterType.FTManager_DataloggerSettings:
                        // This parameter is distinct from LogConfig and uses
                        // DataloggerFTManagerSettingsGetBuffer instead of DataloggerGetBuffer.
                        buffer.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;
                    // An unhandled RamParameterType does not throw; the empty buffer is dropped
                    // and null is returned, so callers must check for null before using the
                    // result.
                    default:
                        buffer = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The message names the requested parameter, for example "GetBuffer error in
                // Sensor7Config", and the caught exception is kept as InnerException, where its
                // original stack trace remains.
                Exception ex2 = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                // Throwing a new Exception means callers catching a specific type such as
                // OverflowException will not match; they must inspect InnerException instead.
                throw ex2;
            }
            // Reached only when no exception occurred: either the filled buffer or null from the
            // default case.
            return buffer;
        }
    }
}
