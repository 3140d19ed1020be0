/*
 * Builds the byte buffer for one RamParameterType by reading the matching part of Ajuste at the
 * moment of the call. GetBuffer creates an empty ByteArray, and one switch routes the request.
 * Configuration blocks go to dedicated *GetBuffer helpers called without arguments. Output and
 * input channels go to OutSensorGetBuffer and InSensorGetBuffer. The three fast-adjust values are
 * each scaled into one Int16, and every table goes to EcuTableGetBuffer with the table, a name
 * string and three ValueTypeEnum selectors. Segments land in the buffer in the order of the Add
 * calls; unhandled types return null, and any exception is rethrown wrapped with the parameter's
 * name.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.Util;
using System;
using Tables = FTManager_Bll.FTAdjust.Tables;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_160 : IConverter
    {
        /// <summary>
        /// Returns a new ByteArray holding the encoded data for ramParameter, or null when the
        /// switch has no case for it. Nothing is cached: two calls for the same type read Ajuste
        /// again and return separate ByteArray objects. Most cases append one segment, while
        /// OutputConfig appends 32. If anything inside throws, no buffer is returned and the caller
        /// receives a wrapping Exception instead.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Starts empty and each case appends to it; only the default case replaces it with
            // null, so the return value is null only for types without a case.
            ByteArray output = new ByteArray();

            // The try wraps the whole switch, so an exception from any helper call, any Ajuste
            // property access or Convert.ToInt16 reaches the single catch below, and no partially
            // filled buffer escapes to the caller.
            try
            {
                // Each case reads one source (32 for OutputConfig) and ends in break; C# forbids
                // falling from one non-empty case into the next, so any new case needs its own
                // break or return.
                switch (ramParameter)
                {
                    // The two engine configuration request types use separate builders; a request
                    // adds the output of only its own builder, never both.
                    case RamParameterType.EngineConfig:
                        // ConfigGetBuffer gets no arguments, so what it encodes is decided inside
                        // it and not by ramParameter.
                        output.Add(ConfigGetBuffer());
                        break;
                    case RamParameterType.EngineConfig_v2:
                        // Reached only for EngineConfig_v2; ConfigGetBuffer is not called on this
                        // path.
                        output.Add(Config_V2_GetBuffer());
                        break;
                    // OutputConfig is the only case that appends more than one segment: 32 channel
                    // records in the fixed order A1–A8, B1–B8, C1–C4, A9–A16, C5–C8. That order
                    // comes from these lines, not from sorting names, so inserting, removing or
                    // swapping a line moves every later channel to a different position in the
                    // buffer.
                    case RamParameterType.OutputConfig:
                        // Each call passes the channel object together with its property name
                        // through nameof, so renaming a Config_ property also changes the string
                        // OutSensorGetBuffer receives.
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, nameof(Ajuste.IOSensors.Config_A1)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, nameof(Ajuste.IOSensors.Config_A2)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, nameof(Ajuste.IOSensors.Config_A3)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, nameof(Ajuste.IOSensors.Config_A4)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, nameof(Ajuste.IOSensors.Config_A5)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, nameof(Ajuste.IOSensors.Config_A6)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, nameof(Ajuste.IOSensors.Config_A7)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, nameof(Ajuste.IOSensors.Config_A8)));
                        // The B channels follow the first eight A channels directly, so B1 is the
                        // ninth segment.
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, nameof(Ajuste.IOSensors.Config_B1)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, nameof(Ajuste.IOSensors.Config_B2)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, nameof(Ajuste.IOSensors.Config_B3)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, nameof(Ajuste.IOSensors.Config_B4)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, nameof(Ajuste.IOSensors.Config_B5)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, nameof(Ajuste.IOSensors.Config_B6)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, nameof(Ajuste.IOSensors.Config_B7)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, nameof(Ajuste.IOSensors.Config_B8)));
                        // C1–C4 come next as segments 17 to 20.
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, nameof(Ajuste.IOSensors.Config_C1)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, nameof(Ajuste.IOSensors.Config_C2)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, nameof(Ajuste.IOSensors.Config_C3)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, nameof(Ajuste.IOSensors.Config_C4)));
                        // The second run of A channels starts here, after C4. A9 is therefore
                        // segment 21 rather than the segment right after A8.
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, nameof(Ajuste.IOSensors.Config_A9)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, nameof(Ajuste.IOSensors.Config_A10)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, nameof(Ajuste.IOSensors.Config_A11)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, nameof(Ajuste.IOSensors.Config_A12)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, nameof(Ajuste.IOSensors.Config_A13)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, nameof(Ajuste.IOSensors.Config_A14)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, nameof(Ajuste.IOSensors.Config_A15)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, nameof(Ajuste.IOSensors.Config_A16)));
                        // C5–C8 close the block as segments 29 to 32, giving eight A, eight B,
                        // four C, eight A and four C.
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, nameof(Ajuste.IOSensors.Config_C5)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, nameof(Ajuste.IOSensors.Config_C6)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, nameof(Ajuste.IOSensors.Config_C7)));
                        output.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, nameof(Ajuste.IOSensors.Config_C8)));
                        break;
                    // Each input channel has its own request type and adds a single segment,
                    // unlike OutputConfig, which packs all outputs into one request.
                    case RamParameterType.Sensor1Config:
                        // The number in the enum member must match the Config_In_ suffix and the
                        // nameof argument; all twenty cases keep these three numbers equal.
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, nameof(Ajuste.IOSensors.Config_In_1)));
                        break;
                    // Each of these cases adds exactly one InSensorGetBuffer segment; this switch
                    // never combines the Config_In_ objects into one buffer.
                    case RamParameterType.Sensor2Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, nameof(Ajuste.IOSensors.Config_In_2)));
                        break;
                    case RamParameterType.Sensor3Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, nameof(Ajuste.IOSensors.Config_In_3)));
                        break;
                    case RamParameterType.Sensor4Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, nameof(Ajuste.IOSensors.Config_In_4)));
                        break;
                    case RamParameterType.Sensor5Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, nameof(Ajuste.IOSensors.Config_In_5)));
                        break;
                    case RamParameterType.Sensor6Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, nameof(Ajuste.IOSensors.Config_In_6)));
                        break;
                    case RamParameterType.Sensor7Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, nameof(Ajuste.IOSensors.Config_In_7)));
                        break;
                    case RamParameterType.Sensor8Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, nameof(Ajuste.IOSensors.Config_In_8)));
                        break;
                    case RamParameterType.Sensor9Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, nameof(Ajuste.IOSensors.Config_In_9)));
                        break;
                    // From here the suffixes have two digits; each case still reads only the
                    // Config_In_ property with its own number.
                    case RamParameterType.Sensor10Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, nameof(Ajuste.IOSensors.Config_In_10)));
                        break;
                    case RamParameterType.Sensor11Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, nameof(Ajuste.IOSensors.Config_In_11)));
                        break;
                    case RamParameterType.Sensor12Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, nameof(Ajuste.IOSensors.Config_In_12)));
                        break;
                    case RamParameterType.Sensor13Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, nameof(Ajuste.IOSensors.Config_In_13)));
                        break;
                    case RamParameterType.Sensor14Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, nameof(Ajuste.IOSensors.Config_In_14)));
                        break;
                    case RamParameterType.Sensor15Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, nameof(Ajuste.IOSensors.Config_In_15)));
                        break;
                    case RamParameterType.Sensor16Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, nameof(Ajuste.IOSensors.Config_In_16)));
                        break;
                    case RamParameterType.Sensor17Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, nameof(Ajuste.IOSensors.Config_In_17)));
                        break;
                    case RamParameterType.Sensor18Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, nameof(Ajuste.IOSensors.Config_In_18)));
                        break;
                    case RamParameterType.Sensor19Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, nameof(Ajuste.IOSensors.Config_In_19)));
                        break;
                    // Config_In_20 is the highest input channel with a case, so the input channel
                    // requests cover numbers 1 to 20 with no gaps.
                    case RamParameterType.Sensor20Config:
                        output.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, nameof(Ajuste.IOSensors.Config_In_20)));
                        break;
                    // The configuration blocks from here to LogConfig are built by helpers called
                    // without arguments, so their content is decided entirely inside each helper
                    // and not by this switch.
                    case RamParameterType.InterfaceConfig:
                        // Adds the single segment InterfaceGetBuffer returns.
                        output.Add(InterfaceGetBuffer());
                        break;
                    // The three secondary dashboards use three separate helpers rather than one
                    // helper with an index, so each one has to be changed on its own.
                    case RamParameterType.Dashboard_Secondary_1:
                        output.Add(DashSecondary_1_GetBuffer());
                        break;
                    case RamParameterType.Dashboard_Secondary_2:
                        output.Add(DashSecondary_2_GetBuffer());
                        break;
                    // The third dashboard also has its own helper, like the first two.
                    case RamParameterType.Dashboard_Secondary_3:
                        output.Add(DashSecondary_3_GetBuffer());
                        break;
                    // CAN settings and sensor settings are separate requests with separate
                    // builders; neither request adds the other's data.
                    case RamParameterType.CanSettings:
                        output.Add(CanSettingsGetBuffer());
                        break;
                    case RamParameterType.SensorsSettings:
                        output.Add(SensorsSettingsGetBuffer());
                        break;
                    // LogConfig uses DataloggerGetBuffer, while FTManager_DataloggerSettings near
                    // the end of the switch uses DataloggerFTManagerSettingsGetBuffer; one request
                    // never adds both.
                    case RamParameterType.LogConfig:
                        output.Add(DataloggerGetBuffer());
                        break;

                    // The fast-adjust requests are the only cases that encode a value inline
                    // instead of through a helper: the value is divided by 0.1 and added as one
                    // Int16. Convert.ToInt16 rounds to the nearest integer instead of truncating.
                    // This matters because double division by 0.1 is inexact: 0.3 / 0.1 evaluates
                    // to 2.9999999999999996, which becomes 3 here, where a cast would give 2.
                    case RamParameterType.InjFastAdjustA:
                        // Int16 spans -32768 to 32767, so values from about -3276.8 up to about
                        // 3276.7 fit. Larger magnitudes make Convert.ToInt16 throw
                        // OverflowException, which the catch wraps. A quotient exactly halfway
                        // between two integers goes to the even neighbour, so 2.5 becomes 2 and
                        // 3.5 becomes 4.
                        output.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                        break;
                    // B uses the same 0.1 step and Int16 range as A; the two are requested
                    // separately and each yields one value.
                    case RamParameterType.InjFastAdjustB:
                        output.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                        break;
                    // Ignition fast adjust uses the same scaling. Negative values survive because
                    // Int16 is signed, so -2.4 becomes -24 after rounding.
                    case RamParameterType.IgnFastAdjust:
                        output.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                        break;

                    // The _Legacy MAP tables use M_1, M_1000, M_1000, the same triple as the
                    // non-_Legacy Inj_Main_MAP_TableA and TableB further down. Both kinds of MAP
                    // table therefore reach EcuTableGetBuffer with identical selectors and differ
                    // only in source property and name.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // The second argument is the property name from nameof, so renaming the
                        // property changes the string passed with it; a few cases further down
                        // pass literal strings instead.
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_A_Legacy),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Every A/B table pair in this switch passes the same triple for both halves;
                    // this one repeats table A's M_1, M_1000, M_1000.
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_B_Legacy),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // TPS-based injection tables put M_10 in the middle where the MAP-based ones
                    // put M_1000, and they keep M_1000 last.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Same triple as TPS table A.
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The auxiliary RPM table appears here only as _Legacy; there is no
                    // non-_Legacy Inj_Aux_RPM case in this switch. Its triple M_1, M_1, M_10
                    // recurs in several RPM and cylinder tables below.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, nameof(Ajuste.InjTables.Inj_AuxRpmTable_Legacy),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Identical selectors to Inj_Main_MAP_TableA_Legacy; only the source property
                    // and its name change.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, nameof(Ajuste.InjTables.Inj_MainMap_A_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Same triple as MAP table A, following the rule that A/B pairs share their
                    // selectors.
                    case RamParameterType.Inj_Main_MAP_TableB:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, nameof(Ajuste.InjTables.Inj_MainMap_B_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Matches the _Legacy TPS tables' M_1, M_10, M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, nameof(Ajuste.InjTables.Inj_MainTps_A_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Same triple as TPS table A.
                    case RamParameterType.Inj_Main_TPS_TableB:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, nameof(Ajuste.InjTables.Inj_MainTps_B_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The idle TPS table has M_1 in the middle where the main TPS tables have
                    // M_10; the last selector stays M_1000.
                    case RamParameterType.Inj_TPSIdle_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, nameof(Ajuste.InjTables.Inj_TpsIdle_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The auxiliary injection tables end in M_10 instead of the M_1000 of the main
                    // tables. This MAP one keeps M_1000 in the middle, like the other MAP tables.
                    case RamParameterType.Inj_Aux_MAP_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, nameof(Ajuste.InjTables.Inj_AuxMap_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The auxiliary TPS, engine-temperature and air-temperature tables all use
                    // M_1, M_10, M_10; these three cases differ only in source property and name.
                    case RamParameterType.Inj_Aux_TPS_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, nameof(Ajuste.InjTables.Inj_AuxTps_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Same triple as the auxiliary TPS table; the ignition temperature tables
                    // further down use it too.
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, nameof(Ajuste.InjTables.Inj_AuxEngTemp_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Third table of the M_1, M_10, M_10 auxiliary trio.
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, nameof(Ajuste.InjTables.Inj_AuxAirTemp_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The first-pulse table is the only InjTables table in this switch whose last
                    // selector is M_1.
                    case RamParameterType.Inj_FirstPulse_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, nameof(Ajuste.InjTables.Inj_FirtPulse_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The engine-start table shares M_1, M_10, M_10 with the auxiliary TPS and
                    // temperature tables.
                    case RamParameterType.Inj_EngineStart_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, nameof(Ajuste.InjTables.Inj_EngineStart_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The first table case in the switch whose first selector is not M_1: it has
                    // M_10 first and M_1 in the middle.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, nameof(Ajuste.InjTables.Inj_EnrichPostStart_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The two cylinder-trim tables both end in M_10 but differ at the start: RPM
                    // uses M_1, M_1, while MAP uses M_1000, M_1.
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Unlike the main MAP tables, this MAP table has M_1000 as its first selector
                    // rather than its middle one. The VVTI MAP target tables use the same M_1000,
                    // M_1, M_10.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Map_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The fast-pulse and decay-pulse tables share M_10, M_1, M_1000, another pair
                    // whose first selector is not M_1.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, nameof(Ajuste.InjTables.Inj_FastPulse_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Same triple as the fast-pulse table.
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, nameof(Ajuste.InjTables.Inj_DecayPulse_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The dead-time tables are the first table cases to use M_100, placed in the
                    // middle: M_1, M_100, M_1000.
                    case RamParameterType.Inj_DeadTime_TableA:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, nameof(Ajuste.InjTables.Inj_DeadTime_A_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Same triple as dead-time table A.
                    case RamParameterType.Inj_DeadTime_TableB:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, nameof(Ajuste.InjTables.Inj_DeadTime_B_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Inj_Fase uses M_1, M_1, M_10, the same triple as the _Legacy auxiliary RPM
                    // table.
                    case RamParameterType.Inj_Fase:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, nameof(Ajuste.InjTables.Inj_Fase),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The MAP lambda table reuses the main MAP fuel tables' M_1, M_1000, M_1000.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, nameof(Ajuste.InjTables.Inj_MapLambda_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The TPS lambda table reuses the main TPS fuel tables' M_1, M_10, M_1000.
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, nameof(Ajuste.InjTables.Inj_TpsLambda_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The closed-loop MAP tables use M_1, M_1000, M_10, like the auxiliary MAP
                    // injection table.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, nameof(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, nameof(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The closed-loop TPS tables use M_1, M_10, M_10.
                    case RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, nameof(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, nameof(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The lambda limit tables follow the closed-loop pattern: the MAP one has
                    // M_1000 in the middle, the TPS one has M_10, and both end in M_10.
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsMap_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsTps_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The lambda time table shares M_1, M_100, M_1000 with the dead-time tables.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, nameof(Ajuste.InjTables.Inj_LambdaTime_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The RPM stage table uses M_1, M_1, M_1000, the same triple as
                    // Inj_ProN_TableA.
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, nameof(Ajuste.InjTables.Inj_LambdaRpmStage_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // One of two cases with M_100 as the first selector; the other is
                    // Wstgt_DeadTime_Table.
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeStage_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The time-limit table keeps M_100 in the middle but ends in M_10, while the
                    // other lambda time tables end in M_1000.
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeLimits_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The injection and ignition flex-fuel main tables pass identical triples: MAP
                    // uses M_1000, M_10, M_10 and TPS uses M_10, M_10, M_10.
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // All three selectors are M_10; the ignition flex-fuel TPS table is the only
                    // other case with this triple.
                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The start-prime and fast flex-fuel tables both use M_1, M_10, M_10.
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_FlexFuel_Fast_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_Fast_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The flex-fuel lambda tables keep the first two selectors of the flex-fuel
                    // main tables but end in M_1000.
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // TPS variant: M_10, M_10, M_1000.
                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // automatic gearbox function tables
                    case RamParameterType.AutoGBox_GearChange_Tbl:
                        // From here most tables come from Ajuste.FuncTables rather than InjTables
                        // or IgnTables. The gear-change table uses M_1, M_10, M_1, the same triple
                        // as Lockup_Tbl.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, nameof(Ajuste.FuncTables.AutoGearbox_GearChange_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The line-pressure table, both line-pressure trims and the accumulator table
                    // all use M_1, M_10, M_10.
                    case RamParameterType.AutoGBox_LnPres_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, nameof(Ajuste.FuncTables.AutoGearbox_LinePress_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The temperature trim uses the same triple as the line-pressure table.
                    case RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, nameof(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, nameof(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The accumulator table uses the same M_1, M_10, M_10.
                    case RamParameterType.AutoGBox_Accumulator_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, nameof(Ajuste.FuncTables.AutoGearbox_Accumulator_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Lockup_Tbl:
                        // The name here is a literal, not nameof: EcuTableGetBuffer receives
                        // "AutoGearbox_Lockup_Table" although the property is Lockup_Table, and
                        // renaming the property will not change the string.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table",
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Inj_ProN_TableA has no B counterpart in this switch; its M_1, M_1, M_1000
                    // matches the lambda RPM stage table.
                    case RamParameterType.Inj_ProN_TableA:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, nameof(Ajuste.InjTables.Inj_ProNitroA_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The pressure table uses M_1, M_10, M_10.
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, nameof(Ajuste.InjTables.Inj_ProNitroPress_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The cylinder table and Ign_ProN_Tbl both use M_1, M_1, M_10.
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, nameof(Ajuste.InjTables.Inj_ProNitroCylinder_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Although grouped with the ProNitro cases, this table is read from
                    // Ajuste.IgnTables rather than InjTables or FuncTables.
                    case RamParameterType.Ign_ProN_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, nameof(Ajuste.IgnTables.Ign_ProNitro_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The stage time, injection-off and ignition-off tables end in M_100; the
                    // stage RPM table between them has M_1 in all three positions.
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesTime_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    // All three selectors are M_1, a triple shared with Idle_PostStart_RPMTable
                    // and both LedBar tables.
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The injection-off table uses M_1, M_1, M_100, like the stage time table.
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroInjOff_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    // The ignition-off table uses the same triple as the injection-off table.
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroIgnOff_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;

                    // ignition tables
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        // The ignition tables read Ajuste.IgnTables. Every ignition table here
                        // ends in M_10 except the three dwell tables, which end in M_1000, and the
                        // energy table, which ends in M_1.
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, nameof(Ajuste.IgnTables.Ign_MainRpmTable_Legacy),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Same triple as the non-_Legacy Ign_Main_MAP_Table and Ign_Aux_MAP_Table:
                    // M_1, M_1000, M_10.
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxMapTable_Legacy),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Same triple as the non-_Legacy ignition TPS tables.
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ignition MAP tables put M_1000 in the middle like the injection MAP
                    // tables, but they end in M_10 rather than M_1000.
                    case RamParameterType.Ign_Main_MAP_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, nameof(Ajuste.IgnTables.Ign_MainMap_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ignition TPS tables use M_1, M_10, M_10.
                    case RamParameterType.Ign_Main_TPS_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, nameof(Ajuste.IgnTables.Ign_MainTps_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The auxiliary ignition MAP table matches the main ignition MAP triple.
                    case RamParameterType.Ign_Aux_MAP_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, nameof(Ajuste.IgnTables.Ign_AuxMap_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The auxiliary ignition TPS table matches the main ignition TPS triple.
                    case RamParameterType.Ign_Aux_TPS_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, nameof(Ajuste.IgnTables.Ign_AuxTps_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Both ignition temperature tables match their injection counterparts: M_1,
                    // M_10, M_10.
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxEngTemp_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The air-temperature table uses the same triple as the engine-temperature
                    // table above.
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxAirTemp_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Ignition cylinder trim uses M_1, M_1, M_10, which matches the injection RPM
                    // cylinder-trim table rather than the MAP one.
                    case RamParameterType.Ign_CylinderTrim_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, nameof(Ajuste.IgnTables.Ign_CylinderTrim_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The dwell table shares M_1, M_100, M_1000 with the injection dead-time
                    // tables.
                    case RamParameterType.Ign_Dwell_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The rotary split tables copy the main ignition tables: the MAP one has
                    // M_1000 in the middle and the TPS one has M_10.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The TPS split table uses M_1, M_10, M_10, as Ign_Main_TPS_Table does.
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The voltage dwell tables keep M_100 in the middle and M_1000 last, like
                    // Ign_Dwell_Table; only this MAP one starts with M_1000.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The RPM variant starts with M_1, like the base dwell table.
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The energy table is the only ignition table ending in M_1, and it has M_1000
                    // in the middle.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, nameof(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The enum member leaves out "Temp", but the property read and the name passed
                    // are Ign_Startup_Temp_Table.
                    case RamParameterType.Ign_Startup_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, nameof(Ajuste.IgnTables.Ign_Startup_Temp_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Same triple as Inj_FlexFuel_Main_MAP_Table.
                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, nameof(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Same all-M_10 triple as Inj_FlexFuel_Main_TPS_Table.
                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, nameof(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The mechanical fuel stages table uses M_1, M_1, M_10.
                    case RamParameterType.Ign_MechFuel_Stages_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, nameof(Ajuste.IgnTables.Ign_MechFuel_Stages_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // launch functions
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        // The time-based launch tables have M_100 in the middle. The rev limiter
                        // ends in M_1, while the timing-retard and enrichment tables end in M_10.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, nameof(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Same triple as the time enrichment table below it.
                    case RamParameterType.Time_TimingRetard_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, nameof(Ajuste.FuncTables.Func_TimeTimingRetard_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Time enrichment uses M_1, M_100, M_10, the same triple as the time timing
                    // retard table.
                    case RamParameterType.Time_Enrichment_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, nameof(Ajuste.FuncTables.Func_TimeEnrichment_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Nitro RPM control and nitro speed control share M_1, M_1, M_10; only the
                    // time control puts M_100 in the middle. The boost and Nitro2 control groups
                    // repeat this pattern exactly.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroRpmCtrl_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The time control uses M_1, M_100, M_10.
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroTimeCtrl_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Speed control uses the same triple as RPM control.
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The boost controls mirror the nitro controls selector for selector.
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostRpmCtrl_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Boost time control has M_100 in the middle, like the nitro time control.
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostTimeCtrl_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Boost speed control uses the same triple as boost RPM control.
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Two-step spool uses M_1, M_1000, M_10, the same triple as the ignition MAP
                    // tables.
                    case RamParameterType.Two_Step_Spool_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, nameof(Ajuste.FuncTables.Func_TwoStepSpool_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The nitro timing retard table and the two nitro enrichment tables match the
                    // Nitro2 timing retard and enrichment tables triple for triple.
                    case RamParameterType.Nitro_TimingRetard_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, nameof(Ajuste.FuncTables.Func_NitroTimingRetard_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // M_1000 sits in the middle, as in Nitro2_Enrichment_MAP_Tbl.
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichMap_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // TPS enrichment uses M_1, M_10, M_10.
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichTps_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // etc functions
                    case RamParameterType.ETC_Slew_Control_Table:
                        // Both ETC control tables and both idle target position tables use M_1,
                        // M_10, M_10.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, nameof(Ajuste.FuncTables.Func_EtcSlewControl_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Reference control uses the same triple as slew control.
                    case RamParameterType.ETC_Ref_Control_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, nameof(Ajuste.FuncTables.Func_EtcReferenceControl_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ETC variant below reads a separate property but passes the same triple.
                    case RamParameterType.Idle_Target_Pos_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, nameof(Ajuste.FuncTables.Func_IdleTargetPosition_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ETC idle position table uses the same triple as the non-ETC one.
                    case RamParameterType.Idle_Target_Pos_ETC_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, nameof(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The post-start position table uses M_1, M_1, M_10.
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartPosition_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Idle target RPM ends in M_1 with M_10 in the middle, while the post-start
                    // RPM table below is all M_1.
                    case RamParameterType.Idle_Target_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, nameof(Ajuste.FuncTables.Func_IdleTargetRPM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // All three selectors are M_1.
                    case RamParameterType.Idle_PostStart_RPMTable:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartRPM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The enum member drops "NEW", but the property read and the name passed are
                    // Func_GearRetard_NEW_Table. The gear enrichment case further down follows the
                    // same naming and uses the same M_1, M_1, M_10.
                    case RamParameterType.Gear_Retard_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, nameof(Ajuste.FuncTables.Func_GearRetard_NEW_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Every crankshaft and driveshaft time table in this switch starts with M_1
                    // and has M_100 in the middle. The value tables end in M_10, while the RPM,
                    // speed and cut tables end in M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The RPM table ends in M_1.
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The Sup and Inf value tables form a pair with identical triples.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The Inf value table uses the same triple as the Sup value table.
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The Sup and Inf RPM tables share M_1, M_100, M_1.
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The Inf RPM table uses the same triple as the Sup RPM table.
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The drive-shaft rev limiter RPM table uses the same triple as the RPM retard
                    // tables.
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Gear enrichment reads Func_GearEnrich_NEW_Table with M_1, M_1, M_10, the
                    // same triple as the gear retard case.
                    case RamParameterType.Gear_Enrich_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, nameof(Ajuste.FuncTables.Func_GearEnrich_NEW_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The Sup and Inf speed tables use M_1, M_100, M_1.
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The Inf speed table uses the same triple as the Sup speed table.
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The drive-shaft speed rev limiter uses the same triple as the speed retard
                    // tables.
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Gear-change enrichment uses M_1, M_100, M_10, matching
                    // Gear_Change_Retard_Table in the braking group.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, nameof(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The PWM-based enrichment and retard tables both use M_1, M_10, M_10, as do
                    // their Nitro2 counterparts.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The retard variant uses the same triple as the enrichment one.
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The three cut tables share M_1, M_100, M_1: the crankshaft rev limiter, the
                    // drive-shaft rev limiter and the drive-shaft speed limiter.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The drive-shaft rev limiter cut uses the same triple as the crankshaft cut
                    // table.
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The speed limiter cut uses the same triple as the other two cut tables.
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    // wastegate
                    case RamParameterType.Wstgt_Target_Time_Table:
                        // The name is a literal: the string is "Func_Wstgt_Target_Time_Table"
                        // while the property is Wstgt_Target_Time_Table, so the passed name
                        // carries a Func_ prefix that nameof would not give.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table",
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Wstgt_DeadTime_Table:
                        // This name is also a literal. This is the only wastegate table whose
                        // first selector is not M_1: it uses M_100, M_1000, M_100.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", 
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        // Another literal name with the Func_ prefix. Its triple M_1, M_1, M_1000
                        // is the same as the per-gear RPM tables and the speed target table.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table",
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The generic PWM output MAP table uses M_1, M_1000, M_10.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, nameof(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // wastegate control
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        // The ten per-gear time targets, G1 to G10, share M_1, M_100, M_1000 with
                        // Wstgt_Target_Time_Table. They pass nameof names, so their strings carry
                        // no Func_ prefix.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // G10 closes the time group; in each case the gear number in the enum member
                    // matches the Gear_ number of the property it reads.
                    case RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The wheelie tables start with M_10 and have M_100 in the middle. The retard
                    // pair ends in M_10 and the cut pair ends in M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, nameof(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table)
                            , Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Yaw-rate retard uses the same triple as height retard.
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table)
                            , Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The cut tables end in M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, nameof(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The per-gear RPM targets G1 to G10 use M_1, M_1, M_1000, like
                    // Wstgt_Target_RPM_Table. They come after the wheelie cases, but case order in
                    // a switch does not affect matching, so the grouping only serves readability.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // G10 closes the RPM group; each enum gear number matches the Gear_ number of
                    // the property read.
                    case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The hard-cut RPM table uses M_1, M_10, M_1, the same triple as the
                    // gear-change and lockup tables.
                    case RamParameterType.HardCut_RPM_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, nameof(Ajuste.FuncTables.HardCut_RPM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The auxiliary pump table is the only one that ends in M_100 with M_10 in the
                    // middle.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, nameof(Ajuste.FuncTables.AuxPump_Pulse_Time_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;

                    // solenoids
                    case RamParameterType.LineLock_PWM_Table:
                        // The line-lock PWM table uses M_1, M_10, M_10.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, nameof(Ajuste.FuncTables.LineLock_Press_PWM_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // torque
                    case RamParameterType.MaxThrottlePos_Limit_Table:
                        // The max throttle position limit uses M_1, M_100, M_10.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, nameof(Ajuste.FuncTables.MaxThrottlePos_Limit_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // braking
                    case RamParameterType.Gear_Change_Retard_Table:
                        // Shares M_1, M_100, M_10 with Gear_Change_Enrichment_Table; the enum
                        // member drops "NEW", as with the other gear tables.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, nameof(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // electro stuffs
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        // Uses M_1, M_10, M_10, the most common triple among the function tables.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, nameof(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // traction control
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        // There are eighteen traction control tables in three groups of six, and
                        // all of them start and end with M_10. The time tables put M_100 in the
                        // middle, while the RPM and speed tables put M_1 there.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_1),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_2),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_3),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_4),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_5),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_6),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // All six tables in the RPM group use M_10, M_1, M_10.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The speed group's enum members say Speed while its properties say Spd; both
                    // this group and the RPM group use M_10, M_1, M_10.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6),
                                Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The flex-fuel wastegate table uses M_1, M_10, M_1000, the same triple as the
                    // flex-fuel max-pressure alert table.
                    case RamParameterType.FlexFuel_WsgtControl_Table:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, nameof(Ajuste.FuncTables.FlexFuel_Wsgt_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // pwm output flexfuel blend
                    case RamParameterType.FlexFuel_GenPWM_Table:
                        // The flex-fuel PWM blend table uses M_1, M_10, M_10.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, nameof(Ajuste.FuncTables.FlexFuel_GenPwm_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // max fuel pressure
                    case RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        // Same triple as FlexFuel_WsgtControl_Table.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, nameof(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // nitro 2
                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        // The Nitro2 control tables repeat the nitro control triples: RPM and
                        // speed use M_1, M_1, M_10, and time uses M_1, M_100, M_10.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, nameof(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Nitro2 speed control uses the same triple as Nitro2 RPM control.
                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, nameof(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Nitro2 time control has M_100 in the middle.
                    case RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, nameof(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The Nitro2 timing retard and enrichment tables match
                    // Nitro_TimingRetard_Table and the nitro enrichment tables triple for triple.
                    case RamParameterType.Nitro2_TimingRetard_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, nameof(Ajuste.FuncTables.Nitro2_Timingretard_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, nameof(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, nameof(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The PWM-based Nitro2 tables match Nitro_PWMBased_Enrich_Table and
                    // Nitro_PWMBased_Retard_Table.
                    case RamParameterType.Nitro2_PWMBased_Enrichment:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, nameof(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro2_PWMBased_Retard:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, nameof(Ajuste.FuncTables.Nitro2_PwmBased_Retard),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // vvt-i
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        // The intake and exhaust targets use identical triples: MAP uses M_1000,
                        // M_1, M_10 and TPS uses M_10, M_1, M_10.
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, nameof(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The intake TPS target uses M_10, M_1, M_10.
                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, nameof(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The exhaust MAP target uses the same triple as the intake MAP target.
                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, nameof(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The exhaust TPS target uses the same triple as the intake TPS target.
                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, nameof(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The speed target shares M_1, M_1, M_1000 with the per-gear RPM targets.
                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Speed_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // led bar and others configs
                    case RamParameterType.LedsConfig:
                        // LED configuration goes to its own builder. Together with the stage RPM
                        // and post-start RPM tables, the two LED bar tables that follow are the
                        // only tables here whose triple is all M_1.
                        output.Add(LedsConfigGetBuffer());
                        break;
                    case RamParameterType.LedBar_Color_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, nameof(Ajuste.FuncTables.LedBar_Color_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The enum member drops "NEW", but the property read and the name passed are
                    // LedBar_RPM_NEW_Table.
                    case RamParameterType.LedBar_RPM_Tbl:
                        output.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, nameof(Ajuste.FuncTables.LedBar_RPM_NEW_Table),
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Security settings and the FTManager datalogger settings are built by
                    // whole-block helpers, like the blocks near the top of the switch.
                    case RamParameterType.SecurityConfig:
                        output.Add(SecurityConfigGetBuffer());
                        break;
                    case RamParameterType.FTManager_DataloggerSettings:
                        // Adds a single segment from DataloggerFTManagerSettingsGetBuffer, not
                        // from DataloggerGetBuffer.
                        output.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;

                    // Any RamParameterType without a case ends here, including an integer cast to
                    // the enum that names no member. The fresh ByteArray is dropped and null is
                    // returned without an exception, so a caller that uses the result needs a null
                    // check.
                    default:
                        output = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The original exception becomes InnerException, keeping its type and stack trace,
                // while the message names the enum member. For example, an OverflowException from
                // IgnFastAdjust surfaces as an Exception with the message "GetBuffer error in
                // IgnFastAdjust".
                Exception newEx = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                // A caller catching a specific exception type will not match here, because the
                // thrown object is always a plain Exception; its stack trace begins in this
                // method.
                throw newEx;
            }

            // Reached only when no exception was thrown: the result is either the buffer filled by
            // a case or null from default.
            return output;
        }
    }
}
