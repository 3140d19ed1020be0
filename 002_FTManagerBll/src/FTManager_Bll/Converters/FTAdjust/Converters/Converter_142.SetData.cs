/*
 * Copies one block of bytes received for a RAM parameter into the matching part of the in-memory
 * adjustment model `Ajuste`, picking the decoder from the `RamParameterType` value. Most cases
 * pass the buffer, a label string and three `ValueTypeEnum` values to `EcuTableSetData` for a
 * table held under `Ajuste.InjTables`, `Ajuste.IgnTables` or `Ajuste.FuncTables`. Block-shaped
 * settings go to dedicated helpers such as `ConfigSetData`, `InterfaceSetData` or
 * `SecurityConfigSetData`, and the three fast-adjust values are decoded inline. The
 * output-configuration case is the only one that cuts the buffer into pieces itself, using a
 * shared cursor. Any exception inside a case is rethrown wrapped with the parameter name, and
 * values with no case are ignored.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.Util;
using System;
using static FTManager_Bll.FTAdjust.IOSensors.InOutSensors;
using static FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_142 : IConverter
    {
        /// <summary>
        /// Enviar datos de la tabla de Memoria RAM para la configuración del motor
        /// </summary>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // The try covers the whole dispatch, so any exception is caught below and rethrown
            // with the parameter name. That includes a failure from a helper, a buffer read or a
            // table write. Nothing here undoes changes already made before the failure. For
            // example, if the sixth output slice fails, outputs `Config_A1` to `Config_A5` have
            // already been handed to `OutSensorSetData`.
            try
            {
                // Every case ends in break, so exactly one branch runs per call. Apart from
                // `OutputConfig`, no case slices the buffer. The buffer is therefore expected to
                // hold only the bytes for the chosen parameter, and any length check belongs to
                // the helper that receives it.
                switch (ramParameter)
                {
                    // Engine configuration is decoded wholly by `ConfigSetData`, which receives
                    // the full buffer. How many bytes it needs and how it reads them is decided
                    // there, not in this switch.
                    case RamParameterType.EngineConfig:
                        // Engine Config 2F
                        ConfigSetData(buffer);
                        break;

                    // Thirty-two output entries are filled from one buffer, each from a
                    // `SENSOR_OUT_SIZE` slice. idx is passed by ref, so every call starts where
                    // the helper left the cursor after the previous call. The order of these lines
                    // therefore fixes which bytes each output gets, not the names. The local idx
                    // is in scope for the whole switch block, so no other case can declare a
                    // variable called idx.
                    case RamParameterType.OutputConfig:
                        // Configuracion de las salidas
                        int idx = 0;
                        // This assumes `SubArrayFromRefIdx` moves idx forward by the length it
                        // takes. Then `Config_A1` reads from offset 0, `Config_A2` from
                        // `SENSOR_OUT_SIZE`, and the n-th line from (n − 1) × `SENSOR_OUT_SIZE`.
                        // The buffer must then hold at least 32 × `SENSOR_OUT_SIZE` bytes for
                        // every line to get a full slice.
                        OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        // `Config_A8` is the eighth slice and closes the first A group. The next
                        // slice goes to `Config_B1`, not `Config_A9`.
                        OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        // `Config_B1` through `Config_B8` take slices nine to sixteen. Under the
                        // advance described above, `Config_B1` starts at 8 × `SENSOR_OUT_SIZE`.
                        OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        // `Config_C1` through `Config_C4` take slices seventeen to twenty,
                        // directly after `Config_B8`. Only four C outputs sit here; the other four
                        // come at the end.
                        OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        // `Config_A9` follows `Config_C4`, not `Config_A8`. Under the per-call
                        // advance it is the 21st slice, starting at 20 × `SENSOR_OUT_SIZE`.
                        // Regrouping these lines so that all A outputs sit together would shift
                        // the bytes read by every output from here on.
                        OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        // `Config_C5` to `Config_C8` are the last four slices, 29th to 32nd.
                        // `Config_C5` starts at 28 × `SENSOR_OUT_SIZE` when each call advances idx
                        // by that size.
                        OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        // `Config_C8` is the final slice. Any bytes in the buffer past the 32nd
                        // slice are not read by this case.
                        OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref idx, SENSOR_OUT_SIZE));
                        break;

                    // Input sensors differ from outputs: each input has its own `RamParameterType`
                    // value, and the whole buffer goes to `InSensorSetData` with no slicing.
                    // `Sensor1Config` to `Sensor20Config` map one to one onto `Config_In_1` to
                    // `Config_In_20`, and the label string repeats the field name exactly.
                    case RamParameterType.Sensor1Config:
                        //Configuración del sensor 1
                        InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                        break;

                    case RamParameterType.Sensor2Config:
                        //Configuración del sensor 2                    
                        InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
                        break;

                    // The same shape as `Sensor1Config`; only the target field and the label
                    // change. Copying a case for a new sensor means changing the enum value, the
                    // field and the label together. Otherwise one input's bytes end up in another
                    // input's configuration.
                    case RamParameterType.Sensor3Config:
                        //Configuración del sensor 3                    
                        InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
                        break;

                    case RamParameterType.Sensor4Config:
                        //Configuración del sensor 4
                        InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
                        break;

                    case RamParameterType.Sensor5Config:
                        //Configuración del sensor 5                    
                        InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
                        break;

                    case RamParameterType.Sensor6Config:
                        //Configuración del sensor 6
                        InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
                        break;

                    case RamParameterType.Sensor7Config:
                        //Configuración del sensor 7
                        InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
                        break;

                    case RamParameterType.Sensor8Config:
                        //Configuración del sensor 8
                        InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
                        break;

                    case RamParameterType.Sensor9Config:
                        //Configuración del sensor 9
                        InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
                        break;

                    case RamParameterType.Sensor10Config:
                        //Configuración del sensor 10
                        InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                        break;

                    case RamParameterType.Sensor11Config:
                        //Configuración del sensor 11
                        InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                        break;

                    case RamParameterType.Sensor12Config:
                        //Configuración del sensor 12
                        InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer);
                        break;

                    case RamParameterType.Sensor13Config:
                        //Configuración del sensor 13
                        InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer);
                        break;

                    case RamParameterType.Sensor14Config:
                        //Configuración del sensor 14
                        InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer);
                        break;

                    case RamParameterType.Sensor15Config:
                        //Configuración del sensor 15
                        InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer);
                        break;

                    case RamParameterType.Sensor16Config:
                        //Configuración del sensor 16
                        InSensorSetData(Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer);
                        break;

                    case RamParameterType.Sensor17Config:
                        //Configuración del sensor 17
                        InSensorSetData(Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer);
                        break;

                    case RamParameterType.Sensor18Config:
                        //Configuración del sensor 18
                        InSensorSetData(Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer);
                        break;

                    case RamParameterType.Sensor19Config:
                        //Configuración del sensor 19
                        InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer);
                        break;

                    // `Sensor20Config` is the last input case. Adding a further input needs a new
                    // case here as well as its field and enum value. Without the case, the value
                    // falls to default and its data is dropped without an error.
                    case RamParameterType.Sensor20Config:
                        //Configuración del sensor 20
                        InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                        break;

                    // Interface configuration goes whole to `InterfaceSetData`; the layout of its
                    // bytes is handled entirely inside that helper.
                    case RamParameterType.InterfaceConfig:
                        // Interface Config
                        InterfaceSetData(buffer);
                        break;

                    // Each of the three secondary dashboards has its own helper rather than one
                    // helper taking an index. A change to their shared layout may need to be made
                    // in all three methods.
                    case RamParameterType.Dashboard_Secondary_1:
                        // Dashboard Secondary 1 Config
                        DashSecondary_1_SetData(buffer);
                        break;

                    case RamParameterType.Dashboard_Secondary_2:
                        // Dashboard Secondary 2 Config
                        DashSecondary_2_SetData(buffer);
                        break;

                    case RamParameterType.Dashboard_Secondary_3:
                        // Dashboard Secondary 3 Config
                        DashSecondary_3_SetData(buffer);
                        break;

                    // CAN settings are handed whole to `CanSettingsSetData`; nothing in this
                    // switch inspects or trims the buffer first.
                    case RamParameterType.CanSettings:
                        // CAN Settings
                        CanSettingsSetData(buffer);
                        break;

                    // `SensorsSettings` is a single block for one helper. It is separate from the
                    // twenty per-sensor cases above, which each target one `Config_In` field.
                    case RamParameterType.SensorsSettings:
                        // Sensors Settings
                        SensorsSettingsSetData(buffer);
                        break;

                    // `LogConfig` goes to `DataloggerSetData`. The `FTManager_DataloggerSettings`
                    // case near the end carries the same comment label but calls a different
                    // helper, `DataloggerFTManagerSettingsSetData`, so the two are not
                    // interchangeable.
                    case RamParameterType.LogConfig:
                        // DataLogger Config
                        DataloggerSetData(buffer);
                        break;

                    // The fast-adjust value arrives as a 16-bit number in tenths. The short read
                    // by `ToShort` is widened to double and multiplied by 0.1, so a raw 125
                    // becomes 12.5 and a raw −40 becomes −4.0. Because the raw value is a short,
                    // the result lies between −3276.8 and 3276.7. Floating-point scaling can leave
                    // tiny rounding: a raw 3 gives 0.30000000000000004, not exactly 0.3.
                    case RamParameterType.InjFastAdjustA:
                        ///Fast Adjust Action Injection Mapa A
                        Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;

                    // Map B uses exactly the same decoding as map A. If the scale of one is
                    // changed, the other and `IgnFastAdjust` use the same formula and should be
                    // checked too.
                    case RamParameterType.InjFastAdjustB:
                        ///Fast Adjust Action Injection Mapa B
                        Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;

                    // Se define esta nueva posición para la tabla de inyección mapa A,
                    // de momento sólo nos vale la versión con hasta 12 celdas.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        //Tiempo inyección principal mapA
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", buffer,
                            ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000);
                        break;

                    // A esta tabla le aplicamos la misma fórmula que a la anterior
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        //Tiempo inyección principal mapB
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", buffer,
                            ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000);
                        // Both legacy MAP tables write to their own `_Legacy` fields. Those fields
                        // are separate from `Inj_MainMap_A_Table` and `Inj_MainMap_B_Table`, which
                        // are filled by `Inj_Main_MAP_TableA` and `Inj_Main_MAP_TableB`. A legacy
                        // message therefore never updates the newer tables, even though all four
                        // pass M_1, M_1000, M_1000.
                        break;

                    // The TPS main tables differ from the MAP ones only in the second
                    // `ValueTypeEnum` (M_10 instead of M_1000). The same triple M_1, M_10, M_1000
                    // is used by the new TPS A/B cases and by `Inj_TpsLambda_Table`.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        //Tiempo inyección principal tpsA
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", buffer,
                            ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        //Tiempo inyección principal tpsB
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", buffer,
                            ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000);
                        break;

                    // En el caso de las tablas aux que antes se mandaban aqui, ahora 
                    // vuelven a su posición anterior y aqui llegan tablas nuevas.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        // Tabla aux_RPM_Legacy
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        // `Inj_Aux_RPM_Table_Legacy` passes M_1, M_1, M_10. This is the triple
                        // also used for `Inj_Fase`, the cylinder-trim RPM table,
                        // `Ign_CylinderTrim_Table` and several nitro and boost function tables.
                        break;

                    // Tablas nuevas Mapa A y B de inyección
                    case RamParameterType.Inj_Main_MAP_TableA:
                        // Tabla Inj_Main_MAP_TableA
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000);
                        break;

                    // Map B mirrors map A with a separate field and label. Keeping the triple
                    // identical to map A's keeps both maps decoded the same way by
                    // `EcuTableSetData`.
                    case RamParameterType.Inj_Main_MAP_TableB:
                        // Tabla Inj_Main_MAP_TableB
                        EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableA:
                        // Tabla Inj_Main_TPS_TableA
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Main_TPS_TableB:
                        // Tabla Inj_Main_TPS_TableB
                        EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000);
                        break;

                    // `Inj_TpsIdle_Table` uses M_1, M_1, M_1000. It shares the third value with
                    // the main injection tables but not their second.
                    case RamParameterType.Inj_TPSIdle_Table:
                        // Tabla Inj_TPSIdle_Table
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;

                    // The auxiliary injection tables end in M_10 where the main tables end in
                    // M_1000. The MAP variant keeps M_1000 as its second value, matching the other
                    // MAP-indexed tables here.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        // Tabla Inj_Aux_MAP_Table
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_Aux_TPS_Table:
                        // Tabla Inj_Aux_TPS_Table
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    // Engine-temperature and air-temperature auxiliary tables share M_1, M_10,
                    // M_10 with `Inj_AuxTps_Table`. These three differ only in the field and label
                    // they pass.
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        // Tabla Inj_Aux_EngineTemp_Table
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        // Tabla Inj_Aux_AirTemp_Table
                        EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    // The field and its label are both spelled `Inj_FirtPulse_Table`. The label
                    // must stay spelled like the field it accompanies. The triple M_1, M_10, M_1
                    // ends in M_1, unlike the other injection timing tables.
                    case RamParameterType.Inj_FirstPulse_Table:
                        // Tabla Inj_FirstPulse_Table
                        EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Inj_EngineStart_Table:
                        // Tabla Inj_EngineStart_Table
                        EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    // `Inj_EnrichPostStart_Table` is one of the few tables whose first
                    // `ValueTypeEnum` is M_10 rather than M_1, so its triple is not
                    // interchangeable with the neighbouring start tables.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        // Tabla Inj_Enrich_PostStart_Table
                        EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table",
                                        buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        // Tabla Inj_CylinderTrim_RPM_Table
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;

                    // The cylinder-trim MAP table starts with M_1000, while the cylinder-trim RPM
                    // table above starts with M_1. The two share only their last value, M_10.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        // Tabla Inj_CylinderTrim_MAP_Table
                        EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table",
                                        buffer, ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;

                    // The fast and decay pulse tables both pass M_10, M_1, M_1000 and differ only
                    // in target field and label.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        // Tabla Inj_FastInjectPulse_Table
                        EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table",
                                        buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        // Tabla Inj_DecayInjectPulse_Table
                        EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table",
                                        buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;

                    // Dead-time tables A and B pass M_1, M_100, M_1000. That is the same triple as
                    // `Inj_LambdaTime_Table`, `Ign_Dwell_Table`, `Wstgt_Target_Time_Table` and the
                    // six per-gear wastegate time tables.
                    case RamParameterType.Inj_DeadTime_TableA:
                        // Tabla Inj_DeadTime_TableA
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_DeadTime_TableB:
                        // Tabla Inj_DeadTime_TableB
                        EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;

                    // `Inj_Fase` is a table like the others here, not a single value. It goes
                    // through `EcuTableSetData` with M_1, M_1, M_10.
                    case RamParameterType.Inj_Fase:
                        // Tabla Inj_Fase
                        EcuTableSetData(Ajuste.InjTables.Inj_Fase, "Inj_Fase",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;

                    // The label passed is `Inj_Map_Lambda_Table`, with an underscore the field
                    // name `Inj_MapLambda_Table` does not have. The label cannot be rebuilt from
                    // the field name by a simple rename, so keep it as written.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        // Tabla Inj_Map_Lambda_Table
                        EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_Map_Lambda_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Tps_Lambda_Table:
                        // Tabla Inj_Tps_Lambda_Table
                        EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000);
                        break;

                    // The lambda-limit tables end in M_10, whereas the lambda target tables just
                    // above end in M_1000. Their first two values still follow the MAP/TPS pattern
                    // (M_1000 or M_10 in second place).
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        // Tabla Inj_LambdaLimitsMap_Table
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        // Tabla Inj_LambdaLimitsTps_Table
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        // Tabla Inj_Lambda_Time_Tbl
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        // Tabla Inj_Lambda_RPM_Stage_Tbl
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;

                    // `Inj_LambdaTimeStage_Table` starts with M_100. In this switch the only other
                    // triple with M_100 first is the one for `Wstgt_DeadTime_Table`.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        // Tabla Inj_Lambda_Time_Stage_Tbl
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table",
                                        buffer, ValueTypeEnum.M_100, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        // Tabla Inj_Lambda_Time_Limits_Tbl
                        EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;

                    // The pro-nitro tables are split across three groups of `Ajuste`. The
                    // injection table goes under `InjTables`, the ignition table under
                    // `IgnTables`, and the stage and cut-off tables under `FuncTables`. The enum
                    // name alone does not tell which group receives the data.
                    case RamParameterType.Inj_ProN_TableA:
                        // Tabla Inj_ProN_TableA
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Inj_ProN_Press_Tbl:
                        // Tabla Inj_ProN_Press_Tbl
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        //Tabla Inj_ProN_Cylinder_Tbl
                        EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_ProN_Tbl:
                        //Tabla Ign_ProN_Tbl
                        EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;

                    // The stages time table ends in M_100, while the stages RPM table passes M_1
                    // for all three values. The injection-off and ignition-off tables below reuse
                    // the time table's triple.
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        //Tabla ProNitro_Stages_Time_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        //Tabla ProNitro_Stages_RPM_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1);
                        break;

                    // Injection-off and ignition-off tables both pass M_1, M_1, M_100 and differ
                    // only in field and label.
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        //Tabla Func_ProNitroInjOff_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        //Tabla Func_ProNitroIgnOff_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100);
                        break;

                    // The ignition fast-adjust value is decoded exactly like the injection ones: a
                    // short in tenths multiplied by 0.1. For example, a raw −25 becomes −2.5.
                    case RamParameterType.IgnFastAdjust:
                        ///Fast Adjust Action Ignition
                        Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;

                    // The legacy ignition tables are stored in their own `_Legacy` fields, apart
                    // from the `Ign_MainMap`, `Ign_MainTps`, `Ign_AuxMap` and `Ign_AuxTps` tables
                    // filled further down. A legacy message therefore leaves the newer tables
                    // untouched.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        // Mapa Avance Principal Legacy
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", buffer,
                                        ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        // Mapa Avance Auxiliar MAP Legacy
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", buffer,
                                        ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        // Mapa Avance Auxiliar TPS Legacy
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", buffer,
                                        ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    // The main and auxiliary ignition MAP tables share M_1, M_1000, M_10, and the
                    // TPS ones share M_1, M_10, M_10. The same triples are used by the matching
                    // legacy cases above.
                    case RamParameterType.Ign_Main_MAP_Table:
                        // Tabla avance principal MAP
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Main_TPS_Table:
                        // Tabla avance principal TPS
                        EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_MAP_Table:
                        // Tabla avance auxiliar MAP
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_TPS_Table:
                        // Tabla avance auxiliar TPS
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        // Tabla avance auxiliar TempMotor
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        // Tabla avance auxiliar TempAire
                        EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_CylinderTrim_Table:
                        //Tabla Ign_CylinderTrim_Table
                        EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;

                    // `Ign_Dwell_Table` passes M_1, M_100, M_1000. The voltage dwell tables below
                    // keep the last two values but differ in the first for the MAP variant.
                    case RamParameterType.Ign_Dwell_Table:
                        // Tabla Ign_Dwell_Table
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        // Tabla Ign_Rotary_Time_Split_MAP_Table
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        // Tabla Ign_Rotary_Time_Split_TPS_Table
                        EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    // `Ign_Dwell_Map_Volt_Table` starts with M_1000, while
                    // `Ign_Dwell_Rpm_Volt_Table` starts with M_1. The rest of the triple is the
                    // same for both.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        // Tabla Ign_Dwell_Map_Volt_Table
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table",
                                        buffer, ValueTypeEnum.M_1000, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        // Tabla Ign_Dwell_Rpm_Volt_Table
                        EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;

                    // `Ign_Energy_Rpm_Map_Table` passes M_1, M_1000, M_1, ending in M_1 unlike
                    // most ignition tables, which end in M_10 or M_1000.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        // Tabla Ign_Energy_Rpm_Map_Table
                        EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1);
                        break;

                    // The enum value `Ign_Startup_Table` writes to the field
                    // `Ign_Startup_Temp_Table`, and the label follows the field, not the enum
                    // name.
                    case RamParameterType.Ign_Startup_Table:
                        // Mapa Ign_Startup_Table
                        EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    // The time-based function tables pass M_100 as the second value. Their third
                    // value differs: M_1 for the rev limiter, M_10 for timing retard and
                    // enrichment.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        // Mapa Func_TimeBasedRevLimiter_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Time_TimingRetard_Table:
                        // Mapa Func_TimeTimingRetard_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Time_Enrichment_Table:
                        // Mapa Func_TimeEnrichment_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;

                    // The nitro and boost control tables come in RPM, speed and time variants. RPM
                    // and speed use M_1, M_1, M_10; time uses M_1, M_100, M_10. This pattern
                    // repeats for boost below.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        // Mapa Func_NitroRpmCtrl_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        // Mapa Func_NitroSpeedCtrl_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        // Mapa Func_NitroTimeCtrl_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        // Mapa Func_BoostRpmCtrl_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        // Mapa Func_BoostSpeedCtrl_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Boost_Time_Ctrl_Table:
                        // Mapa Func_BoostTimeCtrl_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;

                    // `Func_TwoStepSpool_Table` passes M_1, M_1000, M_10, the same triple as the
                    // other MAP-indexed function tables such as `Func_NitroEnrichMap_Table`.
                    case RamParameterType.Two_Step_Spool_Table:
                        // Mapa Func_TwoStepSpool_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_TimingRetard_Table:
                        // Mapa Func_NitroTimingRetard_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        // Mapa Func_NitroEnrichMap_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        // Mapa Func_NitroEnrichTps_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    // Both electronic throttle tables pass M_1, M_10, M_10 and differ only in the
                    // target field and label.
                    case RamParameterType.ETC_Slew_Control_Table:
                        // Mapa Func_EtcSlewControl_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.ETC_Ref_Control_Table:
                        // Mapa Func_EtcReferenceControl_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    // The idle tables do not share a single triple. Target position uses M_1,
                    // M_10, M_10; post-start position uses M_1, M_1, M_10; target RPM uses M_1,
                    // M_10, M_1; post-start RPM uses M_1 three times.
                    case RamParameterType.Idle_Target_Pos_Table:
                        // Mapa Func_IdleTargetPosition_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Idle_PostStart_Pos_Table:
                        // Mapa Func_IdlePostStartPosition_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Idle_Target_RPM_Table:
                        // Mapa Func_IdleTargetRPM_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Idle_PostStart_RPMTable:
                        // Mapa Func_IdlePostStartRPM_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1);
                        break;

                    // `Func_GearRetard_Table` and `Func_GearEnrich_Table` both pass M_1, M_1,
                    // M_10. The gear-change enrichment table further down uses a different triple.
                    case RamParameterType.Gear_Retard_Table:
                        // Mapa Func_GearRetard_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;

                    // Crank-shaft and drive-shaft tables follow one rule: value tables pass M_1,
                    // M_100, M_10. The RPM, speed and rev-limiter tables pass M_1, M_100, M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        // Mapa Func_CrankShaftTimeRetardValue_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        // Mapa Func_CrankShaftTimeRetardRPM_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
                        break;

                    // Drive-shaft retard tables come as separate Sup and Inf pairs, each pair with
                    // its own enum value and field. A message updates only one side of a pair.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        // Mapa Func_DriveShaftTimeRetardValueSup_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        // Mapa Func_DriveShaftTimeRetardValueInf_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        // Mapa Func_DriveShaftTimeRetardRPMSup_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        // Mapa Func_DriveShaftTimeRetardRPMInf_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        // Mapa Func_DriveShaftTimeRevLimiterRPM_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Gear_Enrich_Table:
                        // Mapa Func_GearEnrich_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        // Mapa Func_DriveShaftTimeRetardSpeedSup_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        // Mapa Func_DriveShaftTimeRetardSpeedInf_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        // Mapa Func_DriveShaftTimeRevLimiterSpeed_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
                        break;

                    // `Func_GearChangeEnrichment_Table` passes M_1, M_100, M_10, the triple used
                    // by the time-based retard and enrichment tables.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        // Mapa Func_GearChangeEnrichment_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;

                    // The nitro PWM-based enrichment and retard tables both pass M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        // Mapa Func_NitroPWMBasedEnrichment_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        // Mapa Func_NitroPWMBasedRetard_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    // The three limiter cut tables for crank shaft and drive shaft all pass M_1,
                    // M_100, M_1, matching the other drive-shaft RPM and speed tables.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        // Mapa Func_CrankShaftTimeRevLimiterCut_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        // Mapa Func_DriveShaftTimeRevLimiterCut_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        // Mapa Func_DriveShaftTimeSpdLimiterCut_Table
                        EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
                        break;

                    // The labels for the three wastegate tables here carry a `Func_` prefix that
                    // their field names lack. The per-gear wastegate cases further down use labels
                    // without it.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        // Mapa Wstgt_Target_Time_Table
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;

                    // `Wstgt_DeadTime_Table` passes M_100, M_1000, M_100, a triple no other case
                    // in this switch uses.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        // Mapa Wstgt_DeadTime_Table
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table",
                                        buffer, ValueTypeEnum.M_100, ValueTypeEnum.M_1000, ValueTypeEnum.M_100);
                        break;

                    case RamParameterType.Wstgt_Target_RPM_Table:
                        // Mapa Wstgt_Target_RPM_Table
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;

                    // `GenPwmOut_Map_Ctrl_Table` passes M_1, M_1000, M_10, the same as the
                    // MAP-indexed nitro enrichment and two-step tables.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        // Mapa GenPwmOut_Map_Ctrl_Table
                        EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10);
                        break;

                    // The six per-gear wastegate time cases map `WstgtCtrl_Tar_G1` to G6 onto
                    // `Wstgt_Target_Gear_1` to 6, and all pass M_1, M_100, M_1000. A mismatched
                    // gear number in a copied case would silently fill the wrong gear's table.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        // Mapa WstgtCtrl_Tar_G1_Time_Table
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        // Mapa WstgtCtrl_Tar_G2_Time_Table
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        // Mapa WstgtCtrl_Tar_G3_Time_Table
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        // Mapa WstgtCtrl_Tar_G4_Time_Table
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        // Mapa WstgtCtrl_Tar_G5_Time_Table
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        // Mapa WstgtCtrl_Tar_G6_Time_Table
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000);
                        break;

                    // The wheelie tables start with M_10. The retard variants end in M_10 and the
                    // cut variants in M_1, for both the height and the yaw-rate tables.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        // Mapa Wheelie_Height_Time_Retard_Table
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table",
                                        buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        // Mapa Wheelie_Yawrate_Time_Retard_Table
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table",
                                        buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10);
                        break;

                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        // Mapa Wheelie_Height_Time_Cut_Table
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table",
                                        buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        // Mapa Wheelie_Yawrate_Time_Cut_Table
                        EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table",
                                        buffer, ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_1);
                        break;

                    // The per-gear wastegate RPM tables pass M_1, M_1, M_1000, like
                    // `Wstgt_Target_RPM_Table`. Gear numbers in the enum value, field and label
                    // must agree across each case.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        // Mapa Wstgt_Target_Gear_1_RPM_Table
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        // Mapa Wstgt_Target_Gear_2_RPM_Table
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        // Mapa Wstgt_Target_Gear_3_RPM_Table
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        // Mapa Wstgt_Target_Gear_4_RPM_Table
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        // Mapa Wstgt_Target_Gear_5_RPM_Table
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;

                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        // Mapa Wstgt_Target_Gear_6_RPM_Table
                        EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000);
                        break;

                    // `HardCut_RPM_Table` passes M_1, M_10, M_1.
                    case RamParameterType.HardCut_RPM_Tbl:
                        // Mapa HardCut_RPM_Table
                        EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1);
                        break;

                    // `AuxPump_Pulse_Time_Table` ends in M_100, which distinguishes it from the
                    // neighbouring function tables that end in M_1 or M_10.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        // Mapa AuxPump_Pulse_Time_Table
                        EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_100);
                        break;

                    // The enum value `LineLock_PWM_Table` writes to the field
                    // `LineLock_Press_PWM_Table`, and the label follows the field name.
                    case RamParameterType.LineLock_PWM_Table:
                        // Mapa LineLock_Press_PWM_Table
                        EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10);
                        break;

                    // LED configuration is a block setting handled by `LedsConfigSetData`. The LED
                    // bar colour and RPM tables that follow are plain tables passed to
                    // `EcuTableSetData`.
                    case RamParameterType.LedsConfig:
                        // LEDs Config
                        LedsConfigSetData(buffer);
                        break;

                    // Both LED bar tables pass M_1 for all three values.
                    case RamParameterType.LedBar_Color_Tbl:
                        // Mapa LedBar_Color_Tbl
                        EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1);
                        break;

                    case RamParameterType.LedBar_RPM_Tbl:
                        // Mapa LedBar_RPM_Tbl
                        EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table",
                                        buffer, ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1);
                        break;

                    // Security configuration goes whole to `SecurityConfigSetData`; this switch
                    // does not look at its contents.
                    case RamParameterType.SecurityConfig:
                        // Security Configuration
                        SecurityConfigSetData(buffer);
                        break;

                    // This case and `LogConfig` both concern datalogging but call different
                    // helpers. The enum value alone selects which layout is decoded.
                    case RamParameterType.FTManager_DataloggerSettings:
                        // DataLogger Config
                        DataloggerFTManagerSettingsSetData(buffer);
                        break;

                    // Any `RamParameterType` without a case lands here and returns normally.
                    // `Ajuste` is not changed and no exception is raised, so the caller cannot
                    // tell an unhandled parameter from a successful write.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The wrapper's message is "SetData error in " followed by the enum name, for
                // example "SetData error in Ign_Dwell_Table". The original exception is kept as
                // `InnerException`. A caller catching a specific exception type above this method
                // now sees only `Exception` and must look at the inner exception.
                Exception myex = new Exception("SetData error in " + ramParameter.ToString(), ex);
                // Throwing the new exception starts its stack trace at this method. The inner
                // exception keeps its own trace, which shows where in the helper or buffer read
                // the failure happened.
                throw myex;
            }
        }
    }
}
