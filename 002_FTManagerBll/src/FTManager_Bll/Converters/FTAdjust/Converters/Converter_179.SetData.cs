/*
 * Routes one block of bytes, tagged with a RamParameterType, into the matching part of the shared
 * Ajuste settings object. SetData switches on the parameter. Configuration blocks go whole to
 * helper methods of this partial class, and the output block is cut into consecutive fixed-size
 * slices through one shared index. Each fast-adjust value is read from the buffer and scaled by
 * 0.1, and nearly every other case passes a table object and three EcuTable.ValueTypeEnum choices
 * to EcuTableSetData. A parameter with no case passes through untouched, and any exception raised
 * on the way is rethrown wrapped with the parameter's name.
 */
using FTManager_Bll.FTAdjust;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Handles parameters that the FTAdjust v1.7.9 can understand and convert.
    /// Must know how to convert to data understandable by FTManager v1.7.9.
    /// Handles data that the FTManager v1.7.9 understands
    /// Must know how to convert to data understandable by FTAdjust v1.7.9
    /// </summary>
    public partial class Converter_179 : IConverter
    {
        /// <summary>
        /// The caller's choice of ramParameter alone decides how buffer is read, because the bytes
        /// are never inspected here to detect their kind. Most cases pass the buffer whole to their
        /// helper. OutputConfig cuts it into slices, and the fast-adjust cases read one value from
        /// it. Nothing is returned, so the result of a call is whatever the chosen branch writes,
        /// mostly into members of Ajuste.
        /// </summary>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // Every branch runs inside this try, so a failure in a helper, in slicing or in
            // ToShort reaches the catch below and is reported with the parameter's name. Writes
            // that a branch made before the failure are not rolled back. For example, if the tenth
            // output slice throws, the first nine OutSensorSetData calls have already run.
            try
            {

                // Each case ends in break and none shares a body, so exactly one branch runs per
                // call. The compiler rejects two case labels with the same constant, so the order
                // of cases has no effect on which one runs. There is no default branch: a
                // RamParameterType without a case returns normally and changes nothing. A new enum
                // value therefore needs its own case here, or its data is dropped without any
                // error.
                switch (ramParameter)
                {
                    // ###############################################################################################################################################
                    // ################################################################ ENGINE CONFIG ################################################################
                    // ###############################################################################################################################################

                    case RamParameterType.EngineConfig:
                        // EngineConfig, EngineConfig_v2 and EngineConfig_v3 are separate enum
                        // values, each with its own helper. The buffer is passed on whole, and the
                        // enum value alone decides which helper parses the bytes.
                        ConfigSetData(buffer);
                        break;
                    case RamParameterType.EngineConfig_v2:
                        // The v2 layout goes to its own helper. Sending a v2 buffer under
                        // EngineConfig would make ConfigSetData parse it instead, because nothing
                        // here checks the length or content of the buffer.
                        Config_V2_SetData(buffer);
                        break;
                    case RamParameterType.EngineConfig_v3:
                        // The v3 layout is handled the same way, with the whole buffer and no
                        // slicing, by Config_V3_SetData.
                        Config_V3_SetData(buffer);
                        break;

                    // ###############################################################################################################################################
                    // ################################################################ OUTPUTS CONFIG ###############################################################
                    // ###############################################################################################################################################

                    case RamParameterType.OutputConfig:

                        // idx is declared in the switch body without braces, so its scope is the
                        // whole switch block. No other case may declare a local named idx, and no
                        // other case can use this one before this assignment. It starts at 0, so
                        // the first slice is taken from the start of the buffer.
                        int idx = 0;

                        // idx is passed by ref to every SubArrayFromRefIdx call, so wherever one
                        // call leaves it is where the next call starts. The order of these calls
                        // therefore decides which slice of the buffer each output receives. Each
                        // call asks for InOutSensors.SENSOR_OUT_SIZE bytes. The label string
                        // passed with each slice matches the property name, and every call here
                        // keeps that pairing.
                        OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A2 takes the second slice, directly after Config_A1's. Reordering
                        // these two lines would swap the data the two outputs receive, with no
                        // error raised.
                        OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A5 is the fifth slice. The first eight calls cover A1 to A8 in
                        // numeric order.
                        OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        // The B group follows A8, so Config_B1 is the ninth slice read, not a
                        // slice after A16.
                        OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        // Config_B5 is the thirteenth slice. B1 to B8 occupy slices nine to
                        // sixteen in numeric order.
                        OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        // The C group is split into two parts. C1 to C4 come here as slices
                        // seventeen to twenty, and C5 to C8 come last.
                        OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A9 is the twenty-first slice, read after C1 to C4 and not
                        // directly after A8. A new output placed by name order rather than by this
                        // sequence would shift every later slice.
                        OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A13 is the twenty-fifth slice. A9 to A16 fill slices twenty-one
                        // to twenty-eight.
                        OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C5 resumes the C group after A16 as the twenty-ninth slice.
                        OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C8 is the thirty-second and final slice. The block is read as
                        // thirty-two consecutive slices of SENSOR_OUT_SIZE each, so a shorter
                        // buffer can only affect the calls near the end. Any exception that raises
                        // is wrapped by the catch below.
                        OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref idx, InOutSensors.SENSOR_OUT_SIZE));



                        // Nothing checks here whether bytes remain after the thirty-second slice,
                        // so any trailing data in the buffer is left unread.
                        break;

                    // ###############################################################################################################################################
                    // ################################################################ EV CONFIG ####################################################################
                    // ###############################################################################################################################################

                    case RamParameterType.EVConfig:
                        // EVConfig goes to a single helper with the whole buffer, like the engine
                        // configuration cases.
                        Config_EV_SetData(buffer);
                        break;

                    // ###############################################################################################################################################
                    // ########################################################## INPUTS CONFIGURATION ###############################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Sensor1Config:
                        // Each input sensor has its own RamParameterType, and the buffer is passed
                        // whole, not sliced. Each call carries one sensor's data. The label string
                        // again matches the Ajuste.IOSensors property name, as with the outputs.
                        InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                        break;
                    case RamParameterType.Sensor2Config:
                        // The second input follows the same pattern. Only the target property and
                        // the label change from case to case.
                        InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
                        break;
                    case RamParameterType.Sensor3Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
                        break;
                    case RamParameterType.Sensor4Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
                        break;
                    case RamParameterType.Sensor5Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
                        break;
                    case RamParameterType.Sensor6Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
                        break;
                    case RamParameterType.Sensor7Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
                        break;
                    case RamParameterType.Sensor8Config:
                        // Sensor8Config maps to Config_In_8. In every input case the number in the
                        // enum name matches the number in the property and the label.
                        InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
                        break;
                    case RamParameterType.Sensor9Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
                        break;
                    case RamParameterType.Sensor10Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                        break;
                    case RamParameterType.Sensor11Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                        break;
                    case RamParameterType.Sensor12Config:
                        // Sensor12Config maps to Config_In_12. Keep the enum number, the property
                        // number and the label in step when copying one of these cases.
                        InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer);
                        break;
                    case RamParameterType.Sensor13Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer);
                        break;
                    case RamParameterType.Sensor14Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer);
                        break;
                    case RamParameterType.Sensor15Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer);
                        break;
                    case RamParameterType.Sensor16Config:
                        // Sensor16Config maps to Config_In_16, following the same
                        // one-buffer-per-sensor rule.
                        InSensorSetData(Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer);
                        break;
                    case RamParameterType.Sensor17Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer);
                        break;
                    case RamParameterType.Sensor18Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer);
                        break;
                    case RamParameterType.Sensor19Config:
                        InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer);
                        break;
                    case RamParameterType.Sensor20Config:
                        // Sensor20Config is the last of the twenty input cases. An input beyond
                        // twenty has no case here and would be ignored by the switch.
                        InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                        break;

                    // ###############################################################################################################################################
                    // ################################################################# INTERFACE CONFIG ############################################################
                    // ###############################################################################################################################################
                    case RamParameterType.InterfaceConfig:
                        // The interface configuration is parsed entirely by InterfaceSetData from
                        // the whole buffer.
                        InterfaceSetData(buffer);
                        break;

                    // ###############################################################################################################################################
                    // ########################################################### DASH SECONDARY CONFIG #############################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Dashboard_Secondary_1:
                        // Each of the three secondary dashboard blocks has its own enum value and
                        // its own helper, so they can be set independently.
                        DashSecondary_1_SetData(buffer);
                        break;

                    case RamParameterType.Dashboard_Secondary_2:
                        // The second secondary dashboard block goes to its own helper. Sending its
                        // buffer under the first or third value would hand it to the wrong parser.
                        DashSecondary_2_SetData(buffer);
                        break;

                    case RamParameterType.Dashboard_Secondary_3:
                        // The third secondary dashboard block is handled the same way as the other
                        // two.
                        DashSecondary_3_SetData(buffer);
                        break;

                    // ###############################################################################################################################################
                    // ############################################################# CAN BUS CONFIG ##################################################################
                    // ###############################################################################################################################################
                    case RamParameterType.CanSettings:
                        // CAN bus settings arrive as one block and are parsed by
                        // CanSettingsSetData.
                        CanSettingsSetData(buffer);
                        break;

                    // ###############################################################################################################################################
                    // ####################################################### SENSORS SETTINGS CONFIG ###############################################################
                    // ###############################################################################################################################################
                    case RamParameterType.SensorsSettings:
                        // Sensor settings are a single block, separate from the per-sensor
                        // SensorNConfig cases above.
                        SensorsSettingsSetData(buffer);
                        break;

                    // ###############################################################################################################################################
                    // ####################################################### DATALOGGER CONFIG #####################################################################
                    // ###############################################################################################################################################
                    case RamParameterType.LogConfig:
                        // LogConfig goes to DataloggerSetData. This is a different helper from the
                        // FTManager_DataloggerSettings case at the end of the switch.
                        DataloggerSetData(buffer);
                        break;

                    // ###############################################################################################################################################
                    // ###################################################### INJECTION FAST ADJUST ##################################################################
                    // ###############################################################################################################################################
                    case RamParameterType.InjFastAdjustA:
                        // The value read by buffer.ToShort() is widened to double and multiplied
                        // by 0.1, so a raw 25 becomes 2.5 and a raw -15 becomes -1.5. The product
                        // is a double, so some results carry binary rounding; a raw 3 gives
                        // 0.30000000000000004.
                        Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1; //Resolution
                        break;

                    case RamParameterType.InjFastAdjustB:
                        // Bank B uses the same 0.1 scale as bank A. A buffer read for one bank
                        // gives the same number if sent under the other, so only the enum value
                        // decides which property changes.
                        Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1; //Resolution
                        break;

                    // ###############################################################################################################################################
                    // ########################################################### INJECTION LEGACY ##################################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // Every table case hands EcuTableSetData the target table, the same
                        // ramParameter it received and three EcuTable.ValueTypeEnum values. Their
                        // order is fixed by the callee's parameters, so swapping two of them
                        // changes how the buffer is converted. The legacy MAP table A uses M_1,
                        // M_1000, M_1000.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        // Legacy MAP table B uses the same three value types as table A, so both
                        // banks are converted identically.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        // The legacy TPS tables differ from the legacy MAP tables only in the
                        // second value type, M_10 instead of M_1000.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        // Legacy TPS table B repeats table A's value types, M_1, M_10, M_1000.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        // The legacy auxiliary RPM table uses M_1, M_1, M_10. This triple also
                        // appears in many RPM-named tables further down.
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ################################################################# INJECTION ###################################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Inj_Main_MAP_TableA:
                        // The current main MAP table A uses the same M_1, M_1000, M_1000 triple as
                        // its legacy counterpart. Only the target property and the enum value
                        // distinguish the two.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_MAP_TableB:
                        // Main MAP table B matches table A and the legacy MAP tables.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableA:
                        // Main TPS table A keeps the legacy TPS triple, M_1, M_10, M_1000.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB:
                        // Main TPS table B is identical to table A apart from its target.
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_TPSIdle_Table:
                        // The TPS idle table uses M_1 in the second position, where the main TPS
                        // tables use M_10.
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Aux_MAP_Table:
                        // The auxiliary MAP table keeps M_1000 in the second position but ends
                        // with M_10, not the M_1000 of the main MAP tables.
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_Aux_TPS_Table:
                        // The auxiliary TPS, engine temperature and air temperature tables all
                        // share M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        // The engine temperature table has the same value types as the auxiliary
                        // TPS table.
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        // The air temperature table repeats the M_1, M_10, M_10 triple of the two
                        // cases above.
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_FirstPulse_Table:
                        // The target property name is spelled Inj_FirtPulse_Table while the enum
                        // value is Inj_FirstPulse_Table. Searches for one name will not find the
                        // other. The third value type here is M_1.
                        EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Inj_EngineStart_Table:
                        // The engine start table shares the auxiliary tables' M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        // The post-start enrichment table is the first injection table here with
                        // M_10 in the first position. Its triple is M_10, M_1, M_10.
                        EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        // The three cylinder trim tables end in M_10 but differ in the first
                        // position. The RPM table has M_1, the MAP table M_1000 and the Time table
                        // M_100.
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        // The cylinder trim MAP table puts M_1000 first. The other MAP-named
                        // injection tables carry M_1000 in the second position instead.
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_CylinderTrim_Time_Table:
                        // The cylinder trim Time table carries M_100 in the first position, with
                        // M_1 and M_10 after it.
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_FastInjectPulse_Table:
                        // The fast pulse and decay pulse tables share M_10, M_1, M_1000.
                        EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        // The decay pulse table uses exactly the fast pulse triple.
                        EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_DeadTime_TableA:
                        // Dead time tables A and B share M_1, M_100, M_1000. This is also the
                        // triple used by the dwell table in the ignition section.
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_DeadTime_TableB:
                        // Dead time table B is converted exactly like table A.
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Fase:
                        // Inj_Fase uses M_1, M_1, M_10, the same triple as the legacy auxiliary
                        // RPM table.
                        EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_Map_Lambda_Table:
                        // The lambda target MAP table uses the main MAP triple, M_1, M_1000,
                        // M_1000.
                        EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Tps_Lambda_Table:
                        // The lambda target TPS table uses the main TPS triple, M_1, M_10, M_1000.
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        // The closed loop MAP tables end in M_10, unlike the lambda target MAP
                        // table that ends in M_1000.
                        EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        // Closed loop MAP table B matches table A.
                        EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        // The closed loop TPS tables use M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        // Closed loop TPS table B matches table A.
                        EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        // The lambda limit MAP table matches the closed loop MAP triple.
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        // The lambda limit TPS table matches the closed loop TPS triple.
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        // The lambda time table uses M_1, M_100, M_1000, like the dead time
                        // tables.
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        // The lambda RPM stage table has M_1 in both leading positions, with
                        // M_1000 last.
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        // The lambda time stage table moves M_100 to the first position: M_100,
                        // M_1, M_1000.
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        // The lambda time limits table keeps M_100 second but ends with M_10,
                        // where the lambda time table ends with M_1000.
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        // The flex fuel main MAP table puts M_1000 first, followed by M_10 and
                        // M_10.
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        // The flex fuel main TPS table uses M_10 in all three positions. This
                        // triple is shared only with the flex fuel ignition TPS table below.
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        // The flex fuel start prime and fast tables use M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_FlexFuel_Fast_Table:
                        // The flex fuel fast table matches the start prime table.
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        // The flex fuel lambda MAP table keeps the main MAP's leading M_1000 but
                        // ends with M_1000 instead of M_10.
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        // The flex fuel lambda TPS table has M_10, M_10, M_1000, differing from
                        // the flex fuel main TPS table only in the last position.
                        EcuTableSetData(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // ###############################################################################################################################################
                    // ############################################# FUNCTION - AUTO GEARBOX #########################################################################
                    // ###############################################################################################################################################
                    case RamParameterType.AutoGBox_GearChange_Tbl:
                        // These tables live in Ajuste.FuncTables rather than InjTables. The gear
                        // change table ends with M_1, while the three line pressure tables and the
                        // accumulator table end with M_10.
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_GearChange_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.AutoGBox_LnPres_Tbl:
                        // The line pressure table uses M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        // The temperature trim table is converted like the base line pressure
                        // table.
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        // The change trim table uses the same triple again.
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.AutoGBox_Accumulator_Tbl:
                        // The accumulator table shares the line pressure triple.
                        EcuTableSetData(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    /*Function Lockup*/
                    case RamParameterType.Lockup_Tbl:
                        // The lockup table uses the gear change triple, M_1, M_10, M_1.
                        EcuTableSetData(Ajuste.FuncTables.Lockup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // ###############################################################################################################################################
                    // ###################################################### FUNCTION - PRO NITROUS OXIDE ###########################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Inj_ProN_TableA:
                        // The nitrous cases mix targets. The first three write to InjTables, the
                        // next to IgnTables and the last four to FuncTables, so the section
                        // heading does not tell where a case writes. Table A uses M_1, M_1,
                        // M_1000.
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_ProN_Press_Tbl:
                        // The pressure table uses M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        // The cylinder table uses M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_ProN_Tbl:
                        // This nitrous case writes into IgnTables, using the same triple as the
                        // cylinder table above.
                        EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ProN_Stages_Time_Tbl:
                        // The stages time table puts M_100 in the third position, not the second
                        // as the other time-named function tables do.
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        // The stages RPM table uses M_1 in all three positions.
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        // The injection-off table shares the stages time triple, M_1, M_1, M_100.
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        // The ignition-off table is converted exactly like the injection-off
                        // table.
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    // ###############################################################################################################################################
                    // ################################################################# IGNITION ####################################################################
                    // ###############################################################################################################################################
                    case RamParameterType.IgnFastAdjust:
                        // The ignition fast adjust uses the same short-times-0.1 rule as the
                        // injection fast adjusts, so a raw -20 becomes -2.0. It is a single value,
                        // not a table.
                        Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1; //Resolution
                        break;

                    // IGN LEGACY
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        // The legacy main RPM ignition table uses M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        // The legacy auxiliary MAP ignition table uses M_1, M_1000, M_10, the same
                        // triple as the current ignition MAP tables.
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        // The legacy auxiliary TPS ignition table uses M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Main_MAP_Table:
                        // The main MAP ignition table ends with M_10, unlike the main MAP
                        // injection tables that end with M_1000.
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Main_TPS_Table:
                        // The main TPS ignition table uses M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table:
                        // The auxiliary MAP ignition table matches the main MAP ignition table.
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table:
                        // The auxiliary TPS ignition table matches the main TPS ignition table.
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        // The engine temperature and air temperature ignition tables share M_1,
                        // M_10, M_10.
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        // The air temperature table repeats the engine temperature triple.
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_CylinderTrim_Table:
                        // The ignition cylinder trim table matches the injection cylinder trim RPM
                        // table, M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Dwell_Table:
                        // The dwell table uses M_1, M_100, M_1000.
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        // The rotary time split MAP table uses the ignition MAP triple.
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        // The rotary time split TPS table uses the ignition TPS triple.
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        // The dwell MAP voltage table is the only ignition case with M_1000 first
                        // and M_100 second.
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        // The dwell RPM voltage table matches the plain dwell table.
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        // The energy table keeps M_1000 second and ends with M_1.
                        EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Ign_Startup_Table:
                        // The target property is named Ign_Startup_Temp_Table while the enum value
                        // is Ign_Startup_Table.
                        EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        // The flex fuel ignition MAP table uses the injection flex fuel MAP
                        // triple, M_1000, M_10, M_10.
                        EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        // The flex fuel ignition TPS table uses M_10 in all three positions.
                        EcuTableSetData(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_MechFuel_Stages_Table:
                        // The mechanical fuel stages table uses M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_CylinderTrim_Time_Table:
                        // The ignition cylinder trim Time table matches its injection counterpart,
                        // M_100, M_1, M_10.
                        EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ########################################################## FUNCTION - REVLIMIT- TIME BASED ####################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        // The time-based rev limiter ends with M_1, while the timing retard and
                        // enrichment time tables below end with M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // ###############################################################################################################################################
                    // ########################################################## FUNCTION - TIME RETARD #############################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Time_TimingRetard_Table:
                        // The time timing retard table uses M_1, M_100, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ########################################################## FUNCTION - TIME ENRICHMENT #########################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Time_Enrichment_Table:
                        // The time enrichment table is converted like the timing retard table.
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ################################################ NITROUS OXIDE SYSTEM - RPM BASED (NBoost) ####################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        // The RPM-based and speed-based nitrous tables share M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ##################################################### NITROUS OXIDE SYSTEM - SPEED BASED ###################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        // The speed-based table uses the RPM-based triple.
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ###################################################### NITROUS OXIDE SYSTEM - TIME BASED ##################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        // The time-based nitrous table uses M_1, M_100, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ######################################################### BOOST CONTROL - RPM BASED ###########################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        // The boost RPM and speed tables mirror the nitrous RPM and speed triples.
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ####################################################### BOOST CONTROL - SPEED BASED ###########################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        // The speed-based boost table matches the RPM one.
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ###################################################### BOOST CONTROL - TIME BASED #############################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        // The time-based boost table matches the time-based nitrous table.
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ########################################################### FUNCTION - 2STEP/SPOOL CONTROL ####################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Two_Step_Spool_Table:
                        // The two-step table uses M_1, M_1000, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ###################################################### FUNCTION - NITROUS OXIDE TIMING RETARD #################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro_TimingRetard_Table:
                        // The nitrous timing retard table uses M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ################################################# FUNCTION - NITROUS OXIDE ENRICHMENT MAP BASED ###############################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        // The nitrous MAP enrichment table uses M_1, M_1000, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ################################################## FUNCTION - NITROUS OXIDE ENRICHMENT TPS BASED ##############################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        // The nitrous TPS enrichment table uses M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ########################################################## ELETRONIC THROTTLE CONTROL ETC #####################################################
                    // ###############################################################################################################################################
                    case RamParameterType.ETC_Slew_Control_Table:
                        // The throttle slew and reference tables share M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ####################################################### FUNCTION - ETC REFERENCE CONTROL ######################################################
                    // ###############################################################################################################################################
                    case RamParameterType.ETC_Ref_Control_Table:
                        // The reference table matches the slew table.
                        EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // #################################################### FUNCTION - ELETRONIC THROTTLE CONTROL IDLE ###############################################
                    // ###############################################################################################################################################
                    case RamParameterType.Idle_Target_Pos_Table:
                        // The idle target position tables, with and without ETC, use the same
                        // triple.
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ######################################### FUNCTION - ELETRONIC THROTTLE CONTROL IDLE - ETC ####################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        // The ETC variant matches the plain idle target position table, and only
                        // the target differs.
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ####################################################### FUNCTION - IDLE POST START POSITION ###################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        // The post-start position table has M_1 second, where the target position
                        // tables have M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ################################################### FUNCTION - ELETRONIC THROTTLE CONTROL IDLE RPM ############################################
                    // ###############################################################################################################################################
                    case RamParameterType.Idle_Target_RPM_Table:
                        // The idle target RPM table ends with M_1.
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);

                        break;

                    // ###############################################################################################################################################
                    // ################################################ FUNCTION - ELETRONIC THROTTLE CONTROL IDLE POST START RPM ####################################
                    // ###############################################################################################################################################
                    case RamParameterType.Idle_PostStart_RPMTable:
                        // The post-start RPM table uses M_1 in all three positions.
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // ###############################################################################################################################################
                    // ########################################### FUNCTION - ELETRONIC THROTTLE GEAR RETARD #########################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Gear_Retard_Table:
                        // The enum value Gear_Retard_Table writes to Func_GearRetard_NEW_Table.
                        // Code searching by the enum name will not find the property.
                        EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // #################################################FUNCTION - CRANKSHAFT TIME LIMIT TIMING RETARD VALUE ##########################################
                    // ###############################################################################################################################################
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        // The crankshaft retard value table ends with M_10, while the crankshaft
                        // retard RPM table below ends with M_1.
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ###################################################FUNCTION - CRANKSHAFT TIMING RETARD RPM ######################################################
                    // ###############################################################################################################################################
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        // The crankshaft retard RPM table uses M_1, M_100, M_1.
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // ###############################################################################################################################################
                    // ###################################################FUNCTION - DRIVESHAFT TELERATING RETARF SUPERIOR ############################################
                    // ###############################################################################################################################################
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        // The upper and lower driveshaft retard value tables share M_1, M_100,
                        // M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ##################################################FUNCTION - DRIVESHAFT TELERATING RETARF INFERIOR #############################################
                    // ###############################################################################################################################################
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        // The lower table is converted like the upper table.
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ##################################################FUNCTION - DRIVESHAFT TELERATING RETARF RPM SUPERIOR #############################################
                    // ###############################################################################################################################################
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        // The driveshaft RPM tables, upper, lower and rev limiter, all use M_1,
                        // M_100, M_1.
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // ###############################################################################################################################################
                    // ##################################################FUNCTION - DRIVESHAFT TELERATING RETARF RPM INFERIOR #############################################
                    // ###############################################################################################################################################
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        // The lower RPM table matches the upper one.
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // ###############################################################################################################################################
                    // ########################################FUNCTION - DRIVESHAFT TIME REVLIMITER RPM TABLE ######################################################
                    // ###############################################################################################################################################
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        // The rev limiter RPM table shares the triple.
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // ###############################################################################################################################################
                    // ######################################FUNCTION - ELETRONIC THROTTLE GEAR ENRICH ###############################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Gear_Enrich_Table:
                        // The gear enrich case targets Func_GearEnrich_NEW_Table, as the gear
                        // retard case targets a _NEW_ table.
                        EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ################################################FUNCTION - DRIVESHAFT SPEED RETARF SUPERIOR ###################################################
                    // ###############################################################################################################################################
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        // The driveshaft speed tables use the same M_1, M_100, M_1 triple as the
                        // driveshaft RPM tables.
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // ###############################################################################################################################################
                    // ################################################FUNCTION - DRIVESHAFT SPEED RETARF INFERIOR ###################################################
                    // ###############################################################################################################################################
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        // The lower speed table matches the upper one.
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // ###############################################################################################################################################
                    // ########################################FUNCTION - DRIVESHAFT REVLIMITER SPEED TABLE #########################################################
                    // ###############################################################################################################################################
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        // The rev limiter speed table matches the RPM version.
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // ###############################################################################################################################################
                    // ##################################################FUNCTION - ELETRONIC THROTTLE GEAR CHANGE ENRICHMENT #######################################
                    // ###############################################################################################################################################
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        // The gear change enrichment table uses M_1, M_100, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ######################################################## FUNCTION - NO2 PWM ENRICH ############################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        // The PWM-based nitrous enrichment and retard tables share M_1, M_10,
                        // M_10.
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ########################################################FUNCTION - NO2 PWM RETARD ############################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        // The retard table uses the enrichment triple.
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ######################################################## FUNCTION - CRANKSHAFT REV LIMITER CUT ################################################
                    // ###############################################################################################################################################
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        // Both rev limiter cut tables and the speed limiter cut table use M_1,
                        // M_100, M_1.
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // ###############################################################################################################################################
                    // ########################################################FUNCTION - DRIVESHAFT REV LIMITER CUT##################################################
                    // ###############################################################################################################################################
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        // The driveshaft rev limiter cut matches the crankshaft one.
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // ###############################################################################################################################################
                    // ########################################################FUNCTION - DRIVESHAFT SPEED CUT #################################################
                    // ###############################################################################################################################################
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        // The speed limiter cut shares the triple.
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // ###############################################################################################################################################
                    // ######################################################## FUNCTION - WASTEGATE CONTROL #########################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Wstgt_Target_Time_Table:
                        // The wastegate target time table uses M_1, M_100, M_1000. The per-gear
                        // wastegate time tables below use the same triple.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Wstgt_DeadTime_Table:
                        // The wastegate dead time table is the only one with M_100, M_1000, M_100,
                        // shared with the second wastegate's dead time table.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.Wstgt_Target_RPM_Table:
                        // The wastegate target RPM table uses M_1, M_1, M_1000.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        // The generic PWM output table sits among the wastegate cases but uses the
                        // MAP-style triple, M_1, M_1000, M_10.
                        EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        // Ten per-gear wastegate time tables follow, from gear 1 to gear 10, all
                        // with M_1, M_100, M_1000. The gear number in the enum name matches the
                        // one in the property name.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        // Gear 2 follows the gear 1 pattern.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        // Gear 6 repeats the triple.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        // Gear 10 is the last per-gear time table. The matching RPM tables come
                        // after the wheelie cases.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // ###############################################################################################################################################
                    // ######################################################## FUNCTION - FORCE WHEELIE #############################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        // The wheelie tables start with M_10 and have M_100 second. The retard
                        // tables end with M_10.
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        // The yaw rate retard table matches the height retard table.
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        // The cut tables end with M_1 rather than M_10.
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        // The yaw rate cut table matches the height cut table.
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        // The per-gear wastegate RPM tables use M_1, M_1, M_1000, the same as the
                        // plain wastegate target RPM table.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        // Gear 2 RPM follows the gear 1 pattern.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        // Gear 6 RPM repeats the triple.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        // Gear 10 RPM ends the first wastegate's per-gear tables.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // ###############################################################################################################################################
                    // ######################################################## FUNCTION - HARDCUT RPM TABLE #########################################################
                    // ###############################################################################################################################################
                    case RamParameterType.HardCut_RPM_Tbl:
                        // The hard cut RPM table uses M_1, M_10, M_1.
                        EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // ###############################################################################################################################################
                    // ##################################################### FUNCTION - FUEL PUMP PULSE TABLE #####################################################
                    // ###############################################################################################################################################
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        // The auxiliary pump table ends with M_100.
                        EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100);

                        break;

                    // ###############################################################################################################################################
                    // ########################################## FUNCTION - PWM FOR ELETRONIC PRESSURE REGULATOR ####################################################
                    // ###############################################################################################################################################
                    case RamParameterType.LineLock_PWM_Table:
                        // The line lock table uses M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);

                        break;

                    // ###############################################################################################################################################
                    // ######################################################FUNCTION - THROTTLE PLATE POSITION LIMIT TABLE ##################################
                    // ###############################################################################################################################################
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        // The throttle limit table uses M_1, M_100, M_10.
                        EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ##################################################FUNCTION - ELETRONIC THROTTLE GEAR CHANGE RETARD ############################################
                    // ###############################################################################################################################################
                    case RamParameterType.Gear_Change_Retard_Table:
                        // Gear_Change_Retard_Table writes to Gear_Change_Retard_NEW_Table, using
                        // the gear change enrichment triple.
                        EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ########################################## FUNCTION - OUTPUT ENGINE TEMP ELETROVALVE PWM ######################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        // The output valve table uses M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ########################################### FUNCTION TRACTION CONTROL  - TABLE TPS TIME #######################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        // Six traction control TPS-time tables follow, numbered 1 to 6, each with
                        // M_10, M_100, M_10.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        // Table 2 uses the table 1 triple.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        // Table 6 ends the time set.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ############################################ FUNCTION TRACTION CONTROL  - TABLE TPS RPM #######################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        // The six TPS-RPM tables use M_10, M_1, M_10.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        // Table 2 follows table 1.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        // Table 6 ends the RPM set.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ############################################ FUNCTION TRACTION CONTROL  - TABLE TPS SPEED #####################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        // The enum names say Speed while the properties say Spd. The triple is the
                        // same as the RPM set.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        // Table 2 follows table 1.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        // Table 6 ends the speed set.
                        EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // #########################################################FUNCTION FLEXFUEL LEGACY  #############################################################
                    // ###############################################################################################################################################
                    case RamParameterType.FlexFuel_WsgtControl_Table:
                        // The flex fuel wastegate table uses M_1, M_10, M_1000.
                        EcuTableSetData(Ajuste.FuncTables.FlexFuel_Wsgt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.FlexFuel_GenPWM_Table:
                        // The flex fuel generic PWM table ends with M_10 instead.
                        EcuTableSetData(Ajuste.FuncTables.FlexFuel_GenPwm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        // The flex fuel maximum pressure alert table shares the wastegate triple.
                        EcuTableSetData(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // ###############################################################################################################################################
                    // ###################################################FUNCTION - NITROUS OXIDE SYSTEM 2 (NOS2) - RPM BASED ########################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        // The second nitrous system's RPM and speed tables use the first system's
                        // triples.
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // #####################################################FUNCTION - NO2S2 SPEED BASED #############################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        // The speed table matches the RPM table.
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ######################################################FUNCTION - NO2S2 TIME BASED ##############################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        // The time table uses M_1, M_100, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // #####################################################FUNCTION - NO2S2 TIMING RETARD ############################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro2_TimingRetard_Tbl:
                        // The target property is Nitro2_Timingretard_Table, with a lower-case r.
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Timingretard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // ###############################################################################################################################################
                    // #####################################################FUNCTION - NO2S2 ENRICHMENT MAP BASED ####################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        // The MAP enrichment table uses M_1, M_1000, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // ###############################################################################################################################################
                    // #####################################################FUNCTION - NO2S2 ENRICHMENT TPS BASED ####################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        // The TPS enrichment table uses M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ###################################################FUNCTION - NITROUS OXIDE PWM BASED ENRICH ##############################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro2_PWMBased_Enrichment:
                        // The PWM-based enrichment and retard tables use M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ####################################################FUNCTION - NITROUS OXIDE PWM BASED RETARD ###############################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro2_PWMBased_Retard:
                        // The retard table matches the enrichment table.
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_PwmBased_Retard, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;
                    // ###############################################################################################################################################
                    // ################################################FUNCTION - VARIABLE VALVE TIMING INTAKE TARGET ANGLE##########################################
                    // ###############################################################################################################################################
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        // The intake and exhaust MAP tables put M_1000 first.
                        EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // #################################################FUNCTION - VARIABLE VALVE TIMING INTAKE TARGET TPS ##########################################
                    // ###############################################################################################################################################
                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        // The TPS tables put M_10 first.
                        EcuTableSetData(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // #######################################FUNCTION - VARIABLE VALVE TIMING EXAUST TARGET MAP ANGLE ################################################
                    // ###############################################################################################################################################
                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        // The exhaust MAP table matches the intake MAP table. The Exaust spelling
                        // appears in both the enum value and the property.
                        EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ########################################FUNCTION - VARIABLE VALVE TIMING EXAUST TARGET TPS TABLE ################################################
                    // ###############################################################################################################################################
                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        // The exhaust TPS table matches the intake TPS table.
                        EcuTableSetData(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ######################################################FUNCTION -  WASTEGATE TARGET SPEED ###################################################
                    // ###############################################################################################################################################
                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        // The wastegate target speed table uses the RPM triple, M_1, M_1, M_1000.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // ###############################################################################################################################################
                    // #####################################################FUNCTION -  WASTEGATE CONTROL 2 ###########################################################
                    // ###############################################################################################################################################
                    case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        // The second wastegate's RPM table matches the first wastegate's.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // ###############################################################################################################################################
                    // ###############################################FUNCTION -  WASTEGATE CONTROL 2 TARGET TIME #####################################################
                    // ###############################################################################################################################################
                    case RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        // The second wastegate's time table matches the first wastegate's.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // ###############################################################################################################################################
                    // ######################################################FUNCTION -  WASTEGATE CONTROL 2 TARGET SPEED #############################################
                    // ###############################################################################################################################################
                    case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        // The second wastegate's speed table uses M_1, M_1, M_1000.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_DeadTime_Table:
                        // The second wastegate's dead time table shares the first wastegate's
                        // M_100, M_1000, M_100.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        // Ten per-gear time tables for the second wastegate follow, each with M_1,
                        // M_100, M_1000.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        // Gear 2 follows gear 1.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        // Gear 6 repeats the triple.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        // Gear 10 ends the second wastegate's time set.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // #################################################################################################################################################
                    // ############################FUNCTION - WASTEGATE CONTROL 2 TARGET GEAR 1,2,3,4,5,6,7,8,9,10 RPM #####################################################
                    // ###############################################################################################################################################

                    case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        // The second wastegate's per-gear RPM tables use M_1, M_1, M_1000.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        // Gear 2 follows gear 1.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        // Gear 6 repeats the triple.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        // Gear 10 ends the RPM set.
                        EcuTableSetData(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // ###############################################################################################################################################
                    // #####################################################FUNCTION -  ALS OPENING ###################################################################
                    // ###############################################################################################################################################
                    case RamParameterType.ALS_Opening_Table:
                        // The ALS opening table uses M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.FuncTables.ALS_Opening_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ######################################FUNCTION -  REV LIMITER CUT PER GEAR POSITION ############################################################
                    // ###############################################################################################################################################
                    case RamParameterType.HardCut_Gear_Table:
                        // The hard cut gear table uses M_1 in all three positions.
                        EcuTableSetData(Ajuste.FuncTables.HardCut_Gear_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // ###############################################################################################################################################
                    // ######################################FUNCTION -  MINIMAL OIL PRESSURE PER RPM ################################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Alerts_MinOilPress_RPM_Table:
                        // The minimum oil pressure table uses M_1, M_1, M_1000.
                        EcuTableSetData(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    // #################################################################################################################################################
                    // ######################################FUNCTION -  E-GATE  ALL TABLES ############################################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Egate_Tar_RPM_Table:
                        // The E-gate RPM, time and speed tables mirror the wastegate triples.
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_Time_Table:
                        // The time table uses M_1, M_100, M_1000.
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_Speed_Tbl:
                        // The speed table matches the RPM table.
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Corr_TPS_Tbl:
                        // The correction table uses M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Egate_Correction_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Egate_Tar_G1_Time_Table:
                        // The ten per-gear E-gate time tables use M_1, M_100, M_1000.
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G2_Time_Table:
                        // Gear 2 follows gear 1.
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G3_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G4_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G5_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G6_Time_Table:
                        // Gear 6 repeats the triple.
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G7_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G8_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G9_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G10_Time_Table:
                        // Gear 10 ends the time set.
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G1_RPM_Table:
                        // The ten per-gear E-gate RPM tables use M_1, M_1, M_1000.
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G2_RPM_Table:
                        // Gear 2 follows gear 1.
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G5_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G6_RPM_Table:
                        // Gear 6 repeats the triple.
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G7_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G8_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G9_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Egate_Tar_G10_RPM_Table:
                        // Gear 10 ends the RPM set.
                        EcuTableSetData(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.EGateCtrl_Target_Position_RPM:
                        // The target position table ends with M_100 rather than M_1000.
                        EcuTableSetData(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                        break;

                    // ###############################################################################################################################################
                    // ######################################FUNCTION -  E-GATE FLOW TABLE  ############################################################################
                    // ###############################################################################################################################################
                    case RamParameterType.EGate1Ctrl_Flow_Table:
                        // Both flow tables use M_1, M_100, M_100.
                        EcuTableSetData(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.EGate2Ctrl_Flow_Table:
                        // Flow table 2 matches flow table 1.
                        EcuTableSetData(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100);
                        break;

                    //  ##############################################################################################################################################
                    //  ########################################################ETC PREV. ALL TABLES #################################################################
                    //  ##############################################################################################################################################
                    case RamParameterType.ETC_Open_GN_RPM_Table:
                        // The ETC opening tables cover GN plus gears 1 to 10, eleven tables in
                        // all, each with M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G1_RPM_Table:
                        // Gear 1 follows GN.
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G2_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G5_RPM_Table:
                        // Gear 5 repeats the triple.
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G6_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G7_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G8_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G9_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Open_G10_RPM_Table:
                        // Gear 10 ends the eleven tables.
                        EcuTableSetData(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    //  #############################################################################################################################################
                    //  #######################################ETC TPS CONTROL PREV.################################################################################
                    //  #############################################################################################################################################
                    case RamParameterType.EGate_PosInit_Tar_Tbl:
                        // The initial position table uses M_1, M_1000, M_100.
                        EcuTableSetData(Ajuste.FuncTables.EGate_PosInit_Target_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.EGate_P_Var_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EGate_P_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.EGate_I_Var_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EGate_I_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.EGate_D_Var_Tbl:
                        EcuTableSetData(Ajuste.FuncTables.EGate_D_Var_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100);
                        break;

                    //  #############################################################################################################################################
                    //  #####################################################NITRO LEGACY ALL TABLES #################################################################
                    //  #############################################################################################################################################
                    case RamParameterType.Nitro2_MAP_Ctrl_Table:
                        // Nitro2 comes before Nitro1 here. Case order does not change which branch
                        // runs, so this has no effect.
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_MAP_Ctrl_Table:
                        // The Nitro1 MAP table matches the Nitro2 one.
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    //  #############################################################################################################################################
                    //  ########################################## BOOST CONTROL PREV. ALL TABLES ##################################################################
                    //  #############################################################################################################################################
                    case RamParameterType.Boost_Gear1_Time_Table:
                        // The ten boost gear time tables use M_1, M_100, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear2_Time_Table:
                        // Gear 2 follows gear 1.
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear3_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear4_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear5_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear6_Time_Table:
                        // Gear 6 repeats the triple.
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear7_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear7_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear8_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear8_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear9_Time_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear9_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear10_Time_Table:
                        // Gear 10 ends the time set.
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear10_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear1_RPM_Table:
                        // The ten boost gear RPM tables use M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear2_RPM_Table:
                        // Gear 2 follows gear 1.
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear5_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear6_RPM_Table:
                        // Gear 6 repeats the triple.
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear7_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear8_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear9_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Gear10_RPM_Table:
                        // Gear 10 ends the boost RPM set.
                        EcuTableSetData(Ajuste.FuncTables.Boost_Gear10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ################################################ NOS SYSTEM ALL TABLES  #######################################################################
                    // ###############################################################################################################################################
                    case RamParameterType.Nitro1_Gear1_RPM_Table:
                        // The twenty nitrous gear RPM tables, ten for each system, use M_1, M_1,
                        // M_10.
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear2_RPM_Table:
                        // Gear 2 follows gear 1.
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear5_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear6_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear7_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear8_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear9_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear10_RPM_Table:
                        // Gear 10 ends the first system's RPM set.
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear1_RPM_Table:
                        // The second system's RPM set repeats the first system's triple.
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear2_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear3_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear4_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear5_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear6_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear7_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear8_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear9_RPM_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear10_RPM_Table:
                        // Gear 10 ends the second system's RPM set.
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear1_TIME_Table:
                        // The twenty nitrous gear time tables use M_1, M_100, M_10.
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear2_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear3_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear4_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear5_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear6_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear7_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear8_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear9_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro1_Gear10_TIME_Table:
                        // Gear 10 ends the first system's time set.
                        EcuTableSetData(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear1_TIME_Table:
                        // The second system's time set matches the first.
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear2_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear3_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear4_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear5_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear6_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear7_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear8_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear9_TIME_Table:
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro2_Gear10_TIME_Table:
                        // Gear 10 ends the second system's time set.
                        EcuTableSetData(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ########################################################EV ALL TABLES #########################################################################
                    // ###############################################################################################################################################
                    case RamParameterType.EV_Torque_PedalPos_Tbl:
                        // The pedal position table uses M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_PedalPos_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_RPM_Tbl:
                        // The RPM and speed torque tables use M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_Speed_Tbl:
                        // The speed table matches the RPM table.
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_OpenBatteryVoltage_Tbl:
                        // The battery voltage table uses M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_BatterySOC_Tbl:
                        // The state of charge table matches the battery voltage table.
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_BatterySOC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_OpenCellVoltage_Tbl:
                        // The cell voltage table has M_1 second, unlike the battery voltage table.
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_TempBattery_Tbl:
                        // The three torque temperature tables use M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempBattery_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_TempInv_Tbl:
                        // The inverter temperature table matches the battery temperature table.
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempInv_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Torque_TempMotor_Tbl:
                        // The motor temperature table matches the other two temperature tables.
                        EcuTableSetData(Ajuste.FuncTables.EV_Torque_TempMotor_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_PedalPos_Tbl:
                        // Each regen table uses the triple of the torque table with the same name.
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_PedalPos_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_RPM_Tbl:
                        // The regen RPM table matches the torque RPM table.
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_Speed_Tbl:
                        // The regen speed table matches the torque speed table.
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_Speed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_OpenBatteryVoltage_Tbl:
                        // The regen battery voltage table matches its torque counterpart.
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_OpenBatteryVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_BatterySOC_Tbl:
                        // The regen state of charge table matches its torque counterpart.
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_BatterySOC_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_OpenCellVoltage_Tbl:
                        // The regen cell voltage table also has M_1 second.
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_TempBattery_Tbl:
                        // The regen temperature tables use M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempBattery_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_TempInv_Tbl:
                        // The regen inverter table matches the regen battery temperature table.
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempInv_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_TempMotor_Tbl:
                        // The regen motor table matches the other regen temperature tables.
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_TempMotor_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_Regen_BrakePress_Tbl:
                        // The property is spelled EV_Regen_BrakePres_Table while the enum value is
                        // EV_Regen_BrakePress_Tbl.
                        EcuTableSetData(Ajuste.FuncTables.EV_Regen_BrakePres_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.EV_TorquePWMOut_Table:
                        // The torque PWM output table uses M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.EV_TorquePWMOut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.MAF_Lim_RPM_Tbl:
                        // The MAF RPM limit table uses M_1, M_1, M_10.
                        EcuTableSetData(Ajuste.FuncTables.MAF_Lim_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.MAF_Lim_TPS_Tbl:
                        // The MAF TPS limit table uses M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.MAF_Lim_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.MAF_Lim_MAP_Tbl:
                        // The MAF MAP limit table uses M_1, M_1000, M_10.
                        EcuTableSetData(Ajuste.FuncTables.MAF_Lim_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ################################################# ETC AND REV LIMITER PREV. ALL TABLES ########################################################
                    // ###############################################################################################################################################
                    case RamParameterType.ETC_SlewRate_Open_Tbl:
                        // The throttle open and close slew rate tables share M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.ETC_SlewRate_Open_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_SlewRate_Close_Tbl:
                        // The close table matches the open table.
                        EcuTableSetData(Ajuste.FuncTables.ETC_SlewRate_Close_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ##################################################WMI ALL TABLES ALL TABLES ###################################################################
                    // ###############################################################################################################################################
                    case RamParameterType.WMI_Enrichement_MAP_Tbl:
                        // The WMI MAP enrichment table uses M_1, M_1000, M_10.
                        EcuTableSetData(Ajuste.FuncTables.WMI_Enrichement_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_Enrichement_TPS_Tbl:
                        // The TPS enrichment table uses M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.WMI_Enrichement_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_Enrichement_PWM_Tbl:
                        // The PWM enrichment table uses the TPS enrichment triple.
                        EcuTableSetData(Ajuste.FuncTables.WMI_Enrichement_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_Retard_PWM_Tbl:
                        // The PWM retard table matches the PWM enrichment table.
                        EcuTableSetData(Ajuste.FuncTables.WMI_Retard_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_Retard_RPM_Tbl:
                        // The RPM retard table has M_1 second.
                        EcuTableSetData(Ajuste.FuncTables.WMI_Retard_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_MAP_Tbl:
                        // The WMI MAP table uses the MAP enrichment triple.
                        EcuTableSetData(Ajuste.FuncTables.WMI_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_Time_Tbl:
                        // The time table uses M_1, M_100, M_10.
                        EcuTableSetData(Ajuste.FuncTables.WMI_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_AirTemp_Tbl:
                        // The air temperature table uses M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.WMI_AirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_EgtTemp_Tbl:
                        // The EGT table matches the air temperature table.
                        EcuTableSetData(Ajuste.FuncTables.WMI_EgtTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_Pwm_EngineTemp_Tbl:
                        // The enum value WMI_Pwm_EngineTemp_Tbl writes to
                        // WMI_CompPwm_EngineTemp_Table.
                        EcuTableSetData(Ajuste.FuncTables.WMI_CompPwm_EngineTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_Pwm_AirTemp_Tbl:
                        // The PWM air temperature table matches the engine temperature one.
                        EcuTableSetData(Ajuste.FuncTables.WMI_CompPwm_AirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_Pwm_EgtTemp_Tbl:
                        // The PWM EGT table has M_1 second, unlike the other PWM temperature
                        // tables.
                        EcuTableSetData(Ajuste.FuncTables.WMI_CompPwm_EgtTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.WMI_Pwm_LambdaTarget_Tbl:
                        // The lambda target table uses M_1, M_100, M_10.
                        EcuTableSetData(Ajuste.FuncTables.WMI_CompPwm_LambdaTarget_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ############################################ TCU TORQUE TABLES ###############################################################################
                    // ###############################################################################################################################################
                    case RamParameterType.TCU_Torque_TPS_Tbl:
                        // The TCU torque TPS table uses M_1, M_10, M_10.
                        EcuTableSetData(Ajuste.FuncTables.TCU_Torque_TPS_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.TCU_Torque_MAP_Tbl:
                        // The TCU torque MAP table uses M_1, M_1000, M_10.
                        EcuTableSetData(Ajuste.FuncTables.TCU_Torque_MAP_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                        break;

                    // ###############################################################################################################################################
                    // ####################################################LEDS CONFIGURATION #####################################################################
                    // ###############################################################################################################################################
                    case RamParameterType.LedsConfig:
                        // The LED configuration block goes whole to LedsConfigSetData. The two LED
                        // bar tables below go through EcuTableSetData.
                        LedsConfigSetData(buffer);
                        break;

                    case RamParameterType.LedBar_Color_Tbl:
                        // The LED bar color table uses M_1 in all three positions.
                        EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.LedBar_RPM_Tbl:
                        // LedBar_RPM_Tbl writes to LedBar_RPM_NEW_Table, with M_1 in all three
                        // positions.
                        EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_NEW_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                        break;

                    // ###############################################################################################################################################
                    // ################################################## SECURITY CONFIGURATION #####################################################################
                    // ###############################################################################################################################################

                    case RamParameterType.SecurityConfig:
                        // The security block goes whole to its helper.
                        SecurityConfigSetData(buffer);
                        break;

                    // ###############################################################################################################################################
                    // ################################################## STOCK PM ECU DATALOGGER CONFIGURATION #####################################################################
                    // ###############################################################################################################################################

                    case RamParameterType.FTManager_DataloggerSettings:
                        // The FTManager datalogger settings use a separate helper from the
                        // LogConfig case.
                        DataloggerFTManagerSettingsSetData(buffer);
                        break;

                }
            }
            catch (Exception e)
            {
                // The wrapper's message names the parameter. For a named value ToString gives the
                // member name, for example "SetData error in Inj_Fase", and for an unnamed numeric
                // value it gives the number. The original exception is kept as InnerException.
                Exception re = new Exception("SetData error in " + ramParameter.ToString(), e);
                // Throwing the new exception starts a fresh stack trace at this point. The
                // original failure location stays available through InnerException.
                throw re;
            }
        }
    }
}
