/*
 * Builds the byte buffer for one RAM parameter. GetBuffer switches on the requested
 * Adjust.RamParameterType and hands the case to one serializer: a block method such as
 * ConfigGetBuffer or SecurityConfigGetBuffer, OutSensorGetBuffer or InSensorGetBuffer for outputs
 * and inputs, EcuTableGetBuffer for tables, or an inline conversion of a fast-adjust value to a
 * 16-bit integer. All data is read from Ajuste at call time, so the buffer reflects whatever
 * Ajuste holds at that moment. A parameter with no case yields null rather than an exception. Any
 * exception raised inside a case is wrapped in a new Exception that names the parameter.
 */
using FTManager_Bll.FTAdjust.Tables.Generic;
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    // Conversor da versao 152 do firmware
    public partial class Converter_152 : IConverter
    {
                /// <summary>
                /// Returns a new buffer with the serialized form of ramParameter, or null when the
                /// switch has no case for it. Exactly one case runs per call, and the only input
                /// besides the parameter is what is read from Ajuste. Two calls with the same
                /// parameter and an unchanged Ajuste therefore make the same sequence of calls.
                /// Callers must check for null before using the result, because an unsupported
                /// parameter is not reported as an error.
                /// </summary>
                public Util.ByteArray GetBuffer(Adjust.RamParameterType ramParameter)
        {
            // Created before the try so that both the default case and the return statement can
            // see it. Each call starts from this empty buffer, so the result holds only what the
            // chosen case adds. The default case replaces the reference with null instead of
            // leaving the buffer empty.
            Util.ByteArray buffer = new Util.ByteArray();
            // The try covers the whole switch. A failure in any serializer or conversion,
            // including an overflow in the fast-adjust cases, goes to the catch below. No partly
            // filled buffer is returned to the caller.
            try
            {
                // There is one case per supported parameter. C# forbids fall-through between
                // non-empty cases, so each case ends with break. Supporting a new parameter means
                // adding a complete case here; otherwise it reaches default and the method returns
                // null.
                switch (ramParameter)
                {
                    // ConfigGetBuffer produces the whole engine configuration block, and it is
                    // added as one piece. This method adds no header, length or padding around it.
                    case Adjust.RamParameterType.EngineConfig: buffer.Add(ConfigGetBuffer()); break;
                    // Output configuration is the only case that combines many items: 32
                    // OutSensorGetBuffer calls, each adding one output's block to the same buffer.
                    // The order is A1–A8, B1–B8, C1–C4, A9–A16, then C5–C8, which is not sorted by
                    // name. Each block is added after the previous one, so moving or removing a
                    // line shifts every later block. Example: Config_A9 is the 21st call, after 8
                    // A, 8 B and 4 C entries.
                    case Adjust.RamParameterType.OutputConfig:
                        // Each call receives the output object together with a string that spells
                        // its property name. The string is not checked here, so renaming a
                        // property leaves the old text unless it is edited as well.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        // The B group of eight starts right after A8, as the 9th through 16th
                        // blocks. Its internal order, B1 to B8, matches the numbering.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // Only C1 to C4 appear at this point, as the 17th to 20th blocks. C5 to C8
                        // are placed at the very end, after A16.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // A9 to A16 continue after C4 rather than after A8, so the A outputs form
                        // two separate runs in the buffer. A9 is the 21st block and A16 the 28th.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // C5 to C8 are the 29th to 32nd and last blocks of the output
                        // configuration. After C8 the case breaks, and nothing else is added to
                        // this buffer.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        break;
                    // Each of the 20 sensor cases maps SensorNConfig to Config_In_N with the same
                    // N. Each serializes one input through InSensorGetBuffer, so a call returns
                    // one input's block only. Reading all inputs takes 20 separate calls, unlike
                    // the output case, which returns all 32 outputs at once.
                    case Adjust.RamParameterType.Sensor1Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1")); break;
                    // The input number in the enum value, the property and the string must agree.
                    // A case that pointed at another Config_In property would still compile but
                    // return the wrong input's data.
                    case Adjust.RamParameterType.Sensor2Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2")); break;
                    case Adjust.RamParameterType.Sensor3Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3")); break;
                    case Adjust.RamParameterType.Sensor4Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4")); break;
                    case Adjust.RamParameterType.Sensor5Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5")); break;
                    case Adjust.RamParameterType.Sensor6Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6")); break;
                    case Adjust.RamParameterType.Sensor7Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7")); break;
                    case Adjust.RamParameterType.Sensor8Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8")); break;
                    case Adjust.RamParameterType.Sensor9Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9")); break;
                    // The two-digit inputs follow the same one-to-one mapping. Sensor10Config
                    // reads Config_In_10 and passes the string "Config_In_10".
                    case Adjust.RamParameterType.Sensor10Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10")); break;
                    case Adjust.RamParameterType.Sensor11Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11")); break;
                    case Adjust.RamParameterType.Sensor12Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12")); break;
                    case Adjust.RamParameterType.Sensor13Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13")); break;
                    case Adjust.RamParameterType.Sensor14Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14")); break;
                    case Adjust.RamParameterType.Sensor15Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15")); break;
                    case Adjust.RamParameterType.Sensor16Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16")); break;
                    case Adjust.RamParameterType.Sensor17Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17")); break;
                    case Adjust.RamParameterType.Sensor18Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18")); break;
                    case Adjust.RamParameterType.Sensor19Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19")); break;
                    // Config_In_20 is the highest input handled in this method. The input cases
                    // end here and the other configuration blocks begin.
                    case Adjust.RamParameterType.Sensor20Config: buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20")); break;
                    // Interface configuration is delegated as a whole block to a parameterless
                    // method that reads its own data. This method only decides which serializer
                    // runs and adds its result unchanged.
                    case Adjust.RamParameterType.InterfaceConfig: buffer.Add(InterfaceGetBuffer()); break;
                    // The three secondary dashboards are separate parameters, each with its own
                    // method. Each dashboard is requested and built on its own, and no call
                    // produces all three.
                    case Adjust.RamParameterType.Dashboard_Secondary_1: buffer.Add(DashSecondary_1_GetBuffer()); break;
                    // The second secondary dashboard is handled like the first. Only the method
                    // called differs.
                    case Adjust.RamParameterType.Dashboard_Secondary_2: buffer.Add(DashSecondary_2_GetBuffer()); break;
                    // The third secondary dashboard is the last of the three. Each one has its own
                    // RamParameterType value.
                    case Adjust.RamParameterType.Dashboard_Secondary_3: buffer.Add(DashSecondary_3_GetBuffer()); break;
                    // The CAN settings block comes from CanSettingsGetBuffer with no arguments. As
                    // with the other block methods, its result is added as it is.
                    case Adjust.RamParameterType.CanSettings: buffer.Add(CanSettingsGetBuffer()); break;
                    // SensorsSettings is a single block for sensor settings as a whole. It is
                    // separate from the twenty per-input SensorNConfig cases above.
                    case Adjust.RamParameterType.SensorsSettings: buffer.Add(SensorsSettingsGetBuffer()); break;
                    // The enum value LogConfig is served by DataloggerGetBuffer, so the enum name
                    // and the method name do not match. Look up the case rather than the name when
                    // tracing it.
                    case Adjust.RamParameterType.LogConfig: buffer.Add(DataloggerGetBuffer()); break;
                    // The fast adjust is sent as one Int16 in steps of 0.1. The value is divided
                    // by 0.1 and Convert.ToInt16 rounds to the nearest integer, sending midpoints
                    // to the even neighbour instead of truncating. This absorbs the small
                    // floating-point error of dividing by 0.1: -1.3 gives -12.999… and is sent as
                    // -13, and 2.5 is sent as 25. Results outside the Int16 range of -32768 to
                    // 32767 (values beyond roughly ±3276.7) throw OverflowException, which the
                    // catch below wraps.
                    case Adjust.RamParameterType.InjFastAdjustA: buffer.Add(Convert.ToInt16(((Ajuste.InjTables.Inj_FastAdjust_A) / 0.1))); break;
                    // Injection fast adjust B uses the same divide-by-0.1 and round-to-Int16
                    // encoding as A. It reads its own property, and both have to stay within the
                    // Int16 range after scaling.
                    case Adjust.RamParameterType.InjFastAdjustB: buffer.Add(Convert.ToInt16(((Ajuste.InjTables.Inj_FastAdjust_B) / 0.1))); break;
                    // Ignition fast adjust uses the same encoding but reads from IgnTables instead
                    // of InjTables. Small values vanish in the rounding: 0.04 divided by 0.1 is
                    // 0.4, which rounds to 0.
                    case Adjust.RamParameterType.IgnFastAdjust: buffer.Add(Convert.ToInt16(((Ajuste.IgnTables.Ign_FastAdjust) / 0.1))); break;
                    // Every table case calls EcuTableGetBuffer with the table object, a string
                    // spelling its property name and three EcuTable.ValueTypeEnum values chosen
                    // for that table. The enum values are passed by position, so swapping two of
                    // them still compiles but changes what EcuTableGetBuffer receives in each
                    // slot. The legacy MAP table A uses M_1, M_1000, M_1000.
                    case Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Legacy MAP table B repeats table A's triple exactly, so both banks are
                    // serialized alike. Changing one triple without the other would make the banks
                    // differ.
                    case Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The legacy TPS tables differ from the legacy MAP tables only in the second
                    // slot, which is M_10 instead of M_1000. The A and B pair again share one
                    // triple.
                    case Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The legacy auxiliary RPM table uses M_1, M_1, M_10. It has no A/B
                    // counterpart.
                    case Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The non-legacy main MAP tables are separate parameters with their own
                    // properties but the same triple as the legacy MAP tables. Each form can be
                    // requested independently, and one never stands in for the other.
                    case Adjust.RamParameterType.Inj_Main_MAP_TableA: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.Inj_Main_MAP_TableB: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The non-legacy main TPS tables copy the legacy TPS triple M_1, M_10, M_1000,
                    // and A and B share it.
                    case Adjust.RamParameterType.Inj_Main_TPS_TableA: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.Inj_Main_TPS_TableB: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The TPS idle table has M_1 in both of its first two slots and M_1000 last.
                    // That pattern differs from the main TPS tables.
                    case Adjust.RamParameterType.Inj_TPSIdle_Table: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The auxiliary injection tables for MAP, TPS, engine temperature and air
                    // temperature all end in M_10. The second slot follows the axis pattern:
                    // M_1000 for MAP, M_10 for the others.
                    case Adjust.RamParameterType.Inj_Aux_MAP_Table: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Inj_Aux_TPS_Table: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Inj_Aux_EngineTemp_Table: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Inj_Aux_AirTemp_Table: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The first-pulse table is the only injection table in this switch whose third
                    // slot is M_1. Its property and string are used exactly as spelled.
                    case Adjust.RamParameterType.Inj_FirstPulse_Table: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); break;
                    case Adjust.RamParameterType.Inj_EngineStart_Table: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Post-start enrichment is the first injection case whose first slot is M_10
                    // rather than M_1. Copying a neighbouring line's triple would therefore change
                    // its encoding.
                    case Adjust.RamParameterType.Inj_Enrich_PostStart_Table: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Cylinder trim by RPM uses M_1, M_1, M_10. It is separate from the MAP
                    // version on the next case, which has a different first slot.
                    case Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Cylinder trim by MAP is the only injection table here that starts with
                    // M_1000.
                    case Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The fast pulse and decay pulse tables share M_10, M_1, M_1000. They are kept
                    // in step with each other.
                    case Adjust.RamParameterType.Inj_FastInjectPulse_Table: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.Inj_DecayInjectPulse_Table: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The dead-time tables A and B carry M_100 in the second slot and M_1000 in
                    // the third. Only the injection lambda-time table among the other injection
                    // tables has that same combination.
                    case Adjust.RamParameterType.Inj_DeadTime_TableA: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.Inj_DeadTime_TableB: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The phase table, Inj_Fase, uses M_1, M_1, M_10, the same triple as the
                    // legacy auxiliary RPM table.
                    case Adjust.RamParameterType.Inj_Fase: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The lambda target tables follow the main fuel tables. The MAP version has
                    // M_1000 and the TPS version M_10 in the second slot, and both end in M_1000.
                    case Adjust.RamParameterType.Inj_Map_Lambda_Table: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.Inj_Tps_Lambda_Table: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Lambda Closed Loop Tables
                    case Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableA: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // The closed-loop tables come in A/B pairs for MAP and TPS. Each pair shares
                    // its triple, and all four end in M_10 rather than the M_1000 of the main fuel
                    // tables.
                    case Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableB: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // The closed-loop TPS tables replace the MAP pair's M_1000 with M_10 in the
                    // second slot.
                    case Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableA: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableB: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The lambda limit tables follow the closed-loop triples. MAP uses M_1,
                    // M_1000, M_10 and TPS uses M_1, M_10, M_10.
                    case Adjust.RamParameterType.Inj_LambdaLimitsMap_Table: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Inj_LambdaLimitsTps_Table: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The lambda time table uses M_100 in the second slot. The RPM-stage table on
                    // the next case uses M_1 there, and both end in M_1000.
                    case Adjust.RamParameterType.Inj_Lambda_Time_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The lambda time-stage table is one of only two cases in this switch whose
                    // first slot is M_100. The other is the wastegate dead-time table.
                    case Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The lambda time-limits table keeps M_100 in the second slot but ends in M_10
                    // instead of M_1000.
                    case Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // The ProNitro tables are spread across three collections. The injection ones
                    // come from InjTables, the ignition one from IgnTables and the stage and cut
                    // tables from FuncTables, so a related change may touch several Ajuste
                    // collections.
                    case Adjust.RamParameterType.Inj_ProN_TableA: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The ProNitro pressure table uses M_1, M_10, M_10. The cylinder table on the
                    // next case uses M_1, M_1, M_10.
                    case Adjust.RamParameterType.Inj_ProN_Press_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The ProNitro ignition table is the only ProNitro table read from IgnTables.
                    case Adjust.RamParameterType.Ign_ProN_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The ProNitro stages-time table and the injection and ignition off tables end
                    // in M_100. The stages-RPM table uses M_1 in all three slots.
                    case Adjust.RamParameterType.ProN_Stages_Time_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100)); break;
                    case Adjust.RamParameterType.ProN_Stages_RPM_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); break;
                    case Adjust.RamParameterType.ProNitro_Inj_Off_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100)); break;
                    case Adjust.RamParameterType.ProNitro_Ign_Off_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100)); break;
                    // The ignition legacy tables: the RPM table uses M_1, M_1, M_10, and the
                    // auxiliary MAP and TPS tables differ only in the second slot.
                    case Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The ignition main and auxiliary MAP and TPS tables all end in M_10. The
                    // second slot is M_1000 for MAP and M_10 for TPS, as in the injection tables.
                    case Adjust.RamParameterType.Ign_Main_MAP_Table: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Ign_Main_TPS_Table: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Ign_Aux_MAP_Table: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Ign_Aux_TPS_Table: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The ignition temperature corrections for engine and air share M_1, M_10,
                    // M_10, mirroring the injection auxiliary temperature tables.
                    case Adjust.RamParameterType.Ign_Aux_EngineTemp_Table: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Ign_Aux_AirTemp_Table: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Ignition cylinder trim uses one triple, unlike injection, which has separate
                    // RPM and MAP trim tables with different first slots.
                    case Adjust.RamParameterType.Ign_CylinderTrim_Table: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The dwell table uses M_100 in the second slot and M_1000 in the third,
                    // unlike the surrounding ignition tables that end in M_10.
                    case Adjust.RamParameterType.Ign_Dwell_Table: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The rotary time-split tables for MAP and TPS use the same triples as the
                    // ignition main MAP and TPS tables.
                    case Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The dwell-by-MAP-and-voltage table is the only ignition table here with
                    // M_1000 in the first slot. The RPM-and-voltage version on the next case
                    // starts with M_1.
                    case Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The energy table uses M_1, M_1000, M_1, one of the few with M_1 in the third
                    // slot.
                    case Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1)); break;
                    // This case pairs the enum value Ign_Startup_Table with the property
                    // Ign_Startup_Temp_Table, so the names differ. The triple matches the other
                    // temperature tables: M_1, M_10, M_10.
                    case Adjust.RamParameterType.Ign_Startup_Table: buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The time-based tables from FuncTables put M_100 in the second slot. The
                    // third slot differs: M_1 for the rev limiter and M_10 for the timing retard
                    // and enrichment tables.
                    case Adjust.RamParameterType.Time_Based_RevLimiter_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case Adjust.RamParameterType.Time_TimingRetard_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Time_Enrichment_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro and boost control come in RPM, time and speed variants. The RPM and
                    // speed variants use M_1, M_1, M_10, and the time variants use M_1, M_100,
                    // M_10.
                    case Adjust.RamParameterType.Nitro_RPM_Ctrl_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Nitro_Time_Ctrl_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Nitro_Speed_Ctrl_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Boost_RPM_Ctrl_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Boost_Time_Ctrl_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Boost_Speed_Ctrl_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The two-step spool table uses M_1, M_1000, M_10, the same triple as the
                    // MAP-axis correction tables such as the nitro enrichment MAP table.
                    case Adjust.RamParameterType.Two_Step_Spool_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Nitro_TimingRetard_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro enrichment by MAP and by TPS differ only in the second slot, M_1000
                    // versus M_10.
                    case Adjust.RamParameterType.Nitro_Enrichment_MAP_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Nitro_Enrichment_TPS_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The ETC slew and reference tables and both idle target position tables share
                    // M_1, M_10, M_10.
                    case Adjust.RamParameterType.ETC_Slew_Control_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.ETC_Ref_Control_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Idle_Target_Pos_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Idle_Target_Pos_ETC_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The idle post-start position uses M_1, M_1, M_10. The two RPM-target tables
                    // that follow end in M_1 instead.
                    case Adjust.RamParameterType.Idle_PostStart_Pos_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Idle_Target_RPM_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); break;
                    case Adjust.RamParameterType.Idle_PostStart_RPMTable: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); break;
                    // Gear retard and gear enrich use M_1, M_1, M_10, and gear-change enrichment
                    // and gear-change retard use M_1, M_100, M_10. Despite similar names, the two
                    // groups are encoded differently.
                    case Adjust.RamParameterType.Gear_Retard_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The crankshaft and driveshaft timer tables all use M_100 in the second slot.
                    // Retard-value tables end in M_10, while RPM, speed and rev-limiter tables end
                    // in M_1.
                    case Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // The driveshaft tables come in Sup/Inf pairs that share a triple. Each pair
                    // member is a separate parameter and property.
                    case Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case Adjust.RamParameterType.Gear_Enrich_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The driveshaft speed-based pairs use the same M_1, M_100, M_1 triple as the
                    // RPM-based pairs.
                    case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case Adjust.RamParameterType.Gear_Change_Enrichment_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
                    case Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Nitro_PWMBased_Retard_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The three rev-limiter and speed-limiter cut tables for crankshaft and
                    // driveshaft all use M_1, M_100, M_1.
                    case Adjust.RamParameterType.CrkShf_Time_RevLim_Cut: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case Adjust.RamParameterType.DrvShf_Time_RevLim_Cut: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // The wastegate target-time table uses M_1, M_100, M_1000. The string passed
                    // here is not identical to the property name, so the string and the property
                    // are maintained independently.
                    case Adjust.RamParameterType.Wstgt_Target_Time_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Wastegate dead time has the unique triple M_100, M_1000, M_100. Together
                    // with the lambda time-stage table, it is one of two cases that start with
                    // M_100.
                    case Adjust.RamParameterType.Wstgt_DeadTime_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100)); break;
                    // The wastegate target-by-RPM table uses M_1, M_1, M_1000.
                    case Adjust.RamParameterType.Wstgt_Target_RPM_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The generic PWM output control by MAP follows the MAP-axis pattern M_1,
                    // M_1000, M_10.
                    case Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // The per-gear wastegate time targets cover gears 1 to 6, each a separate
                    // parameter with the triple M_1, M_100, M_1000. A call returns one gear's
                    // table, so six calls are needed to get them all.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The wheelie tables start with M_10, and all four use M_100 in the second
                    // slot. The retard tables end in M_10 and the cut tables in M_1.
                    case Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // The per-gear wastegate RPM targets for gears 1 to 6 use M_1, M_1, M_1000,
                    // the same triple as the single wastegate target-RPM table.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The hard-cut RPM table uses M_1, M_10, M_1.
                    case Adjust.RamParameterType.HardCut_RPM_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); break;
                    // The auxiliary pump pulse-time table ends in M_100. The line-lock PWM table
                    // ends in M_10.
                    case Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100)); break;
                    case Adjust.RamParameterType.LineLock_PWM_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The max throttle limit table and the gear-change retard table both use M_1,
                    // M_100, M_10.
                    case Adjust.RamParameterType.MaxThrottlePos_Limit_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Gear_Change_Retard_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_Table, "Gear_Change_Retard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // The engine-temperature PWM duty table uses M_1, M_10, M_10, like the other
                    // temperature-axis tables.
                    case Adjust.RamParameterType.Eletro1_PWM_Duty_EngTemp_Table: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction control has 18 tables in three groups of six, by time, RPM and
                    // speed, and every one starts with M_10. The time group uses M_100 in the
                    // second slot and the RPM and speed groups use M_1, and all end in M_10.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_1: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_2: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_3: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_4: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_5: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_6: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // The traction-control RPM tables 1 to 6 share M_10, M_1, M_10.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_1: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_2: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_3: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_4: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_5: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_6: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The traction-control speed tables 1 to 6 use the same triple as the RPM
                    // group.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_1: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_2: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_3: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_4: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_5: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_6: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The LED configuration is a whole block from LedsConfigGetBuffer. The LED-bar
                    // color and RPM tables are separate parameters on the next cases.
                    case Adjust.RamParameterType.LedsConfig: buffer.Add(LedsConfigGetBuffer()); break;
                    // Both LED-bar tables use M_1 in all three slots.
                    case Adjust.RamParameterType.LedBar_Color_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); break;
                    case Adjust.RamParameterType.LedBar_RPM_Tbl: buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); break;
                    // The security configuration comes from SecurityConfigGetBuffer as one block,
                    // with nothing added around it here.
                    case Adjust.RamParameterType.SecurityConfig: buffer.Add(SecurityConfigGetBuffer()); break;
                    // The enum value FTManager_DataloggerSettings is served by
                    // DataloggerFTManagerSettingsGetBuffer. This is a different method from the
                    // one the LogConfig case calls.
                    case Adjust.RamParameterType.FTManager_DataloggerSettings: buffer.Add(DataloggerFTManagerSettingsGetBuffer()); break;
    // A parameter without a case ends here. The empty buffer is dropped and null is returned
    // without an exception, so a missing case shows up to the caller only as a null result.
    default:
                        buffer = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Wraps the failure in a new Exception whose message names the parameter by its
                // enum name, for example "GetBuffer error in InjFastAdjustA". The original
                // exception is kept as InnerException, so its type, message and stack trace remain
                // available.
                Exception _ex = new Exception(@"GetBuffer error in " + ramParameter.ToString(), ex);
                // Callers see only the wrapper type. Code that needs to react to a specific
                // failure, such as OverflowException from the fast-adjust conversions, has to
                // inspect InnerException.
                throw _ex;
            }

            // Reached only when no exception was thrown. The value is either the buffer filled by
            // the chosen case or null from the default case.
            return buffer;
        }
    }
}
