/*
 * Turns one RAM parameter group of the current adjustment into a ByteArray. GetBuffer switches on
 * the requested Adjust.RamParameterType and hands the matching part of Ajuste to a serializing
 * helper: a dedicated config helper such as ConfigGetBuffer, OutSensorGetBuffer or
 * InSensorGetBuffer for I/O channels, EcuTableGetBuffer for tables, or a direct Int16 conversion
 * for the three fast-adjust values. Every call builds a fresh buffer, so calls share nothing
 * except the Ajuste data the helpers read. Only the OutputConfig case writes more than one item,
 * appending 32 output channels in a fixed order. A value with no case yields null instead of a
 * buffer, and any exception raised while serializing is rethrown wrapped in an Exception whose
 * message names the parameter.
 */
using System;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using Tables = FTManager_Bll.FTAdjust.Tables;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_166 : IConverter
    {
        /// <summary>
        /// Entry point for serializing a single parameter group. The result holds only the data for
        /// ramParameter, because the buffer starts empty and at most one case runs. Callers must
        /// handle three outcomes: a filled ByteArray, null when the value has no case below, or an
        /// Exception whose InnerException carries the original failure. Nothing in this method
        /// checks Ajuste before use, so whatever a helper or conversion throws reaches the caller
        /// only through the catch block.
        /// </summary>
        public ByteArray GetBuffer(Adjust.RamParameterType ramParameter)
        {
            // Created before the try so that it stays in scope for the return. It starts empty and
            // each case adds into it. The default case swaps it for null, so callers should test
            // for null, not for an empty buffer, to detect a parameter this converter does not
            // handle.
            var bytes = new ByteArray();

            // The try spans the whole switch, so a failure in any helper or in the Int16
            // conversions is caught in one place and relabelled with the parameter name. No partly
            // filled buffer escapes on failure, because the throw leaves the method before the
            // return is reached.
            try
            {
                // Dispatch is one case per RamParameterType member, with a break after each, so no
                // case falls through into the next. A member that needs a buffer must get its own
                // case here. Until it has one, it falls to default and the method returns null
                // without throwing.
                switch (ramParameter)
                {
                    // System Configs
                    case Adjust.RamParameterType.EngineConfig:
                        // ConfigGetBuffer takes no arguments, so the engine configuration it
                        // serializes is not selected by ramParameter. The case only decides which
                        // helper runs.
                        bytes.Add(ConfigGetBuffer());
                        break;
                    // EngineConfig_v2 has its own case and helper instead of sharing
                    // ConfigGetBuffer, so changes to Config_V2_GetBuffer affect only requests for
                    // this member, and changes to ConfigGetBuffer affect only EngineConfig.
                    case Adjust.RamParameterType.EngineConfig_v2:
                        bytes.Add(Config_V2_GetBuffer());
                        break;
                    // This is the only case that writes more than one item. It makes 32 calls to
                    // OutSensorGetBuffer: eight for A1 to A8, eight for B1 to B8, four for C1 to
                    // C4, eight for A9 to A16 and four for C5 to C8. All calls add to the same
                    // buffer, so their sequence fixes where each channel's data sits in the
                    // result.
                    case Adjust.RamParameterType.OutputConfig:
                        // Each call passes an IOSensors member and a label string that repeats
                        // that member's name. Keep the two in step when adding or renaming an
                        // output, since the label is supplied separately and is not derived from
                        // the member.
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        // The B channels follow directly after A8, so B1's data begins right after
                        // the eight A entries written above.
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // C1 to C4 come before A9, so the channel order in the buffer is neither
                        // alphabetical nor numeric within a letter. Everything from A9 onwards
                        // sits after these first four C entries.
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // A9 to A16 resume the A series only after C4. Moving these lines up to
                        // follow A8 would shift the position of every entry from B1 onwards in the
                        // combined output.
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // C5 to C8 close the block. Anything added after C8 would land at the end
                        // of the 32-entry sequence and leave the earlier positions unchanged.
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        bytes.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        break;
                    // Inputs are handled one per request. Each SensorNConfig case serializes a
                    // single IOSensors input through InSensorGetBuffer, whereas OutputConfig sends
                    // all its outputs together in one buffer.
                    case Adjust.RamParameterType.Sensor1Config:
                        // Config_In_1 is passed with a label equal to its member name, the same
                        // convention the output channels follow.
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                        break;
                    case Adjust.RamParameterType.Sensor2Config:
                        // Sensor2Config maps to Config_In_2. For every input case from 1 to 20,
                        // the number in the enum member matches the Config_In suffix, so a
                        // mismatched pair would serialize a different input under the requested
                        // parameter without any error.
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;
                    case Adjust.RamParameterType.Sensor3Config:
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;
                    case Adjust.RamParameterType.Sensor4Config:
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;
                    case Adjust.RamParameterType.Sensor5Config:
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;
                    case Adjust.RamParameterType.Sensor6Config:
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;
                    case Adjust.RamParameterType.Sensor7Config:
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;
                    case Adjust.RamParameterType.Sensor8Config:
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;
                    case Adjust.RamParameterType.Sensor9Config:
                        // Inputs 9 onward follow the same single-call pattern. The inputs are not
                        // grouped by bank the way the outputs are.
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;
                    case Adjust.RamParameterType.Sensor10Config:
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;
                    case Adjust.RamParameterType.Sensor11Config:
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;
                    case Adjust.RamParameterType.Sensor12Config:
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;
                    case Adjust.RamParameterType.Sensor13Config:
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;
                    case Adjust.RamParameterType.Sensor14Config:
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;
                    case Adjust.RamParameterType.Sensor15Config:
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;
                    case Adjust.RamParameterType.Sensor16Config:
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;
                    case Adjust.RamParameterType.Sensor17Config:
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;
                    case Adjust.RamParameterType.Sensor18Config:
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;
                    case Adjust.RamParameterType.Sensor19Config:
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;
                    case Adjust.RamParameterType.Sensor20Config:
                        // Config_In_20 is the last input handled here. Any input parameter without
                        // a case in this switch falls to default and returns null.
                        bytes.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;
                    case Adjust.RamParameterType.InterfaceConfig:
                        // InterfaceConfig has a dedicated argument-free helper, so nothing about
                        // the request apart from its type reaches InterfaceGetBuffer.
                        bytes.Add(InterfaceGetBuffer());
                        break;
                    case Adjust.RamParameterType.Dashboard_Secondary_1:
                        // The three secondary dashboard pages each have their own case and helper,
                        // so one request fetches one page rather than all three together.
                        bytes.Add(DashSecondary_1_GetBuffer());
                        break;
                    case Adjust.RamParameterType.Dashboard_Secondary_2:
                        bytes.Add(DashSecondary_2_GetBuffer());
                        break;
                    case Adjust.RamParameterType.Dashboard_Secondary_3:
                        // Page 3 mirrors pages 1 and 2. Another page would need its own
                        // RamParameterType member, case and helper to be served by this method.
                        bytes.Add(DashSecondary_3_GetBuffer());
                        break;
                    case Adjust.RamParameterType.CanSettings:
                        // CanSettings and SensorsSettings are separate members with separate
                        // helpers, so each request returns only one of the two settings blocks.
                        bytes.Add(CanSettingsGetBuffer());
                        break;
                    case Adjust.RamParameterType.SensorsSettings:
                        // SensorsSettingsGetBuffer takes no arguments and is distinct from
                        // InSensorGetBuffer, which the SensorNConfig cases call with one specific
                        // input.
                        bytes.Add(SensorsSettingsGetBuffer());
                        break;
                    case Adjust.RamParameterType.LogConfig:
                        // LogConfig is served by DataloggerGetBuffer. The helper name does not
                        // follow the enum name, so search by helper when tracing this case.
                        // FTManager_DataloggerSettings further down uses a different helper.
                        bytes.Add(DataloggerGetBuffer());
                        break;

                    // FastAdjust
                    case Adjust.RamParameterType.InjFastAdjustA:
                        // The fast-adjust value is divided by 0.1 and passed to Convert.ToInt16,
                        // which rounds to the nearest integer, with midpoints going to the even
                        // neighbour, rather than truncating. For example, 1.5 becomes 15, and
                        // -0.3, which divides to about -2.9999999999999996, becomes -3. A quotient
                        // outside -32768..32767, so a value roughly beyond ±3276.7, makes
                        // Convert.ToInt16 throw OverflowException, which the catch block wraps.
                        // The buffer receives the rounded 16-bit integer, not the original value.
                        bytes.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                        break;
                    case Adjust.RamParameterType.InjFastAdjustB:
                        // Fast adjust B uses the same 0.1 step and the same Int16 rounding as A,
                        // so both have the same range limits and rounding behaviour.
                        bytes.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                        break;
                    case Adjust.RamParameterType.IgnFastAdjust:
                        // The ignition fast adjust comes from IgnTables instead of InjTables but
                        // is converted the same way. For instance, 2.0 divides to 20 and is
                        // written as 20.
                        bytes.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                        break;

                    // Injection Tables (Legacy)
                    case Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // Each table case passes EcuTableGetBuffer the table object, a label
                        // string and three ValueTypeEnum arguments. The triple is the only
                        // per-table setting given here, so a wrong triple changes how that one
                        // table is serialized and leaves every other case untouched. The legacy
                        // MAP table A uses M_1, M_1000, M_1000.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        // Table B repeats A's triple exactly. Every A/B pair in this switch keeps
                        // matching triples, so editing one side alone would make the pair
                        // serialize differently.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        // The legacy TPS tables differ from the legacy MAP ones only in the second
                        // argument, which is M_10 instead of M_1000.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        // The legacy auxiliary RPM table is the only legacy injection table whose
                        // triple ends in M_10. It has M_1 in both earlier positions.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Injection Tables
                    case Adjust.RamParameterType.Inj_Main_MAP_TableA:
                        // The current MAP table A takes the same triple as its legacy counterpart
                        // but reads a different property, Inj_MainMap_A_Table. The legacy and
                        // current tables therefore remain independent requests with independent
                        // data.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Main_MAP_TableB:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Main_TPS_TableA:
                        // The current TPS tables likewise copy the legacy TPS triple, M_1, M_10,
                        // M_1000.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Main_TPS_TableB:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_TPSIdle_Table:
                        // The TPS idle table differs from the main TPS tables only in its second
                        // argument, which is M_1 rather than M_10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Aux_MAP_Table:
                        // Among the four auxiliary injection tables, only the MAP one uses M_1000
                        // in the middle; the others use M_10. All four end in M_10, unlike the
                        // main tables, which end in M_1000.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_Aux_TPS_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
                        // The engine-temperature and air-temperature auxiliary tables share the
                        // triple M_1, M_10, M_10 with the auxiliary TPS table.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_FirstPulse_Table:
                        // The property and the label are both spelled Inj_FirtPulse_Table, not
                        // FirstPulse like the enum member, so search for that spelling when
                        // tracing this table. Its triple, M_1, M_10, M_1, is the only one among
                        // the InjTables entries in this switch that ends in M_1.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.Inj_EngineStart_Table:
                        // Engine start uses M_1, M_10, M_10, the same triple as the auxiliary TPS
                        // and temperature tables.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
                        // Post-start enrichment is the first table case here with M_10 as its
                        // first argument. Every table case above it starts with M_1.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
                        // The two cylinder-trim tables differ in their first two arguments: the
                        // RPM version passes M_1, M_1 and the MAP version M_1000, M_1. Both end in
                        // M_10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_FastInjectPulse_Table:
                        // The fast and decay pulse tables share M_10, M_1, M_1000. That triple
                        // begins like the post-start enrichment triple but ends in M_1000 instead
                        // of M_10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_DeadTime_TableA:
                        // The dead-time tables A and B pass M_100 in the middle. They are the
                        // first table cases in this switch to use M_100 in any position.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_DeadTime_TableB:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Fase:
                        // Inj_Fase is passed with its own property name as the label. Its triple,
                        // M_1, M_1, M_10, matches the legacy auxiliary RPM table.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_Map_Lambda_Table:
                        // The lambda target tables pair up with the main tables.
                        // Inj_MapLambda_Table uses the main MAP triple, M_1, M_1000, M_1000, and
                        // Inj_TpsLambda_Table uses the main TPS triple, M_1, M_10, M_1000.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Tps_Lambda_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        // The closed-loop tables keep the MAP/TPS split in the middle argument
                        // (M_1000 versus M_10). They end in M_10, not the M_1000 of the lambda
                        // target tables.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
                        // The lambda limit tables copy the closed-loop triples: M_1, M_1000, M_10
                        // for MAP and M_1, M_10, M_10 for TPS.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
                        // The lambda time table passes M_1, M_100, M_1000, sharing its middle
                        // M_100 with the dead-time tables.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        // The RPM-stage and time-stage tables both end in M_1000 but differ at the
                        // front: M_1, M_1 for RPM and M_100, M_1 for time. Apart from the two
                        // waste-gate dead-time tables further down, the time-stage table is the
                        // only case in this switch whose triple starts with M_100.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        // The time-limits table ends in M_10, where the other lambda time tables
                        // end in M_1000.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        // Flex-fuel main MAP starts with M_1000 and flex-fuel main TPS with M_10,
                        // and both are followed by M_10, M_10. Between these two, the first
                        // argument differs, much as the middle argument does between the non-flex
                        // main tables.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        // The start-prime and fast flex-fuel tables share M_1, M_10, M_10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_FlexFuel_Fast_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        // The flex-fuel lambda tables end in M_1000, like the non-flex lambda
                        // targets. They lead with M_1000 or M_10, matching the flex-fuel main MAP
                        // and TPS tables.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // AutoGearbox
                    case Adjust.RamParameterType.AutoGBox_GearChange_Tbl:
                        // The automatic gearbox tables are read from FuncTables, not InjTables.
                        // All six start with M_1, M_10. Gear change and lockup end in M_1, while
                        // the three line-pressure tables and the accumulator end in M_10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, "AutoGearbox_GearChange_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.AutoGBox_LnPres_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, "AutoGearbox_LinePress_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, "AutoGearbox_LinePress_TempTrim_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, "AutoGearbox_LinePress_ChangeTrim_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.AutoGBox_Accumulator_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, "AutoGearbox_Accumulator_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Lockup_Tbl:
                        // The label for Lockup_Table is AutoGearbox_Lockup_Table, not the property
                        // name, so the string and the property cannot both be found with the same
                        // search.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;

                    // Nitro tables
                    case Adjust.RamParameterType.Inj_ProN_TableA:
                        // The pro nitro tables are spread across InjTables, IgnTables and
                        // FuncTables even though they sit under one heading here. Check which
                        // holder a table lives in before moving or renaming it.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_ProN_Press_Tbl:
                        // Pressure uses M_1, M_10, M_10, and the per-cylinder injection table that
                        // follows uses M_1, M_1, M_10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_ProN_Tbl:
                        // The ignition pro nitro table shares the per-cylinder injection table's
                        // triple, M_1, M_1, M_10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.ProN_Stages_Time_Tbl:
                        // The stage time, injection-off and ignition-off tables all pass M_1, M_1,
                        // M_100. The stage RPM table between them passes M_1 in all three
                        // positions.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;

                    // Ignition Tables (Legacy)
                    case Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
                        // The legacy ignition tables come from IgnTables and all end in M_10. The
                        // RPM one uses M_1 twice at the front, the MAP one has M_1000 in the
                        // middle and the TPS one has M_10 there.
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Ignition Tables
                    case Adjust.RamParameterType.Ign_Main_MAP_Table:
                        // The current ignition main and auxiliary tables reuse the legacy pattern:
                        // M_1000 in the middle for MAP, M_10 for TPS, and M_10 last in each.
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Main_TPS_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Aux_MAP_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Aux_TPS_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
                        // The temperature-based ignition tables share M_1, M_10, M_10 with their
                        // injection counterparts.
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_CylinderTrim_Table:
                        // Ignition cylinder trim uses M_1, M_1, M_10, matching the RPM
                        // cylinder-trim injection table.
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Dwell_Table:
                        // Dwell ends in M_1000 with M_100 in the middle, the same triple as the
                        // injection dead-time tables. The two voltage dwell tables below keep the
                        // M_100, M_1000 tail and differ only in the first argument: M_1000 for the
                        // MAP one and M_1 for the RPM one.
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        // The rotary time split tables follow the MAP/TPS middle-argument split
                        // used by the ignition main tables.
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table:
                        // The energy table passes M_1, M_1000, M_1. No other case in this switch
                        // uses that triple.
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.Ign_Startup_Table:
                        // This case reads Ign_Startup_Temp_Table, whose name differs from the enum
                        // member Ign_Startup_Table. The label repeats the property name.
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        // The flex-fuel ignition tables copy the flex-fuel injection main triples
                        // exactly: M_1000, M_10, M_10 for MAP and M_10, M_10, M_10 for TPS.
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_MechFuel_Stages_Table:
                        // The mechanical fuel stages table uses M_1, M_1, M_10, the same as the
                        // ignition cylinder trim.
                        bytes.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Functions Tables
                    case Adjust.RamParameterType.Time_Based_RevLimiter_Table:
                        // All function tables come from FuncTables. The time-based tables at the
                        // top of this block put M_100 in the middle: the rev limiter ends in M_1,
                        // while the timing retard and enrichment tables end in M_10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.Time_TimingRetard_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Time_Enrichment_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
                        // The nitro and boost controls each come in RPM, time and speed variants.
                        // For both families, RPM and speed pass M_1, M_1, M_10, and time passes
                        // M_1, M_100, M_10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Time_Ctrl_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Two_Step_Spool_Table:
                        // Two-step spool uses M_1, M_1000, M_10, the same triple as the nitro MAP
                        // enrichment table below.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro_TimingRetard_Table:
                        // Nitro timing retard passes M_1, M_1, M_10, the same as the nitro RPM and
                        // speed controls.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.ETC_Slew_Control_Table:
                        // ETC slew, ETC reference and both idle target position tables share M_1,
                        // M_10, M_10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.ETC_Ref_Control_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Idle_Target_Pos_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Idle_Target_Pos_ETC_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Idle_PostStart_Pos_Table:
                        // Post-start idle position uses M_1, M_1, M_10. The idle RPM tables below
                        // end in M_1: target RPM has M_10 in the middle, and post-start RPM has
                        // M_1 throughout.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Idle_Target_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.Idle_PostStart_RPMTable:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.Gear_Retard_Table:
                        // Gear retard and gear enrich read the _NEW_ properties and pass labels
                        // with _NEW_ as well, so each label matches its property rather than its
                        // enum member.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, "Func_GearRetard_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
                        // The crankshaft and driveshaft timed tables all have M_100 in the middle.
                        // Those named Value end in M_10, and those named RPM, Speed or RevLimiter
                        // end in M_1. The Sup and Inf variants of each use identical triples.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.Gear_Enrich_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, "Func_GearEnrich_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.Gear_Change_Enrichment_Table:
                        // Gear change enrichment uses M_1, M_100, M_10, the same as the time
                        // timing retard and time enrichment tables above.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, "Func_GearChangeEnrichment_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
                        // Nitro PWM-based enrichment and retard share M_1, M_10, M_10. The second
                        // nitro system's PWM tables further down use the same triple.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
                        // The three rev and speed limiter cut tables pass M_1, M_100, M_1, like
                        // the driveshaft RPM and speed tables.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.Wstgt_Target_Time_Table:
                        // The label Func_Wstgt_Target_Time_Table carries a Func_ prefix that the
                        // property lacks. The same holds for the waste-gate dead-time and target
                        // RPM cases that follow.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Wstgt_DeadTime_Table:
                        // Waste-gate dead time passes M_100, M_1000, M_100. Only the second
                        // waste-gate dead-time table shares that triple.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case Adjust.RamParameterType.Wstgt_Target_RPM_Table:
                        // Every waste-gate target table and every Egate_Tar case in this switch
                        // ends in M_1000. Time variants put M_100 in the middle, and RPM and speed
                        // variants put M_1 there.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        // The general PWM output MAP table uses M_1, M_1000, M_10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        // Gears 1 to 10 each get their own time table case with an identical
                        // triple. Only the property and label change with the gear number, so a
                        // further gear would need its own enum member and case.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, "Wstgt_Target_Gear_7_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, "Wstgt_Target_Gear_8_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, "Wstgt_Target_Gear_9_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        // Gear 10 is the last per-gear time table. The RPM set below covers the
                        // same ten gears.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, "Wstgt_Target_Gear_10_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        // The wheelie tables start with M_10 and have M_100 in the middle. The
                        // height and yaw-rate retard tables end in M_10, and the two cut tables
                        // end in M_1.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        // The per-gear RPM tables use M_1, M_1, M_1000 for every gear. They differ
                        // from the per-gear time tables only in the middle argument.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, "Wstgt_Target_Gear_7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, "Wstgt_Target_Gear_8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, "Wstgt_Target_Gear_9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, "Wstgt_Target_Gear_10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.HardCut_RPM_Tbl:
                        // The hard-cut RPM table uses M_1, M_10, M_1. The hard-cut gear table near
                        // the end passes M_1 in every position.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl:
                        // The auxiliary pump pulse time table ends in M_100 with M_10 in the
                        // middle.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case Adjust.RamParameterType.LineLock_PWM_Table:
                        // The line lock and Eletro1 duty tables share M_1, M_10, M_10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.MaxThrottlePos_Limit_Table:
                        // The max throttle limit and gear change retard tables use M_1, M_100,
                        // M_10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Gear_Change_Retard_Table:
                        // Gear change retard reads the _NEW_ property and passes a label with the
                        // same name, following the gear retard and gear enrich cases.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, "Gear_Change_Retard_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        // Traction control has six tables each for TPS over time, TPS over RPM and
                        // TPS over speed. All 18 start and end with M_10. The time set has M_100
                        // in the middle, and the RPM and speed sets have M_1.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        // The RPM set runs from 1 to 6 like the time set. The number in each enum
                        // member matches the property suffix.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        // The speed tables' properties use the short form Spd, while the enum
                        // members spell out Speed. The labels follow the properties.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.FlexFuel_WsgtControl_Table:
                        // The flex-fuel waste-gate table and the max-pressure alert table end in
                        // M_1000, and the flex-fuel general PWM table ends in M_10. All three have
                        // M_1, M_10 at the front.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.FlexFuel_GenPWM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        // The second nitro system mirrors the first one's triples. RPM, speed and
                        // timing retard pass M_1, M_1, M_10; time passes M_1, M_100, M_10; MAP
                        // enrichment passes M_1, M_1000, M_10; and TPS enrichment passes M_1,
                        // M_10, M_10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_TimingRetard_Tbl:
                        // The property Nitro2_Timingretard_Table spells retard in lower case, and
                        // the label matches that spelling.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_PWMBased_Enrichment:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_PWMBased_Retard:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        // The VVTI target tables lead with M_1000 for MAP and M_10 for TPS,
                        // followed by M_1, M_10. Intake and Exaust use the same pair of triples.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        // The first waste-gate speed target passes the label
                        // Wstgt_Target_Speed_Table with no Func_ prefix, unlike the first
                        // controller's time, dead-time and RPM labels.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        // The second waste-gate controller's cases repeat the first controller's
                        // triples, both for the single tables and for each gear. Its RPM, time and
                        // dead-time labels carry a Func_ prefix, while its speed and per-gear
                        // labels do not.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, "Func_Wstgt2_Target_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table, "Func_Wstgt2_Target_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, "Wstgt2_Target_Speed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_DeadTime_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table, "Func_Wstgt2_DeadTime_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        // The second controller's per-gear time tables pass M_1, M_100, M_1000 for
                        // gears 1 to 10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, "Wstgt2_Target_Gear_1_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, "Wstgt2_Target_Gear_2_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, "Wstgt2_Target_Gear_3_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, "Wstgt2_Target_Gear_4_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, "Wstgt2_Target_Gear_5_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, "Wstgt2_Target_Gear_6_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, "Wstgt2_Target_Gear_7_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, "Wstgt2_Target_Gear_8_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, "Wstgt2_Target_Gear_9_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, "Wstgt2_Target_Gear_10_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        // The second controller's per-gear RPM tables pass M_1, M_1, M_1000 for
                        // gears 1 to 10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, "Wstgt2_Target_Gear_1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, "Wstgt2_Target_Gear_2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, "Wstgt2_Target_Gear_3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, "Wstgt2_Target_Gear_4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, "Wstgt2_Target_Gear_5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, "Wstgt2_Target_Gear_6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, "Wstgt2_Target_Gear_7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, "Wstgt2_Target_Gear_8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, "Wstgt2_Target_Gear_9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, "Wstgt2_Target_Gear_10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.ALS_Opening_Table:
                        // ALS opening uses M_1, M_1, M_10.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.ALS_Opening_Table, "ALS_Opening_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.HardCut_Gear_Table:
                        // Hard-cut gear passes M_1 in all three positions. So do the pro nitro
                        // stage RPM table, the post-start idle RPM table and both LED bar tables.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_Gear_Table, "HardCut_Gear_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.Alerts_MinOilPress_RPM_Table:
                        // The label Alert_MinOilPress_RPM_Table drops the s of the property
                        // Alerts_MinOilPress_RPM_Table.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, "Alert_MinOilPress_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_RPM_Table:
                        // The e-gate labels start with Func_EGate while the properties start with
                        // Egate. The RPM label also omits Target: it is Func_EGate_RPM_Table for
                        // Egate_Target_RPM_Table.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_RPM_Table, "Func_EGate_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Time_Table, "Func_EGate_Target_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_Speed_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Speed_Table, "Func_EGate_Target_Speed_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G1_Time_Table:
                        // The e-gate per-gear time and RPM tables use the same triples as the
                        // waste-gate per-gear tables: M_1, M_100, M_1000 and M_1, M_1, M_1000.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, "Func_EGate_Target_Gear_1_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G2_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, "Func_EGate_Target_Gear_2_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G3_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, "Func_EGate_Target_Gear_3_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G4_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, "Func_EGate_Target_Gear_4_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G5_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, "Func_EGate_Target_Gear_5_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G6_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, "Func_EGate_Target_Gear_6_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G7_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, "Func_EGate_Target_Gear_7_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G8_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, "Func_EGate_Target_Gear_8_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G9_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, "Func_EGate_Target_Gear_9_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G10_Time_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, "Func_EGate_Target_Gear_10_Time_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G1_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, "Func_EGate_Target_Gear_1_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G2_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, "Func_EGate_Target_Gear_2_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G3_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, "Func_EGate_Target_Gear_3_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G4_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, "Func_EGate_Target_Gear_4_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G5_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, "Func_EGate_Target_Gear_5_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G6_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, "Func_EGate_Target_Gear_6_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G7_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, "Func_EGate_Target_Gear_7_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G8_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, "Func_EGate_Target_Gear_8_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G9_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, "Func_EGate_Target_Gear_9_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G10_RPM_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, "Func_EGate_Target_Gear_10_RPM_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.EGateCtrl_Target_Position_RPM:
                        // The target position RPM table ends in M_100, unlike the e-gate target
                        // tables above, which end in M_1000.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, "Func_EGateCtrl_Target_Position_RPM", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case Adjust.RamParameterType.EGate1Ctrl_Flow_Table:
                        // Both e-gate flow tables pass M_1, M_100, M_100, a triple used only by
                        // these two cases.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, "Func_EGate1Ctrl_Flow_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case Adjust.RamParameterType.EGate2Ctrl_Flow_Table:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, "Func_EGate2Ctrl_Flow_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_100));
                        break;
                    case Adjust.RamParameterType.LedsConfig:
                        // LedsConfigGetBuffer is an argument-free config helper placed among the
                        // function tables. The two LED bar tables that follow go through
                        // EcuTableGetBuffer instead.
                        bytes.Add(LedsConfigGetBuffer());
                        break;
                    case Adjust.RamParameterType.LedBar_Color_Tbl:
                        // The LED bar colour and RPM tables pass M_1 throughout. The RPM case
                        // reads the _NEW_ property and uses that name as its label.
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.LedBar_RPM_Tbl:
                        bytes.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, "LedBar_RPM_NEW_Table", Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.SecurityConfig:
                        // SecurityConfig is serialized by its own argument-free helper.
                        bytes.Add(SecurityConfigGetBuffer());
                        break;
                    case Adjust.RamParameterType.FTManager_DataloggerSettings:
                        // The FTManager datalogger settings have a helper separate from the
                        // DataloggerGetBuffer used for LogConfig, so the two requests produce
                        // their buffers from different methods.
                        bytes.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;
                    default:
                        // Any member not listed ends here, and so does a numeric value that is not
                        // a defined member. bytes becomes null instead of staying empty, and no
                        // exception is raised, so the catch block never sees an unhandled type.
                        bytes = null;
                        break;
                }

            }
            catch (Exception ex)
            {
                // Wraps the failure in a plain Exception whose message ends with the parameter's
                // enum name, or its number for an undefined value, and keeps the original as
                // InnerException. Callers that catch a specific type, such as the
                // OverflowException from the fast-adjust conversion, will not match the wrapper
                // and must inspect InnerException.
                Exception detailledException = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                // The thrown wrapper gets its own stack trace starting here. The inner exception
                // still records where the helper or conversion failed.
                throw detailledException;
            }

            // Reached only when no exception occurred. It returns either a ByteArray for a handled
            // parameter or null from the default case.
            return bytes;
        }
    }
}
