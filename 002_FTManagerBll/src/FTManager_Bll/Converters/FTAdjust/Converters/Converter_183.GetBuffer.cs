/*
 * Builds the byte buffer for one RAM parameter. GetBuffer switches on the requested
 * RamParameterType, reads the matching values from Ajuste, and adds what an encoder returns to a
 * fresh ByteArray. Whole configuration blocks go through their own helpers, such as
 * ConfigGetBuffer or InterfaceGetBuffer. Inputs and outputs go through InSensorGetBuffer and
 * OutSensorGetBuffer. Lookup tables go through EcuTableGetBuffer, which takes the table, a label
 * string and three ValueTypeEnum selectors. A few single values are scaled by dividing by 0.1 or
 * 0.001 and written as Int16. Nothing is kept between calls, an unmatched type yields null, and
 * any failure is rethrown wrapped with the parameter's name.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.Util;
using System;
using static FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_183 : IConverter
    {
        /// <summary>
        /// Returns a buffer holding only what the selected case added, or null when no case matches
        /// ramParameter. The parameter picks the case and also labels the wrapped exception if
        /// encoding fails.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // A new buffer is made on each call, so nothing from an earlier call can end up in
            // this result. Only the default case replaces it, with null.
            ByteArray retVal = new ByteArray();

            // The try spans the whole switch, so a failure in any encoder helper or in
            // Convert.ToInt16 reaches the single catch at the bottom.
            try
            {
                // Every case ends in break and none falls through, so exactly one branch runs per
                // call. All cases except OutputConfig add a single segment.
                switch (ramParameter)
                {
                    // EngineConfig, EngineConfig_v2 and EngineConfig_v3 each map to a separate
                    // helper, so each version of the engine config is built only by its own
                    // method.
                    case RamParameterType.EngineConfig:
                        retVal.Add(ConfigGetBuffer());
                        break;

                    // The second engine config version is routed to Config_V2_GetBuffer rather
                    // than to the plain config helper above.
                    case RamParameterType.EngineConfig_v2:
                        retVal.Add(Config_V2_GetBuffer());
                        break;

                    // The third version has its own helper too; a new version needs its own case,
                    // because nothing here falls back to an older encoder.
                    case RamParameterType.EngineConfig_v3:
                        retVal.Add(Config_V3_GetBuffer());
                        break;

                    // OutputConfig is the only case that adds more than one segment: 32 output
                    // configs, one Add each, run in the order written.
                    case RamParameterType.OutputConfig:
                        // nameof keeps only the last identifier, so the label passed here is
                        // "Config_A1". Because it is derived from the field, the label follows the
                        // field if the field is renamed.
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, nameof(Ajuste.IOSensors.Config_A1)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, nameof(Ajuste.IOSensors.Config_A2)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, nameof(Ajuste.IOSensors.Config_A3)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, nameof(Ajuste.IOSensors.Config_A4)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, nameof(Ajuste.IOSensors.Config_A5)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, nameof(Ajuste.IOSensors.Config_A6)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, nameof(Ajuste.IOSensors.Config_A7)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, nameof(Ajuste.IOSensors.Config_A8)));

                        // B1 to B8 follow A1 to A8 directly. The Add calls run top to bottom, so
                        // this order is the order in which the outputs reach retVal.
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, nameof(Ajuste.IOSensors.Config_B1)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, nameof(Ajuste.IOSensors.Config_B2)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, nameof(Ajuste.IOSensors.Config_B3)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, nameof(Ajuste.IOSensors.Config_B4)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, nameof(Ajuste.IOSensors.Config_B5)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, nameof(Ajuste.IOSensors.Config_B6)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, nameof(Ajuste.IOSensors.Config_B7)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, nameof(Ajuste.IOSensors.Config_B8)));

                        // Only C1 to C4 come here. C5 to C8 are added at the very end, after A9 to
                        // A16.
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, nameof(Ajuste.IOSensors.Config_C1)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, nameof(Ajuste.IOSensors.Config_C2)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, nameof(Ajuste.IOSensors.Config_C3)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, nameof(Ajuste.IOSensors.Config_C4)));

                        // A9 to A16 follow C1 to C4 rather than A8. Regrouping these calls by name
                        // would change the sequence of Adds and move every later segment.
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, nameof(Ajuste.IOSensors.Config_A9)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, nameof(Ajuste.IOSensors.Config_A10)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, nameof(Ajuste.IOSensors.Config_A11)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, nameof(Ajuste.IOSensors.Config_A12)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, nameof(Ajuste.IOSensors.Config_A13)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, nameof(Ajuste.IOSensors.Config_A14)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, nameof(Ajuste.IOSensors.Config_A15)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, nameof(Ajuste.IOSensors.Config_A16)));

                        // C5 to C8 close the block. An output inserted anywhere earlier in this
                        // list would shift every Add that follows it.
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, nameof(Ajuste.IOSensors.Config_C5)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, nameof(Ajuste.IOSensors.Config_C6)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, nameof(Ajuste.IOSensors.Config_C7)));
                        retVal.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, nameof(Ajuste.IOSensors.Config_C8)));

                        // After the 32 outputs, nothing else is added for OutputConfig.
                        break;

                    // EVConfig has its own helper, separate from the three engine config versions.
                    case RamParameterType.EVConfig:
                        retVal.Add(Config_EV_GetBuffer());
                        break;

                    // Sensor1Config to Sensor20Config each add one input config. SensorN reads
                    // Config_In_N and passes nameof of that field as the label, so here the label
                    // is "Config_In_1".
                    case RamParameterType.Sensor1Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, nameof(Ajuste.IOSensors.Config_In_1)));
                        break;

                    // Sensor2Config reads Config_In_2, labelled "Config_In_2". The enum number and
                    // the field suffix have to match, since nothing else links them.
                    case RamParameterType.Sensor2Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, nameof(Ajuste.IOSensors.Config_In_2)));
                        break;

                    // Sensor3Config reads Config_In_3, labelled "Config_In_3".
                    case RamParameterType.Sensor3Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, nameof(Ajuste.IOSensors.Config_In_3)));
                        break;

                    // Sensor4Config reads Config_In_4, labelled "Config_In_4".
                    case RamParameterType.Sensor4Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, nameof(Ajuste.IOSensors.Config_In_4)));
                        break;

                    // Sensor5Config reads Config_In_5, labelled "Config_In_5".
                    case RamParameterType.Sensor5Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, nameof(Ajuste.IOSensors.Config_In_5)));
                        break;

                    // Sensor6Config reads Config_In_6, labelled "Config_In_6".
                    case RamParameterType.Sensor6Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, nameof(Ajuste.IOSensors.Config_In_6)));
                        break;

                    // Sensor7Config reads Config_In_7, labelled "Config_In_7".
                    case RamParameterType.Sensor7Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, nameof(Ajuste.IOSensors.Config_In_7)));
                        break;

                    // Sensor8Config reads Config_In_8, labelled "Config_In_8".
                    case RamParameterType.Sensor8Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, nameof(Ajuste.IOSensors.Config_In_8)));
                        break;

                    // Sensor9Config reads Config_In_9, labelled "Config_In_9".
                    case RamParameterType.Sensor9Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, nameof(Ajuste.IOSensors.Config_In_9)));
                        break;

                    // Sensor10Config reads Config_In_10. Its label is the full "Config_In_10",
                    // since nameof keeps both digits.
                    case RamParameterType.Sensor10Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, nameof(Ajuste.IOSensors.Config_In_10)));
                        break;

                    // Sensor11Config reads Config_In_11, labelled "Config_In_11".
                    case RamParameterType.Sensor11Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, nameof(Ajuste.IOSensors.Config_In_11)));
                        break;

                    // Sensor12Config reads Config_In_12, labelled "Config_In_12".
                    case RamParameterType.Sensor12Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, nameof(Ajuste.IOSensors.Config_In_12)));
                        break;

                    // Sensor13Config reads Config_In_13, labelled "Config_In_13".
                    case RamParameterType.Sensor13Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, nameof(Ajuste.IOSensors.Config_In_13)));
                        break;

                    // Sensor14Config reads Config_In_14, labelled "Config_In_14".
                    case RamParameterType.Sensor14Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, nameof(Ajuste.IOSensors.Config_In_14)));
                        break;

                    // Sensor15Config reads Config_In_15, labelled "Config_In_15".
                    case RamParameterType.Sensor15Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, nameof(Ajuste.IOSensors.Config_In_15)));
                        break;

                    // Sensor16Config reads Config_In_16, labelled "Config_In_16".
                    case RamParameterType.Sensor16Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, nameof(Ajuste.IOSensors.Config_In_16)));
                        break;

                    // Sensor17Config reads Config_In_17, labelled "Config_In_17".
                    case RamParameterType.Sensor17Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, nameof(Ajuste.IOSensors.Config_In_17)));
                        break;

                    // Sensor18Config reads Config_In_18, labelled "Config_In_18".
                    case RamParameterType.Sensor18Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, nameof(Ajuste.IOSensors.Config_In_18)));
                        break;

                    // Sensor19Config reads Config_In_19, labelled "Config_In_19".
                    case RamParameterType.Sensor19Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, nameof(Ajuste.IOSensors.Config_In_19)));
                        break;

                    // Sensor20Config is the last input case. A Sensor21Config would need a new
                    // case here, otherwise it falls to the default case and returns null.
                    case RamParameterType.Sensor20Config:
                        retVal.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, nameof(Ajuste.IOSensors.Config_In_20)));
                        break;

                    // The interface block is built entirely by InterfaceGetBuffer; no values from
                    // Ajuste are passed in here.
                    case RamParameterType.InterfaceConfig:
                        retVal.Add(InterfaceGetBuffer());
                        break;

                    // Each of the three secondary dashboards has its own helper, so the screens
                    // are built independently.
                    case RamParameterType.Dashboard_Secondary_1:
                        retVal.Add(DashSecondary_1_GetBuffer());
                        break;

                    // The second secondary dashboard goes to DashSecondary_2_GetBuffer; it does
                    // not share the first one's encoder.
                    case RamParameterType.Dashboard_Secondary_2:
                        retVal.Add(DashSecondary_2_GetBuffer());
                        break;

                    // The third secondary dashboard likewise uses its own helper.
                    case RamParameterType.Dashboard_Secondary_3:
                        retVal.Add(DashSecondary_3_GetBuffer());
                        break;

                    // The CAN settings block comes wholly from CanSettingsGetBuffer.
                    case RamParameterType.CanSettings:
                        retVal.Add(CanSettingsGetBuffer());
                        break;

                    // SensorsSettings is a block of its own, distinct from the per-sensor
                    // Sensor1Config to Sensor20Config cases above.
                    case RamParameterType.SensorsSettings:
                        retVal.Add(SensorsSettingsGetBuffer());
                        break;

                    // LogConfig is served by DataloggerGetBuffer, a helper whose name differs from
                    // the case name.
                    case RamParameterType.LogConfig:
                        retVal.Add(DataloggerGetBuffer());
                        break;

                    // The value is divided by 0.1 and Convert.ToInt16 rounds it to the nearest
                    // Int16, so 12.5 is sent as 125 and -3.2 as -32. Values beyond about ±3276.7
                    // make Convert.ToInt16 throw OverflowException, which the catch below wraps.
                    case RamParameterType.InjFastAdjustA:
                        retVal.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                        break;

                    // Uses the same 0.1 step as the A value, so 4.0 is sent as 40. Rounding rather
                    // than truncation keeps a quotient such as 39.999999999999993 at 40.
                    case RamParameterType.InjFastAdjustB:
                        retVal.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                        break;

                    // The ignition fast adjust uses the same step, so -1.5 is sent as -15.
                    // Convert.ToInt16 also rejects NaN with OverflowException.
                    case RamParameterType.IgnFastAdjust:
                        retVal.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                        break;

                    // From here most cases call EcuTableGetBuffer with the table, a label and
                    // three ValueTypeEnum selectors in a fixed order, and the helper decides what
                    // each selector does. This label is "Inj_MainMapTable_A_Legacy".
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_A_Legacy)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                        break;

                    // The B bank passes M_1, M_1000, M_1000 exactly like the A bank, so both banks
                    // reach the encoder with the same selectors.
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_B_Legacy)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                        break;

                    // The TPS tables differ from the MAP tables only in the second selector, M_10
                    // instead of M_1000. The third stays M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    // The legacy B TPS table mirrors the A TPS table's M_1, M_10, M_10...
                    // selectors exactly: M_1, M_10, M_1000.
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    // The legacy auxiliary RPM table uses M_1, M_1, M_10, the same selectors as
                    // the cylinder trim RPM table further down.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, nameof(Ajuste.InjTables.Inj_AuxRpmTable_Legacy)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The newer MAP A table passes the same selectors as its legacy counterpart.
                    // Between the two forms, only the table object and the label change.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, nameof(Ajuste.InjTables.Inj_MainMap_A_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                        break;

                    // The newer MAP B table uses the same M_1, M_1000, M_1000 as MAP A, keeping
                    // the two banks alike.
                    case RamParameterType.Inj_Main_MAP_TableB:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, nameof(Ajuste.InjTables.Inj_MainMap_B_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                        break;

                    // The newer TPS A table keeps the legacy TPS selectors M_1, M_10, M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, nameof(Ajuste.InjTables.Inj_MainTps_A_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    // The newer TPS B table matches TPS A, so a change to one bank's selectors
                    // would normally be made to the other as well.
                    case RamParameterType.Inj_Main_TPS_TableB:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, nameof(Ajuste.InjTables.Inj_MainTps_B_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    // The TPS idle table uses M_1 for both of the first two selectors and M_1000
                    // last.
                    case RamParameterType.Inj_TPSIdle_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, nameof(Ajuste.InjTables.Inj_TpsIdle_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The auxiliary MAP table shares the MAP-style M_1000 second selector but ends
                    // with M_10 rather than M_1000.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, nameof(Ajuste.InjTables.Inj_AuxMap_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // The auxiliary TPS table uses M_1, M_10, M_10, the same as the two auxiliary
                    // temperature tables that follow.
                    case RamParameterType.Inj_Aux_TPS_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, nameof(Ajuste.InjTables.Inj_AuxTps_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The engine temperature correction uses the same M_1, M_10, M_10 as auxiliary
                    // TPS.
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, nameof(Ajuste.InjTables.Inj_AuxEngTemp_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The air temperature correction matches the engine temperature one exactly.
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, nameof(Ajuste.InjTables.Inj_AuxAirTemp_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The label passed is "Inj_FirtPulse_Table", taken verbatim from the field
                    // through nameof. The third selector is M_1, unlike its M_10 neighbours.
                    case RamParameterType.Inj_FirstPulse_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, nameof(Ajuste.InjTables.Inj_FirtPulse_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                        break;

                    // The engine start table uses M_1, M_10, M_10.
                    case RamParameterType.Inj_EngineStart_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, nameof(Ajuste.InjTables.Inj_EngineStart_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // This is one of the few injection tables whose first selector is M_10 rather
                    // than M_1.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, nameof(Ajuste.InjTables.Inj_EnrichPostStart_Table)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // In the three cylinder trim tables, the second and third selectors are always
                    // M_1 and M_10. Only the first changes: M_1 here.
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The MAP cylinder trim puts M_1000 in the first position, where the MAP
                    // tables above use it in the second.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Map_Table)
                              , ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The time cylinder trim uses M_100 as its first selector; the other two match
                    // the RPM and MAP trims.
                    case RamParameterType.Inj_CylinderTrim_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Time_Table)
                              , ValueTypeEnum.M_100, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The fast pulse and decay pulse tables pass identical selectors: M_10, M_1,
                    // M_1000.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, nameof(Ajuste.InjTables.Inj_FastPulse_Table)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The decay pulse table must keep the same triple as the fast pulse table
                    // above for the two to stay alike.
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, nameof(Ajuste.InjTables.Inj_DecayPulse_Table)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The dead time tables use M_1, M_100, M_1000; A and B are identical.
                    case RamParameterType.Inj_DeadTime_TableA:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, nameof(Ajuste.InjTables.Inj_DeadTime_A_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // The B dead time table mirrors A.
                    case RamParameterType.Inj_DeadTime_TableB:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, nameof(Ajuste.InjTables.Inj_DeadTime_B_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Inj_Fase uses M_1, M_1, M_10.
                    case RamParameterType.Inj_Fase:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, nameof(Ajuste.InjTables.Inj_Fase)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The MAP lambda table uses the same selectors as the main MAP fuel tables:
                    // M_1, M_1000, M_1000.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, nameof(Ajuste.InjTables.Inj_MapLambda_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000));
                        break;

                    // The TPS lambda table uses the same selectors as the main TPS fuel tables:
                    // M_1, M_10, M_1000.
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, nameof(Ajuste.InjTables.Inj_TpsLambda_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    // The closed loop MAP tables end in M_10, where the main MAP tables end in
                    // M_1000. A and B are identical.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, nameof(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // The closed loop MAP B table mirrors A.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, nameof(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // The closed loop TPS tables use M_1, M_10, M_10 for both banks.
                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, nameof(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The closed loop TPS B table mirrors A.
                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, nameof(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The lambda limits MAP table uses the same selectors as the closed loop MAP
                    // tables.
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsMap_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // The lambda limits TPS table uses the same selectors as the closed loop TPS
                    // tables.
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsTps_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The lambda time table uses M_1, M_100, M_1000.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, nameof(Ajuste.InjTables.Inj_LambdaTime_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // The lambda RPM stage table uses M_1, M_1, M_1000.
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, nameof(Ajuste.InjTables.Inj_LambdaRpmStage_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The lambda time stage table moves M_100 to the first position: M_100, M_1,
                    // M_1000.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeStage_Table)
                              , ValueTypeEnum.M_100, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The lambda time limits table keeps M_100 second like the lambda time table,
                    // but ends in M_10.
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeLimits_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The flex fuel MAP tables start with M_1000 and the TPS tables with M_10. The
                    // main and lambda variants differ only in their third selector.
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table)
                              , ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The flex fuel main TPS table passes M_10 in all three positions.
                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The start prime table uses M_1, M_10, M_10.
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The flex fuel fast table matches the start prime table exactly.
                    case RamParameterType.Inj_FlexFuel_Fast_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_Fast_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The flex fuel lambda MAP table shares the first two selectors of the flex
                    // fuel main MAP table and ends in M_1000.
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table)
                              , ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    // The flex fuel lambda TPS table shares the first two selectors of the flex
                    // fuel main TPS table and ends in M_1000.
                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    // The automatic gearbox tables read from FuncTables rather than InjTables.
                    // Gear change uses M_1, M_10, M_1.
                    case RamParameterType.AutoGBox_GearChange_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, nameof(Ajuste.FuncTables.AutoGearbox_GearChange_Table)
                            , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                        break;

                    // Line pressure and its trim and accumulator tables all pass M_1, M_10, M_10.
                    case RamParameterType.AutoGBox_LnPres_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, nameof(Ajuste.FuncTables.AutoGearbox_LinePress_Table)
                            , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The temperature trim table matches the line pressure table.
                    case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, nameof(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table)
                            , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The change trim table matches the line pressure table.
                    case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, nameof(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table)
                            , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The accumulator table matches the line pressure table.
                    case RamParameterType.AutoGBox_Accumulator_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, nameof(Ajuste.FuncTables.AutoGearbox_Accumulator_Table)
                            , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The label is the literal "AutoGearbox_Lockup_Table", not derived from the
                    // field Lockup_Table. Renaming the field leaves this label unchanged.
                    case RamParameterType.Lockup_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table"
                            , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                        break;

                    // The ProNitro A injection table uses M_1, M_1, M_1000.
                    case RamParameterType.Inj_ProN_TableA:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, nameof(Ajuste.InjTables.Inj_ProNitroA_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The ProNitro pressure table uses M_1, M_10, M_10.
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, nameof(Ajuste.InjTables.Inj_ProNitroPress_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The ProNitro cylinder table uses M_1, M_1, M_10.
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, nameof(Ajuste.InjTables.Inj_ProNitroCylinder_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The ProNitro ignition table reads IgnTables and matches the cylinder table's
                    // M_1, M_1, M_10.
                    case RamParameterType.Ign_ProN_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, nameof(Ajuste.IgnTables.Ign_ProNitro_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The stage time, injection off and ignition off tables end in M_100; the
                    // stage RPM table ends in M_1.
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesTime_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                        break;

                    // The stage RPM table passes M_1 in every position.
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                        break;

                    // The injection off table matches the stage time table.
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroInjOff_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                        break;

                    // The ignition off table matches the injection off table.
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroIgnOff_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                        break;

                    // The legacy ignition RPM table uses M_1, M_1, M_10.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, nameof(Ajuste.IgnTables.Ign_MainRpmTable_Legacy)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The legacy ignition auxiliary MAP table uses M_1, M_1000, M_10.
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxMapTable_Legacy)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // The legacy ignition auxiliary TPS table uses M_1, M_10, M_10.
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The ignition main MAP table ends in M_10, where the injection main MAP table
                    // ends in M_1000. Selectors are not shared between fuel and ignition tables.
                    case RamParameterType.Ign_Main_MAP_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, nameof(Ajuste.IgnTables.Ign_MainMap_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // The ignition main TPS table uses M_1, M_10, M_10.
                    case RamParameterType.Ign_Main_TPS_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, nameof(Ajuste.IgnTables.Ign_MainTps_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The ignition auxiliary MAP table matches the ignition main MAP table.
                    case RamParameterType.Ign_Aux_MAP_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, nameof(Ajuste.IgnTables.Ign_AuxMap_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // The ignition auxiliary TPS table matches the ignition main TPS table.
                    case RamParameterType.Ign_Aux_TPS_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, nameof(Ajuste.IgnTables.Ign_AuxTps_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The ignition engine temperature table uses M_1, M_10, M_10, like the
                    // injection one.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxEngTemp_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The ignition air temperature table matches the engine temperature one.
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxAirTemp_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The ignition cylinder trim table uses M_1, M_1, M_10.
                    case RamParameterType.Ign_CylinderTrim_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, nameof(Ajuste.IgnTables.Ign_CylinderTrim_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The ignition time cylinder trim takes M_100 first, as the injection time
                    // trim does.
                    case RamParameterType.Ign_CylinderTrim_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, nameof(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table)
                              , ValueTypeEnum.M_100, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The dwell table uses M_1, M_100, M_1000.
                    case RamParameterType.Ign_Dwell_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // The rotary split MAP table uses the MAP pattern M_1, M_1000, M_10.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // The rotary split TPS table uses the TPS pattern M_1, M_10, M_10.
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The dwell MAP voltage table starts with M_1000 and keeps the dwell table's
                    // M_100, M_1000 after it.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table)
                              , ValueTypeEnum.M_1000, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // The dwell RPM voltage table has the same last two selectors as the dwell
                    // table.
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // The energy table uses M_1, M_1000, M_1.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, nameof(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1));
                        break;

                    // The Ign_Startup_Table case reads Ign_Startup_Temp_Table, and the label is
                    // that field's name.
                    case RamParameterType.Ign_Startup_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, nameof(Ajuste.IgnTables.Ign_Startup_Temp_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The ignition flex fuel MAP table passes the same M_1000, M_10, M_10 as the
                    // injection flex fuel MAP table.
                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, nameof(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table)
                              , ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The ignition flex fuel TPS table passes M_10 three times, like its injection
                    // counterpart.
                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, nameof(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The mechanical fuel stages table uses M_1, M_1, M_10.
                    case RamParameterType.Ign_MechFuel_Stages_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, nameof(Ajuste.IgnTables.Ign_MechFuel_Stages_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The time based rev limiter uses M_1, M_100, M_1.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, nameof(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // The time timing retard and time enrichment tables both pass M_1, M_100,
                    // M_10.
                    case RamParameterType.Time_TimingRetard_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, nameof(Ajuste.FuncTables.Func_TimeTimingRetard_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The time enrichment table matches the time timing retard table.
                    case RamParameterType.Time_Enrichment_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, nameof(Ajuste.FuncTables.Func_TimeEnrichment_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The nitro and boost RPM and speed control tables pass M_1, M_1, M_10.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroRpmCtrl_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The nitro time control table puts M_100 in the second position.
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroTimeCtrl_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The nitro speed control table matches nitro RPM control.
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The boost RPM control table matches nitro RPM control.
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostRpmCtrl_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The boost time control table matches nitro time control.
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostTimeCtrl_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The boost speed control table matches nitro speed control.
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The two step spool table uses the MAP pattern M_1, M_1000, M_10.
                    case RamParameterType.Two_Step_Spool_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, nameof(Ajuste.FuncTables.Func_TwoStepSpool_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // The nitro timing retard table uses M_1, M_1, M_10.
                    case RamParameterType.Nitro_TimingRetard_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, nameof(Ajuste.FuncTables.Func_NitroTimingRetard_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The nitro enrichment MAP table uses M_1, M_1000, M_10.
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichMap_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // The nitro enrichment TPS table uses M_1, M_10, M_10.
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichTps_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The ETC slew control table uses M_1, M_10, M_10.
                    case RamParameterType.ETC_Slew_Control_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, nameof(Ajuste.FuncTables.Func_EtcSlewControl_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The ETC reference control table matches the slew control table.
                    case RamParameterType.ETC_Ref_Control_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, nameof(Ajuste.FuncTables.Func_EtcReferenceControl_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The idle target position tables, plain and ETC, both pass M_1, M_10, M_10.
                    case RamParameterType.Idle_Target_Pos_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, nameof(Ajuste.FuncTables.Func_IdleTargetPosition_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The ETC idle target position table matches the plain one.
                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, nameof(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The post start position table uses M_1, M_1, M_10.
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartPosition_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The idle target RPM table uses M_1, M_10, M_1.
                    case RamParameterType.Idle_Target_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, nameof(Ajuste.FuncTables.Func_IdleTargetRPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                        break;

                    // The post start RPM table passes M_1 three times.
                    case RamParameterType.Idle_PostStart_RPMTable:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartRPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                        break;

                    // The Gear_Retard_Table case reads Func_GearRetard_NEW_Table, and nameof
                    // passes that name, including _NEW_, as the label.
                    case RamParameterType.Gear_Retard_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, nameof(Ajuste.FuncTables.Func_GearRetard_NEW_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The crank and drive shaft value tables end in M_10 and the RPM, speed and
                    // cut tables end in M_1. All of them put M_100 second.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The crankshaft RPM table ends in M_1, unlike the crankshaft value table.
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // The upper drive shaft value table matches the crankshaft value table.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The lower drive shaft value table matches the upper one.
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The upper drive shaft RPM table matches the crankshaft RPM table.
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // The lower drive shaft RPM table matches the upper one.
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // The drive shaft rev limiter RPM table uses M_1, M_100, M_1.
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // The Gear_Enrich_Table case reads Func_GearEnrich_NEW_Table and passes M_1,
                    // M_1, M_10.
                    case RamParameterType.Gear_Enrich_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, nameof(Ajuste.FuncTables.Func_GearEnrich_NEW_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The upper drive shaft speed table uses M_1, M_100, M_1, like the RPM
                    // variants.
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // The lower drive shaft speed table matches the upper one.
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // The drive shaft rev limiter speed table matches the RPM limiter.
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // The gear change enrichment table uses M_1, M_100, M_10.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, nameof(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The nitro PWM based enrichment and retard tables both pass M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The nitro PWM based retard table matches the enrichment table.
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The three rev and speed limiter cut tables pass M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // The drive shaft rev limiter cut table matches the crankshaft one.
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // The speed limiter cut table matches the rev limiter cut tables.
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // The label is the literal "Func_Wstgt_Target_Time_Table", which carries a
                    // Func_ prefix that the field name lacks, so it is not updated by a rename.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // The label is the literal "Func_Wstgt_DeadTime_Table". Its selectors, M_100,
                    // M_1000, M_100, are unlike those of the target tables.
                    case RamParameterType.Wstgt_DeadTime_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table"
                              , ValueTypeEnum.M_100, ValueTypeEnum.M_1000, ValueTypeEnum.M_100));
                        break;

                    // The label is the literal "Func_Wstgt_Target_RPM_Table". The selectors are
                    // M_1, M_1, M_1000.
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The generic PWM MAP table uses M_1, M_1000, M_10.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, nameof(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // Each wastegate per-gear time table, gears 1 to 10, passes M_1, M_100,
                    // M_1000, the same as the plain wastegate time table.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 2 time uses the same selectors as gear 1.
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 3 time matches gear 1.
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 4 time matches gear 1.
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 5 time matches gear 1.
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 6 time matches gear 1.
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 7 time matches gear 1.
                    case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 8 time matches gear 1.
                    case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 9 time matches gear 1.
                    case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 10 time closes the time set. Each gear needs its own case, so
                    // an eleventh gear would fall to the default case and return null.
                    case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // The wheelie tables start with M_10 and keep M_100 second. The retard tables
                    // end in M_10.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, nameof(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The yaw rate retard table matches the height retard table.
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The wheelie cut tables end in M_1 instead of M_10.
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, nameof(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // The yaw rate cut table matches the height cut table.
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_1));
                        break;

                    // Each wastegate per-gear RPM table passes M_1, M_1, M_1000. The time tables
                    // have M_100 in the middle; these have M_1.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 2 RPM matches gear 1 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 3 RPM matches gear 1 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 4 RPM matches gear 1 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 5 RPM matches gear 1 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 6 RPM matches gear 1 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 7 RPM matches gear 1 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 8 RPM matches gear 1 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 9 RPM matches gear 1 RPM.
                    case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate gear 10 RPM is the last RPM gear case.
                    case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The hard cut RPM table uses M_1, M_10, M_1.
                    case RamParameterType.HardCut_RPM_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, nameof(Ajuste.FuncTables.HardCut_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                        break;

                    // The auxiliary pump pulse time table uses M_1, M_10, M_100.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, nameof(Ajuste.FuncTables.AuxPump_Pulse_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_100));
                        break;

                    // The line lock PWM table uses M_1, M_10, M_10.
                    case RamParameterType.LineLock_PWM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, nameof(Ajuste.FuncTables.LineLock_Press_PWM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The max throttle limit table uses M_1, M_100, M_10.
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, nameof(Ajuste.FuncTables.MaxThrottlePos_Limit_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The Gear_Change_Retard_Table case reads Gear_Change_Retard_NEW_Table, with
                    // M_1, M_100, M_10.
                    case RamParameterType.Gear_Change_Retard_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, nameof(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The Eletro1 engine temperature duty table uses M_1, M_10, M_10.
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, nameof(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // Traction TPS time tables 1 to 6 all pass M_10, M_100, M_10.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_1)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Traction TPS time 2 matches table 1.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_2)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Traction TPS time 3 matches table 1.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_3)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Traction TPS time 4 matches table 1.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_4)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Traction TPS time 5 matches table 1.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_5)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Traction TPS time 6 is the last of the six.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_6)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Traction TPS RPM tables 1 to 6 pass M_10, M_1, M_10. Only the middle
                    // selector differs from the time set.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Traction TPS RPM 2 matches RPM 1.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Traction TPS RPM 3 matches RPM 1.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Traction TPS RPM 4 matches RPM 1.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Traction TPS RPM 5 matches RPM 1.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Traction TPS RPM 6 is the last of the RPM set.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The speed tables use the same M_10, M_1, M_10 as the RPM tables. The case
                    // name says Speed, but the field names use Spd.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Traction speed 2 matches speed 1.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Traction speed 3 matches speed 1.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Traction speed 4 matches speed 1.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Traction speed 5 matches speed 1.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Traction speed 6 is the last of the speed set.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The flex fuel wastegate table uses M_1, M_10, M_1000.
                    case RamParameterType.FlexFuel_WsgtControl_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, nameof(Ajuste.FuncTables.FlexFuel_Wsgt_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    // The flex fuel generic PWM table uses M_1, M_10, M_10.
                    case RamParameterType.FlexFuel_GenPWM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, nameof(Ajuste.FuncTables.FlexFuel_GenPwm_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The flex fuel maximum pressure alert table matches the flex fuel wastegate
                    // selectors.
                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, nameof(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000));
                        break;

                    // The second nitro set's RPM and speed control tables pass M_1, M_1, M_10, the
                    // same as the first set.
                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, nameof(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 speed control matches Nitro2 RPM control.
                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, nameof(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 time control uses M_1, M_100, M_10, like the first set's time
                    // control.
                    case RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, nameof(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The Nitro2 timing retard table reads Nitro2_Timingretard_Table and passes
                    // M_1, M_1, M_10.
                    case RamParameterType.Nitro2_TimingRetard_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, nameof(Ajuste.FuncTables.Nitro2_Timingretard_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The Nitro2 enrichment MAP table uses M_1, M_1000, M_10.
                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, nameof(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // The Nitro2 enrichment TPS table uses M_1, M_10, M_10.
                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, nameof(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 PWM based enrichment matches the first set: M_1, M_10, M_10.
                    case RamParameterType.Nitro2_PWMBased_Enrichment:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, nameof(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 PWM based retard matches Nitro2 PWM based enrichment.
                    case RamParameterType.Nitro2_PWMBased_Retard:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, nameof(Ajuste.FuncTables.Nitro2_PwmBased_Retard)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The VVTI MAP target tables start with M_1000; the TPS ones start with M_10.
                    // Both continue with M_1, M_10.
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, nameof(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table)
                              , ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The intake TPS target table uses M_10, M_1, M_10.
                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, nameof(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The exhaust MAP target table mirrors the intake MAP target table.
                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, nameof(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table)
                              , ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The exhaust TPS target table mirrors the intake TPS target table.
                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, nameof(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table)
                              , ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The wastegate speed target table uses M_1, M_1, M_1000, the same as the RPM
                    // target tables.
                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table
                            , nameof(Ajuste.FuncTables.Wstgt_Target_Speed_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The label is the literal "Func_Wstgt2_Target_RPM_Table", which does not
                    // follow renames of the field.
                    case RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, "Func_Wstgt2_Target_RPM_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The label is the literal "Func_Wstgt2_Target_Time_Table". The selectors
                    // match the first wastegate's time table.
                    case RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table, "Func_Wstgt2_Target_Time_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // The speed table uses nameof, unlike its literal-labelled neighbours, so its
                    // label is "Wstgt2_Target_Speed_Table" with no Func_ prefix.
                    case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Speed_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The label is the literal "Func_Wstgt2_DeadTime_Table". It passes M_100,
                    // M_1000, M_100 like the first wastegate's dead time table.
                    case RamParameterType.WstgtCtrl2_DeadTime_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table, "Func_Wstgt2_DeadTime_Table"
                              , ValueTypeEnum.M_100, ValueTypeEnum.M_1000, ValueTypeEnum.M_100));
                        break;

                    // Second wastegate per-gear time tables 1 to 10 pass M_1, M_100, M_1000, the
                    // same as the first wastegate's.
                    case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 2 time matches gear 1.
                    case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 3 time matches gear 1.
                    case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 4 time matches gear 1.
                    case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 5 time matches gear 1.
                    case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 6 time matches gear 1.
                    case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 7 time matches gear 1.
                    case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 8 time matches gear 1.
                    case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 9 time matches gear 1.
                    case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 10 time ends the time set.
                    case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Second wastegate per-gear RPM tables pass M_1, M_1, M_1000.
                    case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 2 RPM matches gear 1.
                    case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 3 RPM matches gear 1.
                    case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 4 RPM matches gear 1.
                    case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 5 RPM matches gear 1.
                    case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 6 RPM matches gear 1.
                    case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 7 RPM matches gear 1.
                    case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 8 RPM matches gear 1.
                    case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 9 RPM matches gear 1.
                    case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Wastegate 2 gear 10 RPM ends the RPM set.
                    case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The ALS opening table uses M_1, M_1, M_10.
                    case RamParameterType.ALS_Opening_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.ALS_Opening_Table, nameof(Ajuste.FuncTables.ALS_Opening_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The hard cut gear table passes M_1 in all three positions.
                    case RamParameterType.HardCut_Gear_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_Gear_Table, nameof(Ajuste.FuncTables.HardCut_Gear_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                        break;

                    // The label is the literal "Alert_MinOilPress_RPM_Table", while the field is
                    // Alerts_MinOilPress_RPM_Table. The label does not follow the field.
                    case RamParameterType.Alerts_MinOilPress_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, "Alert_MinOilPress_RPM_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The label is the literal "Func_EGate_RPM_Table", which is not derived from
                    // the field Egate_Target_RPM_Table.
                    case RamParameterType.Egate_Tar_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_RPM_Table, "Func_EGate_RPM_Table"
                            , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The label is the literal "Func_EGate_Target_Time_Table". The selectors match
                    // the wastegate time tables.
                    case RamParameterType.Egate_Tar_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Time_Table, "Func_EGate_Target_Time_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // The label is the literal "Func_EGate_Target_Speed_Table", with the same
                    // selectors as the RPM target.
                    case RamParameterType.Egate_Tar_Speed_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Speed_Table, "Func_EGate_Target_Speed_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The label is the literal "Func_Egate_Correction_TPS_Table". The selectors
                    // are M_1, M_10, M_10.
                    case RamParameterType.Egate_Corr_TPS_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Correction_TPS_Table, "Func_Egate_Correction_TPS_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The Egate per-gear time labels are literals of the form
                    // "Func_EGate_Target_Gear_N_Time_Table". Each passes M_1, M_100, M_1000.
                    case RamParameterType.Egate_Tar_G1_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, "Func_EGate_Target_Gear_1_Time_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 2 time, labelled "Func_EGate_Target_Gear_2_Time_Table".
                    case RamParameterType.Egate_Tar_G2_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, "Func_EGate_Target_Gear_2_Time_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 3 time, labelled "Func_EGate_Target_Gear_3_Time_Table".
                    case RamParameterType.Egate_Tar_G3_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, "Func_EGate_Target_Gear_3_Time_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 4 time, labelled "Func_EGate_Target_Gear_4_Time_Table".
                    case RamParameterType.Egate_Tar_G4_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, "Func_EGate_Target_Gear_4_Time_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 5 time, labelled "Func_EGate_Target_Gear_5_Time_Table".
                    case RamParameterType.Egate_Tar_G5_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, "Func_EGate_Target_Gear_5_Time_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 6 time, labelled "Func_EGate_Target_Gear_6_Time_Table".
                    case RamParameterType.Egate_Tar_G6_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, "Func_EGate_Target_Gear_6_Time_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 7 time, labelled "Func_EGate_Target_Gear_7_Time_Table".
                    case RamParameterType.Egate_Tar_G7_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, "Func_EGate_Target_Gear_7_Time_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 8 time, labelled "Func_EGate_Target_Gear_8_Time_Table".
                    case RamParameterType.Egate_Tar_G8_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, "Func_EGate_Target_Gear_8_Time_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 9 time, labelled "Func_EGate_Target_Gear_9_Time_Table".
                    case RamParameterType.Egate_Tar_G9_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, "Func_EGate_Target_Gear_9_Time_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 10 time, labelled "Func_EGate_Target_Gear_10_Time_Table".
                    case RamParameterType.Egate_Tar_G10_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, "Func_EGate_Target_Gear_10_Time_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000));
                        break;

                    // The Egate per-gear RPM labels are literals of the form
                    // "Func_EGate_Target_Gear_N_RPM_Table". Each passes M_1, M_1, M_1000.
                    case RamParameterType.Egate_Tar_G1_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, "Func_EGate_Target_Gear_1_RPM_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 2 RPM, labelled "Func_EGate_Target_Gear_2_RPM_Table".
                    case RamParameterType.Egate_Tar_G2_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, "Func_EGate_Target_Gear_2_RPM_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 3 RPM, labelled "Func_EGate_Target_Gear_3_RPM_Table".
                    case RamParameterType.Egate_Tar_G3_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, "Func_EGate_Target_Gear_3_RPM_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 4 RPM, labelled "Func_EGate_Target_Gear_4_RPM_Table".
                    case RamParameterType.Egate_Tar_G4_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, "Func_EGate_Target_Gear_4_RPM_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 5 RPM, labelled "Func_EGate_Target_Gear_5_RPM_Table".
                    case RamParameterType.Egate_Tar_G5_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, "Func_EGate_Target_Gear_5_RPM_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 6 RPM, labelled "Func_EGate_Target_Gear_6_RPM_Table".
                    case RamParameterType.Egate_Tar_G6_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, "Func_EGate_Target_Gear_6_RPM_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 7 RPM, labelled "Func_EGate_Target_Gear_7_RPM_Table".
                    case RamParameterType.Egate_Tar_G7_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, "Func_EGate_Target_Gear_7_RPM_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 8 RPM, labelled "Func_EGate_Target_Gear_8_RPM_Table".
                    case RamParameterType.Egate_Tar_G8_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, "Func_EGate_Target_Gear_8_RPM_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 9 RPM, labelled "Func_EGate_Target_Gear_9_RPM_Table".
                    case RamParameterType.Egate_Tar_G9_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, "Func_EGate_Target_Gear_9_RPM_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // Egate gear 10 RPM, labelled "Func_EGate_Target_Gear_10_RPM_Table".
                    case RamParameterType.Egate_Tar_G10_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, "Func_EGate_Target_Gear_10_RPM_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000));
                        break;

                    // The label is the literal "Func_EGateCtrl_Target_Position_RPM". The selectors
                    // are M_1, M_1, M_100.
                    case RamParameterType.EGateCtrl_Target_Position_RPM:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, "Func_EGateCtrl_Target_Position_RPM"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100));
                        break;

                    // The two EGate flow tables pass M_1, M_100, M_100 and have literal labels
                    // with a Func_ prefix.
                    case RamParameterType.EGate1Ctrl_Flow_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, "Func_EGate1Ctrl_Flow_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_100));
                        break;

                    // The EGate2 flow table mirrors the EGate1 flow table.
                    case RamParameterType.EGate2Ctrl_Flow_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, "Func_EGate2Ctrl_Flow_Table"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_100));
                        break;

                    // The ETC opening tables, GN and G1 to G10, all pass M_1, M_10, M_10. This
                    // makes eleven cases with the same selectors.
                    case RamParameterType.ETC_Open_GN_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, nameof(Ajuste.FuncTables.ETC_Open_GN_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // ETC opening G1 matches GN.
                    case RamParameterType.ETC_Open_G1_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, nameof(Ajuste.FuncTables.ETC_Open_G1_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // ETC opening G2 matches GN.
                    case RamParameterType.ETC_Open_G2_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, nameof(Ajuste.FuncTables.ETC_Open_G2_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // ETC opening G3 matches GN.
                    case RamParameterType.ETC_Open_G3_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, nameof(Ajuste.FuncTables.ETC_Open_G3_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // ETC opening G4 matches GN.
                    case RamParameterType.ETC_Open_G4_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, nameof(Ajuste.FuncTables.ETC_Open_G4_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // ETC opening G5 matches GN.
                    case RamParameterType.ETC_Open_G5_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, nameof(Ajuste.FuncTables.ETC_Open_G5_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // ETC opening G6 matches GN.
                    case RamParameterType.ETC_Open_G6_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, nameof(Ajuste.FuncTables.ETC_Open_G6_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // ETC opening G7 matches GN.
                    case RamParameterType.ETC_Open_G7_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, nameof(Ajuste.FuncTables.ETC_Open_G7_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // ETC opening G8 matches GN.
                    case RamParameterType.ETC_Open_G8_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, nameof(Ajuste.FuncTables.ETC_Open_G8_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // ETC opening G9 matches GN.
                    case RamParameterType.ETC_Open_G9_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, nameof(Ajuste.FuncTables.ETC_Open_G9_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // ETC opening G10 is the last of the eleven.
                    case RamParameterType.ETC_Open_G10_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, nameof(Ajuste.FuncTables.ETC_Open_G10_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The label is the literal "EGate_PosInit_Target_Tbl", which ends in _Tbl
                    // while the field ends in _Table.
                    case RamParameterType.EGate_PosInit_Tar_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_PosInit_Target_Table, "EGate_PosInit_Target_Tbl"
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_100));
                        break;

                    case RamParameterType.EGate_P_Var_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_P_Var_Table, "EGate_P_Var_Tbl"
                              , ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.EGate_I_Var_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_I_Var_Table, "EGate_I_Var_Tbl"
                              , ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_1));
                        break;

                    case RamParameterType.EGate_D_Var_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_D_Var_Table, "EGate_D_Var_Tbl"
                              , ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_100));
                        break;

                    // The Nitro2 MAP control table uses M_1, M_1000, M_10.
                    case RamParameterType.Nitro2_MAP_Ctrl_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, nameof(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // The Nitro1 MAP control table matches the Nitro2 MAP control table.
                    case RamParameterType.Nitro1_MAP_Ctrl_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, nameof(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // Boost per-gear time tables 1 to 10 pass M_1, M_100, M_10. They end in M_10,
                    // where the wastegate gear tables end in M_1000.
                    case RamParameterType.Boost_Gear1_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_Time_Table, nameof(Ajuste.FuncTables.Boost_Gear1_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 2 time matches gear 1.
                    case RamParameterType.Boost_Gear2_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_Time_Table, nameof(Ajuste.FuncTables.Boost_Gear2_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 3 time matches gear 1.
                    case RamParameterType.Boost_Gear3_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_Time_Table, nameof(Ajuste.FuncTables.Boost_Gear3_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 4 time matches gear 1.
                    case RamParameterType.Boost_Gear4_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_Time_Table, nameof(Ajuste.FuncTables.Boost_Gear4_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 5 time matches gear 1.
                    case RamParameterType.Boost_Gear5_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_Time_Table, nameof(Ajuste.FuncTables.Boost_Gear5_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 6 time matches gear 1.
                    case RamParameterType.Boost_Gear6_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_Time_Table, nameof(Ajuste.FuncTables.Boost_Gear6_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 7 time matches gear 1.
                    case RamParameterType.Boost_Gear7_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_Time_Table, nameof(Ajuste.FuncTables.Boost_Gear7_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 8 time matches gear 1.
                    case RamParameterType.Boost_Gear8_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_Time_Table, nameof(Ajuste.FuncTables.Boost_Gear8_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 9 time matches gear 1.
                    case RamParameterType.Boost_Gear9_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_Time_Table, nameof(Ajuste.FuncTables.Boost_Gear9_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 10 time ends the time set.
                    case RamParameterType.Boost_Gear10_Time_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_Time_Table, nameof(Ajuste.FuncTables.Boost_Gear10_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Boost per-gear RPM tables pass M_1, M_1, M_10.
                    case RamParameterType.Boost_Gear1_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_RPM_Table, nameof(Ajuste.FuncTables.Boost_Gear1_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 2 RPM matches gear 1.
                    case RamParameterType.Boost_Gear2_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_RPM_Table, nameof(Ajuste.FuncTables.Boost_Gear2_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 3 RPM matches gear 1.
                    case RamParameterType.Boost_Gear3_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_RPM_Table, nameof(Ajuste.FuncTables.Boost_Gear3_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 4 RPM matches gear 1.
                    case RamParameterType.Boost_Gear4_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_RPM_Table, nameof(Ajuste.FuncTables.Boost_Gear4_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 5 RPM matches gear 1.
                    case RamParameterType.Boost_Gear5_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_RPM_Table, nameof(Ajuste.FuncTables.Boost_Gear5_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 6 RPM matches gear 1.
                    case RamParameterType.Boost_Gear6_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_RPM_Table, nameof(Ajuste.FuncTables.Boost_Gear6_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 7 RPM matches gear 1.
                    case RamParameterType.Boost_Gear7_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_RPM_Table, nameof(Ajuste.FuncTables.Boost_Gear7_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 8 RPM matches gear 1.
                    case RamParameterType.Boost_Gear8_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_RPM_Table, nameof(Ajuste.FuncTables.Boost_Gear8_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 9 RPM matches gear 1.
                    case RamParameterType.Boost_Gear9_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_RPM_Table, nameof(Ajuste.FuncTables.Boost_Gear9_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Boost gear 10 RPM ends the RPM set.
                    case RamParameterType.Boost_Gear10_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_RPM_Table, nameof(Ajuste.FuncTables.Boost_Gear10_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 per-gear RPM tables pass M_1, M_1, M_10, the same as the boost RPM
                    // tables.
                    case RamParameterType.Nitro1_Gear1_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, nameof(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 2 RPM matches gear 1.
                    case RamParameterType.Nitro1_Gear2_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, nameof(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 3 RPM matches gear 1.
                    case RamParameterType.Nitro1_Gear3_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, nameof(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 4 RPM matches gear 1.
                    case RamParameterType.Nitro1_Gear4_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, nameof(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 5 RPM matches gear 1.
                    case RamParameterType.Nitro1_Gear5_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, nameof(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 6 RPM matches gear 1.
                    case RamParameterType.Nitro1_Gear6_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, nameof(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 7 RPM matches gear 1.
                    case RamParameterType.Nitro1_Gear7_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, nameof(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 8 RPM matches gear 1.
                    case RamParameterType.Nitro1_Gear8_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, nameof(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 9 RPM matches gear 1.
                    case RamParameterType.Nitro1_Gear9_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, nameof(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 10 RPM ends the Nitro1 RPM set.
                    case RamParameterType.Nitro1_Gear10_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, nameof(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.Nitro2_Gear1_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, nameof(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 per-gear RPM tables pass M_1, M_1, M_10, like Nitro1.
                    case RamParameterType.Nitro2_Gear2_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, nameof(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 3 RPM matches gear 2.
                    case RamParameterType.Nitro2_Gear3_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, nameof(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 4 RPM matches gear 2.
                    case RamParameterType.Nitro2_Gear4_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, nameof(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 5 RPM matches gear 2.
                    case RamParameterType.Nitro2_Gear5_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, nameof(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 6 RPM matches gear 2.
                    case RamParameterType.Nitro2_Gear6_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, nameof(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 7 RPM matches gear 2.
                    case RamParameterType.Nitro2_Gear7_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, nameof(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 8 RPM matches gear 2.
                    case RamParameterType.Nitro2_Gear8_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, nameof(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 9 RPM matches gear 2.
                    case RamParameterType.Nitro2_Gear9_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, nameof(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 10 RPM ends the Nitro2 RPM set.
                    case RamParameterType.Nitro2_Gear10_RPM_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, nameof(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 per-gear time tables pass M_1, M_100, M_10, the same as the boost
                    // time tables.
                    case RamParameterType.Nitro1_Gear1_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, nameof(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 2 time matches gear 1.
                    case RamParameterType.Nitro1_Gear2_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, nameof(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 3 time matches gear 1.
                    case RamParameterType.Nitro1_Gear3_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, nameof(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 4 time matches gear 1.
                    case RamParameterType.Nitro1_Gear4_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, nameof(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 5 time matches gear 1.
                    case RamParameterType.Nitro1_Gear5_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, nameof(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 6 time matches gear 1.
                    case RamParameterType.Nitro1_Gear6_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, nameof(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 7 time matches gear 1.
                    case RamParameterType.Nitro1_Gear7_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, nameof(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 8 time matches gear 1.
                    case RamParameterType.Nitro1_Gear8_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, nameof(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 9 time matches gear 1.
                    case RamParameterType.Nitro1_Gear9_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, nameof(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro1 gear 10 time ends the Nitro1 time set.
                    case RamParameterType.Nitro1_Gear10_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, nameof(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 per-gear time tables pass M_1, M_100, M_10, like Nitro1.
                    case RamParameterType.Nitro2_Gear1_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, nameof(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 2 time matches gear 1.
                    case RamParameterType.Nitro2_Gear2_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, nameof(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 3 time matches gear 1.
                    case RamParameterType.Nitro2_Gear3_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, nameof(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 4 time matches gear 1.
                    case RamParameterType.Nitro2_Gear4_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, nameof(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 5 time matches gear 1.
                    case RamParameterType.Nitro2_Gear5_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, nameof(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 6 time matches gear 1.
                    case RamParameterType.Nitro2_Gear6_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, nameof(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 7 time matches gear 1.
                    case RamParameterType.Nitro2_Gear7_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, nameof(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 8 time matches gear 1.
                    case RamParameterType.Nitro2_Gear8_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, nameof(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 9 time matches gear 1.
                    case RamParameterType.Nitro2_Gear9_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, nameof(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // Nitro2 gear 10 time ends the Nitro2 time set.
                    case RamParameterType.Nitro2_Gear10_TIME_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, nameof(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The EV torque tables pass M_1, M_10, M_10, except RPM, speed and open cell
                    // voltage, which put M_1 second.
                    case RamParameterType.EV_Torque_PedalPos_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_PedalPos_Table, nameof(Ajuste.FuncTables.EV_Torque_PedalPos_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // EV torque RPM uses M_1, M_1, M_10.
                    case RamParameterType.EV_Torque_RPM_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_RPM_Table, nameof(Ajuste.FuncTables.EV_Torque_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // EV torque speed matches EV torque RPM.
                    case RamParameterType.EV_Torque_Speed_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_Speed_Table, nameof(Ajuste.FuncTables.EV_Torque_Speed_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // EV torque open battery voltage uses M_1, M_10, M_10.
                    case RamParameterType.EV_Torque_OpenBatteryVoltage_Tbl:
                        retVal.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table, nameof(Ajuste.FuncTables.EV_Torque_OpenBatteryVoltage_Table)
                            , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // EV torque battery SOC uses M_1, M_10, M_10.
                    case RamParameterType.EV_Torque_BatterySOC_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_BatterySOC_Table, nameof(Ajuste.FuncTables.EV_Torque_BatterySOC_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // EV torque open cell voltage puts M_1 second, unlike the battery voltage
                    // table.
                    case RamParameterType.EV_Torque_OpenCellVoltage_Tbl:
                        retVal.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table, nameof(Ajuste.FuncTables.EV_Torque_OpenCellVoltage_Table)
                            , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // EV torque battery temperature uses M_1, M_10, M_10.
                    case RamParameterType.EV_Torque_TempBattery_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempBattery_Table, nameof(Ajuste.FuncTables.EV_Torque_TempBattery_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // EV torque inverter temperature matches battery temperature.
                    case RamParameterType.EV_Torque_TempInv_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempInv_Table
                            , nameof(Ajuste.FuncTables.EV_Torque_TempInv_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // EV torque motor temperature matches battery temperature.
                    case RamParameterType.EV_Torque_TempMotor_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Torque_TempMotor_Table, nameof(Ajuste.FuncTables.EV_Torque_TempMotor_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The EV regen tables take the same selectors as their torque counterparts;
                    // pedal position uses M_1, M_10, M_10.
                    case RamParameterType.EV_Regen_PedalPos_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_PedalPos_Table, nameof(Ajuste.FuncTables.EV_Regen_PedalPos_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // EV regen RPM matches EV torque RPM.
                    case RamParameterType.EV_Regen_RPM_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_RPM_Table, nameof(Ajuste.FuncTables.EV_Regen_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // EV regen speed matches EV torque speed.
                    case RamParameterType.EV_Regen_Speed_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_Speed_Table, nameof(Ajuste.FuncTables.EV_Regen_Speed_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    case RamParameterType.EV_Regen_OpenBatteryVoltage_Tbl:
                        retVal.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.EV_Regen_OpenBatteryVoltage_Table, nameof(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table)
                            , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // EV regen battery SOC matches EV torque battery SOC.
                    case RamParameterType.EV_Regen_BatterySOC_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_BatterySOC_Table, nameof(Ajuste.FuncTables.EV_Regen_BatterySOC_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // EV regen open cell voltage matches EV torque open cell voltage: M_1, M_1,
                    // M_10.
                    case RamParameterType.EV_Regen_OpenCellVoltage_Tbl:
                        retVal.Add(EcuTableGetBuffer(
                            Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table, nameof(Ajuste.FuncTables.EV_Regen_OpenCellVoltage_Table)
                            , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // EV regen battery temperature uses M_1, M_10, M_10.
                    case RamParameterType.EV_Regen_TempBattery_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempBattery_Table, nameof(Ajuste.FuncTables.EV_Regen_TempBattery_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // EV regen inverter temperature matches EV regen battery temperature.
                    case RamParameterType.EV_Regen_TempInv_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempInv_Table
                            , nameof(Ajuste.FuncTables.EV_Regen_TempInv_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // EV regen motor temperature matches EV regen battery temperature.
                    case RamParameterType.EV_Regen_TempMotor_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_TempMotor_Table, nameof(Ajuste.FuncTables.EV_Regen_TempMotor_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The regen brake pressure table has no torque counterpart here. The case says
                    // BrakePress and the field says BrakePres.
                    case RamParameterType.EV_Regen_BrakePress_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_Regen_BrakePres_Table, nameof(Ajuste.FuncTables.EV_Regen_BrakePres_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The EV torque PWM output table uses M_1, M_10, M_10.
                    case RamParameterType.EV_TorquePWMOut_Table:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.EV_TorquePWMOut_Table, nameof(Ajuste.FuncTables.EV_TorquePWMOut_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The MAF limit tables follow the axis pattern seen above: RPM puts M_1
                    // second, TPS M_10 and MAP M_1000, and all three end in M_10.
                    case RamParameterType.MAF_Lim_RPM_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_RPM_Table, nameof(Ajuste.FuncTables.MAF_Lim_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The MAF limit TPS table uses M_1, M_10, M_10.
                    case RamParameterType.MAF_Lim_TPS_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_TPS_Table, nameof(Ajuste.FuncTables.MAF_Lim_TPS_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The MAF limit MAP table uses M_1, M_1000, M_10.
                    case RamParameterType.MAF_Lim_MAP_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.MAF_Lim_MAP_Table, nameof(Ajuste.FuncTables.MAF_Lim_MAP_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // The ETC opening and closing slew rate tables both pass M_1, M_10, M_10.
                    case RamParameterType.ETC_SlewRate_Open_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_SlewRate_Open_Table, nameof(Ajuste.FuncTables.ETC_SlewRate_Open_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The closing slew rate table mirrors the opening one.
                    case RamParameterType.ETC_SlewRate_Close_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_SlewRate_Close_Table, nameof(Ajuste.FuncTables.ETC_SlewRate_Close_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The WMI enrichment MAP table uses M_1, M_1000, M_10. The case and field
                    // names use the Enrichement spelling.
                    case RamParameterType.WMI_Enrichement_MAP_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Enrichement_Map_Table, nameof(Ajuste.FuncTables.WMI_Enrichement_Map_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // The WMI enrichment TPS table uses M_1, M_10, M_10.
                    case RamParameterType.WMI_Enrichement_TPS_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Enrichement_TPS_Table, nameof(Ajuste.FuncTables.WMI_Enrichement_TPS_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The WMI enrichment PWM table uses M_1, M_10, M_10.
                    case RamParameterType.WMI_Enrichement_PWM_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Enrichement_PWM_Table, nameof(Ajuste.FuncTables.WMI_Enrichement_PWM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The WMI retard PWM table matches the WMI enrichment PWM table.
                    case RamParameterType.WMI_Retard_PWM_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Retard_PWM_Table, nameof(Ajuste.FuncTables.WMI_Retard_PWM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The WMI retard RPM table uses M_1, M_1, M_10.
                    case RamParameterType.WMI_Retard_RPM_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Retard_RPM_Table, nameof(Ajuste.FuncTables.WMI_Retard_RPM_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The WMI MAP table uses M_1, M_1000, M_10.
                    case RamParameterType.WMI_MAP_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Map_Table, nameof(Ajuste.FuncTables.WMI_Map_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // The WMI time table uses M_1, M_100, M_10.
                    case RamParameterType.WMI_Time_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_Time_Table, nameof(Ajuste.FuncTables.WMI_Time_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The WMI air temperature table uses M_1, M_10, M_10.
                    case RamParameterType.WMI_AirTemp_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_AirTemp_Table, nameof(Ajuste.FuncTables.WMI_AirTemp_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The WMI EGT temperature table matches the WMI air temperature table.
                    case RamParameterType.WMI_EgtTemp_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_EgtTemp_Table, nameof(Ajuste.FuncTables.WMI_EgtTemp_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The case WMI_Pwm_EngineTemp_Tbl reads the WMI_CompPwm_ field of the same
                    // theme, with M_1, M_10, M_10.
                    case RamParameterType.WMI_Pwm_EngineTemp_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_EngineTemp_Table, nameof(Ajuste.FuncTables.WMI_CompPwm_EngineTemp_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The compensation PWM air temperature table matches the engine temperature
                    // one.
                    case RamParameterType.WMI_Pwm_AirTemp_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_AirTemp_Table, nameof(Ajuste.FuncTables.WMI_CompPwm_AirTemp_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The compensation PWM EGT table puts M_1 second instead of M_10.
                    case RamParameterType.WMI_Pwm_EgtTemp_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_EgtTemp_Table, nameof(Ajuste.FuncTables.WMI_CompPwm_EgtTemp_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10));
                        break;

                    // The compensation PWM lambda target table uses M_1, M_100, M_10.
                    case RamParameterType.WMI_Pwm_LambdaTarget_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.WMI_CompPwm_LambdaTarget_Table, nameof(Ajuste.FuncTables.WMI_CompPwm_LambdaTarget_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10));
                        break;

                    // The TCU torque TPS table uses M_1, M_10, M_10.
                    case RamParameterType.TCU_Torque_TPS_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TCU_Torque_TPS_Table, nameof(Ajuste.FuncTables.TCU_Torque_TPS_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10));
                        break;

                    // The TCU torque MAP table uses M_1, M_1000, M_10.
                    case RamParameterType.TCU_Torque_MAP_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.TCU_Torque_MAP_Table, nameof(Ajuste.FuncTables.TCU_Torque_MAP_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10));
                        break;

                    // The LED configuration block comes wholly from LedsConfigGetBuffer.
                    case RamParameterType.LedsConfig:
                        retVal.Add(LedsConfigGetBuffer());
                        break;

                    // The LED bar colour table passes M_1 in every position.
                    case RamParameterType.LedBar_Color_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, nameof(Ajuste.FuncTables.LedBar_Color_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                        break;

                    // The LedBar_RPM_Tbl case reads LedBar_RPM_NEW_Table, also with M_1
                    // throughout.
                    case RamParameterType.LedBar_RPM_Tbl:
                        retVal.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, nameof(Ajuste.FuncTables.LedBar_RPM_NEW_Table)
                              , ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1));
                        break;

                    // The security block is built by SecurityConfigGetBuffer with no arguments.
                    case RamParameterType.SecurityConfig:
                        retVal.Add(SecurityConfigGetBuffer());
                        break;

                    // The FTManager datalogger settings use a helper separate from
                    // DataloggerGetBuffer, which serves LogConfig.
                    case RamParameterType.FTManager_DataloggerSettings:
                        retVal.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;

                    // From here on, single Config values are sent as Int16. This one is divided by
                    // 0.1, so 35.0 is sent as 350. Convert.ToInt16 rounds, so a quotient of
                    // 349.99999999999994 still gives 350, where a cast would give 349.
                    case RamParameterType.FastInjColdPercent:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));
                        break;

                    // Uses the 0.1 step: 20.4 is sent as 204. Values past about 3276.7 overflow
                    // Int16 and are reported through the catch.
                    case RamParameterType.FastInjDeltaMaxTps_0:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
                        break;

                    // Same 0.1 step as the _0 value, so both delta limits keep one decimal place;
                    // for example 15.5 is sent as 155.
                    case RamParameterType.FastInjDeltaMaxTps_50:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));
                        break;

                    // The decay dead zone is divided by 0.1, so 2.0 is sent as 20.
                    case RamParameterType.InjDecay_TPS_DeadZone:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));
                        break;

                    // The fast dead zone uses the same step, so 1.5 is sent as 15.
                    case RamParameterType.InjFast_TPS_DeadZone:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));
                        break;

                    // The opening uses the 0.1 step, so 12.5 is sent as 125.
                    case RamParameterType.P2P_ETC_Opening:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.P2P_ETC_Opening / 0.1));
                        break;

                    // The only value divided by 0.001: 0.25 is sent as 250. Above about 32.767 the
                    // result no longer fits an Int16 and Convert.ToInt16 throws.
                    case RamParameterType.P2P_ETC_TimeOUT:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.P2P_Timeout / 0.001));
                        break;

                    // Sent without scaling. A value of 5 goes out as 5, and any fractional part
                    // would be rounded to the nearest whole number.
                    case RamParameterType.IdleControlSpeed:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));
                        break;

                    // Divided by 0.1, so 7.5 is sent as 75.
                    case RamParameterType.IdleEletro1LoadComp:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));
                        break;

                    // Uses the same step as the Eletro1 compensation, so 3.2 is sent as 32.
                    case RamParameterType.IdleEletro2LoadComp:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));
                        break;

                    // Sent unscaled. A frequency above 32767, such as 40000, throws
                    // OverflowException, which ends up wrapped by the catch.
                    case RamParameterType.IdlePWMFrequency:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
                        break;

                    // Sent as is, rounded to the nearest whole number if it holds a fraction.
                    case RamParameterType.IdleReactionLevel:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
                        break;

                    // Divided by 0.1. A negative bound such as -5.0 is sent as -50, since Int16 is
                    // signed.
                    case RamParameterType.IdleIgnMax:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
                        break;

                    // Same step as the maximum, so -12.5 is sent as -125.
                    case RamParameterType.IdleIgnMin:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));
                        break;

                    // The IdleACLoadRPMComp case reads Config.IdleLoadRPMComp and sends it
                    // unscaled, so 150 goes out as 150.
                    case RamParameterType.IdleACLoadRPMComp:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
                        break;

                    // The IdleACLoadPERCComp case reads Config.IdleLoadPosComp divided by 0.1, so
                    // 4.5 is sent as 45.
                    case RamParameterType.IdleACLoadPERCComp:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));
                        break;

                    // The minimum timing is divided by 0.1, so -10.0 is sent as -100.
                    case RamParameterType.IgnitionMinTiming:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));
                        break;

                    // The maximum timing uses the same step, so 45.5 is sent as 455.
                    case RamParameterType.IgnitionMaxTiming:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));
                        break;

                    // The GearChangeTPSRetard case reads Config.GearChangeRetardTPS divided by
                    // 0.1, so 80.0 is sent as 800.
                    case RamParameterType.GearChangeTPSRetard:
                        retVal.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));
                        break;

                    // An unhandled type returns null rather than an empty buffer, so callers have
                    // to check for null. Adding a new RamParameterType means adding a case here.
                    default:
                        retVal = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The message carries the enum name, for example "GetBuffer error in
                // Ign_Dwell_Table". The original exception is kept as InnerException.
                Exception exception = new Exception("GetBuffer error in " + ramParameter.ToString()
                    , ex);
                // A new Exception is thrown, so callers looking for OverflowException or another
                // specific type have to inspect InnerException. The outer stack trace starts here.
                throw exception;
            }

            // After a matched case, this is the buffer created at the top; after the default case
            // it is null.
            return retVal;
        }
    }
}
