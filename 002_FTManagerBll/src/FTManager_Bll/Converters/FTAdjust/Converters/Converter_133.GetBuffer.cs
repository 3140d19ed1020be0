/*
 * Builds the byte payload for one RAM parameter by reading the matching part of the shared static
 * Ajuste adjustment data and serialising it through a helper chosen for that parameter. GetBuffer
 * starts from an empty ByteArray, switches on the requested RamParameterType, and runs a single
 * case. OutputConfig adds thirty-two output entries in a fixed order, and every other handled case
 * makes one Add call. The fast-adjust values are scaled inline to Int16; everything else goes
 * through a GetBuffer helper. A parameter type with no case yields null rather than an empty
 * buffer.
 */
using System;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using Tables = FTManager_Bll.FTAdjust.Tables;

    public partial class Converter_133 :IConverter
    {
        /// <summary>
        /// Returns the serialised form of the section named by ramParameter, built from Ajuste as
        /// it stands at the moment of the call. The method body itself only reads Ajuste and never
        /// assigns to it. Each call allocates its own ByteArray, so the caller owns the returned
        /// instance and can keep or change it without affecting later calls. An enum value without
        /// a case comes back as null, not as an exception, so callers must check the result before
        /// using it.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
           // Created empty on every call. Each handled case adds to this instance, and it is
           // returned unchanged. Because the default branch reassigns it to null, any code placed
           // after the switch has to cope with a null buffer.
           ByteArray buffer = new ByteArray();

                // Only the matching case runs, and each one ends in break, so the order of the
                // cases has no effect on the output. A RamParameterType that is added later needs
                // its own case here; otherwise it falls to default and callers receive null.
                switch (ramParameter)
                {
                    // The engine configuration comes in one piece from ConfigGetBuffer. That
                    // helper takes no arguments, so the switch only decides that it runs and
                    // passes it nothing.
                    case RamParameterType.EngineConfig:
                        buffer.Add(ConfigGetBuffer());
                        break;
                    // All output entries go into one buffer, unlike the input sensors, which are
                    // requested one per parameter type. The sequence is A1–A8, B1–B8, C1–C4,
                    // A9–A16, C5–C8, thirty-two calls in all. An entry's position in the buffer
                    // comes only from the order of these lines, so moving, adding or removing one
                    // line shifts every entry after it.
                    case RamParameterType.OutputConfig:
                        // Each call pairs an IOSensors member with a string literal that spells
                        // the same name. The string is written out by hand, not derived from the
                        // member, so renaming a Config_ member leaves its string unchanged unless
                        // both are edited together.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // A9 follows C4, not A8. The second run of A entries and then C5–C8 come
                        // after the first twenty calls. Counting from zero, A9 is entry 20, A16 is
                        // entry 27, C5 is entry 28 and C8 is the last, entry 31.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        break;
                    // Each input sensor is its own parameter type. Sensor1Config to Sensor20Config
                    // map to Config_In_1 to Config_In_20, with the same number on both sides and
                    // one InSensorGetBuffer call per case. A request therefore yields a buffer
                    // holding that single sensor only, never the whole set.
                    case RamParameterType.Sensor1Config:
                        // Config_In_1 is paired with the literal "Config_In_1". The same
                        // member-and-string pairing repeats for every sensor case below.
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1,"Config_In_1"));
                        break;
                    case RamParameterType.Sensor2Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;
                    case RamParameterType.Sensor3Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;
                    case RamParameterType.Sensor4Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;
                    case RamParameterType.Sensor5Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;
                    case RamParameterType.Sensor6Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;
                    case RamParameterType.Sensor7Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;
                    case RamParameterType.Sensor8Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;
                    case RamParameterType.Sensor9Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;
                    case RamParameterType.Sensor10Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;
                    case RamParameterType.Sensor11Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;
                    case RamParameterType.Sensor12Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;
                    case RamParameterType.Sensor13Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;
                    case RamParameterType.Sensor14Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;
                    case RamParameterType.Sensor15Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;
                    case RamParameterType.Sensor16Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;
                    case RamParameterType.Sensor17Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;
                    case RamParameterType.Sensor18Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;
                    case RamParameterType.Sensor19Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;
                    // Sensor20Config is the highest-numbered sensor case in this switch.
                    case RamParameterType.Sensor20Config:
                        // The number in the case label, the IOSensors member and the string must
                        // all agree. If Sensor20Config read Config_In_19, this parameter would
                        // carry the data of sensor nineteen, and nothing in this method would
                        // notice.
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;
                    // InterfaceConfig, CanSettings, SensorsSettings and LogConfig, like
                    // EngineConfig, are built by helpers that take no arguments. For these cases
                    // the switch chooses which helper runs and nothing more.
                    case RamParameterType.InterfaceConfig:
                        buffer.Add(InterfaceGetBuffer());
                        break;
                    case RamParameterType.CanSettings:
                        buffer.Add(CanSettingsGetBuffer());
                        break;
                    case RamParameterType.SensorsSettings:
                        buffer.Add(SensorsSettingsGetBuffer());
                        break;
                    // LogConfig maps to DataloggerGetBuffer. It is a different parameter from
                    // FTManager_DataloggerSettings near the end of the switch, which calls
                    // DataloggerFTManagerSettingsGetBuffer, so the two return separate buffers.
                    case RamParameterType.LogConfig:
                        buffer.Add(DataloggerGetBuffer());
                        break;
                    // The fast-adjust values are single numbers rather than tables, so they are
                    // scaled here instead of in a helper. Dividing by 0.1 gives the value in
                    // tenths, and Convert.ToInt16 rounds to the nearest integer, with ties going
                    // to the even one. In double arithmetic 0.3 / 0.1 gives 2.9999999999999996,
                    // which rounds to 3, where a plain cast would truncate it to 2. Results
                    // outside -32768..32767, that is inputs beyond roughly ±3276.7, and NaN throw
                    // OverflowException out of GetBuffer.
                    case RamParameterType.InjFastAdjustA:
                        // Worked example: 12.5 becomes 125 and -4.2 becomes -42. Either result
                        // reaches buffer.Add as an Int16.
                        buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                        break;
                    // Bank B uses the same tenths scaling as bank A. If the divisor changed for
                    // one bank only, the two banks would be stored at different resolutions in the
                    // buffer.
                    case RamParameterType.InjFastAdjustB:
                        buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                        break;
                    // Ignition fast adjust follows the same rule. A value of -2.5 is sent as -25,
                    // and an input whose tenths fall outside the Int16 range throws before any
                    // buffer is returned.
                    case RamParameterType.IgnFastAdjust:
                        buffer.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                        break;
                    // Every table case has the same shape. EcuTableGetBuffer receives the table
                    // object from Ajuste, a literal name string, and three
                    // Tables.Generic.EcuTable.ValueTypeEnum values chosen for that table. The enum
                    // triple is the only per-table setting in this switch, so editing one of its
                    // three values changes the arguments for that table alone. Legacy and current
                    // versions of a table are separate parameter types backed by separate Ajuste
                    // members.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // The MAP-based main injection tables all pass M_1, M_1000, M_1000 in that
                        // order. This holds for legacy and current versions and for both bank A
                        // and bank B.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The legacy TPS tables pass M_1, M_10, M_1000, the same triple as the current
                    // Inj_MainTps_A_Table and Inj_MainTps_B_Table cases. Compared with the MAP
                    // tables, only the middle value differs: M_10 instead of M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Inj_Aux_RPM_Table_Legacy has no current counterpart among these cases. Its
                    // triple, M_1, M_1, M_10, is the same one passed for
                    // Inj_CylinderTrim_Rpm_Table, Inj_Fase, Ign_CylinderTrim_Table and
                    // Func_NitroRpmCtrl_Table.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The current injection tables start here. Bank A and bank B are separate
                    // parameter types, and each A/B pair passes an identical enum triple, so keep
                    // the two in step when changing either.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_MAP_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_TPS_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_TPS_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The idle TPS table passes M_1 in the middle position, where the main TPS
                    // tables pass M_10. Its triple therefore cannot be copied from them even
                    // though it is also TPS-based.
                    case RamParameterType.Inj_TPSIdle_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The auxiliary injection tables end in M_10 instead of the M_1000 used by the
                    // main tables. The MAP-based aux table passes M_1000 in the middle, while the
                    // TPS, engine-temperature and air-temperature aux tables pass M_10 there.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The case label is spelled Inj_FirstPulse_Table, but the Ajuste member and
                    // its string are spelled Inj_FirtPulse_Table, so a text search for one
                    // spelling misses the other. This is the only Inj_ table in the switch whose
                    // last enum value is M_1.
                    case RamParameterType.Inj_FirstPulse_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Inj_EngineStart_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The post-start enrichment table leads with M_10 rather than M_1. Its full
                    // triple is M_10, M_1, M_10.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Cylinder trim by MAP leads with M_1000, while its RPM sibling just above
                    // leads with M_1. Both end in M_10.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The fast pulse and decay pulse tables share the triple M_10, M_1, M_1000.
                    // They are two of the few tables that lead with M_10.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Both dead-time banks pass M_1, M_100, M_1000. Among the other Inj_ tables,
                    // M_100 appears in the middle only for Inj_LambdaTime_Table and
                    // Inj_LambdaTimeLimits_Table.
                    case RamParameterType.Inj_DeadTime_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_DeadTime_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Fase:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The lambda target tables follow the main tables: MAP-based passes M_1,
                    // M_1000, M_1000 and TPS-based passes M_1, M_10, M_1000. The two lambda-limit
                    // cases after them keep the same first two values but switch the last one to
                    // M_10.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The time-stage table moves M_100 to the front, giving M_100, M_1, M_1000.
                    // The plain lambda time table has M_100 in the middle instead, as M_1, M_100,
                    // M_1000, so the two are easy to confuse when editing.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ProNitro tables are read from three Ajuste sections: the injection
                    // tables from InjTables, the ignition table from IgnTables, and the stage and
                    // off tables from FuncTables. The labels are shorter than the member names;
                    // for example, Inj_ProN_TableA reads Inj_ProNitroA_Table.
                    case RamParameterType.Inj_ProN_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_ProN_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        // ProN_Stages_RPM_Tbl and Idle_PostStart_RPMTable are the two cases that
                        // pass M_1 in all three positions.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    // The legacy ignition tables end in M_10, as do the current ignition tables
                    // below apart from the dwell group. The legacy aux MAP and aux TPS cases use
                    // the same triples as Ign_Aux_MAP_Table and Ign_Aux_TPS_Table.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Main_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Main_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_CylinderTrim_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The three dwell cases are the ignition tables that end in M_1000 instead of
                    // M_10, and all three pass M_100 in the middle.
                    case RamParameterType.Ign_Dwell_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Dwell by MAP and voltage leads with M_1000, giving M_1000, M_100, M_1000. No
                    // other ignition case here leads with anything but M_1.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The remaining table cases read from Ajuste.FuncTables. The three Time_
                    // tables share M_1, M_100 at the front and differ only in the last value: M_1
                    // for the rev limiter, M_10 for timing retard and for enrichment.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Time_TimingRetard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Time_Enrichment_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Nitro and boost control each come in RPM, time and speed variants. Each
                    // boost case passes the same triple as the nitro case of the same kind: M_1,
                    // M_1, M_10 for RPM and speed, and M_1, M_100, M_10 for time.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The two-step spool table passes M_1, M_1000, M_10, the same triple as
                    // Func_NitroEnrichMap_Table and the MAP-based auxiliary ignition tables.
                    case RamParameterType.Two_Step_Spool_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_TimingRetard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // ETC slew, ETC reference and idle target position all pass M_1, M_10, M_10.
                    // The idle post-start position table passes M_1 in the middle instead.
                    case RamParameterType.ETC_Slew_Control_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Ref_Control_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Idle_Target_Pos_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The idle RPM tables end in M_1. The target RPM table passes M_10 in the
                    // middle, while the post-start RPM table passes M_1 in every position.
                    case RamParameterType.Idle_Target_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Idle_PostStart_RPMTable:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Gear_Retard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The shaft time-retard tables come in value, RPM and speed forms, and all of
                    // them pass M_100 in the middle. Value tables end in M_10; RPM and speed
                    // tables end in M_1. The drive-shaft tables add Sup and Inf variants, each a
                    // separate parameter type and a separate Ajuste member.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Gear enrichment sits between the drive-shaft cases. Its place in the switch
                    // does not matter, since only the matching label runs. Its triple, M_1, M_1,
                    // M_10, differs in the middle from Gear_Change_Enrichment_Table further down,
                    // which passes M_100.
                    case RamParameterType.Gear_Enrich_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Both PWM-based nitro tables, enrichment and retard, pass M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The three time-based cut tables, crank-shaft rev limiter, drive-shaft rev
                    // limiter and drive-shaft speed limiter, share M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // For the wastegate tables the name string carries a Func_ prefix that the
                    // Ajuste member lacks; Wstgt_Target_Time_Table is sent with
                    // "Func_Wstgt_Target_Time_Table". The string cannot be rebuilt from the member
                    // name. Every wastegate target table ends in M_1000.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Wstgt_Target_Gear_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_RPM_Table, "Func_Wstgt_Target_Gear_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Wstgt_Target_Gear_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_Time_Table, "Func_Wstgt_Target_Gear_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Wastegate dead time passes M_100, M_1000, M_100, and no other case uses that
                    // triple. Only Inj_LambdaTimeStage_Table also leads with M_100.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // This is separate from LogConfig above. It goes through
                    // DataloggerFTManagerSettingsGetBuffer, another helper that takes no
                    // arguments.
                    case RamParameterType.FTManager_DataloggerSettings:
                        buffer.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;
                    // Unhandled values drop the empty ByteArray and return null. A caller that
                    // passes a RamParameterType with no case here gets null, not an empty payload,
                    // and must check for it before reading the result.
                    default:
                        buffer = null;
                        break;
                }
            
            // The result is either the filled buffer from the matching case or null from default.
            // Nothing in this method catches exceptions, so a failing helper or an overflow in
            // Convert.ToInt16 reaches the caller instead of producing a partial buffer.
            return buffer;
        }

    }
}
