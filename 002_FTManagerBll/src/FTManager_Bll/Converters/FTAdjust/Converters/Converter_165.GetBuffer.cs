/*
 * Turns one selected block of the settings held in Ajuste into a ByteArray, with the block chosen
 * by a RamParameterType value. GetBuffer is a single switch. Most cases pass one table from
 * Ajuste.InjTables, IgnTables or FuncTables to EcuTableGetBuffer, together with a name string and
 * three EcuTable.ValueTypeEnum arguments. Configuration blocks go to dedicated helpers of this
 * partial class, and the three fast-adjust values are scaled inline. The chosen branch's output is
 * appended to a buffer created for that call and returned. An unlisted value yields null, and any
 * exception raised while building is rethrown wrapped with the parameter's name.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_165: IConverter
    {        
        /// <summary>
        /// Returns the serialized form of the one block named by ramParameter, or null when the
        /// switch has no case for it. GetBuffer holds nothing between calls. Its result comes from
        /// ramParameter and from whatever Ajuste and the helpers hold at the moment of the call, so
        /// two calls for the same parameter can return different contents if Ajuste changed in
        /// between. Callers must check for null before using the result.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // A fresh ByteArray is created on every call rather than reused, so this method never
            // appends onto a buffer it returned earlier. Each case appends to it with Add. The
            // OutputConfig case depends on that appending to lay its outputs one after another.
            ByteArray ramBuffer = new ByteArray();
            // The try spans the whole switch. A failure in any helper, an overflow in
            // Convert.ToInt16, or a null object along an Ajuste path (which raises
            // NullReferenceException) all end in the same catch and reach the caller wrapped the
            // same way.
            try
            {              
                // The mapping from each RamParameterType member to its data, its helper and its
                // arguments lives only in these case lines. Enum member names and property names
                // often differ in spelling, so neither can be derived from the other. A new member
                // needs its own case here; otherwise the default branch makes GetBuffer return
                // null for it.
                switch (ramParameter)
                {

                    // EngineConfig and EngineConfig_v2 go to two separate helpers. GetBuffer never
                    // chooses between the two forms itself: the member the caller passes decides
                    // which helper runs and therefore which form is produced.
                    case RamParameterType.EngineConfig: { ramBuffer.Add(ConfigGetBuffer()); } break;
                    // Config_V2_GetBuffer takes no arguments, like ConfigGetBuffer, so whatever
                    // data it serializes is located entirely inside that helper and not passed
                    // from here.
                    case RamParameterType.EngineConfig_v2: { ramBuffer.Add(Config_V2_GetBuffer()); } break;
                    // OutputConfig is the only case that appends many helper results into one
                    // buffer. Its 32 calls fix the order in which the outputs appear: A1–A8, then
                    // B1–B8, then C1–C4, then A9–A16, then C5–C8. Moving a line moves that
                    // output's data within the result. Any reader that expects each output at a
                    // fixed position would then find a different output there.
                    case RamParameterType.OutputConfig: {                        
                        // Each call passes the output's settings object and nameof of it. nameof
                        // is evaluated at compile time and yields only the last identifier, so the
                        // helper receives "Config_A1", not "Ajuste.IOSensors.Config_A1". Renaming
                        // the property also changes this string.
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, nameof(Ajuste.IOSensors.Config_A1)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, nameof(Ajuste.IOSensors.Config_A2)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, nameof(Ajuste.IOSensors.Config_A3)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, nameof(Ajuste.IOSensors.Config_A4)));
                        // Counting the appended results from zero, A1–A8 fill entries 0–7. Byte
                        // offsets within the buffer depend on how many bytes OutSensorGetBuffer
                        // returns per output, which is decided in that helper.
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, nameof(Ajuste.IOSensors.Config_A5)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, nameof(Ajuste.IOSensors.Config_A6)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, nameof(Ajuste.IOSensors.Config_A7)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, nameof(Ajuste.IOSensors.Config_A8)));
                        // The B group follows all eight A outputs from A1 to A8. B1 is entry 8 and
                        // B8 is entry 15 in the sequence of appended results.
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, nameof(Ajuste.IOSensors.Config_B1)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, nameof(Ajuste.IOSensors.Config_B2)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, nameof(Ajuste.IOSensors.Config_B3)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, nameof(Ajuste.IOSensors.Config_B4)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, nameof(Ajuste.IOSensors.Config_B5)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, nameof(Ajuste.IOSensors.Config_B6)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, nameof(Ajuste.IOSensors.Config_B7)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, nameof(Ajuste.IOSensors.Config_B8)));
                        // C1–C4 take entries 16–19, closing the first run of 20 outputs. C5–C8 do
                        // not follow here; they come at the very end, after A9–A16.
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, nameof(Ajuste.IOSensors.Config_C1)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, nameof(Ajuste.IOSensors.Config_C2)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, nameof(Ajuste.IOSensors.Config_C3)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, nameof(Ajuste.IOSensors.Config_C4)));

                        // The second run starts at entry 20 with A9, so A9–A16 sit at entries
                        // 20–27. They are separated from A1–A8 by the B group and C1–C4, so the A
                        // outputs do not form one contiguous block in the buffer.
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, nameof(Ajuste.IOSensors.Config_A9)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, nameof(Ajuste.IOSensors.Config_A10)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, nameof(Ajuste.IOSensors.Config_A11)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, nameof(Ajuste.IOSensors.Config_A12)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, nameof(Ajuste.IOSensors.Config_A13)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, nameof(Ajuste.IOSensors.Config_A14)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, nameof(Ajuste.IOSensors.Config_A15)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, nameof(Ajuste.IOSensors.Config_A16)));
                        // C5–C8 are the last four, entries 28–31. That brings the case to 32
                        // OutSensorGetBuffer calls in total; adding or removing one changes the
                        // size and layout of the whole OutputConfig buffer.
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, nameof(Ajuste.IOSensors.Config_C5)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, nameof(Ajuste.IOSensors.Config_C6)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, nameof(Ajuste.IOSensors.Config_C7)));
                        ramBuffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, nameof(Ajuste.IOSensors.Config_C8)));
                    } break; 
                    // Each of Sensor1Config through Sensor20Config maps to the input with the same
                    // number, Config_In_1 through Config_In_20. Each produces a buffer holding a
                    // single InSensorGetBuffer result, unlike OutputConfig, which puts all its
                    // outputs into one buffer. The digit in the enum member and in the property
                    // must match, because the compiler cannot tell if one case reads another
                    // input's settings.
                    case RamParameterType.Sensor1Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, nameof(Ajuste.IOSensors.Config_In_1))); } break;
                    case RamParameterType.Sensor2Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, nameof(Ajuste.IOSensors.Config_In_2))); } break;
                    case RamParameterType.Sensor3Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, nameof(Ajuste.IOSensors.Config_In_3))); } break;
                    case RamParameterType.Sensor4Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, nameof(Ajuste.IOSensors.Config_In_4))); } break;
                    // InSensorGetBuffer receives the same pair of arguments for every input: the
                    // settings object and its nameof string, here "Config_In_5".
                    case RamParameterType.Sensor5Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, nameof(Ajuste.IOSensors.Config_In_5))); } break;
                    case RamParameterType.Sensor6Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, nameof(Ajuste.IOSensors.Config_In_6))); } break;
                    case RamParameterType.Sensor7Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, nameof(Ajuste.IOSensors.Config_In_7))); } break;
                    case RamParameterType.Sensor8Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, nameof(Ajuste.IOSensors.Config_In_8))); } break;
                    case RamParameterType.Sensor9Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, nameof(Ajuste.IOSensors.Config_In_9))); } break;
                    // From Sensor10Config on, the two-digit numbers follow the same one-to-one
                    // pattern. nameof passes "Config_In_10" and so on unchanged.
                    case RamParameterType.Sensor10Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, nameof(Ajuste.IOSensors.Config_In_10))); } break;
                    case RamParameterType.Sensor11Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, nameof(Ajuste.IOSensors.Config_In_11))); } break;
                    case RamParameterType.Sensor12Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, nameof(Ajuste.IOSensors.Config_In_12))); } break;
                    case RamParameterType.Sensor13Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, nameof(Ajuste.IOSensors.Config_In_13))); } break;
                    case RamParameterType.Sensor14Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, nameof(Ajuste.IOSensors.Config_In_14))); } break;
                    case RamParameterType.Sensor15Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, nameof(Ajuste.IOSensors.Config_In_15))); } break;
                    // Config_In_16 follows the same pattern as the other inputs; no input case
                    // adds anything besides its single helper result.
                    case RamParameterType.Sensor16Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, nameof(Ajuste.IOSensors.Config_In_16))); } break;
                    case RamParameterType.Sensor17Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, nameof(Ajuste.IOSensors.Config_In_17))); } break;
                    case RamParameterType.Sensor18Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, nameof(Ajuste.IOSensors.Config_In_18))); } break;
                    case RamParameterType.Sensor19Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, nameof(Ajuste.IOSensors.Config_In_19))); } break;
                    // Sensor20Config is the highest input handled. A RamParameterType member for a
                    // 21st input would fall to the default branch and return null until a case is
                    // added.
                    case RamParameterType.Sensor20Config: { ramBuffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, nameof(Ajuste.IOSensors.Config_In_20))); } break;
                    // InterfaceConfig, the three secondary dashboards, CanSettings,
                    // SensorsSettings and LogConfig each delegate to a parameterless helper.
                    // GetBuffer passes no data to them, so what they serialize, and from where, is
                    // decided wholly inside each helper.
                    case RamParameterType.InterfaceConfig: { ramBuffer.Add(InterfaceGetBuffer()); } break;
                    // Each secondary dashboard has its own helper, one per dashboard number,
                    // rather than one helper taking an index. Dashboard_Secondary_1 to _3
                    // therefore do not share a code path in this method.
                    case RamParameterType.Dashboard_Secondary_1: { ramBuffer.Add(DashSecondary_1_GetBuffer()); } break;
                    case RamParameterType.Dashboard_Secondary_2: { ramBuffer.Add(DashSecondary_2_GetBuffer()); } break;
                    case RamParameterType.Dashboard_Secondary_3: { ramBuffer.Add(DashSecondary_3_GetBuffer()); } break;
                    // CanSettings and SensorsSettings, like the other parameterless helpers, add
                    // their result as a whole ByteArray. The buffer returned here holds exactly
                    // what the helper produced.
                    case RamParameterType.CanSettings: { ramBuffer.Add(CanSettingsGetBuffer()); } break;
                    case RamParameterType.SensorsSettings: { ramBuffer.Add(SensorsSettingsGetBuffer()); } break;
                    // LogConfig uses DataloggerGetBuffer, which is a different helper from the
                    // DataloggerFTManagerSettingsGetBuffer used for FTManager_DataloggerSettings
                    // near the end of the switch. The two are separate parameters with separate
                    // serializers.
                    case RamParameterType.LogConfig: { ramBuffer.Add(DataloggerGetBuffer()); } break;
                    // The fast-adjust values are the only ones scaled inline. Dividing by 0.1
                    // converts the value to tenths, and Convert.ToInt16 rounds to the nearest
                    // whole number, with halfway cases going to the even neighbour. Rounding
                    // matters because the division is inexact in binary floating point: 0.3 / 0.1
                    // gives 2.9999999999999996, which Convert.ToInt16 rounds to 3, where a plain
                    // cast would give 2. Likewise -1.5 becomes -15.
                    case RamParameterType.InjFastAdjustA: { ramBuffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1)); } break;
                    // Same scaling as InjFastAdjustA. The usable range is about -3276.8 to 3276.7,
                    // because beyond that the tenths leave the Int16 range and Convert.ToInt16
                    // throws OverflowException. A NaN value throws the same exception, and both
                    // are wrapped by the catch as a GetBuffer error for this parameter.
                    case RamParameterType.InjFastAdjustB: { ramBuffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1)); } break;
                    // IgnFastAdjust reads from IgnTables rather than InjTables but uses the same
                    // 0.1 scaling, so anything below a tenth is lost. For example, 12.34 / 0.1
                    // gives 123.39999999999999, which rounds to 123.
                    case RamParameterType.IgnFastAdjust: { ramBuffer.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1)); } break;
                    // EcuTableGetBuffer receives the table, a name string and three
                    // EcuTable.ValueTypeEnum arguments. C# binds these by position, so their order
                    // in each call must match the order EcuTableGetBuffer declares. The legacy
                    // injection MAP tables pass M_1, M_1000, M_1000.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_A_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // Table B passes the same triple as table A, so the two banks are handled
                    // identically apart from the table object and its name.
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainMapTable_B_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // TPS-indexed tables pass M_10 as the second argument where the MAP-indexed
                    // tables pass M_1000. The first and third arguments are the same in both
                    // pairs.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, nameof(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // Inj_AuxRpmTable_Legacy passes M_1, M_1, M_10. The ignition legacy RPM table
                    // and the injection cylinder-trim RPM table further down use the same triple.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, nameof(Ajuste.InjTables.Inj_AuxRpmTable_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;

                    // The current main injection tables use exactly the same triples as their
                    // _Legacy counterparts. Only the table object and its name differ, and the
                    // property names change form too: Inj_MainMapTable_A_Legacy on one side,
                    // Inj_MainMap_A_Table on the other.
                    case RamParameterType.Inj_Main_MAP_TableA: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, nameof(Ajuste.InjTables.Inj_MainMap_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Inj_Main_MAP_TableB: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, nameof(Ajuste.InjTables.Inj_MainMap_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // As with the legacy pair, the current TPS tables A and B share M_1, M_10,
                    // M_1000.
                    case RamParameterType.Inj_Main_TPS_TableA: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, nameof(Ajuste.InjTables.Inj_MainTps_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Inj_Main_TPS_TableB: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, nameof(Ajuste.InjTables.Inj_MainTps_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); } break;

                    // Inj_TpsIdle_Table passes M_1, M_1, M_1000. Its third argument matches the
                    // main injection tables, while its second is M_1 rather than M_10 or M_1000.
                    case RamParameterType.Inj_TPSIdle_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, nameof(Ajuste.InjTables.Inj_TpsIdle_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // The auxiliary injection tables end in M_10 rather than the M_1000 of the
                    // main tables. Their second argument follows the same pattern as elsewhere:
                    // M_1000 for MAP, and M_10 for TPS and both temperature tables.
                    case RamParameterType.Inj_Aux_MAP_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, nameof(Ajuste.InjTables.Inj_AuxMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Inj_Aux_TPS_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, nameof(Ajuste.InjTables.Inj_AuxTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The engine- and air-temperature tables share M_1, M_10, M_10 with the
                    // auxiliary TPS table, and the ignition temperature tables further down use
                    // the same triple.
                    case RamParameterType.Inj_Aux_EngineTemp_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, nameof(Ajuste.InjTables.Inj_AuxEngTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Inj_Aux_AirTemp_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, nameof(Ajuste.InjTables.Inj_AuxAirTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The property is Inj_FirtPulse_Table, and nameof passes that spelling
                    // unchanged, while the enum member is Inj_FirstPulse_Table. Renaming the
                    // property therefore changes the name string sent. This triple ends in M_1,
                    // unlike its neighbours.
                    case RamParameterType.Inj_FirstPulse_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, nameof(Ajuste.InjTables.Inj_FirtPulse_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); } break;
                    // Inj_EngineStart_Table uses M_1, M_10, M_10, the same triple as the
                    // temperature tables above it.
                    case RamParameterType.Inj_EngineStart_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, nameof(Ajuste.InjTables.Inj_EngineStart_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    // Here the first argument is M_10 and the second M_1, the reverse of the
                    // neighbours that start with M_1. The fast and decay pulse tables just below
                    // use the same leading pair.
                    case RamParameterType.Inj_Enrich_PostStart_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, nameof(Ajuste.InjTables.Inj_EnrichPostStart_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Inj_CylinderTrim_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The MAP-based cylinder trim passes M_1000 first, whereas the RPM-based one
                    // above passes M_1 there. Both share M_1 second and M_10 third.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, nameof(Ajuste.InjTables.Inj_CylinderTrim_Map_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The fast and decay pulse tables share M_10, M_1, M_1000, and each call
                    // stands alone. A change to one call's arguments does not carry to the other.
                    case RamParameterType.Inj_FastInjectPulse_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, nameof(Ajuste.InjTables.Inj_FastPulse_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Inj_DecayInjectPulse_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, nameof(Ajuste.InjTables.Inj_DecayPulse_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // The dead-time tables A and B pass M_100 second and M_1000 third. The same
                    // combination appears for Inj_LambdaTime_Table, Ign_Dwell_Table and the dwell
                    // voltage tables.
                    case RamParameterType.Inj_DeadTime_TableA: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, nameof(Ajuste.InjTables.Inj_DeadTime_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Inj_DeadTime_TableB: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, nameof(Ajuste.InjTables.Inj_DeadTime_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // Inj_Fase is used as named in both the enum and the property. Its triple M_1,
                    // M_1, M_10 matches the RPM-indexed trim tables.
                    case RamParameterType.Inj_Fase: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, nameof(Ajuste.InjTables.Inj_Fase), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The lambda target tables reuse the main tables' triples. Inj_MapLambda_Table
                    // matches the main MAP tables (M_1, M_1000, M_1000), and Inj_TpsLambda_Table
                    // matches the main TPS tables (M_1, M_10, M_1000).
                    case RamParameterType.Inj_Map_Lambda_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, nameof(Ajuste.InjTables.Inj_MapLambda_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Inj_Tps_Lambda_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, nameof(Ajuste.InjTables.Inj_TpsLambda_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // The closed-loop tables keep the MAP/TPS second argument but end in M_10
                    // instead of M_1000. The lambda-limit tables on the following lines use the
                    // same two triples.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, nameof(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Inj_ClosedLoop_MAP_TableB: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, nameof(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The TPS closed-loop tables A and B pass M_1, M_10, M_10, identical to the
                    // auxiliary injection TPS table.
                    case RamParameterType.Inj_ClosedLoop_TPS_TableA: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, nameof(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Inj_ClosedLoop_TPS_TableB: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, nameof(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    // Lambda limits by MAP and by TPS use the closed-loop triples. Each enum
                    // member keeps the word "Limits", while the properties use forms such as
                    // Inj_LambdaLimitsMap_Table.
                    case RamParameterType.Inj_LambdaLimitsMap_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Inj_LambdaLimitsTps_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, nameof(Ajuste.InjTables.Inj_LambdaLimitsTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The four lambda time and stage tables each use a different triple.
                    // Inj_LambdaTimeStage_Table is the only one of them to place M_100 first
                    // rather than second, and Inj_LambdaRpmStage_Table has no M_100 at all.
                    case RamParameterType.Inj_Lambda_Time_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, nameof(Ajuste.InjTables.Inj_LambdaTime_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, nameof(Ajuste.InjTables.Inj_LambdaRpmStage_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeStage_Table), EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // Inj_LambdaTimeLimits_Table ends in M_10 rather than M_1000, matching the
                    // other limit tables rather than the lambda time tables.
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, nameof(Ajuste.InjTables.Inj_LambdaTimeLimits_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    // In the flex-fuel main tables, the argument the ordinary MAP/TPS tables pass
                    // second moves to the first position (M_1000 for MAP, M_10 for TPS), and the
                    // second argument becomes M_10.
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The flex-fuel start-prime and fast tables use M_1, M_10, M_10 and do not
                    // follow the shifted pattern of the flex-fuel main tables.
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Inj_FlexFuel_Fast_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_Fast_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The flex-fuel lambda tables follow the same first-argument pattern as the
                    // flex-fuel main tables but end in M_1000, like the non-flex lambda tables.
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, nameof(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); } break;
                    
                    // From the gearbox tables onward, many cases read Ajuste.FuncTables instead of
                    // InjTables or IgnTables; the RamParameterType member alone decides which
                    // container is read. The gear-change table ends in M_1, while the
                    // line-pressure, trim and accumulator tables end in M_10.
                    case RamParameterType.AutoGBox_GearChange_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, nameof(Ajuste.FuncTables.AutoGearbox_GearChange_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); } break;
                    case RamParameterType.AutoGBox_LnPres_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, nameof(Ajuste.FuncTables.AutoGearbox_LinePress_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.AutoGBox_LnPres_TTrim_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, nameof(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The change-trim and temperature-trim tables share one triple with the
                    // line-pressure table, so the three go through EcuTableGetBuffer the same way.
                    case RamParameterType.AutoGBox_LnPres_CTrim_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, nameof(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.AutoGBox_Accumulator_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, nameof(Ajuste.FuncTables.AutoGearbox_Accumulator_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The name string is the literal "AutoGearbox_Lockup_Table" rather than
                    // nameof(Lockup_Table). It stays the same if the property is renamed, and it
                    // matches the AutoGearbox_ prefix of the neighbouring properties. Editing the
                    // literal changes the name EcuTableGetBuffer receives.
                    case RamParameterType.Lockup_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); } break;

                    // The ProNitro cases draw on three containers: InjTables for the injection
                    // tables, IgnTables for Ign_ProNitro_Table, and FuncTables for the stage and
                    // cut-off tables. Inj_ProNitroA_Table passes M_1, M_1, M_1000.
                    case RamParameterType.Inj_ProN_TableA: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, nameof(Ajuste.InjTables.Inj_ProNitroA_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Inj_ProN_Press_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, nameof(Ajuste.InjTables.Inj_ProNitroPress_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Inj_ProN_Cylinder_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, nameof(Ajuste.InjTables.Inj_ProNitroCylinder_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    // Ign_ProNitro_Table shares M_1, M_1, M_10 with Inj_ProNitroCylinder_Table
                    // even though the two come from different containers.
                    case RamParameterType.Ign_ProN_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, nameof(Ajuste.IgnTables.Ign_ProNitro_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The stage-time, injection-off and ignition-off tables pass M_100 third,
                    // while the stage RPM table passes M_1 in all three positions.
                    case RamParameterType.ProN_Stages_Time_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesTime_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100)); } break;
                    case RamParameterType.ProN_Stages_RPM_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, nameof(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); } break;
                    case RamParameterType.ProNitro_Inj_Off_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroInjOff_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100)); } break;
                    case RamParameterType.ProNitro_Ign_Off_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, nameof(Ajuste.FuncTables.Func_ProNitroIgnOff_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100)); } break;


                    // The ignition legacy tables come before the current ignition set. The legacy
                    // auxiliary MAP and TPS triples are identical to those of the current
                    // Ign_AuxMap_Table and Ign_AuxTps_Table below.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, nameof(Ajuste.IgnTables.Ign_MainRpmTable_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxMapTable_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, nameof(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The ignition main and auxiliary tables end in M_10 where the main injection
                    // tables end in M_1000. The second-argument pattern is the same as on the
                    // injection side: M_1000 for MAP, M_10 for TPS.
                    case RamParameterType.Ign_Main_MAP_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, nameof(Ajuste.IgnTables.Ign_MainMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Ign_Main_TPS_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, nameof(Ajuste.IgnTables.Ign_MainTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Ign_Aux_MAP_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, nameof(Ajuste.IgnTables.Ign_AuxMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Ign_Aux_TPS_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, nameof(Ajuste.IgnTables.Ign_AuxTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The ignition temperature tables use M_1, M_10, M_10, the same as the
                    // injection temperature tables, though they come from IgnTables.
                    case RamParameterType.Ign_Aux_EngineTemp_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxEngTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Ign_Aux_AirTemp_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxAirTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    
                    // Ign_CylinderTrim_Table has a single case and passes the RPM-trim triple M_1,
                    // M_1, M_10. Injection instead has separate RPM and MAP trim tables.
                    case RamParameterType.Ign_CylinderTrim_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, nameof(Ajuste.IgnTables.Ign_CylinderTrim_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The dwell tables end in M_1000 with M_100 second. Ign_Dwell_Map_Volt_Table
                    // is the only one of the three dwell tables to put M_1000 first as well.
                    case RamParameterType.Ign_Dwell_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // The rotary time-split tables follow the ignition main pattern: M_1000 second
                    // for MAP, M_10 for TPS, and M_10 third.
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Ign_Dwell_Map_Volt_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // Ign_Energy_Rpm_Map_Table passes M_1000 second and M_1 third, the only
                    // ignition table here ending in M_1.
                    case RamParameterType.Ign_Energy_Rpm_Map_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, nameof(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1)); } break;
                    // The enum member Ign_Startup_Table maps to the property
                    // Ign_Startup_Temp_Table. Because nameof sends the property's name, the string
                    // EcuTableGetBuffer receives differs from the enum member's name.
                    case RamParameterType.Ign_Startup_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, nameof(Ajuste.IgnTables.Ign_Startup_Temp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;

                    // The ignition flex-fuel main tables pass exactly the triples of the injection
                    // flex-fuel main tables, M_1000, M_10, M_10 and M_10, M_10, M_10.
                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, nameof(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, nameof(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    
                    // Ign_MechFuel_Stages_Table comes from IgnTables and passes M_1, M_1, M_10.
                    // The function tables that follow all come from FuncTables.
                    case RamParameterType.Ign_MechFuel_Stages_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, nameof(Ajuste.IgnTables.Ign_MechFuel_Stages_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The time-based function tables here pass M_100 second. The rev limiter ends
                    // in M_1, while the timing-retard and enrichment tables end in M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, nameof(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); } break;
                    case RamParameterType.Time_TimingRetard_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, nameof(Ajuste.FuncTables.Func_TimeTimingRetard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Time_Enrichment_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, nameof(Ajuste.FuncTables.Func_TimeEnrichment_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The nitro and boost control tables share triples by index: RPM and speed
                    // tables pass M_1, M_1, M_10, and time tables pass M_1, M_100, M_10. The
                    // Nitro2 cases further down repeat these triples.
                    case RamParameterType.Nitro_RPM_Ctrl_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroRpmCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Nitro_Time_Ctrl_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroTimeCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Nitro_Speed_Ctrl_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The boost RPM, time and speed cases repeat the nitro triples line for line,
                    // so each boost table goes through EcuTableGetBuffer the same way as its nitro
                    // counterpart.
                    case RamParameterType.Boost_RPM_Ctrl_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostRpmCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Boost_Time_Ctrl_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostTimeCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Boost_Speed_Ctrl_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    // Func_TwoStepSpool_Table passes M_1000 second, the MAP-style value, and M_10
                    // third.
                    case RamParameterType.Two_Step_Spool_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, nameof(Ajuste.FuncTables.Func_TwoStepSpool_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Nitro_TimingRetard_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, nameof(Ajuste.FuncTables.Func_NitroTimingRetard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    // Nitro enrichment by MAP and by TPS follows the usual pairing: M_1000 second
                    // for MAP, M_10 for TPS, both ending in M_10.
                    case RamParameterType.Nitro_Enrichment_MAP_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichMap_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Nitro_Enrichment_TPS_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichTps_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The ETC slew and reference tables and the two idle target-position tables
                    // all pass M_1, M_10, M_10.
                    case RamParameterType.ETC_Slew_Control_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, nameof(Ajuste.FuncTables.Func_EtcSlewControl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.ETC_Ref_Control_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, nameof(Ajuste.FuncTables.Func_EtcReferenceControl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Idle_Target_Pos_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, nameof(Ajuste.FuncTables.Func_IdleTargetPosition_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Idle_Target_Pos_ETC_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, nameof(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The post-start position table passes M_1 second, unlike the target-position
                    // tables above it that pass M_10.
                    case RamParameterType.Idle_PostStart_Pos_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartPosition_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    // Idle target RPM ends in M_1, and post-start RPM passes M_1 in all three
                    // positions, while the position tables end in M_10.
                    case RamParameterType.Idle_Target_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, nameof(Ajuste.FuncTables.Func_IdleTargetRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); } break;
                    case RamParameterType.Idle_PostStart_RPMTable: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, nameof(Ajuste.FuncTables.Func_IdlePostStartRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); } break;
                    // Several enum members map to properties with a _NEW_ suffix: Gear_Retard,
                    // Gear_Enrich, Gear_Change_Enrichment, Gear_Change_Retard and LedBar_RPM.
                    // nameof carries the suffix into the name string.
                    case RamParameterType.Gear_Retard_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, nameof(Ajuste.FuncTables.Func_GearRetard_NEW_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The crank-shaft and drive-shaft time tables all pass M_100 second. The
                    // retard-value tables end in M_10, and the RPM, speed, rev-limiter and cut
                    // tables end in M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); } break;
                    // Each drive-shaft Sup and Inf pair shares an identical triple, so the two
                    // bounds of a pair go through EcuTableGetBuffer the same way.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); } break;
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); } break;
                    // The drive-shaft RPM rev limiter passes M_1, M_100, M_1, like the crank-shaft
                    // RPM retard table.
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); } break;
                    // Gear_Enrich_Table reads Func_GearEnrich_NEW_Table with M_1, M_1, M_10, the
                    // same triple as the gear-retard table.
                    case RamParameterType.Gear_Enrich_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, nameof(Ajuste.FuncTables.Func_GearEnrich_NEW_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The drive-shaft speed tables pass M_1, M_100, M_1, the same as their RPM
                    // counterparts.
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); } break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); } break;
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); } break;
                    // Gear-change enrichment passes M_100 second, while the plain gear enrichment
                    // and gear-retard tables pass M_1 there.
                    case RamParameterType.Gear_Change_Enrichment_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, nameof(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
                    case RamParameterType.Nitro_PWMBased_Enrich_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Nitro_PWMBased_Retard_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, nameof(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The three rev- and speed-limiter cut tables, crank-shaft and drive-shaft,
                    // share M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); } break;
                    case RamParameterType.DrvShf_Time_RevLim_Cut: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); } break;
                    case RamParameterType.DrvShf_Time_SpdLim_Cut: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, nameof(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); } break;
                    // The first wastegate target tables send literal names with a Func_ prefix
                    // that the property names lack. For example, the property
                    // Wstgt_Target_Time_Table is sent as "Func_Wstgt_Target_Time_Table". The
                    // per-gear wastegate tables below use nameof and send the bare property names.
                    case RamParameterType.Wstgt_Target_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // The wastegate dead-time table is the only one in its group to pass M_100
                    // first and M_1000 second. WstgtCtrl2_DeadTime_Table uses the same triple.
                    case RamParameterType.Wstgt_DeadTime_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100)); } break;
                    case RamParameterType.Wstgt_Target_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // GenPwmOut_Map_Ctrl_Table passes M_1000 second, the MAP-style value, and uses
                    // nameof for its name.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, nameof(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); } break;

                    // The per-gear target time tables G1 to G10 share M_1, M_100, M_1000, matching
                    // Wstgt_Target_Time_Table. Each member's gear number maps to the property with
                    // the same number.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G7_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G8_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G9_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G10_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // The wheelie tables pass M_10 first. The two retard tables end in M_10, and
                    // the two cut tables end in M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, nameof(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, nameof(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); } break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, nameof(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1)); } break;

                    // The per-gear target RPM tables G1 to G10 share M_1, M_1, M_1000, matching
                    // Wstgt_Target_RPM_Table, and send their bare property names through nameof.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G7_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G8_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G9_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl_Tar_G10_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // HardCut_RPM_Table passes M_1, M_10, M_1, the same triple as the gearbox
                    // gear-change and lockup tables.
                    case RamParameterType.HardCut_RPM_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, nameof(Ajuste.FuncTables.HardCut_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1)); } break;
                    // AuxPump_Pulse_Time_Table is one of the few FuncTables tables here ending in
                    // M_100.
                    case RamParameterType.AuxPump_Pulse_Time_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, nameof(Ajuste.FuncTables.AuxPump_Pulse_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100)); } break;
                    case RamParameterType.LineLock_PWM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, nameof(Ajuste.FuncTables.LineLock_Press_PWM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The maximum-throttle limit and gear-change retard tables share M_1, M_100,
                    // M_10.
                    case RamParameterType.MaxThrottlePos_Limit_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, nameof(Ajuste.FuncTables.MaxThrottlePos_Limit_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Gear_Change_Retard_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, nameof(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The property keeps the spelling Eletro1 in both the enum and the property,
                    // so nameof sends "Eletro1_PWM_Duty_EngTemp_Table".
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, nameof(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;

                    // Traction control comes in three sets of six, numbered by the trailing digit
                    // in both enum member and property. The time tables pass M_10, M_100, M_10.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_1), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_2), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_3), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_4), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_5), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Time_6), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;

                    // The RPM set passes M_10, M_1, M_10 for all six tables; only the table object
                    // and the digit in its name vary.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, nameof(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;

                    // The speed set maps Tbl_TractionCtrl_TPS_Speed_N to properties named
                    // TractionCtrl_Tps_Spd_N, so the name string contains "Spd". It uses the same
                    // triple as the RPM set.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, nameof(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;

                    // The flex-fuel wastegate table and the maximum-pressure alert table end in
                    // M_1000, while the flex-fuel general PWM table ends in M_10.
                    case RamParameterType.FlexFuel_WsgtControl_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, nameof(Ajuste.FuncTables.FlexFuel_Wsgt_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.FlexFuel_GenPWM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, nameof(Ajuste.FuncTables.FlexFuel_GenPwm_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Alerts_FlexFuel_MaxP_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, nameof(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000)); } break;

                    // The Nitro2 set passes the same triples as the matching nitro tables above:
                    // RPM, speed, time, timing retard, MAP and TPS enrichment, and both PWM-based
                    // tables. These are separate calls, so an argument changed for one of a pair
                    // is not changed for the other.
                    case RamParameterType.Nitro2_RPM_Ctrl_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, nameof(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Nitro2_Speed_Ctrl_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, nameof(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Nitro2_Time_Ctrl_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, nameof(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The property is spelled Nitro2_Timingretard_Table, with a lower-case r, and
                    // nameof sends it in that form.
                    case RamParameterType.Nitro2_TimingRetard_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, nameof(Ajuste.FuncTables.Nitro2_Timingretard_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Nitro2_Enrichment_MAP_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, nameof(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Nitro2_Enrichment_TPS_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, nameof(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The two Nitro2 PWM-based properties have no _Table suffix, and nameof passes
                    // their names exactly as declared.
                    case RamParameterType.Nitro2_PWMBased_Enrichment: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, nameof(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.Nitro2_PWMBased_Retard: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, nameof(Ajuste.FuncTables.Nitro2_PwmBased_Retard), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10)); } break;

                    // The VVTI target tables put M_1000 (MAP) or M_10 (TPS) first and M_1 second.
                    // This is the same first-argument pattern as the flex-fuel main tables, but
                    // with M_1 in the middle. Enum and properties both spell "Exaust".
                    case RamParameterType.VVTI_Intake_Target_MAP_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, nameof(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.VVTI_Intake_Target_TPS_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, nameof(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.VVTI_Exaust_Target_MAP_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, nameof(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table), EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    case RamParameterType.VVTI_Exaust_Target_TPS_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, nameof(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table), EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;
                    // The first group's speed target uses nameof and so sends
                    // "Wstgt_Target_Speed_Table", without the Func_ prefix that the literal names
                    // of the time and RPM targets carry.
                    case RamParameterType.WstgtCtrl_Tar_Speed_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, nameof(Ajuste.FuncTables.Wstgt_Target_Speed_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // In the second wastegate group, the RPM, time and dead-time tables again send
                    // Func_-prefixed literals, while the speed and per-gear tables use nameof. If
                    // properties are renamed, these literals stay as written.
                    case RamParameterType.WstgtCtrl2_Tar_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, "Func_Wstgt2_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table, "Func_Wstgt2_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_Speed_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Speed_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // The second wastegate dead time repeats the first group's triple, M_100,
                    // M_1000, M_100.
                    case RamParameterType.WstgtCtrl2_DeadTime_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table, "Func_Wstgt2_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100)); } break;

                    // The second group's per-gear time tables use the same triple as the first
                    // group's, M_1, M_100, M_1000, with nameof names such as
                    // "Wstgt2_Target_Gear_1_Time_Table".
                    case RamParameterType.WstgtCtrl2_Tar_G1_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G2_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G3_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G4_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G5_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G6_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G7_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G8_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G9_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G10_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;

                    // The second group's per-gear RPM tables likewise mirror the first group's RPM
                    // triple, M_1, M_1, M_1000.
                    case RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, nameof(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;

                    // ALS_Opening_Table passes M_1, M_1, M_10 and uses nameof for its name.
                    case RamParameterType.ALS_Opening_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ALS_Opening_Table, nameof(Ajuste.FuncTables.ALS_Opening_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10)); } break;                    
                    // HardCut_Gear_Table passes M_1 in all three positions, as do the LED bar
                    // tables and the ProNitro stage RPM table.
                    case RamParameterType.HardCut_Gear_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_Gear_Table, nameof(Ajuste.FuncTables.HardCut_Gear_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); } break;
                    // The enum member and property begin with Alerts_, but the literal sent is
                    // "Alert_MinOilPress_RPM_Table", without the s.
                    case RamParameterType.Alerts_MinOilPress_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, "Alert_MinOilPress_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;


                    // Every case from Egate_Tar_RPM_Table through EGate2Ctrl_Flow_Table sends a
                    // literal beginning with "Func_EGate", with a capital G where these properties
                    // use Egate. The RPM target is sent as "Func_EGate_RPM_Table", without the
                    // "Target" in its property name.
                    case RamParameterType.Egate_Tar_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_RPM_Table, "Func_EGate_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Time_Table, "Func_EGate_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_Speed_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Speed_Table, "Func_EGate_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;

                    // The per-gear EGate time tables use the wastegate per-gear time triple, M_1,
                    // M_100, M_1000. Their literals keep the gear number of the matching property.
                    case RamParameterType.Egate_Tar_G1_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, "Func_EGate_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G2_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, "Func_EGate_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G3_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, "Func_EGate_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G4_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, "Func_EGate_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G5_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, "Func_EGate_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G6_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, "Func_EGate_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G7_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, "Func_EGate_Target_Gear_7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G8_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, "Func_EGate_Target_Gear_8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G9_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, "Func_EGate_Target_Gear_9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G10_Time_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, "Func_EGate_Target_Gear_10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000)); } break;
                    // The per-gear EGate RPM tables match the wastegate per-gear RPM triple, M_1,
                    // M_1, M_1000.
                    case RamParameterType.Egate_Tar_G1_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, "Func_EGate_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G2_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, "Func_EGate_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G3_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, "Func_EGate_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G4_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, "Func_EGate_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G5_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, "Func_EGate_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G6_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, "Func_EGate_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G7_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, "Func_EGate_Target_Gear_7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G8_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, "Func_EGate_Target_Gear_8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G9_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, "Func_EGate_Target_Gear_9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;
                    case RamParameterType.Egate_Tar_G10_RPM_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, "Func_EGate_Target_Gear_10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000)); } break;

                    // The target-position table ends in M_100, and the two flow tables pass M_100
                    // both second and third.
                    case RamParameterType.EGateCtrl_Target_Position_RPM: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, "Func_EGateCtrl_Target_Position_RPM", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100)); } break;
                    case RamParameterType.EGate1Ctrl_Flow_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, "Func_EGate1Ctrl_Flow_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100)); } break;
                    case RamParameterType.EGate2Ctrl_Flow_Table: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, "Func_EGate2Ctrl_Flow_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100)); } break;

                    // LedsConfig uses a parameterless helper, while the two LED bar tables go
                    // through EcuTableGetBuffer with M_1 in all three positions.
                    case RamParameterType.LedsConfig: { ramBuffer.Add(LedsConfigGetBuffer()); } break;
                    case RamParameterType.LedBar_Color_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, nameof(Ajuste.FuncTables.LedBar_Color_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); } break;
                    case RamParameterType.LedBar_RPM_Tbl: { ramBuffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, nameof(Ajuste.FuncTables.LedBar_RPM_NEW_Table), EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1)); } break;

                    // SecurityConfig, like the other configuration blocks, is produced entirely by
                    // its helper; GetBuffer only appends the result.
                    case RamParameterType.SecurityConfig: { ramBuffer.Add(SecurityConfigGetBuffer()); } break;

                    // FTManager_DataloggerSettings is the last handled member. Its helper is
                    // separate from the DataloggerGetBuffer used for LogConfig.
                    case RamParameterType.FTManager_DataloggerSettings: { ramBuffer.Add(DataloggerFTManagerSettingsGetBuffer()); } break;

                    // Any RamParameterType value without a case, including a numeric value that
                    // names no member, replaces the buffer with null instead of throwing. An
                    // unsupported parameter therefore shows up only as a null return, and the
                    // catch below is not involved.
                    default: { ramBuffer = null; } break;
                }
            }
            catch (Exception ex)
            {
                // The wrapper's message names the parameter through ToString, which gives the
                // member name, as in "GetBuffer error in Inj_Fase". The original exception stays
                // reachable as InnerException with its own stack trace, so the failing helper or
                // conversion can still be traced.
                Exception exception = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                // Because a new Exception is thrown, the caller receives a plain Exception
                // whatever type was raised inside. Code that needs to tell an OverflowException
                // from the fast-adjust scaling apart from other failures has to inspect
                // InnerException.
                throw exception;
            }

            // Reached after a matched case with the filled buffer, or after the default branch
            // with null. For an unknown parameter, no path returns an empty buffer instead of
            // null.
            return ramBuffer;
        }
    }
}
