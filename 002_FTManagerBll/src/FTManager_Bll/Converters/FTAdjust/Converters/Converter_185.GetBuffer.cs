/*
 * Builds the outgoing byte buffer for one parameter group, chosen by a RamParameterType value,
 * from the settings held in Ajuste, which is reached through the static import of Adjust. A single
 * switch in GetBuffer sends composite groups to builder methods of this partial class and turns
 * single scalar settings into scaled Int16 values inline. The largest share of cases hands one
 * table, a string that names it and three ValueTypeEnum arguments to EcuTableGetBuffer. The code
 * only reads Ajuste. A type with no case yields null, and any exception raised while building is
 * rethrown wrapped with the requested parameter's name.
 */
using System;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_185 : IConverter
    {
        /// <summary>
        /// Returns the bytes for one ramParameter, or null when the switch has no case for it. The
        /// buffer starts empty and each case adds one or more blocks to it. No case reads what
        /// another case produced, so separate calls for different parameters depend on each other
        /// only through the shared Ajuste state. Callers must check for null before using the
        /// result, because an unsupported value is reported that way and not by an exception.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {                        
            // Declared before the try so that the default branch can replace it with null and the
            // return after the catch sees the final value. When a case throws, this partly filled
            // buffer is never returned; it is dropped with the exception.
            ByteArray buffer = new ByteArray();

            // The try wraps the whole switch. A failure inside any builder or Convert call
            // therefore surfaces as one exception that names the requested parameter. This
            // includes an OverflowException from Convert.ToInt16 in the scalar cases.
            try
            {
                // Every case ends in break, as C# requires, and a RamParameterType value may label
                // only one case. Adding a parameter therefore means adding exactly one case, and
                // the position of a case in the switch has no effect on which branch runs. A value
                // the switch does not list falls through to default and returns null rather than
                // failing.
                switch (ramParameter)
                {
                    // The three engine configuration layouts are separate enum values with
                    // separate builders. The caller chooses the layout by the value it passes, and
                    // nothing in this method picks between them or falls back from one to another.
                    case RamParameterType.EngineConfig:
                        // ConfigGetBuffer takes no arguments, so whatever it serialises it locates
                        // by itself. Its result is added as the single block of this buffer.
                        buffer.Add(ConfigGetBuffer());
                        break;
                    // Config_V2_GetBuffer serves only EngineConfig_v2. Neither the first layout
                    // nor the v3 layout reaches it.
                    case RamParameterType.EngineConfig_v2:
                        buffer.Add(Config_V2_GetBuffer());
                        break;
                    // The v3 layout likewise has its own argument-free builder, and its result is
                    // the only block added for this value.
                    case RamParameterType.EngineConfig_v3:
                        buffer.Add(Config_V3_GetBuffer());
                        break;
                    // OutputConfig is the one case here that adds many blocks for a single
                    // request. There are 32 OutSensorGetBuffer results, one per Ajuste.IOSensors
                    // output entry, and each call pairs the property with a string equal to its
                    // name. A new output needs both arguments kept in step and a place chosen in
                    // the sequence below.
                    case RamParameterType.OutputConfig:
                        // Blocks are added in the order written, not sorted by name: A1 to A8,
                        // then B1 to B8, then C1 to C4, then A9 to A16, and finally C5 to C8.
                        // Moving a line moves that output's block within the result, so the order
                        // has to be kept as it is.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        // Config_A5 sits in the first run of eight A entries. Its block is the
                        // fifth one added.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        // The B group starts only after all eight first-run A entries. B1 to B8
                        // then follow one another without a gap, as blocks nine to sixteen.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        // Config_B5 is block thirteen: eight A blocks plus five B blocks.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // Only C1 to C4 are added here, as blocks seventeen to twenty. C5 to C8 do
                        // not follow directly; they are added after A16.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // A9 to A16 follow C4 and not A8, so the A outputs appear in two separate
                        // runs. Config_A9 is block twenty-one, counting 8 A, 8 B and 4 C blocks
                        // before it.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        // Config_A13 is block twenty-five: 20 blocks before A9, plus A9 to A13.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // These last four blocks close the list. With 8 + 8 + 4 + 8 + 4 entries,
                        // the OutputConfig buffer holds 32 output blocks in total, and C8 is block
                        // thirty-two.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        // Reached only when all 32 calls succeed. An exception from any one of
                        // them leaves the method through the catch, and the blocks already added
                        // are discarded with the buffer.
                        break;

                    // The EV group has its own argument-free builder and adds a single block. It
                    // does not take part in the per-sensor or per-output paths.
                    case RamParameterType.EVConfig:
                        buffer.Add(Config_EV_GetBuffer());
                        break;

                    // Sensors 1 to 20 each have their own enum value, and each produces a single
                    // InSensorGetBuffer block. OutputConfig, by contrast, sends every output in
                    // one request. The number in the enum name matches the number in the
                    // Config_In_ property and in the string.
                    case RamParameterType.Sensor1Config:
                        // The string argument repeats the property name exactly. Keep the two
                        // equal when copying this line for another input, since the compiler
                        // cannot check that they agree.
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                        break;
                    case RamParameterType.Sensor2Config:
                        // Sensor2Config reads Config_In_2. Reading a neighbouring entry by mistake
                        // would still compile, so the index has to be checked by eye.
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;
                    case RamParameterType.Sensor3Config:
                        // The third input follows the same pattern: enum index, property index and
                        // string index are all 3.
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;
                    case RamParameterType.Sensor4Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;
                    case RamParameterType.Sensor5Config:
                        // Config_In_5 is sent alone, with no other input's block added for this
                        // value.
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;
                    case RamParameterType.Sensor6Config:
                        // Sensor6Config pairs with Config_In_6 and the string "Config_In_6". All
                        // three indices must agree.
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;
                    case RamParameterType.Sensor7Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;
                    case RamParameterType.Sensor8Config:
                        // Input 8 is handled like the others. Each SensorNConfig value adds
                        // exactly one block, so the buffer returned holds one input's data.
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;
                    case RamParameterType.Sensor9Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;
                    case RamParameterType.Sensor10Config:
                        // At two-digit indices the pattern still holds: Sensor10Config,
                        // Config_In_10 and "Config_In_10".
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;
                    case RamParameterType.Sensor11Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;
                    case RamParameterType.Sensor12Config:
                        // Sensor12Config reads Config_In_12. The property and the string both
                        // carry the full number, with no zero padding.
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;
                    case RamParameterType.Sensor13Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;
                    case RamParameterType.Sensor14Config:
                        // Input 14 follows the same one-to-one mapping as inputs 1 to 13.
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;
                    case RamParameterType.Sensor15Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;
                    case RamParameterType.Sensor16Config:
                        // Sensor16Config adds the Config_In_16 block only. Other inputs must be
                        // requested separately.
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;
                    case RamParameterType.Sensor17Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;
                    case RamParameterType.Sensor18Config:
                        // Input 18 uses InSensorGetBuffer as every other input does. The argument
                        // order is property first, then name string.
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;
                    case RamParameterType.Sensor19Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;
                    // Sensor20Config is the highest input with a case here. An input value without
                    // a case would reach default and return null, not an exception.
                    case RamParameterType.Sensor20Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;

                    // InterfaceConfig and the three secondary dashboard groups each use one
                    // argument-free builder that adds a single block.
                    case RamParameterType.InterfaceConfig:
                        buffer.Add(InterfaceGetBuffer());
                        break;
                    // The index in each Dashboard_Secondary value selects the builder with the
                    // same index: 1 goes to DashSecondary_1_GetBuffer, and so on, one to one.
                    case RamParameterType.Dashboard_Secondary_1:
                        buffer.Add(DashSecondary_1_GetBuffer());
                        break;
                    // The second dashboard group has its own builder. It does not share code paths
                    // with groups 1 or 3 in this method.
                    case RamParameterType.Dashboard_Secondary_2:
                        buffer.Add(DashSecondary_2_GetBuffer());
                        break;
                    // The third dashboard group closes this set. A fourth index, if one were added
                    // to the enum, would need its own case and builder.
                    case RamParameterType.Dashboard_Secondary_3:
                        buffer.Add(DashSecondary_3_GetBuffer());
                        break;

                    // CanSettings, SensorsSettings and LogConfig each delegate to one builder.
                    // LogConfig goes to DataloggerGetBuffer, not to
                    // DataloggerFTManagerSettingsGetBuffer, which serves
                    // FTManager_DataloggerSettings further down.
                    case RamParameterType.CanSettings:
                        buffer.Add(CanSettingsGetBuffer());
                        break;
                    // SensorsSettings uses SensorsSettingsGetBuffer, which is distinct from
                    // InSensorGetBuffer used by the per-input cases above. It takes no arguments.
                    case RamParameterType.SensorsSettings:
                        buffer.Add(SensorsSettingsGetBuffer());
                        break;
                    // LogConfig adds the single block from DataloggerGetBuffer.
                    case RamParameterType.LogConfig:
                        buffer.Add(DataloggerGetBuffer());
                        break;

                    // The fast adjust values are sent as one scaled Int16 each, not as a table.
                    // Dividing by 0.1 multiplies by ten, so 5.5 becomes 55 and -3.2 becomes -32.
                    // Convert.ToInt16 rounds to the nearest integer: 0.3 / 0.1 is
                    // 2.9999999999999996 in double arithmetic and still yields 3, where a plain
                    // cast would give 2.
                    case RamParameterType.InjFastAdjustA:
                        // After scaling, the result must lie within Int16. A scaled value of
                        // 32767.5 or more, meaning an input of about 3276.75 or more, makes
                        // Convert.ToInt16 throw OverflowException. The catch below then rethrows
                        // it wrapped with this parameter's name. Exact halves round to even, so a
                        // scaled 2.5 gives 2.
                        buffer.Add(Convert.ToInt16((Ajuste.InjTables.Inj_FastAdjust_A) / 0.1));
                        break;
                    // Table B uses the same ten-fold scaling as A. The two are separate enum
                    // values, so either can be sent without the other.
                    case RamParameterType.InjFastAdjustB:
                        buffer.Add(Convert.ToInt16((Ajuste.InjTables.Inj_FastAdjust_B) / 0.1));
                        break;
                    // Ign_FastAdjust is read from IgnTables rather than InjTables but is scaled
                    // the same way: 2.0 becomes 20 and -1.5 becomes -15.
                    case RamParameterType.IgnFastAdjust:
                        buffer.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                        break;

                    // From here on most cases pass EcuTableGetBuffer one table, a string repeating
                    // its name and three ValueTypeEnum arguments in a fixed order. The three
                    // values differ from table to table, for example M_1, M_1000, M_1000 here
                    // against M_1, M_10, M_1000 for the TPS tables. They must therefore be set for
                    // each table, not copied from the case above.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // The _Legacy tables and the current tables further down are separate enum
                        // values with separate properties. This legacy MAP pair passes the same
                        // three arguments as Inj_MainMap_A_Table and Inj_MainMap_B_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        // Table B mirrors table A; only the source property and the string change,
                        // and the three ValueTypeEnum arguments are identical.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The legacy TPS variants change the middle argument from M_1000 to M_10,
                    // keeping M_1 first and M_1000 last.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The B TPS legacy table uses the same argument set as its A twin.
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        // Inj_AuxRpmTable_Legacy passes M_1, M_1, M_10, the same arguments as
                        // Ign_MainRpmTable_Legacy and the Boost_GearN_RPM tables further down.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;


                    // These are the current main tables. They use the same arguments as their
                    // _Legacy counterparts above but read differently named InjTables properties,
                    // Inj_MainMap_A_Table instead of Inj_MainMapTable_A_Legacy, so the two sets
                    // can hold different data.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_MAP_TableB:
                        // The B MAP table keeps M_1, M_1000, M_1000. Changing one of the A or B
                        // pair without the other would give the twins different argument sets.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                       
                    case RamParameterType.Inj_Main_TPS_TableA:
                        // Inj_MainTps_A_Table and its B twin use M_1, M_10, M_1000, matching the
                        // legacy TPS pair.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_TPS_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                        
                    case RamParameterType.Inj_TPSIdle_Table:
                        // Inj_TpsIdle_Table differs from the main TPS tables in its middle
                        // argument, M_1 instead of M_10, while keeping M_1000 last.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                        
                    case RamParameterType.Inj_Aux_MAP_Table:
                        // The aux tables end in M_10 rather than the M_1000 of the main tables.
                        // Inj_AuxMap_Table keeps M_1000 in the middle, and the TPS, EngTemp and
                        // AirTemp aux tables pass M_10 there.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_TPS_Table:
                        // Inj_AuxTps_Table passes M_10 in both the middle and last positions.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        // The EngTemp and AirTemp aux tables share M_1, M_10, M_10 with
                        // Inj_AuxTps_Table. The same set appears again for the Ign aux temperature
                        // tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    
                    case RamParameterType.Inj_FirstPulse_Table:
                        // Inj_FirtPulse_Table ends with M_1, which no other InjTables entry in
                        // this switch passes as its last argument. The enum value and the property
                        // are spelled differently, and the string follows the property.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Inj_EngineStart_Table:
                        // Inj_EngineStart_Table uses M_1, M_10, M_10, the same set as the aux
                        // temperature tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        // Inj_EnrichPostStart_Table is the first table in this switch whose first
                        // argument is M_10 rather than M_1. Its middle argument is M_1.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        // In the three cylinder trim tables only the first argument varies: M_1
                        // for RPM, M_1000 for MAP and M_100 for Time. M_1 and M_10 stay in the
                        // other two places.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        // The MAP trim table puts M_1000 first. The main MAP tables put it second,
                        // and the two positions are not interchangeable in the call.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_CylinderTrim_Time_Table:
                        // The Time trim table passes M_100 first. The Ign time trim table further
                        // down repeats this set.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, "Inj_CylinderTrim_Time_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_FastInjectPulse_Table:
                        // Inj_FastPulse_Table and Inj_DecayPulse_Table share M_10, M_1, M_1000,
                        // with the M_10 in first position.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        // The decay table mirrors the fast pulse table in all three arguments.
                        // Each is still a separate request.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_DeadTime_TableA:
                        // The dead time tables A and B pass M_1, M_100, M_1000. Ign_Dwell_Table
                        // and Inj_LambdaTime_Table use the same set.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_DeadTime_TableB:
                        // Dead time B is independent of A: a separate property and enum value,
                        // with identical arguments.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Fase:
                        // Inj_Fase passes M_1, M_1, M_10. Its enum value, property and string all
                        // share the one name Inj_Fase.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Map_Lambda_Table:
                        // Inj_MapLambda_Table passes the same arguments as the main MAP tables,
                        // and Inj_TpsLambda_Table those of the main TPS tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        // Inj_TpsLambda_Table uses M_1, M_10, M_1000, so it is sent with the same
                        // arguments as Inj_MainTps_A_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        // The closed loop MAP tables differ from the lambda MAP table only in the
                        // last argument, M_10 instead of M_1000.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        // Closed loop MAP B passes the same three arguments as A.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        // The closed loop TPS tables pass M_1, M_10, M_10. The A and B variants
                        // are separate parameters.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        // The B closed loop TPS table mirrors its A twin.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        // The LambdaLimits MAP and TPS tables repeat the argument sets of the
                        // closed loop MAP and TPS tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        // Inj_LambdaLimitsTps_Table passes M_1, M_10, M_10, like
                        // Inj_ClosedLoop_TPS_A_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        // Inj_LambdaTime_Table passes M_1, M_100, M_1000, the same set as the dead
                        // time tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        // Inj_LambdaRpmStage_Table puts M_1 in both leading positions and M_1000
                        // last.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        // Inj_LambdaTimeStage_Table moves M_100 to the first position, compared
                        // with Inj_LambdaTime_Table, and keeps M_1000 last.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                        
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        // Inj_LambdaTimeLimits_Table keeps M_100 in the middle but ends in M_10
                        // rather than M_1000.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        // In the FlexFuel MAP and TPS tables, M_1000 and M_10 appear as the first
                        // argument, where the main tables carry them second. EcuTableGetBuffer
                        // receives the arguments by position, so the two orders cannot be swapped.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        // Inj_FlexFuel_MainTPS_Table passes M_10 in all three positions.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        // The StartPrime table passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_FlexFuel_Fast_Table:
                        // Inj_FlexFuel_Fast_Table uses the same arguments as the StartPrime table
                        // above it.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        // The FlexFuel lambda MAP table keeps M_1000 first like the FlexFuel main
                        // MAP table, but ends in M_1000 instead of M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        // The FlexFuel lambda TPS table differs from the FlexFuel main TPS table
                        // only in its last argument, M_1000.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.AutoGBox_GearChange_Tbl:
                        // The AutoGearbox tables come from Ajuste.FuncTables, not InjTables. The
                        // GearChange table ends in M_1, while the line pressure tables that follow
                        // end in M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, "AutoGearbox_GearChange_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.AutoGBox_LnPres_Tbl:
                        // AutoGearbox_LinePress_Table passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, "AutoGearbox_LinePress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        // The TempTrim line pressure table uses the same arguments as the base
                        // line pressure table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, "AutoGearbox_LinePress_TempTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;  
                        
                    case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        // The ChangeTrim table again passes M_1, M_10, M_10, identical to the
                        // other two line pressure tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, "AutoGearbox_LinePress_ChangeTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;   
                        
                    case RamParameterType.AutoGBox_Accumulator_Tbl:
                        // AutoGearbox_Accumulator_Table shares its arguments with the line
                        // pressure tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, "AutoGearbox_Accumulator_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Lockup_Tbl:
                        // The enum value Lockup_Tbl reads the FuncTables property Lockup_Table
                        // with M_1, M_10, M_1, the same arguments as the GearChange table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Inj_ProN_TableA:
                        // The ProN group draws on three containers: InjTables for the injection
                        // tables, IgnTables for Ign_ProNitro_Table and FuncTables for the stage
                        // and off tables. The enum names are shortened forms, while the properties
                        // spell ProNitro out.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        // Inj_ProNitroPress_Table passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        // The ProNitro cylinder table and Ign_ProNitro_Table both pass M_1, M_1,
                        // M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_ProN_Tbl:
                        // Ign_ProNitro_Table is read from IgnTables even though its enum value
                        // sits among the ProN injection values.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        // Func_ProNitroStagesTime_Table passes M_1, M_1, M_100. The InjOff and
                        // IgnOff tables below use the same set.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        // Func_ProNitroStagesRPM_Table passes M_1 three times, as do
                        // Func_IdlePostStartRPM_Table, HardCut_Gear_Table and both LedBar tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        // The InjOff table passes M_1, M_1, M_100, the same as the StagesTime
                        // table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        // The IgnOff table mirrors the InjOff table in all three arguments.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        // The Ign legacy tables read IgnTables. Ign_MainRpmTable_Legacy passes
                        // M_1, M_1, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        // The legacy Ign aux MAP table passes M_1, M_1000, M_10, the same set as
                        // the current Ign_AuxMap_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        // The legacy Ign aux TPS table passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                        
                    case RamParameterType.Ign_Main_MAP_Table:
                        // The current Ign main tables: MAP passes M_1, M_1000, M_10 and TPS passes
                        // M_1, M_10, M_10. These end in M_10, unlike the Inj main tables, which
                        // end in M_1000.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Main_TPS_Table:
                        // Ign_MainTps_Table uses the same arguments as Ign_AuxTps_Table further
                        // down.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_MAP_Table:
                        // Ign_AuxMap_Table uses the same arguments as Ign_MainMap_Table. Each is
                        // still requested separately.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        // The Ign EngTemp and AirTemp aux tables use M_1, M_10, M_10, matching
                        // their Inj counterparts.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_CylinderTrim_Table:
                        // Ign_CylinderTrim_Table passes M_1, M_1, M_10, like the Inj RPM trim
                        // table. There is a single Ign trim table here, with no separate MAP
                        // variant.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_CylinderTrim_Time_Table:
                        // The Ign time trim table passes M_100, M_1, M_10, the same as
                        // Inj_CylinderTrim_Time_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, "Ign_CylinderTrim_Time_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                                                
                    case RamParameterType.Ign_Dwell_Table:
                        // Ign_Dwell_Table passes M_1, M_100, M_1000.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        // The rotary time split MAP and TPS tables use the same arguments as
                        // Ign_MainMap_Table and Ign_MainTps_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        // The TPS split table passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        // Ign_Dwell_Map_Volt_Table is the only Ign table here passing M_1000
                        // first. Its middle and last arguments match the Rpm_Volt dwell table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        // The Rpm_Volt dwell table passes M_1, M_100, M_1000, the same set as
                        // Ign_Dwell_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        // Ign_Energy_Rpm_Map_Table passes M_1, M_1000, M_1.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1));
                        break;
                    
                    case RamParameterType.Ign_Startup_Table:
                        // The enum value Ign_Startup_Table reads the property
                        // Ign_Startup_Temp_Table. The string follows the property name.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        // The Ign FlexFuel tables repeat the Inj FlexFuel main arguments: M_1000
                        // first for MAP and M_10 first for TPS, with M_10 in the other two places.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        // Ign_FlexFuel_MainTPS_Table passes M_10 three times.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_MechFuel_Stages_Table:
                        // Ign_MechFuel_Stages_Table passes M_1, M_1, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Time_Based_RevLimiter_Table:
                        // The three Time tables here share M_100 in the middle, and their last
                        // argument varies. The rev limiter table ends in M_1, while the retard and
                        // enrichment tables end in M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Time_TimingRetard_Table:
                        // Func_TimeTimingRetard_Table passes M_1, M_100, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Time_Enrichment_Table:
                        // The time enrichment table uses the same arguments as the time retard
                        // table above it.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        // The Nitro RPM and Speed control tables pass M_1, M_1, M_10, while the
                        // Time table passes M_100 in the middle. The Boost and Nitro2 control
                        // tables below repeat these sets.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        // Func_NitroTimeCtrl_Table passes M_1, M_100, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        // The Speed control table uses the same arguments as the RPM control
                        // table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        // The Boost RPM, Time and Speed tables mirror the Nitro control tables
                        // argument for argument.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        // Func_BoostTimeCtrl_Table passes M_1, M_100, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        // The Boost Speed table passes M_1, M_1, M_10, like the Boost RPM table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Two_Step_Spool_Table:
                        // Func_TwoStepSpool_Table passes M_1, M_1000, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_TimingRetard_Table:
                        // Func_NitroTimingRetard_Table passes M_1, M_1, M_10. The Nitro enrichment
                        // MAP and TPS tables that follow match the closed loop MAP and TPS
                        // argument sets.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        // The Nitro enrichment MAP table passes M_1, M_1000, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        // The Nitro enrichment TPS table passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_Slew_Control_Table:
                        // Both ETC control tables pass M_1, M_10, M_10, the same set as the
                        // ETC_SlewRate tables further down.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Ref_Control_Table:
                        // Func_EtcReferenceControl_Table has its own enum value and property, with
                        // arguments identical to the slew table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Idle_Target_Pos_Table:
                        // The idle tables do not share one argument set. The target position
                        // tables pass M_1, M_10, M_10, the PostStart position table M_1, M_1,
                        // M_10, the target RPM table M_1, M_10, M_1 and the PostStart RPM table
                        // M_1 three times.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        // The ETC target position table uses the same arguments as the plain
                        // target position table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        // Func_IdlePostStartPosition_Table passes M_1, M_1, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Idle_Target_RPM_Table:
                        // Func_IdleTargetRPM_Table passes M_1, M_10, M_1.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Idle_PostStart_RPMTable:
                        // The PostStart RPM table passes M_1 in all three positions.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Gear_Retard_Table:
                        // Func_GearRetard_NEW_Table passes M_1, M_1, M_10. The enum value drops
                        // the _NEW suffix that the property and the string carry.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, "Func_GearRetard_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        // The CrkShf and DrvShf enum values are shortened forms of the spelled-out
                        // property names. In this group, tables whose names contain Value end in
                        // M_10, while the RPM, Speed and RevLimiter ones end in M_1. All of them
                        // pass M_1, M_100 first.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        // Func_CrankShaftTimeRetardRPM_Table passes M_1, M_100, M_1.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        // The Sup and Inf value tables are separate parameters with identical
                        // arguments, M_1, M_100, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        // The Inf value table mirrors the Sup one.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        // The DrvShf RPM tables, Sup and Inf, pass M_1, M_100, M_1.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        // The Inf RPM table uses the same arguments as the Sup RPM table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        // The DrvShf rev limiter RPM table passes M_1, M_100, M_1, as the RPM
                        // retard tables do.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Gear_Enrich_Table:
                        // Func_GearEnrich_NEW_Table passes M_1, M_1, M_10, like the gear retard
                        // table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, "Func_GearEnrich_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        // The DrvShf Speed tables, Sup and Inf, pass M_1, M_100, M_1.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        // The Inf Speed table mirrors the Sup Speed table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        // The rev limiter Speed table uses the same arguments as the rev limiter
                        // RPM table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        // Func_GearChangeEnrichment_NEW_Table passes M_1, M_100, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, "Func_GearChangeEnrichment_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        // The Nitro PWM based enrichment and retard tables both pass M_1, M_10,
                        // M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        // The retard variant is a separate parameter with arguments identical to
                        // the enrichment one.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        // The three Cut tables, CrkShf RevLim, DrvShf RevLim and DrvShf SpdLim,
                        // all pass M_1, M_100, M_1.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        // The DrvShf rev limiter cut table matches its CrkShf counterpart.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        // The SpdLim cut table uses the same arguments as the other two cut
                        // tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Wstgt_Target_Time_Table:
                        // Several Wstgt strings add a Func_ prefix that the property name lacks.
                        // The string is passed to EcuTableGetBuffer as written, so it does not
                        // have to equal the property name.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Wstgt_DeadTime_Table:
                        // Func_Wstgt_DeadTime_Table passes M_100, M_1000, M_100.
                        // Wstgt2_DeadTime_Table repeats this set.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        // The Wstgt target RPM table passes M_1, M_1, M_1000.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        // GenPwmOut_Map_Ctrl_Table passes M_1, M_1000, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        // Gears 1 to 10 each have their own Wstgt time table and enum value, all
                        // passing M_1, M_100, M_1000. The gear index in the enum value, the
                        // property and the string must agree.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        // Gear 2 maps to Wstgt_Target_Gear_2_Time_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        // Gear 4 uses the same arguments as every other gear time table in this
                        // run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;    
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        // The gear 6 time table is requested on its own, without the other gears.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;    
                    case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, "Wstgt_Target_Gear_7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;   
                    case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        // Gear 8 maps to Wstgt_Target_Gear_8_Time_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, "Wstgt_Target_Gear_8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;   
                    case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, "Wstgt_Target_Gear_9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        // Gear 10 is the last gear with a time table. A further gear would need
                        // its own case.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, "Wstgt_Target_Gear_10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        // The four Wheelie tables pass M_10 first and M_100 in the middle. The
                        // Retard tables end in M_10 and the Cut tables in M_1.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        // The Yawrate retard table uses the same arguments as the height retard
                        // table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        // Wheelie_Height_Time_Cut_Table passes M_10, M_100, M_1.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        // The Yawrate cut table mirrors the height cut table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;    


                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        // The Wstgt gear RPM tables 1 to 10 pass M_1, M_1, M_1000, the same set as
                        // the single Wstgt target RPM table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        // Gear 3 maps to Wstgt_Target_Gear_3_RPM_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        // Gear 5 RPM is a separate parameter from gear 5 time.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        // Gear 7 follows the same pattern as gears 1 to 6.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, "Wstgt_Target_Gear_7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, "Wstgt_Target_Gear_8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        // Gear 9 maps to Wstgt_Target_Gear_9_RPM_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, "Wstgt_Target_Gear_9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        // Gear 10 closes the Wstgt RPM run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, "Wstgt_Target_Gear_10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.HardCut_RPM_Tbl:
                        // HardCut_RPM_Table passes M_1, M_10, M_1. AuxPump_Pulse_Time_Table passes
                        // M_1, M_10, M_100.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        // The AuxPump table ends in M_100, which sets it apart from the HardCut
                        // table above.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.LineLock_PWM_Table:
                        // LineLock_Press_PWM_Table passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        // MaxThrottlePos_Limit_Table passes M_1, M_100, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Gear_Change_Retard_Table:
                        // Gear_Change_Retard_NEW_Table passes M_1, M_100, M_10, the same set as
                        // the gear change enrichment table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, "Gear_Change_Retard_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        // Eletro1_PWM_Duty_EngTemp_Table passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        // There are six TractionCtrl banks, each with a Time, an RPM and a Speed
                        // table: 18 separate parameters. All of them pass M_10 first. The Time
                        // tables pass M_100 in the middle, the RPM and Speed tables pass M_1
                        // there, and all end in M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        // Bank 2 reads TractionCtrl_Tps_Time_2. The bank index in the enum value
                        // must match the one in the property.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        // Bank 3 Time uses the same arguments as the other Time banks.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        // Bank 5 Time maps to TractionCtrl_Tps_Time_5.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        // Bank 6 is the last Time bank.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        // The RPM banks pass M_10, M_1, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        // Bank 3 RPM maps to TractionCtrl_Tps_RPM_3.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        // Bank 5 RPM uses the same arguments as the other RPM banks.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        // Bank 6 closes the RPM run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        // The Speed banks read properties spelled Spd and pass M_10, M_1, M_10,
                        // the same set as the RPM banks.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        // Bank 3 Speed maps to TractionCtrl_Tps_Spd_3.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        // Bank 5 Speed follows the same mapping.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        // Bank 6 closes the Speed run, making 18 TractionCtrl cases in total.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.FlexFuel_WsgtControl_Table:
                        // FlexFuel_Wsgt_Table and Alerts_FlexFuel_MaxPress_Table pass M_1, M_10,
                        // M_1000. FlexFuel_GenPwm_Table ends in M_10 instead.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.FlexFuel_GenPWM_Table:
                        // The GenPwm FlexFuel table passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        // The MaxPress alert table uses the same arguments as FlexFuel_Wsgt_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;


                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        // The Nitro2 control tables repeat the argument sets of the first Nitro
                        // control tables: RPM and Speed pass M_1, M_1, M_10, and Time passes M_1,
                        // M_100, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        // The Nitro2 Speed table matches the Nitro2 RPM table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        // Nitro2_Time_Ctrl_Table passes M_1, M_100, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_TimingRetard_Tbl:
                        // The Nitro2 timing retard table uses the same arguments as
                        // Func_NitroTimingRetard_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        // The Nitro2 enrichment MAP table passes M_1, M_1000, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        // The Nitro2 enrichment TPS table passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_PWMBased_Enrichment:
                        // The Nitro2 PWM based enrichment and retard tables match their
                        // first-Nitro counterparts.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_PWMBased_Retard:
                        // Nitro2_PwmBased_Retard passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        // The VVTI MAP tables pass M_1000 first and the TPS tables M_10 first, the
                        // same positional pattern as the FlexFuel main tables. The Intake and
                        // Exaust pairs are identical in their arguments.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        // VVTI_Intake_Target_TPS_Table passes M_10, M_1, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        // The Exaust MAP table mirrors the Intake MAP table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        // The Exaust TPS table mirrors the Intake TPS table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        // Wstgt_Target_Speed_Table passes M_1, M_1, M_1000, like the Wstgt RPM
                        // tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                        
                    case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        // The Wstgt2 RPM, Time, Speed and DeadTime tables repeat the argument sets
                        // of the first Wstgt tables. Three of their strings carry the Func_ prefix
                        // and the Speed one does not.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, "Func_Wstgt2_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        // Func_Wstgt2_Target_Time_Table passes M_1, M_100, M_1000.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table, "Func_Wstgt2_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        // Wstgt2_Target_Speed_Table passes M_1, M_1, M_1000.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, "Wstgt2_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_DeadTime_Table:
                        // The Wstgt2 dead time table passes M_100, M_1000, M_100, the same set as
                        // the first dead time table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table, "Func_Wstgt2_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        // The Wstgt2 gear time tables 1 to 10 pass M_1, M_100, M_1000, matching
                        // the first Wstgt gear time tables. The gear index must match across enum
                        // value, property and string.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, "Wstgt2_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, "Wstgt2_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        // Gear 3 maps to Wstgt2_Target_Gear_3_Time_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, "Wstgt2_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, "Wstgt2_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;    
                    case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        // Gear 5 follows the same mapping.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, "Wstgt2_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, "Wstgt2_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;    
                    case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        // Gear 7 maps to Wstgt2_Target_Gear_7_Time_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, "Wstgt2_Target_Gear_7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;   
                    case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, "Wstgt2_Target_Gear_8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;   
                    case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        // Gear 9 uses the same arguments as the other Wstgt2 gear time tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, "Wstgt2_Target_Gear_9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        // Gear 10 closes the Wstgt2 time run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, "Wstgt2_Target_Gear_10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                        
                        
                    case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        // The Wstgt2 gear RPM tables 1 to 10 pass M_1, M_1, M_1000.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, "Wstgt2_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, "Wstgt2_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        // Gear 3 RPM maps to Wstgt2_Target_Gear_3_RPM_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, "Wstgt2_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, "Wstgt2_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        // Gear 5 RPM follows the same mapping.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, "Wstgt2_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, "Wstgt2_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        // Gear 7 RPM uses the same arguments as the rest of the run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, "Wstgt2_Target_Gear_7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, "Wstgt2_Target_Gear_8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        // Gear 9 RPM maps to Wstgt2_Target_Gear_9_RPM_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, "Wstgt2_Target_Gear_9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        // Gear 10 closes the Wstgt2 RPM run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, "Wstgt2_Target_Gear_10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.ALS_Opening_Table:
                        // ALS_Opening_Table passes M_1, M_1, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ALS_Opening_Table, "ALS_Opening_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.HardCut_Gear_Table:
                        // HardCut_Gear_Table passes M_1 three times, unlike HardCut_RPM_Table,
                        // which has M_10 in the middle.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_Gear_Table, "HardCut_Gear_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.Alerts_MinOilPress_RPM_Table:
                        // Alerts_MinOilPress_RPM_Table passes M_1, M_1, M_1000.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, "Alert_MinOilPress_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_RPM_Table:
                        // The Egate enum values and properties spell the name Egate, while most
                        // strings here use EGate. Each string is passed as written. The RPM and
                        // Speed tables pass M_1, M_1, M_1000 and the Time table M_1, M_100,
                        // M_1000.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_RPM_Table, "Func_EGate_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_Time_Table:
                        // Func_EGate_Target_Time_Table uses the same arguments as the Wstgt target
                        // time table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Time_Table, "Func_EGate_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_Speed_Tbl:
                        // The Egate Speed table matches the Egate RPM table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Speed_Table, "Func_EGate_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Corr_TPS_Tbl:
                        // Egate_Correction_TPS_Table passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Correction_TPS_Table, "Func_Egate_Correction_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Egate_Tar_G1_Time_Table:
                        // The Egate gear time tables 1 to 10 pass M_1, M_100, M_1000, like the
                        // Wstgt gear time tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, "Func_EGate_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G2_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, "Func_EGate_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G3_Time_Table:
                        // Gear 3 maps to Egate_Target_Gear_3_Time_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, "Func_EGate_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G4_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, "Func_EGate_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;    
                    case RamParameterType.Egate_Tar_G5_Time_Table:
                        // Gear 5 follows the same mapping.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, "Func_EGate_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G6_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, "Func_EGate_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;    
                    case RamParameterType.Egate_Tar_G7_Time_Table:
                        // Gear 7 uses the same arguments as the other Egate gear time tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, "Func_EGate_Target_Gear_7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;   
                    case RamParameterType.Egate_Tar_G8_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, "Func_EGate_Target_Gear_8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;   
                    case RamParameterType.Egate_Tar_G9_Time_Table:
                        // Gear 9 maps to Egate_Target_Gear_9_Time_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, "Func_EGate_Target_Gear_9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G10_Time_Table:
                        // Gear 10 closes the Egate time run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, "Func_EGate_Target_Gear_10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.Egate_Tar_G1_RPM_Table:
                        // The Egate gear RPM tables 1 to 10 pass M_1, M_1, M_1000.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, "Func_EGate_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, "Func_EGate_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G3_RPM_Table:
                        // Gear 3 RPM maps to Egate_Target_Gear_3_RPM_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, "Func_EGate_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, "Func_EGate_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G5_RPM_Table:
                        // Gear 5 RPM follows the same mapping.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, "Func_EGate_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, "Func_EGate_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G7_RPM_Table:
                        // Gear 7 RPM uses the same arguments as the rest of the run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, "Func_EGate_Target_Gear_7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, "Func_EGate_Target_Gear_8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G9_RPM_Table:
                        // Gear 9 RPM maps to Egate_Target_Gear_9_RPM_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, "Func_EGate_Target_Gear_9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Egate_Tar_G10_RPM_Table:
                        // Gear 10 closes the Egate RPM run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, "Func_EGate_Target_Gear_10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case RamParameterType.EGateCtrl_Target_Position_RPM:
                        // EGateCtrl_Target_Position_RPM passes M_1, M_1, M_100. The two Flow
                        // tables pass M_1, M_100, M_100.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, "Func_EGateCtrl_Target_Position_RPM", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.EGate1Ctrl_Flow_Table:
                        // The EGate1 and EGate2 Flow tables are separate parameters with identical
                        // arguments.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, "Func_EGate1Ctrl_Flow_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.EGate2Ctrl_Flow_Table:
                        // The EGate2 Flow table mirrors EGate1.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, "Func_EGate2Ctrl_Flow_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.ETC_Open_GN_RPM_Table:
                        // Eleven ETC_Open tables, GN plus G1 to G10, all pass M_1, M_10, M_10.
                        // Each has its own enum value, and the strings equal the property names.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, "ETC_Open_GN_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, "ETC_Open_G1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G2_RPM_Table:
                        // G2 maps to ETC_Open_G2_RPM_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, "ETC_Open_G2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, "ETC_Open_G3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G4_RPM_Table:
                        // G4 follows the same mapping.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, "ETC_Open_G4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, "ETC_Open_G5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G6_RPM_Table:
                        // G6 uses the same arguments as the other ETC_Open tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, "ETC_Open_G6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, "ETC_Open_G7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G8_RPM_Table:
                        // G8 maps to ETC_Open_G8_RPM_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, "ETC_Open_G8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, "ETC_Open_G9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Open_G10_RPM_Table:
                        // G10 closes the ETC_Open run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, "ETC_Open_G10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.EGate_PosInit_Tar_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_PosInit_Target_Table, "EGate_PosInit_Target_Tbl", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.EGate_P_Var_Tbl:
                        // EGate_P_Var_Table passes M_1000, M_10, M_1.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_P_Var_Table, "EGate_P_Var_Tbl", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.EGate_I_Var_Tbl:
                        // The I Var table uses the same arguments as the P Var table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_I_Var_Table, "EGate_I_Var_Tbl", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.EGate_D_Var_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_D_Var_Table, "EGate_D_Var_Tbl", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                        break;
                        
                    case RamParameterType.Nitro2_MAP_Ctrl_Table:
                        // The Nitro2 and Nitro1 MAP control tables both pass M_1, M_1000, M_10.
                        // Here Nitro2 is listed before Nitro1, which has no effect on dispatch.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, "Nitro2_MAP_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_MAP_Ctrl_Table:
                        // Nitro1_MAP_Ctrl_Table uses the same arguments as the Nitro2 one.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, "Nitro1_MAP_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Boost_Gear1_Time_Table:
                        // The Boost gear time tables 1 to 10 pass M_1, M_100, M_10. They end in
                        // M_10, not in the M_1000 of the Wstgt and Egate gear time tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_Time_Table, "Boost_Gear1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear2_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_Time_Table, "Boost_Gear2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear3_Time_Table:
                        // Gear 3 maps to Boost_Gear3_Time_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_Time_Table, "Boost_Gear3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear4_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_Time_Table, "Boost_Gear4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear5_Time_Table:
                        // Gear 5 follows the same mapping.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_Time_Table, "Boost_Gear5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear6_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_Time_Table, "Boost_Gear6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear7_Time_Table:
                        // Gear 7 uses the same arguments as the other Boost gear time tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_Time_Table, "Boost_Gear7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear8_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_Time_Table, "Boost_Gear8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear9_Time_Table:
                        // Gear 9 maps to Boost_Gear9_Time_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_Time_Table, "Boost_Gear9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear10_Time_Table:
                        // Gear 10 closes the Boost time run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_Time_Table, "Boost_Gear10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Boost_Gear1_RPM_Table:
                        // The Boost gear RPM tables 1 to 10 pass M_1, M_1, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_RPM_Table, "Boost_Gear1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_RPM_Table, "Boost_Gear2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear3_RPM_Table:
                        // Gear 3 RPM maps to Boost_Gear3_RPM_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_RPM_Table, "Boost_Gear3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_RPM_Table, "Boost_Gear4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear5_RPM_Table:
                        // Gear 5 RPM follows the same mapping.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_RPM_Table, "Boost_Gear5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_RPM_Table, "Boost_Gear6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear7_RPM_Table:
                        // Gear 7 RPM uses the same arguments as the rest of the run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_RPM_Table, "Boost_Gear7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_RPM_Table, "Boost_Gear8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear9_RPM_Table:
                        // Gear 9 RPM maps to Boost_Gear9_RPM_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_RPM_Table, "Boost_Gear9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Gear10_RPM_Table:
                        // Gear 10 closes the Boost RPM run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_RPM_Table, "Boost_Gear10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro1_Gear1_RPM_Table:
                        // The Nitro1 gear RPM tables 1 to 10 pass M_1, M_1, M_10, the same set as
                        // the Boost gear RPM tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, "Nitro1_Gear1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, "Nitro1_Gear2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear3_RPM_Table:
                        // Gear 3 maps to Nitro1_Gear3_RPM_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, "Nitro1_Gear3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, "Nitro1_Gear4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear5_RPM_Table:
                        // Gear 5 follows the same mapping.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, "Nitro1_Gear5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, "Nitro1_Gear6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear7_RPM_Table:
                        // Gear 7 uses the same arguments as the other Nitro1 gear RPM tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, "Nitro1_Gear7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, "Nitro1_Gear8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear9_RPM_Table:
                        // Gear 9 maps to Nitro1_Gear9_RPM_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, "Nitro1_Gear9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear10_RPM_Table:
                        // Gear 10 closes the Nitro1 RPM run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, "Nitro1_Gear10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro2_Gear1_RPM_Table:
                        // The Nitro2 gear RPM tables read the Nitro2_GearN_RPM_Table properties
                        // and pass the same arguments as the Nitro1 ones.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, "Nitro1_Gear1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, "Nitro2_Gear2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear3_RPM_Table:
                        // Gear 3 maps to Nitro2_Gear3_RPM_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, "Nitro2_Gear3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, "Nitro2_Gear4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear5_RPM_Table:
                        // Gear 5 follows the same mapping.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, "Nitro2_Gear5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, "Nitro2_Gear6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear7_RPM_Table:
                        // Gear 7 uses the same arguments as the rest of the run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, "Nitro2_Gear7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, "Nitro2_Gear8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear9_RPM_Table:
                        // Gear 9 maps to Nitro2_Gear9_RPM_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, "Nitro2_Gear9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear10_RPM_Table:
                        // Gear 10 closes the Nitro2 RPM run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, "Nitro2_Gear10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro1_Gear1_TIME_Table:
                        // The Nitro1 gear TIME tables 1 to 10 pass M_1, M_100, M_10, the same set
                        // as the Boost gear time tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, "Nitro1_Gear1_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear2_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, "Nitro1_Gear2_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear3_TIME_Table:
                        // Gear 3 maps to Nitro1_Gear3_TIME_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, "Nitro1_Gear3_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear4_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, "Nitro1_Gear4_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear5_TIME_Table:
                        // Gear 5 follows the same mapping.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, "Nitro1_Gear5_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear6_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, "Nitro1_Gear6_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear7_TIME_Table:
                        // Gear 7 uses the same arguments as the other Nitro1 TIME tables.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, "Nitro1_Gear7_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear8_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, "Nitro1_Gear8_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear9_TIME_Table:
                        // Gear 9 maps to Nitro1_Gear9_TIME_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, "Nitro1_Gear9_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro1_Gear10_TIME_Table:
                        // Gear 10 closes the Nitro1 TIME run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, "Nitro1_Gear10_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro2_Gear1_TIME_Table:
                        // The Nitro2 gear TIME tables mirror the Nitro1 ones argument for
                        // argument.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, "Nitro2_Gear1_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear2_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, "Nitro2_Gear2_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear3_TIME_Table:
                        // Gear 3 maps to Nitro2_Gear3_TIME_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, "Nitro2_Gear3_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear4_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, "Nitro2_Gear4_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear5_TIME_Table:
                        // Gear 5 follows the same mapping.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, "Nitro2_Gear5_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear6_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, "Nitro2_Gear6_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear7_TIME_Table:
                        // Gear 7 uses the same arguments as the rest of the run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, "Nitro2_Gear7_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear8_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, "Nitro2_Gear8_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear9_TIME_Table:
                        // Gear 9 maps to Nitro2_Gear9_TIME_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, "Nitro2_Gear9_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Gear10_TIME_Table:
                        // Gear 10 closes the Nitro2 TIME run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, "Nitro2_Gear10_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;


                    case RamParameterType.EV_Torque_PedalPos_Tbl:
                        // The EV Torque tables pass M_1 first and M_10 last. The RPM, Speed and
                        // OpenCellVoltage tables pass M_1 in the middle, and the PedalPos,
                        // OpenBatteryVoltage, BatterySOC and temperature tables pass M_10 there.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_PedalPos_Table, "EV_Torque_PedalPos_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Torque_RPM_Tbl:
                        // EV_Torque_RPM_Table passes M_1, M_1, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_RPM_Table, "EV_Torque_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Torque_Speed_Tbl:
                        // The Speed table uses the same arguments as the RPM table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_Speed_Table, "EV_Torque_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Torque_OpenBatteryVoltage_Tbl:
                        // The OpenBatteryVoltage table passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table, "EV_Torque_OpenBatteryVoltage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Torque_BatterySOC_Tbl:
                        // EV_Torque_BatterySOC_Table matches the OpenBatteryVoltage table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_BatterySOC_Table, "EV_Torque_BatterySOC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Torque_OpenCellVoltage_Tbl:
                        // The OpenCellVoltage table passes M_1 in the middle, unlike the battery
                        // voltage table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table, "EV_Torque_OpenCellVoltage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Torque_TempBattery_Tbl:
                        // The three temperature tables, Battery, Inv and Motor, pass M_1, M_10,
                        // M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempBattery_Table, "EV_Torque_TempBattery_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Torque_TempInv_Tbl:
                        // EV_Torque_TempInv_Table uses the same arguments as the battery
                        // temperature table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempInv_Table, "EV_Torque_TempInv_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Torque_TempMotor_Tbl:
                        // The Motor temperature table closes the EV Torque run.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempMotor_Table, "EV_Torque_TempMotor_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.EV_Regen_PedalPos_Tbl:
                        // The EV Regen tables repeat the EV Torque argument sets for each matching
                        // input and add BrakePres, which passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_PedalPos_Table, "EV_Regen_PedalPos_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_RPM_Tbl:
                        // EV_Regen_RPM_Table passes M_1, M_1, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_RPM_Table, "EV_Regen_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_Speed_Tbl:
                        // The Regen Speed table matches the Regen RPM table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_Speed_Table, "EV_Regen_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_OpenBatteryVoltage_Tbl:
                        // The Regen OpenBatteryVoltage table passes M_1, M_10, M_10, like its
                        // Torque counterpart.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_OpenBatteryVoltage_Table, "EV_Regen_OpenCellVoltage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_BatterySOC_Tbl:
                        // EV_Regen_BatterySOC_Table passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_BatterySOC_Table, "EV_Regen_BatterySOC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_OpenCellVoltage_Tbl:
                        // The Regen OpenCellVoltage table passes M_1 in the middle.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table, "EV_Regen_OpenCellVoltage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_TempBattery_Tbl:
                        // The Regen temperature tables pass M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempBattery_Table, "EV_Regen_TempBattery_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_TempInv_Tbl:
                        // EV_Regen_TempInv_Table matches the battery temperature table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempInv_Table, "EV_Regen_TempInv_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_TempMotor_Tbl:
                        // The Motor temperature Regen table uses the same arguments.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempMotor_Table, "EV_Regen_TempMotor_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.EV_Regen_BrakePress_Tbl:
                        // The enum value is spelled BrakePress and the property BrakePres. The
                        // string follows the property.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_BrakePres_Table, "EV_Regen_BrakePres_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;                        

                    case RamParameterType.EV_TorquePWMOut_Table:
                        // EV_TorquePWMOut_Table passes M_1, M_10, M_10. The MAF_Lim tables that
                        // follow pass M_1 first and M_10 last, with M_1, M_10 or M_1000 in the
                        // middle for RPM, TPS and MAP.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_TorquePWMOut_Table, "EV_TorquePWMOut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.MAF_Lim_RPM_Tbl:
                        // MAF_Lim_RPM_Table passes M_1, M_1, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_RPM_Table, "MAF_Lim_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.MAF_Lim_TPS_Tbl:
                        // The MAF_Lim TPS table passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_TPS_Table, "MAF_Lim_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.MAF_Lim_MAP_Tbl:
                        // The MAF_Lim MAP table passes M_1, M_1000, M_10, like Ign_MainMap_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_MAP_Table, "MAF_Lim_MAP_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.ETC_SlewRate_Open_Tbl:
                        // The ETC_SlewRate Open and Close tables pass M_1, M_10, M_10, the same
                        // set as Func_EtcSlewControl_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_SlewRate_Open_Table, "ETC_SlewRate_Open_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_SlewRate_Close_Tbl:
                        // The Close table mirrors the Open table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_SlewRate_Close_Table, "ETC_SlewRate_Close_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.WMI_Enrichement_MAP_Tbl:
                        // The WMI_Enrichement MAP table passes M_1, M_1000, M_10, and the TPS and
                        // PWM ones pass M_1, M_10, M_10. The properties and strings keep the
                        // Enrichement spelling of the enum.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Enrichement_Map_Table, "WMI_Enrichement_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.WMI_Enrichement_TPS_Tbl:
                        // WMI_Enrichement_TPS_Table passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Enrichement_TPS_Table, "WMI_Enrichement_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.WMI_Enrichement_PWM_Tbl:
                        // The PWM enrichment table matches the TPS one.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Enrichement_PWM_Table, "WMI_Enrichement_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.WMI_Retard_PWM_Tbl:
                        // WMI_Retard_PWM_Table passes M_1, M_10, M_10, and the RPM retard table
                        // passes M_1, M_1, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Retard_PWM_Table, "WMI_Retard_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.WMI_Retard_RPM_Tbl:
                        // The RPM retard table passes M_1 in the middle.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Retard_RPM_Table, "WMI_Retard_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                        
                    case RamParameterType.WMI_MAP_Tbl:
                        // WMI_Map_Table passes M_1, M_1000, M_10, WMI_Time_Table M_1, M_100, M_10,
                        // and the AirTemp and EgtTemp tables M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Map_Table, "WMI_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.WMI_Time_Tbl:
                        // The WMI Time table passes M_100 in the middle.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Time_Table, "WMI_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.WMI_AirTemp_Tbl:
                        // WMI_AirTemp_Table passes M_1, M_10, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_AirTemp_Table, "WMI_AirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.WMI_EgtTemp_Tbl:
                        // The EgtTemp table matches the AirTemp table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_EgtTemp_Table, "WMI_EgtTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.WMI_Pwm_EngineTemp_Tbl:
                        // The WMI Pwm enum values read CompPwm properties. The EngineTemp and
                        // AirTemp tables pass M_1, M_10, M_10, the EgtTemp one M_1, M_1, M_10 and
                        // the LambdaTarget one M_1, M_100, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_EngineTemp_Table, "WMI_CompPwm_EngineTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.WMI_Pwm_AirTemp_Tbl:
                        // WMI_CompPwm_AirTemp_Table uses the same arguments as the EngineTemp one.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_AirTemp_Table, "WMI_CompPwm_AirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.WMI_Pwm_EgtTemp_Tbl:
                        // The EgtTemp CompPwm table passes M_1 in the middle, unlike
                        // WMI_EgtTemp_Table above, which passes M_10 there.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_EgtTemp_Table, "WMI_CompPwm_EgtTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.WMI_Pwm_LambdaTarget_Tbl:
                        // WMI_CompPwm_LambdaTarget_Table passes M_1, M_100, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_LambdaTarget_Table, "WMI_CompPwm_LambdaTarget_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.TCU_Torque_TPS_Tbl:
                        // TCU_Torque_TPS_Table passes M_1, M_10, M_10 and the MAP table M_1,
                        // M_1000, M_10.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TCU_Torque_TPS_Table, "TCU_Torque_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.TCU_Torque_MAP_Tbl:
                        // The TCU MAP table uses the same arguments as WMI_Map_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TCU_Torque_MAP_Table, "TCU_Torque_MAP_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.AutoGearBox_Virtual_Clutch_Tbl:
                        // The virtual Clutch and Handbrake tables both pass M_1, M_10, M_10. Their
                        // properties and strings end in PWM_Table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearBox_Virtual_Clutch_PWM_Table, "AutoGearBox_Virtual_Clutch_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.AutoGearBox_Virtual_HandBrake_Tbl:
                        // The Handbrake table mirrors the Clutch table.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearBox_Virtual_Handbrake_PWM_Table, "AutoGearBox_Virtual_Handbrake_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.LedsConfig:
                        // LedsConfig uses its own argument-free builder, while the two LedBar
                        // tables go through EcuTableGetBuffer.
                        buffer.Add(LedsConfigGetBuffer());
                        break;
                    case RamParameterType.LedBar_Color_Tbl:
                        // LedBar_Color_Table passes M_1 three times.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.LedBar_RPM_Tbl:
                        // The enum value LedBar_RPM_Tbl reads LedBar_RPM_NEW_Table and also passes
                        // M_1 three times.
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, "LedBar_RPM_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.SecurityConfig:
                        // SecurityConfig adds the single block produced by
                        // SecurityConfigGetBuffer.
                        buffer.Add(SecurityConfigGetBuffer());
                        break;

                    case RamParameterType.FTManager_DataloggerSettings:
                        // FTManager_DataloggerSettings uses a builder separate from the one
                        // serving LogConfig.
                        buffer.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;

                    case RamParameterType.FastInjColdPercent:
                        // The remaining cases send one Ajuste.Config setting as a scaled Int16,
                        // the same way as the fast adjust values. FastInjColdPercent 12.5 becomes
                        // 125, and a scaled result of 32767.5 or more throws OverflowException,
                        // which the catch wraps.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
                        break;
                    case RamParameterType.FastInjDeltaMaxTps_0:
                        // FastInjDeltaMaxTps_0 is scaled ten-fold: 4.2 becomes 42.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
                        break;
                    case RamParameterType.FastInjDeltaMaxTps_50:
                        // FastInjDeltaMaxTps_50 uses the same scaling as the _0 value and is a
                        // separate parameter.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
                        break;
                    case RamParameterType.InjDecay_TPS_DeadZone:
                        // InjDecay_TPS_DeadZone 1.5 becomes 15.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
                        break;
                    case RamParameterType.InjFast_TPS_DeadZone:
                        // InjFast_TPS_DeadZone is scaled the same way as the decay dead zone.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
                        break;
                    case RamParameterType.P2P_ETC_Opening:
                        // P2P_ETC_Opening 45.3 becomes 453.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
                        break;
                    case RamParameterType.P2P_ETC_TimeOUT:
                        // P2P_ETC_TimeOUT reads P2P_Timeout and divides by 0.001, a thousand-fold
                        // scale: 1.5 becomes 1500. Values of about 32.7675 or more scale past
                        // 32767.5 and throw OverflowException.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));
                        break;
                    case RamParameterType.IdleControlSpeed:
                        // IdleControlSpeed has no divisor, so its value is converted in its own
                        // unit. If the property is floating point, Convert.ToInt16 rounds it, for
                        // example 12.6 to 13; any value outside the Int16 range throws.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
                        break;
                    case RamParameterType.IdleEletro1LoadComp:
                        // IdleEletro1LoadComp is scaled ten-fold: 3.5 becomes 35.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
                        break;
                    case RamParameterType.IdleEletro2LoadComp:
                        // IdleEletro2LoadComp uses the same scaling as the Eletro1 value.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
                        break;
                    case RamParameterType.IdlePWMFrequency:
                        // IdlePWMFrequency is sent unscaled, like IdleControlSpeed.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
                        break;
                    case RamParameterType.IdleReactionLevel:
                        // IdleReactionLevel is also sent unscaled.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
                        break;
                    case RamParameterType.IdleIgnMax:
                        // IdleIgnMax 15.5 becomes 155.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
                        break;
                    case RamParameterType.IdleIgnMin:
                        // IdleIgnMin is scaled the same way. A negative value such as -2.5 becomes
                        // -25, since 2.5 is an exact half and rounds to the even 25 only after
                        // scaling to -25.0.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
                        break;
                    case RamParameterType.IdleACLoadRPMComp:
                        // The enum value IdleACLoadRPMComp reads IdleLoadRPMComp and sends it
                        // unscaled.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
                        break;
                    case RamParameterType.IdleACLoadPERCComp:
                        // IdleACLoadPERCComp reads IdleLoadPosComp and scales it ten-fold: 7.5
                        // becomes 75.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
                        break;
                    case RamParameterType.IgnitionMinTiming:
                        // IgnitionMinTiming reads IgnMinTiming: -5.5 becomes -55.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
                        break;
                    case RamParameterType.IgnitionMaxTiming:
                        // IgnitionMaxTiming reads IgnMaxTiming, and 40.0 becomes 400.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
                        break;
                    case RamParameterType.GearChangeTPSRetard:
                        // GearChangeTPSRetard reads GearChangeRetardTPS, and 2.5 becomes 25.
                        buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
                        break;
                        
                    default:
                        // An unhandled RamParameterType leaves the method with null rather than an
                        // empty buffer. Callers can therefore tell "no case" apart from a builder
                        // that produced no bytes.
                        buffer = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The message names the enum member through ToString, for example "GetBuffer error
                // in OutputConfig". The original exception is kept as InnerException with its type
                // and stack.
                Exception newEx = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);

                // The thrown type is always System.Exception, so a caller that wants to catch an
                // OverflowException from a scalar case must inspect InnerException.
                throw newEx;
            }

            // The result is the filled buffer, or null from the default branch. A buffer from a
            // case that threw is never returned.
            return buffer;
        }
    }
}
