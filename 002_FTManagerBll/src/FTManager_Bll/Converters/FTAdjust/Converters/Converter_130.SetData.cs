/*
 * Decodes one block of raw bytes received for a RAM parameter and stores the result in the
 * matching part of Ajuste. A single switch on the RamParameterType chooses both where the data
 * goes and how it is decoded. Configuration blocks go whole to their own SetData helpers. The
 * output configuration is cut into twenty fixed-size slices, one per output. The three fast-adjust
 * values are decoded inline as a scaled short. Every remaining case passes the buffer to
 * EcuTableSetData with a destination table, a text label and three ValueTypeEnum settings, and
 * kinds without a case are ignored.
 */
using System;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using Convert = System.Convert;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_130 : IConverter
    {
        /// <summary>
        /// Takes one RamParameterType and its bytes and writes the decoded data into Ajuste; buffer
        /// is expected to hold only that kind's block. Nothing is returned. There is no default
        /// case, so a RamParameterType without a case below leaves every setting unchanged and
        /// raises no error, and a newly added kind has no effect until it gets its own case here.
        /// </summary>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // Every case ends in break and none falls through, so each call writes to exactly one
            // destination. The order of the cases has no effect on the result.
            switch (ramParameter)
            {
                case RamParameterType.EngineConfig:

                    // The whole buffer is handed over without slicing, so ConfigSetData alone
                    // decides how many bytes it reads and where they are stored.
                    ConfigSetData(buffer);
                    break;

                // All twenty output configurations arrive back to back in this one buffer. The
                // input sensors below differ: each of them arrives in a call of its own.
                case RamParameterType.OutputConfig:

                    // Cursor into buffer that all twenty slice calls share, starting at 0 so that
                    // Config_A1 reads from the first byte. A variable declared in a switch section
                    // is in scope across the whole switch block, so another case here cannot
                    // declare its own byteOffset.
                    int byteOffset = 0;

                    // Each call passes byteOffset by ref and asks for the same SENSOR_OUT_SIZE
                    // length. If the helper advances the cursor by that length, the slices follow
                    // the written order, and moving a line changes which bytes reach which output.
                    // With a slice size of n, Config_B1 would start at 8n and Config_C4 at 19n,
                    // and the buffer would need at least 20n bytes.
                    OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    // The B group follows straight after the eighth A slice, with no header or gap
                    // between the groups.
                    OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    // The C group has only four outputs, so the block ends after the twentieth
                    // slice. Any bytes past that point are not read in this case.
                    OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref byteOffset, InOutSensors.SENSOR_OUT_SIZE));
                    break;

                case RamParameterType.Sensor1Config:

                    // Each input sensor has its own RamParameterType, so the whole buffer belongs
                    // to one sensor and is passed unsliced, with no offset. The label is a string
                    // literal and is not taken from the property, so renaming the property leaves
                    // the label unchanged.
                    InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                    break;
                case RamParameterType.Sensor2Config:

                    InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
                    break;
                case RamParameterType.Sensor3Config:

                    // Sensors 3 to 11 repeat this pattern exactly; only the destination property
                    // and its label change.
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

                    InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
                    break;

                case RamParameterType.Sensor9Config:

                    InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
                    break;
                case RamParameterType.Sensor10Config:

                    // Config_In_10 and Config_In_11 complete the eleven input cases. Each one
                    // writes a different IOSensors property, so no two sensor kinds share a
                    // destination.
                    InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                    break;
                case RamParameterType.Sensor11Config:

                    InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                    break;
                case RamParameterType.InterfaceConfig:

                    // InterfaceConfig, CanSettings, SensorsSettings and LogConfig each pass the
                    // whole buffer to a dedicated helper, in the same way as EngineConfig.
                    InterfaceSetData(buffer);
                    break;
                case RamParameterType.CanSettings:

                    CanSettingsSetData(buffer);
                    break;
                case RamParameterType.SensorsSettings:

                    SensorsSettingsSetData(buffer);
                    break;
                case RamParameterType.LogConfig:

                    // The helper for LogConfig is named DataloggerSetData, so searching for the
                    // enum name alone will not find where this block is decoded.
                    DataloggerSetData(buffer);
                    break;
                case RamParameterType.InjFastAdjustA:

                    // A single scalar rather than a table: the value from ToShort becomes a double
                    // and is multiplied by 0.1, so a raw 125 gives 12.5 and a raw 1000 gives 100.
                    // Because 0.1 has no exact binary form, some results carry tiny errors; a raw
                    // 3 yields 0.30000000000000004, so compare these values with a tolerance.
                    Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort())*0.1;
                    break;
                case RamParameterType.InjFastAdjustB:

                    // Decoded exactly like fast adjust A; only the destination property differs.
                    Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;
                case RamParameterType.Inj_Main_MAP_TableA_Legacy:

                    // EcuTableSetData receives the destination table, a label and three
                    // ValueTypeEnum settings that it tells apart only by position. This legacy MAP
                    // table uses M_1, M_1000, M_1000. That is the same triple as
                    // Inj_MainMap_A_Table further down, so the legacy and current MAP tables are
                    // decoded alike.
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                    
                case RamParameterType.Inj_Main_MAP_TableB_Legacy:

                    // Table B repeats table A's triple exactly. Changing one side alone would make
                    // the A and B tables decode differently.
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                    
                case RamParameterType.Inj_Main_TPS_TableA_Legacy:

                    // The TPS-based main tables differ from the MAP-based ones only in the second
                    // setting, which is M_10 instead of M_1000. The third setting stays M_1000.
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;
                    
                case RamParameterType.Inj_Main_TPS_TableB_Legacy:

                    EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;
                    
                case RamParameterType.Inj_Aux_RPM_Table_Legacy:

                    // The legacy auxiliary RPM table uses M_1, M_1, M_10. No current RPM table in
                    // this injection group takes its place.
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                        break;
                    
                case RamParameterType.Inj_Main_MAP_TableA:

                    // The current MAP tables start here. Each one matches its legacy twin above
                    // setting for setting, and each has its own RamParameterType and destination.
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                    
                case RamParameterType.Inj_Main_MAP_TableB:

                    EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Main_TPS_TableA:

                    EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case RamParameterType.Inj_Main_TPS_TableB:

                    EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;

                case RamParameterType.Inj_TPSIdle_Table:

                    // The idle TPS table puts M_1 second, where the main TPS tables put M_10; its
                    // first and third settings match theirs.
                    EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Aux_MAP_Table:

                    // The auxiliary MAP table ends with M_10 rather than the M_1000 of the main
                    // MAP tables. The auxiliary TPS, engine-temperature and air-temperature tables
                    // that follow all use M_1, M_10, M_10.
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_Aux_TPS_Table:

                    EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_Aux_EngineTemp_Table:

                    EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_Aux_AirTemp_Table:

                    EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_FirstPulse_Table:

                    // This is the only InjTables destination in this switch whose third setting is
                    // M_1. The others end in M_10 or M_1000.
                    EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Inj_EngineStart_Table:

                    EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_Enrich_PostStart_Table:

                    // The post-start enrichment table puts M_10 first, unlike the preceding
                    // injection tables, which all put M_1 first.
                    EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_CylinderTrim_RPM_Table:

                    EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_CylinderTrim_MAP_Table:

                    // The MAP cylinder-trim table puts M_1000 in the first position, where the MAP
                    // tables above put it second. EcuTableSetData goes by position, so the two
                    // arrangements are not interchangeable.
                    EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_FastInjectPulse_Table:

                    // The fast and decay pulse tables share the triple M_10, M_1, M_1000. Both put
                    // M_10 first, like the post-start enrichment table.
                    EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_DecayInjectPulse_Table:

                    EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_DeadTime_TableA:

                    // The dead-time tables A and B both use M_1, M_100, M_1000, which puts M_100
                    // in the middle position.
                    EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_DeadTime_TableB:

                    EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Fase:

                    // The property and the label share the same text here, Inj_Fase, unlike some
                    // of the other cases.
                    EcuTableSetData(Ajuste.InjTables.Inj_Fase, "Inj_Fase", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_Map_Lambda_Table:
                    // The label "Inj_Map_Lambda_Table" is not spelled like the property
                    // Inj_MapLambda_Table. Whatever EcuTableSetData does with the label receives
                    // this literal text.
                    EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_Map_Lambda_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Tps_Lambda_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    // The lambda-limit tables use M_10 third, whereas the lambda target tables
                    // just above use M_1000. The MAP and TPS limit tables still differ in their
                    // second setting, M_1000 against M_10.
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_Lambda_Time_Tbl:
                    // The lambda time table puts M_100 second, the same middle setting as the
                    // dead-time tables.
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    // The time-stage table puts M_100 first. The RPM-stage table just above uses
                    // M_1 in that position.
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_ProN_TableA:
                    // The pro nitro settings are spread over InjTables, IgnTables and FuncTables.
                    // Each one is written from its own RamParameterType.
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_ProN_Press_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_ProN_Cylinder_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_ProN_Tbl:
                    // The destination is chosen per case, not by where the case sits in the
                    // switch: this case writes to IgnTables although it lies among the pro nitro
                    // injection and function cases.
                    EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.ProN_Stages_Time_Tbl:
                    // The stages-time table and the injection-off and ignition-off tables end with
                    // M_100. The stages-RPM table uses M_1 in all three positions.
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;
                case RamParameterType.ProN_Stages_RPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.ProNitro_Inj_Off_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;
                case RamParameterType.ProNitro_Ign_Off_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;
                case RamParameterType.IgnFastAdjust:
                    // Uses the same short-times-0.1 decoding as the injection fast adjusts, so a
                    // raw 25 gives 2.5.
                    Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    // The legacy main RPM ignition table has no current RPM counterpart among the
                    // IgnTables cases here.
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    // Each legacy auxiliary ignition table uses the same triple as its current
                    // twin further down: MAP tables use M_1, M_1000, M_10 and TPS tables use M_1,
                    // M_10, M_10.
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Main_MAP_Table:
                    // Every IgnTables destination in this switch ends with M_10 except
                    // Ign_Dwell_Table, which ends with M_1000.
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Main_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_EngineTemp_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_AirTemp_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_CylinderTrim_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Dwell_Table:
                    // The dwell table uses M_1, M_100, M_1000, the same triple as the injection
                    // dead-time tables.
                    EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    // The rotary split tables follow the main ignition pattern: M_1000 second for
                    // the MAP table and M_10 second for the TPS table.
                    EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Time_Based_RevLimiter_Table:
                    // From here to the end of the switch, every case with Time in its name puts
                    // M_100 in the second position. Above this point that does not hold, since the
                    // pro nitro stages-time table uses M_1 there.
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Time_TimingRetard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Time_Enrichment_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_RPM_Ctrl_Table:
                    // The nitro and boost RPM and speed control tables all use M_1, M_1, M_10.
                    // Their Time versions differ only in having M_100 second.
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Speed_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Time_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Boost_RPM_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Boost_Speed_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Boost_Time_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Two_Step_Spool_Table:
                    // The two-step spool table puts M_1000 second, the same middle setting that
                    // the MAP-based tables use.
                    EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_TimingRetard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    // The nitro enrichment tables follow the MAP/TPS split: M_1000 second for MAP
                    // and M_10 second for TPS, with M_10 third in both.
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.ETC_Slew_Control_Table:
                    // The ETC slew and reference tables and the idle target position table share
                    // M_1, M_10, M_10. The idle post-start position table below uses M_1 second
                    // instead.
                    EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.ETC_Ref_Control_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Idle_Target_Pos_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Idle_PostStart_Pos_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Idle_Target_RPM_Table:
                    // The idle RPM tables end with M_1. The target table puts M_10 second, while
                    // the post-start table uses M_1 in all three positions.
                    EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Idle_PostStart_RPMTable:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Gear_Retard_Table:
                    // The gear retard and gear enrichment tables both use M_1, M_1, M_10.
                    EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    // The crank-shaft time-retard tables come as a value table ending in M_10 and
                    // an RPM table ending in M_1. The drive-shaft Sup and Inf tables below repeat
                    // this split.
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    // Sup and Inf are separate enum values with separate destinations, yet their
                    // triples are identical. Each of the two still needs its own case here.
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Gear_Enrich_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    // The drive-shaft speed tables, Sup, Inf and the rev-limiter speed table, end
                    // with M_1 like the RPM tables, and all three put M_100 second.
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Gear_Change_Enrichment_Table:
                    // The gear-change enrichment table puts M_100 second, like the time-based
                    // tables, although its name does not contain Time.
                    EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    // The three rev-limiter and speed-limiter cut tables all use M_1, M_100, M_1,
                    // for both the crank-shaft and drive-shaft versions.
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    // This is the last case. Any RamParameterType not matched above leaves the
                    // switch with nothing written.
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
           }
        }
    }
}
