/*
 * Builds the byte buffer for one RamParameterType by reading the matching setting, table or sensor
 * configuration from Ajuste and appending its encoded form to a new ByteArray. GetBuffer is a
 * single switch with one case per supported parameter type. Whole configuration blocks go to
 * builder methods such as ConfigGetBuffer or InterfaceGetBuffer, tuning tables go to
 * EcuTableGetBuffer with a name string and three EcuTable.ValueTypeEnum arguments, and single
 * scalar settings are scaled and converted to Int16 inline. Output configuration is the only case
 * that joins many pieces: 32 output sensor configurations in a fixed order. Parameter types with
 * no case give null, and any exception raised while building is rethrown wrapped in an Exception
 * whose message names the parameter.
 */
using static FTManager_Bll.FTAdjust.Adjust;

using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_181 : IConverter
    {
        /// <summary>
        /// Turns one RamParameterType into its byte form. Each call creates its own ByteArray, and
        /// exactly one case of the switch fills it, or the default case replaces it with null.
        /// Values are read from Ajuste during the call, so the bytes show the settings as they
        /// stood at that moment. A caller has to handle two outcomes besides a filled buffer: a
        /// null return for a type this switch does not list, and an Exception whose InnerException
        /// holds the real cause when building fails.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Starts empty and is only appended to. Most cases add one piece, so the result is
            // exactly that piece's bytes. OutputConfig adds 32 pieces one after another, so there
            // the result is their concatenation in call order. The default case replaces this
            // reference with null instead of returning an empty buffer, so an empty ByteArray is
            // never the sign of an unknown type.
            ByteArray b = new ByteArray();

            // The try covers the entire switch, so an exception from any builder, from
            // EcuTableGetBuffer, from a property read on Ajuste or from an Int16 conversion ends
            // up in the single catch below. If a case that appends several pieces fails halfway, b
            // is thrown away together with whatever it already held. The caller never receives a
            // partly built buffer, only the wrapped exception.
            try
            {
                // Each call runs exactly one case. Every case ends in break, so nothing falls
                // through into the next case. A new parameter type needs its own case here;
                // without one it lands in the default case and the method returns null without
                // raising any error. The order of the cases has no effect on the result, because a
                // switch on an enum value picks its case by value, not by position.
                switch (ramParameter)
                {
                    // The three engine configuration versions each have their own builder, and the
                    // case is chosen only by the enum value the caller passes. Nothing in this
                    // method checks which version suits the connected device, so the caller must
                    // ask for the right one. The result holds only what the chosen builder
                    // returns.
                    case RamParameterType.EngineConfig: b.Add(ConfigGetBuffer()); break;
                    // Second engine configuration version. It is built by its own method, separate
                    // from EngineConfig and EngineConfig_v3, and this case adds nothing to the
                    // builder's output.
                    case RamParameterType.EngineConfig_v2: b.Add(Config_V2_GetBuffer()); break;
                    // Third engine configuration version. It is handled the same way as the two
                    // cases above, with one builder call appended to the empty buffer and no other
                    // data.
                    case RamParameterType.EngineConfig_v3: b.Add(Config_V3_GetBuffer()); break;
                    // Output configuration is sent as one block holding 32 sensor configurations.
                    // The block's layout comes entirely from the order of the Add calls that
                    // follow: A1 to A8, B1 to B8, C1 to C4, then A9 to A16, and finally C5 to C8.
                    // Moving, removing or inserting a call shifts the byte position of every entry
                    // after it. The A and C groups are split and are not in numeric order.
                    case RamParameterType.OutputConfig:

                        // First entry of the output block, so its bytes sit at the very start of
                        // the buffer. Each call passes a field of Ajuste.IOSensors together with a
                        // string that repeats the field's name. The same pair pattern is used for
                        // all 32 outputs, so copying a line means updating both the field and the
                        // string.
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));

                        // The B group follows straight after A8. With 8 A entries already added,
                        // B1 is the ninth piece of the block. Its byte offset is whatever total
                        // size the first eight OutSensorGetBuffer results have.
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));

                        // Only C1 to C4 come here, as pieces 17 to 20. C5 to C8 are held back
                        // until after A16, so the C group is split around A9 to A16.
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));

                        // A9 to A16 come after C1 to C4, not right after A8. They are pieces 21 to
                        // 28 of the block. Putting them back into numeric order next to A1 to A8
                        // would move B1 to C4 and change the layout of the whole block.
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));

                        // The last four outputs, C5 to C8, close the block as pieces 29 to 32. Any
                        // new output entry appended after C8 makes the block longer without moving
                        // the earlier entries.
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        b.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));

                        // A single break after all 32 appends. If any OutSensorGetBuffer call
                        // throws, the calls after it never run, and the catch reports the failure
                        // as an OutputConfig error, not as an error for the single sensor that
                        // failed.
                        break;
                    // EV configuration comes from its own builder, appended as a single piece like
                    // the engine configuration cases.
                    case RamParameterType.EVConfig: b.Add(Config_EV_GetBuffer()); break;
                    // Input sensors are not bundled the way outputs are. Each of the 20 inputs has
                    // its own RamParameterType, and SensorN maps to Config_In_N with a matching
                    // name string. A request returns only that one sensor's bytes, which lets a
                    // single input be sent on its own.
                    case RamParameterType.Sensor1Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1")); break;
                    // Second input, with the same pattern as the first: the IOSensors field and
                    // the string both carry index 2. Keep the number in the enum value, the field
                    // and the string the same when editing.
                    case RamParameterType.Sensor2Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2")); break;
                    // Third input, Config_In_3, encoded by InSensorGetBuffer just like the others.
                    case RamParameterType.Sensor3Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3")); break;
                    // Fourth input. Every input case calls the same InSensorGetBuffer, so a change
                    // to that method affects all twenty cases at once.
                    case RamParameterType.Sensor4Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4")); break;
                    // Fifth input, Config_In_5, encoded in the same way.
                    case RamParameterType.Sensor5Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5")); break;
                    // Sixth input, Config_In_6.
                    case RamParameterType.Sensor6Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6")); break;
                    // Seventh input, Config_In_7.
                    case RamParameterType.Sensor7Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7")); break;
                    // Eighth input, Config_In_8. It is independent of the output sensor A8 used in
                    // the OutputConfig block, which goes through OutSensorGetBuffer.
                    case RamParameterType.Sensor8Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8")); break;
                    // Ninth input, Config_In_9.
                    case RamParameterType.Sensor9Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9")); break;
                    // Tenth input. From here the index has two digits, and the string must match
                    // the field name exactly, as in "Config_In_10".
                    case RamParameterType.Sensor10Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10")); break;
                    // Eleventh input, Config_In_11.
                    case RamParameterType.Sensor11Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11")); break;
                    // Twelfth input, Config_In_12.
                    case RamParameterType.Sensor12Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12")); break;
                    // Thirteenth input, Config_In_13.
                    case RamParameterType.Sensor13Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13")); break;
                    // Fourteenth input, Config_In_14.
                    case RamParameterType.Sensor14Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14")); break;
                    // Fifteenth input, Config_In_15.
                    case RamParameterType.Sensor15Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15")); break;
                    // Sixteenth input, Config_In_16.
                    case RamParameterType.Sensor16Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16")); break;
                    // Seventeenth input, Config_In_17.
                    case RamParameterType.Sensor17Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17")); break;
                    // Eighteenth input, Config_In_18.
                    case RamParameterType.Sensor18Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18")); break;
                    // Nineteenth input, Config_In_19.
                    case RamParameterType.Sensor19Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19")); break;
                    // Twentieth and last input handled here. A 21st input needs a new
                    // RamParameterType value, a matching IOSensors field and a new case. Until all
                    // three exist, such a request falls into the default case and returns null.
                    case RamParameterType.Sensor20Config: b.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20")); break;

                    // Interface configuration is one block from its own builder. The cases from
                    // here to LogConfig each append a single builder result and add no scaling or
                    // extra bytes of their own.
                    case RamParameterType.InterfaceConfig: b.Add(InterfaceGetBuffer()); break;
                    // The three secondary dashboard screens each have their own enum value and
                    // their own builder, so each is requested and encoded separately, not as one
                    // combined block.
                    case RamParameterType.Dashboard_Secondary_1: b.Add(DashSecondary_1_GetBuffer()); break;
                    case RamParameterType.Dashboard_Secondary_2: b.Add(DashSecondary_2_GetBuffer()); break;
                    case RamParameterType.Dashboard_Secondary_3: b.Add(DashSecondary_3_GetBuffer()); break;
                    // CAN settings block, appended as returned by its builder.
                    case RamParameterType.CanSettings: b.Add(CanSettingsGetBuffer()); break;
                    // Sensor settings as a whole block. This is separate from the per-input cases
                    // above, which each encode a single Config_In_N.
                    case RamParameterType.SensorsSettings: b.Add(SensorsSettingsGetBuffer()); break;
                    // LogConfig goes to DataloggerGetBuffer. The FTManager_DataloggerSettings case
                    // further down uses a different builder, DataloggerFTManagerSettingsGetBuffer,
                    // so the two datalogger requests produce different buffers.
                    case RamParameterType.LogConfig: b.Add(DataloggerGetBuffer()); break;
                    // Scalar settings are sent as a 16-bit integer in units of 0.1. The value is
                    // divided by 0.1 and passed to Convert.ToInt16, which rounds to the nearest
                    // integer, ties to even. For example 12.5 gives 125. 0.3 / 0.1 is
                    // 2.9999999999999996 in floating point, and rounding still gives 3 where
                    // truncation would give 2. The range that fits is about -3276.8 to 3276.7;
                    // beyond it Convert.ToInt16 throws OverflowException, which the catch wraps.
                    case RamParameterType.InjFastAdjustA: b.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1)); break;
                    // Same tenth-unit encoding as the A value, applied to Inj_FastAdjust_B: a
                    // value of 7.5 becomes 75, and anything that rounds past 32767 throws.
                    case RamParameterType.InjFastAdjustB: b.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1)); break;
                    // The tenth-unit encoding keeps the sign, since Int16 is signed. A value of
                    // -2.5 gives -25, and -3276.8 gives -32768, the smallest value that fits. This
                    // adjustment is read from IgnTables, while the two above come from InjTables.
                    case RamParameterType.IgnFastAdjust: b.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1)); break;

                    // Tables go through EcuTableGetBuffer with three arguments: the table object
                    // from Ajuste, a name string, and three EcuTable.ValueTypeEnum values in a
                    // fixed order. For this legacy MAP table they are M_1, M_1000, M_1000. Since
                    // each case repeats its own triple, changing the argument order here changes
                    // only this table and no other.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The B copy of the legacy MAP table uses the same triple as the A copy. The
                    // two are kept apart only by their enum value, their table field and their
                    // name string.
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); break;
                    // In the legacy TPS tables the second argument is M_10, where the MAP tables
                    // above pass M_1000. The first argument, M_1, and the third, M_1000, stay the
                    // same. Most MAP/TPS table pairs in this switch show the same difference in
                    // the second argument.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    // B copy of the legacy TPS table, with a triple identical to the A copy.
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The legacy auxiliary RPM table passes M_1 for both the first and the second
                    // argument and M_10 last, unlike the main tables, which end with M_1000.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;

                    // The current main MAP tables use the same triple as their legacy forms, M_1,
                    // M_1000, M_1000, but read different fields, Inj_MainMap_A_Table and
                    // Inj_MainMap_B_Table. Legacy and current tables are separate RamParameterType
                    // values, and one is never built in place of the other.
                    case RamParameterType.Inj_Main_MAP_TableA: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); break;
                    // B copy of the current main MAP table, with the same triple as the A copy.
                    case RamParameterType.Inj_Main_MAP_TableB: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The current main TPS tables match their legacy triple: M_1, M_10, M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    // B copy of the current main TPS table.
                    case RamParameterType.Inj_Main_TPS_TableB: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The TPS idle table passes M_1 as its second argument, where the main TPS
                    // tables pass M_10, and keeps M_1000 last.
                    case RamParameterType.Inj_TPSIdle_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The auxiliary MAP table keeps M_1000 as its second argument, like the main
                    // MAP tables, but ends with M_10 where they end with M_1000.
                    case RamParameterType.Inj_Aux_MAP_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // The auxiliary TPS table passes M_1, M_10, M_10, matching the TPS pattern for
                    // the second argument.
                    case RamParameterType.Inj_Aux_TPS_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The engine temperature and air temperature auxiliary tables that follow
                    // share the triple M_1, M_10, M_10 with the auxiliary TPS table.
                    case RamParameterType.Inj_Aux_EngineTemp_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Same triple as the engine temperature table above.
                    case RamParameterType.Inj_Aux_AirTemp_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The field and the string are both spelled Inj_FirtPulse_Table and are used
                    // as they stand. The third argument is M_1, unlike its neighbours, which end
                    // with M_10.
                    case RamParameterType.Inj_FirstPulse_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); break;
                    // The engine start table passes M_1, M_10, M_10.
                    case RamParameterType.Inj_EngineStart_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The post-start enrichment table is the first in this run whose first
                    // argument is not M_1. It passes M_10, M_1, M_10.
                    case RamParameterType.Inj_Enrich_PostStart_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The cylinder trim tables differ in their first argument: M_1 for RPM here,
                    // M_1000 for MAP and M_100 for time below. All three keep M_1 second and M_10
                    // third.
                    case RamParameterType.Inj_CylinderTrim_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Cylinder trim by MAP moves M_1000 to the first argument. Most other MAP
                    // tables in this switch pass it as the second argument.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Cylinder trim by time passes M_100 first. Time tables elsewhere in this
                    // switch mostly pass M_100 as the second argument.
                    case RamParameterType.Inj_CylinderTrim_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, "Inj_CylinderTrim_Time_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The fast pulse and decay pulse tables share the triple M_10, M_1, M_1000.
                    case RamParameterType.Inj_FastInjectPulse_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Same triple as the fast pulse table above.
                    case RamParameterType.Inj_DecayInjectPulse_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The dead time tables pass M_100 as the second argument and M_1000 last. A
                    // and B share that triple.
                    case RamParameterType.Inj_DeadTime_TableA: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // B copy of the dead time table.
                    case RamParameterType.Inj_DeadTime_TableB: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Inj_Fase is used as it stands for enum value, field and string. Its triple
                    // is M_1, M_1, M_10.
                    case RamParameterType.Inj_Fase: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The lambda target tables follow the MAP/TPS pattern in the second argument,
                    // M_1000 against M_10, and both end with M_1000.
                    case RamParameterType.Inj_Map_Lambda_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); break;
                    // TPS lambda table: M_1, M_10, M_1000.
                    case RamParameterType.Inj_Tps_Lambda_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The closed-loop tables come in A/B pairs for MAP and TPS. MAP uses M_1,
                    // M_1000, M_10 and TPS uses M_1, M_10, M_10, so they differ only in the second
                    // argument.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // B copy of the closed-loop MAP table.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableB: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // Closed-loop TPS, A copy.
                    case RamParameterType.Inj_ClosedLoop_TPS_TableA: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Closed-loop TPS, B copy.
                    case RamParameterType.Inj_ClosedLoop_TPS_TableB: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The lambda limit tables use the same MAP/TPS triples as the closed-loop
                    // tables above.
                    case RamParameterType.Inj_LambdaLimitsMap_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // Lambda limits by TPS: M_1, M_10, M_10.
                    case RamParameterType.Inj_LambdaLimitsTps_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The lambda time table passes M_100 second, like the other time tables, and
                    // M_1000 third.
                    case RamParameterType.Inj_Lambda_Time_Tbl: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The RPM stage table passes M_1, M_1, M_1000. The time stage table below
                    // moves M_100 to the first argument.
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Time stage table: M_100, M_1, M_1000.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The time limits table passes M_1, M_100, M_10.
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // The flex-fuel main MAP table passes M_1000 first and M_10 second, the
                    // reverse of the main injection MAP tables. Its MAP and TPS forms share M_10
                    // in the second and third arguments and differ in the first, M_1000 against
                    // M_10.
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Flex-fuel main TPS table: M_10 in all three arguments.
                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The flex-fuel start prime and fast tables share M_1, M_10, M_10.
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Same triple as the start prime table.
                    case RamParameterType.Inj_FlexFuel_Fast_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The flex-fuel lambda tables keep the first-argument difference, M_1000 for
                    // MAP and M_10 for TPS, and both end with M_1000.
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Flex-fuel lambda TPS table: M_10, M_10, M_1000.
                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;

                    // Automatic gearbox tables are read from FuncTables, not InjTables. The gear
                    // change and lockup tables end with M_1, and the pressure and accumulator
                    // tables end with M_10.
                    case RamParameterType.AutoGBox_GearChange_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, "AutoGearbox_GearChange_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); break;
                    // Line pressure and its two trims below share M_1, M_10, M_10.
                    case RamParameterType.AutoGBox_LnPres_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, "AutoGearbox_LinePress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Temperature trim of the line pressure, with the same triple as the line
                    // pressure table.
                    case RamParameterType.AutoGBox_LnPres_TTrim_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, "AutoGearbox_LinePress_TempTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Change trim of the line pressure, with the same triple.
                    case RamParameterType.AutoGBox_LnPres_CTrim_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, "AutoGearbox_LinePress_ChangeTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The accumulator table uses the same triple as the line pressure tables.
                    case RamParameterType.AutoGBox_Accumulator_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, "AutoGearbox_Accumulator_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The string here is AutoGearbox_Lockup_Table while the field is Lockup_Table,
                    // so the field name and the string do not match one to one in this case. The
                    // triple ends with M_1, like the gear change table.
                    case RamParameterType.Lockup_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); break;

                    // The ProNitro tables are spread over InjTables, IgnTables and FuncTables.
                    // Table A passes M_1, M_1, M_1000.
                    case RamParameterType.Inj_ProN_TableA: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The ProNitro pressure table passes M_1, M_10, M_10.
                    case RamParameterType.Inj_ProN_Press_Tbl: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The cylinder and ignition ProNitro tables share M_1, M_1, M_10.
                    case RamParameterType.Inj_ProN_Cylinder_Tbl: b.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The ignition ProNitro table is read from IgnTables.
                    case RamParameterType.Ign_ProN_Tbl: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The stage time table ends with M_100, while the stage RPM table below ends
                    // with M_1.
                    case RamParameterType.ProN_Stages_Time_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100)); break;
                    // Stage RPM table: M_1 in all three arguments.
                    case RamParameterType.ProN_Stages_RPM_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); break;
                    // The injection-off and ignition-off tables share M_1, M_1, M_100.
                    case RamParameterType.ProNitro_Inj_Off_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100)); break;
                    // Same triple as the injection-off table above.
                    case RamParameterType.ProNitro_Ign_Off_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100)); break;

                    // The legacy ignition tables follow the injection pattern: M_1000 second for
                    // MAP, M_10 second for TPS, and M_10 last throughout.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Legacy ignition auxiliary MAP table: M_1, M_1000, M_10.
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // Legacy ignition auxiliary TPS table: M_1, M_10, M_10.
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;

                    // The current ignition main and auxiliary tables differ only in their second
                    // argument, M_1000 for MAP and M_10 for TPS, and all end with M_10.
                    case RamParameterType.Ign_Main_MAP_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // Ignition main TPS table.
                    case RamParameterType.Ign_Main_TPS_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Ignition auxiliary MAP table.
                    case RamParameterType.Ign_Aux_MAP_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // Ignition auxiliary TPS table.
                    case RamParameterType.Ign_Aux_TPS_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The temperature corrections share M_1, M_10, M_10 with the TPS tables.
                    case RamParameterType.Ign_Aux_EngineTemp_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Air temperature counterpart of the engine temperature table above.
                    case RamParameterType.Ign_Aux_AirTemp_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Ignition cylinder trim passes M_1, M_1, M_10. Its time form below moves
                    // M_100 to the first argument, just as the injection cylinder trim does.
                    case RamParameterType.Ign_CylinderTrim_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Ignition cylinder trim by time: M_100, M_1, M_10.
                    case RamParameterType.Ign_CylinderTrim_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, "Ign_CylinderTrim_Time_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;

                    // The dwell table passes M_1, M_100, M_1000.
                    case RamParameterType.Ign_Dwell_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;

                    // The rotary split tables use the MAP/TPS second-argument pattern, M_1000
                    // against M_10.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // Rotary split TPS table.
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;

                    // Of the two dwell voltage tables, the MAP one passes M_1000 first and the RPM
                    // one passes M_1 first. Both keep M_100 and M_1000 after that.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Dwell voltage by RPM.
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;

                    // The energy table passes M_1, M_1000, M_1.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1)); break;

                    // The field is Ign_Startup_Temp_Table while the case value is
                    // Ign_Startup_Table. The string follows the field.
                    case RamParameterType.Ign_Startup_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The ignition flex-fuel tables use the same triples as the injection
                    // flex-fuel main tables: M_1000 or M_10 first, then M_10, M_10.
                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Ignition flex-fuel TPS table: M_10 in all three arguments.
                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The mechanical fuel stages table passes M_1, M_1, M_10.
                    case RamParameterType.Ign_MechFuel_Stages_Table: b.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;

                    // The time-based function tables pass M_100 second. The last argument
                    // separates limiter-style tables, which end with M_1, from retard and
                    // enrichment tables, which end with M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // Time retard table: M_1, M_100, M_10.
                    case RamParameterType.Time_TimingRetard_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Time enrichment table: M_1, M_100, M_10.
                    case RamParameterType.Time_Enrichment_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // The nitro RPM and speed control tables pass M_1, M_1, M_10. The time control
                    // table passes M_100 second.
                    case RamParameterType.Nitro_RPM_Ctrl_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro time control table.
                    case RamParameterType.Nitro_Time_Ctrl_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro speed control table.
                    case RamParameterType.Nitro_Speed_Ctrl_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The boost control tables follow the same three shapes as the nitro control
                    // tables above.
                    case RamParameterType.Boost_RPM_Ctrl_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Boost time control table.
                    case RamParameterType.Boost_Time_Ctrl_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Boost speed control table.
                    case RamParameterType.Boost_Speed_Ctrl_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The two-step spool table passes M_1000 second.
                    case RamParameterType.Two_Step_Spool_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // The nitro timing retard table passes M_1, M_1, M_10.
                    case RamParameterType.Nitro_TimingRetard_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro enrichment uses the MAP/TPS pattern: M_1000 second for MAP, M_10 for
                    // TPS.
                    case RamParameterType.Nitro_Enrichment_MAP_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro enrichment TPS table.
                    case RamParameterType.Nitro_Enrichment_TPS_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The ETC slew and reference tables and both idle target position tables share
                    // M_1, M_10, M_10.
                    case RamParameterType.ETC_Slew_Control_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // ETC reference control table.
                    case RamParameterType.ETC_Ref_Control_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Idle target position table.
                    case RamParameterType.Idle_Target_Pos_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Idle target position table in its ETC form. It is a separate field and enum
                    // value, not a switch inside one table.
                    case RamParameterType.Idle_Target_Pos_ETC_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The post-start position table passes M_1 second, unlike the target position
                    // tables above.
                    case RamParameterType.Idle_PostStart_Pos_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The idle target RPM table passes M_1, M_10, M_1. The post-start RPM table
                    // below passes M_1 in all three arguments.
                    case RamParameterType.Idle_Target_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); break;
                    // Post-start RPM table.
                    case RamParameterType.Idle_PostStart_RPMTable: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); break;
                    // The field and string carry the NEW suffix while the case value does not.
                    // Gear retard passes M_1, M_1, M_10.
                    case RamParameterType.Gear_Retard_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, "Func_GearRetard_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The crankshaft and driveshaft timer tables all pass M_100 second. Value
                    // tables end with M_10, and RPM, speed and limiter tables end with M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Crankshaft timer RPM table: ends with M_1.
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // The driveshaft value tables come as Sup and Inf pairs that share one triple.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Inf counterpart of the Sup value table.
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Driveshaft RPM Sup table.
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // Driveshaft RPM Inf table.
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // Driveshaft rev limiter RPM table.
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // Gear enrichment, NEW field, with the same triple as gear retard.
                    case RamParameterType.Gear_Enrich_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, "Func_GearEnrich_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Driveshaft speed Sup table.
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // Driveshaft speed Inf table.
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // Driveshaft speed limiter table.
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // Gear change enrichment passes M_100 second, unlike gear enrichment, which
                    // passes M_1.
                    case RamParameterType.Gear_Change_Enrichment_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, "Func_GearChangeEnrichment_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // The PWM-based nitro tables share M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // PWM-based nitro retard table.
                    case RamParameterType.Nitro_PWMBased_Retard_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The cut tables share M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // Driveshaft rev limiter cut table.
                    case RamParameterType.DrvShf_Time_RevLim_Cut: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // Driveshaft speed limiter cut table.
                    case RamParameterType.DrvShf_Time_SpdLim_Cut: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // The wastegate strings carry a Func_ prefix that the field names do not have.
                    // Target tables end with M_1000.
                    case RamParameterType.Wstgt_Target_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The wastegate dead time table passes M_100, M_1000, M_100.
                    case RamParameterType.Wstgt_DeadTime_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100)); break;
                    // Wastegate target RPM table: M_1, M_1, M_1000.
                    case RamParameterType.Wstgt_Target_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The generic PWM output MAP table passes M_1, M_1000, M_10.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // There are ten per-gear wastegate time tables, G1 to G10, each its own case
                    // with the triple M_1, M_100, M_1000. Supporting an eleventh gear would need a
                    // new enum value, field and case.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 2 time table.
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 3.
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 4.
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 5.
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 6.
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 7.
                    case RamParameterType.WstgtCtrl_Tar_G7_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, "Wstgt_Target_Gear_7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 8.
                    case RamParameterType.WstgtCtrl_Tar_G8_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, "Wstgt_Target_Gear_8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 9.
                    case RamParameterType.WstgtCtrl_Tar_G9_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, "Wstgt_Target_Gear_9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 10, the last of the wastegate time tables.
                    case RamParameterType.WstgtCtrl_Tar_G10_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, "Wstgt_Target_Gear_10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The wheelie tables pass M_10 first and M_100 second. Retard tables end with
                    // M_10 and cut tables end with M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Yaw rate retard table.
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Height cut table: ends with M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // Yaw rate cut table.
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); break;
                    // The ten per-gear wastegate RPM tables pass M_1, M_1, M_1000. They differ
                    // from the time tables only in the second argument.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 2 RPM table.
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 3.
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 4.
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 5.
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 6.
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 7.
                    case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, "Wstgt_Target_Gear_7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 8.
                    case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, "Wstgt_Target_Gear_8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 9.
                    case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, "Wstgt_Target_Gear_9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 10.
                    case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, "Wstgt_Target_Gear_10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The hard cut RPM table passes M_1, M_10, M_1.
                    case RamParameterType.HardCut_RPM_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); break;
                    // The auxiliary pump table passes M_1, M_10, M_100.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100)); break;
                    // The line lock table passes M_1, M_10, M_10.
                    case RamParameterType.LineLock_PWM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The maximum throttle table passes M_1, M_100, M_10.
                    case RamParameterType.MaxThrottlePos_Limit_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear change retard, NEW field, with the same triple as gear change
                    // enrichment.
                    case RamParameterType.Gear_Change_Retard_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, "Gear_Change_Retard_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // The Eletro1 duty table passes M_1, M_10, M_10. The name is used as it
                    // stands.
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The 18 traction control tables all pass M_10 first and M_10 last. The 6 time
                    // tables pass M_100 second, and the 6 RPM and 6 speed tables pass M_1 second.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction time table 2.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction time table 3.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction time table 4.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction time table 5.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction time table 6.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction RPM tables 1 to 6: M_10, M_1, M_10.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction RPM table 2.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction RPM table 3.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction RPM table 4.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction RPM table 5.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction RPM table 6.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction speed tables, with the same triple as the RPM tables.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction speed table 2.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction speed table 3.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction speed table 4.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction speed table 5.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Traction speed table 6.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The flex-fuel wastegate table and the maximum pressure alert table end with
                    // M_1000, while the flex-fuel generic PWM table ends with M_10.
                    case RamParameterType.FlexFuel_WsgtControl_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Flex-fuel generic PWM table.
                    case RamParameterType.FlexFuel_GenPWM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Flex-fuel maximum pressure alert table.
                    case RamParameterType.Alerts_FlexFuel_MaxP_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The second nitro stage's control tables repeat the first stage's triples.
                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro2 speed control table.
                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro2 time control table: M_100 second.
                    case RamParameterType.Nitro2_Time_Ctrl_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro2 timing retard table, with a lower-case r in the field name.
                    case RamParameterType.Nitro2_TimingRetard_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro2 enrichment MAP table: M_1000 second.
                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro2 enrichment TPS table.
                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro2 PWM-based enrichment table.
                    case RamParameterType.Nitro2_PWMBased_Enrichment: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro2 PWM-based retard table.
                    case RamParameterType.Nitro2_PWMBased_Retard: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The VVTI MAP tables pass M_1000 first. The TPS tables pass M_10 first. All
                    // four pass M_1 second and M_10 last.
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Intake target TPS table.
                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Exhaust target MAP table. The spelling Exaust is used as it stands.
                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Exhaust target TPS table.
                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The wastegate speed target table passes M_1, M_1, M_1000.
                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The second wastegate controller's tables repeat the first controller's
                    // triples. Some of its strings carry the Func_ prefix and others do not.
                    case RamParameterType.WstgtCtrl2_Tar_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, "Func_Wstgt2_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Wastegate2 time target table.
                    case RamParameterType.WstgtCtrl2_Tar_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table, "Func_Wstgt2_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Wastegate2 speed target table.
                    case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, "Wstgt2_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Wastegate2 dead time table: M_100, M_1000, M_100.
                    case RamParameterType.WstgtCtrl2_DeadTime_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table, "Func_Wstgt2_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100)); break;
                    // Wastegate2 per-gear time tables G1 to G10: M_1, M_100, M_1000.
                    case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, "Wstgt2_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 2.
                    case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, "Wstgt2_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 3.
                    case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, "Wstgt2_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 4.
                    case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, "Wstgt2_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 5.
                    case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, "Wstgt2_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 6.
                    case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, "Wstgt2_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 7.
                    case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, "Wstgt2_Target_Gear_7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 8.
                    case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, "Wstgt2_Target_Gear_8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 9.
                    case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, "Wstgt2_Target_Gear_9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 10.
                    case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, "Wstgt2_Target_Gear_10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Wastegate2 per-gear RPM tables G1 to G10: M_1, M_1, M_1000.
                    case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, "Wstgt2_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 2.
                    case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, "Wstgt2_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 3.
                    case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, "Wstgt2_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 4.
                    case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, "Wstgt2_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 5.
                    case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, "Wstgt2_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 6.
                    case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, "Wstgt2_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 7.
                    case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, "Wstgt2_Target_Gear_7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 8.
                    case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, "Wstgt2_Target_Gear_8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 9.
                    case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, "Wstgt2_Target_Gear_9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 10.
                    case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, "Wstgt2_Target_Gear_10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The ALS opening table passes M_1, M_1, M_10.
                    case RamParameterType.ALS_Opening_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.ALS_Opening_Table, "ALS_Opening_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // The hard cut gear table passes M_1 in all three arguments.
                    case RamParameterType.HardCut_Gear_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_Gear_Table, "HardCut_Gear_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); break;
                    // The minimum oil pressure alert table passes M_1, M_1, M_1000.
                    case RamParameterType.Alerts_MinOilPress_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, "Alert_MinOilPress_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The EGate target tables follow the wastegate triples: M_1 second for RPM and
                    // speed, M_100 second for time, and M_1000 last.
                    case RamParameterType.Egate_Tar_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_RPM_Table, "Func_EGate_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // EGate target time table.
                    case RamParameterType.Egate_Tar_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Time_Table, "Func_EGate_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // EGate target speed table.
                    case RamParameterType.Egate_Tar_Speed_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Speed_Table, "Func_EGate_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The EGate TPS correction table passes M_1, M_10, M_10.
                    case RamParameterType.Egate_Corr_TPS_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Correction_TPS_Table, "Func_Egate_Correction_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // EGate per-gear time tables G1 to G10: M_1, M_100, M_1000.
                    case RamParameterType.Egate_Tar_G1_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, "Func_EGate_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 2.
                    case RamParameterType.Egate_Tar_G2_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, "Func_EGate_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 3.
                    case RamParameterType.Egate_Tar_G3_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, "Func_EGate_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 4.
                    case RamParameterType.Egate_Tar_G4_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, "Func_EGate_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 5.
                    case RamParameterType.Egate_Tar_G5_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, "Func_EGate_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 6.
                    case RamParameterType.Egate_Tar_G6_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, "Func_EGate_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 7.
                    case RamParameterType.Egate_Tar_G7_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, "Func_EGate_Target_Gear_7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 8.
                    case RamParameterType.Egate_Tar_G8_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, "Func_EGate_Target_Gear_8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 9.
                    case RamParameterType.Egate_Tar_G9_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, "Func_EGate_Target_Gear_9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 10.
                    case RamParameterType.Egate_Tar_G10_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, "Func_EGate_Target_Gear_10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); break;
                    // EGate per-gear RPM tables G1 to G10: M_1, M_1, M_1000.
                    case RamParameterType.Egate_Tar_G1_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, "Func_EGate_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 2.
                    case RamParameterType.Egate_Tar_G2_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, "Func_EGate_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 3.
                    case RamParameterType.Egate_Tar_G3_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, "Func_EGate_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 4.
                    case RamParameterType.Egate_Tar_G4_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, "Func_EGate_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 5.
                    case RamParameterType.Egate_Tar_G5_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, "Func_EGate_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 6.
                    case RamParameterType.Egate_Tar_G6_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, "Func_EGate_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 7.
                    case RamParameterType.Egate_Tar_G7_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, "Func_EGate_Target_Gear_7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 8.
                    case RamParameterType.Egate_Tar_G8_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, "Func_EGate_Target_Gear_8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 9.
                    case RamParameterType.Egate_Tar_G9_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, "Func_EGate_Target_Gear_9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // Gear 10.
                    case RamParameterType.Egate_Tar_G10_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, "Func_EGate_Target_Gear_10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); break;
                    // The EGate position-by-RPM table ends with M_100, where the target tables end
                    // with M_1000.
                    case RamParameterType.EGateCtrl_Target_Position_RPM: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, "Func_EGateCtrl_Target_Position_RPM", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100)); break;
                    // The EGate1 and EGate2 flow tables share M_1, M_100, M_100.
                    case RamParameterType.EGate1Ctrl_Flow_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, "Func_EGate1Ctrl_Flow_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100)); break;
                    // EGate2 flow table.
                    case RamParameterType.EGate2Ctrl_Flow_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, "Func_EGate2Ctrl_Flow_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100)); break;
                    // There are eleven ETC opening tables, GN plus G1 to G10, and all pass M_1,
                    // M_10, M_10.
                    case RamParameterType.ETC_Open_GN_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, "ETC_Open_GN_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 1 ETC opening table.
                    case RamParameterType.ETC_Open_G1_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, "ETC_Open_G1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 2.
                    case RamParameterType.ETC_Open_G2_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, "ETC_Open_G2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 3.
                    case RamParameterType.ETC_Open_G3_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, "ETC_Open_G3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 4.
                    case RamParameterType.ETC_Open_G4_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, "ETC_Open_G4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 5.
                    case RamParameterType.ETC_Open_G5_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, "ETC_Open_G5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 6.
                    case RamParameterType.ETC_Open_G6_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, "ETC_Open_G6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 7.
                    case RamParameterType.ETC_Open_G7_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, "ETC_Open_G7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 8.
                    case RamParameterType.ETC_Open_G8_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, "ETC_Open_G8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 9.
                    case RamParameterType.ETC_Open_G9_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, "ETC_Open_G9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 10.
                    case RamParameterType.ETC_Open_G10_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, "ETC_Open_G10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The EGate initial position table passes M_1, M_1000, M_100.
                    case RamParameterType.EGate_PosInit_Tar_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_PosInit_Target_Table, "EGate_PosInit_Target_Tbl", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100)); break;
                    case RamParameterType.EGate_P_Var_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_P_Var_Table, "EGate_P_Var_Tbl", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); break;
                    case RamParameterType.EGate_I_Var_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_I_Var_Table, "EGate_I_Var_Tbl", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); break;
                    // EGate D table: ends with M_100.
                    case RamParameterType.EGate_D_Var_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_D_Var_Table, "EGate_D_Var_Tbl", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100)); break;
                    // Both nitro stages' MAP control tables pass M_1, M_1000, M_10.
                    case RamParameterType.Nitro2_MAP_Ctrl_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, "Nitro2_MAP_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro1 MAP control table.
                    case RamParameterType.Nitro1_MAP_Ctrl_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, "Nitro1_MAP_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // Boost per-gear time tables, gears 1 to 10: M_1, M_100, M_10.
                    case RamParameterType.Boost_Gear1_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_Time_Table, "Boost_Gear1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 2.
                    case RamParameterType.Boost_Gear2_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_Time_Table, "Boost_Gear2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 3.
                    case RamParameterType.Boost_Gear3_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_Time_Table, "Boost_Gear3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 4.
                    case RamParameterType.Boost_Gear4_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_Time_Table, "Boost_Gear4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 5.
                    case RamParameterType.Boost_Gear5_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_Time_Table, "Boost_Gear5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 6.
                    case RamParameterType.Boost_Gear6_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_Time_Table, "Boost_Gear6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 7.
                    case RamParameterType.Boost_Gear7_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_Time_Table, "Boost_Gear7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 8.
                    case RamParameterType.Boost_Gear8_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_Time_Table, "Boost_Gear8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 9.
                    case RamParameterType.Boost_Gear9_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_Time_Table, "Boost_Gear9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 10.
                    case RamParameterType.Boost_Gear10_Time_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_Time_Table, "Boost_Gear10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Boost per-gear RPM tables, gears 1 to 10: M_1, M_1, M_10.
                    case RamParameterType.Boost_Gear1_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_RPM_Table, "Boost_Gear1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 2.
                    case RamParameterType.Boost_Gear2_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_RPM_Table, "Boost_Gear2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 3.
                    case RamParameterType.Boost_Gear3_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_RPM_Table, "Boost_Gear3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 4.
                    case RamParameterType.Boost_Gear4_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_RPM_Table, "Boost_Gear4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 5.
                    case RamParameterType.Boost_Gear5_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_RPM_Table, "Boost_Gear5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 6.
                    case RamParameterType.Boost_Gear6_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_RPM_Table, "Boost_Gear6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 7.
                    case RamParameterType.Boost_Gear7_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_RPM_Table, "Boost_Gear7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 8.
                    case RamParameterType.Boost_Gear8_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_RPM_Table, "Boost_Gear8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 9.
                    case RamParameterType.Boost_Gear9_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_RPM_Table, "Boost_Gear9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 10.
                    case RamParameterType.Boost_Gear10_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_RPM_Table, "Boost_Gear10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro1 per-gear RPM tables, gears 1 to 10: M_1, M_1, M_10.
                    case RamParameterType.Nitro1_Gear1_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, "Nitro1_Gear1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 2.
                    case RamParameterType.Nitro1_Gear2_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, "Nitro1_Gear2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 3.
                    case RamParameterType.Nitro1_Gear3_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, "Nitro1_Gear3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 4.
                    case RamParameterType.Nitro1_Gear4_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, "Nitro1_Gear4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 5.
                    case RamParameterType.Nitro1_Gear5_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, "Nitro1_Gear5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 6.
                    case RamParameterType.Nitro1_Gear6_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, "Nitro1_Gear6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 7.
                    case RamParameterType.Nitro1_Gear7_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, "Nitro1_Gear7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 8.
                    case RamParameterType.Nitro1_Gear8_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, "Nitro1_Gear8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 9.
                    case RamParameterType.Nitro1_Gear9_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, "Nitro1_Gear9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 10.
                    case RamParameterType.Nitro1_Gear10_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, "Nitro1_Gear10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro2 per-gear RPM tables start here and read the Nitro2 fields, with the
                    // same triple as Nitro1.
                    case RamParameterType.Nitro2_Gear1_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, "Nitro1_Gear1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 2.
                    case RamParameterType.Nitro2_Gear2_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, "Nitro2_Gear2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 3.
                    case RamParameterType.Nitro2_Gear3_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, "Nitro2_Gear3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 4.
                    case RamParameterType.Nitro2_Gear4_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, "Nitro2_Gear4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 5.
                    case RamParameterType.Nitro2_Gear5_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, "Nitro2_Gear5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 6.
                    case RamParameterType.Nitro2_Gear6_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, "Nitro2_Gear6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 7.
                    case RamParameterType.Nitro2_Gear7_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, "Nitro2_Gear7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 8.
                    case RamParameterType.Nitro2_Gear8_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, "Nitro2_Gear8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 9.
                    case RamParameterType.Nitro2_Gear9_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, "Nitro2_Gear9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 10.
                    case RamParameterType.Nitro2_Gear10_RPM_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, "Nitro2_Gear10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro1 per-gear time tables: M_1, M_100, M_10.
                    case RamParameterType.Nitro1_Gear1_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, "Nitro1_Gear1_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 2.
                    case RamParameterType.Nitro1_Gear2_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, "Nitro1_Gear2_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 3.
                    case RamParameterType.Nitro1_Gear3_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, "Nitro1_Gear3_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 4.
                    case RamParameterType.Nitro1_Gear4_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, "Nitro1_Gear4_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 5.
                    case RamParameterType.Nitro1_Gear5_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, "Nitro1_Gear5_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 6.
                    case RamParameterType.Nitro1_Gear6_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, "Nitro1_Gear6_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 7.
                    case RamParameterType.Nitro1_Gear7_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, "Nitro1_Gear7_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 8.
                    case RamParameterType.Nitro1_Gear8_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, "Nitro1_Gear8_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 9.
                    case RamParameterType.Nitro1_Gear9_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, "Nitro1_Gear9_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 10.
                    case RamParameterType.Nitro1_Gear10_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, "Nitro1_Gear10_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Nitro2 per-gear time tables, with the same triple as Nitro1.
                    case RamParameterType.Nitro2_Gear1_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, "Nitro2_Gear1_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 2.
                    case RamParameterType.Nitro2_Gear2_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, "Nitro2_Gear2_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 3.
                    case RamParameterType.Nitro2_Gear3_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, "Nitro2_Gear3_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 4.
                    case RamParameterType.Nitro2_Gear4_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, "Nitro2_Gear4_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 5.
                    case RamParameterType.Nitro2_Gear5_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, "Nitro2_Gear5_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 6.
                    case RamParameterType.Nitro2_Gear6_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, "Nitro2_Gear6_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 7.
                    case RamParameterType.Nitro2_Gear7_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, "Nitro2_Gear7_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 8.
                    case RamParameterType.Nitro2_Gear8_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, "Nitro2_Gear8_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 9.
                    case RamParameterType.Nitro2_Gear9_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, "Nitro2_Gear9_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // Gear 10.
                    case RamParameterType.Nitro2_Gear10_TIME_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, "Nitro2_Gear10_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // The EV torque tables all end with M_10. RPM, speed and open cell voltage
                    // pass M_1 second, and the pedal, voltage, charge and temperature tables pass
                    // M_10 second.
                    case RamParameterType.EV_Torque_PedalPos_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_PedalPos_Table, "EV_Torque_PedalPos_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV torque RPM table.
                    case RamParameterType.EV_Torque_RPM_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_RPM_Table, "EV_Torque_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV torque speed table.
                    case RamParameterType.EV_Torque_Speed_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_Speed_Table, "EV_Torque_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV torque open battery voltage table.
                    case RamParameterType.EV_Torque_OpenBatteryVoltage_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table, "EV_Torque_OpenBatteryVoltage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV torque battery SOC table.
                    case RamParameterType.EV_Torque_BatterySOC_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_BatterySOC_Table, "EV_Torque_BatterySOC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV torque open cell voltage table: M_1 second.
                    case RamParameterType.EV_Torque_OpenCellVoltage_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table, "EV_Torque_OpenCellVoltage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV torque battery temperature table.
                    case RamParameterType.EV_Torque_TempBattery_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempBattery_Table, "EV_Torque_TempBattery_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV torque inverter temperature table.
                    case RamParameterType.EV_Torque_TempInv_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempInv_Table, "EV_Torque_TempInv_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV torque motor temperature table.
                    case RamParameterType.EV_Torque_TempMotor_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempMotor_Table, "EV_Torque_TempMotor_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The EV regen tables mirror the torque tables' triples and add a brake
                    // pressure table.
                    case RamParameterType.EV_Regen_PedalPos_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_PedalPos_Table, "EV_Regen_PedalPos_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV regen RPM table.
                    case RamParameterType.EV_Regen_RPM_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_RPM_Table, "EV_Regen_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV regen speed table.
                    case RamParameterType.EV_Regen_Speed_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_Speed_Table, "EV_Regen_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // This case reads EV_Regen_OpenBatteryVoltage_Table, and its string is the
                    // same one used by the open cell voltage case two lines below.
                    case RamParameterType.EV_Regen_OpenBatteryVoltage_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_OpenBatteryVoltage_Table, "EV_Regen_OpenCellVoltage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV regen SOC table.
                    case RamParameterType.EV_Regen_BatterySOC_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_BatterySOC_Table, "EV_Regen_BatterySOC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV regen open cell voltage table.
                    case RamParameterType.EV_Regen_OpenCellVoltage_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table, "EV_Regen_OpenCellVoltage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV regen battery temperature table.
                    case RamParameterType.EV_Regen_TempBattery_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempBattery_Table, "EV_Regen_TempBattery_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV regen inverter temperature table.
                    case RamParameterType.EV_Regen_TempInv_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempInv_Table, "EV_Regen_TempInv_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV regen motor temperature table.
                    case RamParameterType.EV_Regen_TempMotor_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempMotor_Table, "EV_Regen_TempMotor_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV regen brake pressure table: M_1, M_10, M_10.
                    case RamParameterType.EV_Regen_BrakePress_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_BrakePres_Table, "EV_Regen_BrakePres_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // EV torque PWM output table: M_1, M_10, M_10.
                    case RamParameterType.EV_TorquePWMOut_Table: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_TorquePWMOut_Table, "EV_TorquePWMOut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The MAF limit tables follow the RPM/TPS/MAP pattern in the second argument:
                    // M_1, M_10, M_1000.
                    case RamParameterType.MAF_Lim_RPM_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_RPM_Table, "MAF_Lim_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // MAF limit TPS table.
                    case RamParameterType.MAF_Lim_TPS_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_TPS_Table, "MAF_Lim_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // MAF limit MAP table.
                    case RamParameterType.MAF_Lim_MAP_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_MAP_Table, "MAF_Lim_MAP_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // The ETC slew rate open and close tables share M_1, M_10, M_10.
                    case RamParameterType.ETC_SlewRate_Open_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_SlewRate_Open_Table, "ETC_SlewRate_Open_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // ETC slew rate close table.
                    case RamParameterType.ETC_SlewRate_Close_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_SlewRate_Close_Table, "ETC_SlewRate_Close_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // The WMI tables end with M_10. The second argument is M_1000 for MAP, M_100
                    // for time and lambda target, M_1 for RPM and EGT PWM compensation, and M_10
                    // otherwise.
                    case RamParameterType.WMI_Enrichement_MAP_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Enrichement_Map_Table, "WMI_Enrichement_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // WMI enrichment TPS table.
                    case RamParameterType.WMI_Enrichement_TPS_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Enrichement_TPS_Table, "WMI_Enrichement_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // WMI enrichment PWM table.
                    case RamParameterType.WMI_Enrichement_PWM_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Enrichement_PWM_Table, "WMI_Enrichement_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // WMI retard PWM table.
                    case RamParameterType.WMI_Retard_PWM_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Retard_PWM_Table, "WMI_Retard_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // WMI retard RPM table.
                    case RamParameterType.WMI_Retard_RPM_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Retard_RPM_Table, "WMI_Retard_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // WMI MAP table.
                    case RamParameterType.WMI_MAP_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Map_Table, "WMI_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // WMI time table.
                    case RamParameterType.WMI_Time_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Time_Table, "WMI_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // WMI air temperature table.
                    case RamParameterType.WMI_AirTemp_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_AirTemp_Table, "WMI_AirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // WMI EGT table.
                    case RamParameterType.WMI_EgtTemp_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_EgtTemp_Table, "WMI_EgtTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // WMI engine temperature compensation table.
                    case RamParameterType.WMI_Pwm_EngineTemp_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_EngineTemp_Table, "WMI_CompPwm_EngineTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // WMI air temperature compensation table.
                    case RamParameterType.WMI_Pwm_AirTemp_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_AirTemp_Table, "WMI_CompPwm_AirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // WMI EGT compensation table: M_1 second.
                    case RamParameterType.WMI_Pwm_EgtTemp_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_EgtTemp_Table, "WMI_CompPwm_EgtTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); break;
                    // WMI lambda target compensation table: M_100 second.
                    case RamParameterType.WMI_Pwm_LambdaTarget_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_LambdaTarget_Table, "WMI_CompPwm_LambdaTarget_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); break;
                    // The TCU torque tables pass M_10 second for TPS and M_1000 for MAP.
                    case RamParameterType.TCU_Torque_TPS_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TCU_Torque_TPS_Table, "TCU_Torque_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); break;
                    // TCU torque MAP table.
                    case RamParameterType.TCU_Torque_MAP_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.TCU_Torque_MAP_Table, "TCU_Torque_MAP_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); break;
                    // LED configuration is a block from its own builder, separate from the two LED
                    // bar tables that follow.
                    case RamParameterType.LedsConfig: b.Add(LedsConfigGetBuffer()); break;
                    // The LED bar colour and RPM tables pass M_1 in all three arguments.
                    case RamParameterType.LedBar_Color_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); break;
                    // The LED bar RPM table reads the NEW field.
                    case RamParameterType.LedBar_RPM_Tbl: b.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, "LedBar_RPM_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); break;
                    // Security configuration is a block appended as returned by its builder.
                    case RamParameterType.SecurityConfig: b.Add(SecurityConfigGetBuffer()); break;
                    // The FTManager datalogger settings have their own builder, distinct from the
                    // one used for LogConfig.
                    case RamParameterType.FTManager_DataloggerSettings: b.Add(DataloggerFTManagerSettingsGetBuffer()); break;
                    // From here the Ajuste.Config scalars are encoded inline. Dividing by 0.1
                    // stores tenths: 15 becomes 150, and 3276.8 or more throws OverflowException.
                    case RamParameterType.FastInjColdPercent: b.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1)); break;
                    // Tenth units. For example, 4.2 / 0.1 gives 41.99999999999999, which rounds to
                    // 42.
                    case RamParameterType.FastInjDeltaMaxTps_0: b.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1)); break;
                    // Tenth units, same range as above.
                    case RamParameterType.FastInjDeltaMaxTps_50: b.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1)); break;
                    // Tenth units for the decay dead zone.
                    case RamParameterType.InjDecay_TPS_DeadZone: b.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1)); break;
                    // Tenth units for the fast dead zone.
                    case RamParameterType.InjFast_TPS_DeadZone: b.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1)); break;
                    // Tenth units for the opening value.
                    case RamParameterType.P2P_ETC_Opening: b.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1)); break;
                    // The case is P2P_ETC_TimeOUT, but the property read is P2P_Timeout. It is
                    // divided by 0.001, so it is stored in thousandths: 1.5 becomes 1500. Only
                    // values up to about 32.767 fit; larger ones throw.
                    case RamParameterType.P2P_ETC_TimeOUT: b.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001)); break;
                    // No scaling is applied; the value is converted as it is. If it is a
                    // floating-point number, Convert.ToInt16 rounds it, so 850.6 becomes 851. A
                    // value outside -32768 to 32767 throws.
                    case RamParameterType.IdleControlSpeed: b.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed)); break;
                    // Tenth units for the first load compensation.
                    case RamParameterType.IdleEletro1LoadComp: b.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1)); break;
                    // Tenth units for the second load compensation.
                    case RamParameterType.IdleEletro2LoadComp: b.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1)); break;
                    // Unscaled: the frequency is stored as a whole number and must fit in Int16.
                    case RamParameterType.IdlePWMFrequency: b.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency)); break;
                    // Unscaled reaction level.
                    case RamParameterType.IdleReactionLevel: b.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel)); break;
                    // Tenth units: 25.5 gives 255.
                    case RamParameterType.IdleIgnMax: b.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1)); break;
                    // Tenth units. Negative values keep their sign: -5 gives -50.
                    case RamParameterType.IdleIgnMin: b.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1)); break;
                    // The case name mentions AC, but the property read is Config.IdleLoadRPMComp.
                    // It is stored unscaled.
                    case RamParameterType.IdleACLoadRPMComp: b.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp)); break;
                    // Reads Config.IdleLoadPosComp, stored in tenths.
                    case RamParameterType.IdleACLoadPERCComp: b.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1)); break;
                    // Tenth units for the minimum timing. Signed values are kept: -10 gives -100.
                    case RamParameterType.IgnitionMinTiming: b.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1)); break;
                    // Tenth units for the maximum timing.
                    case RamParameterType.IgnitionMaxTiming: b.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1)); break;
                    // Reads GearChangeRetardTPS, stored in tenths.
                    case RamParameterType.GearChangeTPSRetard: b.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1)); break;
                    // Any RamParameterType not listed above gives null instead of an exception.
                    // Callers must check for null before using the result, because an unknown or
                    // new enum value reaches this point without any error.
                    default: b = null; break;


                }
            }
            catch (Exception ex)
            {
                // Wraps the failure in a plain Exception whose message is "GetBuffer error in "
                // followed by the enum name, and keeps the original as InnerException. Callers
                // catching a specific type such as OverflowException will not match the outer
                // exception and have to look at InnerException.
                Exception e = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                // Throwing the new object gives it a fresh stack trace, while the original trace
                // stays available through InnerException.
                throw e;
            }
            // Returns the filled buffer, or null when the default case ran. An exception leaves
            // the method before this line, so there is no return value on failure.
            return b;
        }
    }
}
