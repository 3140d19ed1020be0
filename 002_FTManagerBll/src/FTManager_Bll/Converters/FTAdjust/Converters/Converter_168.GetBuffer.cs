/*
 * Builds the byte block that sends one selected part of the ECU adjustment to RAM. GetBuffer
 * switches on the requested RamParameterType and reads the matching data from Ajuste at the moment
 * of the call. It passes that data to one of the sibling helpers of this partial class: a
 * parameterless config helper, OutSensorGetBuffer or InSensorGetBuffer for IO sensors,
 * EcuTableGetBuffer for tables, or an inline Int16 scaling for the three fast-adjust values. Each
 * result is added to one new ByteArray, so a block's layout follows the order of its Add calls. A
 * type with no case returns null, and a failure in any helper comes back as an Exception naming
 * the requested type.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Sensors;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_168 : IConverter
    {
        /// <summary>
        /// Devolve blocagem para enviar parametro em RAM
        /// </summary>
        /// <param name="ramParameter"></param>
        /// <returns></returns>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // A new ByteArray is made on every call, so no bytes from an earlier request carry
            // over. Each case adds to this buffer, and only the default branch replaces it with
            // null.
            ByteArray buffer = new ByteArray();
            // The try wraps every helper call and every Int16 conversion below. Whatever any of
            // them throws, including an OverflowException from Convert.ToInt16, reaches the catch
            // and is rethrown with the requested parameter name in its message.
            try
            {
                // Each case serves exactly one RamParameterType and ends in break, because C# does
                // not allow fall-through after statements. OutputConfig is the only case that adds
                // more than one piece; every other case adds a single block or a single Int16
                // value.
                switch (ramParameter)
                {
                    // The engine configuration comes from ConfigGetBuffer, which takes no
                    // arguments. Its source data and byte layout are therefore defined entirely
                    // inside that helper, and this case only appends its result.
                    case RamParameterType.EngineConfig:
                        buffer.Add(ConfigGetBuffer());
                        break;

                    // EngineConfig_v2 has its own helper, Config_V2_GetBuffer, separate from
                    // ConfigGetBuffer. The two request types are served by different code, so a
                    // change to one helper does not change what the other request type sends.
                    case RamParameterType.EngineConfig_v2:
                        buffer.Add(Config_V2_GetBuffer());
                        break;

                    // The output block is 32 per-output pieces joined in sequence, each built by
                    // OutSensorGetBuffer from one Ajuste.IOSensors entry. The sequence is A1–A8,
                    // then B1–B8, then C1–C4, then A9–A16, then C5–C8. Position within the block
                    // depends only on this order, so moving, adding or removing a line shifts
                    // every output that follows it.
                    case RamParameterType.OutputConfig:
                        // Each call gets the configuration object and a label string spelled
                        // exactly like the field. OutSensorGetBuffer receives both, so the label
                        // must stay in step with the object it is paired with.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        // The B outputs come straight after A8, not after A16. The second run of A
                        // outputs is placed further down, after C4.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // Only C1–C4 are placed here. C5–C8 are appended at the very end, after
                        // A16, so the C outputs form two runs that are not next to each other.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // A9 starts the second run of A outputs and comes after C4, not after A8.
                        // Counting A outputs in numeric order to find an offset gives the wrong
                        // position from this point on.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // C5 through C8 close the block. With 8 + 8 + 4 + 8 + 4 = 32 entries, C8
                        // is the 32nd and last piece.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        break;

                    // Each of the twenty cases from Sensor1Config to Sensor20Config sends one
                    // input sensor. The request type selects Config_In_N, and InSensorGetBuffer
                    // encodes it with a label matching the field name. Unlike the outputs, the
                    // inputs are never sent as a group here, so updating all of them takes twenty
                    // separate requests.
                    case RamParameterType.Sensor1Config:
                        // The number in the request type always matches the Config_In field and
                        // its label across all twenty input cases. Sensor1Config reads
                        // Config_In_1, Sensor20Config reads Config_In_20, and so on.
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                        break;
                    case RamParameterType.Sensor2Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;
                    case RamParameterType.Sensor3Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;
                    case RamParameterType.Sensor4Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;
                    case RamParameterType.Sensor5Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;
                    // Sensor6Config follows the same pattern as the other input cases: one field,
                    // one label, and one InSensorGetBuffer result appended to an otherwise empty
                    // buffer.
                    case RamParameterType.Sensor6Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;
                    case RamParameterType.Sensor7Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;
                    case RamParameterType.Sensor8Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;
                    case RamParameterType.Sensor9Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;
                    case RamParameterType.Sensor10Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;
                    case RamParameterType.Sensor11Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;
                    // As with every input case, the buffer holds only this one sensor's block. A
                    // receiver expecting several sensors would need several calls.
                    case RamParameterType.Sensor12Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;
                    case RamParameterType.Sensor13Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;
                    case RamParameterType.Sensor14Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;
                    case RamParameterType.Sensor15Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;
                    case RamParameterType.Sensor16Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;
                    case RamParameterType.Sensor17Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;
                    case RamParameterType.Sensor18Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;
                    case RamParameterType.Sensor19Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;
                    // Config_In_20 is the last input sensor that this switch can reach through a
                    // dedicated request type.
                    case RamParameterType.Sensor20Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;

                    // The interface, dashboard, CAN, sensor-settings and log configuration blocks
                    // each come from a parameterless helper of this class. Their content and byte
                    // layout are defined there, not here.
                    case RamParameterType.InterfaceConfig:
                        buffer.Add(InterfaceGetBuffer());
                        break;

                    // The three secondary dashboards use three separate helpers instead of one
                    // helper with an index. Each dashboard is therefore encoded and requested on
                    // its own.
                    case RamParameterType.Dashboard_Secondary_1:
                        buffer.Add(DashSecondary_1_GetBuffer());
                        break;

                    case RamParameterType.Dashboard_Secondary_2:
                        buffer.Add(DashSecondary_2_GetBuffer());
                        break;

                    case RamParameterType.Dashboard_Secondary_3:
                        buffer.Add(DashSecondary_3_GetBuffer());
                        break;

                    // CAN settings follow the same pattern: a single parameterless helper supplies
                    // the whole block.
                    case RamParameterType.CanSettings:
                        buffer.Add(CanSettingsGetBuffer());
                        break;

                    // SensorsSettings is a separate request type from the per-sensor SensorNConfig
                    // cases above and uses its own helper, SensorsSettingsGetBuffer.
                    case RamParameterType.SensorsSettings:
                        buffer.Add(SensorsSettingsGetBuffer());
                        break;

                    // LogConfig is served by DataloggerGetBuffer. FTManager_DataloggerSettings,
                    // further down, uses DataloggerFTManagerSettingsGetBuffer instead, so the two
                    // request types produce blocks from different helpers.
                    case RamParameterType.LogConfig:
                        buffer.Add(DataloggerGetBuffer());
                        break;

                    // The fast-adjust value is sent as one Int16 counted in tenths. Dividing by
                    // 0.1 scales it by ten, and Convert.ToInt16 rounds the double to the nearest
                    // integer, with exact halves going to the even neighbour. Because 0.1 has no
                    // exact binary form, 2.5 / 0.1 lands just off 25, and the rounding brings it
                    // back to 25. Likewise -1.3 becomes -13. A quotient outside the Int16 range,
                    // roughly beyond ±3276.7 before scaling, throws OverflowException, which the
                    // catch wraps.
                    case RamParameterType.InjFastAdjustA:
                        buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                        break;
                    // Bank B uses the same tenths scaling as bank A, so equal settings on both
                    // banks produce equal Int16 values. For example, 0.4 gives 4 in either case.
                    case RamParameterType.InjFastAdjustB:
                        buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                        break;
                    // The ignition fast adjust is scaled the same way, to tenths. A setting of 1.5
                    // gives 15 and -0.5 gives -5. A value far enough out of range to overflow
                    // Int16 fails here exactly as the injection values do.
                    case RamParameterType.IgnFastAdjust:
                        buffer.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                        break;

                    // Most of the remaining cases share one shape: a table object from Ajuste, a
                    // label string, and three EcuTable.ValueTypeEnum selectors, passed to
                    // EcuTableGetBuffer by position. The label normally repeats the field name,
                    // and the selectors vary from table to table. A new case therefore needs its
                    // three selectors chosen on purpose, not copied from a neighbour. The legacy
                    // main MAP tables pass M_1, M_1000, M_1000.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Legacy MAP bank B passes the same three selectors as bank A, so both banks
                    // go through EcuTableGetBuffer with identical settings.
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The legacy TPS tables differ from the legacy MAP tables only in the second
                    // selector, which is M_10 here instead of M_1000. The first and third
                    // selectors are the same.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Legacy TPS bank B mirrors bank A selector for selector.
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The legacy auxiliary RPM table passes M_1 in both of the first two slots and
                    // M_10 in the third. The main legacy tables end in M_1000 instead.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The current main MAP tables use exactly the same selectors as their legacy
                    // counterparts. They are still separate Ajuste fields with separate request
                    // types, so sending one never sends the other.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // MAP bank B keeps the same selectors as bank A, just as the legacy pair does.
                    case RamParameterType.Inj_Main_MAP_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The current main TPS tables also copy the legacy TPS selectors: M_1, M_10,
                    // M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // TPS bank B mirrors bank A.
                    case RamParameterType.Inj_Main_TPS_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The TPS idle table passes M_1, M_1, M_1000. The lambda RPM stage table and
                    // the ProNitro injection table A use this same combination.
                    case RamParameterType.Inj_TPSIdle_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The auxiliary MAP table keeps M_1000 in the second slot, as the main MAP
                    // tables do. Its third slot drops to M_10, matching the other auxiliary tables
                    // that follow.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The auxiliary TPS table and the two auxiliary temperature tables below all
                    // pass M_1, M_10, M_10.
                    case RamParameterType.Inj_Aux_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The engine-temperature auxiliary table has the same selectors as the
                    // auxiliary TPS table.
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The air-temperature auxiliary table matches the engine-temperature one
                    // exactly.
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The label keeps the field's own spelling, Inj_FirtPulse_Table. The third
                    // selector is M_1 here, while the engine-start table below ends in M_10. The
                    // same M_1, M_10, M_1 combination appears in the gearbox gear-change, lockup,
                    // hard-cut RPM and idle target RPM tables.
                    case RamParameterType.Inj_FirstPulse_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The engine-start table passes M_1, M_10, M_10, the same as the auxiliary
                    // temperature tables.
                    case RamParameterType.Inj_EngineStart_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Post-start enrichment is one of the few injection tables with M_10 first and
                    // M_1 second. Each argument position reaches a different parameter of
                    // EcuTableGetBuffer, so the order matters. The traction-control TPS RPM and
                    // speed tables and the VVTI TPS tables use the same combination.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table",
                                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Cylinder trim by RPM passes M_1, M_1, M_10, the same as the phase table and
                    // several ignition tables.
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Cylinder trim by MAP puts M_1000 in the first slot, whereas the main MAP
                    // tables carry it in the second. The VVTI MAP tables use the same M_1000, M_1,
                    // M_10 combination.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table",
                                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The fast pulse and decay pulse tables share M_10, M_1, M_1000.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table",
                                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The decay pulse table mirrors the fast pulse table exactly.
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table",
                                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The dead-time tables pass M_1, M_100, M_1000. The same combination is used
                    // by the ignition dwell table, the lambda time table, and the wastegate and
                    // electronic-gate time tables.
                    case RamParameterType.Inj_DeadTime_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Dead-time bank B matches bank A.
                    case RamParameterType.Inj_DeadTime_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Inj_Fase uses its field name as the label and passes M_1, M_1, M_10.
                    case RamParameterType.Inj_Fase:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The MAP lambda table uses the same selectors as the main MAP fuel tables:
                    // M_1, M_1000, M_1000.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The TPS lambda table uses the same selectors as the main TPS fuel tables:
                    // M_1, M_10, M_1000.
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Closed-loop MAP tables pass M_1, M_1000, M_10, the same combination as the
                    // auxiliary injection MAP table and the ignition main MAP table.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Closed-loop MAP bank B matches bank A.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Closed-loop TPS tables replace M_1000 with M_10 in the second slot, giving
                    // M_1, M_10, M_10.
                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Closed-loop TPS bank B matches bank A.
                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The lambda limits MAP table uses the closed-loop MAP selectors.
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The lambda limits TPS table uses the closed-loop TPS selectors.
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The request type ends in _Tbl, while the field and label end in _Table. The
                    // selectors match the dead-time tables.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The lambda RPM stage table passes M_1, M_1, M_1000.
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The lambda time stage table puts M_100 in the first slot, where the lambda
                    // time table has it second. It is one of the few tables that leads with M_100,
                    // along with the two wastegate dead-time tables.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table",
                                            EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The lambda time limits table passes M_1, M_100, M_10. It keeps the M_100 of
                    // the time tables but ends in M_10.
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel MAP table leads with M_1000 and follows with M_10, M_10. The
                    // ignition flex-fuel MAP table uses the same three selectors.
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table",
                                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel TPS table passes M_10 in all three slots. So does its ignition
                    // counterpart.
                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table",
                                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Start prime passes M_1, M_10, M_10.
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel fast table matches start prime.
                    case RamParameterType.Inj_FlexFuel_Fast_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel lambda MAP table keeps M_1000 first, like the flex-fuel MAP
                    // table, but ends in M_1000 instead of M_10.
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table",
                                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The flex-fuel lambda TPS table passes M_10, M_10, M_1000.
                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table",
                                           EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The automatic gearbox tables are read from Ajuste.FuncTables, not from
                    // InjTables. The gear-change table passes M_1, M_10, M_1.
                    case RamParameterType.AutoGBox_GearChange_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, "AutoGearbox_GearChange_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Line pressure and its two trims, plus the accumulator table, all pass M_1,
                    // M_10, M_10.
                    case RamParameterType.AutoGBox_LnPres_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, "AutoGearbox_LinePress_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The temperature trim matches the line pressure table.
                    case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, "AutoGearbox_LinePress_TempTrim_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The change trim matches the line pressure table as well.
                    case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, "AutoGearbox_LinePress_ChangeTrim_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The accumulator table uses the same selectors as the line-pressure tables.
                    case RamParameterType.AutoGBox_Accumulator_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, "AutoGearbox_Accumulator_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The label "AutoGearbox_Lockup_Table" differs from the field name
                    // Lockup_Table, and EcuTableGetBuffer receives the string exactly as written.
                    // The selectors match the gear-change table.
                    case RamParameterType.Lockup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Only a table A exists for ProNitro injection here. It passes M_1, M_1,
                    // M_1000.
                    case RamParameterType.Inj_ProN_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The ProNitro pressure table passes M_1, M_10, M_10.
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ProNitro cylinder table passes M_1, M_1, M_10.
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ProNitro ignition table comes from IgnTables and uses the same selectors
                    // as the ProNitro cylinder table.
                    case RamParameterType.Ign_ProN_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ProNitro stage time table passes M_1, M_1, M_100. The injection-off and
                    // ignition-off tables below use the same selectors.
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The ProNitro stage RPM table passes M_1 in all three slots. Only a few
                    // tables here do that, such as the idle post-start RPM, hard-cut gear and LED
                    // bar tables.
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The injection-off table matches the stage time table.
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The ignition-off table matches the stage time table.
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // Most ignition tables below end in M_10. The dwell tables end in M_1000, and
                    // the energy table ends in M_1. The legacy main RPM table passes M_1, M_1,
                    // M_10.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The legacy auxiliary MAP ignition table uses M_1000 in the second slot.
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The legacy auxiliary TPS ignition table uses M_10 in the second slot.
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ignition main MAP table passes M_1, M_1000, M_10.
                    case RamParameterType.Ign_Main_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ignition main TPS table passes M_1, M_10, M_10.
                    case RamParameterType.Ign_Main_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ignition auxiliary MAP table matches the ignition main MAP table.
                    case RamParameterType.Ign_Aux_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ignition auxiliary TPS table matches the ignition main TPS table.
                    case RamParameterType.Ign_Aux_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The engine-temperature and air-temperature ignition tables both pass M_1,
                    // M_10, M_10.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The air-temperature ignition table matches the engine-temperature one.
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ignition cylinder trim table passes M_1, M_1, M_10, the same as
                    // injection cylinder trim by RPM.
                    case RamParameterType.Ign_CylinderTrim_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The dwell table ends in M_1000 instead of the usual ignition M_10 and uses
                    // the same selectors as the injection dead-time tables.
                    case RamParameterType.Ign_Dwell_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The rotary time split MAP table uses the ignition MAP selectors.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The rotary time split TPS table uses the ignition TPS selectors.
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The dwell table by MAP and voltage passes M_1000, M_100, M_1000. It is one
                    // of the few tables whose first selector is M_1000.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table",
                                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The dwell table by RPM and voltage matches the MAP version except for the
                    // first slot, which is M_1.
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The energy table passes M_1, M_1000, M_1. It is the only ignition table here
                    // whose last selector is M_1.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The request type Ign_Startup_Table reads the field Ign_Startup_Temp_Table,
                    // and the label follows the field.
                    case RamParameterType.Ign_Startup_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ignition flex-fuel MAP table uses the same selectors as the injection
                    // flex-fuel MAP table.
                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table",
                                            EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ignition flex-fuel TPS table passes M_10 three times, like its injection
                    // counterpart.
                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table",
                                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The mechanical fuel stages table passes M_1, M_1, M_10.
                    case RamParameterType.Ign_MechFuel_Stages_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The time-based function tables carry M_100 in the second slot. The rev
                    // limiter ends in M_1, while timing retard and enrichment end in M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The time-based timing retard table passes M_1, M_100, M_10.
                    case RamParameterType.Time_TimingRetard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The time-based enrichment table matches the timing retard table.
                    case RamParameterType.Time_Enrichment_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The nitro RPM and speed controls pass M_1, M_1, M_10. The time control keeps
                    // M_100 in the second slot. The boost controls below use the same three
                    // combinations.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro time control passes M_1, M_100, M_10.
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro speed control matches nitro RPM control.
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Boost RPM control matches nitro RPM control.
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Boost time control matches nitro time control.
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Boost speed control matches nitro speed control.
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The two-step spool table passes M_1, M_1000, M_10, the same as the MAP-based
                    // ignition tables.
                    case RamParameterType.Two_Step_Spool_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro timing retard passes M_1, M_1, M_10.
                    case RamParameterType.Nitro_TimingRetard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro enrichment by MAP carries M_1000 in the second slot.
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro enrichment by TPS carries M_10 in the second slot.
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The throttle slew and reference control tables and both idle target position
                    // tables pass M_1, M_10, M_10.
                    case RamParameterType.ETC_Slew_Control_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // ETC reference control matches ETC slew control.
                    case RamParameterType.ETC_Ref_Control_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Idle target position matches the ETC tables.
                    case RamParameterType.Idle_Target_Pos_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ETC variant of idle target position has its own field and request type
                    // but the same selectors as the plain version.
                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Idle post-start position passes M_1, M_1, M_10.
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Idle target RPM passes M_1, M_10, M_1.
                    case RamParameterType.Idle_Target_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Idle post-start RPM passes M_1 in all three slots.
                    case RamParameterType.Idle_PostStart_RPMTable:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The request type Gear_Retard_Table reads the field
                    // Func_GearRetard_NEW_Table, and the label follows the field name.
                    case RamParameterType.Gear_Retard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, "Func_GearRetard_NEW_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The crankshaft and driveshaft time tables all carry M_100 in the second
                    // slot. The retard value tables end in M_10, and the RPM, speed and
                    // rev-limiter tables end in M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Crankshaft retard RPM ends in M_1.
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The upper driveshaft retard value table passes M_1, M_100, M_10.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The lower driveshaft retard value table matches the upper one.
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The upper driveshaft retard RPM table ends in M_1.
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The lower driveshaft retard RPM table matches the upper one.
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The driveshaft rev-limiter RPM table passes M_1, M_100, M_1.
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The request type Gear_Enrich_Table reads Func_GearEnrich_NEW_Table, with the
                    // same selectors as gear retard.
                    case RamParameterType.Gear_Enrich_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, "Func_GearEnrich_NEW_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The upper driveshaft retard speed table ends in M_1.
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The lower driveshaft retard speed table matches the upper one.
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The driveshaft rev-limiter speed table passes M_1, M_100, M_1.
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Gear-change enrichment passes M_1, M_100, M_10.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, "Func_GearChangeEnrichment_NEW_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The PWM-based nitro enrichment and retard tables both pass M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // PWM-based nitro retard matches PWM-based nitro enrichment.
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The crankshaft and driveshaft cut tables all pass M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The driveshaft rev-limiter cut table matches the crankshaft cut table.
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The driveshaft speed-limiter cut table matches the other cut tables.
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The label has a "Func_" prefix that the field name Wstgt_Target_Time_Table
                    // lacks, and EcuTableGetBuffer receives the string as written. The selectors
                    // match the injection dead-time tables.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The wastegate dead-time table passes M_100, M_1000, M_100. The second
                    // wastegate system's dead-time table uses the same combination.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table",
                                             EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The wastegate target RPM table passes M_1, M_1, M_1000, as do the per-gear
                    // RPM, speed and electronic-gate RPM tables.
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The generic PWM output MAP table passes M_1, M_1000, M_10.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table",
                                            EcuTable.ValueTypeEnum.M_1,EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // There are ten per-gear wastegate time tables, G1 to G10, each with its own
                    // request type and identical selectors. Sending targets for all gears takes
                    // ten requests.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Gear 2 follows the gear-1 pattern.
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Gear 6 follows the same pattern as every per-gear time table.
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, "Wstgt_Target_Gear_7_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, "Wstgt_Target_Gear_8_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, "Wstgt_Target_Gear_9_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // G10 is the last per-gear time table for the first wastegate system.
                    case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, "Wstgt_Target_Gear_10_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The wheelie tables lead with M_10 and carry M_100 in the second slot. The
                    // retard tables end in M_10, and the cut tables end in M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table",
                                           EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The yaw-rate retard table matches the height retard table.
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table",
                                           EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The height cut table ends in M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table",
                                           EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The yaw-rate cut table matches the height cut table.
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table",
                                           EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;


                    // The ten per-gear wastegate RPM tables pass M_1, M_1, M_1000, the same as the
                    // single wastegate target RPM table.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, "Wstgt_Target_Gear_7_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, "Wstgt_Target_Gear_8_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, "Wstgt_Target_Gear_9_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // G10 closes the per-gear RPM set for the first wastegate system.
                    case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, "Wstgt_Target_Gear_10_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The hard-cut RPM table passes M_1, M_10, M_1.
                    case RamParameterType.HardCut_RPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The auxiliary pump pulse time table passes M_1, M_10, M_100.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The line-lock pressure PWM table passes M_1, M_10, M_10.
                    case RamParameterType.LineLock_PWM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The maximum throttle position limit table passes M_1, M_100, M_10.
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The request type Gear_Change_Retard_Table reads
                    // Gear_Change_Retard_NEW_Table, with the same selectors as gear-change
                    // enrichment.
                    case RamParameterType.Gear_Change_Retard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, "Gear_Change_Retard_NEW_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The engine-temperature PWM duty table passes M_1, M_10, M_10. The label
                    // keeps the field's own spelling.
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // There are six traction-control TPS time tables, each passing M_10, M_100,
                    // M_10. Each has its own request type.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1",
                                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2",
                                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3",
                                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4",
                                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5",
                                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6",
                                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The six traction-control TPS RPM tables pass M_10, M_1, M_10. They differ
                    // from the time tables only in the second slot.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1",
                                            EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2",
                                    EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3",
                                    EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4",
                                    EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5",
                                    EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6",
                                    EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The six traction-control TPS speed tables use the same selectors as the RPM
                    // tables, though they are separate fields and request types.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1",
                                    EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2",
                                    EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3",
                                    EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4",
                                    EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5",
                                    EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6",
                                    EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel wastegate table passes M_1, M_10, M_1000.
                    case RamParameterType.FlexFuel_WsgtControl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The flex-fuel generic PWM table ends in M_10.
                    case RamParameterType.FlexFuel_GenPWM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel maximum-pressure alert table matches the flex-fuel wastegate
                    // table.
                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Each Nitro2 table uses the same selectors as its counterpart in the first
                    // nitro system. RPM control passes M_1, M_1, M_10.
                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro2 speed control matches nitro speed control.
                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro2 time control matches nitro time control: M_1, M_100, M_10.
                    case RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The label keeps the field's own spelling, Nitro2_Timingretard_Table.
                    case RamParameterType.Nitro2_TimingRetard_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro2 MAP enrichment passes M_1, M_1000, M_10.
                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table",
                                     EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro2 TPS enrichment passes M_1, M_10, M_10.
                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table",
                               EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro2 PWM-based enrichment passes M_1, M_10, M_10.
                    case RamParameterType.Nitro2_PWMBased_Enrichment:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment",
                               EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Nitro2 PWM-based retard matches Nitro2 PWM-based enrichment.
                    case RamParameterType.Nitro2_PWMBased_Retard:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard",
                               EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The VVTI MAP tables pass M_1000, M_1, M_10, the same as injection cylinder
                    // trim by MAP.
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table",
                               EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The VVTI TPS tables pass M_10, M_1, M_10.
                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table",
                               EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The exhaust MAP table matches the intake MAP table. Names keep the field
                    // spelling Exaust.
                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table",
                               EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The exhaust TPS table matches the intake TPS table.
                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table",
                               EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // The wastegate target speed table matches the wastegate target RPM table.
                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table",
                               EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The second wastegate system mirrors the first, selector for selector. Its
                    // RPM table label has the "Func_" prefix.
                    case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, "Func_Wstgt2_Target_RPM_Table",
                               EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The second wastegate time table matches the first wastegate time table.
                    case RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table, "Func_Wstgt2_Target_Time_Table",
                               EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Unlike its RPM and time siblings, this label has no "Func_" prefix.
                    case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, "Wstgt2_Target_Speed_Table",
                               EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The second wastegate dead-time table matches the first: M_100, M_1000,
                    // M_100.
                    case RamParameterType.WstgtCtrl2_DeadTime_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table, "Func_Wstgt2_DeadTime_Table",
                               EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // There are ten per-gear time tables for the second wastegate system, with the
                    // same selectors as the first system.
                    case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, "Wstgt2_Target_Gear_1_Time_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, "Wstgt2_Target_Gear_2_Time_Table",
                                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, "Wstgt2_Target_Gear_3_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, "Wstgt2_Target_Gear_4_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, "Wstgt2_Target_Gear_5_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, "Wstgt2_Target_Gear_6_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, "Wstgt2_Target_Gear_7_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, "Wstgt2_Target_Gear_8_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, "Wstgt2_Target_Gear_9_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // G10 ends the second system's per-gear time set.
                    case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, "Wstgt2_Target_Gear_10_Time_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // There are ten per-gear RPM tables for the second wastegate system, each M_1,
                    // M_1, M_1000.
                    case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, "Wstgt2_Target_Gear_1_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, "Wstgt2_Target_Gear_2_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, "Wstgt2_Target_Gear_3_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, "Wstgt2_Target_Gear_4_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, "Wstgt2_Target_Gear_5_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, "Wstgt2_Target_Gear_6_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, "Wstgt2_Target_Gear_7_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, "Wstgt2_Target_Gear_8_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, "Wstgt2_Target_Gear_9_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // G10 ends the second system's per-gear RPM set.
                    case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, "Wstgt2_Target_Gear_10_RPM_Table",
                                           EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The anti-lag opening table passes M_1, M_1, M_10.
                    case RamParameterType.ALS_Opening_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ALS_Opening_Table, "ALS_Opening_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The hard-cut gear table passes M_1 in all three slots.
                    case RamParameterType.HardCut_Gear_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_Gear_Table, "HardCut_Gear_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The label "Alert_MinOilPress_RPM_Table" is singular while the field is
                    // Alerts_MinOilPress_RPM_Table. EcuTableGetBuffer receives the label as
                    // written.
                    case RamParameterType.Alerts_MinOilPress_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, "Alert_MinOilPress_RPM_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The electronic-gate labels use "Func_EGate" while the fields use Egate. The
                    // RPM, time and speed selectors match the wastegate tables of the same kind.
                    case RamParameterType.Egate_Tar_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_RPM_Table, "Func_EGate_RPM_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Electronic-gate target time passes M_1, M_100, M_1000.
                    case RamParameterType.Egate_Tar_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Time_Table, "Func_EGate_Target_Time_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Electronic-gate target speed passes M_1, M_1, M_1000.
                    case RamParameterType.Egate_Tar_Speed_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Speed_Table, "Func_EGate_Target_Speed_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // There are ten per-gear electronic-gate time tables, matching the wastegate
                    // per-gear time selectors.
                    case RamParameterType.Egate_Tar_G1_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, "Func_EGate_Target_Gear_1_Time_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G2_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, "Func_EGate_Target_Gear_2_Time_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G3_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, "Func_EGate_Target_Gear_3_Time_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G4_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, "Func_EGate_Target_Gear_4_Time_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G5_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, "Func_EGate_Target_Gear_5_Time_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G6_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, "Func_EGate_Target_Gear_6_Time_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G7_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, "Func_EGate_Target_Gear_7_Time_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G8_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, "Func_EGate_Target_Gear_8_Time_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G9_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, "Func_EGate_Target_Gear_9_Time_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // G10 ends the electronic-gate per-gear time set.
                    case RamParameterType.Egate_Tar_G10_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, "Func_EGate_Target_Gear_10_Time_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // There are ten per-gear electronic-gate RPM tables, matching the wastegate
                    // per-gear RPM selectors.
                    case RamParameterType.Egate_Tar_G1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, "Func_EGate_Target_Gear_1_RPM_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, "Func_EGate_Target_Gear_2_RPM_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, "Func_EGate_Target_Gear_3_RPM_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, "Func_EGate_Target_Gear_4_RPM_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, "Func_EGate_Target_Gear_5_RPM_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, "Func_EGate_Target_Gear_6_RPM_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, "Func_EGate_Target_Gear_7_RPM_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, "Func_EGate_Target_Gear_8_RPM_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, "Func_EGate_Target_Gear_9_RPM_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // G10 ends the electronic-gate per-gear RPM set.
                    case RamParameterType.Egate_Tar_G10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, "Func_EGate_Target_Gear_10_RPM_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // Electronic-gate target position by RPM passes M_1, M_1, M_100.
                    case RamParameterType.EGateCtrl_Target_Position_RPM:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, "Func_EGateCtrl_Target_Position_RPM",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The two flow tables pass M_1, M_100, M_100.
                    case RamParameterType.EGate1Ctrl_Flow_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, "Func_EGate1Ctrl_Flow_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // The second gate's flow table matches the first.
                    case RamParameterType.EGate2Ctrl_Flow_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, "Func_EGate2Ctrl_Flow_Table",
                                    EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100));
                        break;

                    // There are eleven ETC opening tables, GN and G1 to G10, each passing M_1,
                    // M_10, M_10. Each has its own request type.
                    case RamParameterType.ETC_Open_GN_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, "ETC_Open_GN_RPM_Table",
                                   EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, "ETC_Open_G1_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, "ETC_Open_G2_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, "ETC_Open_G3_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, "ETC_Open_G4_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, "ETC_Open_G5_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, "ETC_Open_G6_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, "ETC_Open_G7_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, "ETC_Open_G8_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Open_G9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, "ETC_Open_G9_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // G10 ends the ETC opening set.
                    case RamParameterType.ETC_Open_G10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, "ETC_Open_G10_RPM_Table",
                                 EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The LED configuration block comes from a parameterless helper, like the
                    // other config blocks.
                    case RamParameterType.LedsConfig:
                        buffer.Add(LedsConfigGetBuffer());
                        break;

                    // The two LED bar tables pass M_1 in all three slots.
                    case RamParameterType.LedBar_Color_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The request type LedBar_RPM_Tbl reads LedBar_RPM_NEW_Table.
                    case RamParameterType.LedBar_RPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, "LedBar_RPM_NEW_Table",
                            EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The security configuration block comes from SecurityConfigGetBuffer, which
                    // takes no arguments.
                    case RamParameterType.SecurityConfig:
                        buffer.Add(SecurityConfigGetBuffer());
                        break;

                    // This request type is served by a different helper from LogConfig.
                    case RamParameterType.FTManager_DataloggerSettings:
                        buffer.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;

                    // Any RamParameterType without a case returns null instead of an empty buffer
                    // or an exception. Callers must check for null before sending.
                    default:
                        buffer = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The original exception is kept as InnerException, and the message names the
                // request type, for example "GetBuffer error in Inj_Fase". The wrapper is a plain
                // Exception, so a caller that catches OverflowException or another specific type
                // directly will not match it.
                Exception e = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                // The wrapper's stack trace starts here. The helper's original trace stays
                // available through InnerException.
                throw e;
            }

            // When any helper throws partway through, including in the middle of the 32 output
            // pieces, control leaves through the catch. A partly filled buffer is therefore never
            // returned; the result is either complete or null.
            return buffer;
        }
    }
}
