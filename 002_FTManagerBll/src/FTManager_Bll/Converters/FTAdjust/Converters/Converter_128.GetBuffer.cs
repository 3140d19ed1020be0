/*
 * Builds the byte buffer for one RAM parameter of the adjustment held in the static Ajuste object,
 * chosen by a RamParameterType value. GetBuffer is a single switch: each case reads one member of
 * Ajuste (engine config, an output or input sensor config, interface, CAN or logger settings, a
 * scalar fast adjust, or a lookup table) and appends the result of a matching helper of this
 * partial class to a new ByteArray. Calls are stateless apart from reading Ajuste. Any parameter
 * type without a case returns null instead of a buffer, so callers must check the result before
 * using it.
 */
using System;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_128 : IConverter
    {
        /// <summary>
        /// Serializes the current value of one parameter from Ajuste into bytes. Each call builds a
        /// fresh ByteArray and only reads Ajuste, so calling it twice for the same parameter gives
        /// two separate buffers built from whatever Ajuste holds at that moment. The result is
        /// non-null for every listed case and null for any other value, including values later
        /// added to RamParameterType that get no case here.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Starts empty. Every case appends to it with Add, so the cases that make several
            // calls build the buffer by concatenation, and the order of the Add calls is the byte
            // order of the result.
            ByteArray valueByteArray = new ByteArray();
            // Exactly one case runs per call, and every case ends with break, so no case falls
            // through into the next and no buffer ever mixes two parameters.
            switch (ramParameter)
            {
                // The whole engine configuration is produced by one helper that takes no arguments
                // and reads Ajuste itself; its bytes are appended unchanged.
                case RamParameterType.EngineConfig:
                    valueByteArray.Add(ConfigGetBuffer());
                    break;

                // The twenty outputs are appended one after another in the fixed order A1 to A8,
                // B1 to B8, then C1 to C4, so each output's bytes sit at a position set only by
                // its place in this list. Moving, adding or removing a line shifts every later
                // output in the buffer.
                case RamParameterType.OutputConfig:
                    // The string passed with each config is the same text as the Ajuste member
                    // name beside it. The same pattern is used for the input sensors and the
                    // tables below, so a new line should keep the two in step.
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                    // Bank B follows right after the eighth output of bank A, with nothing added
                    // between banks, so the buffer layout depends only on the order of these
                    // calls.
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                    // Bank C has only four outputs, C1 to C4, which brings the total for this case
                    // to twenty calls.
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                    valueByteArray.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                    break;
                // Unlike the output configs, each input sensor is its own parameter type. A buffer
                // here holds one sensor, from Config_In_1 for Sensor1Config up to Config_In_11 for
                // Sensor11Config, each built by the same input-sensor helper.
                case RamParameterType.Sensor1Config:
                    // Sensor number and Ajuste member number match one to one in every sensor
                    // case; a new sensor case needs its own enum value, its own Config_In member
                    // and its own name string.
                    valueByteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                    break;
                case RamParameterType.Sensor2Config:
                    valueByteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                    break;
                case RamParameterType.Sensor3Config:
                    valueByteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                    break;
                case RamParameterType.Sensor4Config:
                    valueByteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                    break;
                case RamParameterType.Sensor5Config:
                    valueByteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                    break;
                case RamParameterType.Sensor6Config:
                    valueByteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                    break;
                case RamParameterType.Sensor7Config:
                    valueByteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                    break;
                case RamParameterType.Sensor8Config:
                    valueByteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                    break;
                case RamParameterType.Sensor9Config:
                    valueByteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                    break;
                case RamParameterType.Sensor10Config:
                    valueByteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                    break;
                case RamParameterType.Sensor11Config:
                    valueByteArray.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                    break;
                // Interface, CAN and logger settings each have their own helper that takes no
                // arguments, like the engine configuration, and each is appended as a single
                // block.
                case RamParameterType.InterfaceConfig:
                    valueByteArray.Add(InterfaceGetBuffer());
                    break;
                case RamParameterType.CanSettings:
                    valueByteArray.Add(CanSettingsGetBuffer());
                    break;
                case RamParameterType.LogConfig:
                    valueByteArray.Add(DataloggerGetBuffer());
                    break;

                // The fast adjusts are scalars, not tables. The value is divided by 0.1 and
                // converted with Convert.ToInt16, which rounds to the nearest whole number and
                // throws OverflowException when the result falls outside -32768 to 32767, so only
                // values from about -3276.8 to 3276.7 can be sent.
                case RamParameterType.InjFastAdjustA:
                    // The division is done in floating point and is often a hair off, so the
                    // rounding matters. For 5.3, 5.3 / 0.1 comes out just under 53, and
                    // Convert.ToInt16 rounds it to 53, where a plain cast would truncate to 52. An
                    // exact midpoint such as 0.25 gives 2.5, which rounds to the even value 2.
                    valueByteArray.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                    break;
                case RamParameterType.InjFastAdjustB:
                    valueByteArray.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                    break;
                // Ignition has a single fast adjust, against two for injection (A and B). It uses
                // the same divide-by-0.1 and Int16 conversion, with the same range limit and the
                // same rounding.
                case RamParameterType.IgnFastAdjust:
                    valueByteArray.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                    break;
                // Every table case below calls EcuTableGetBuffer with the Ajuste table, its member
                // name as text, and three ValueTypeEnum values in a fixed order. Each table has
                // its own three values, so a new table case has to give its own three values; a
                // triple copied from another table is only right if it matches.
                case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    // The legacy main tables sit beside the newer Inj_MainMap and Inj_MainTps
                    // tables further down as separate parameter types and separate Ajuste members,
                    // with the same three ValueTypeEnum values for matching A/B and MAP/TPS
                    // variants.
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // Across the MAP and TPS variants of the same table, the middle ValueTypeEnum
                // differs: M_1000 for MAP and M_10 for TPS, with the first and last values
                // unchanged. The same split shows in the ignition main and auxiliary tables.
                case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The legacy auxiliary RPM table uses M_1, M_1, M_10, the same triple as the
                // cylinder trim RPM and Inj_Fase tables below.
                case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                // Banks A and B of each main table are separate parameter types with identical
                // ValueTypeEnum values, so one call serializes only one bank.
                case RamParameterType.Inj_Main_MAP_TableA:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_MAP_TableB:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_TPS_TableA:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_TPS_TableB:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The idle TPS table passes M_1 in the middle position even though its name
                // contains Tps, unlike the TPS main and auxiliary tables that pass M_10, so the
                // triple cannot be inferred from the name alone.
                case RamParameterType.Inj_TPSIdle_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The auxiliary injection corrections all end with M_10, while the main MAP and
                // TPS tables end with M_1000.
                case RamParameterType.Inj_Aux_MAP_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_Aux_TPS_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_Aux_EngineTemp_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_Aux_AirTemp_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The Ajuste member and the name string are spelled Inj_FirtPulse_Table while the
                // enum value is Inj_FirstPulse_Table; the string must match the member as written.
                // This is one of the few tables with M_1 in the last position.
                case RamParameterType.Inj_FirstPulse_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Inj_EngineStart_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // Most cases pass M_1 as the first ValueTypeEnum. The exceptions are this table
                // (M_10), the cylinder trim MAP table (M_1000), the fast and decay pulse tables
                // (M_10) and the lambda time stage table (M_100).
                case RamParameterType.Inj_Enrich_PostStart_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                // The two cylinder trim tables differ in their first ValueTypeEnum: M_1 for the
                // RPM table, M_1000 for the MAP table. Their middle and last values are the same.
                case RamParameterType.Inj_CylinderTrim_RPM_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_CylinderTrim_MAP_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The fast and decay pulse tables share the same triple (M_10, M_1, M_1000) and
                // sit next to each other in the enum handling.
                case RamParameterType.Inj_FastInjectPulse_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_DecayInjectPulse_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                // Dead time A and B use M_100 in the middle position, which elsewhere shows up
                // mainly on time-based tables, and M_1000 last, like the main fuel tables.
                case RamParameterType.Inj_DeadTime_TableA:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_DeadTime_TableB:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // Inj_Fase is a table like the others here, not a scalar, so it goes through
                // EcuTableGetBuffer rather than the Int16 conversion used for the fast adjusts.
                case RamParameterType.Inj_Fase:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                // The lambda target tables end with M_100, while the lambda limit tables end with
                // M_10. The MAP/TPS middle-value split holds here as well.
                case RamParameterType.Inj_Map_Lambda_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.Inj_Tps_Lambda_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The four lambda time and stage tables pair with the RPM stage table. They use
                // M_100 in at least one position; for the time stage table it is the first
                // position instead of the middle.
                case RamParameterType.Inj_Lambda_Time_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The first ProNitro table ends with M_1000, unlike the ProNitro pressure,
                // cylinder and ignition tables below, which end with M_10.
                case RamParameterType.Inj_ProN_TableA:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The ProNitro group spans three Ajuste sources: InjTables for injection,
                // IgnTables for ignition, and FuncTables for the stage and cut-off tables, each
                // named in its own argument.
                case RamParameterType.Inj_ProN_Press_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_ProN_Cylinder_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_ProN_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The stage time and injection or ignition off tables end with M_100, while the
                // stage RPM table passes M_1 in all three positions.
                case RamParameterType.ProN_Stages_Time_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.ProN_Stages_RPM_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.ProNitro_Inj_Off_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.ProNitro_Ign_Off_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;

                // Legacy ignition tables follow the same pattern as the legacy injection tables
                // and exist beside the newer Ign_MainMap and Ign_AuxMap tables as separate
                // parameter types.
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                // The main and auxiliary ignition MAP and TPS tables all end with M_10, and within
                // each MAP/TPS pair only the middle value changes.
                case RamParameterType.Ign_Main_MAP_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Main_TPS_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Aux_MAP_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_TPS_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_EngineTemp_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_AirTemp_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_CylinderTrim_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // Dwell uses M_100 in the middle and M_1000 last, the same pair as the dead time
                // tables, and differs from the other ignition tables, which end with M_10.
                case RamParameterType.Ign_Dwell_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The time-based rev limiter, timing retard and enrichment tables all pass M_100
                // in the middle; the rev limiter ends with M_1, the other two with M_10.
                case RamParameterType.Time_Based_RevLimiter_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Time_TimingRetard_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Time_Enrichment_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                // The nitro and boost control groups mirror each other: the RPM and speed tables
                // use M_1, M_1, M_10, and the time tables use M_1, M_100, M_10.
                case RamParameterType.Nitro_RPM_Ctrl_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_Time_Ctrl_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_Speed_Ctrl_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Boost_RPM_Ctrl_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Boost_Time_Ctrl_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Boost_Speed_Ctrl_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The two-step spool table passes M_1000 in the middle even though its name has no
                // MAP, so the triple comes from the table itself, not from its name.
                case RamParameterType.Two_Step_Spool_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_TimingRetard_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The ETC slew and reference tables, and the idle target position table below, use
                // M_1, M_10, M_10, the same triple as the TPS-based auxiliary tables.
                case RamParameterType.ETC_Slew_Control_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.ETC_Ref_Control_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break; ;

                // The four idle tables differ in their middle and last values. The post-start RPM
                // table is one of only two cases, with ProN_Stages_RPM_Tbl, that pass M_1 in all
                // three positions.
                case RamParameterType.Idle_Target_Pos_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Idle_PostStart_Pos_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Idle_Target_RPM_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Idle_PostStart_RPMTable:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Gear_Retard_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The crank shaft and drive shaft time tables all pass M_100 in the middle. The
                // retard value tables end with M_10, while the RPM, speed, rev limiter and cut
                // tables end with M_1.
                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                // Sup and Inf tables come in pairs and use identical triples within each pair;
                // they are still separate parameter types, each serialized on its own.
                case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                // The rev limiter RPM table shares its triple with the drive shaft RPM and speed
                // tables around it, M_1, M_100, M_1.
                case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Gear_Enrich_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Gear_Change_Enrichment_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The nitro PWM enrichment and retard tables share the triple M_1, M_10, M_10 and
                // come from FuncTables like the other nitro tables.
                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The three rev and speed limiter cut tables at the end of the switch use M_1,
                // M_100, M_1, the same as the shaft RPM and speed tables.
                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    valueByteArray.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                // Reached by any RamParameterType value with no case above. The buffer is dropped
                // and null returned, so an unhandled type gives null rather than an empty buffer.
                default:
                    valueByteArray = null;
                    break;
            }
            // Callers get either the filled buffer or, only through the default case, null.
            return valueByteArray;
        }
    }
}
