/*
 * Serializes one selected block of the converter's adjustment data into a ByteArray, chosen by a
 * RamParameterType value. GetBuffer is the single entry point. It switches on the requested
 * parameter and passes the matching piece of Ajuste to a helper defined elsewhere in this partial
 * class: OutSensorGetBuffer, InSensorGetBuffer, EcuTableGetBuffer or a parameterless per-section
 * method. It then adds that helper's result to a fresh buffer. Three numeric fast-adjust values
 * are scaled and converted inline instead of going through a helper. Parameters with no case yield
 * null, and any exception raised while a block is built is rethrown, wrapped, with the parameter's
 * name.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_150 : IConverter
    {
        // The sections of Ajuste that GetBuffer reads by their short names.
        private FTManager_Bll.FTAdjust.IOSensors.InOutSensors IOSensors => Ajuste.IOSensors;
        /// <summary>
        /// Expression-bodied, so each read goes back to Ajuste.InjTables rather than holding a
        /// stored reference. The many cases below that write Ajuste.InjTables directly therefore
        /// read exactly the same object as those that go through this property, and a replaced
        /// Ajuste is picked up on the next access.
        /// </summary>
        private FTManager_Bll.FTAdjust.Injection.InjectionTables InjTables => Ajuste.InjTables;
        /// <summary>
        /// Same pass-through pattern for the ignition section, which the ignition cases use
        /// throughout. FuncTables has no such shortcut and is always reached as Ajuste.FuncTables.
        /// </summary>
        private FTManager_Bll.FTAdjust.Ignition.IgnitionTables IgnTables => Ajuste.IgnTables;

        /// <summary>
        /// Returns a new ByteArray holding the serialized block for ramParameter, or null when the
        /// parameter has no case. Each call builds its buffer from the current contents of Ajuste
        /// and nothing is cached, so two calls with the same argument reflect any edits made in
        /// between. Failures from the helpers, from Convert or from reading Ajuste never escape in
        /// their own type; they arrive as a plain Exception that carries the original as its
        /// InnerException.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Created before the try so that it is still in scope for the final return. Every
            // handled case adds to this one instance, and only the default branch throws it away.
            ByteArray buffer = new ByteArray();
            // The try spans the whole switch, including the reads of Ajuste, IOSensors, InjTables
            // and IgnTables. A failure in any of those, not only one inside a helper, is turned
            // into the wrapped exception built in the catch.
            try
            {
                // Each case adds exactly one block, except OutputConfig, which adds 32. Every case
                // ends with break, so the buffer never mixes blocks from two parameters. The order
                // of the cases themselves has no effect, because only the matching case runs.
                switch (ramParameter)
                {
                    // The engine configuration comes entirely from ConfigGetBuffer. That helper
                    // takes no argument, so whatever it serializes it finds on the converter
                    // instance itself.
                    case RamParameterType.EngineConfig:
                        buffer.Add(ConfigGetBuffer());
                        break;
                    // Sensor inputs are requested one at a time, but all output configurations go
                    // into a single buffer. The calls run in a fixed sequence: A1 to A8, B1 to B8,
                    // C1 to C4, then A9 to A16, and finally C5 to C8, 32 blocks in all. Each
                    // result is added in call order, so reordering these lines or inserting an
                    // output in the middle shifts every later block.
                    case RamParameterType.OutputConfig:
                        // Each call passes the output's configuration object together with a label
                        // spelled exactly like its property. When a property is renamed, keep the
                        // label in step, because the helper gets no other record of which member
                        // the object came from.
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A1, "Config_A1"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A2, "Config_A2"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A3, "Config_A3"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A4, "Config_A4"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A5, "Config_A5"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A6, "Config_A6"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A7, "Config_A7"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A8, "Config_A8"));
                        // The B group starts straight after A8 and before A9, so the A outputs are
                        // split into two runs within the sequence.
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_B1, "Config_B1"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_B2, "Config_B2"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_B3, "Config_B3"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_B4, "Config_B4"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_B5, "Config_B5"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_B6, "Config_B6"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_B7, "Config_B7"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_B8, "Config_B8"));
                        // Only C1 to C4 are added here. C5 to C8 come last, after A16.
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_C1, "Config_C1"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_C2, "Config_C2"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_C3, "Config_C3"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_C4, "Config_C4"));
                        // A9 to A16 follow C4, not A8. A position in this buffer therefore cannot
                        // be found by treating the sixteen A outputs as one contiguous run.
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A9, "Config_A9"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A10, "Config_A10"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A11, "Config_A11"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A12, "Config_A12"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A13, "Config_A13"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A14, "Config_A14"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A15, "Config_A15"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_A16, "Config_A16"));
                        // C5 to C8 close the list, which makes 32 entries: 16 A, 8 B and 8 C
                        // outputs.
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_C5, "Config_C5"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_C6, "Config_C6"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_C7, "Config_C7"));
                        buffer.Add(OutSensorGetBuffer(IOSensors.Config_C8, "Config_C8"));
                        break;
                    // Inputs 1 to 20 each have their own RamParameterType member, so a request
                    // returns the configuration of a single input. The mapping is one to one by
                    // number: SensorNConfig reads Config_In_N in every case up to Sensor20Config.
                    case RamParameterType.Sensor1Config:
                        // The label handed to InSensorGetBuffer is the property name, in the same
                        // way as for the outputs.
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_1, "Config_In_1"));
                        break;
                    case RamParameterType.Sensor2Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_2, "Config_In_2"));
                        break;
                    case RamParameterType.Sensor3Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_3, "Config_In_3"));
                        break;
                    case RamParameterType.Sensor4Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_4, "Config_In_4"));
                        break;
                    case RamParameterType.Sensor5Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_5, "Config_In_5"));
                        break;
                    case RamParameterType.Sensor6Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_6, "Config_In_6"));
                        break;
                    case RamParameterType.Sensor7Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_7, "Config_In_7"));
                        break;
                    case RamParameterType.Sensor8Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_8, "Config_In_8"));
                        break;
                    case RamParameterType.Sensor9Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_9, "Config_In_9"));
                        break;
                    case RamParameterType.Sensor10Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_10, "Config_In_10"));
                        break;
                    case RamParameterType.Sensor11Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_11, "Config_In_11"));
                        break;
                    case RamParameterType.Sensor12Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_12, "Config_In_12"));
                        break;
                    case RamParameterType.Sensor13Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_13, "Config_In_13"));
                        break;
                    case RamParameterType.Sensor14Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_14, "Config_In_14"));
                        break;
                    case RamParameterType.Sensor15Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_15, "Config_In_15"));
                        break;
                    case RamParameterType.Sensor16Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_16, "Config_In_16"));
                        break;
                    case RamParameterType.Sensor17Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_17, "Config_In_17"));
                        break;
                    case RamParameterType.Sensor18Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_18, "Config_In_18"));
                        break;
                    case RamParameterType.Sensor19Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_19, "Config_In_19"));
                        break;
                    // Config_In_20 is the last input with a case. A parameter not listed here
                    // falls to the default branch and yields null, so serializing another input
                    // also needs a case of its own.
                    case RamParameterType.Sensor20Config:
                        buffer.Add(InSensorGetBuffer(IOSensors.Config_In_20, "Config_In_20"));
                        break;
                    // From here to LogConfig each section has a dedicated helper with no
                    // parameters. Unlike the table cases, no object or label is passed in, so what
                    // gets serialized is decided entirely inside the helper.
                    case RamParameterType.InterfaceConfig:
                        buffer.Add(InterfaceGetBuffer());
                        break;
                    // Each of the three secondary dashboard pages has its own helper, not one
                    // shared method taking a page number.
                    case RamParameterType.Dashboard_Secondary_1:
                        buffer.Add(DashSecondary_1_GetBuffer());
                        break;
                    case RamParameterType.Dashboard_Secondary_2:
                        buffer.Add(DashSecondary_2_GetBuffer());
                        break;
                    case RamParameterType.Dashboard_Secondary_3:
                        buffer.Add(DashSecondary_3_GetBuffer());
                        break;
                    // CanSettings and SensorsSettings are separate blocks with separate helpers.
                    // SensorsSettings is not the same as the per-input SensorNConfig blocks
                    // handled earlier.
                    case RamParameterType.CanSettings:
                        buffer.Add(CanSettingsGetBuffer());
                        break;
                    case RamParameterType.SensorsSettings:
                        buffer.Add(SensorsSettingsGetBuffer());
                        break;
                    // LogConfig maps to DataloggerGetBuffer. FTManager_DataloggerSettings, near
                    // the end of the switch, uses a different helper,
                    // DataloggerFTManagerSettingsGetBuffer, so the two parameters are not
                    // interchangeable.
                    case RamParameterType.LogConfig:
                        buffer.Add(DataloggerGetBuffer());
                        break;
                    // Fast-adjust values are sent as a scaled whole number. The value is divided
                    // by 0.1 and converted with Convert.ToInt16, which rounds to the nearest
                    // integer and sends exact halves to the even neighbour. For example, 12.3 /
                    // 0.1 gives about 123 in double arithmetic and becomes 123; rounding rather
                    // than truncating keeps a quotient such as 122.99999999999999 from dropping to
                    // 122.
                    case RamParameterType.InjFastAdjustA:
                        // Convert.ToInt16 returns a short, so a 16-bit integer is added, not the
                        // floating-point setting. A scaled result outside -32768 to 32767, that is
                        // a setting beyond roughly ±3276.7, throws OverflowException, which the
                        // catch wraps.
                        buffer.Add(Convert.ToInt16(InjTables.Inj_FastAdjust_A / 0.1));
                        break;
                    // Same scaling, rounding and range limit as the A value; only Inj_FastAdjust_B
                    // is read in this case.
                    case RamParameterType.InjFastAdjustB:
                        buffer.Add(Convert.ToInt16(InjTables.Inj_FastAdjust_B / 0.1));
                        break;
                    // Ignition uses the same 0.1 step, so a setting of -5.5 becomes about -55 and
                    // rounds to -55. The extra parentheses around the division do not change the
                    // result.
                    case RamParameterType.IgnFastAdjust:
                        buffer.Add(Convert.ToInt16((IgnTables.Ign_FastAdjust / 0.1)));
                        break;
                    // Table cases give EcuTableGetBuffer the table object, a label matching its
                    // property name and three EcuTable.ValueTypeEnum values; how those values are
                    // applied is up to the helper. The legacy MAP tables pass the same triple,
                    // M_1, M_1000, M_1000, as the current MAP tables, so legacy and current forms
                    // differ only in which table object is read.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The TPS tables differ from the MAP tables only in the second value, M_10
                    // instead of M_1000. Within each legacy or current pair, the A and B variants
                    // share a triple.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // No current auxiliary RPM injection table has a case in this switch. The
                    // triple here, M_1, M_1, M_10, matches the legacy ignition RPM table and the
                    // injection cylinder trim RPM table.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Main_MAP_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_MAP_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_TPS_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_TPS_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Despite TPS in its name, this table's second value is M_1, not the M_10 used
                    // by the main TPS tables.
                    case RamParameterType.Inj_TPSIdle_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The auxiliary injection tables end in M_10, where the main tables end in
                    // M_1000. Their second value follows the name: M_1000 for the MAP table and
                    // M_10 for the TPS, engine temperature and air temperature tables.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The label copies the property's spelling, Inj_FirtPulse_Table, not the enum
                    // member's. It is also the only injection table here whose last value is M_1.
                    case RamParameterType.Inj_FirstPulse_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Inj_EngineStart_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // First table in the switch whose first value is not M_1; every table before
                    // it starts with M_1, so that first position is not fixed across tables.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // One of only two calls with M_1000 in the first position, the other being
                    // Ign_Dwell_Map_Volt_Table. Apart from that first value, the RPM and MAP
                    // cylinder trim tables share M_1 and M_10 in the second and third positions.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The fast and decay pulse tables share the triple M_10, M_1, M_1000.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Dead time tables A and B use M_1, M_100, M_1000, the same triple as
                    // Inj_LambdaTime_Table and Ign_Dwell_Table.
                    case RamParameterType.Inj_DeadTime_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_DeadTime_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Inj_Fase goes through the same helper as the other tables even though its
                    // name lacks a _Table suffix, and the label repeats that name.
                    case RamParameterType.Inj_Fase:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The lambda target tables reuse the main tables' triples: M_1, M_1000, M_1000
                    // for MAP and M_1, M_10, M_1000 for TPS.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Closed-loop tables end in M_10, unlike the lambda target tables just before
                    // them, which end in M_1000. The A and B variants share triples, and the
                    // lambda limit tables use the same triple as the closed-loop table with the
                    // same axis name.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The enum member ends in _Tbl while the property ends in _Table. The label
                    // follows the property, as it does everywhere in this switch except the three
                    // waste-gate tables further on.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The time stage table puts M_100 first, while the RPM stage table puts M_1
                    // first; both end in M_1000.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // This table keeps M_100 in the second position but ends in M_10, unlike the
                    // other two lambda time tables, which end in M_1000.
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ProN cases draw from three sections: injection tables through
                    // Ajuste.InjTables, an ignition table through IgnTables, and stage and cut-off
                    // tables through Ajuste.FuncTables.
                    case RamParameterType.Inj_ProN_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Read through the IgnTables shortcut, while its neighbours use Ajuste
                    // directly. All of these paths resolve through Ajuste, so the form chosen does
                    // not change which data is read.
                    case RamParameterType.Ign_ProN_Tbl:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;
                    // The stages RPM table passes M_1 for all three values, as do
                    // Idle_PostStart_RPMTable and both LedBar tables. The stages time,
                    // injector-off and ignition-off tables end in M_100 instead.
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;
                    // The legacy ignition tables come before the current ones. The legacy aux MAP
                    // and aux TPS triples match those of Ign_AuxMap_Table and Ign_AuxTps_Table.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ignition MAP and TPS tables end in M_10, while the main injection tables
                    // end in M_1000, so a case copied from the injection block would carry a
                    // different last value.
                    case RamParameterType.Ign_Main_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Main_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The temperature ignition tables use the same triple, M_1, M_10, M_10, as
                    // their injection counterparts.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_CylinderTrim_Table:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // All dwell tables carry M_100 second and M_1000 last; the voltage-against-MAP
                    // version also starts with M_1000.
                    case RamParameterType.Ign_Dwell_Table:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The energy table ends in M_1. Every other ignition table in this switch ends
                    // in M_10 or M_1000.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The enum member Ign_Startup_Table reads the property Ign_Startup_Temp_Table,
                    // and the label follows the property name.
                    case RamParameterType.Ign_Startup_Table:
                        buffer.Add(EcuTableGetBuffer(IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Function tables start here and are always read through Ajuste.FuncTables.
                    // The time-based tables carry M_100 second; the rev limiter ends in M_1, while
                    // timing retard and enrichment end in M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Time_TimingRetard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Time_Enrichment_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Nitro and boost control each come in RPM, time and speed variants. For both,
                    // the RPM and speed variants pass M_1, M_1, M_10 and the time variant passes
                    // M_1, M_100, M_10.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The spool table uses M_1, M_1000, M_10, the triple also passed for the nitro
                    // enrichment MAP table.
                    case RamParameterType.Two_Step_Spool_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_TimingRetard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The throttle-control tables and both idle target position tables share M_1,
                    // M_10, M_10. The ETC and non-ETC idle position tables are separate objects
                    // under separate parameters.
                    case RamParameterType.ETC_Slew_Control_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Ref_Control_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Idle_Target_Pos_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // In the idle group the third value follows the name: position tables end in
                    // M_10 and RPM tables end in M_1.
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Idle_Target_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Idle_PostStart_RPMTable:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Gear_Retard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The crank-shaft and drive-shaft time tables all carry M_100 second. Value
                    // tables end in M_10, while RPM, speed and rev limiter tables end in M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Sup and Inf tables come in pairs with identical triples and differ only in
                    // which FuncTables member is read.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Gear enrichment sits between the drive-shaft RPM and speed tables. Its
                    // triple is M_1, M_1, M_10, the same as Gear_Retard_Table.
                    case RamParameterType.Gear_Enrich_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Gear change enrichment passes M_1, M_100, M_10, the same triple as
                    // Gear_Change_Retard_Table.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The three limiter cut tables pass M_1, M_100, M_1, matching the crank-shaft
                    // and drive-shaft RPM and speed tables.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // These three waste-gate cases pass labels with a Func_ prefix that their
                    // FuncTables properties lack. They are the only labels in this switch that
                    // differ from the property name, and the per-gear waste-gate tables drop the
                    // prefix again.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The only call in this switch whose triple is M_100, M_1000, M_100.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100)); 
                        break;
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        // M_1, M_1, M_1000 here is the same triple used by the six per-gear RPM
                        // waste-gate tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        // The generic PWM output table uses the MAP-style triple M_1, M_1000,
                        // M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Six per-gear target time tables, G1 to G6, each passing M_1, M_100, M_1000.
                    // The gear number in each enum member maps to the same gear number in the
                    // property.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The wheelie tables start with M_10 and carry M_100 second; the retard
                    // versions end in M_10 and the cut versions end in M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Per-gear RPM targets follow the same G1 to G6 pattern as the time targets,
                    // but with M_1 in the second position.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The hard-cut table passes M_1, M_10, M_1, a triple no other case in this
                    // switch uses.
                    case RamParameterType.HardCut_RPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The auxiliary pump table ends in M_100, with M_10 in the second position.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.LineLock_PWM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Gear_Change_Retard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_Table, "Gear_Change_Retard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The label and property keep the spelling Eletro1; the triple is M_1, M_10,
                    // M_10.
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Traction control has three families of six tables: time, RPM and speed. All
                    // start and end with M_10; the time family has M_100 second, and the RPM and
                    // speed families have M_1.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The RPM family uses the same triple as the speed family that follows; only
                    // the table object differs.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // LedsConfig uses a parameterless helper like the configuration sections near
                    // the top of the switch, even though it sits among the table cases.
                    case RamParameterType.LedsConfig:
                        buffer.Add(LedsConfigGetBuffer());
                        break;
                    // Both LED bar tables pass M_1 for all three values.
                    case RamParameterType.LedBar_Color_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.LedBar_RPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The security configuration comes entirely from its parameterless helper.
                    case RamParameterType.SecurityConfig:
                        buffer.Add(SecurityConfigGetBuffer());
                        break;
                    // This parameter uses its own helper, distinct from the one used for
                    // LogConfig.
                    case RamParameterType.FTManager_DataloggerSettings:
                        buffer.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;
                    // Any parameter without a case ends up here, including numeric values that
                    // match no named member of RamParameterType.
                    default:
                        // An unsupported parameter is reported as a null result, not as an
                        // exception, so the catch is not involved and callers must check for null
                        // before using the buffer.
                        buffer = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The message names the enum member, for example "GetBuffer error in
                // Ign_Dwell_Table", and the original exception becomes InnerException, so its type
                // and details remain reachable there. Because the outer type is always Exception,
                // a caller catching a narrower type such as OverflowException will not match it.
                Exception i = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                // The new exception's stack trace starts at this throw; where the original failure
                // happened is recorded only in the inner exception.
                throw i;
            }
            // Reached for every handled case and for the default branch; for the default branch
            // the value returned is null.
            return buffer;
        }
    }
}
