/*
 * Turns one selected part of the current adjustment held in Ajuste into a ByteArray, picked by a
 * RamParameterType value. A single switch sends each parameter kind to one block builder and
 * appends what it returns to a new ByteArray. The builders are ConfigGetBuffer,
 * OutSensorGetBuffer, InSensorGetBuffer, InterfaceGetBuffer, DataloggerGetBuffer and
 * EcuTableGetBuffer; the fast-adjust values instead get an inline Int16 conversion. Nothing is
 * cached between calls: each call reads Ajuste at that moment, so the result reflects whatever
 * Ajuste holds then. Parameter kinds with no case produce null rather than a buffer.
 */
using System;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_126 : IConverter
    {
        /// <summary>
        /// Takes the parameter to serialize and returns a buffer holding only that parameter's
        /// data, or null when the value has no case below. The argument only selects what is read;
        /// the values come from Ajuste at call time, so two calls with the same argument give
        /// different contents if Ajuste changed in between.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Created before the switch so that every case appends into the same fresh buffer;
            // most cases append exactly one block, while OutputConfig appends twenty. The default
            // branch throws this instance away and returns null instead, so an unknown parameter
            // never yields an empty buffer.
            var result = new ByteArray();

            // Every case ends in break, so exactly one branch runs per call and no two parameters
            // are ever combined into one buffer. A RamParameterType value with no case here falls
            // to default and returns null, so supporting a new parameter means adding a case.
            switch (ramParameter)
            {
                // The engine configuration is serialized as one block by ConfigGetBuffer, which
                // takes no arguments and so gathers what it serializes without help from this
                // method.
                case RamParameterType.EngineConfig:
                    result.Add(ConfigGetBuffer());
                    break;
                // The output configuration is sent as twenty consecutive blocks, one per output
                // config A1 to A8, B1 to B8 and C1 to C4. Each block's position in the result is
                // set by the order of these calls, so reordering, inserting or dropping a line
                // shifts every block after it.
                case RamParameterType.OutputConfig:
                    // Each call passes the config object together with nameof of the same member;
                    // nameof yields the plain member name, here "Config_A1", and follows the
                    // member automatically if it is renamed.
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, nameof(Ajuste.IOSensors.Config_A1)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, nameof(Ajuste.IOSensors.Config_A2)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, nameof(Ajuste.IOSensors.Config_A3)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, nameof(Ajuste.IOSensors.Config_A4)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, nameof(Ajuste.IOSensors.Config_A5)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, nameof(Ajuste.IOSensors.Config_A6)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, nameof(Ajuste.IOSensors.Config_A7)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, nameof(Ajuste.IOSensors.Config_A8)));
                    // The B group repeats the A pattern: eight outputs, B1 through B8, each passed
                    // with its own name.
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, nameof(Ajuste.IOSensors.Config_B1)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, nameof(Ajuste.IOSensors.Config_B2)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, nameof(Ajuste.IOSensors.Config_B3)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, nameof(Ajuste.IOSensors.Config_B4)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, nameof(Ajuste.IOSensors.Config_B5)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, nameof(Ajuste.IOSensors.Config_B6)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, nameof(Ajuste.IOSensors.Config_B7)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, nameof(Ajuste.IOSensors.Config_B8)));
                    // The C group has only four entries, C1 to C4, so the OutputConfig case adds 8
                    // + 8 + 4 = 20 blocks in all.
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, nameof(Ajuste.IOSensors.Config_C1)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, nameof(Ajuste.IOSensors.Config_C2)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, nameof(Ajuste.IOSensors.Config_C3)));
                    result.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, nameof(Ajuste.IOSensors.Config_C4)));
                    break;
                // Unlike the outputs, each input sensor has its own RamParameterType value,
                // Sensor1Config through Sensor11Config, so one call serializes one sensor and the
                // result holds a single block.
                case RamParameterType.Sensor1Config:
                    // The name is a string literal rather than nameof; it equals the member name
                    // Config_In_1, but renaming the member would not update it, so the literal and
                    // the member have to be kept in step by hand in all eleven sensor cases.
                    result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                    break;
                case RamParameterType.Sensor2Config:
                    // Same shape as Sensor1Config, with the second input sensor's config and its
                    // matching literal name.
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
                    // The number in the case label, the Config_In_ member and the literal must all
                    // agree; if one is off, another sensor's data is returned for the requested
                    // parameter.
                    result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                    break;
                case RamParameterType.Sensor11Config:
                    result.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                    break;
                // Interface and datalogger settings each come from a builder that takes no
                // arguments, in the same way as ConfigGetBuffer.
                case RamParameterType.InterfaceConfig:
                    result.Add(InterfaceGetBuffer());
                    break;
                case RamParameterType.LogConfig:
                    result.Add(DataloggerGetBuffer());
                    break;
                // The fast adjustments are not tables: each is a single number from Ajuste,
                // converted here to a 16-bit signed integer and added directly.
                case RamParameterType.InjFastAdjustA:
                    // Dividing by 0.1 scales the value by ten, so 2.5 becomes 25 and -1.3 becomes
                    // -13. Convert.ToInt16 on a double rounds to the nearest integer, with halves
                    // going to the even neighbour, which also absorbs the tiny error of dividing
                    // by 0.1. Results outside -32768..32767, that is values beyond about ±3276.7,
                    // throw OverflowException instead of wrapping.
                    result.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                    break;
                case RamParameterType.InjFastAdjustB:
                    // Same conversion for the B fast adjustment; the A and B values are
                    // independent, and each one needs its own request.
                    result.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                    break;
                case RamParameterType.IgnFastAdjust:
                    // Ignition has one fast adjustment, converted with the same divide-by-0.1
                    // rounding as the injection ones, so 1.7 is sent as 17.
                    result.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                    break;
                // From here on, every case calls EcuTableGetBuffer with the table, its member name
                // via nameof, and three EcuTable.ValueTypeEnum values chosen per table. The triple
                // differs from table to table and is part of each table's entry here, so a copied
                // case for a new table needs all three values checked rather than carried over.
                case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    // The legacy and current main MAP tables (this case and Inj_Main_MAP_TableA)
                    // use the same triple, M_1, M_1000, M_1000. They are separate RamParameterType
                    // values reading separate Ajuste members, so editing one case does not affect
                    // the other.
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_A_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_B_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The TPS-based main tables differ from the MAP-based ones only in the second
                // value, M_10 instead of M_1000. Most MAP tables in this switch take M_1000 and
                // most TPS tables take M_10 in second place; Inj_TPSIdle_Table and
                // Inj_CylinderTrim_MAP_Table are the exceptions.
                case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The legacy auxiliary RPM table uses M_1, M_1, M_10. Several other RPM-keyed
                // tables share that triple, such as the injection cylinder trim RPM table, the
                // legacy ignition main RPM table and the nitro and boost RPM control tables.
                case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, nameof(Ajuste.InjTables.Inj_AuxRpmTable_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // Every A/B table pair in this switch, legacy or current, main MAP, main TPS or
                // dead time, carries identical triples for its A and B tables.
                case RamParameterType.Inj_Main_MAP_TableA:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, nameof(Ajuste.InjTables.Inj_MainMap_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_MAP_TableB:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, nameof(Ajuste.InjTables.Inj_MainMap_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_TPS_TableA:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, nameof(Ajuste.InjTables.Inj_MainTps_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_TPS_TableB:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, nameof(Ajuste.InjTables.Inj_MainTps_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The idle TPS table departs from the TPS pattern: its second value is M_1, not
                // M_10.
                case RamParameterType.Inj_TPSIdle_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, nameof(Ajuste.InjTables.Inj_TpsIdle_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The auxiliary injection tables end in M_10 rather than the M_1000 used by the
                // main injection tables. Their second value still follows the MAP (M_1000) or TPS
                // (M_10) pattern.
                case RamParameterType.Inj_Aux_MAP_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, nameof(Ajuste.InjTables.Inj_AuxMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_Aux_TPS_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, nameof(Ajuste.InjTables.Inj_AuxTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The engine and air temperature tables, for injection and ignition alike, all use
                // M_1, M_10, M_10, the same triple as the auxiliary TPS tables.
                case RamParameterType.Inj_Aux_EngineTemp_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, nameof(Ajuste.InjTables.Inj_AuxEngTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_Aux_AirTemp_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, nameof(Ajuste.InjTables.Inj_AuxAirTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The first-pulse and engine-start tables share M_1 and M_10 in the first two
                // places and differ only in the third, M_1 versus M_10.
                case RamParameterType.Inj_FirstPulse_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, nameof(Ajuste.InjTables.Inj_FirtPulse_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Inj_EngineStart_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, nameof(Ajuste.InjTables.Inj_EngineStart_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // This is one of five tables in this switch whose first value is not M_1. It
                // passes M_10, M_1, M_10; the other four are the cylinder trim MAP, fast pulse,
                // decay pulse and lambda time-stage tables.
                case RamParameterType.Inj_Enrich_PostStart_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, nameof(Ajuste.InjTables.Inj_EnrichPostStart_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_CylinderTrim_RPM_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The cylinder trim MAP table puts M_1000 in first place and M_1 second, the
                // reverse of the usual MAP layout. The RPM version just above keeps M_1, M_1,
                // M_10.
                case RamParameterType.Inj_CylinderTrim_MAP_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Map_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The fast and decay injection pulse tables share M_10, M_1, M_1000.
                case RamParameterType.Inj_FastInjectPulse_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, nameof(Ajuste.InjTables.Inj_FastPulse_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_DecayInjectPulse_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, nameof(Ajuste.InjTables.Inj_DecayPulse_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The dead-time A and B tables share M_1, M_100, M_1000; the ignition dwell table
                // further down uses the same triple.
                case RamParameterType.Inj_DeadTime_TableA:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, nameof(Ajuste.InjTables.Inj_DeadTime_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_DeadTime_TableB:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, nameof(Ajuste.InjTables.Inj_DeadTime_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // Inj_Fase uses M_1, M_1, M_10, and its member name has no _Table suffix, so
                // nameof passes "Inj_Fase" as the name.
                case RamParameterType.Inj_Fase:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, nameof(Ajuste.InjTables.Inj_Fase), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The lambda target tables by MAP and by TPS end in M_100, while the lambda limit
                // tables that follow end in M_10.
                case RamParameterType.Inj_Map_Lambda_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, nameof(Ajuste.InjTables.Inj_MapLambda_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.Inj_Tps_Lambda_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, nameof(Ajuste.InjTables.Inj_TpsLambda_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The three lambda time and stage tables all end in M_100. The time-stage table is
                // the only case in the switch with M_100 in first place.
                case RamParameterType.Inj_Lambda_Time_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, nameof(Ajuste.InjTables.Inj_LambdaTime_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, nameof(Ajuste.InjTables.Inj_LambdaRpmStage_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeStage_Table), EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                // The ProNitro tables are read from three groups in Ajuste: InjTables, IgnTables
                // and FuncTables. They all still go through the same EcuTableGetBuffer call; only
                // the table, its name and its triple change.
                case RamParameterType.Inj_ProN_TableA:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, nameof(Ajuste.InjTables.Inj_ProNitroA_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_ProN_Press_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, nameof(Ajuste.InjTables.Inj_ProNitroPress_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_ProN_Cylinder_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, nameof(Ajuste.InjTables.Inj_ProNitroCylinder_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_ProN_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, nameof(Ajuste.IgnTables.Ign_ProNitro_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The ProNitro stage time, injection-off and ignition-off tables share M_1, M_1,
                // M_100, while the stage RPM table uses M_1 in all three places.
                case RamParameterType.ProN_Stages_Time_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesTime_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.ProN_Stages_RPM_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.ProNitro_Inj_Off_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroInjOff_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.ProNitro_Ign_Off_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroIgnOff_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                // The legacy ignition tables use the same triples as their current counterparts;
                // the legacy auxiliary MAP and TPS tables match Ign_Aux_MAP_Table and
                // Ign_Aux_TPS_Table exactly.
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, nameof(Ajuste.IgnTables.Ign_MainRpmTable_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxMapTable_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The main injection MAP and TPS tables end in M_1000, but the main ignition MAP
                // and TPS tables end in M_10.
                case RamParameterType.Ign_Main_MAP_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, nameof(Ajuste.IgnTables.Ign_MainMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Main_TPS_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, nameof(Ajuste.IgnTables.Ign_MainTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_MAP_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, nameof(Ajuste.IgnTables.Ign_AuxMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_TPS_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, nameof(Ajuste.IgnTables.Ign_AuxTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_EngineTemp_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxEngTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_AirTemp_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxAirTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_CylinderTrim_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, nameof(Ajuste.IgnTables.Ign_CylinderTrim_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Dwell_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The rotary time-split tables follow the ignition MAP and TPS layout exactly:
                // M_1000 or M_10 second, and M_10 third.
                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // From here on most tables come from Ajuste.FuncTables. The time-keyed tables in
                // this run use M_100 as the second value; the time-based rev limiter ends in M_1,
                // while the timing-retard and enrichment time tables end in M_10.
                case RamParameterType.Time_Based_RevLimiter_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, nameof(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Time_TimingRetard_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, nameof(Ajuste.FuncTables.Func_TimeTimingRetard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Time_Enrichment_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, nameof(Ajuste.FuncTables.Func_TimeEnrichment_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                // Nitro and boost control each come in RPM, time and speed variants, with the same
                // triples in both families: RPM and speed use M_1, M_1, M_10, and time uses M_1,
                // M_100, M_10.
                case RamParameterType.Nitro_RPM_Ctrl_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroRpmCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_Time_Ctrl_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroTimeCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_Speed_Ctrl_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Boost_RPM_Ctrl_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostRpmCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Boost_Time_Ctrl_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostTimeCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Boost_Speed_Ctrl_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The two-step spool table uses the MAP-style M_1000 second value, like the nitro
                // enrichment MAP table below.
                case RamParameterType.Two_Step_Spool_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, nameof(Ajuste.FuncTables.Func_TwoStepSpool_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_TimingRetard_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, nameof(Ajuste.FuncTables.Func_NitroTimingRetard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The ETC slew and reference control tables and the idle target position table
                // share M_1, M_10, M_10.
                case RamParameterType.ETC_Slew_Control_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, nameof(Ajuste.FuncTables.Func_EtcSlewControl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.ETC_Ref_Control_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, nameof(Ajuste.FuncTables.Func_EtcReferenceControl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Idle_Target_Pos_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, nameof(Ajuste.FuncTables.Func_IdleTargetPosition_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // Idle post-start position uses M_1, M_1, M_10, while the two idle RPM tables end
                // in M_1: target RPM passes M_1, M_10, M_1 and post-start RPM passes M_1 in all
                // three places.
                case RamParameterType.Idle_PostStart_Pos_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartPosition_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Idle_Target_RPM_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, nameof(Ajuste.FuncTables.Func_IdleTargetRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Idle_PostStart_RPMTable:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;
                // Gear retard and gear enrich both use M_1, M_1, M_10, while the gear change
                // enrichment table uses M_1, M_100, M_10.
                case RamParameterType.Gear_Retard_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, nameof(Ajuste.FuncTables.Func_GearRetard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The crankshaft and driveshaft timed tables all have M_100 in second place. The
                // retard value tables end in M_10, while the RPM, speed, rev-limiter and cut
                // tables end in M_1.
                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                // The driveshaft tables come in Sup and Inf pairs, and the two halves of each pair
                // have identical triples. Each half is its own RamParameterType, so a caller needs
                // two requests to get both tables of a pair.
                case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Gear_Enrich_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, nameof(Ajuste.FuncTables.Func_GearEnrich_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Gear_Change_Enrichment_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, nameof(Ajuste.FuncTables.Func_GearChangeEnrichment_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10, the same
                // triple as the auxiliary TPS tables.
                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The three cut tables (crankshaft rev limiter, driveshaft rev limiter and
                // driveshaft speed limiter) share M_1, M_100, M_1.
                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    result.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                // Any RamParameterType value without a case above lands here; the method returns
                // instead of throwing for it.
                default:
                    // Replacing result with null signals that this parameter has no buffer here.
                    // Callers have to check the return value for null, because this path never
                    // hands back an empty ByteArray.
                    result = null;
                    break;
            }

            // Returns either the buffer filled by the chosen case or the null set in the default
            // branch.
            return result;
        }
    }
}
