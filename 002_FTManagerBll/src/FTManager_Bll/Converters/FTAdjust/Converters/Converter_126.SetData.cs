/*
 * Decodes one block of raw bytes read for a given RAM parameter and stores the result in the
 * matching part of the Ajuste adjustment object, reached through the static import of Adjust.
 * SetData switches on the parameter type and hands the buffer to a decoder for that kind of data.
 * ConfigSetData, InterfaceSetData and DataloggerSetData take whole blocks. OutSensorSetData and
 * InSensorSetData fill sensor configurations, EcuTableSetData fills injection, ignition and
 * function tables, and three scalar trims are decoded inline. Output configuration is the only
 * case that cuts one buffer into several fixed-size slices.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_126 : IConverter
    {
        /// <summary>
        /// This is the IConverter entry point for writing data. The caller chooses which RAM
        /// parameter the bytes belong to, and no case inspects the bytes to confirm that they match
        /// that kind. A ramParameter with no case here passes through the switch with no effect and
        /// no exception. A new RamParameterType value therefore needs its own case, or its data is
        /// dropped without notice.
        /// </summary>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // The switch has no default branch, and every case ends in break, so at most one
            // decoder runs per call.
            switch (ramParameter)
            {
                // The engine configuration block goes to ConfigSetData whole, with no slicing and
                // no target passed from here.
                case RamParameterType.EngineConfig:
                    ConfigSetData(buffer);
                    break;
                // Output configuration arrives as one buffer holding twenty consecutive records,
                // one each for outputs A1–A8, B1–B8 and C1–C4. Each record is
                // InOutSensors.SENSOR_OUT_SIZE bytes long, so the slices together cover twenty
                // times that size from the start of the buffer.
                case RamParameterType.OutputConfig:
                    // This running offset into buffer is shared by all twenty SubArrayFromRefIdx
                    // calls below. It is declared inside the switch block, so its scope is the
                    // whole switch, though only this case uses it.
                    int i = 0;
                    // Passing i by ref lets each call take the slice at the current offset and
                    // move the offset forward for the next call, so these calls must stay in this
                    // order. With a record size of S, A1 reads bytes 0 to S−1, A2 reads S to 2S−1,
                    // and C4 reads 19S to 20S−1. Inserting, removing or reordering a line shifts
                    // every later output onto the wrong bytes.
                    OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    // The B outputs follow directly after the eight A records, starting at offset
                    // 8 × SENSOR_OUT_SIZE.
                    OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    // The C group has only four outputs, C1 to C4, starting at offset 16 ×
                    // SENSOR_OUT_SIZE, and C4 is the last slice taken.
                    OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    break;
                // Each input sensor has its own parameter type and arrives in its own buffer.
                // Unlike the outputs, the whole buffer goes to InSensorSetData with no offset, and
                // SensorNConfig maps to Config_In_N.
                case RamParameterType.Sensor1Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                    break;
                case RamParameterType.Sensor2Config:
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
                    InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
                    break;
                case RamParameterType.Sensor9Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
                    break;
                // Inputs 10 and 11 follow the same one-buffer-per-sensor pattern, giving eleven
                // input cases in all, numbered 1 to 11.
                case RamParameterType.Sensor10Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                    break;
                case RamParameterType.Sensor11Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                    break;
                // Interface settings and, in the next case, datalogger settings are each decoded
                // from the whole buffer by their own method, with the target chosen inside that
                // method.
                case RamParameterType.InterfaceConfig:
                    InterfaceSetData(buffer);
                    break;
                case RamParameterType.LogConfig:
                    DataloggerSetData(buffer);
                    break;
                // A fast adjust is a single value read with ToShort, widened to double and
                // multiplied by 0.1. A raw 25 becomes 2.5 and a raw 123 becomes 12.3, subject to
                // floating-point rounding because 0.1 has no exact binary form.
                case RamParameterType.InjFastAdjustA:
                    Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;
                // Bank B uses the same 0.1 scaling as bank A and writes to Inj_FastAdjust_B.
                case RamParameterType.InjFastAdjustB:
                    Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;
                // Every table case calls EcuTableSetData with the target table, a name string, the
                // buffer and three EcuTable.ValueTypeEnum arguments. That triple is the part of
                // each call that varies beyond the target and its name, so a copied case needs the
                // triple for its own table, not its neighbour's. The legacy MAP tables A and B use
                // M_1, M_1000, M_1000.
                case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // In each MAP/TPS pair in this switch, the TPS table carries M_10 in the second
                // position where the MAP table carries M_1000. This holds for the main, auxiliary,
                // lambda, lambda-limit, rotary split and nitro-enrichment pairs.
                case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The legacy auxiliary RPM table uses M_1, M_1, M_10, the same triple as the
                // cylinder-trim RPM table, Inj_Fase and Ign_MainRpmTable_Legacy.
                case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The current main MAP and TPS tables are decoded with exactly the same triples as
                // their _Legacy counterparts above, so only the target table and its name differ.
                case RamParameterType.Inj_Main_MAP_TableA:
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
                // The idle TPS table differs from the main TPS tables only in its second argument,
                // which is M_1 instead of M_10.
                case RamParameterType.Inj_TPSIdle_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The auxiliary injection tables end in M_10 rather than the M_1000 used by the
                // main injection tables.
                case RamParameterType.Inj_Aux_MAP_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_Aux_TPS_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The engine and air temperature tables share the triple M_1, M_10, M_10, and the
                // ignition temperature tables further down repeat it.
                case RamParameterType.Inj_Aux_EngineTemp_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_Aux_AirTemp_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The first-pulse table is the only injection table in this switch with M_1 in the
                // last position.
                case RamParameterType.Inj_FirstPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Inj_EngineStart_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Post-start enrichment is the first table in this switch whose first argument is
                // not M_1. It uses M_10 first and M_1 second.
                case RamParameterType.Inj_Enrich_PostStart_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_CylinderTrim_RPM_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The cylinder-trim MAP table puts M_1000 in the first position and M_1 in the
                // second. That is the reverse of the MAP-indexed main tables, which hold M_1000 in
                // the second position.
                case RamParameterType.Inj_CylinderTrim_MAP_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", buffer, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The fast pulse table and the decay pulse table share M_10, M_1, M_1000, with the
                // non-M_1 value in the first position like post-start enrichment.
                case RamParameterType.Inj_FastInjectPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_DecayInjectPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Dead-time tables A and B share M_1, M_100, M_1000, the same triple that
                // Ign_Dwell_Table uses.
                case RamParameterType.Inj_DeadTime_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_DeadTime_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Fase:
                    EcuTableSetData(Ajuste.InjTables.Inj_Fase, "Inj_Fase", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The two lambda target tables end in M_100, while the two lambda limit tables
                // that follow end in M_10.
                case RamParameterType.Inj_Map_Lambda_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_Map_Lambda_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                    break;
                case RamParameterType.Inj_Tps_Lambda_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100);
                    break;
                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The lambda time table takes M_100 in both the second and third positions. The
                // RPM-stage table keeps M_1 second, and the time-stage table moves M_100 to the
                // first position.
                case RamParameterType.Inj_Lambda_Time_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100);
                    break;
                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;
                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", buffer, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;
                // The ProNitro cases span injection, ignition and function tables.
                // Inj_ProNitroA_Table ends in M_1000, the pressure table uses M_10 twice, and the
                // cylinder table uses the same triple as Ign_ProNitro_Table.
                case RamParameterType.Inj_ProN_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_ProN_Press_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_ProN_Cylinder_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_ProN_Tbl:
                    EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // These four ProNitro stage and cut-off cases target Ajuste.FuncTables rather than
                // InjTables or IgnTables. The stage time, injection-off and ignition-off tables
                // end in M_100. The stage RPM table and Func_IdlePostStartRPM_Table are the only
                // tables here with M_1 in all three positions.
                case RamParameterType.ProN_Stages_Time_Tbl:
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
                // The ignition fast adjust uses the same 0.1 scaling as the injection fast
                // adjusts, so a raw 50 becomes 5.0. It is the last scalar case, and every case
                // after it is a table.
                case RamParameterType.IgnFastAdjust:
                    Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;
                // The legacy auxiliary MAP and TPS ignition tables use the same triples as
                // Ign_AuxMap_Table and Ign_AuxTps_Table below.
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The main and auxiliary ignition MAP and TPS tables all end in M_10, unlike the
                // injection main tables, which end in M_1000.
                case RamParameterType.Ign_Main_MAP_Table:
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
                // Dwell is the only ignition table in this switch whose last argument is M_1000;
                // every other ignition table ends in M_10.
                case RamParameterType.Ign_Dwell_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The rotary split MAP/TPS pair follows the same second-position rule as the other
                // MAP/TPS pairs: M_1000 for MAP and M_10 for TPS.
                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The time-indexed function tables carry M_100 in the second position, and their
                // last argument then splits by kind. The value, retard, control and enrichment
                // tables end in M_10, while the RPM, speed, rev-limiter and cut tables end in M_1.
                case RamParameterType.Time_Based_RevLimiter_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Time_TimingRetard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Time_Enrichment_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The RPM and speed control tables for nitro and for boost all share M_1, M_1,
                // M_10. The time-control variants change the second argument to M_100.
                case RamParameterType.Nitro_RPM_Ctrl_Table:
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
                // The two-step spool table carries M_1000 in the second position, the same
                // placement used by the MAP-indexed tables.
                case RamParameterType.Two_Step_Spool_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_TimingRetard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The ETC slew table, the ETC reference table and the idle target position table
                // share M_1, M_10, M_10.
                case RamParameterType.ETC_Slew_Control_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.ETC_Ref_Control_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Idle_Target_Pos_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The idle post-start position table keeps M_1 in the second position, unlike the
                // idle target position table above.
                case RamParameterType.Idle_PostStart_Pos_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The idle target RPM table has M_10 second and ends in M_1, while the post-start
                // RPM table that follows uses M_1 in all three positions.
                case RamParameterType.Idle_Target_RPM_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Idle_PostStart_RPMTable:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;
                // The gear retard and gear enrichment tables share M_1, M_1, M_10, while the
                // gear-change enrichment table is time-indexed with M_100 second.
                case RamParameterType.Gear_Retard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Crankshaft and driveshaft retard tables come in value and RPM forms. The
                // driveshaft ones also split into _Sup and _Inf targets, and each _Sup/_Inf pair
                // uses identical triples, so within a pair only the target and the name differ.
                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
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
                // The driveshaft rev-limiter RPM table has a single target rather than a _Sup/_Inf
                // pair, and it uses the same triple as the retard RPM tables.
                case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Gear_Enrich_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The speed-indexed driveshaft tables reuse the triple of the driveshaft RPM
                // tables, M_1, M_100, M_1.
                case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Gear_Change_Enrichment_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The nitro PWM-based enrichment and retard tables share M_1, M_10, M_10, the same
                // triple as the ETC and idle target position tables.
                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The three cut tables at the end all use M_1, M_100, M_1, matching the
                // rev-limiter tables.
                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                // This is the final case. SetData returns no status, so a caller cannot tell from
                // the call whether its parameter type matched any case.
                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
            }
        }
    }
}
