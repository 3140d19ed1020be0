/*
 * Turns one selected part of the current tune into a ByteArray. GetBuffer switches on the
 * requested Adjust.RamParameterType and fills a fresh ByteArray with the output of one or more
 * helpers from the class's other partial files. Depending on the case, that is a block serializer,
 * a serializer for one output or input sensor, a single fast-adjust value scaled to a 16-bit
 * integer, or EcuTableGetBuffer given a table, its name string and three EcuTable.ValueTypeEnum
 * arguments. Every value is read from Ajuste, so the bytes reflect that state at the moment of the
 * call. Any type without a case returns null instead of a buffer.
 */
using System;
using System.IO.Ports;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_135 : IConverter
    {
        /// <summary>
        /// Builds the bytes for a single RAM parameter. It works in three steps: pick the case
        /// matching ramParameter, append that case's helper output to a new ByteArray, and return
        /// it. Each case is independent and reads only its own part of Ajuste, so calls for
        /// different parameters can come in any order. A type with no case returns null rather than
        /// an empty buffer, so callers need a null check before using the result.
        /// </summary>
        public ByteArray GetBuffer(Adjust.RamParameterType ramParameter)
        {
            // A new buffer is made on every call, so nothing from an earlier call leaks into this
            // one, and the caller owns the returned object.
            var value = new ByteArray();
            // The cases are matched by enum value, not by position in the switch. Reordering cases
            // has no effect on output, but adding a new RamParameterType without a case here makes
            // it fall into the default branch and return null.
            switch (ramParameter)
            {
                // The engine configuration block comes from a single helper call. Its layout is
                // decided entirely inside ConfigGetBuffer.
                case Adjust.RamParameterType.EngineConfig:
                    value.Add(ConfigGetBuffer());
                    break;
                // Output configuration is the only case that appends many blocks. It appends 32
                // output-sensor buffers in sequence, giving 8 A entries, 8 B entries and 4 C
                // entries, then 8 more A entries and 4 more C entries. The concatenated buffer
                // depends on this exact order.
                case Adjust.RamParameterType.OutputConfig:
                    // Each call passes the sensor object together with a string equal to that
                    // object's member name. The two arguments must stay paired when a line is
                    // edited or copied.
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                    // A9 to A16 come after C4, not directly after A8. The sequence is not sorted
                    // by letter and number, so sorting these lines would move blocks within the
                    // buffer.
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                    // C5 to C8 close the sequence after A16. Together with C1 to C4 earlier on,
                    // they make up the 4 + 4 C entries of the 32 total.
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                    value.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                    // Without this break C# would not compile, because case sections cannot fall
                    // through. Each case therefore produces only its own data.
                    break;
                // Sensor1Config through Sensor20Config each map one-to-one to Config_In_1 through
                // Config_In_20. Each appends a single input-sensor buffer, unlike OutputConfig,
                // which sends all its outputs in one request.
                case Adjust.RamParameterType.Sensor1Config:
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                    break;
                case Adjust.RamParameterType.Sensor2Config:
                    // The pattern holds for every input sensor: the enum number, the Config_In
                    // member number and the name string number all match. Here all three are 2.
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                    break;
                case Adjust.RamParameterType.Sensor3Config:
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                    break;
                case Adjust.RamParameterType.Sensor4Config:
                    // Only the sensor object and its name vary between these cases. The
                    // serialization itself is shared in InSensorGetBuffer.
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                    break;
                case Adjust.RamParameterType.Sensor5Config:
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                    break;
                case Adjust.RamParameterType.Sensor6Config:
                    // The sixth input follows the same one-to-one mapping. Requesting it does not
                    // touch any other sensor's configuration.
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                    break;
                case Adjust.RamParameterType.Sensor7Config:
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                    break;
                case Adjust.RamParameterType.Sensor8Config:
                    // Again a single InSensorGetBuffer call. The returned bytes are the whole
                    // result for Sensor8Config.
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                    break;
                case Adjust.RamParameterType.Sensor9Config:
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                    break;
                case Adjust.RamParameterType.Sensor10Config:
                    // From 10 upward the name string keeps the two-digit number exactly as in the
                    // member name, "Config_In_10".
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                    break;
                case Adjust.RamParameterType.Sensor11Config:
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                    break;
                case Adjust.RamParameterType.Sensor12Config:
                    // A twelfth input, handled the same way. Adding a new input sensor type would
                    // need its own case here, or it would return null.
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                    break;
                case Adjust.RamParameterType.Sensor13Config:
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                    break;
                case Adjust.RamParameterType.Sensor14Config:
                    // Sensor14Config reads only Config_In_14. A change to another input has no
                    // effect on this buffer.
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                    break;
                case Adjust.RamParameterType.Sensor15Config:
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                    break;
                case Adjust.RamParameterType.Sensor16Config:
                    // The same mapping as before. The enum value, member and string all use 16.
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                    break;
                case Adjust.RamParameterType.Sensor17Config:
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                    break;
                case Adjust.RamParameterType.Sensor18Config:
                    // The eighteenth input is serialized alone, as are all the SensorNConfig
                    // cases.
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                    break;
                case Adjust.RamParameterType.Sensor19Config:
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                    break;
                case Adjust.RamParameterType.Sensor20Config:
                    // Sensor20Config is the last input case. Its member is Config_In_20 and its
                    // name is "Config_In_20".
                    value.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                    break;
                // The interface block comes from its own helper, with no arguments. Everything it
                // writes is taken from state inside that helper.
                case Adjust.RamParameterType.InterfaceConfig:
                    value.Add(InterfaceGetBuffer());
                    break;
                // CAN settings are serialized by a dedicated helper, as one block.
                case Adjust.RamParameterType.CanSettings:
                    value.Add(CanSettingsGetBuffer());
                    break;
                // SensorsSettings is a separate block from the twenty per-sensor cases above. It
                // is produced by one helper rather than by InSensorGetBuffer.
                case Adjust.RamParameterType.SensorsSettings:
                    value.Add(SensorsSettingsGetBuffer());
                    break;
                // The LogConfig type is served by DataloggerGetBuffer. That is a different helper
                // from the one used for FTManager_DataloggerSettings near the end of the switch.
                case Adjust.RamParameterType.LogConfig:
                    value.Add(DataloggerGetBuffer());
                    break;
                // The value is divided by 0.1 and converted to a 16-bit integer. The division
                // produces a double, and Convert.ToInt16 rounds it to the nearest whole number
                // (half-to-even on an exact midpoint) rather than truncating. For example, 2.5 /
                // 0.1 gives about 25.0 and becomes 25, even if floating-point error leaves it at
                // 24.999999999999996. A quotient outside -32768..32767 makes Convert.ToInt16 throw
                // OverflowException, which happens for a setting above about 3276.7.
                case Adjust.RamParameterType.InjFastAdjustA:
                    value.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                    break;
                case Adjust.RamParameterType.InjFastAdjustB:
                    // Scaling matches the A value: -1.5 becomes -15 and 0.3 becomes 3. Only
                    // Inj_FastAdjust_B is read.
                    value.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                    break;
                case Adjust.RamParameterType.IgnFastAdjust:
                    // The ignition fast adjust uses the same divide-by-0.1 rounding and overflow
                    // limits as the two injection values above. The only difference is that it
                    // reads from IgnTables.
                    value.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                    break;
                // Most remaining cases call EcuTableGetBuffer. Each passes a table from Ajuste, a
                // name string, and three EcuTable.ValueTypeEnum values in a fixed order. This
                // first table uses M_1, M_1000, M_1000. Swapping two of these arguments compiles
                // silently, because they share a type, but hands EcuTableGetBuffer different
                // values for those positions.
                case Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy,
                        "Inj_MainMapTable_A_Legacy",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1000));

                    // The break ends the Legacy A MAP case. Its buffer holds only the one table.
                    break;
                // This case has exactly the same M_1, M_1000, M_1000 arguments as the A table
                // above. The two cases differ only in the source table and the name string.
                case Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy,
                        "Inj_MainMapTable_B_Legacy",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;
                // The TPS Legacy tables use M_10 in the second position, where the MAP Legacy
                // tables above use M_1000. The first and third arguments stay M_1 and M_1000.
                case Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy,
                        "Inj_MainTpsTable_A_Legacy",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;
                // Same triple as the A TPS Legacy case, M_1, M_10, M_1000. It reads the B table.
                case Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy,
                        "Inj_MainTpsTable_B_Legacy",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;
                // The auxiliary RPM Legacy table ends in M_10 rather than M_1000, with M_1 in the
                // first two positions.
                case Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy,
                        "Inj_AuxRpmTable_Legacy",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The current (non-Legacy) A MAP table repeats the Legacy MAP triple, M_1, M_1000,
                // M_1000. It reads a separate member, Inj_MainMap_A_Table.
                case Adjust.RamParameterType.Inj_Main_MAP_TableA:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table,
                        "Inj_MainMap_A_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;
                // The B MAP table also uses M_1, M_1000, M_1000, so the A and B cases differ only
                // in table and name.
                case Adjust.RamParameterType.Inj_Main_MAP_TableB:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table,
                        "Inj_MainMap_B_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;
                // The current TPS tables match the Legacy TPS triple, M_1, M_10, M_1000.
                case Adjust.RamParameterType.Inj_Main_TPS_TableA:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table,
                        "Inj_MainTps_A_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;
                // The B TPS table mirrors the A TPS case above, with the same three arguments.
                case Adjust.RamParameterType.Inj_Main_TPS_TableB:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table,
                        "Inj_MainTps_B_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;
                // The TPS idle table is the first here with M_1 in both the first and second
                // positions while the third is M_1000.
                case Adjust.RamParameterType.Inj_TPSIdle_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table,
                        "Inj_TpsIdle_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;
                // The auxiliary MAP table keeps M_1000 in the middle like the main MAP tables, but
                // ends in M_10 instead of M_1000.
                case Adjust.RamParameterType.Inj_Aux_MAP_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table,
                        "Inj_AuxMap_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The auxiliary TPS table uses M_1, M_10, M_10. The engine-temperature and
                // air-temperature auxiliary tables below use the same triple.
                case Adjust.RamParameterType.Inj_Aux_TPS_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table,
                        "Inj_AuxTps_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // Same M_1, M_10, M_10 as the auxiliary TPS table. Only the source table and name
                // change.
                case Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table,
                        "Inj_AuxEngTemp_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The air-temperature auxiliary table repeats M_1, M_10, M_10, exactly as the
                // engine-temperature case just above.
                case Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table,
                        "Inj_AuxAirTemp_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The name string is passed exactly as the member is spelled,
                // "Inj_FirtPulse_Table", so the two still match. The triple ends in M_1 here,
                // unlike most injection tables.
                case Adjust.RamParameterType.Inj_FirstPulse_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table,
                        "Inj_FirtPulse_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1));

                    break;
                // The engine start table uses M_1, M_10, M_10, the same as the auxiliary
                // temperature tables.
                case Adjust.RamParameterType.Inj_EngineStart_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table,
                        "Inj_EngineStart_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // This is the first injection table with M_10 in the first position; the triple is
                // M_10, M_1, M_10. It is a reminder that the first argument is not always M_1.
                case Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table,
                        "Inj_EnrichPostStart_Table",
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The cylinder trim RPM table uses M_1, M_1, M_10, the same triple as the
                // auxiliary RPM Legacy table.
                case Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table,
                        "Inj_CylinderTrim_Rpm_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;

                // Compared with the RPM cylinder trim case above, the MAP variant moves M_1000
                // into the first position, giving M_1000, M_1, M_10. The two neighbouring cases
                // cannot share arguments.
                case Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table,
                        "Inj_CylinderTrim_Map_Table",
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The fast-pulse table starts with M_10 and ends with M_1000, giving M_10, M_1,
                // M_1000.
                case Adjust.RamParameterType.Inj_FastInjectPulse_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table,
                        "Inj_FastPulse_Table",
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;
                // The decay-pulse table uses the same M_10, M_1, M_1000 as the fast-pulse table
                // just above.
                case Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table,
                        "Inj_DecayPulse_Table",
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;
                // The dead-time tables are the first injection tables with M_100 in the middle
                // position; the triple is M_1, M_100, M_1000.
                case Adjust.RamParameterType.Inj_DeadTime_TableA:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table,
                        "Inj_DeadTime_A_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;
                // The B dead-time table repeats the A triple, M_1, M_100, M_1000. It reads
                // Inj_DeadTime_B_Table.
                case Adjust.RamParameterType.Inj_DeadTime_TableB:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table,
                        "Inj_DeadTime_B_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;
                // Inj_Fase is passed under its own member name, with M_1, M_1, M_10.
                case Adjust.RamParameterType.Inj_Fase:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase,
                        "Inj_Fase",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The MAP lambda table uses the main MAP triple, M_1, M_1000, M_1000.
                case Adjust.RamParameterType.Inj_Map_Lambda_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table,
                        "Inj_MapLambda_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;
                // The TPS lambda table uses the main TPS triple, M_1, M_10, M_1000.
                case Adjust.RamParameterType.Inj_Tps_Lambda_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table,
                        "Inj_TpsLambda_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;

                // The MAP lambda limits keep M_1000 in the middle but end with M_10, unlike the
                // MAP lambda table above.
                case Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table,
                        "Inj_LambdaLimitsMap_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The TPS lambda limits use M_1, M_10, M_10, the same as the auxiliary TPS table.
                case Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table,
                        "Inj_LambdaLimitsTps_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The lambda time table uses M_1, M_100, M_1000, the same as the dead-time tables.
                case Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table,
                        "Inj_LambdaTime_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));
                    // This case has no blank line before its break, unlike most cases. Layout has
                    // no effect on behaviour.
                    break;
                // The RPM stage table uses M_1, M_1, M_1000, the same triple as the TPS idle
                // table.
                case Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table,
                        "Inj_LambdaRpmStage_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));
                    // This break closes the lambda RPM stage case, which appends one table only.
                    break;
                // The time-stage table places M_100 first, giving M_100, M_1, M_1000. It is one of
                // the few tables whose first argument is not M_1 or M_10.
                case Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table,
                        "Inj_LambdaTimeStage_Table",
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));
                    // This break ends the time-stage case. The enum name Inj_Lambda_Time_Stage_Tbl
                    // and the member name Inj_LambdaTimeStage_Table differ in spelling but refer
                    // to the same table.
                    break;
                // The time limits table uses M_1, M_100, M_10. It shares the M_100 middle with the
                // lambda time table but ends in M_10.
                case Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table,
                        "Inj_LambdaTimeLimits_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The enum Inj_ProN_TableA selects the member Inj_ProNitroA_Table, which is passed
                // with M_1, M_1, M_1000.
                case Adjust.RamParameterType.Inj_ProN_TableA:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table,
                        "Inj_ProNitroA_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;
                // The pressure table uses M_1, M_10, M_10.
                case Adjust.RamParameterType.Inj_ProN_Press_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table,
                        "Inj_ProNitroPress_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The cylinder table uses M_1, M_1, M_10, the same as the cylinder trim RPM table.
                case Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table,
                        "Inj_ProNitroCylinder_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;

                // This ignition table sits among the injection ones, but its data comes from
                // IgnTables, not InjTables. The triple is M_1, M_1, M_10.
                case Adjust.RamParameterType.Ign_ProN_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table,
                        "Ign_ProNitro_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;

                // The stage tables below read from FuncTables. This one passes M_1, M_1, M_100 and
                // is the first table ending in M_100.
                case Adjust.RamParameterType.ProN_Stages_Time_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table,
                        "Func_ProNitroStagesTime_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100));

                    break;

                // The RPM stages table passes M_1 in all three positions.
                case Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table,
                        "Func_ProNitroStagesRPM_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1));

                    break;

                // The injection-off table ends in M_100, the same triple as the stages-time table.
                case Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table,
                        "Func_ProNitroInjOff_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100));

                    break;
                // The ignition-off table uses M_1, M_1, M_100, exactly as the injection-off case
                // above; only the table and name differ.
                case Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table,
                        "Func_ProNitroIgnOff_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100));

                    break;
                // Ignition tables begin here, read from IgnTables. The Legacy main RPM table uses
                // M_1, M_1, M_10.
                case Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
                    value.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy,
                        "Ign_MainRpmTable_Legacy",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The Legacy auxiliary MAP ignition table uses M_1, M_1000, M_10, the same as the
                // injection auxiliary MAP table.
                case Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    value.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy,
                        "Ign_AuxMapTable_Legacy",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The Legacy auxiliary TPS ignition table uses M_1, M_10, M_10.
                case Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    value.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy,
                        "Ign_AuxTpsTable_Legacy",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The main MAP ignition table ends in M_10. The main MAP injection tables end in
                // M_1000, so the two cannot share arguments.
                case Adjust.RamParameterType.Ign_Main_MAP_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table,
                        "Ign_MainMap_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The main TPS ignition table uses M_1, M_10, M_10, which also differs in its last
                // argument from the main TPS injection tables.
                case Adjust.RamParameterType.Ign_Main_TPS_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table,
                        "Ign_MainTps_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The auxiliary MAP ignition table matches the main MAP ignition triple, M_1,
                // M_1000, M_10.
                case Adjust.RamParameterType.Ign_Aux_MAP_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table,
                        "Ign_AuxMap_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The auxiliary TPS ignition table uses M_1, M_10, M_10, the same as the main TPS
                // ignition case.
                case Adjust.RamParameterType.Ign_Aux_TPS_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table,
                        "Ign_AuxTps_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The engine-temperature ignition table uses M_1, M_10, M_10, the same as its
                // injection counterpart.
                case Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table,
                        "Ign_AuxEngTemp_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The air-temperature ignition table also uses M_1, M_10, M_10.
                case Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table,
                        "Ign_AuxAirTemp_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The ignition cylinder trim table uses M_1, M_1, M_10, the same as the RPM
                // injection cylinder trim.
                case Adjust.RamParameterType.Ign_CylinderTrim_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table,
                        "Ign_CylinderTrim_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The dwell table uses M_1, M_100, M_1000.
                case Adjust.RamParameterType.Ign_Dwell_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table,
                        "Ign_Dwell_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;
                // The rotary MAP split table uses the MAP ignition triple, M_1, M_1000, M_10.
                case Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table,
                        "Ign_RotaryTimeSplitMap_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The rotary TPS split table uses the TPS ignition triple, M_1, M_10, M_10.
                case Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table,
                        "Ign_RotaryTimeSplitTps_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // This dwell table begins with M_1000, giving M_1000, M_100, M_1000, while the RPM
                // dwell table below begins with M_1. Copying one case to make the other needs the
                // first argument changed.
                case Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table,
                        "Ign_Dwell_Map_Volt_Table",
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;
                // The RPM dwell table uses M_1, M_100, M_1000, the same as the plain dwell table.
                case Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table,
                        "Ign_Dwell_Rpm_Volt_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;

                // Function tables from FuncTables follow. This one uses M_1, M_100, M_1, with M_1
                // in the last position.
                case Adjust.RamParameterType.Time_Based_RevLimiter_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table,
                        "Func_TimeBasedRevLimiter_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));

                    break;
                // The timing retard table ends in M_10 where the rev limiter table above ends in
                // M_1.
                case Adjust.RamParameterType.Time_TimingRetard_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table,
                        "Func_TimeTimingRetard_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The enrichment table uses M_1, M_100, M_10, the same as timing retard.
                case Adjust.RamParameterType.Time_Enrichment_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table,
                        "Func_TimeEnrichment_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The nitro RPM control table uses M_1, M_1, M_10.
                case Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table,
                        "Func_NitroRpmCtrl_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The nitro time control table uses M_1, M_100, M_10.
                case Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table,
                        "Func_NitroTimeCtrl_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The nitro speed control table has the same triple as nitro RPM control, M_1,
                // M_1, M_10.
                case Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table,
                        "Func_NitroSpeedCtrl_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The boost control cases mirror the three nitro control cases above. This RPM
                // table uses M_1, M_1, M_10.
                case Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table,
                        "Func_BoostRpmCtrl_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The boost time control table uses M_1, M_100, M_10, the same as nitro time
                // control.
                case Adjust.RamParameterType.Boost_Time_Ctrl_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table,
                        "Func_BoostTimeCtrl_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The boost speed control table uses M_1, M_1, M_10, the same as nitro speed
                // control.
                case Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table,
                        "Func_BoostSpeedCtrl_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The two-step spool table uses M_1, M_1000, M_10.
                case Adjust.RamParameterType.Two_Step_Spool_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table,
                        "Func_TwoStepSpool_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The nitro timing retard table uses M_1, M_1, M_10.
                case Adjust.RamParameterType.Nitro_TimingRetard_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table,
                        "Func_NitroTimingRetard_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The nitro MAP enrichment table uses M_1, M_1000, M_10, the same as the two-step
                // spool table.
                case Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table,
                        "Func_NitroEnrichMap_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The nitro TPS enrichment table uses M_1, M_10, M_10.
                case Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table,
                        "Func_NitroEnrichTps_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The ETC slew control table uses M_1, M_10, M_10.
                case Adjust.RamParameterType.ETC_Slew_Control_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table,
                        "Func_EtcSlewControl_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The enum ETC_Ref_Control_Table selects the member
                // Func_EtcReferenceControl_Table, with the same triple as slew control.
                case Adjust.RamParameterType.ETC_Ref_Control_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table,
                        "Func_EtcReferenceControl_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The idle target position table uses M_1, M_10, M_10.
                case Adjust.RamParameterType.Idle_Target_Pos_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table,
                        "Func_IdleTargetPosition_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The post-start idle position table uses M_1, M_1, M_10, which differs in the
                // middle argument from the target position case above.
                case Adjust.RamParameterType.Idle_PostStart_Pos_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table,
                        "Func_IdlePostStartPosition_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The idle target RPM table ends in M_1, giving M_1, M_10, M_1.
                case Adjust.RamParameterType.Idle_Target_RPM_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table,
                        "Func_IdleTargetRPM_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1));

                    break;
                // The post-start idle RPM table passes M_1 in all three positions.
                case Adjust.RamParameterType.Idle_PostStart_RPMTable:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table,
                        "Func_IdlePostStartRPM_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1));

                    break;
                // The gear retard table uses M_1, M_1, M_10.
                case Adjust.RamParameterType.Gear_Retard_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table,
                        "Func_GearRetard_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The crankshaft retard value table uses M_1, M_100, M_10.
                case Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table,
                        "Func_CrankShaftTimeRetardValue_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The crankshaft retard RPM table ends in M_1, where the value table above ends in
                // M_10.
                case Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table,
                        "Func_CrankShaftTimeRetardRPM_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));

                    break;
                // The driveshaft tables come in Sup and Inf pairs, and each pair uses the same
                // triple. The value tables use M_1, M_100, M_10.
                case Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table,
                        "Func_DriveShaftTimeRetardValueSup_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The Inf value table uses the same arguments as the Sup value table and reads its
                // own member.
                case Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table,
                        "Func_DriveShaftTimeRetardValueInf_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The RPM Sup table ends in M_1, giving M_1, M_100, M_1.
                case Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table,
                        "Func_DriveShaftTimeRetardRPMSup_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));

                    break;
                // The RPM Inf table matches RPM Sup, with M_1, M_100, M_1.
                case Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table,
                        "Func_DriveShaftTimeRetardRPMInf_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));

                    break;
                // The driveshaft rev limiter RPM table uses M_1, M_100, M_1.
                case Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table,
                        "Func_DriveShaftTimeRevLimiterRPM_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));

                    break;
                // The gear enrichment table uses M_1, M_1, M_10, the same as gear retard.
                case Adjust.RamParameterType.Gear_Enrich_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table,
                        "Func_GearEnrich_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));

                    break;

                // The speed Sup and Inf tables both use M_1, M_100, M_1, the same as the RPM pair.
                case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table,
                        "Func_DriveShaftTimeRetardSpeedSup_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));

                    break;
                // The speed Inf table matches speed Sup above.
                case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table,
                        "Func_DriveShaftTimeRetardSpeedInf_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));

                    break;
                // The rev limiter speed table uses M_1, M_100, M_1.
                case Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table,
                        "Func_DriveShaftTimeRevLimiterSpeed_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));

                    break;
                // The gear change enrichment table uses M_1, M_100, M_10.
                case Adjust.RamParameterType.Gear_Change_Enrichment_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table,
                        "Func_GearChangeEnrichment_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The PWM-based nitro enrichment table uses M_1, M_10, M_10.
                case Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table,
                        "Func_NitroPWMBasedEnrichment_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The PWM-based nitro retard table has the same triple as the enrichment case
                // above.
                case Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table,
                        "Func_NitroPWMBasedRetard_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));

                    break;
                // The crankshaft rev limiter cut table uses M_1, M_100, M_1.
                case Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table,
                        "Func_CrankShaftTimeRevLimiterCut_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));

                    break;
                // The driveshaft rev limiter cut table uses M_1, M_100, M_1.
                case Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table,
                        "Func_DriveShaftTimeRevLimiterCut_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));

                    break;
                // The speed limiter cut table matches the two cut tables above, M_1, M_100, M_1.
                case Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table,
                        "Func_DriveShaftTimeSpdLimiterCut_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));

                    break;


                // In the cases that follow, the member is Wstgt_Target_Time_Table but the string
                // passed is "Func_Wstgt_Target_Time_Table". Here the string is not simply the
                // member name. The triple is M_1, M_100, M_1000.
                case Adjust.RamParameterType.Wstgt_Target_Time_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table,
                        "Func_Wstgt_Target_Time_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;

                // The gear RPM target table uses M_1, M_1, M_1000, with a name string that carries
                // the Func_ prefix.
                case Adjust.RamParameterType.Wstgt_Target_Gear_RPM_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_RPM_Table,
                        "Func_Wstgt_Target_Gear_RPM_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;

                // The gear time target table uses M_1, M_100, M_1000.
                case Adjust.RamParameterType.Wstgt_Target_Gear_Time_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_Time_Table,
                        "Func_Wstgt_Target_Gear_Time_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;

                // The dead-time table uses M_100, M_1000, M_100, the only triple in this switch
                // with M_100 in both the first and third positions.
                case Adjust.RamParameterType.Wstgt_DeadTime_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table,
                        "Func_Wstgt_DeadTime_Table",
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_100));

                    break;
                // The RPM target table uses M_1, M_1, M_1000, the same as the gear RPM target
                // table.
                case Adjust.RamParameterType.Wstgt_Target_RPM_Table:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table,
                        "Func_Wstgt_Target_RPM_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));

                    break;

                // The LED configuration block comes from its own helper, not from
                // EcuTableGetBuffer.
                case Adjust.RamParameterType.LedsConfig:
                    value.Add(LedsConfigGetBuffer());
                    break;
                // The LED bar color table passes M_1 in all three positions.
                case Adjust.RamParameterType.LedBar_Color_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table,
                        "LedBar_Color_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1));

                    break;
                // The LED bar RPM table also passes M_1 three times, the same as the color table.
                case Adjust.RamParameterType.LedBar_RPM_Tbl:
                    value.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_Table,
                        "LedBar_RPM_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1));

                    break;
                // This datalogger settings block comes from a different helper than the one used
                // for LogConfig above.
                case Adjust.RamParameterType.FTManager_DataloggerSettings:
                    value.Add(DataloggerFTManagerSettingsGetBuffer());
                    break;
                // Any other RamParameterType lands here, and value is replaced with null. The
                // ByteArray created at the start is discarded.
                default:
                    value = null;
                    break;
            }

            // This is either the filled buffer from a matched case or null from the default
            // branch.
            return value;
        }
    }
}
