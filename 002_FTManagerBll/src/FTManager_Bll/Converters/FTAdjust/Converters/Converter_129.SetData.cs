/*
 * Decodes one block of bytes received for a given RAM parameter and writes the result into the
 * shared Ajuste adjustment model, choosing the destination with a single switch on the parameter
 * type. Whole configuration blocks for engine, interface, CAN, sensor settings and datalogger go
 * to dedicated helpers. The output block is cut into twenty fixed-size slices, one per output, and
 * each input-sensor parameter carries exactly one sensor. Three scalars are decoded inline as a
 * short scaled by 0.1. Every other case sends the buffer to EcuTableSetData together with a target
 * table, that table's name as a string and three ValueTypeEnum selectors. Nothing is returned, so
 * a call's only effect is what it writes into Ajuste.
 */
#region

using System;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using IOSensors = FTManager_Bll.FTAdjust.IOSensors;

#endregion

namespace FTManager_Bll.Converters.FTAdjust.Converters
    {
    public partial class Converter_129 : IConverter
        {
        /// <summary>
        /// Called through IConverter. The caller names the parameter the bytes belong to, and the
        /// buffer must already hold that parameter's full layout, because no branch here checks its
        /// length and each one starts reading from the beginning. For the scalar cases, a second
        /// call with the same parameter simply replaces the stored value.
        /// </summary>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
            {
            // There is no default branch. A RamParameterType with no matching case falls through
            // silently, the buffer is dropped without any error, and Ajuste keeps its previous
            // contents.
            switch (ramParameter)
                {
                // The whole buffer goes to ConfigSetData unchanged, so the engine block's byte
                // layout is handled there and not in this switch.
                case RamParameterType.EngineConfig:
                    ConfigSetData(buffer);
                    break;

                // The output block is the only case sliced in this switch: one buffer carries
                // every output, laid out back to back in a fixed order.
                case RamParameterType.OutputConfig:
                    // This cursor starts at 0 and is passed by ref to every SubArrayFromRefIdx
                    // call, so its position carries from one call to the next, and the order of
                    // the calls decides which bytes each output receives. If each call moves it
                    // forward by SENSOR_OUT_SIZE, then with a size of 6 Config_A1 reads bytes 0–5,
                    // Config_A2 reads bytes 6–11, and Config_C4 starts at 19 × 6 = 114. In that
                    // case the buffer needs at least 20 × SENSOR_OUT_SIZE bytes.
                    int outputConfigIndex = 0;
                    // IOSensors.InOutSensors.SENSOR_OUT_SIZE is reached through the namespace
                    // alias, while Ajuste.IOSensors is a member of Ajuste; the two share a name
                    // but are resolved differently. SubArrayFromRefIdx runs before
                    // OutSensorSetData, so any change it makes to the cursor is done before the
                    // slice is stored.
                    OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Bank B follows bank A directly, with no gap or header between them. Under
                    // the same cursor rule it begins at the ninth slice, at offset 8 ×
                    // SENSOR_OUT_SIZE.
                    OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Bank C has only four slots, C1 to C4, which brings the total to twenty
                    // slices. Inserting, removing or reordering any output in this sequence shifts
                    // every slice after it.
                    OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4",
                        buffer.SubArrayFromRefIdx(ref outputConfigIndex, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    break;

                // Each of the eleven input-sensor parameters carries one sensor, so the buffer is
                // passed whole, with no cursor or slicing. The parameter number selects
                // Config_In_1 to Config_In_11 one to one, and the name string always matches the
                // target field.
                case RamParameterType.Sensor1Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                    break;

                case RamParameterType.Sensor2Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
                    break;

                case RamParameterType.Sensor3Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
                    break;

                // The fourth input follows the same one-to-one rule. Pointing a case at the wrong
                // Config_In target would silently overwrite another sensor's settings, because no
                // check ties the parameter to the field.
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
                    InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
                    break;

                case RamParameterType.Sensor9Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
                    break;

                // Sensor10Config and Sensor11Config are the highest inputs handled. Any further
                // sensor parameter would need its own case here, or its data would be dropped by
                // the missing default.
                case RamParameterType.Sensor10Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                    break;

                case RamParameterType.Sensor11Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                    break;

                // The interface, CAN, sensor-settings and datalogger blocks each go whole to a
                // single helper, as EngineConfig does, so their byte layouts are decoded inside
                // those helpers.
                case RamParameterType.InterfaceConfig:
                    InterfaceSetData(buffer);
                    break;

                // CAN settings are decoded entirely by CanSettingsSetData; this switch only routes
                // the buffer there.
                case RamParameterType.CanSettings:
                    CanSettingsSetData(buffer);
                    break;

                // SensorsSettings is a block separate from the per-sensor SensorNConfig parameters
                // above, and it is decoded by its own helper.
                case RamParameterType.SensorsSettings:
                    SensorsSettingsSetData(buffer);
                    break;

                // The LogConfig parameter is handled by DataloggerSetData. The helper and the
                // parameter have different names, so trace this case by the helper name.
                case RamParameterType.LogConfig:
                    DataloggerSetData(buffer);
                    break;

                #region Injection parameters

                // The buffer is read as one short, widened to double and multiplied by 0.1. A raw
                // 125 becomes 12.5 and a raw −40 becomes −4.0. The widening is exact, so the only
                // rounding comes from the multiply: a raw 3 gives 0.30000000000000004 rather than
                // 0.3.
                case RamParameterType.InjFastAdjustA:
                    Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;

                // This uses the same decoding as bank A but writes to Inj_FastAdjust_B. The two
                // banks are separate values with identical scaling.
                case RamParameterType.InjFastAdjustB:
                    Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;

                // Most remaining cases call EcuTableSetData with the target table, its name as a
                // string and three ValueTypeEnum selectors in a fixed order. The selectors pass
                // through unchanged and their effect is decided inside EcuTableSetData, so
                // swapping two of them changes how the same buffer is stored. The legacy MAP
                // tables use M_1, M_1000, M_1000.
                case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                // Bank B uses the same three selectors as bank A. Changing one of the pair without
                // the other makes the two banks decode identical bytes differently.
                case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                // The TPS variants differ from the MAP ones only in the second selector, which is
                // M_10 instead of M_1000. This pattern holds through the switch: tables named for
                // MAP carry M_1000 second and tables named for TPS carry M_10 second. The
                // exceptions are Inj_TPSIdle_Table and Inj_CylinderTrim_MAP_Table.
                case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                // The legacy auxiliary RPM table uses M_1 in both leading positions and M_10 last.
                // Inj_CylinderTrim_RPM_Table, Inj_Fase and several RPM-based ignition and function
                // tables use the same triple.
                case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // The non-legacy main MAP tables use the same selectors as their _Legacy
                // counterparts but write different fields in InjTables. Both generations can
                // therefore hold data at once, and each parameter fills only its own table.
                case RamParameterType.Inj_Main_MAP_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                case RamParameterType.Inj_Main_MAP_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                // The non-legacy TPS pair mirrors the legacy TPS pair exactly (M_1, M_10, M_1000),
                // again kept identical between banks A and B.
                case RamParameterType.Inj_Main_TPS_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                case RamParameterType.Inj_Main_TPS_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                // The idle TPS table breaks the TPS pattern: its second selector is M_1 rather
                // than M_10, while the last stays M_1000.
                case RamParameterType.Inj_TPSIdle_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                // The auxiliary MAP correction keeps M_1000 second but ends in M_10. The main MAP
                // tables end in M_1000 instead.
                case RamParameterType.Inj_Aux_MAP_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // The auxiliary TPS, engine-temperature and air-temperature tables all share M_1,
                // M_10, M_10. Nothing in the code ties them together, so a change meant for all of
                // them must be made in each case.
                case RamParameterType.Inj_Aux_TPS_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Inj_Aux_EngineTemp_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Inj_Aux_AirTemp_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // The field name and the string both read Inj_FirtPulse_Table and are kept
                // identical. This table ends in M_1, whereas the engine-start table next to it
                // ends in M_10.
                case RamParameterType.Inj_FirstPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1
                        );
                    break;

                case RamParameterType.Inj_EngineStart_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // This is one of five tables here whose first selector is not M_1. It has M_10
                // first and M_1 second, so a new table cannot be assumed to start with M_1.
                case RamParameterType.Inj_Enrich_PostStart_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", buffer,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Inj_CylinderTrim_RPM_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // Cylinder trim by MAP puts M_1000 first and M_1 second, the reverse of the other
                // MAP tables. The RPM trim table just above has M_1 in both positions, so the two
                // trim tables share only the final M_10.
                case RamParameterType.Inj_CylinderTrim_MAP_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // The fast and decay pulse tables share M_10, M_1, M_1000. Their leading M_10 is
                // another exception to the usual leading M_1.
                case RamParameterType.Inj_FastInjectPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", buffer,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                case RamParameterType.Inj_DecayInjectPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", buffer,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                // The dead-time tables are the first in this switch to use M_100 in the second
                // position. Banks A and B again share the same triple.
                case RamParameterType.Inj_DeadTime_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                case RamParameterType.Inj_DeadTime_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                // The phase table uses M_1, M_1, M_10, the same triple as the legacy auxiliary RPM
                // table.
                case RamParameterType.Inj_Fase:
                    EcuTableSetData(Ajuste.InjTables.Inj_Fase, "Inj_Fase", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // The lambda target tables mirror the main injection pair: MAP gets M_1, M_1000,
                // M_1000 and TPS gets M_1, M_10, M_1000.
                case RamParameterType.Inj_Map_Lambda_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_Map_Lambda_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                case RamParameterType.Inj_Tps_Lambda_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                // The lambda limit tables end in M_10 rather than M_1000, in the same way the
                // auxiliary MAP and TPS tables differ from the main ones.
                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // The lambda time table has M_100 second and M_1000 last, the same triple as the
                // dead-time tables and the ignition dwell table.
                case RamParameterType.Inj_Lambda_Time_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                // The time-stage table swaps the leading pair of the lambda time table, putting
                // M_100 first and M_1 second. The RPM-stage table just above keeps M_1, M_1, and
                // both end in M_1000.
                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", buffer,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                // The time-limits table keeps M_100 second, like Inj_Lambda_Time_Tbl, but ends in
                // M_10 instead of M_1000.
                case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // ProN bank A ends in M_1000 like the main fuel tables. The pressure and cylinder
                // tables that follow end in M_10.
                case RamParameterType.Inj_ProN_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                case RamParameterType.Inj_ProN_Press_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Inj_ProN_Cylinder_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // This case sits in the injection region but writes into Ajuste.IgnTables, not
                // InjTables. The region only groups the cases and does not indicate the
                // destination.
                case RamParameterType.Ign_ProN_Tbl:
                    EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // The ProN stage and cut-off tables write into Ajuste.FuncTables. Stage time ends
                // in M_100. Stage RPM is one of the two cases here with M_1 in all three
                // positions; the other is Idle_PostStart_RPMTable.
                case RamParameterType.ProN_Stages_Time_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100
                        );
                    break;

                case RamParameterType.ProN_Stages_RPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1
                        );
                    break;

                // The injection-off and ignition-off tables share M_1, M_1, M_100 with the stage
                // time table. These three are the only tables in this switch that end in M_100.
                case RamParameterType.ProNitro_Inj_Off_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100
                        );
                    break;

                case RamParameterType.ProNitro_Ign_Off_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100
                        );
                    break;

                #endregion Injection parameters

                #region Ignition parameters

                // Ignition fast adjust uses the same short × 0.1 decoding as the injection fast
                // adjusts, so a raw −25 becomes −2.5. It is the only inline scalar in the ignition
                // region.
                case RamParameterType.IgnFastAdjust:
                    Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;

                // The legacy ignition tables are the RPM main table with M_1, M_1, M_10 and the
                // MAP and TPS auxiliaries, which follow the M_1000 or M_10 second-position rule.
                // All three end in M_10.
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // The current main and auxiliary ignition tables take identical triples by axis
                // type: MAP tables use M_1, M_1000, M_10 and TPS tables use M_1, M_10, M_10. From
                // here to the rotary split tables, every ignition table ends in M_10 except
                // Ign_Dwell_Table.
                case RamParameterType.Ign_Main_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Ign_Main_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Ign_Aux_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Ign_Aux_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // The ignition temperature tables use M_1, M_10, M_10, matching their injection
                // counterparts, though each writes to its own field in IgnTables.
                case RamParameterType.Ign_Aux_EngineTemp_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Ign_Aux_AirTemp_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // Ignition cylinder trim has only one table, with the RPM-style triple M_1, M_1,
                // M_10. Injection has separate RPM and MAP trim tables.
                case RamParameterType.Ign_CylinderTrim_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // Dwell is the exception among ignition tables, with M_100 second and M_1000 last,
                // matching the dead-time and lambda time tables.
                case RamParameterType.Ign_Dwell_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000
                        );
                    break;

                // The rotary time split tables follow the ignition MAP and TPS triples exactly, so
                // they decode like Ign_Main_MAP_Table and Ign_Main_TPS_Table.
                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // The time-based function tables all put M_100 second. The rev limiter ends in
                // M_1, while the timing retard and enrichment tables end in M_10.
                case RamParameterType.Time_Based_RevLimiter_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1
                        );
                    break;

                case RamParameterType.Time_TimingRetard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Time_Enrichment_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // The nitro and boost control tables are laid out in parallel. For both families,
                // the RPM and speed variants use M_1, M_1, M_10 and the time variant puts M_100
                // second.
                case RamParameterType.Nitro_RPM_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Nitro_Speed_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Nitro_Time_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Boost_RPM_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Boost_Speed_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Boost_Time_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // The two-step spool table follows the MAP shape, with M_1000 second and M_10
                // last, and writes to FuncTables.
                case RamParameterType.Two_Step_Spool_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // Nitro timing retard uses the RPM-style triple, while the nitro enrichment pair
                // below follows the MAP and TPS second-position rule.
                case RamParameterType.Nitro_TimingRetard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // The throttle slew and reference tables share M_1, M_10, M_10 with the idle
                // target position table.
                case RamParameterType.ETC_Slew_Control_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.ETC_Ref_Control_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Idle_Target_Pos_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // The idle post-start position table has M_1 second, unlike the idle target
                // position table above with M_10, though both end in M_10.
                case RamParameterType.Idle_PostStart_Pos_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // Idle target RPM has M_10 second and ends in M_1, while the post-start RPM table
                // below is M_1 throughout. The idle position tables above end in M_10.
                case RamParameterType.Idle_Target_RPM_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1
                        );
                    break;

                case RamParameterType.Idle_PostStart_RPMTable:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1
                        );
                    break;

                // Gear retard uses M_1, M_1, M_10, with no M_100 in the second position, unlike
                // the shaft-based tables that follow.
                case RamParameterType.Gear_Retard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // The shaft-based tables all put M_100 second. Those named for a retard value end
                // in M_10, while the RPM, speed and rev-limiter ones end in M_1.
                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1
                        );
                    break;

                // The Sup and Inf variants of each drive-shaft table are separate fields with the
                // same triple, and each parameter fills only its own one.
                case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1
                        );
                    break;

                case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1
                        );
                    break;

                case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1
                        );
                    break;

                // Gear enrichment sits among the drive-shaft cases but uses M_1, M_1, M_10,
                // matching Gear_Retard_Table rather than the time-based tables around it.
                case RamParameterType.Gear_Enrich_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1
                        );
                    break;

                case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1
                        );
                    break;

                case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1
                        );
                    break;

                // Gear-change enrichment puts M_100 second, unlike Gear_Enrich_Table, which has
                // M_1 there; both end in M_10.
                case RamParameterType.Gear_Change_Enrichment_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // Both PWM-based nitro tables use M_1, M_10, M_10, the same triple as the
                // TPS-style auxiliary tables.
                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10
                        );
                    break;

                // The three cut tables, one crankshaft and two drive-shaft, use M_1, M_100, M_1,
                // like the time-based rev limiter.
                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1
                        );
                    break;

                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1
                        );
                    break;

                // The speed-limiter cut table is the final case. Like every table case it passes
                // the whole buffer without slicing, and any parameter not listed above reaches no
                // branch.
                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1
                        );
                    break;

                #endregion Ignition parameters
                }
            }
        }
    }
