/*
 * Builds the byte buffer for one adjustment block chosen by a RamParameterType value, reading the
 * current values held under Ajuste. Each case hands one source object to a builder helper and
 * appends what it returns to a single ByteArray: config blocks, one output or input sensor, a
 * single fast-adjust number, or one EcuTable with three ValueTypeEnum arguments. Only the selected
 * case runs, so each call yields one block. Values the switch does not list give null, not an
 * empty buffer. Any exception thrown while building is wrapped in a new one that names the
 * parameter, with the cause kept as the inner exception.
 */
using System;

using FTManager_Bll.Util;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.Sensors;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_156 : IConverter
    {
        #region GetBuffer

        /// <summary>
        /// Returns the serialized form of the block named by ramParameter. A listed value gives a
        /// ByteArray filled by the matching case. An unlisted value gives null. A failure raises an
        /// Exception whose message names the parameter. The data comes from Ajuste at the moment of
        /// the call, so the buffer shows whatever the adjustment objects hold then. The method
        /// keeps no state of its own between calls.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Starts empty so that each case can append one or more pieces with Add. The
            // OutputConfig case relies on this to concatenate its 32 sub-buffers in sequence.
            ByteArray result = new ByteArray();

            // The try covers the whole switch, so an exception from any helper, or from the Int16
            // conversion in the fast-adjust cases, reaches the single catch below and gets the
            // parameter name attached.
            try
            {
                // Exactly one case body runs per call, and each case is independent of the others.
                // A caller that needs several blocks calls GetBuffer once per RamParameterType.
                // The order of the cases inside the switch does not affect the result; only the
                // matched value does.
                switch (ramParameter)
                {
                    // The engine configuration block comes from a parameterless helper. It reads
                    // its own data, so this case passes nothing in and appends the helper's whole
                    // result.
                    case RamParameterType.EngineConfig:
                        result.Add(ConfigGetBuffer());
                        break;
                    // The output configuration is the only case here that concatenates many helper
                    // results. The byte order of the result follows the order of these Add calls
                    // exactly, so inserting, removing or reordering a line changes the layout of
                    // the whole block.
                    case RamParameterType.OutputConfig:
                        // Each call pairs an output config object with a string literal equal to
                        // that member's name. The string is written by hand and not derived from
                        // the object, so renaming a member does not update it.
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        // The B outputs follow directly after A8, which means the first eight
                        // entries of the buffer are A1 to A8 and entries nine to sixteen are B1 to
                        // B8.
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // C1 to C4 come before the remaining A outputs, not after them. The
                        // sequence is not grouped by letter, and it has to stay in exactly this
                        // order for the layout to hold.
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // A9 to A16 are the entries from 21 to 28 in the concatenated block. They
                        // are placed after C4 and not next to A1 to A8.
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // C5 to C8 close the block. That makes 32 sub-buffers in total: 8 A, 8 B,
                        // 4 C, 8 A and then 4 C.
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        break;
                    // Input sensors are fetched one per call. Each of the twenty SensorNConfig
                    // values appends a single InSensorGetBuffer result for Config_In_N, paired
                    // with the literal name of that member. Unlike the outputs, these are never
                    // concatenated.
                    case RamParameterType.Sensor1Config:
                        // The string names the same member that is passed as the first argument.
                        // In every sensor case the number in the enum label, the member and the
                        // string agree.
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                        break;
                    case RamParameterType.Sensor2Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;
                    case RamParameterType.Sensor3Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;
                    case RamParameterType.Sensor4Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;
                    case RamParameterType.Sensor5Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;
                    case RamParameterType.Sensor6Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;
                    case RamParameterType.Sensor7Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;
                    case RamParameterType.Sensor8Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;
                    case RamParameterType.Sensor9Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;
                    case RamParameterType.Sensor10Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;
                    case RamParameterType.Sensor11Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;
                    case RamParameterType.Sensor12Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;
                    case RamParameterType.Sensor13Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;
                    case RamParameterType.Sensor14Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;
                    case RamParameterType.Sensor15Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;
                    case RamParameterType.Sensor16Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;
                    case RamParameterType.Sensor17Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;
                    case RamParameterType.Sensor18Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;
                    case RamParameterType.Sensor19Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;
                    // Sensor20Config is the last input sensor handled here. Any sensor number
                    // beyond it has no case and falls through to the default, which returns null.
                    case RamParameterType.Sensor20Config:
                        result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;
                    // The interface configuration has its own parameterless helper and is appended
                    // whole.
                    case RamParameterType.InterfaceConfig:
                        result.Add(InterfaceGetBuffer());
                        break;
                    // The three secondary dashboards each map to a separate helper instead of one
                    // helper taking an index. Adding a fourth therefore needs both a new case and
                    // a new helper.
                    case RamParameterType.Dashboard_Secondary_1:
                        result.Add(DashSecondary_1_GetBuffer());
                        break;
                    case RamParameterType.Dashboard_Secondary_2:
                        result.Add(DashSecondary_2_GetBuffer());
                        break;
                    case RamParameterType.Dashboard_Secondary_3:
                        result.Add(DashSecondary_3_GetBuffer());
                        break;
                    // The CAN and sensor settings blocks each come from a parameterless helper,
                    // appended as a single piece like the other config blocks.
                    case RamParameterType.CanSettings:
                        result.Add(CanSettingsGetBuffer());
                        break;
                    case RamParameterType.SensorsSettings:
                        result.Add(SensorsSettingsGetBuffer());
                        break;
                    // LogConfig is served by DataloggerGetBuffer. It is a different block from
                    // FTManager_DataloggerSettings further down, which uses
                    // DataloggerFTManagerSettingsGetBuffer.
                    case RamParameterType.LogConfig:
                        result.Add(DataloggerGetBuffer());
                        break;

                    // The three fast-adjust cases append one 16-bit number instead of a table. The
                    // stored value is divided by 0.1, and the double quotient is converted to
                    // Int16. For example, a stored 1.5 becomes 15, and -2.0 becomes -20.
                    case RamParameterType.InjFastAdjustA:
                        // Convert.ToInt16 on a double rounds to the nearest integer, with
                        // midpoints going to the even neighbour; it does not truncate. This
                        // absorbs tiny floating-point errors in the division. A quotient outside
                        // -32768 to 32767, such as a stored 3300 giving 33000, throws
                        // OverflowException, which the catch wraps.
                        result.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                        break;
                    // Same conversion as bank A, applied to the B fast-adjust value. The numbers
                    // follow the same range and rounding rules.
                    case RamParameterType.InjFastAdjustB:
                        result.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                        break;
                    // The ignition fast adjust is read from IgnTables, not InjTables, but it is
                    // scaled the same way. For example, 0.3 gives 3.
                    case RamParameterType.IgnFastAdjust:
                        result.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                        break;
                    // From here on, most cases serialize one EcuTable through EcuTableGetBuffer.
                    // Each call passes the table, a literal name string and three ValueTypeEnum
                    // values that differ from table to table. The legacy cases take the same three
                    // values as their current counterparts below.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // The main MAP tables pass M_1, M_1000, M_1000. That is the same triple as
                        // the current Inj_Main_MAP_TableA case, so the legacy and current forms
                        // are built with identical arguments.
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The main TPS tables, both legacy and current, pass M_1, M_10, M_1000. They
                    // differ from the MAP variants only in the second value.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The legacy auxiliary RPM table passes M_1, M_1, M_10. There is no current
                    // auxiliary RPM case in this switch.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The current main MAP tables read different members, named _A_Table and
                    // _B_Table, from the legacy ones. The enum labels differ only by the missing
                    // _Legacy suffix.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_MAP_TableB:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_TPS_TableA:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_TPS_TableB:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The TPS idle table uses M_1, M_1, M_1000. So not every table with TPS in its
                    // name carries M_10 in its argument list.
                    case RamParameterType.Inj_TPSIdle_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The auxiliary MAP table keeps M_1000 in second place like the main MAP
                    // tables, but ends with M_10 instead of M_1000.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_TPS_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The auxiliary engine and air temperature tables share the triple M_1, M_10,
                    // M_10. They match the auxiliary TPS table just above.
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The member name, and the matching string, are spelled Inj_FirtPulse_Table,
                    // while the enum label reads Inj_FirstPulse_Table. The string must keep the
                    // member's spelling.
                    case RamParameterType.Inj_FirstPulse_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Inj_EngineStart_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Post-start enrichment is one of the few injection tables with M_10 in the
                    // first position. Its triple is M_10, M_1, M_10.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The two cylinder-trim tables differ in the first value: the RPM one passes
                    // M_1, and the MAP one passes M_1000, followed by the shared M_1, M_10.
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The fast and decay pulse tables share the triple M_10, M_1, M_1000.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The dead time tables for banks A and B pass M_1, M_100, M_1000. This is the
                    // same triple the lambda time table uses further down.
                    case RamParameterType.Inj_DeadTime_TableA:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_DeadTime_TableB:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Inj_Fase is serialized like the RPM-only tables, with M_1, M_1, M_10.
                    case RamParameterType.Inj_Fase:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The lambda targets follow the main tables' pattern: the MAP version passes
                    // M_1, M_1000, M_1000 and the TPS version passes M_1, M_10, M_1000.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The closed-loop tables for A and B end with M_10 instead of M_1000. MAP uses
                    // M_1, M_1000, M_10 and TPS uses M_1, M_10, M_10, and the lambda-limit tables
                    // repeat these two triples.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Four lambda timing tables follow, with triples of M_1, M_100, M_1000; M_1,
                    // M_1, M_1000; M_100, M_1, M_1000; and M_1, M_100, M_10. The time-stage table
                    // is the only one with M_100 first.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // In the flex-fuel MAP tables M_1000 moves to the first position, as in
                    // M_1000, M_10, M_10. The TPS versions put M_10 first instead.
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Start-prime and fast flex-fuel tables both pass M_1, M_10, M_10.
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_FlexFuel_Fast_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The flex-fuel lambda tables end with M_1000, while the main flex-fuel tables
                    // end with M_10. MAP passes M_1000, M_10, M_1000 and TPS passes M_10, M_10,
                    // M_1000.
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The ProNitro cases read from three sources. The injection tables come from
                    // InjTables, the ignition table from IgnTables, and the stage and cut tables
                    // from FuncTables.
                    case RamParameterType.Inj_ProN_TableA:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_ProN_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ProNitro stage-time table and the injection-off and ignition-off tables
                    // pass M_1, M_1, M_100. The stage RPM table passes M_1 in all three positions.
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;
                    // The legacy ignition tables read IgnTables members. Their MAP and TPS triples
                    // equal the current auxiliary ignition ones below: M_1, M_1000, M_10 and M_1,
                    // M_10, M_10.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ignition main and auxiliary MAP tables end with M_10, while the
                    // injection main MAP tables end with M_1000. The first two values are the
                    // same.
                    case RamParameterType.Ign_Main_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Main_TPS_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Ignition cylinder trim is built with the same M_1, M_1, M_10 triple as the
                    // injection RPM cylinder trim.
                    case RamParameterType.Ign_CylinderTrim_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The dwell table passes M_1, M_100, M_1000. The voltage-based dwell table
                    // keyed by Map passes M_1000 first instead of M_1.
                    case RamParameterType.Ign_Dwell_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The rotary time-split tables reuse the MAP and TPS triples of the other
                    // ignition tables.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The energy table is the only ignition table here that passes M_1000 in
                    // second place and M_1 last.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The enum label Ign_Startup_Table maps to the member Ign_Startup_Temp_Table,
                    // and the string follows the member name.
                    case RamParameterType.Ign_Startup_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ignition flex-fuel main tables take exactly the same triples as the
                    // injection flex-fuel main tables.
                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_MechFuel_Stages_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The function tables start here, and all of them are read from FuncTables.
                    // The time-based rev limiter passes M_1, M_100, M_1, and the timing-retard and
                    // enrichment tables that follow it end with M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Time_TimingRetard_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Time_Enrichment_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The nitro and boost controllers each come in RPM, time and speed variants.
                    // The time variant always has M_100 in the middle, and the RPM and speed
                    // variants have M_1 there; all three end with M_10.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The two-step spool table follows the MAP pattern of M_1, M_1000, M_10.
                    case RamParameterType.Two_Step_Spool_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Nitro timing retard and enrichment use the same triples as the Nitro2 tables
                    // further down. A change to one set's arguments is not picked up by the other.
                    case RamParameterType.Nitro_TimingRetard_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ETC slew and reference tables share M_1, M_10, M_10 with the idle
                    // target-position tables that follow.
                    case RamParameterType.ETC_Slew_Control_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Ref_Control_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Idle_Target_Pos_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The idle post-start position table passes M_1, M_1, M_10, and the two idle
                    // RPM tables end with M_1.
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Idle_Target_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Idle_PostStart_RPMTable:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Gear_Retard_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The crankshaft and driveshaft time tables all have M_100 in the middle. The
                    // retard-value tables end with M_10, and the RPM, speed, rev-limiter and cut
                    // tables end with M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Gear_Enrich_Table sits among the driveshaft cases. Because only the matched
                    // value counts, its position in the switch has no effect on the output.
                    case RamParameterType.Gear_Enrich_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Gear change enrichment follows the time-table pattern of M_1, M_100, M_10.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The three time-based cut tables, for crank rev limit, drive rev limit and
                    // drive speed limit, share M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // In this case and the next two, the string adds a Func_ prefix that the
                    // member name lacks. In the other cases the string repeats the member name.
                    // The string is passed as written and not derived from the member.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Wstgt_DeadTime_Table:
                        // The wastegate dead-time table has an unusual triple, M_100, M_1000,
                        // M_100. It is the only case with M_100 in both the first and the last
                        // position.
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The generic PWM output MAP control table passes the MAP triple M_1, M_1000,
                    // M_10.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The six per-gear wastegate time tables all pass M_1, M_100, M_1000, the same
                    // triple as Wstgt_Target_Time_Table.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The wheelie tables start with M_10. The retard tables end with M_10 and the
                    // cut tables end with M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The six per-gear wastegate RPM tables pass M_1, M_1, M_1000, matching
                    // Wstgt_Target_RPM_Table and the wastegate speed table.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // These single tables each take their own triple. HardCut_RPM_Table ends with
                    // M_1, and the aux pump pulse table ends with M_100.
                    case RamParameterType.HardCut_RPM_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.LineLock_PWM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Gear_Change_Retard_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_Table, "Gear_Change_Retard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Eighteen traction-control tables follow: TPS against time, RPM and speed,
                    // six of each. Every one starts and ends with M_10. The time group has M_100
                    // in the middle, and the RPM and speed groups have M_1 there.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The six RPM traction tables share M_10, M_1, M_10 with the six speed tables
                    // below.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The flex-fuel wastegate table and the maximum-pressure alert table end with
                    // M_1000. The flex-fuel generic PWM table ends with M_10.
                    case RamParameterType.FlexFuel_WsgtControl_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.FlexFuel_GenPWM_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The Nitro2 tables repeat, case for case, the triples of the matching nitro
                    // tables above. The controllers pass M_1, M_1, M_10, or M_1, M_100, M_10 for
                    // time, and the enrichment and PWM tables follow the same MAP and TPS
                    // patterns.
                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_TimingRetard_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_PWMBased_Enrichment:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_PWMBased_Retard:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The VVTI members and enum labels spell the exhaust tables as Exaust, and the
                    // strings do too. The MAP tables pass M_1000, M_1, M_10 and the TPS tables
                    // pass M_10, M_1, M_10.
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The LED configuration block has its own helper. The two LED bar tables that
                    // follow pass M_1 in all three positions.
                    case RamParameterType.LedsConfig:
                        result.Add(LedsConfigGetBuffer());
                        break;
                    case RamParameterType.LedBar_Color_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.LedBar_RPM_Tbl:
                        result.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The security configuration is produced entirely by its helper and appended
                    // as one piece.
                    case RamParameterType.SecurityConfig:
                        result.Add(SecurityConfigGetBuffer());
                        break;
                    // The FTManager datalogger settings are a separate block from LogConfig and
                    // are built by their own helper.
                    case RamParameterType.FTManager_DataloggerSettings:
                        result.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;

                    // Any RamParameterType value without a case ends up here, including values
                    // added to the enum later and numbers cast to the enum that match no member.
                    default:
                        // The empty ByteArray is dropped and null is returned. A caller can
                        // therefore tell an unsupported parameter from a block that built
                        // successfully but came out short, but it has to check for null before
                        // using the result.
                        result = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The message is built from ramParameter.ToString(). That gives the enum member
                // name, or the plain number for a value that matches no member. The original
                // exception is kept as InnerException so its type and stack trace stay available.
                Exception newEx = new Exception($"GetBuffer error in {ramParameter.ToString()}", ex);
                // A new exception is thrown, so its own stack trace starts in GetBuffer. The trace
                // from the failing helper or conversion is found only through InnerException.
                throw newEx;
            }

            // Reached only when no exception was thrown. It returns either the filled ByteArray or
            // null from the default case.
            return result;
        }

        #endregion
    }
}
