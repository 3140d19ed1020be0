/*
 * Turns one RAM parameter into the byte buffer that carries it. The parameter is picked by an
 * Adjust.RamParameterType value. Each case reads the matching settings from Ajuste and hands them
 * to a serializer on this class: a block helper for configuration groups, OutSensorGetBuffer or
 * InSensorGetBuffer for input and output channels, or EcuTableGetBuffer with three ValueTypeEnum
 * arguments for tables. Three cases skip the helpers and scale a single number to Int16 here. A
 * value with no case yields null, and any exception from a helper or conversion is rethrown
 * wrapped, with the parameter name in its message.
 */
using Adjust = FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using static FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_144 : IConverter
    {
         /// <summary>
         /// Builds a new ByteArray on every call and keeps no state of its own between calls, so
         /// the result depends only on ramParameter and on what Ajuste holds at the moment of the
         /// call. Callers must handle two outcomes besides a filled buffer. One is null, for enum
         /// values that have no case. The other is a wrapped Exception, when serializing a known
         /// value fails.
         /// </summary>
         public ByteArray GetBuffer(Adjust.RamParameterType ramParameter)
        {
            // Starts empty so that each case only appends. For single-item cases the result is
            // just the helper's bytes; for OutputConfig it is the concatenation of thirty-two
            // channel blocks.
            ByteArray buffer = new ByteArray();
            // The try spans the whole switch, so a failure in any helper call, any Ajuste access
            // or any Int16 conversion is caught by the one handler below and reported with the
            // parameter that was being serialized.
            try
            {
                // Only one case runs per call, and every case ends in break, so no buffer ever
                // mixes two parameters. To add a RAM parameter you need a new case here. Without
                // it the value falls to default and the caller gets null instead of bytes.
                switch (ramParameter)
                {
                    // The engine configuration block is produced whole by ConfigGetBuffer; this
                    // method adds no framing or length of its own around it.
                    case (Adjust.RamParameterType.EngineConfig):
                        // The helper's result is appended to the empty buffer, so the returned
                        // bytes are exactly what ConfigGetBuffer produced.
                        buffer.Add(this.ConfigGetBuffer());
                        break;

                    // Output configuration is the only case that appends more than one item. The
                    // byte layout follows the call order exactly, so reordering, adding or
                    // dropping a call shifts the position of every later channel in the buffer.
                    case (Adjust.RamParameterType.OutputConfig):
                        // Each output channel goes through the same helper, together with a name
                        // string spelled like the Ajuste.IOSensors member it accompanies. The
                        // first group is A1 through A8, in ascending order.
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        // B1 through B8 follow the A1–A8 group directly, so B1 starts right after
                        // A8's block in the buffer.
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // Only C1 through C4 come here. C5 through C8 are held back until after
                        // the second A group, so the C channels are not contiguous in the buffer.
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // A9 through A16 come after C4, not after A8. A channel's position in the
                        // buffer is set by this sequence, not by its letter and number.
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // C5 through C8 close the list. The total is 8 A + 8 B + 4 C + 8 A + 4 C =
                        // 32 channel blocks in one buffer.
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        buffer.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));

                        // The break is reached only if all thirty-two calls succeed. A failure
                        // part-way through goes to the catch instead, and the partly filled buffer
                        // is discarded.
                        break;

                    // Each of the twenty input-sensor parameters, Sensor1Config through
                    // Sensor20Config, is a case of its own that serializes a single channel. This
                    // differs from outputs, which are all sent together under OutputConfig.
                    case (Adjust.RamParameterType.Sensor1Config):
                        // Sensor1Config maps to Config_In_1, and each later SensorNConfig follows
                        // the same number-for-number pairing.
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                        break;

                    // Same pattern as the case above, one number higher. A mismatched index here
                    // would put channel 2's settings under another parameter, so keep the enum
                    // number and the Config_In suffix equal.
                    case (Adjust.RamParameterType.Sensor2Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;

                    case (Adjust.RamParameterType.Sensor3Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;

                    case (Adjust.RamParameterType.Sensor4Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;

                    case (Adjust.RamParameterType.Sensor5Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;

                    case (Adjust.RamParameterType.Sensor6Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;

                    case (Adjust.RamParameterType.Sensor7Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;

                    case (Adjust.RamParameterType.Sensor8Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;

                    case (Adjust.RamParameterType.Sensor9Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;

                    // Sensor10Config through Sensor20Config continue the one-to-one mapping, each
                    // through InSensorGetBuffer with its own Config_In member and matching name.
                    case (Adjust.RamParameterType.Sensor10Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;

                    case (Adjust.RamParameterType.Sensor11Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;

                    case (Adjust.RamParameterType.Sensor12Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;

                    case (Adjust.RamParameterType.Sensor13Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;

                    case (Adjust.RamParameterType.Sensor14Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;

                    case (Adjust.RamParameterType.Sensor15Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;

                    case (Adjust.RamParameterType.Sensor16Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;

                    case (Adjust.RamParameterType.Sensor17Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;

                    case (Adjust.RamParameterType.Sensor18Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;

                    case (Adjust.RamParameterType.Sensor19Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;

                    case (Adjust.RamParameterType.Sensor20Config):
                        buffer.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;

                    // From here the parameters are whole configuration blocks, each produced by
                    // its own parameterless helper that reads the settings it needs itself.
                    case (Adjust.RamParameterType.InterfaceConfig):
                        // InterfaceGetBuffer takes no arguments, so anything it serializes has to
                        // come from state it reaches on its own.
                        buffer.Add(this.InterfaceGetBuffer());
                        break;

                    // Each of the three secondary dashboard parameters has a dedicated helper.
                    // They are separate cases, so a caller can request one dashboard page without
                    // the other two.
                    case (Adjust.RamParameterType.Dashboard_Secondary_1):
                        buffer.Add(this.DashSecondary_1_GetBuffer());
                        break;

                    case (Adjust.RamParameterType.Dashboard_Secondary_2):
                        buffer.Add(this.DashSecondary_2_GetBuffer());
                        break;

                    case (Adjust.RamParameterType.Dashboard_Secondary_3):
                        buffer.Add(this.DashSecondary_3_GetBuffer());
                        break;

                    // The CAN settings come from CanSettingsGetBuffer, and sensor-wide settings
                    // follow in the next case. Both are appended as single blocks.
                    case (Adjust.RamParameterType.CanSettings):
                        buffer.Add(this.CanSettingsGetBuffer());
                        break;

                    case (Adjust.RamParameterType.SensorsSettings):
                        buffer.Add(this.SensorsSettingsGetBuffer());
                        break;

                    // LogConfig goes through DataloggerGetBuffer. FTManager_DataloggerSettings,
                    // handled near the end of the switch, uses a separate helper,
                    // DataloggerFTManagerSettingsGetBuffer.
                    case (Adjust.RamParameterType.LogConfig):
                        buffer.Add(this.DataloggerGetBuffer());
                        break;

                    // The three fast-adjust cases are the only ones that encode a value inline.
                    // Dividing by 0.1 scales it by ten, and Convert.ToInt16 rounds the quotient to
                    // the nearest integer.
                    case (Adjust.RamParameterType.InjFastAdjustA):
                        // Example: 12.3 / 0.1 gives a double very close to 123, and
                        // Convert.ToInt16 rounds it to 123. The rounding absorbs the small
                        // floating-point error. An exact midpoint such as 24.5 rounds to the even
                        // 24. A value above 3276.7 or below -3276.8 leaves the Int16 range and
                        // throws OverflowException, which the catch below wraps.
                        buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                        break;

                    // Bank B uses the same tenfold scaling as bank A, so both fast adjustments
                    // share one resolution and one range.
                    case (Adjust.RamParameterType.InjFastAdjustB):
                        buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                        break;

                    // The ignition fast adjustment comes from IgnTables, not InjTables, but it is
                    // scaled and converted exactly like the two injection values above.
                    case (Adjust.RamParameterType.IgnFastAdjust):
                        // A negative value keeps its sign: -5.0 / 0.1 gives -50, which fits Int16
                        // and is appended as a negative short.
                        buffer.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                        break;

                    // From here most cases call EcuTableGetBuffer with a table from Ajuste, a name
                    // string, and three ValueTypeEnum values. The three values are positional
                    // arguments, so the same three values in a different order make a different
                    // call.
                    case (Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy):
                        // The Legacy main MAP tables pass M_1, M_1000, M_1000, the same triple as
                        // the current Inj_Main_MAP cases further down. Both generations therefore
                        // go through identical arguments.
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                        break;

                    // The TPS-based main tables differ from the MAP-based ones only in the second
                    // argument: M_10 here against M_1000 there. The TPS-named cases in this switch
                    // generally carry M_10 in that position.
                    case (Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    // The legacy auxiliary RPM table passes M_1 for both of its first two
                    // arguments and M_10 last. The per-cylinder RPM trim and the ignition legacy
                    // RPM table use the same combination.
                    case (Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The current main MAP tables A and B pass the same triple as their Legacy
                    // counterparts. Each is its own enum value and case, so both generations can
                    // be requested independently.
                    case (Adjust.RamParameterType.Inj_Main_MAP_TableA):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.Inj_Main_MAP_TableB):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                        break;

                    // The current TPS main tables A and B repeat the Legacy TPS triple, M_1, M_10,
                    // M_1000.
                    case (Adjust.RamParameterType.Inj_Main_TPS_TableA):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.Inj_Main_TPS_TableB):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    // The TPS idle table is the one TPS-named case that passes M_1, not M_10, as
                    // its second argument. Do not copy the general TPS pattern onto it.
                    case (Adjust.RamParameterType.Inj_TPSIdle_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The auxiliary MAP table keeps M_1000 in the second position, like the main
                    // MAP tables, but ends in M_10 where the main injection tables end in M_1000.
                    case (Adjust.RamParameterType.Inj_Aux_MAP_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Inj_Aux_TPS_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The engine-temperature and air-temperature auxiliary tables pass the same
                    // triple, M_1, M_10, M_10. So does the ignition pair of temperature tables
                    // further down.
                    case (Adjust.RamParameterType.Inj_Aux_EngineTemp_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Inj_Aux_AirTemp_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The table member is read as Inj_FirtPulse_Table, and the same spelling is
                    // used for the name string. The third argument is M_1, unlike the neighbouring
                    // injection tables.
                    case (Adjust.RamParameterType.Inj_FirstPulse_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                        break;

                    case (Adjust.RamParameterType.Inj_EngineStart_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // Post-start enrichment is one of the few tables whose first argument is not
                    // M_1. It passes M_10 there and M_1 second.
                    case (Adjust.RamParameterType.Inj_Enrich_PostStart_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The cylinder-trim pair differ only in where the non-M_1 value sits. The RPM
                    // table passes M_1, M_1, M_10, and the MAP table below moves M_1000 into the
                    // first position.
                    case (Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // This is a MAP-named table with M_1000 first rather than second. The rule
                    // that holds across the MAP-named cases here is that M_1000 sits in one of the
                    // first two positions.
                    case (Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Fast and decay injection pulse tables share one triple, M_10, M_1, M_1000,
                    // with M_10 leading.
                    case (Adjust.RamParameterType.Inj_FastInjectPulse_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.Inj_DecayInjectPulse_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Dead-time tables A and B are identical apart from the table and name. Their
                    // second argument is M_100, a value this switch otherwise passes mostly to the
                    // time-based tables.
                    case (Adjust.RamParameterType.Inj_DeadTime_TableA):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.Inj_DeadTime_TableB):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Inj_Fase uses the plain RPM-style triple, M_1, M_1, M_10. Its name string is
                    // the same as its member name, without a _Table suffix.
                    case (Adjust.RamParameterType.Inj_Fase):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The MAP- and TPS-keyed lambda target tables use the same triples as the main
                    // injection MAP and TPS tables: M_1000 or M_10 second, M_1000 last.
                    case (Adjust.RamParameterType.Inj_Map_Lambda_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.Inj_Tps_Lambda_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    // The lambda-limit tables end in M_10 rather than M_1000. Otherwise they keep
                    // the MAP/TPS split, with M_1000 and M_10 in the second position.
                    case (Adjust.RamParameterType.Inj_LambdaLimitsMap_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Inj_LambdaLimitsTps_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The lambda time table takes M_100 second. The time-stage table two cases
                    // below moves M_100 to the first position instead, so take the triple from the
                    // right case when cloning one.
                    case (Adjust.RamParameterType.Inj_Lambda_Time_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The time-stage table is the only case that opens with M_100. Its last
                    // argument, M_1000, matches the RPM-stage table just above.
                    case (Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", ValueTypeEnum.M_100, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The lambda time-limit table shares M_100 in the second position with the
                    // lambda time table, but ends in M_10.
                    case (Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The nitrous injection tables live in InjTables, the nitrous ignition table
                    // in IgnTables, and the stage and cut-off tables in FuncTables. One feature is
                    // served from three Ajuste groups.
                    case (Adjust.RamParameterType.Inj_ProN_TableA):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.Inj_ProN_Press_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The ignition nitrous table passes M_1, M_1, M_10, the same as the injection
                    // per-cylinder nitrous table in the case above.
                    case (Adjust.RamParameterType.Ign_ProN_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The stage-time and the two off tables pass M_100 last. The stage-RPM table
                    // in the next case passes M_1 in all three positions.
                    case (Adjust.RamParameterType.ProN_Stages_Time_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                        break;

                    case (Adjust.RamParameterType.ProN_Stages_RPM_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                        break;

                    case (Adjust.RamParameterType.ProNitro_Inj_Off_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                        break;

                    case (Adjust.RamParameterType.ProNitro_Ign_Off_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                        break;

                    // The legacy ignition tables sit beside their current counterparts and share
                    // their triples. The legacy auxiliary MAP and TPS tables, for example, match
                    // the current auxiliary ones further down.
                    case (Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The main ignition MAP and TPS tables end in M_10, where the main injection
                    // tables end in M_1000. The second arguments keep the usual MAP M_1000 and TPS
                    // M_10 split.
                    case (Adjust.RamParameterType.Ign_Main_MAP_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Ign_Main_TPS_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Ign_Aux_MAP_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Ign_Aux_TPS_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Ign_Aux_EngineTemp_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Ign_Aux_AirTemp_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Ign_CylinderTrim_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The dwell table passes M_100 second and M_1000 last, the same triple as the
                    // injector dead-time tables.
                    case (Adjust.RamParameterType.Ign_Dwell_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The voltage-based dwell tables differ only in the first argument: M_1000 for
                    // the MAP variant, M_1 for the RPM variant in the next case.
                    case (Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", ValueTypeEnum.M_1000, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // The energy table is the only ignition table whose last argument is M_1. Its
                    // second argument, M_1000, follows the MAP pattern.
                    case (Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1));
                        break;

                    // The enum value Ign_Startup_Table maps to the Ajuste member
                    // Ign_Startup_Temp_Table. Its triple, M_1, M_10, M_10, matches the other
                    // temperature tables.
                    case (Adjust.RamParameterType.Ign_Startup_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The time-based function tables pass M_100 second. The third argument is M_1
                    // for the rev limiter and M_10 for the retard and enrichment tables that
                    // follow.
                    case (Adjust.RamParameterType.Time_Based_RevLimiter_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case (Adjust.RamParameterType.Time_TimingRetard_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Time_Enrichment_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitrous and boost control each come in RPM, time and speed variants. Within
                    // each set, only the time variant takes M_100 in the second position; the RPM
                    // and speed variants pass M_1.
                    case (Adjust.RamParameterType.Nitro_RPM_Ctrl_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Nitro_Time_Ctrl_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Nitro_Speed_Ctrl_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Boost_RPM_Ctrl_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Boost_Time_Ctrl_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Boost_Speed_Ctrl_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The two-step spool table is not MAP-named, yet it uses the MAP-style triple
                    // M_1, M_1000, M_10.
                    case (Adjust.RamParameterType.Two_Step_Spool_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Nitro_TimingRetard_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Nitro_Enrichment_MAP_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Nitro_Enrichment_TPS_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // Both electronic-throttle tables and the idle target-position table share
                    // M_1, M_10, M_10. The post-start position table below passes M_1 second.
                    case (Adjust.RamParameterType.ETC_Slew_Control_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.ETC_Ref_Control_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // Among the idle tables, the target-RPM table passes M_10 second and M_1 last.
                    // The post-start RPM table passes M_1 in all three positions.
                    case (Adjust.RamParameterType.Idle_Target_Pos_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Idle_PostStart_Pos_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Idle_Target_RPM_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                        break;

                    case (Adjust.RamParameterType.Idle_PostStart_RPMTable):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                        break;

                    // The gear retard and gear enrichment tables both pass M_1, M_1, M_10, even
                    // though their cases are not adjacent.
                    case (Adjust.RamParameterType.Gear_Retard_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Crankshaft and driveshaft timer tables pass M_100 second. The third argument
                    // is M_10 for the retard-value tables and M_1 for the RPM, speed and
                    // rev-limiter tables.
                    case (Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // The Sup and Inf variants of each driveshaft timer table are separate enum
                    // values. Each pair shares one triple and differs only in table and name.
                    case (Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case (Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case (Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case (Adjust.RamParameterType.Gear_Enrich_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The driveshaft speed-based retard and limiter tables mirror the RPM-based
                    // ones above, with M_1, M_100, M_1.
                    case (Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case (Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case (Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // The gear-change enrichment table uses M_100 second like the timer tables,
                    // but ends in M_10 like the retard-value tables.
                    case (Adjust.RamParameterType.Gear_Change_Enrichment_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The two PWM-based nitrous tables share M_1, M_10, M_10, differing only in
                    // table and name.
                    case (Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Nitro_PWMBased_Retard_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The three rev/speed limiter cut tables pass the timer triple M_1, M_100,
                    // M_1.
                    case (Adjust.RamParameterType.CrkShf_Time_RevLim_Cut):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case (Adjust.RamParameterType.DrvShf_Time_RevLim_Cut):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case (Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // These wastegate cases read members named without the Func_ prefix, while the
                    // name string passed alongside carries it. Keep each string as it is unless
                    // whatever consumes it is changed too.
                    case (Adjust.RamParameterType.Wstgt_Target_Time_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // The wastegate dead-time table passes M_100, M_1000, M_100. It is the only
                    // case that opens with M_100 and ends in M_100.
                    case (Adjust.RamParameterType.Wstgt_DeadTime_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", ValueTypeEnum.M_100, ValueTypeEnum.M_1000, ValueTypeEnum.M_100));
                        break;

                    case (Adjust.RamParameterType.Wstgt_Target_RPM_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The generic PWM output table uses the MAP-style triple M_1, M_1000, M_10,
                    // matching its MAP name.
                    case (Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // Six per-gear wastegate time tables follow, one enum value per gear. All pass
                    // M_1, M_100, M_1000, so gear N maps to Wstgt_Target_Gear_N_Time_Table.
                    case (Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // The wheelie tables open with M_10 and take M_100 second. Retard tables end
                    // in M_10 and cut tables in M_1.
                    case (Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    case (Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    case (Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // Six per-gear wastegate RPM tables mirror the time set above. They use M_1
                    // second instead of M_100, and keep M_1000 last.
                    case (Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    case (Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The hard-cut RPM table passes M_10 second and M_1 last, the same triple as
                    // the idle target-RPM table.
                    case (Adjust.RamParameterType.HardCut_RPM_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                        break;

                    // The auxiliary pump pulse table is one of few ending in M_100; the other
                    // FuncTables cases ending that way are the nitrous stage-time and off tables.
                    case (Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_100));
                        break;

                    case (Adjust.RamParameterType.LineLock_PWM_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The throttle-limit table takes M_100 second and M_10 last, the same as the
                    // time-based retard tables.
                    case (Adjust.RamParameterType.MaxThrottlePos_Limit_Table):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The LED configuration is a whole block from LedsConfigGetBuffer. The two LED
                    // bar tables that follow are separate parameters.
                    case (Adjust.RamParameterType.LedsConfig):
                        buffer.Add(this.LedsConfigGetBuffer());
                        break;

                    // Both LED bar tables pass M_1 in all three positions, like the nitrous
                    // stage-RPM and idle post-start RPM tables.
                    case (Adjust.RamParameterType.LedBar_Color_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                        break;

                    case (Adjust.RamParameterType.LedBar_RPM_Tbl):
                        buffer.Add(this.EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                        break;

                    // This case omits this. and the parentheses around the label used elsewhere.
                    // It still calls the instance method and appends its result the same way.
                    case Adjust.RamParameterType.SecurityConfig:
                        buffer.Add(SecurityConfigGetBuffer());
                        break;

                    // Kept separate from LogConfig: this parameter goes through
                    // DataloggerFTManagerSettingsGetBuffer, not DataloggerGetBuffer.
                    case (Adjust.RamParameterType.FTManager_DataloggerSettings):
                        buffer.Add(this.DataloggerFTManagerSettingsGetBuffer());
                        break;
                    // Reached by any RamParameterType member without a case and by numeric values
                    // outside the enum.
                    default:
                        // Returning null rather than an empty buffer lets a caller tell an
                        // unsupported parameter apart from a serializer that legitimately produced
                        // no bytes.
                        buffer = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The message names the parameter with ToString, and the original exception is
                // kept as InnerException, so the real cause and its stack stay available. For
                // example, an overflowing InjFastAdjustA reads "GetBuffer error in
                // InjFastAdjustA".
                Exception e = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                // Callers see a plain Exception for any failure here, whatever the original type.
                // They must look at InnerException to tell an overflow apart from a failure inside
                // a helper.
                throw e;
            }
            // On success this is the filled buffer; for an enum value without a case it is null,
            // set by default.
            return buffer;
        }
    }
}
