/*
 * Decodes one block of bytes read for a single RAM parameter and writes the result into the
 * matching part of the shared Ajuste adjustment object, which comes in through the static import
 * of Adjust. SetData switches on the RamParameterType and hands the buffer to a helper for that
 * kind, or for the three fast-adjust values decodes it inline. Output configuration is the only
 * case that cuts the buffer itself, into twenty consecutive equal-length slices read through one
 * shared ref index. Every table case calls EcuTableSetData with a target table, a name string and
 * three ValueTypeEnum arguments, so table cases differ only in those five values.
 */
using System;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_128 : IConverter
    {
        /// <summary>
        /// Stores the decoded content of buffer somewhere in Ajuste and returns nothing, so callers
        /// see the result only through that shared object. Each call handles exactly one parameter
        /// kind and writes one target, apart from output configuration, which writes twenty. The
        /// buffer should hold the whole block for that kind. The output case reads twenty slices
        /// from it in turn, the fast-adjust cases read one value from it, and every other case
        /// passes it on whole, so its layout is decided by the helper it reaches.
        /// </summary>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // There is no default branch, so a RamParameterType with no case here leaves the
            // switch without touching Ajuste and without raising an error. A new parameter kind
            // needs its own case added here, or its data is dropped with no sign.
            switch (ramParameter)
            {
                // Engine configuration is passed on whole. Nothing is sliced or scaled here, so
                // ConfigSetData alone interprets the bytes.
                case RamParameterType.EngineConfig:
                    ConfigSetData(buffer);
                    break;
                // Output configuration arrives as one block that holds twenty output settings back
                // to back, in the order A1 to A8, B1 to B8, then C1 to C4. Each setting goes to
                // its own Config_ field of Ajuste.IOSensors.
                case RamParameterType.OutputConfig:
                    // indexer is local to this case and starts at 0 on every call, so each output
                    // block is read from its first byte. It is passed by ref to every
                    // SubArrayFromRefIdx call below, so each call starts from whatever value the
                    // previous call left in it. The call order therefore decides which slice
                    // reaches which output, and reordering these lines would shift settings
                    // between outputs.
                    int indexer = 0;
                    // Every slice asks for the same SENSOR_OUT_SIZE length. If the index moves on
                    // by the length it was asked for, slice k (counting from 0) starts at k times
                    // SENSOR_OUT_SIZE. Config_A1 then takes the bytes from offset 0, and the name
                    // string travels with each slice to OutSensorSetData.
                    OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Second slice. Under the same advancing index it starts at 1 times
                    // SENSOR_OUT_SIZE, directly after the A1 bytes.
                    OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Third slice, starting at 2 times SENSOR_OUT_SIZE. With a size of 10, for
                    // example, Config_A3 would read offsets 20 through 29.
                    OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Fourth slice, at 3 times SENSOR_OUT_SIZE. Each output goes to its own Ajuste
                    // field, so one output's settings never overwrite another's.
                    OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Fifth slice, at 4 times SENSOR_OUT_SIZE.
                    OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Sixth slice, at 5 times SENSOR_OUT_SIZE.
                    OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Seventh slice, at 6 times SENSOR_OUT_SIZE.
                    OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Eighth and last of the A group, at 7 times SENSOR_OUT_SIZE. The B group
                    // continues straight on from the same indexer, which is not reset between
                    // groups.
                    OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Ninth slice overall and the first of the B group, at 8 times
                    // SENSOR_OUT_SIZE. With a size of 10 it would read offsets 80 through 89.
                    OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Tenth slice, at 9 times SENSOR_OUT_SIZE.
                    OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Eleventh slice, at 10 times SENSOR_OUT_SIZE.
                    OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Twelfth slice, at 11 times SENSOR_OUT_SIZE.
                    OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Thirteenth slice, at 12 times SENSOR_OUT_SIZE.
                    OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Fourteenth slice, at 13 times SENSOR_OUT_SIZE.
                    OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Fifteenth slice, at 14 times SENSOR_OUT_SIZE.
                    OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Sixteenth slice, the last of the B group, at 15 times SENSOR_OUT_SIZE.
                    OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Seventeenth slice and the first of the C group, which has four entries
                    // instead of eight. It starts at 16 times SENSOR_OUT_SIZE.
                    OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Eighteenth slice, at 17 times SENSOR_OUT_SIZE.
                    OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Nineteenth slice, at 18 times SENSOR_OUT_SIZE.
                    OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Twentieth and final slice, at 19 times SENSOR_OUT_SIZE. Under the advancing
                    // index, the whole block must therefore be at least 20 times SENSOR_OUT_SIZE
                    // long. With a size of 10 that is 200 bytes, and Config_C4 reads offsets 190
                    // through 199.
                    OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4",
                        buffer.SubArrayFromRefIdx(ref indexer, FTManager_Bll.FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                    // Nothing after the Config_C4 slice is read by this case, and indexer goes out
                    // of use here.
                    break;
                // Unlike outputs, input sensors have one parameter kind each. Each buffer
                // therefore carries a single sensor's settings and is passed whole, with no
                // slicing and no index. The eleven cases map SensorNConfig to Config_In_N with the
                // same number.
                case RamParameterType.Sensor1Config:
                    // First input sensor. The name string passed with the target matches the
                    // Ajuste field it fills.
                    InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                    break;
                case RamParameterType.Sensor2Config:
                    // Same treatment as sensor 1, with its own target field, so the two sensors
                    // are decoded independently of each other.
                    InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
                    break;
                case RamParameterType.Sensor3Config:
                    // Third input sensor, handled the same way.
                    InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
                    break;
                case RamParameterType.Sensor4Config:
                    // Fourth input sensor, handled the same way.
                    InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
                    break;
                case RamParameterType.Sensor5Config:
                    // Fifth input sensor, handled the same way.
                    InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
                    break;
                case RamParameterType.Sensor6Config:
                    // Sixth input sensor, handled the same way.
                    InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
                    break;
                case RamParameterType.Sensor7Config:
                    // Seventh input sensor, handled the same way.
                    InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
                    break;
                case RamParameterType.Sensor8Config:
                    // Eighth input sensor, handled the same way.
                    InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
                    break;
                case RamParameterType.Sensor9Config:
                    // Ninth input sensor, handled the same way.
                    InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
                    break;
                case RamParameterType.Sensor10Config:
                    // Tenth input sensor. Its number has two digits, and both the enum member and
                    // the field keep them as they are.
                    InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                    break;
                case RamParameterType.Sensor11Config:
                    // Eleventh and last input sensor. No case here reaches a Config_In_12.
                    InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                    break;
                // Interface configuration is passed on whole. InterfaceSetData decides its layout,
                // and this switch adds no slicing or scaling.
                case RamParameterType.InterfaceConfig:
                    InterfaceSetData(buffer);
                    break;
                // CAN settings are likewise passed on whole to their own helper.
                case RamParameterType.CanSettings:
                    CanSettingsSetData(buffer);
                    break;
                // The LogConfig kind is handed to DataloggerSetData, so the enum name and the
                // helper name differ even though they describe one path.
                case RamParameterType.LogConfig:
                    DataloggerSetData(buffer);
                    break;
                // The fast-adjust values are the only ones decoded inline. The buffer is read as
                // one short-sized value, widened to double and multiplied by 0.1, so the stored
                // value is a tenth of the raw one.
                case RamParameterType.InjFastAdjustA:
                    // Worked example: a raw 25 becomes 2.5 and a raw -30 becomes -3.0. If ToShort
                    // yields a signed 16-bit value, the stored range is -3276.8 to 3276.7, in
                    // steps of 0.1 up to double rounding.
                    Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;
                // B uses the same one-tenth scaling as A but writes its own field, so each bank's
                // fast adjust is set by its own parameter kind.
                case RamParameterType.InjFastAdjustB:
                    // Any bytes in the buffer beyond the first value are not read here. This holds
                    // for all three fast-adjust cases.
                    Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;
                // The legacy injection tables fill their own _Legacy fields, separate from the
                // current tables further down. Loading one kind never updates the other.
                case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    // The triple here is M_1, M_1000, M_1000. The current MAP table A case below
                    // passes the same triple, so the legacy and current versions are decoded
                    // alike.
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Bank B of the legacy MAP table uses exactly the same triple as bank A and writes
                // its own field.
                case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The legacy TPS tables differ from the legacy MAP tables only in the second
                // argument, which is M_10 instead of M_1000. The first and third arguments are the
                // same.
                case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Bank B of the legacy TPS table, with the same triple as bank A.
                case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The legacy auxiliary RPM table passes M_1 twice, then M_10. This is the pattern
                // many RPM- and trim-style tables below also use.
                case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The current main MAP table for bank A. It has the same triple as its legacy
                // counterpart but a different target and name.
                case RamParameterType.Inj_Main_MAP_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Bank B of the current main MAP table, mirroring bank A.
                case RamParameterType.Inj_Main_MAP_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The current main TPS table for bank A. Its triple matches the legacy TPS tables.
                case RamParameterType.Inj_Main_TPS_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Bank B of the current main TPS table, mirroring bank A.
                case RamParameterType.Inj_Main_TPS_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The TPS idle table differs from the main TPS tables in its second argument (M_1
                // rather than M_10). Its third argument is still M_1000.
                case RamParameterType.Inj_TPSIdle_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The auxiliary MAP injection table keeps the MAP-style second argument M_1000 but
                // passes M_10 third, where the main MAP tables pass M_1000.
                case RamParameterType.Inj_Aux_MAP_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The auxiliary injection tables for TPS, engine temperature and air temperature
                // all pass M_1, M_10, M_10.
                case RamParameterType.Inj_Aux_TPS_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The engine-temperature auxiliary table has the same triple as the TPS auxiliary
                // table just above.
                case RamParameterType.Inj_Aux_EngineTemp_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The air-temperature auxiliary table has the same triple again. The matching
                // ignition table further down repeats it too.
                case RamParameterType.Inj_Aux_AirTemp_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The first-pulse table ends with M_1, unlike the engine-start table below, which
                // ends with M_10. The field name is used exactly as spelled, and the string
                // matches it.
                case RamParameterType.Inj_FirstPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;
                // The engine-start table passes M_1, M_10, M_10.
                case RamParameterType.Inj_EngineStart_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The post-start enrichment table is one of the five table cases whose first
                // argument is not M_1. Here it is M_10, followed by M_1 and M_10.
                case RamParameterType.Inj_Enrich_PostStart_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The RPM cylinder trim passes M_1, M_1, M_10, like the legacy auxiliary RPM
                // table.
                case RamParameterType.Inj_CylinderTrim_RPM_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The MAP cylinder trim is the only table case whose first argument is M_1000. Its
                // other two arguments match the RPM trim.
                case RamParameterType.Inj_CylinderTrim_MAP_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The fast and decay pulse tables share the triple M_10, M_1, M_1000. Both start
                // with M_10, as post-start enrichment does.
                case RamParameterType.Inj_FastInjectPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The decay pulse table has the same triple as the fast pulse table and writes its
                // own field.
                case RamParameterType.Inj_DecayInjectPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The dead-time tables are among the cases whose second argument is M_100. They
                // end with M_1000.
                case RamParameterType.Inj_DeadTime_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Bank B of the dead-time table, with the same triple as bank A.
                case RamParameterType.Inj_DeadTime_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Inj_Fase uses the same M_1, M_1, M_10 triple as the trim tables. Its string
                // carries no _Table suffix, matching its field name.
                case RamParameterType.Inj_Fase:
                    EcuTableSetData(Ajuste.InjTables.Inj_Fase, "Inj_Fase", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The MAP lambda table pairs the MAP-style M_1000 with M_100 third. Its name
                // string is Inj_Map_Lambda_Table, taken as written.
                case RamParameterType.Inj_Map_Lambda_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_Map_Lambda_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                    break;
                // The TPS lambda table differs from the MAP lambda table only in its second
                // argument, M_10.
                case RamParameterType.Inj_Tps_Lambda_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                    break;
                // The lambda-limit tables end with M_10, where the lambda target tables above end
                // with M_100.
                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The TPS lambda-limit table is the TPS counterpart of the MAP one, with M_10
                // second.
                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The lambda time table passes M_100 both second and third.
                case RamParameterType.Inj_Lambda_Time_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                    break;
                // The lambda RPM stage table passes M_1, M_1, M_100.
                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                    break;
                // The lambda time stage table is the only case that starts with M_100. It then
                // passes M_1 and M_100.
                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                    break;
                // The lambda time limits table passes M_100 second and M_10 third.
                case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The ProNitro tables are spread over three groups of Ajuste. These first three
                // write InjTables, the next writes IgnTables, and the stage and cut tables write
                // FuncTables.
                case RamParameterType.Inj_ProN_TableA:
                    // The ProNitro A table passes M_1, M_1, M_1000.
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The ProNitro pressure table passes M_1, M_10, M_10.
                case RamParameterType.Inj_ProN_Press_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The ProNitro per-cylinder table uses the trim-style triple M_1, M_1, M_10.
                case RamParameterType.Inj_ProN_Cylinder_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The ignition-side ProNitro table writes IgnTables, not InjTables, with the same
                // triple as the per-cylinder injection table.
                case RamParameterType.Ign_ProN_Tbl:
                    EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The ProNitro stage tables live in FuncTables. The time version ends with M_100,
                // and the RPM version below passes M_1 for all three.
                case RamParameterType.ProN_Stages_Time_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                    break;
                // The ProNitro stage RPM table is one of two cases that pass M_1 for all three
                // arguments.
                case RamParameterType.ProN_Stages_RPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;
                // The ProNitro injection-off and ignition-off tables share the triple M_1, M_1,
                // M_100 with the stage time table.
                case RamParameterType.ProNitro_Inj_Off_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                    break;
                // The ignition-off table, with the same triple as the injection-off table above.
                case RamParameterType.ProNitro_Ign_Off_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                    break;
                // The ignition fast adjust uses the same raw-times-0.1 decode as the injection
                // fast adjusts, so a raw 125 is stored as 12.5.
                case RamParameterType.IgnFastAdjust:
                    Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;
                // The legacy ignition tables follow the same separation as the legacy injection
                // tables: each fills its own _Legacy field of IgnTables.
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    // The legacy main ignition RPM table passes M_1, M_1, M_10.
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The legacy auxiliary MAP ignition table passes M_1, M_1000, M_10. Most ignition
                // tables end in M_10.
                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The legacy auxiliary TPS ignition table passes M_1, M_10, M_10.
                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The current main ignition MAP table has the same triple as the legacy auxiliary
                // MAP ignition table.
                case RamParameterType.Ign_Main_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The main ignition TPS table passes M_1, M_10, M_10.
                case RamParameterType.Ign_Main_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The current auxiliary MAP ignition table, with the same triple as the main
                // ignition MAP table.
                case RamParameterType.Ign_Aux_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The current auxiliary TPS ignition table, with the same triple as the main
                // ignition TPS table.
                case RamParameterType.Ign_Aux_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The engine-temperature ignition table repeats the triple of the injection
                // version.
                case RamParameterType.Ign_Aux_EngineTemp_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The air-temperature ignition table likewise repeats the triple of the injection
                // version.
                case RamParameterType.Ign_Aux_AirTemp_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The ignition cylinder trim uses the trim-style triple M_1, M_1, M_10.
                case RamParameterType.Ign_CylinderTrim_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The dwell table is the only ignition case that ends with M_1000. Its second
                // argument is M_100.
                case RamParameterType.Ign_Dwell_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The rotary time-split tables come as a MAP and a TPS version, with the usual
                // M_1000 and M_10 second arguments and M_10 third.
                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The TPS version of the rotary time-split table.
                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The tables from here on write FuncTables. The time-based rev limiter passes M_1,
                // M_100, M_1.
                case RamParameterType.Time_Based_RevLimiter_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;
                // The time-based timing retard and enrichment tables share M_1, M_100, M_10.
                case RamParameterType.Time_TimingRetard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The time-based enrichment table, with the same triple as the timing retard
                // table.
                case RamParameterType.Time_Enrichment_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // Nitro control comes in RPM, speed and time versions. RPM and speed pass M_1,
                // M_1, M_10, and time has M_100 second.
                case RamParameterType.Nitro_RPM_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The nitro speed control table, with the same triple as the RPM version.
                case RamParameterType.Nitro_Speed_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The nitro time control table has M_100 second, like the other time-based tables.
                case RamParameterType.Nitro_Time_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // Boost control mirrors nitro control exactly: RPM and speed pass M_1, M_1, M_10,
                // and time has M_100 second.
                case RamParameterType.Boost_RPM_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The boost speed control table, with the same triple as the RPM version.
                case RamParameterType.Boost_Speed_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The boost time control table has M_100 second.
                case RamParameterType.Boost_Time_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The two-step spool table uses the MAP-style triple M_1, M_1000, M_10.
                case RamParameterType.Two_Step_Spool_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The nitro timing retard table uses the trim-style triple.
                case RamParameterType.Nitro_TimingRetard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // Nitro enrichment has a MAP and a TPS version, with M_1000 and M_10 second
                // respectively.
                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The TPS version of the nitro enrichment table.
                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The electronic throttle slew and reference tables, and the idle target position
                // table, share M_1, M_10, M_10.
                case RamParameterType.ETC_Slew_Control_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The electronic throttle reference table, with the same triple as the slew table.
                case RamParameterType.ETC_Ref_Control_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The idle target position table, with the same triple as the two throttle tables.
                case RamParameterType.Idle_Target_Pos_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The idle post-start position table passes M_1, M_1, M_10.
                case RamParameterType.Idle_PostStart_Pos_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The idle target RPM table ends with M_1 rather than M_10.
                case RamParameterType.Idle_Target_RPM_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;
                // The idle post-start RPM table is the second case that passes M_1 for all three
                // arguments.
                case RamParameterType.Idle_PostStart_RPMTable:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;
                // The gear retard table uses the trim-style triple M_1, M_1, M_10.
                case RamParameterType.Gear_Retard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // Crankshaft and driveshaft tables follow one pattern. Retard-value tables pass
                // M_1, M_100, M_10, while RPM, speed and limiter tables pass M_1, M_100, M_1.
                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The crankshaft retard RPM table ends with M_1.
                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;
                // The driveshaft retard value comes in Sup and Inf versions, with identical
                // triples but separate fields.
                case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The Inf version of the driveshaft retard value, with the same triple as Sup.
                case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The driveshaft retard RPM tables in Sup and Inf versions end with M_1.
                case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;
                // The Inf version, with the same triple as Sup.
                case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;
                // The driveshaft RPM limiter table passes M_1, M_100, M_1.
                case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;
                // The gear enrichment table uses the trim-style triple, like the gear retard
                // table.
                case RamParameterType.Gear_Enrich_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The driveshaft speed retard tables in Sup and Inf versions match the RPM ones.
                case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;
                // The Inf speed version, with the same triple as Sup.
                case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;
                // The driveshaft speed limiter table, with the same triple as the RPM limiter.
                case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;
                // The gear-change enrichment table passes M_1, M_100, M_10, like the time-based
                // enrichment table.
                case RamParameterType.Gear_Change_Enrichment_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The PWM-based nitro enrichment and retard tables both pass M_1, M_10, M_10.
                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The PWM-based nitro retard table, with the same triple as the enrichment table.
                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;
                // The three rev-limiter and speed-limiter cut tables all pass M_1, M_100, M_1, and
                // each writes its own FuncTables field.
                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;
                // The driveshaft rev-limiter cut table, with the same triple as the crankshaft
                // one.
                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;
                // The last case. After its break, control leaves the switch and SetData returns,
                // with Ajuste holding whatever this one call wrote.
                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", buffer,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                    FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;
            }
        }
    }
}
