/*
 * Turns one RAM parameter, picked by a RamParameterType value, into bytes by reading the current
 * Ajuste data and passing it to a matching encoder. GetBuffer is a single switch. Most cases send
 * one table to EcuTableGetBuffer with its field name and three ValueTypeEnum selectors. The other
 * cases use ConfigGetBuffer, OutSensorGetBuffer, InSensorGetBuffer, InterfaceGetBuffer,
 * CanSettingsGetBuffer or DataloggerGetBuffer, or scale a fast-adjust value into an Int16. Because
 * the data is read at call time, the bytes show whatever Ajuste holds at that moment, and no state
 * is kept here between calls. Values the switch does not list give null.
 */
using System;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_127 : IConverter
    {
        /// <summary>
        /// Each call builds and returns a new buffer, so the buffer belongs to the caller. The
        /// ramParameter decides both which Ajuste data is read and which encoder writes it. Apart
        /// from the default case, there is no validation here, so an unlisted or out-of-range enum
        /// value comes back as null rather than as an error.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // The buffer starts empty so that every case can just append with Add. In the
            // OutputConfig case several appends build up, so the order of the Add calls is the
            // byte order of the result.
            ByteArray result = new ByteArray();
            // Each case handles exactly one parameter and ends in break. A new RamParameterType
            // needs its own case here. Without one, it falls to default and the caller receives
            // null.
            switch (ramParameter)
            {
                // Engine configuration takes no argument: ConfigGetBuffer picks its own data, and
                // its chunk is the whole result.
                case RamParameterType.EngineConfig:
                    result.Add(ConfigGetBuffer());
                    break;
                case RamParameterType.OutputConfig:
                    // Twenty output configurations are joined in this fixed order: A1 to A8, then
                    // B1 to B8, then C1 to C4. The result is their plain concatenation, so
                    // reordering, adding or dropping a line moves the bytes of every later entry.
                    // In each call the string argument repeats the name of the field passed.
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));

                    // Group B follows A8 directly, with nothing added between the groups, so a
                    // group boundary can only be found by counting entries.
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));

                    // Group C has four entries instead of eight, which brings the total to twenty
                    // OutSensorGetBuffer chunks in this case.
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                    break;
                // Unlike the outputs, the eleven input sensors are never batched. SensorNConfig
                // maps to Config_In_N, and the buffer holds that single InSensorGetBuffer chunk,
                // so reading all inputs takes eleven calls.
                case RamParameterType.Sensor1Config:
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
                // Interface, CAN and datalogger settings each come from a parameterless helper,
                // like EngineConfig. Note that LogConfig maps to DataloggerGetBuffer, so searching
                // for one name will not find the other.
                case RamParameterType.InterfaceConfig:
                    result.Add(InterfaceGetBuffer());
                    break;
                case RamParameterType.CanSettings:
                    result.Add(CanSettingsGetBuffer());
                    break;
                case RamParameterType.LogConfig:
                    result.Add(DataloggerGetBuffer());
                    break;
                case RamParameterType.InjFastAdjustA:
                    // Fast adjustments are sent as a signed 16-bit count of tenths. The value is
                    // divided by 0.1, and Convert.ToInt16 rounds the double to the nearest
                    // integer, with midpoints going to even. Example: 2.34 gives about 23.4 and
                    // becomes 23. Rounding, unlike a cast, stops binary error from dropping a
                    // step: 0.3 / 0.1 is 2.9999999999999996 but still becomes 3.
                    result.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                    break;
                // Values above about 3276.7 or below about -3276.8 push the quotient out of the
                // Int16 range. Convert.ToInt16 then throws OverflowException, which is not caught
                // here. The B value uses the same scaling from its own field.
                case RamParameterType.InjFastAdjustB:
                    result.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                    break;
                // Ignition fast adjust uses the same tenths scaling and has the same Int16 limits
                // as the two injection values above.
                case RamParameterType.IgnFastAdjust:
                    result.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                    break;
                // From here to the default case, every case sends one table to EcuTableGetBuffer
                // with the field, the field's name as a string, and three ValueTypeEnum selectors.
                // The selectors are set per table and control how the helper encodes it. They do
                // not always follow the enum name, so when adding a case, take them from a table
                // with the same encoding, not just a similar name.
                case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    // The TPS tables pass M_10 as the second selector, where the MAP tables above
                    // pass M_1000. The third selector, M_1000, is the same for both.
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The current MAP tables A and B pass exactly the same selectors as their legacy
                // cases above. Within this method, the only difference between a legacy request
                // and a current one is which field is read.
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
                // The idle TPS table passes M_1 as the second selector. Every other TPS-named
                // table in this switch passes M_10 there, so changing the selectors of one TPS
                // case cannot be done by pattern across all of them.
                case RamParameterType.Inj_TPSIdle_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Aux_MAP_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_Aux_TPS_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_Aux_EngineTemp_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_Aux_AirTemp_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_FirstPulse_Table:
                    // The enum value, the field and the string do not share one spelling here. The
                    // string follows the field exactly, as it does in every EcuTableGetBuffer call
                    // in this method.
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Inj_EngineStart_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_Enrich_PostStart_Table:
                    // Post-start enrichment is one of five tables whose first selector is not M_1.
                    // Here it is M_10, as for the fast and decay pulse tables below. Cylinder trim
                    // by MAP and the lambda time-stage table are the other two.
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_CylinderTrim_RPM_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_CylinderTrim_MAP_Table:
                    // Cylinder trim by MAP puts M_1000 first, whereas every other MAP-named table
                    // here puts it second. The RPM variant just above passes M_1, M_1, M_10.
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_FastInjectPulse_Table:
                    // The fast and decay pulse tables share the selectors M_10, M_1, M_1000. This
                    // call is only wrapped over two lines and otherwise works like the rest.
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table",
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_DecayInjectPulse_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table",
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_DeadTime_TableA:
                    // Dead-time tables A and B, together with the dwell table further down, are
                    // the only cases here that pass M_100 second with M_1000 third.
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_DeadTime_TableB:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Fase:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The lambda target tables pass M_100 as the third selector. So do the lambda time
                // and stage tables below and three ProNitro function tables. The lambda limit
                // tables pass M_10 there instead.
                case RamParameterType.Inj_Map_Lambda_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.Inj_Tps_Lambda_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_Lambda_Time_Tbl:
                    // The lambda time table passes M_100 in both the second and third positions,
                    // so its selectors differ from those of the time-keyed function tables further
                    // down.
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    // The time-stage table is the only lambda table with M_100 first. Its RPM
                    // sibling just above passes M_1 there.
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                // ProNitro data comes from three sources: injection tables from InjTables, the
                // ignition table from IgnTables, and the stage and cut tables from FuncTables. All
                // of them use the same encoder, each with its own selectors.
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
                case RamParameterType.ProN_Stages_Time_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.ProN_Stages_RPM_Tbl:
                    // The stages RPM table is one of two tables in this method that pass M_1 for
                    // all three selectors. Func_IdlePostStartRPM_Table is the other.
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.ProNitro_Inj_Off_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.ProNitro_Ign_Off_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                // The ignition cases that follow read IgnTables. The legacy tables pass the same
                // selectors as their current counterparts; for example, Ign_AuxMapTable_Legacy and
                // Ign_AuxMap_Table both pass M_1, M_1000, M_10.
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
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
                case RamParameterType.Ign_CylinderTrim_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Dwell_Table:
                    // Dwell uses the same selectors as the injection dead-time tables. It is the
                    // only ignition table here whose third selector is not M_10.
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // Every case from here to the default reads FuncTables. Those passing M_100 as the
                // second selector end in M_1 when the name mentions RPM, speed, a rev limiter or a
                // cut. They end in M_10 for the retard value, enrichment and control tables.
                case RamParameterType.Time_Based_RevLimiter_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Time_TimingRetard_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Time_Enrichment_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The nitro and boost controls form parallel sets. The RPM and speed variants pass
                // M_1, M_1, M_10, and the time variants pass M_1, M_100, M_10, so the two sets
                // differ only in the fields they read.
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
                case RamParameterType.Two_Step_Spool_Table:
                    // Two-step spool passes M_1000 as the second selector, as the MAP-named tables
                    // do, even though its enum name does not mention MAP.
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_TimingRetard_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.ETC_Slew_Control_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.ETC_Ref_Control_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Idle_Target_Pos_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Idle_PostStart_Pos_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // Idle target RPM ends in M_1, where the two idle position tables above end in
                // M_10. Its post-start variant below passes M_1 for all three selectors.
                case RamParameterType.Idle_Target_RPM_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Idle_PostStart_RPMTable:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Gear_Retard_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                // The drive-shaft retard tables come in Sup and Inf pairs for value, RPM and
                // speed. Each pair shares its selectors, so the two halves differ only in the
                // field read.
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
                case RamParameterType.Gear_Change_Enrichment_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The three cut tables pass M_1, M_100, M_1, the same selectors as the crank-shaft
                // and drive-shaft rev-limiter and RPM tables.
                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                default:
                    // An unlisted value replaces the empty buffer with null instead of returning
                    // it empty, so an unsupported parameter can be told apart from an encoding
                    // that produced no bytes. Any caller that uses the result without checking for
                    // null will get a NullReferenceException.
                    result = null;
                    break;
            }
            // The result is either the filled buffer or null. Nothing here catches exceptions, so
            // errors from the helpers or from Convert.ToInt16 pass straight to the caller, and no
            // partial buffer is returned.
            return result;
        }
    }
}
