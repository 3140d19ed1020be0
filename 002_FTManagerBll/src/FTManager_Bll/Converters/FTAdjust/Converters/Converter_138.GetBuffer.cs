/*
 * Serializes one selected block of the in-memory tune held in Ajuste into a ByteArray, chosen by
 * the RamParameterType the caller passes. GetBuffer is a single dispatch switch. Whole settings
 * blocks go to argument-free helpers, I/O configs to OutSensorGetBuffer or InSensorGetBuffer, and
 * lookup tables to EcuTableGetBuffer together with their member name and three
 * EcuTable.ValueTypeEnum values. Three scalar fast-adjust values are scaled and converted inline
 * instead. Each call starts from a new, empty buffer, so nothing carries over between calls, and a
 * type with no case yields null.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_138 : IConverter
    {
        /// <summary>
        /// Returns the bytes for one parameter block as Ajuste holds it at the moment of the call,
        /// so a change made to Ajuste afterwards is not in the result. For any RamParameterType
        /// without a case below the result is null, not an empty buffer, so a caller that sends,
        /// compares or measures the result has to test for null first. Only the OutputConfig branch
        /// adds more than one chunk; every other branch adds exactly one.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // A new ByteArray is built on every call, so two calls never share or grow the same
            // buffer and no result depends on an earlier request.
            ByteArray buffer = new ByteArray();
            // C# allows each case label only once and forbids falling from one case into the next,
            // so each RamParameterType maps to exactly one branch and every branch ends in break.
            // The order of the case labels has no effect on any result, unlike the order of the
            // Add calls inside the OutputConfig branch.
            switch (ramParameter)
            {
                // ConfigGetBuffer takes no arguments, so which parts of Ajuste it reads is decided
                // entirely inside that helper, not by this switch.
                case RamParameterType.EngineConfig:
                    buffer.Add(ConfigGetBuffer());
                    break;
                // The output block is sent as one unit: 32 output configs are added one after
                // another, so where each one lands in the result depends only on the order of the
                // lines below. Inserting, removing or reordering a line shifts every chunk after
                // it.
                case RamParameterType.OutputConfig:
                    // nameof turns the member reference into the literal text "Config_A1", so
                    // renaming the member also changes the name handed to OutSensorGetBuffer, and
                    // the compiler rejects a name that no longer exists.
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, nameof(Ajuste.IOSensors.Config_A1)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, nameof(Ajuste.IOSensors.Config_A2)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, nameof(Ajuste.IOSensors.Config_A3)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, nameof(Ajuste.IOSensors.Config_A4)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, nameof(Ajuste.IOSensors.Config_A5)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, nameof(Ajuste.IOSensors.Config_A6)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, nameof(Ajuste.IOSensors.Config_A7)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, nameof(Ajuste.IOSensors.Config_A8)));
                    // The first eight chunks are A1 to A8; the full B group, B1 to B8, follows
                    // directly after them.
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, nameof(Ajuste.IOSensors.Config_B1)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, nameof(Ajuste.IOSensors.Config_B2)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, nameof(Ajuste.IOSensors.Config_B3)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, nameof(Ajuste.IOSensors.Config_B4)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, nameof(Ajuste.IOSensors.Config_B5)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, nameof(Ajuste.IOSensors.Config_B6)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, nameof(Ajuste.IOSensors.Config_B7)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, nameof(Ajuste.IOSensors.Config_B8)));
                    // Only C1 to C4 follow the B group at this point; C5 to C8 come last, after
                    // A16.
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, nameof(Ajuste.IOSensors.Config_C1)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, nameof(Ajuste.IOSensors.Config_C2)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, nameof(Ajuste.IOSensors.Config_C3)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, nameof(Ajuste.IOSensors.Config_C4)));
                    // A9 to A16 sit after C4, not straight after A8, so the A numbers are split
                    // into two runs in the output. Sorting these lines by name would move every
                    // chunk from here to the end.
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, nameof(Ajuste.IOSensors.Config_A9)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, nameof(Ajuste.IOSensors.Config_A10)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, nameof(Ajuste.IOSensors.Config_A11)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, nameof(Ajuste.IOSensors.Config_A12)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, nameof(Ajuste.IOSensors.Config_A13)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, nameof(Ajuste.IOSensors.Config_A14)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, nameof(Ajuste.IOSensors.Config_A15)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, nameof(Ajuste.IOSensors.Config_A16)));
                    // The closing run is C5 to C8, which brings the count to 8 + 8 + 4 + 8 + 4 =
                    // 32 output configs in this block.
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, nameof(Ajuste.IOSensors.Config_C5)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, nameof(Ajuste.IOSensors.Config_C6)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, nameof(Ajuste.IOSensors.Config_C7)));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, nameof(Ajuste.IOSensors.Config_C8)));
                    // No other branch adds an output config, so a caller that needs any single
                    // output still receives all 32 through this case.
                    break;
                // Unlike the outputs, each input config has its own RamParameterType and is
                // returned alone. Sensor1Config reads Config_In_1, and the numbering matches one
                // to one through Sensor20Config and Config_In_20.
                case RamParameterType.Sensor1Config:
                    // InSensorGetBuffer receives the member and its nameof text in the same
                    // two-argument form that OutSensorGetBuffer uses above.
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, nameof(Ajuste.IOSensors.Config_In_1)));
                    break;
                case RamParameterType.Sensor2Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, nameof(Ajuste.IOSensors.Config_In_2)));
                    break;
                case RamParameterType.Sensor3Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, nameof(Ajuste.IOSensors.Config_In_3)));
                    break;
                case RamParameterType.Sensor4Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, nameof(Ajuste.IOSensors.Config_In_4)));
                    break;
                case RamParameterType.Sensor5Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, nameof(Ajuste.IOSensors.Config_In_5)));
                    break;
                case RamParameterType.Sensor6Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, nameof(Ajuste.IOSensors.Config_In_6)));
                    break;
                case RamParameterType.Sensor7Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, nameof(Ajuste.IOSensors.Config_In_7)));
                    break;
                case RamParameterType.Sensor8Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, nameof(Ajuste.IOSensors.Config_In_8)));
                    break;
                case RamParameterType.Sensor9Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, nameof(Ajuste.IOSensors.Config_In_9)));
                    break;
                case RamParameterType.Sensor10Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, nameof(Ajuste.IOSensors.Config_In_10)));
                    break;
                case RamParameterType.Sensor11Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, nameof(Ajuste.IOSensors.Config_In_11)));
                    break;
                case RamParameterType.Sensor12Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, nameof(Ajuste.IOSensors.Config_In_12)));
                    break;
                case RamParameterType.Sensor13Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, nameof(Ajuste.IOSensors.Config_In_13)));
                    break;
                case RamParameterType.Sensor14Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, nameof(Ajuste.IOSensors.Config_In_14)));
                    break;
                case RamParameterType.Sensor15Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, nameof(Ajuste.IOSensors.Config_In_15)));
                    break;
                case RamParameterType.Sensor16Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, nameof(Ajuste.IOSensors.Config_In_16)));
                    break;
                case RamParameterType.Sensor17Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, nameof(Ajuste.IOSensors.Config_In_17)));
                    break;
                case RamParameterType.Sensor18Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, nameof(Ajuste.IOSensors.Config_In_18)));
                    break;
                case RamParameterType.Sensor19Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, nameof(Ajuste.IOSensors.Config_In_19)));
                    break;
                // Config_In_20 is the highest input member this method reads.
                case RamParameterType.Sensor20Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, nameof(Ajuste.IOSensors.Config_In_20)));
                    break;
                // The interface block comes entirely from InterfaceGetBuffer, which, like
                // ConfigGetBuffer, takes no arguments.
                case RamParameterType.InterfaceConfig:
                    buffer.Add(InterfaceGetBuffer());
                    break;
                // Each of the three secondary dashboards has its own RamParameterType and its own
                // helper, so they are fetched in separate calls rather than as one combined block.
                case RamParameterType.Dashboard_Secondary_1:
                    buffer.Add(DashSecondary_1_GetBuffer());
                    break;
                case RamParameterType.Dashboard_Secondary_2:
                    buffer.Add(DashSecondary_2_GetBuffer());
                    break;
                case RamParameterType.Dashboard_Secondary_3:
                    buffer.Add(DashSecondary_3_GetBuffer());
                    break;
                // The CAN settings and the sensor settings in the next case are whole blocks built
                // by their argument-free helpers; this switch passes nothing to them.
                case RamParameterType.CanSettings:
                    buffer.Add(CanSettingsGetBuffer());
                    break;
                case RamParameterType.SensorsSettings:
                    buffer.Add(SensorsSettingsGetBuffer());
                    break;
                // LogConfig uses DataloggerGetBuffer, a different helper from the one behind
                // FTManager_DataloggerSettings at the end of the switch, so these two requests
                // produce separately built buffers.
                case RamParameterType.LogConfig:
                    buffer.Add(DataloggerGetBuffer());
                    break;
                // Dividing by 0.1 expresses the value as a count of tenths. Because 0.1 is not
                // exact in binary floating point, the quotient can land just off a whole number,
                // and Convert.ToInt16 rounds it to the nearest value, with halves going to the
                // even neighbour. For example 2.5 gives 25 and -1.3 gives -13. A result outside
                // -32768 to 32767, such as an input of 3276.8, throws OverflowException instead of
                // being clipped.
                case RamParameterType.InjFastAdjustA:
                    buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                    break;
                // Bank B uses the same tenths scaling as bank A, so 0.1 becomes 1 and the two
                // values stay comparable.
                case RamParameterType.InjFastAdjustB:
                    buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                    break;
                // The ignition fast adjust is scaled to tenths and rounded the same way as the two
                // injection values, with the same Int16 range limit.
                case RamParameterType.IgnFastAdjust:
                    buffer.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                    break;
                // EcuTableGetBuffer gets the table, its name and three ValueTypeEnum values in a
                // fixed positional order. What each position governs is decided inside
                // EcuTableGetBuffer, so swapping two of them still compiles but changes how that
                // table is encoded. Here the triple is M_1, M_1000, M_1000.
                case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_MainMapTable_A_Legacy,
                        nameof(Ajuste.InjTables.Inj_MainMapTable_A_Legacy),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The B table uses exactly the same triple as A, and every A/B pair in this switch
                // keeps its two sides identical, so a change to one side normally belongs on the
                // other too.
                case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_MainMapTable_B_Legacy,
                        nameof(Ajuste.InjTables.Inj_MainMapTable_B_Legacy),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The TPS-based main tables differ from the MAP-based ones only in the middle
                // position, M_10 instead of M_1000; that MAP/TPS split in the middle position
                // recurs throughout the switch.
                case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_MainTpsTable_A_Legacy,
                        nameof(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_MainTpsTable_B_Legacy,
                        nameof(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The legacy aux RPM table uses M_1, M_1, M_10, the same triple as the other
                // RPM-axis trim tables further down.
                case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_AuxRpmTable_Legacy,
                        nameof(Ajuste.InjTables.Inj_AuxRpmTable_Legacy),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The current main MAP table reads Inj_MainMap_A_Table, a different member from
                // the legacy one, but passes the same triple. The two generations therefore differ
                // only in the data and the name passed, not in how they are encoded.
                case RamParameterType.Inj_Main_MAP_TableA:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_MainMap_A_Table,
                        nameof(Ajuste.InjTables.Inj_MainMap_A_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_MAP_TableB:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_MainMap_B_Table,
                        nameof(Ajuste.InjTables.Inj_MainMap_B_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_TPS_TableA:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_MainTps_A_Table,
                        nameof(Ajuste.InjTables.Inj_MainTps_A_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_TPS_TableB:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_MainTps_B_Table,
                        nameof(Ajuste.InjTables.Inj_MainTps_B_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The TPS idle table keeps M_1000 in the last position like the main fuel tables,
                // but puts M_1 rather than M_10 in the middle.
                case RamParameterType.Inj_TPSIdle_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_TpsIdle_Table,
                        nameof(Ajuste.InjTables.Inj_TpsIdle_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The aux MAP table keeps M_1000 in the middle like the main MAP tables but ends
                // in M_10, not M_1000. A new aux table copied from a main-table case would get the
                // last position wrong.
                case RamParameterType.Inj_Aux_MAP_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_AuxMap_Table,
                        nameof(Ajuste.InjTables.Inj_AuxMap_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // This table and the engine-temperature and air-temperature aux tables that follow
                // all use M_1, M_10, M_10.
                case RamParameterType.Inj_Aux_TPS_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_AuxTps_Table,
                        nameof(Ajuste.InjTables.Inj_AuxTps_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_Aux_EngineTemp_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_AuxEngTemp_Table,
                        nameof(Ajuste.InjTables.Inj_AuxEngTemp_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_Aux_AirTemp_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_AuxAirTemp_Table,
                        nameof(Ajuste.InjTables.Inj_AuxAirTemp_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The member is read under its exact spelling Inj_FirtPulse_Table, and nameof
                // passes that same spelling on. Its triple ends in M_1, where the engine-start
                // table below ends in M_10.
                case RamParameterType.Inj_FirstPulse_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_FirtPulse_Table,
                        nameof(Ajuste.InjTables.Inj_FirtPulse_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Inj_EngineStart_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_EngineStart_Table,
                        nameof(Ajuste.InjTables.Inj_EngineStart_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // Post-start enrichment is the first injection table whose first position is not
                // M_1: it takes M_10 there and M_1 in the middle.
                case RamParameterType.Inj_Enrich_PostStart_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_EnrichPostStart_Table,
                        nameof(Ajuste.InjTables.Inj_EnrichPostStart_Table),
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // Cylinder trim by RPM uses M_1, M_1, M_10, the same triple as Inj_Fase and the
                // ignition cylinder trim table.
                case RamParameterType.Inj_CylinderTrim_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table,
                        nameof(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // Cylinder trim by MAP puts M_1000 in the first position and M_1 in the middle,
                // the reverse of the main MAP tables, so its arguments cannot be copied from them.
                case RamParameterType.Inj_CylinderTrim_MAP_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_CylinderTrim_Map_Table,
                        nameof(Ajuste.InjTables.Inj_CylinderTrim_Map_Table),
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The fast-pulse table and the decay-pulse table that follows share M_10, M_1,
                // M_1000. Their first two positions match post-start enrichment, but they end in
                // M_1000 instead of M_10.
                case RamParameterType.Inj_FastInjectPulse_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_FastPulse_Table,
                        nameof(Ajuste.InjTables.Inj_FastPulse_Table),
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_DecayInjectPulse_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_DecayPulse_Table,
                        nameof(Ajuste.InjTables.Inj_DecayPulse_Table),
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // Dead-time tables A and B take M_100 in the middle, as do the lambda time tables
                // and the time-based function tables further down.
                case RamParameterType.Inj_DeadTime_TableA:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_DeadTime_A_Table,
                        nameof(Ajuste.InjTables.Inj_DeadTime_A_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_DeadTime_TableB:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_DeadTime_B_Table,
                        nameof(Ajuste.InjTables.Inj_DeadTime_B_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // Inj_Fase is read and named under that spelling and uses the RPM-style triple
                // M_1, M_1, M_10.
                case RamParameterType.Inj_Fase:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_Fase,
                        nameof(Ajuste.InjTables.Inj_Fase),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The lambda targets by MAP and, in the next case, by TPS mirror the main fuel
                // tables: M_1000 or M_10 in the middle and M_1000 last.
                case RamParameterType.Inj_Map_Lambda_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_MapLambda_Table,
                        nameof(Ajuste.InjTables.Inj_MapLambda_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Tps_Lambda_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_TpsLambda_Table,
                        nameof(Ajuste.InjTables.Inj_TpsLambda_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The lambda limit tables keep the same middle values as the lambda targets above
                // but end in M_10, so they differ only in the last position.
                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_LambdaLimitsMap_Table,
                        nameof(Ajuste.InjTables.Inj_LambdaLimitsMap_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_LambdaLimitsTps_Table,
                        nameof(Ajuste.InjTables.Inj_LambdaLimitsTps_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The lambda time table pairs M_100 in the middle with M_1000 last, the same
                // triple as the dead-time tables.
                case RamParameterType.Inj_Lambda_Time_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_LambdaTime_Table,
                        nameof(Ajuste.InjTables.Inj_LambdaTime_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The lambda RPM stage table uses M_1 in both leading positions and M_1000 last.
                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_LambdaRpmStage_Table,
                        nameof(Ajuste.InjTables.Inj_LambdaRpmStage_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The lambda time stage table is the one injection table with M_100 in the first
                // position. The time-limit table in the next case moves M_100 back to the middle
                // and ends in M_10.
                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_LambdaTimeStage_Table,
                        nameof(Ajuste.InjTables.Inj_LambdaTimeStage_Table),
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_LambdaTimeLimits_Table,
                        nameof(Ajuste.InjTables.Inj_LambdaTimeLimits_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // ProNitro table A has no B counterpart anywhere in this switch; its triple M_1,
                // M_1, M_1000 matches the lambda RPM stage table.
                case RamParameterType.Inj_ProN_TableA:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_ProNitroA_Table,
                        nameof(Ajuste.InjTables.Inj_ProNitroA_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The ProNitro pressure table uses M_1, M_10, M_10, and the per-cylinder table in
                // the next case uses M_1, M_1, M_10.
                case RamParameterType.Inj_ProN_Press_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_ProNitroPress_Table,
                        nameof(Ajuste.InjTables.Inj_ProNitroPress_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_ProN_Cylinder_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.InjTables.Inj_ProNitroCylinder_Table,
                        nameof(Ajuste.InjTables.Inj_ProNitroCylinder_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // Although it sits among the ProNitro injection cases, this branch reads from
                // IgnTables. Its position in the switch has no effect on the result.
                case RamParameterType.Ign_ProN_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.IgnTables.Ign_ProNitro_Table,
                        nameof(Ajuste.IgnTables.Ign_ProNitro_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The stage-time table and the injection-off and ignition-off tables come from
                // FuncTables and end in M_100. Outside these three, only the wastegate dead-time
                // table ends that way.
                case RamParameterType.ProN_Stages_Time_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_ProNitroStagesTime_Table,
                        nameof(Ajuste.FuncTables.Func_ProNitroStagesTime_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100));
                    break;
                // The ProNitro stage RPM table gets M_1 in all three positions, as do the idle
                // post-start RPM and LED bar tables.
                case RamParameterType.ProN_Stages_RPM_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_ProNitroStagesRPM_Table,
                        nameof(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.ProNitro_Inj_Off_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_ProNitroInjOff_Table,
                        nameof(Ajuste.FuncTables.Func_ProNitroInjOff_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.ProNitro_Ign_Off_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_ProNitroIgnOff_Table,
                        nameof(Ajuste.FuncTables.Func_ProNitroIgnOff_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100));
                    break;
                // The legacy ignition tables keep the triples of the current ones: the aux MAP
                // legacy table in the next case matches Ign_AuxMap_Table, and the aux TPS legacy
                // table matches Ign_AuxTps_Table.
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.IgnTables.Ign_MainRpmTable_Legacy,
                        nameof(Ajuste.IgnTables.Ign_MainRpmTable_Legacy),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.IgnTables.Ign_AuxMapTable_Legacy,
                        nameof(Ajuste.IgnTables.Ign_AuxMapTable_Legacy),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.IgnTables.Ign_AuxTpsTable_Legacy,
                        nameof(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The main ignition MAP and TPS tables use the same MAP/TPS split in the middle as
                // the injection main tables, but end in M_10 where those end in M_1000.
                case RamParameterType.Ign_Main_MAP_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.IgnTables.Ign_MainMap_Table,
                        nameof(Ajuste.IgnTables.Ign_MainMap_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Main_TPS_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.IgnTables.Ign_MainTps_Table,
                        nameof(Ajuste.IgnTables.Ign_MainTps_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The aux ignition MAP and TPS tables use exactly the same triples as the main
                // ignition MAP and TPS tables above.
                case RamParameterType.Ign_Aux_MAP_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.IgnTables.Ign_AuxMap_Table,
                        nameof(Ajuste.IgnTables.Ign_AuxMap_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_TPS_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.IgnTables.Ign_AuxTps_Table,
                        nameof(Ajuste.IgnTables.Ign_AuxTps_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The ignition engine-temperature and air-temperature aux tables use M_1, M_10,
                // M_10, the same as their injection counterparts.
                case RamParameterType.Ign_Aux_EngineTemp_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.IgnTables.Ign_AuxEngTemp_Table,
                        nameof(Ajuste.IgnTables.Ign_AuxEngTemp_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_AirTemp_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.IgnTables.Ign_AuxAirTemp_Table,
                        nameof(Ajuste.IgnTables.Ign_AuxAirTemp_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The ignition cylinder trim table uses M_1, M_1, M_10, the same as the injection
                // cylinder trim by RPM.
                case RamParameterType.Ign_CylinderTrim_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.IgnTables.Ign_CylinderTrim_Table,
                        nameof(Ajuste.IgnTables.Ign_CylinderTrim_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The dwell table uses M_1, M_100, M_1000, the same triple as the injector
                // dead-time tables.
                case RamParameterType.Ign_Dwell_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.IgnTables.Ign_Dwell_Table,
                        nameof(Ajuste.IgnTables.Ign_Dwell_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The rotary time-split tables by MAP and, in the next case, by TPS follow the
                // main ignition pattern: M_1000 or M_10 in the middle and M_10 last.
                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table,
                        nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table,
                        nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // Dwell by MAP and voltage is the only case with M_1000 in both the first and last
                // positions, with M_100 in the middle.
                case RamParameterType.Ign_Dwell_Map_Volt_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table,
                        nameof(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table),
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // Dwell by RPM and voltage matches the MAP version except for M_1 in the first
                // position.
                case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table,
                        nameof(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The time-based function tables from here take M_100 in the middle. The rev
                // limiter ends in M_1, while the timing retard and enrichment tables in the next
                // two cases end in M_10.
                case RamParameterType.Time_Based_RevLimiter_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table,
                        nameof(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Time_TimingRetard_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_TimeTimingRetard_Table,
                        nameof(Ajuste.FuncTables.Func_TimeTimingRetard_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Time_Enrichment_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_TimeEnrichment_Table,
                        nameof(Ajuste.FuncTables.Func_TimeEnrichment_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The nitro and boost controls each come in RPM, time and speed forms, with
                // matching triples across both groups: RPM and speed use M_1, M_1, M_10, and time
                // uses M_1, M_100, M_10.
                case RamParameterType.Nitro_RPM_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_NitroRpmCtrl_Table,
                        nameof(Ajuste.FuncTables.Func_NitroRpmCtrl_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_Time_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_NitroTimeCtrl_Table,
                        nameof(Ajuste.FuncTables.Func_NitroTimeCtrl_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_Speed_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_NitroSpeedCtrl_Table,
                        nameof(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Boost_RPM_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_BoostRpmCtrl_Table,
                        nameof(Ajuste.FuncTables.Func_BoostRpmCtrl_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Boost_Time_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_BoostTimeCtrl_Table,
                        nameof(Ajuste.FuncTables.Func_BoostTimeCtrl_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Boost_Speed_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_BoostSpeedCtrl_Table,
                        nameof(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The two-step spool table uses M_1, M_1000, M_10, the same as the ignition MAP
                // tables.
                case RamParameterType.Two_Step_Spool_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_TwoStepSpool_Table,
                        nameof(Ajuste.FuncTables.Func_TwoStepSpool_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // Nitro timing retard uses the RPM-style triple M_1, M_1, M_10.
                case RamParameterType.Nitro_TimingRetard_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_NitroTimingRetard_Table,
                        nameof(Ajuste.FuncTables.Func_NitroTimingRetard_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The nitro enrichment tables by MAP and, in the next case, by TPS follow the
                // MAP/TPS split in the middle position and both end in M_10.
                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_NitroEnrichMap_Table,
                        nameof(Ajuste.FuncTables.Func_NitroEnrichMap_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_NitroEnrichTps_Table,
                        nameof(Ajuste.FuncTables.Func_NitroEnrichTps_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The ETC slew and reference tables, and the idle target position table after
                // them, all use M_1, M_10, M_10.
                case RamParameterType.ETC_Slew_Control_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_EtcSlewControl_Table,
                        nameof(Ajuste.FuncTables.Func_EtcSlewControl_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.ETC_Ref_Control_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_EtcReferenceControl_Table,
                        nameof(Ajuste.FuncTables.Func_EtcReferenceControl_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Idle_Target_Pos_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_IdleTargetPosition_Table,
                        nameof(Ajuste.FuncTables.Func_IdleTargetPosition_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The idle post-start position table differs from the idle target position table
                // only in the middle position, M_1 instead of M_10.
                case RamParameterType.Idle_PostStart_Pos_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_IdlePostStartPosition_Table,
                        nameof(Ajuste.FuncTables.Func_IdlePostStartPosition_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The idle target RPM table puts M_10 in the middle and M_1 last, while the
                // post-start RPM table in the next case uses M_1 throughout.
                case RamParameterType.Idle_Target_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_IdleTargetRPM_Table,
                        nameof(Ajuste.FuncTables.Func_IdleTargetRPM_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Idle_PostStart_RPMTable:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_IdlePostStartRPM_Table,
                        nameof(Ajuste.FuncTables.Func_IdlePostStartRPM_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                // Gear retard uses M_1, M_1, M_10, the same triple as the gear enrichment table
                // further down.
                case RamParameterType.Gear_Retard_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_GearRetard_Table,
                        nameof(Ajuste.FuncTables.Func_GearRetard_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The crankshaft retard tables share M_1, M_100 in the first two positions. The
                // value table ends in M_10 and the RPM table in M_1, and the driveshaft tables
                // below keep that same rule.
                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table,
                        nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table,
                        nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                // The driveshaft retard value tables come as Sup and Inf versions with identical
                // triples, M_1, M_100, M_10.
                case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The driveshaft RPM tables, Sup and Inf, and the RPM rev limiter after them all
                // use M_1, M_100, M_1.
                case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                // Gear enrichment uses M_1, M_1, M_10 like gear retard, even though it sits among
                // the driveshaft cases.
                case RamParameterType.Gear_Enrich_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_GearEnrich_Table,
                        nameof(Ajuste.FuncTables.Func_GearEnrich_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The driveshaft speed tables, Sup and Inf, and the speed rev limiter after them
                // use the same triple as the RPM versions: M_1, M_100, M_1.
                case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                // Gear change enrichment uses the time-based retard triple M_1, M_100, M_10.
                case RamParameterType.Gear_Change_Enrichment_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_GearChangeEnrichment_Table,
                        nameof(Ajuste.FuncTables.Func_GearChangeEnrichment_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The nitro PWM-based enrichment table and the retard table in the next case both
                // use M_1, M_10, M_10.
                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table,
                        nameof(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table,
                        nameof(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The crankshaft and driveshaft rev-limit cut tables, and the driveshaft
                // speed-limit cut table, all end in M_1 after M_1, M_100.
                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table,
                        nameof(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                // The name here is the string literal "Func_Wstgt_Target_Time_Table", not nameof,
                // so it carries a Func_ prefix that the member Wstgt_Target_Time_Table lacks. It
                // also will not follow a rename of that member. The next two cases pass their
                // names the same way.
                case RamParameterType.Wstgt_Target_Time_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wstgt_Target_Time_Table,
                        "Func_Wstgt_Target_Time_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The wastegate dead-time table is the only case that pairs M_1000 in the middle
                // with a first position other than M_1; it uses M_100 in both outer positions.
                case RamParameterType.Wstgt_DeadTime_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wstgt_DeadTime_Table,
                        "Func_Wstgt_DeadTime_Table",
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_100));
                    break;
                // The wastegate target RPM table uses M_1, M_1, M_1000, the same triple as the six
                // per-gear RPM tables below.
                case RamParameterType.Wstgt_Target_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wstgt_Target_RPM_Table,
                        "Func_Wstgt_Target_RPM_Table",
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // Name passing returns to nameof here; this table uses the MAP-style triple M_1,
                // M_1000, M_10.
                case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table,
                        nameof(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                // The six per-gear wastegate time tables, G1 to G6, all use M_1, M_100, M_1000
                // like Wstgt_Target_Time_Table. Their names come from nameof, so they carry no
                // Func_ prefix.
                case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table,
                        nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table,
                        nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table,
                        nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table,
                        nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table,
                        nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table,
                        nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The wheelie tables put M_10 first and M_100 in the middle. The height and
                // yaw-rate retard tables end in M_10, and the two cut tables that follow end in
                // M_1.
                case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table,
                        nameof(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table),
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table,
                        nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table),
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table,
                        nameof(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table),
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table,
                        nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table),
                        EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                // The six per-gear wastegate RPM tables, G1 to G6, all use M_1, M_1, M_1000 and
                // are named through nameof.
                case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table,
                        nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table,
                        nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table,
                        nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table,
                        nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table,
                        nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table,
                        nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000));
                    break;
				// The LED configuration is a whole block from an argument-free helper, separate
				// from the two LED bar tables that follow.
				case RamParameterType.LedsConfig:
					buffer.Add(LedsConfigGetBuffer());
					break;
                // The LED bar color table and the LED bar RPM table in the next case both get M_1
                // in all three positions.
                case RamParameterType.LedBar_Color_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.LedBar_Color_Table,
                        nameof(Ajuste.FuncTables.LedBar_Color_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.LedBar_RPM_Tbl:
                    buffer.Add(EcuTableGetBuffer(
                        Ajuste.FuncTables.LedBar_RPM_Table,
                        nameof(Ajuste.FuncTables.LedBar_RPM_Table),
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1));
                    break;
                // These datalogger settings come from DataloggerFTManagerSettingsGetBuffer, not
                // the DataloggerGetBuffer used for LogConfig, so the two requests are served
                // separately.
                case RamParameterType.FTManager_DataloggerSettings:
                    buffer.Add(DataloggerFTManagerSettingsGetBuffer());
                    break;

                // Every RamParameterType member without a case above reaches this branch,
                // including any member of that enum that is not listed here.
                default:
                    // The empty ByteArray created at the top is dropped, so an unhandled type
                    // returns null rather than a zero-length buffer.
                    buffer = null;
                    break;
            }
            // Either a filled buffer from one of the branches or null from default is returned; no
            // branch replaces the buffer except default.
            return buffer;
        }
    }
}
