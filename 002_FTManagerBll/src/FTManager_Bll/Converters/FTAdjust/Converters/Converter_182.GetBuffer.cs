/*
 * Encodes one tuning parameter, picked by a RamParameterType value, into a ByteArray. GetBuffer
 * starts from an empty buffer and runs one switch case, which appends one of three things: the
 * output of a dedicated helper for a settings block, a table encoded by EcuTableGetBuffer from a
 * name string and three ValueTypeEnum arguments, or one scalar scaled into a 16-bit integer. All
 * source values are read from Ajuste's Config, IOSensors, InjTables, IgnTables and FuncTables
 * groups, and none of them is written here. A type with no case returns null, and any exception
 * thrown while building is rethrown, wrapped, with the parameter name.
 */
using System;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
   public partial class Converter_182: IConverter {
      /// <summary>
      /// Returns the bytes for one parameter type, or null when the switch has no case for it. Only
      /// one case runs per call, so the buffer holds the block for that single type, except
      /// OutputConfig, which bundles 32 output blocks. Every call builds a new ByteArray, so
      /// nothing carries over from an earlier call.
      /// </summary>
      public ByteArray GetBuffer(RamParameterType ramParameter) {
         // Created before the try so that every appending case fills this one instance. Only the
         // default branch replaces it, with null.
         ByteArray data = new ByteArray();

         // The try spans the whole switch. A failure in any helper, in EcuTableGetBuffer or in a
         // Convert.ToInt16 overflow therefore reaches the single catch at the end, which adds the
         // parameter name to the error.
         try {
            // Each case body is wrapped in braces, and its break sits after the closing brace. The
            // break still belongs to that case and ends it; C# would reject fall-through out of a
            // non-empty case without it.
            switch (ramParameter) {
               #region Config

               // The three engine config types each go to their own helper, so the encoding for
               // each version lives in that helper alone. Mapping a type to the wrong helper would
               // still compile but would send another version's block.
               case RamParameterType.EngineConfig: {
                  data.Add(ConfigGetBuffer());
               }

                  break;

               // Second engine config version. It gets its whole buffer from Config_V2_GetBuffer
               // and nothing else is appended.
               case RamParameterType.EngineConfig_v2: {
                  data.Add(Config_V2_GetBuffer());
               }

                  break;

               // Third engine config version, handled like the other two. Add any new version as
               // its own case and helper rather than by branching inside an existing one.
               case RamParameterType.EngineConfig_v3: {
                  data.Add(Config_V3_GetBuffer());
               }

                  break;

               // Builds one buffer from 32 output blocks appended back to back. The order is
               // A1–A8, B1–B8, C1–C4, then A9–A16, then C5–C8. A block's place in this sequence,
               // not the order of the names, decides its offset, so inserting, removing or
               // reordering a call shifts every block after it.
               case RamParameterType.OutputConfig: {
                  // Each OutSensorGetBuffer call receives the sensor object and a label that
                  // repeats its field name. Config_A1 is block 1 of 32.
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                  // The B group follows the first eight A outputs and begins at block 9.
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                  // C1–C4 take blocks 17 to 20, ahead of the second A group.
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                  // A9 is block 21. The higher A outputs are appended after C4, not next to A8, so
                  // this sequence must be kept as written.
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                  // C5–C8 end the buffer as blocks 29 to 32.
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                  data.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
               }

                  break;

               // The EV settings block comes from its own helper and has no per-output parts,
               // unlike OutputConfig.
               case RamParameterType.EVConfig: {
                  data.Add(Config_EV_GetBuffer());
               }

                  break;

               // Each SensorNConfig type sends only one input block, unlike OutputConfig, which
               // bundles all outputs. The mapping is one to one: Sensor1Config reads Config_In_1,
               // and so on up to Sensor20Config reading Config_In_20.
               case RamParameterType.Sensor1Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
               }

                  break;

               // Second input. It follows the same one-block pattern, with a label matching the
               // field name.
               case RamParameterType.Sensor2Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
               }

                  break;

               // Third input. Its index matches the type number, 3 to Config_In_3.
               case RamParameterType.Sensor3Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
               }

                  break;

               // Fourth input. A wrong index here would still compile but would send another
               // sensor's settings under this type.
               case RamParameterType.Sensor4Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
               }

                  break;

               // Fifth input, one InSensorGetBuffer block.
               case RamParameterType.Sensor5Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
               }

                  break;

               // Sixth input, encoded the same way as the others.
               case RamParameterType.Sensor6Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
               }

                  break;

               // Seventh input. Sensor types and Config_In fields stay paired by number.
               case RamParameterType.Sensor7Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
               }

                  break;

               // Eighth input, one block.
               case RamParameterType.Sensor8Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
               }

                  break;

               // Ninth input. The pattern continues unchanged past single-digit numbers.
               case RamParameterType.Sensor9Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
               }

                  break;

               // Tenth input. The label string "Config_In_10" follows the field name exactly.
               case RamParameterType.Sensor10Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
               }

                  break;

               // Eleventh input, one block.
               case RamParameterType.Sensor11Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
               }

                  break;

               // Twelfth input, same encoding as Sensor1Config.
               case RamParameterType.Sensor12Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
               }

                  break;

               // Thirteenth input.
               case RamParameterType.Sensor13Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
               }

                  break;

               // Fourteenth input, one InSensorGetBuffer block.
               case RamParameterType.Sensor14Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
               }

                  break;

               // Fifteenth input.
               case RamParameterType.Sensor15Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
               }

                  break;

               // Sixteenth input. The index still matches the type number.
               case RamParameterType.Sensor16Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
               }

                  break;

               // Seventeenth input.
               case RamParameterType.Sensor17Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
               }

                  break;

               // Eighteenth input, one block.
               case RamParameterType.Sensor18Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
               }

                  break;

               // Nineteenth input.
               case RamParameterType.Sensor19Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
               }

                  break;

               // Twentieth and last input. This is the highest Config_In index used.
               case RamParameterType.Sensor20Config: {
                  data.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
               }

                  break;

               // The interface settings block is built entirely by InterfaceGetBuffer.
               case RamParameterType.InterfaceConfig: {
                  data.Add(InterfaceGetBuffer());
               }

                  break;

               // Each of the three secondary dashboards has its own case and helper. The types are
               // not combined into one buffer.
               case RamParameterType.Dashboard_Secondary_1: {
                  data.Add(DashSecondary_1_GetBuffer());
               }

                  break;

               // Second secondary dashboard, encoded by its own helper.
               case RamParameterType.Dashboard_Secondary_2: {
                  data.Add(DashSecondary_2_GetBuffer());
               }

                  break;

               // Third secondary dashboard.
               case RamParameterType.Dashboard_Secondary_3: {
                  data.Add(DashSecondary_3_GetBuffer());
               }

                  break;

               // CAN settings come from a single helper call.
               case RamParameterType.CanSettings: {
                  data.Add(CanSettingsGetBuffer());
               }

                  break;

               // Sensor settings as a whole. This is separate from the per-input SensorNConfig
               // cases above, which each send one Config_In block.
               case RamParameterType.SensorsSettings: {
                  data.Add(SensorsSettingsGetBuffer());
               }

                  break;

               // LogConfig uses DataloggerGetBuffer. FTManager_DataloggerSettings, near the end of
               // the switch, uses a different helper.
               case RamParameterType.LogConfig: {
                  data.Add(DataloggerGetBuffer());
               }

                  break;

               // Scales by 10 into a 16-bit integer: 2.5 becomes 25 and -4.3 becomes -43.
               // Convert.ToInt16 rounds to the nearest whole number, so tiny binary errors from
               // dividing by 0.1 do not drop a unit. An exact half goes to even: 0.05 gives 0.5,
               // which becomes 0. 3276.7 gives 32767, and 3276.8 overflows and reaches the catch.
               case RamParameterType.InjFastAdjustA: {
                  data.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
               }

                  break;

               // Bank B uses the same divide-by-0.1 scaling as bank A, so both accept values from
               // -3276.8 to 3276.7 before Convert.ToInt16 throws.
               case RamParameterType.InjFastAdjustB: {
                  data.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
               }

                  break;

               // The ignition fast adjust uses the same factor of 10: 1.5 becomes 15. A value
               // whose scaled form falls outside the Int16 range ends up in the catch, tagged with
               // this parameter name.
               case RamParameterType.IgnFastAdjust: {
                  data.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
               }

                  break;

               #endregion

               #region Tables

               // From here on, most cases call EcuTableGetBuffer with the table, a name string and
               // three ValueTypeEnum arguments. The arguments are positional and differ between
               // tables, so swapping two of them still compiles but changes how the helper treats
               // that table. The legacy main MAP table passes M_1, M_1000, M_1000, the same triple
               // as the current Inj_MainMap_A_Table case.
               case RamParameterType.Inj_Main_MAP_TableA_Legacy: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Bank B legacy MAP uses the same triple as bank A, so both banks go through
               // EcuTableGetBuffer alike.
               case RamParameterType.Inj_Main_MAP_TableB_Legacy: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Legacy TPS table: the only difference from the legacy MAP triple is the second
               // argument, M_10 instead of M_1000.
               case RamParameterType.Inj_Main_TPS_TableA_Legacy: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Bank B legacy TPS keeps bank A's triple, M_1, M_10, M_1000.
               case RamParameterType.Inj_Main_TPS_TableB_Legacy: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Legacy auxiliary RPM table: M_1, M_1, M_10. Unlike the main tables, its third
               // argument is M_10.
               case RamParameterType.Inj_Aux_RPM_Table_Legacy: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Current main MAP table for bank A. Its triple equals the legacy version's, so
               // moving data between the two types involves no change of arguments.
               case RamParameterType.Inj_Main_MAP_TableA: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Bank B main MAP, same triple as bank A.
               case RamParameterType.Inj_Main_MAP_TableB: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Current main TPS table, A bank: M_1, M_10, M_1000, identical to the legacy TPS
               // case.
               case RamParameterType.Inj_Main_TPS_TableA: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Bank B TPS, same arguments as bank A.
               case RamParameterType.Inj_Main_TPS_TableB: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // TPS idle table: M_1 for the first two arguments and M_1000 for the third, like
               // the main tables.
               case RamParameterType.Inj_TPSIdle_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Auxiliary MAP table: the second argument matches the main MAP tables (M_1000),
               // but the third is M_10.
               case RamParameterType.Inj_Aux_MAP_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Auxiliary TPS table: M_1, M_10, M_10. The engine and air temperature auxiliary
               // tables below use the same triple.
               case RamParameterType.Inj_Aux_TPS_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Engine temperature auxiliary table, same triple as the auxiliary TPS table.
               case RamParameterType.Inj_Aux_EngineTemp_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Air temperature auxiliary table, M_1, M_10, M_10, like the engine temperature
               // one.
               case RamParameterType.Inj_Aux_AirTemp_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // First pulse table: M_1, M_10, M_1. It is one of the few injection tables with M_1
               // as the third argument.
               case RamParameterType.Inj_FirstPulse_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Engine start table: M_1, M_10, M_10. The label and field name match.
               case RamParameterType.Inj_EngineStart_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Post-start enrichment is one of the few injection tables here whose first
               // argument is not M_1. It passes M_10, M_1, M_10.
               case RamParameterType.Inj_Enrich_PostStart_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Cylinder trim tables differ only in their first argument. The RPM version passes
               // M_1, M_1, M_10.
               case RamParameterType.Inj_CylinderTrim_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // MAP cylinder trim passes M_1000 as its first argument; the other two match the
               // RPM version.
               case RamParameterType.Inj_CylinderTrim_MAP_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Time cylinder trim passes M_100 first. The three trim tables can therefore be
               // told apart by the first argument alone.
               case RamParameterType.Inj_CylinderTrim_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, "Inj_CylinderTrim_Time_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Fast injection pulse table: M_10, M_1, M_1000, the same triple as the decay pulse
               // table that follows.
               case RamParameterType.Inj_FastInjectPulse_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Decay pulse table, identical arguments to the fast pulse table.
               case RamParameterType.Inj_DecayInjectPulse_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Dead time table, bank A: M_1, M_100, M_1000.
               case RamParameterType.Inj_DeadTime_TableA: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Bank B dead time uses bank A's triple.
               case RamParameterType.Inj_DeadTime_TableB: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Inj_Fase passes M_1, M_1, M_10, the same as the cylinder trim RPM table.
               case RamParameterType.Inj_Fase: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // MAP lambda table: M_1, M_1000, M_1000, the same triple as the main MAP fuel
               // tables.
               case RamParameterType.Inj_Map_Lambda_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // TPS lambda table: M_1, M_10, M_1000, matching the main TPS fuel tables.
               case RamParameterType.Inj_Tps_Lambda_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;


               // Closed-loop MAP table, bank A: M_1, M_1000, M_10. The third argument differs from
               // the MAP lambda table's M_1000.
               case RamParameterType.Inj_ClosedLoop_MAP_TableA: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Closed-loop MAP, bank B, same triple as bank A.
               case RamParameterType.Inj_ClosedLoop_MAP_TableB: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Closed-loop TPS, bank A: M_1, M_10, M_10.
               case RamParameterType.Inj_ClosedLoop_TPS_TableA: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Closed-loop TPS, bank B, identical to bank A.
               case RamParameterType.Inj_ClosedLoop_TPS_TableB: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Lambda limits by MAP share the closed-loop MAP triple, M_1, M_1000, M_10.
               case RamParameterType.Inj_LambdaLimitsMap_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Lambda limits by TPS share the closed-loop TPS triple, M_1, M_10, M_10.
               case RamParameterType.Inj_LambdaLimitsTps_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Lambda time table: M_1, M_100, M_1000.
               case RamParameterType.Inj_Lambda_Time_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Lambda RPM stage table: M_1, M_1, M_1000.
               case RamParameterType.Inj_Lambda_RPM_Stage_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Lambda time stage table: the first argument is M_100 and the third M_1000, unlike
               // the lambda time table, which has M_100 second.
               case RamParameterType.Inj_Lambda_Time_Stage_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Lambda time limits: M_1, M_100, M_10, the same middle argument as the lambda time
               // table but with M_10 third.
               case RamParameterType.Inj_Lambda_Time_Limits_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Flex fuel main MAP table: M_1000, M_10, M_10, with M_1000 first rather than
               // second as in the ordinary MAP tables.
               case RamParameterType.Inj_FlexFuel_Main_MAP_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Flex fuel main TPS table: M_10 for all three arguments.
               case RamParameterType.Inj_FlexFuel_Main_TPS_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Flex fuel start prime table: M_1, M_10, M_10.
               case RamParameterType.Inj_FlexFuel_StartPrime_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Flex fuel fast table, the same triple as start prime.
               case RamParameterType.Inj_FlexFuel_Fast_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Flex fuel lambda MAP table: M_1000, M_10, M_1000. The first two match the flex
               // fuel main MAP table, but the third is M_1000.
               case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Flex fuel lambda TPS table: M_10, M_10, M_1000, the flex fuel TPS triple with
               // M_1000 last.
               case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               //Func
               case RamParameterType.AutoGBox_GearChange_Tbl: {
                  // Automatic gearbox tables read from FuncTables rather than InjTables. The gear
                  // change table passes M_1, M_10, M_1.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, "AutoGearbox_GearChange_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Gearbox line pressure table: M_1, M_10, M_10. The two trim tables and the
               // accumulator table that follow use the same triple.
               case RamParameterType.AutoGBox_LnPres_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, "AutoGearbox_LinePress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Line pressure temperature trim, same arguments as the line pressure table.
               case RamParameterType.AutoGBox_LnPres_TTrim_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, "AutoGearbox_LinePress_TempTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Line pressure change trim, same triple again.
               case RamParameterType.AutoGBox_LnPres_CTrim_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, "AutoGearbox_LinePress_ChangeTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Accumulator table: M_1, M_10, M_10, like the line pressure tables.
               case RamParameterType.AutoGBox_Accumulator_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, "AutoGearbox_Accumulator_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // The lockup table's label differs from its field name (AutoGearbox_Lockup_Table
               // against Lockup_Table). Its triple, M_1, M_10, M_1, matches the gear change table.
               case RamParameterType.Lockup_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // This injection table sits among the function tables but reads InjTables. It
               // passes M_1, M_1, M_1000.
               case RamParameterType.Inj_ProN_TableA: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Pressure table for the same group: M_1, M_10, M_10.
               case RamParameterType.Inj_ProN_Press_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Per-cylinder table for the group: M_1, M_1, M_10.
               case RamParameterType.Inj_ProN_Cylinder_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // The ignition counterpart reads IgnTables and uses the same triple as the
               // per-cylinder injection table.
               case RamParameterType.Ign_ProN_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               //Func
               case RamParameterType.ProN_Stages_Time_Tbl: {
                  // Stage time table: M_1, M_1, M_100.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
               }

                  break;

               // Stage RPM table: M_1 for all three arguments.
               case RamParameterType.ProN_Stages_RPM_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Injection-off table: M_1, M_1, M_100, the same triple as the stage time table.
               case RamParameterType.ProNitro_Inj_Off_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
               }

                  break;

               // Ignition-off table, identical arguments to the injection-off table.
               case RamParameterType.ProNitro_Ign_Off_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
               }

                  break;

               // Legacy ignition tables start here. The main RPM table passes M_1, M_1, M_10.
               case RamParameterType.Ign_Main_RPM_Table_Legacy: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Legacy ignition auxiliary MAP: M_1, M_1000, M_10, the same as the current
               // auxiliary MAP case below.
               case RamParameterType.Ign_Aux_MAP_Table_Legacy: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Legacy ignition auxiliary TPS: M_1, M_10, M_10.
               case RamParameterType.Ign_Aux_TPS_Table_Legacy: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Current ignition main MAP: M_1, M_1000, M_10. It differs from the fuel main MAP
               // table, whose third argument is M_1000.
               case RamParameterType.Ign_Main_MAP_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Ignition main TPS: M_1, M_10, M_10, unlike the fuel TPS tables, which end in
               // M_1000.
               case RamParameterType.Ign_Main_TPS_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Ignition auxiliary MAP, the same triple as the ignition main MAP.
               case RamParameterType.Ign_Aux_MAP_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Ignition auxiliary TPS, same as the ignition main TPS.
               case RamParameterType.Ign_Aux_TPS_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Ignition engine temperature auxiliary table: M_1, M_10, M_10.
               case RamParameterType.Ign_Aux_EngineTemp_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Ignition air temperature table, same arguments as the engine temperature table.
               case RamParameterType.Ign_Aux_AirTemp_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Ignition cylinder trim: M_1, M_1, M_10, as in the fuel cylinder trim RPM table.
               case RamParameterType.Ign_CylinderTrim_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Ignition time-based cylinder trim: M_100, M_1, M_10, matching the fuel time trim.
               case RamParameterType.Ign_CylinderTrim_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, "Ign_CylinderTrim_Time_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Dwell table: M_1, M_100, M_1000.
               case RamParameterType.Ign_Dwell_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Rotary time split by MAP: M_1, M_1000, M_10.
               case RamParameterType.Ign_Rotary_Time_Split_MAP_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Rotary time split by TPS: M_1, M_10, M_10.
               case RamParameterType.Ign_Rotary_Time_Split_TPS_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Dwell by MAP and voltage: M_1000, M_100, M_1000. This is one of the few tables
               // with M_1000 both first and third.
               case RamParameterType.Ign_Dwell_Map_Volt_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Dwell by RPM and voltage: M_1, M_100, M_1000, the same as the plain dwell table.
               case RamParameterType.Ign_Dwell_Rpm_Volt_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Energy table: M_1, M_1000, M_1.
               case RamParameterType.Ign_Energy_Rpm_Map_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Ignition startup table: M_1, M_10, M_10.
               case RamParameterType.Ign_Startup_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Ignition flex fuel MAP uses the fuel flex fuel MAP triple, M_1000, M_10, M_10.
               case RamParameterType.Ign_FlexFuel_Main_MAP_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Ignition flex fuel TPS: M_10 for all three, like its fuel counterpart.
               case RamParameterType.Ign_FlexFuel_Main_TPS_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Stages table: M_1, M_1, M_10.
               case RamParameterType.Ign_MechFuel_Stages_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Time-based rev limiter: M_1, M_100, M_1.
               case RamParameterType.Time_Based_RevLimiter_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Time-based timing retard: M_1, M_100, M_10.
               case RamParameterType.Time_TimingRetard_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Time-based enrichment, the same arguments as the time-based retard.
               case RamParameterType.Time_Enrichment_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // The RPM, time and speed control tables for this group pass M_1, M_100 or M_1 as
               // their second argument. The RPM table is M_1, M_1, M_10.
               case RamParameterType.Nitro_RPM_Ctrl_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Time control table: M_1, M_100, M_10.
               case RamParameterType.Nitro_Time_Ctrl_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Speed control table, the same triple as the RPM control table.
               case RamParameterType.Nitro_Speed_Ctrl_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Boost control tables mirror the nitro ones. The RPM table passes M_1, M_1, M_10.
               case RamParameterType.Boost_RPM_Ctrl_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Boost time control: M_1, M_100, M_10.
               case RamParameterType.Boost_Time_Ctrl_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Boost speed control: M_1, M_1, M_10.
               case RamParameterType.Boost_Speed_Ctrl_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Two-step spool table: M_1, M_1000, M_10.
               case RamParameterType.Two_Step_Spool_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Timing retard table for this group: M_1, M_1, M_10.
               case RamParameterType.Nitro_TimingRetard_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Enrichment by MAP: M_1, M_1000, M_10.
               case RamParameterType.Nitro_Enrichment_MAP_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Enrichment by TPS: M_1, M_10, M_10.
               case RamParameterType.Nitro_Enrichment_TPS_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Throttle slew control: M_1, M_10, M_10.
               case RamParameterType.ETC_Slew_Control_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Throttle reference control, same triple as slew control.
               case RamParameterType.ETC_Ref_Control_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Idle target position: M_1, M_10, M_10. The ETC variant that follows passes
               // identical arguments.
               case RamParameterType.Idle_Target_Pos_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Idle target position for the ETC variant, the same triple as the plain idle
               // target.
               case RamParameterType.Idle_Target_Pos_ETC_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Post-start idle position: M_1, M_1, M_10.
               case RamParameterType.Idle_PostStart_Pos_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Idle target RPM: M_1, M_10, M_1.
               case RamParameterType.Idle_Target_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Post-start idle RPM: M_1 for all three arguments.
               case RamParameterType.Idle_PostStart_RPMTable: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               //Func
               case RamParameterType.Gear_Retard_Table: {
                  // Gear retard table: M_1, M_1, M_10.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, "Func_GearRetard_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Crankshaft time retard value: M_1, M_100, M_10.
               case RamParameterType.CrkShf_TmrRetValue_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Crankshaft time retard RPM: M_1, M_100, M_1. Only the third argument differs from
               // the value table.
               case RamParameterType.CrkShf_TmrRetRPM_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Driveshaft tables come in Sup and Inf pairs with identical triples. The value Sup
               // table passes M_1, M_100, M_10.
               case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Driveshaft value Inf, identical to the Sup table.
               case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Driveshaft RPM Sup: M_1, M_100, M_1.
               case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Driveshaft RPM Inf, same as Sup.
               case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Driveshaft rev limiter RPM: M_1, M_100, M_1.
               case RamParameterType.DrvShf_RevLimiterRPM_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Gear enrichment: M_1, M_1, M_10, the same as the gear retard table.
               case RamParameterType.Gear_Enrich_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, "Func_GearEnrich_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Driveshaft speed Sup: M_1, M_100, M_1.
               case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Driveshaft speed Inf, same triple as Sup.
               case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Driveshaft rev limiter by speed: M_1, M_100, M_1.
               case RamParameterType.DrvShf_RevLimiterSpeed_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Gear change enrichment: M_1, M_100, M_10.
               case RamParameterType.Gear_Change_Enrichment_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, "Func_GearChangeEnrichment_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // PWM-based enrichment: M_1, M_10, M_10.
               case RamParameterType.Nitro_PWMBased_Enrich_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // PWM-based retard, the same triple as PWM enrichment.
               case RamParameterType.Nitro_PWMBased_Retard_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Crankshaft time rev limiter cut: M_1, M_100, M_1.
               case RamParameterType.CrkShf_Time_RevLim_Cut: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Driveshaft time rev limiter cut, same arguments.
               case RamParameterType.DrvShf_Time_RevLim_Cut: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Driveshaft time speed limiter cut, same arguments again.
               case RamParameterType.DrvShf_Time_SpdLim_Cut: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Wastegate target by time: M_1, M_100, M_1000. The ten per-gear time tables below
               // share it.
               case RamParameterType.Wstgt_Target_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Wastegate dead time: M_100, M_1000, M_100. The second wastegate's dead time table
               // uses the same triple.
               case RamParameterType.Wstgt_DeadTime_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
               }

                  break;

               // Wastegate target by RPM: M_1, M_1, M_1000, shared by the ten per-gear RPM tables.
               case RamParameterType.Wstgt_Target_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Generic PWM output by MAP: M_1, M_1000, M_10.
               case RamParameterType.GenPWMOut_MAP_Ctrl_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Per-gear wastegate time tables G1 to G10 all pass M_1, M_100, M_1000, so a change
               // to the encoding of one should be repeated across all ten.
               case RamParameterType.WstgtCtrl_Tar_G1_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 2 time target, same triple as gear 1.
               case RamParameterType.WstgtCtrl_Tar_G2_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 3 time target.
               case RamParameterType.WstgtCtrl_Tar_G3_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 4 time target.
               case RamParameterType.WstgtCtrl_Tar_G4_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 5 time target.
               case RamParameterType.WstgtCtrl_Tar_G5_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 6 time target.
               case RamParameterType.WstgtCtrl_Tar_G6_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 7 time target.
               case RamParameterType.WstgtCtrl_Tar_G7_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, "Wstgt_Target_Gear_7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 8 time target.
               case RamParameterType.WstgtCtrl_Tar_G8_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, "Wstgt_Target_Gear_8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 9 time target.
               case RamParameterType.WstgtCtrl_Tar_G9_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, "Wstgt_Target_Gear_9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 10 time target, the last of the per-gear time series.
               case RamParameterType.WstgtCtrl_Tar_G10_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, "Wstgt_Target_Gear_10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Wheelie tables pass M_10 first. Height time retard is M_10, M_100, M_10.
               case RamParameterType.Wheelie_Height_Tmr_Ret_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Yaw rate time retard, the same triple as height time retard.
               case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Height time cut: M_10, M_100, M_1, which differs from the retard version only in
               // the last argument.
               case RamParameterType.Wheelie_Height_Tmr_Cut_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Yaw rate time cut, same as height time cut.
               case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Per-gear wastegate RPM tables G1 to G10 all pass M_1, M_1, M_1000, like the
               // single wastegate RPM table.
               case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 2 RPM target.
               case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 3 RPM target.
               case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 4 RPM target.
               case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 5 RPM target.
               case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 6 RPM target.
               case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 7 RPM target.
               case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, "Wstgt_Target_Gear_7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 8 RPM target.
               case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, "Wstgt_Target_Gear_8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 9 RPM target.
               case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, "Wstgt_Target_Gear_9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 10 RPM target, the end of the per-gear RPM series.
               case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, "Wstgt_Target_Gear_10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Hard cut RPM table: M_1, M_10, M_1.
               case RamParameterType.HardCut_RPM_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Auxiliary pump pulse time: M_1, M_10, M_100.
               case RamParameterType.AuxPump_Pulse_Time_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
               }

                  break;

               // Line lock PWM: M_1, M_10, M_10.
               case RamParameterType.LineLock_PWM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Maximum throttle limit: M_1, M_100, M_10.
               case RamParameterType.MaxThrottlePos_Limit_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear change retard: M_1, M_100, M_10, the same as gear change enrichment.
               case RamParameterType.Gear_Change_Retard_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, "Gear_Change_Retard_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // PWM duty by engine temperature: M_1, M_10, M_10.
               case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Traction control
               case RamParameterType.Tbl_TractionCtrl_TPS_Time_1: {
                  // The traction control tables come in three sets of six: TPS by time, by RPM and
                  // by speed. All pass M_10 first. The time set uses M_10, M_100, M_10.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Traction control TPS time table 2, same triple as 1.
               case RamParameterType.Tbl_TractionCtrl_TPS_Time_2: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Time table 3.
               case RamParameterType.Tbl_TractionCtrl_TPS_Time_3: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Time table 4.
               case RamParameterType.Tbl_TractionCtrl_TPS_Time_4: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Time table 5.
               case RamParameterType.Tbl_TractionCtrl_TPS_Time_5: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Time table 6, the end of the time set.
               case RamParameterType.Tbl_TractionCtrl_TPS_Time_6: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // The RPM set uses M_10, M_1, M_10, differing from the time set only in the middle
               // argument.
               case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // RPM table 2.
               case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // RPM table 3.
               case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // RPM table 4.
               case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // RPM table 5.
               case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // RPM table 6.
               case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // The speed set passes the same triple as the RPM set, M_10, M_1, M_10.
               case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Speed table 2.
               case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Speed table 3.
               case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Speed table 4.
               case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Speed table 5.
               case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Speed table 6, the last traction control table.
               case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Flex fuel wastegate table: M_1, M_10, M_1000.
               case RamParameterType.FlexFuel_WsgtControl_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Flex fuel generic PWM table: M_1, M_10, M_10.
               case RamParameterType.FlexFuel_GenPWM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Flex fuel maximum pressure alert table: M_1, M_10, M_1000, the same as the flex
               // fuel wastegate table.
               case RamParameterType.Alerts_FlexFuel_MaxP_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // The second nitro stage repeats the first stage's table set with matching triples.
               // The RPM control table passes M_1, M_1, M_10.
               case RamParameterType.Nitro2_RPM_Ctrl_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Second stage speed control, same as the RPM control table.
               case RamParameterType.Nitro2_Speed_Ctrl_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Second stage time control: M_1, M_100, M_10.
               case RamParameterType.Nitro2_Time_Ctrl_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Second stage timing retard: M_1, M_1, M_10.
               case RamParameterType.Nitro2_TimingRetard_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Second stage enrichment by MAP: M_1, M_1000, M_10.
               case RamParameterType.Nitro2_Enrichment_MAP_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Second stage enrichment by TPS: M_1, M_10, M_10.
               case RamParameterType.Nitro2_Enrichment_TPS_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Second stage PWM-based enrichment: M_1, M_10, M_10.
               case RamParameterType.Nitro2_PWMBased_Enrichment: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Second stage PWM-based retard, same triple.
               case RamParameterType.Nitro2_PWMBased_Retard: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Variable valve timing MAP tables pass M_1000 first and M_1 second. The intake MAP
               // table is M_1000, M_1, M_10.
               case RamParameterType.VVTI_Intake_Target_MAP_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Intake TPS target: M_10, M_1, M_10.
               case RamParameterType.VVTI_Intake_Target_TPS_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Exhaust MAP target, the same triple as the intake MAP target.
               case RamParameterType.VVTI_Exaust_Target_MAP_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Exhaust TPS target, the same as the intake TPS target.
               case RamParameterType.VVTI_Exaust_Target_TPS_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Wastegate target by speed: M_1, M_1, M_1000.
               case RamParameterType.WstgtCtrl_Tar_Speed_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // The second wastegate controller mirrors the first; its RPM target passes M_1,
               // M_1, M_1000.
               case RamParameterType.WstgtCtrl2_Tar_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, "Func_Wstgt2_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Second wastegate time target: M_1, M_100, M_1000.
               case RamParameterType.WstgtCtrl2_Tar_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table, "Func_Wstgt2_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Second wastegate speed target: M_1, M_1, M_1000.
               case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, "Wstgt2_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Second wastegate dead time: M_100, M_1000, M_100, identical to the first
               // controller.
               case RamParameterType.WstgtCtrl2_DeadTime_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table, "Func_Wstgt2_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
               }

                  break;

               // Second controller per-gear time tables G1 to G10 all pass M_1, M_100, M_1000.
               case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, "Wstgt2_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Second controller gear 2 time.
               case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, "Wstgt2_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 3 time.
               case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, "Wstgt2_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 4 time.
               case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, "Wstgt2_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 5 time.
               case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, "Wstgt2_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 6 time.
               case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, "Wstgt2_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 7 time.
               case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, "Wstgt2_Target_Gear_7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 8 time.
               case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, "Wstgt2_Target_Gear_8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 9 time.
               case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, "Wstgt2_Target_Gear_9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 10 time.
               case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, "Wstgt2_Target_Gear_10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Second controller per-gear RPM tables G1 to G10 pass M_1, M_1, M_1000.
               case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, "Wstgt2_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Second controller gear 2 RPM.
               case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, "Wstgt2_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 3 RPM.
               case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, "Wstgt2_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 4 RPM.
               case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, "Wstgt2_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 5 RPM.
               case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, "Wstgt2_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 6 RPM.
               case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, "Wstgt2_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 7 RPM.
               case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, "Wstgt2_Target_Gear_7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 8 RPM.
               case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, "Wstgt2_Target_Gear_8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 9 RPM.
               case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, "Wstgt2_Target_Gear_9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 10 RPM.
               case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, "Wstgt2_Target_Gear_10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Opening table: M_1, M_1, M_10.
               case RamParameterType.ALS_Opening_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.ALS_Opening_Table, "ALS_Opening_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;


               // Hard cut by gear: M_1 for all three arguments.
               case RamParameterType.HardCut_Gear_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_Gear_Table, "HardCut_Gear_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // Minimum oil pressure alert by RPM: M_1, M_1, M_1000.
               case RamParameterType.Alerts_MinOilPress_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, "Alert_MinOilPress_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // The electronic gate tables follow the wastegate layout. The RPM target passes
               // M_1, M_1, M_1000.
               case RamParameterType.Egate_Tar_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_RPM_Table, "Func_EGate_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gate time target: M_1, M_100, M_1000.
               case RamParameterType.Egate_Tar_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Time_Table, "Func_EGate_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gate speed target: M_1, M_1, M_1000.
               case RamParameterType.Egate_Tar_Speed_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Speed_Table, "Func_EGate_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gate TPS correction: M_1, M_10, M_10.
               case RamParameterType.Egate_Corr_TPS_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Correction_TPS_Table, "Func_Egate_Correction_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gate per-gear time tables G1 to G10 all pass M_1, M_100, M_1000.
               case RamParameterType.Egate_Tar_G1_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, "Func_EGate_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gate gear 2 time.
               case RamParameterType.Egate_Tar_G2_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, "Func_EGate_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 3 time.
               case RamParameterType.Egate_Tar_G3_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, "Func_EGate_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 4 time.
               case RamParameterType.Egate_Tar_G4_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, "Func_EGate_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 5 time.
               case RamParameterType.Egate_Tar_G5_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, "Func_EGate_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 6 time.
               case RamParameterType.Egate_Tar_G6_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, "Func_EGate_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 7 time.
               case RamParameterType.Egate_Tar_G7_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, "Func_EGate_Target_Gear_7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 8 time.
               case RamParameterType.Egate_Tar_G8_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, "Func_EGate_Target_Gear_8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 9 time.
               case RamParameterType.Egate_Tar_G9_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, "Func_EGate_Target_Gear_9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 10 time.
               case RamParameterType.Egate_Tar_G10_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, "Func_EGate_Target_Gear_10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gate per-gear RPM tables G1 to G10 all pass M_1, M_1, M_1000.
               case RamParameterType.Egate_Tar_G1_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, "Func_EGate_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gate gear 2 RPM.
               case RamParameterType.Egate_Tar_G2_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, "Func_EGate_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 3 RPM.
               case RamParameterType.Egate_Tar_G3_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, "Func_EGate_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 4 RPM.
               case RamParameterType.Egate_Tar_G4_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, "Func_EGate_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 5 RPM.
               case RamParameterType.Egate_Tar_G5_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, "Func_EGate_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 6 RPM.
               case RamParameterType.Egate_Tar_G6_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, "Func_EGate_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 7 RPM.
               case RamParameterType.Egate_Tar_G7_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, "Func_EGate_Target_Gear_7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 8 RPM.
               case RamParameterType.Egate_Tar_G8_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, "Func_EGate_Target_Gear_8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 9 RPM.
               case RamParameterType.Egate_Tar_G9_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, "Func_EGate_Target_Gear_9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gear 10 RPM.
               case RamParameterType.Egate_Tar_G10_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, "Func_EGate_Target_Gear_10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
               }

                  break;

               // Gate target position by RPM: M_1, M_1, M_100.
               case RamParameterType.EGateCtrl_Target_Position_RPM: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, "Func_EGateCtrl_Target_Position_RPM", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
               }

                  break;

               // Gate 1 flow: M_1, M_100, M_100.
               case RamParameterType.EGate1Ctrl_Flow_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, "Func_EGate1Ctrl_Flow_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100));
               }

                  break;

               // Gate 2 flow, the same triple as gate 1.
               case RamParameterType.EGate2Ctrl_Flow_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, "Func_EGate2Ctrl_Flow_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100));
               }

                  break;

               // Throttle opening tables GN and G1 to G10 all pass M_1, M_10, M_10. GN comes first
               // here.
               case RamParameterType.ETC_Open_GN_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, "ETC_Open_GN_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Throttle opening, gear 1.
               case RamParameterType.ETC_Open_G1_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, "ETC_Open_G1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 2.
               case RamParameterType.ETC_Open_G2_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, "ETC_Open_G2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 3.
               case RamParameterType.ETC_Open_G3_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, "ETC_Open_G3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 4.
               case RamParameterType.ETC_Open_G4_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, "ETC_Open_G4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 5.
               case RamParameterType.ETC_Open_G5_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, "ETC_Open_G5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 6.
               case RamParameterType.ETC_Open_G6_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, "ETC_Open_G6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 7.
               case RamParameterType.ETC_Open_G7_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, "ETC_Open_G7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 8.
               case RamParameterType.ETC_Open_G8_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, "ETC_Open_G8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 9.
               case RamParameterType.ETC_Open_G9_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, "ETC_Open_G9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 10, the last throttle opening table.
               case RamParameterType.ETC_Open_G10_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, "ETC_Open_G10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gate initial position target: M_1, M_1000, M_100.
               case RamParameterType.EGate_PosInit_Tar_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_PosInit_Target_Table, "EGate_PosInit_Target_Tbl", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
               }

                  break;

               case RamParameterType.EGate_P_Var_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_P_Var_Table, "EGate_P_Var_Tbl", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               case RamParameterType.EGate_I_Var_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_I_Var_Table, "EGate_I_Var_Tbl", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // D variable table: the same first two arguments, but M_100 third.
               case RamParameterType.EGate_D_Var_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_D_Var_Table, "EGate_D_Var_Tbl", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
               }

                  break;

               // Second nitro MAP control: M_1, M_1000, M_10.
               case RamParameterType.Nitro2_MAP_Ctrl_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, "Nitro2_MAP_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // First nitro MAP control, the same triple as the second.
               case RamParameterType.Nitro1_MAP_Ctrl_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, "Nitro1_MAP_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Boost per-gear time tables G1 to G10 pass M_1, M_100, M_10, like the boost time
               // control table.
               case RamParameterType.Boost_Gear1_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_Time_Table, "Boost_Gear1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Boost gear 2 time.
               case RamParameterType.Boost_Gear2_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_Time_Table, "Boost_Gear2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 3 time.
               case RamParameterType.Boost_Gear3_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_Time_Table, "Boost_Gear3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 4 time.
               case RamParameterType.Boost_Gear4_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_Time_Table, "Boost_Gear4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 5 time.
               case RamParameterType.Boost_Gear5_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_Time_Table, "Boost_Gear5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 6 time.
               case RamParameterType.Boost_Gear6_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_Time_Table, "Boost_Gear6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 7 time.
               case RamParameterType.Boost_Gear7_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_Time_Table, "Boost_Gear7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 8 time.
               case RamParameterType.Boost_Gear8_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_Time_Table, "Boost_Gear8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 9 time.
               case RamParameterType.Boost_Gear9_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_Time_Table, "Boost_Gear9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 10 time.
               case RamParameterType.Boost_Gear10_Time_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_Time_Table, "Boost_Gear10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Boost per-gear RPM tables G1 to G10 pass M_1, M_1, M_10.
               case RamParameterType.Boost_Gear1_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_RPM_Table, "Boost_Gear1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Boost gear 2 RPM.
               case RamParameterType.Boost_Gear2_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_RPM_Table, "Boost_Gear2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 3 RPM.
               case RamParameterType.Boost_Gear3_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_RPM_Table, "Boost_Gear3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 4 RPM.
               case RamParameterType.Boost_Gear4_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_RPM_Table, "Boost_Gear4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 5 RPM.
               case RamParameterType.Boost_Gear5_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_RPM_Table, "Boost_Gear5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 6 RPM.
               case RamParameterType.Boost_Gear6_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_RPM_Table, "Boost_Gear6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 7 RPM.
               case RamParameterType.Boost_Gear7_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_RPM_Table, "Boost_Gear7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 8 RPM.
               case RamParameterType.Boost_Gear8_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_RPM_Table, "Boost_Gear8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 9 RPM.
               case RamParameterType.Boost_Gear9_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_RPM_Table, "Boost_Gear9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 10 RPM.
               case RamParameterType.Boost_Gear10_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_RPM_Table, "Boost_Gear10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // First nitro per-gear RPM tables G1 to G10 pass M_1, M_1, M_10, the same as the
               // boost per-gear RPM tables.
               case RamParameterType.Nitro1_Gear1_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, "Nitro1_Gear1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // First nitro gear 2 RPM.
               case RamParameterType.Nitro1_Gear2_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, "Nitro1_Gear2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 3 RPM.
               case RamParameterType.Nitro1_Gear3_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, "Nitro1_Gear3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 4 RPM.
               case RamParameterType.Nitro1_Gear4_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, "Nitro1_Gear4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 5 RPM.
               case RamParameterType.Nitro1_Gear5_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, "Nitro1_Gear5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 6 RPM.
               case RamParameterType.Nitro1_Gear6_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, "Nitro1_Gear6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 7 RPM.
               case RamParameterType.Nitro1_Gear7_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, "Nitro1_Gear7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 8 RPM.
               case RamParameterType.Nitro1_Gear8_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, "Nitro1_Gear8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 9 RPM.
               case RamParameterType.Nitro1_Gear9_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, "Nitro1_Gear9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 10 RPM.
               case RamParameterType.Nitro1_Gear10_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, "Nitro1_Gear10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Second nitro per-gear RPM tables G1 to G10 pass M_1, M_1, M_10, like the first
               // stage.
               case RamParameterType.Nitro2_Gear1_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, "Nitro1_Gear1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Second nitro gear 2 RPM.
               case RamParameterType.Nitro2_Gear2_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, "Nitro2_Gear2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 3 RPM.
               case RamParameterType.Nitro2_Gear3_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, "Nitro2_Gear3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 4 RPM.
               case RamParameterType.Nitro2_Gear4_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, "Nitro2_Gear4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 5 RPM.
               case RamParameterType.Nitro2_Gear5_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, "Nitro2_Gear5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 6 RPM.
               case RamParameterType.Nitro2_Gear6_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, "Nitro2_Gear6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 7 RPM.
               case RamParameterType.Nitro2_Gear7_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, "Nitro2_Gear7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 8 RPM.
               case RamParameterType.Nitro2_Gear8_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, "Nitro2_Gear8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 9 RPM.
               case RamParameterType.Nitro2_Gear9_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, "Nitro2_Gear9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Gear 10 RPM.
               case RamParameterType.Nitro2_Gear10_RPM_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, "Nitro2_Gear10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Nitro 1
               case RamParameterType.Nitro1_Gear1_TIME_Table: {
                  // First nitro per-gear time tables G1 to G10 pass M_1, M_100, M_10, the same as
                  // the boost per-gear time tables.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, "Nitro1_Gear1_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro1_Gear2_TIME_Table: {
                  // First nitro gear 2 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, "Nitro1_Gear2_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro1_Gear3_TIME_Table: {
                  // Gear 3 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, "Nitro1_Gear3_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro1_Gear4_TIME_Table: {
                  // Gear 4 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, "Nitro1_Gear4_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro1_Gear5_TIME_Table: {
                  // Gear 5 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, "Nitro1_Gear5_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro1_Gear6_TIME_Table: {
                  // Gear 6 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, "Nitro1_Gear6_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro1_Gear7_TIME_Table: {
                  // Gear 7 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, "Nitro1_Gear7_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro1_Gear8_TIME_Table: {
                  // Gear 8 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, "Nitro1_Gear8_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro1_Gear9_TIME_Table: {
                  // Gear 9 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, "Nitro1_Gear9_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro1_Gear10_TIME_Table: {
                  // Gear 10 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, "Nitro1_Gear10_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Nitro 2
               case RamParameterType.Nitro2_Gear1_TIME_Table: {
                  // Second nitro per-gear time tables G1 to G10 use the first stage's triple, M_1,
                  // M_100, M_10.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, "Nitro2_Gear1_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro2_Gear2_TIME_Table: {
                  // Second nitro gear 2 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, "Nitro2_Gear2_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro2_Gear3_TIME_Table: {
                  // Gear 3 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, "Nitro2_Gear3_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro2_Gear4_TIME_Table: {
                  // Gear 4 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, "Nitro2_Gear4_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro2_Gear5_TIME_Table: {
                  // Gear 5 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, "Nitro2_Gear5_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro2_Gear6_TIME_Table: {
                  // Gear 6 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, "Nitro2_Gear6_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro2_Gear7_TIME_Table: {
                  // Gear 7 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, "Nitro2_Gear7_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro2_Gear8_TIME_Table: {
                  // Gear 8 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, "Nitro2_Gear8_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro2_Gear9_TIME_Table: {
                  // Gear 9 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, "Nitro2_Gear9_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               case RamParameterType.Nitro2_Gear10_TIME_Table: {
                  // Gear 10 time.
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, "Nitro2_Gear10_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // The EV torque and regen tables come in matching pairs with identical triples.
               // Pedal position passes M_1, M_10, M_10.
               case RamParameterType.EV_Torque_PedalPos_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_PedalPos_Table, "EV_Torque_PedalPos_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // EV torque by RPM: M_1, M_1, M_10.
               case RamParameterType.EV_Torque_RPM_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_RPM_Table, "EV_Torque_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // EV torque by speed, the same as by RPM.
               case RamParameterType.EV_Torque_Speed_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_Speed_Table, "EV_Torque_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // EV torque by open battery voltage: M_1, M_10, M_10.
               case RamParameterType.EV_Torque_OpenBatteryVoltage_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table, "EV_Torque_OpenBatteryVoltage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // EV torque by state of charge: M_1, M_10, M_10.
               case RamParameterType.EV_Torque_BatterySOC_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_BatterySOC_Table, "EV_Torque_BatterySOC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // EV torque by open cell voltage: M_1, M_1, M_10, unlike the battery voltage table.
               case RamParameterType.EV_Torque_OpenCellVoltage_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table, "EV_Torque_OpenCellVoltage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // EV torque by battery temperature: M_1, M_10, M_10.
               case RamParameterType.EV_Torque_TempBattery_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempBattery_Table, "EV_Torque_TempBattery_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // EV torque by inverter temperature, the same triple.
               case RamParameterType.EV_Torque_TempInv_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempInv_Table, "EV_Torque_TempInv_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // EV torque by motor temperature, the same triple.
               case RamParameterType.EV_Torque_TempMotor_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempMotor_Table, "EV_Torque_TempMotor_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Regen by pedal position, matching the torque pedal table.
               case RamParameterType.EV_Regen_PedalPos_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_PedalPos_Table, "EV_Regen_PedalPos_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Regen by RPM: M_1, M_1, M_10.
               case RamParameterType.EV_Regen_RPM_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_RPM_Table, "EV_Regen_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Regen by speed: M_1, M_1, M_10.
               case RamParameterType.EV_Regen_Speed_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_Speed_Table, "EV_Regen_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Regen by open battery voltage: M_1, M_10, M_10, as in the torque version.
               case RamParameterType.EV_Regen_OpenBatteryVoltage_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_OpenBatteryVoltage_Table, "EV_Regen_OpenCellVoltage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Regen by state of charge: M_1, M_10, M_10.
               case RamParameterType.EV_Regen_BatterySOC_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_BatterySOC_Table, "EV_Regen_BatterySOC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Regen by open cell voltage: M_1, M_1, M_10.
               case RamParameterType.EV_Regen_OpenCellVoltage_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table, "EV_Regen_OpenCellVoltage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Regen by battery temperature: M_1, M_10, M_10.
               case RamParameterType.EV_Regen_TempBattery_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempBattery_Table, "EV_Regen_TempBattery_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Regen by inverter temperature, the same triple.
               case RamParameterType.EV_Regen_TempInv_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempInv_Table, "EV_Regen_TempInv_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Regen by motor temperature, the same triple.
               case RamParameterType.EV_Regen_TempMotor_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempMotor_Table, "EV_Regen_TempMotor_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Regen by brake pressure, a table with no torque counterpart: M_1, M_10, M_10.
               case RamParameterType.EV_Regen_BrakePress_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_BrakePres_Table, "EV_Regen_BrakePres_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // EV torque PWM output: M_1, M_10, M_10.
               case RamParameterType.EV_TorquePWMOut_Table: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_TorquePWMOut_Table, "EV_TorquePWMOut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Limit tables follow the RPM/TPS/MAP pattern of second arguments M_1, M_10 and
               // M_1000. The RPM one is M_1, M_1, M_10.
               case RamParameterType.MAF_Lim_RPM_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_RPM_Table, "MAF_Lim_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // TPS limit: M_1, M_10, M_10.
               case RamParameterType.MAF_Lim_TPS_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_TPS_Table, "MAF_Lim_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // MAP limit: M_1, M_1000, M_10.
               case RamParameterType.MAF_Lim_MAP_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_MAP_Table, "MAF_Lim_MAP_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Throttle slew rate when opening: M_1, M_10, M_10.
               case RamParameterType.ETC_SlewRate_Open_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_SlewRate_Open_Table, "ETC_SlewRate_Open_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Throttle slew rate when closing, the same as when opening.
               case RamParameterType.ETC_SlewRate_Close_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_SlewRate_Close_Table, "ETC_SlewRate_Close_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Enrichment by MAP: M_1, M_1000, M_10.
               case RamParameterType.WMI_Enrichement_MAP_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Enrichement_Map_Table, "WMI_Enrichement_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Enrichment by TPS: M_1, M_10, M_10.
               case RamParameterType.WMI_Enrichement_TPS_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Enrichement_TPS_Table, "WMI_Enrichement_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Enrichment by PWM: M_1, M_10, M_10.
               case RamParameterType.WMI_Enrichement_PWM_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Enrichement_PWM_Table, "WMI_Enrichement_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Retard by PWM: M_1, M_10, M_10.
               case RamParameterType.WMI_Retard_PWM_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Retard_PWM_Table, "WMI_Retard_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Retard by RPM: M_1, M_1, M_10.
               case RamParameterType.WMI_Retard_RPM_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Retard_RPM_Table, "WMI_Retard_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // MAP table for the group: M_1, M_1000, M_10.
               case RamParameterType.WMI_MAP_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Map_Table, "WMI_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Time table for the group: M_1, M_100, M_10.
               case RamParameterType.WMI_Time_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Time_Table, "WMI_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Air temperature table: M_1, M_10, M_10.
               case RamParameterType.WMI_AirTemp_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_AirTemp_Table, "WMI_AirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Exhaust temperature table: M_1, M_10, M_10.
               case RamParameterType.WMI_EgtTemp_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_EgtTemp_Table, "WMI_EgtTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // PWM compensation by engine temperature: M_1, M_10, M_10.
               case RamParameterType.WMI_Pwm_EngineTemp_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_EngineTemp_Table, "WMI_CompPwm_EngineTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // PWM compensation by air temperature, the same triple.
               case RamParameterType.WMI_Pwm_AirTemp_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_AirTemp_Table, "WMI_CompPwm_AirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // PWM compensation by exhaust temperature: M_1, M_1, M_10, unlike the other
               // temperature compensations.
               case RamParameterType.WMI_Pwm_EgtTemp_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_EgtTemp_Table, "WMI_CompPwm_EgtTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // PWM compensation by lambda target: M_1, M_100, M_10.
               case RamParameterType.WMI_Pwm_LambdaTarget_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_LambdaTarget_Table, "WMI_CompPwm_LambdaTarget_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Transmission torque by TPS: M_1, M_10, M_10.
               case RamParameterType.TCU_Torque_TPS_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TCU_Torque_TPS_Table, "TCU_Torque_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // Transmission torque by MAP: M_1, M_1000, M_10.
               case RamParameterType.TCU_Torque_MAP_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.TCU_Torque_MAP_Table, "TCU_Torque_MAP_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
               }

                  break;

               // The LED settings block comes from its own helper, while the two LED bar tables
               // that follow go through EcuTableGetBuffer.
               case RamParameterType.LedsConfig: {
                  data.Add(LedsConfigGetBuffer());
               }

                  break;

               // LED bar color table: M_1 for all three arguments.
               case RamParameterType.LedBar_Color_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               // LED bar RPM table: M_1 for all three, like the color table.
               case RamParameterType.LedBar_RPM_Tbl: {
                  data.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, "LedBar_RPM_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
               }

                  break;

               #endregion

               #region Others

               // Security settings come from a single helper.
               case RamParameterType.SecurityConfig: {
                  data.Add(SecurityConfigGetBuffer());
               }

                  break;

               // This datalogger type uses DataloggerFTManagerSettingsGetBuffer, not the
               // DataloggerGetBuffer used by LogConfig.
               case RamParameterType.FTManager_DataloggerSettings: {
                  data.Add(DataloggerFTManagerSettingsGetBuffer());
               }

                  break;

               // The scalar cases below each append one 16-bit value and no table. Most divide by
               // 0.1, so 12.5 becomes 125. The usable range is -3276.8 to 3276.7; beyond it
               // Convert.ToInt16 throws and the catch wraps the error.
               case RamParameterType.FastInjColdPercent: {
                  data.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
               }

                  break;

               // Scaled by 10 like the other fast injection values: 8.0 becomes 80, and rounding
               // takes the nearest whole number.
               case RamParameterType.FastInjDeltaMaxTps_0: {
                  data.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
               }

                  break;

               // The same scaling as the 0% TPS entry, so both delta limits share the one-decimal
               // resolution.
               case RamParameterType.FastInjDeltaMaxTps_50: {
                  data.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
               }

                  break;

               // Decay dead zone, times 10: 1.5 becomes 15. A value of 0.05 gives 0.5, which
               // rounds to even, 0.
               case RamParameterType.InjDecay_TPS_DeadZone: {
                  data.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
               }

                  break;

               // Fast injection dead zone, the same scaling and range as the decay dead zone.
               case RamParameterType.InjFast_TPS_DeadZone: {
                  data.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
               }

                  break;

               // Throttle opening scaled by 10: 35.5 becomes 355.
               case RamParameterType.P2P_ETC_Opening: {
                  data.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
               }

                  break;

               // Divided by 0.001, so the timeout is sent in thousandths: 1.25 becomes 1250. Above
               // 32.767 the scaled value exceeds Int16.MaxValue and Convert.ToInt16 throws.
               case RamParameterType.P2P_ETC_TimeOUT: {
                  data.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));
               }

                  break;

               // No scaling. The value goes straight to Convert.ToInt16, which rounds it if it
               // holds a fraction and throws outside -32768 to 32767.
               case RamParameterType.IdleControlSpeed: {
                  data.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
               }

                  break;

               // Load compensation scaled by 10: 3.2 becomes 32.
               case RamParameterType.IdleEletro1LoadComp: {
                  data.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
               }

                  break;

               // Second load compensation, the same factor of 10.
               case RamParameterType.IdleEletro2LoadComp: {
                  data.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
               }

                  break;

               // Frequency sent as a whole number with no scaling, so 400 stays 400.
               case RamParameterType.IdlePWMFrequency: {
                  data.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
               }

                  break;

               // Reaction level sent without scaling.
               case RamParameterType.IdleReactionLevel: {
                  data.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
               }

                  break;

               // Ignition limits are sent in tenths: a maximum of 20.5 becomes 205.
               case RamParameterType.IdleIgnMax: {
                  data.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
               }

                  break;

               // The minimum uses the same factor as the maximum, so a negative value keeps its
               // sign: -5.0 becomes -50.
               case RamParameterType.IdleIgnMin: {
                  data.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
               }

                  break;

               // This RPM compensation is sent unscaled, unlike the percentage compensation below.
               case RamParameterType.IdleACLoadRPMComp: {
                  data.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
               }

                  break;

               // The percentage compensation, unlike the RPM one above it, is scaled by 10: 2.5
               // becomes 25.
               case RamParameterType.IdleACLoadPERCComp: {
                  data.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
               }

                  break;

               // Minimum timing in tenths: -10.0 becomes -100.
               case RamParameterType.IgnitionMinTiming: {
                  data.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
               }

                  break;

               // Maximum timing in tenths: 45.0 becomes 450.
               case RamParameterType.IgnitionMaxTiming: {
                  data.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
               }

                  break;

               // Retard TPS threshold scaled by 10: 80.0 becomes 800.
               case RamParameterType.GearChangeTPSRetard: {
                  data.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
               }

                  break;

               #endregion

               // Any type without a case lands here and the method returns null instead of an
               // empty buffer, so callers have to tell null apart from a buffer with no bytes.
               default: {
                  data = null;
               }
                  // Leaves the switch with data set to null. Nothing else runs before the return.
                  break;
            }
         } catch (Exception e) //erroGetBuffer
                               {
            // Keeps the original exception as InnerException and puts the parameter name in the
            // message, so an overflow from Convert.ToInt16 or a helper failure can be traced to
            // the type being encoded.
            var newEx = new Exception("GetBuffer error in " + ramParameter.ToString(), e);
            // Throws the new wrapper, so callers always see this message and never receive a
            // partly built buffer.
            throw newEx;
         }

         // Returns the filled buffer, or null from the default case.
         return data;
      }
   }
}
