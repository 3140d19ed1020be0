/*
 * Decodes the raw byte buffer read for one ECU RAM parameter and stores the result in the matching
 * part of the Ajuste model, chosen by a switch on the parameter kind. Most table parameters go
 * through EcuTableSetData with a per-table trio of ValueTypeEnum values. Configuration blocks go
 * to their own setters, and the output-configuration block is cut into consecutive fixed-size
 * slices. The fast-adjust values are decoded inline as a signed short scaled by 0.1. Any exception
 * raised while decoding is rewrapped with the parameter name, and a parameter kind with no case
 * leaves the model unchanged.
 */
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using static FTManager_Bll.FTAdjust.IOSensors.InOutSensors;
using Adjust = FTManager_Bll.FTAdjust.Adjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_144 : IConverter
    {
        /// <summary>
        /// Writes into state held by Ajuste instead of returning a value, so callers see the result
        /// only through that model. The buffer should hold the bytes for ramParameter alone. This
        /// method checks no lengths itself, so any such check happens inside the helpers or the
        /// ByteArray methods it calls. For the fast-adjust cases a second call replaces the stored
        /// double.
        /// </summary>
        public void SetData(FTManager_Bll.FTAdjust.Adjust.RamParameterType ramParameter, ByteArray buffer)
        {
            // The try covers the whole switch, so a failure in any helper reaches the catch below.
            // Work already done by earlier calls in the same case, such as outputs filled before a
            // later slice fails, is not rolled back.
            try
            {

                // Cases are keyed by Adjust.RamParameterType, where Adjust is the using alias for
                // FTManager_Bll.FTAdjust.Adjust, the same type named in full in the signature.
                // There is no default branch. An enum value with no case falls through, and the
                // method returns without touching Ajuste or throwing.
                switch (ramParameter)
                {
                    // The engine configuration block is passed whole to ConfigSetData, which owns
                    // its layout; no slicing happens here.
                    case Adjust.RamParameterType.EngineConfig: ConfigSetData(buffer); break;

                    // The output configuration arrives as one buffer with every output record laid
                    // back to back, each taken as a SENSOR_OUT_SIZE-byte slice.
                    case Adjust.RamParameterType.OutputConfig:
                        {
                            // tempIdx starts at offset zero and is passed by ref to
                            // SubArrayFromRefIdx, so each call can move the shared cursor on for
                            // the next one. Because the cursor is shared, the slice an output
                            // receives depends only on its position in this sequence, not on its
                            // name.
                            int tempIdx = 0;
                            // Each call pairs an Ajuste.IOSensors member with a string spelling
                            // the same member name. OutSensorSetData gets them as separate
                            // arguments, so when adding or renaming an output, keep both in step.
                            OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            // The B outputs follow the eight A outputs directly, so Config_B1
                            // takes the ninth slice. If the cursor advances by SENSOR_OUT_SIZE per
                            // call, that slice starts at 8 × SENSOR_OUT_SIZE.
                            OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            // Only C1 to C4 sit here; C5 to C8 come after A16 further down, so the
                            // buffer layout is not grouped by letter or in numeric order.
                            OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));

                            // A9 to A16 are read after C4, as slices 21 to 28, so Config_A9 starts
                            // at 20 × SENSOR_OUT_SIZE when each call advances by that size.
                            // Inserting a call anywhere above shifts every later output by one
                            // slice.
                            OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            // C5 to C8 are the last four slices, 29 to 32. That makes 32 records
                            // in all, so the buffer must span 32 × SENSOR_OUT_SIZE bytes for every
                            // output to be filled.
                            OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref tempIdx, SENSOR_OUT_SIZE));
                            // The braces around this case limit tempIdx to this switch section, so
                            // another case can declare its own local with the same name.
                            break;
                        }
                    // Each input sensor has its own parameter kind, so its buffer is passed whole,
                    // without slicing, to InSensorSetData along with the matching Config_In_n
                    // member and its name string. The number in the enum, the member and the
                    // string must agree, or one sensor's bytes end up stored under another sensor.
                    case Adjust.RamParameterType.Sensor1Config: InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer); break;
                    case Adjust.RamParameterType.Sensor2Config: InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer); break;
                    case Adjust.RamParameterType.Sensor3Config: InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer); break;
                    case Adjust.RamParameterType.Sensor4Config: InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer); break;
                    case Adjust.RamParameterType.Sensor5Config: InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer); break;
                    case Adjust.RamParameterType.Sensor6Config: InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer); break;
                    case Adjust.RamParameterType.Sensor7Config: InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer); break;
                    case Adjust.RamParameterType.Sensor8Config: InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer); break;
                    case Adjust.RamParameterType.Sensor9Config: InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer); break;
                    case Adjust.RamParameterType.Sensor10Config: InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer); break;
                    case Adjust.RamParameterType.Sensor11Config: InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer); break;
                    case Adjust.RamParameterType.Sensor12Config: InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer); break;
                    case Adjust.RamParameterType.Sensor13Config: InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer); break;
                    case Adjust.RamParameterType.Sensor14Config: InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer); break;
                    case Adjust.RamParameterType.Sensor15Config: InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer); break;
                    case Adjust.RamParameterType.Sensor16Config: InSensorSetData(Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer); break;
                    case Adjust.RamParameterType.Sensor17Config: InSensorSetData(Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer); break;
                    case Adjust.RamParameterType.Sensor18Config: InSensorSetData(Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer); break;
                    case Adjust.RamParameterType.Sensor19Config: InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer); break;
                    case Adjust.RamParameterType.Sensor20Config: InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer); break;

                    // Interface, dashboard, CAN, sensor and datalogger settings each have a
                    // dedicated setter that takes the full buffer and owns its layout.
                    case Adjust.RamParameterType.InterfaceConfig: InterfaceSetData(buffer); break;

                    // The three secondary dashboard pages map one to one onto separate setters,
                    // and the number in each enum name matches the number in its method name.
                    case Adjust.RamParameterType.Dashboard_Secondary_1: DashSecondary_1_SetData(buffer); break;
                    case Adjust.RamParameterType.Dashboard_Secondary_2: DashSecondary_2_SetData(buffer); break;
                    case Adjust.RamParameterType.Dashboard_Secondary_3: DashSecondary_3_SetData(buffer); break;

                    // SensorsSettings is a single block handled apart from the per-sensor
                    // SensorNConfig cases above, and it does not go through InSensorSetData.
                    case Adjust.RamParameterType.CanSettings: CanSettingsSetData(buffer); break;
                    case Adjust.RamParameterType.SensorsSettings: SensorsSettingsSetData(buffer); break;

                    // LogConfig goes to DataloggerSetData, while FTManager_DataloggerSettings near
                    // the end of the switch goes to a different setter, so the two kinds must stay
                    // on their own methods.
                    case Adjust.RamParameterType.LogConfig: DataloggerSetData(buffer); break;

                    case Adjust.RamParameterType.InjFastAdjustA: Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1; break;
                    // Bank B uses the same decoding as bank A. If the scale changes, it has to
                    // change here, in bank A and in IgnFastAdjust further down.
                    case Adjust.RamParameterType.InjFastAdjustB: Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1; break;

                    // Each EcuTableSetData call receives the destination table, the parameter kind
                    // itself and the raw buffer, then three ValueTypeEnum values chosen per table.
                    // That trio is the only per-table decoding information in this file, so
                    // copying a line for a new table means checking each of the three values.
                    case Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy: EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy: EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000); break;
                    // The MAP and TPS versions of a table differ only in the second ValueTypeEnum:
                    // M_1000 for MAP and M_10 for TPS. The same pairing recurs for the auxiliary,
                    // lambda, ignition, rotary split and nitro enrichment tables further down.
                    case Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy: EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy: EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); break;

                    // The legacy auxiliary RPM table uses M_1 for its first two values and M_10
                    // last, the trio shared by most RPM-keyed tables in this switch.
                    case Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy: EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;

                    // Legacy and current main injection tables are separate parameter kinds with
                    // separate destination tables but identical ValueTypeEnum trios, so either can
                    // be loaded independently of the other.
                    case Adjust.RamParameterType.Inj_Main_MAP_TableA: EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.Inj_Main_MAP_TableB: EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.Inj_Main_TPS_TableA: EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.Inj_Main_TPS_TableB: EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); break;

                    // Inj_TPSIdle_Table has M_1 as its second value, unlike the other TPS-based
                    // injection tables, which use M_10.
                    case Adjust.RamParameterType.Inj_TPSIdle_Table: EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break;

                    // The auxiliary injection tables end with M_10 where the main injection tables
                    // end with M_1000, so their third value differs even where the first two
                    // match.
                    case Adjust.RamParameterType.Inj_Aux_MAP_Table: EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Inj_Aux_TPS_Table: EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Inj_Aux_EngineTemp_Table: EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Inj_Aux_AirTemp_Table: EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;


                    // Inj_FirtPulse_Table is the only injection table here with M_1 as its third
                    // value.
                    case Adjust.RamParameterType.Inj_FirstPulse_Table: EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1); break;
                    case Adjust.RamParameterType.Inj_EngineStart_Table: EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;
                    // Inj_EnrichPostStart_Table starts with M_10 instead of M_1, one of the few
                    // tables whose first value is not M_1.
                    case Adjust.RamParameterType.Inj_Enrich_PostStart_Table: EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;

                    case Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table: EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;
                    // The cylinder trim MAP table opens with M_1000 and has M_1 second, while the
                    // other MAP-based tables carry M_1000 in second place. Its trio therefore
                    // cannot be copied from them.
                    case Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table: EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;

                    // The fast and decay pulse tables share the trio M_10, M_1, M_1000.
                    case Adjust.RamParameterType.Inj_FastInjectPulse_Table: EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.Inj_DecayInjectPulse_Table: EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break;
                    // Both dead time banks use M_100 as their second value. That scale is shared
                    // with the lambda time, dwell and time-based function tables below.
                    case Adjust.RamParameterType.Inj_DeadTime_TableA: EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.Inj_DeadTime_TableB: EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.Inj_Fase: EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;

                    // The lambda target tables follow the same MAP and TPS split as the main
                    // injection tables, and both end in M_1000.
                    case Adjust.RamParameterType.Inj_Map_Lambda_Table: EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.Inj_Tps_Lambda_Table: EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.Inj_LambdaLimitsMap_Table: EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Inj_LambdaLimitsTps_Table: EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Inj_Lambda_Time_Tbl: EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break;

                    // Inj_LambdaTimeStage_Table puts M_100 first and M_1 second, the reverse of
                    // Inj_LambdaTime_Table above, so the two time tables are not interchangeable.
                    case Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl: EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl: EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl: EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break;

                    // The ProNitro parameter kinds sit together here but fill three destination
                    // groups: injection tables go to InjTables, Ign_ProN_Tbl to IgnTables, and the
                    // stage and cut tables to FuncTables.
                    case Adjust.RamParameterType.Inj_ProN_TableA: EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.Inj_ProN_Press_Tbl: EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl: EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;


                    case Adjust.RamParameterType.Ign_ProN_Tbl: EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.ProN_Stages_Time_Tbl: EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100); break;
                    // ProN_Stages_RPM_Tbl passes M_1 in all three positions, while the stage-time
                    // and cut tables around it end in M_100.
                    case Adjust.RamParameterType.ProN_Stages_RPM_Tbl: EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1); break;
                    case Adjust.RamParameterType.ProNitro_Inj_Off_Tbl: EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100); break;
                    case Adjust.RamParameterType.ProNitro_Ign_Off_Tbl: EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100); break;

                    // The ignition fast adjust uses the same signed-short times 0.1 decoding as
                    // the injection fast adjusts, so a raw 50 is stored as 5.0 in
                    // Ajuste.IgnTables.Ign_FastAdjust.
                    case Adjust.RamParameterType.IgnFastAdjust: Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1; break;

                    // Among the legacy ignition kinds, the only main table is RPM-based. The
                    // current kinds below have MAP-based and TPS-based main tables instead.
                    case Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy: EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;

                    case Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy: EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy: EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;

                    case Adjust.RamParameterType.Ign_Main_MAP_Table: EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Ign_Main_TPS_Table: EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;

                    // The engine and air temperature correction tables for ignition use the same
                    // M_1, M_10, M_10 trio as their injection counterparts above.
                    case Adjust.RamParameterType.Ign_Aux_MAP_Table: EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Ign_Aux_TPS_Table: EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Ign_Aux_EngineTemp_Table: EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Ign_Aux_AirTemp_Table: EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;

                    case Adjust.RamParameterType.Ign_CylinderTrim_Table: EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;

                    // All three dwell tables use M_100 second and M_1000 last.
                    // Ign_Dwell_Map_Volt_Table also opens with M_1000, like the cylinder trim MAP
                    // table.
                    case Adjust.RamParameterType.Ign_Dwell_Table: EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table: EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table: EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table: EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table: EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break;

                    // Ign_Energy_Rpm_Map_Table ends in M_1, unlike the other ignition tables here,
                    // which end in M_10 or M_1000.
                    case Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table: EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1); break;

                    // The parameter kind Ign_Startup_Table fills the member named
                    // Ign_Startup_Temp_Table; the names differ, so trace it under both.
                    case Adjust.RamParameterType.Ign_Startup_Table: EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;

                    #region Functions Tables

                    // Time-based function tables put M_100 in the middle. The third value then
                    // separates the limiter and cut tables, which end in M_1, from the retard and
                    // enrichment tables, which end in M_10.
                    case Adjust.RamParameterType.Time_Based_RevLimiter_Table: EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break;
                    case Adjust.RamParameterType.Time_TimingRetard_Table: EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Time_Enrichment_Table: EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break;

                    // Nitro and boost control tables come in RPM, speed and time forms. Only the
                    // time forms use M_100 second; the others use M_1.
                    case Adjust.RamParameterType.Nitro_RPM_Ctrl_Table: EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Nitro_Speed_Ctrl_Table: EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Nitro_Time_Ctrl_Table: EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Boost_RPM_Ctrl_Table: EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Boost_Speed_Ctrl_Table: EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Boost_Time_Ctrl_Table: EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break;
                    // Two_Step_Spool_Table carries M_1000 in second place, the same as the
                    // MAP-based tables.
                    case Adjust.RamParameterType.Two_Step_Spool_Table: EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break;


                    case Adjust.RamParameterType.Nitro_TimingRetard_Table: EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Nitro_Enrichment_MAP_Table: EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Nitro_Enrichment_TPS_Table: EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;


                    // ETC, idle position and idle RPM tables are grouped here. The idle RPM tables
                    // end in M_1 while the position and ETC tables end in M_10.
                    case Adjust.RamParameterType.ETC_Slew_Control_Table: EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.ETC_Ref_Control_Table: EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Idle_Target_Pos_Table: EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Idle_PostStart_Pos_Table: EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Idle_Target_RPM_Table: EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1); break;
                    case Adjust.RamParameterType.Idle_PostStart_RPMTable: EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1); break;

                    case Adjust.RamParameterType.Gear_Retard_Table: EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;
                    // Crank shaft and drive shaft tables follow one scheme with M_100 in the
                    // middle: Value tables end in M_10, and RPM, Speed and RevLimiter tables end
                    // in M_1. The Sup and Inf forms are separate parameter kinds with separate
                    // destinations and identical trios.
                    case Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl: EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl: EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break;

                    case Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl: EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl: EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl: EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break;
                    case Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl: EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break;
                    case Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl: EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break;

                    // Gear_Enrich_Table sits among the drive shaft tables but shares its trio with
                    // Gear_Retard_Table above.
                    case Adjust.RamParameterType.Gear_Enrich_Table: EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl: EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break;
                    case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl: EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break;
                    case Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl: EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break;

                    case Adjust.RamParameterType.Gear_Change_Enrichment_Table: EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table: EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Nitro_PWMBased_Retard_Table: EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;

                    // The three rev and speed limiter cut tables share M_1, M_100, M_1 with the
                    // time-based rev limiter table.
                    case Adjust.RamParameterType.CrkShf_Time_RevLim_Cut: EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break;
                    case Adjust.RamParameterType.DrvShf_Time_RevLim_Cut: EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break;
                    case Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut: EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break;
                    // The wastegate and generic PWM tables are stored on FuncTables under names
                    // without the Func_ prefix. Wstgt_DeadTime_Table is the only table in this
                    // switch with the trio M_100, M_1000, M_100.
                    case Adjust.RamParameterType.Wstgt_Target_Time_Table: EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.Wstgt_DeadTime_Table: EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100); break;
                    case Adjust.RamParameterType.Wstgt_Target_RPM_Table: EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table: EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10); break;

                    // Per-gear wastegate targets exist for gears 1 to 6 in a time form and an RPM
                    // form. The six tables of each form share one trio, so adding a gear takes
                    // both a time case and an RPM case.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table: EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table: EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table: EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table: EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table: EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table: EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000); break;

                    // The wheelie tables are the only function tables that start with M_10. The
                    // retard ones end in M_10 and the cut ones in M_1, the same split as the
                    // time-based retard and limiter tables.
                    case Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table: EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table: EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break;
                    case Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table: EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break;
                    case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table: EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1); break;

                    case Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table: EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table: EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table: EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table: EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table: EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table: EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000); break;

                    // HardCut_RPM_Table has M_10 in the middle and M_1 last, matching the idle
                    // target RPM table.
                    case Adjust.RamParameterType.HardCut_RPM_Tbl: EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1); break;

                    // AuxPump_Pulse_Time_Table is the only function table here ending in M_100
                    // outside the ProNitro stage and cut tables.
                    case Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl: EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100); break;

                    case Adjust.RamParameterType.LineLock_PWM_Table: EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10); break;

                    // MaxThrottlePos_Limit_Table uses M_100 in the middle and M_10 last, the same
                    // trio as the time-based retard tables.
                    case Adjust.RamParameterType.MaxThrottlePos_Limit_Table: EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10); break;


                    #endregion

                    #region LEDs
                    // LedsConfig goes to its own setter on the full buffer, separate from the LED
                    // bar tables that follow.
                    case Adjust.RamParameterType.LedsConfig: LedsConfigSetData(buffer); break;
                    // The LED bar colour and RPM tables pass M_1 in all three positions, as do
                    // ProN_Stages_RPM_Tbl and Idle_PostStart_RPMTable.
                    case Adjust.RamParameterType.LedBar_Color_Tbl: EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1); break;
                    case Adjust.RamParameterType.LedBar_RPM_Tbl: EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_Table, ramParameter, buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1); break;
                    #endregion

                    // SecurityConfig is decoded by its own setter from the whole buffer.
                    case Adjust.RamParameterType.SecurityConfig: SecurityConfigSetData(buffer); break;

                    // This kind is distinct from LogConfig above and goes to a separate datalogger
                    // setter.
                    case Adjust.RamParameterType.FTManager_DataloggerSettings: DataloggerFTManagerSettingsSetData(buffer); break;

                }
            }

            catch (Exception e)
            {
                // Any exception is rewrapped in a plain Exception whose message names the
                // parameter, for example "SetData error in Inj_Fase", with the original kept as
                // InnerException. Callers cannot catch the original exception type directly and
                // must inspect InnerException instead.
                Exception myEx = new Exception("SetData error in " + ramParameter.ToString(), e);
                // Throwing the new wrapper gives it its own stack trace starting here; the
                // original trace survives only on the inner exception.
                throw myEx;
            }
        }
    }
}
