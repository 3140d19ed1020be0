/*
 * Builds the byte block for one requested RAM parameter kind from the current values held in
 * Ajuste, and GetBuffer returns it. GetBuffer switches on the Adjust.RamParameterType value and
 * takes one of four routes. It may call a parameterless config helper, or OutSensorGetBuffer or
 * InSensorGetBuffer with one IOSensors member and its label. It may call EcuTableGetBuffer with
 * one table, a label and three EcuTable.ValueTypeEnum values, or turn a fast-adjust scalar into a
 * short inline. Every route reads Ajuste and appends into one fresh ByteArray. A kind with no case
 * yields null, and any exception leaves wrapped with the kind's name.
 */
using System;
using FTManager_Bll.Util;
using FTManager_Bll.Converters.FTAdjust;
using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_174 : IConverter
    {
        /// <summary>
        /// Returns the bytes for exactly one parameter kind: a filled ByteArray, or null.
        /// OutputConfig is the only case that appends more than one block; every other case appends
        /// a single block, so the length of the result is whatever that one helper or conversion
        /// produced. Nothing is kept between calls. Each call makes a new ByteArray, and its
        /// content depends only on ramParameter and on the values in Ajuste at that moment. Calling
        /// it again after Ajuste changes therefore gives different bytes for the same kind.
        /// </summary>
        public ByteArray GetBuffer(Adjust.RamParameterType ramParameter)
        {
            // Created before the try, so every case appends to this same instance. The default
            // branch swaps it for null, so an unsupported kind returns null rather than an empty
            // ByteArray.
            ByteArray buffer = new ByteArray();

            // The try covers the whole switch, so one handler at the end catches an exception from
            // any helper, from Convert.ToInt16 or from ByteArray.Add. If a failure happens partway
            // through the OutputConfig case, control never reaches the return, so the partly
            // filled buffer is dropped and never reaches the caller.
            try
            {
                // Each case names its source member in Ajuste directly, with no lookup table. A
                // new parameter kind needs its own case here. Without one, the kind falls through
                // to default and the method returns null without raising any error.
                switch (ramParameter)
                {
                    // EngineConfig and EngineConfig_v2 call separate helpers, so each kind keeps
                    // the layout its own helper builds, and a request for one never goes through
                    // the other's code.
                    case Adjust.RamParameterType.EngineConfig:
                        buffer.Add(ConfigGetBuffer());
                        break;
                    // The _v2 kind has its own parameterless helper. Like ConfigGetBuffer, it
                    // receives nothing from this method and reads whatever it needs itself.
                    case Adjust.RamParameterType.EngineConfig_v2:
                        buffer.Add(Config_V2_GetBuffer());
                        break;
                    // OutputConfig writes 32 blocks back to back, one OutSensorGetBuffer call
                    // each, with nothing placed between them. The call order fixes where each
                    // sensor sits in the buffer, and it is not alphabetical. The order is A1 to
                    // A8, B1 to B8, C1 to C4, A9 to A16, then C5 to C8. Reordering, inserting or
                    // removing a call shifts the position of every later block.
                    case Adjust.RamParameterType.OutputConfig:
                        //Group A
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        // Each call passes the IOSensors member together with a string equal to
                        // that member's name. The string does not follow a rename of the member,
                        // so the two have to be edited together.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));

                        //Group B
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        // B1 follows A8 directly, with no separator or count between the groups.
                        // Where B1 starts therefore depends on the combined length of the eight A
                        // blocks before it.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));

                        // B6 to B8 close the B series. C1 and C2 follow in the same run of calls,
                        // so the first C entries sit between the B block and the later A entries.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // C1 is the 17th block in the buffer, since the eight A blocks and eight B
                        // blocks come first.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));

                        // C3 and C4 finish the first four C entries. The remaining C entries, C5
                        // to C8, come only after the second A series.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // A9 is the 21st block, because eight A, eight B and four C blocks come
                        // first. If every block had the same length n, A9 would start at offset
                        // 20n and A16 at 27n. This is why the second A series cannot simply be
                        // moved up next to A8 without moving all those offsets.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));

                        // A12 to A16 end the second A series. Together with A9 to A11, they make
                        // eight more blocks in the same format as A1 to A8.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));

                        // C5 to C8 are blocks 29 to 32, the last ones. A block appended after C8
                        // would leave every earlier offset unchanged, while an insertion anywhere
                        // above would move all blocks after it.
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));

                        // There is one break, after all 32 calls, and no early exit. Either every
                        // block is appended, or an exception aborts the whole case before the
                        // method returns.
                        break;
                    // Each SensorNConfig kind, N from 1 to 20, maps to exactly one Config_In_N
                    // member and writes a single InSensorGetBuffer block. Unlike OutputConfig, the
                    // input sensors are fetched one per request, so a caller wanting all twenty
                    // needs twenty calls.
                    case Adjust.RamParameterType.Sensor1Config:
                        // The label again equals the member name, Config_In_1 for Config_In_1. The
                        // number in the enum case, the member and the label must all agree in each
                        // of these twenty cases.
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                        break;
                    case Adjust.RamParameterType.Sensor2Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;
                    case Adjust.RamParameterType.Sensor3Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;
                    case Adjust.RamParameterType.Sensor4Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;
                    case Adjust.RamParameterType.Sensor5Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;
                    case Adjust.RamParameterType.Sensor6Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;
                    case Adjust.RamParameterType.Sensor7Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;
                    case Adjust.RamParameterType.Sensor8Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;

                    // Cases 9 to 20 repeat the same one-to-one mapping. A mismatched number here
                    // would put another sensor's data under this kind without any error, because
                    // nothing in the code checks that they correspond.
                    case Adjust.RamParameterType.Sensor9Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;
                    case Adjust.RamParameterType.Sensor10Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;
                    case Adjust.RamParameterType.Sensor11Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;
                    case Adjust.RamParameterType.Sensor12Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;
                    case Adjust.RamParameterType.Sensor13Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;
                    case Adjust.RamParameterType.Sensor14Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;
                    case Adjust.RamParameterType.Sensor15Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;
                    case Adjust.RamParameterType.Sensor16Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;
                    case Adjust.RamParameterType.Sensor17Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;
                    case Adjust.RamParameterType.Sensor18Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;
                    case Adjust.RamParameterType.Sensor19Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;
                    case Adjust.RamParameterType.Sensor20Config:
                        buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;

                    // InterfaceConfig calls a dedicated parameterless helper, like the engine
                    // configs. No value from ramParameter reaches the helper.
                    case Adjust.RamParameterType.InterfaceConfig:
                        buffer.Add(InterfaceGetBuffer());
                        break;
                    // The three Dashboard_Secondary kinds call three distinct helpers rather than
                    // one helper with an index. Each secondary dashboard's block is therefore
                    // built by its own method.
                    case Adjust.RamParameterType.Dashboard_Secondary_1:
                        buffer.Add(DashSecondary_1_GetBuffer());
                        break;
                    case Adjust.RamParameterType.Dashboard_Secondary_2:
                        buffer.Add(DashSecondary_2_GetBuffer());
                        break;
                    case Adjust.RamParameterType.Dashboard_Secondary_3:
                        buffer.Add(DashSecondary_3_GetBuffer());
                        break;

                    // CAN settings and sensor settings also come from parameterless helpers. Each
                    // appends one block built entirely inside that helper.
                    case Adjust.RamParameterType.CanSettings:
                        buffer.Add(CanSettingsGetBuffer());
                        break;
                    case Adjust.RamParameterType.SensorsSettings:
                        buffer.Add(SensorsSettingsGetBuffer());
                        break;
                    // LogConfig is served by DataloggerGetBuffer, not by a method named after
                    // LogConfig. Search for that name when looking for where this block is built.
                    case Adjust.RamParameterType.LogConfig:
                        buffer.Add(DataloggerGetBuffer());
                        break;
                    // The three fast-adjust kinds are single scalars, not tables. Each is divided
                    // by 0.1, rounded with Convert.ToInt16, and appended through the short
                    // overload of ByteArray.Add.
                    case Adjust.RamParameterType.InjFastAdjustA:
                        // Worked example: 1.5 divided by 0.1 is close to 15, and Convert.ToInt16
                        // rounds it to 15; -2.0 gives -20. Convert.ToInt16 rounds halves to even,
                        // so 0.25 gives 2, not 3. A value of 3276.8 gives close to 32768, beyond
                        // the Int16 limit of 32767. Convert then throws OverflowException, which
                        // the catch below wraps with the kind's name.
                        buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / .1));
                        break;
                    case Adjust.RamParameterType.InjFastAdjustB:
                        // Same scaling and rounding as A, but it reads Inj_FastAdjust_B, so A and
                        // B are encoded from separate members and can differ.
                        buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / .1));
                        break;
                    case Adjust.RamParameterType.IgnFastAdjust:
                        // The ignition fast adjust uses the same divide-by-0.1 rule. Because
                        // Convert.ToInt16 accepts only quotients from -32768.5 up to just under
                        // 32767.5, the values that encode run from about -3276.85 to just under
                        // 3276.75. Anything outside that range throws.
                        buffer.Add(Convert.ToInt16((Ajuste.IgnTables.Ign_FastAdjust) / .1));
                        break;

                    // Most cases from here on call EcuTableGetBuffer with a table object, a label
                    // string and three EcuTable.ValueTypeEnum values. Each case picks its own
                    // triple, so two tables read through the same method can still be handled with
                    // different values.
                    case Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // The legacy MAP table A passes M_1, M_1000, M_1000, the same triple as
                        // the current Inj_MainMap_A_Table further down. The legacy and current
                        // kinds differ only in which Ajuste member is read.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        // In each MAP and TPS pair here, only the second value changes: M_1000 for
                        // MAP and M_10 for TPS. The first and third values match.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        // The legacy auxiliary RPM table passes M_1, M_1, M_10. Inj_Fase and
                        // Inj_CylinderTrim_Rpm_Table reuse this exact triple later on.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The A and B versions of each current main table pass identical triples. A
                    // change to the values for one of them should be checked against its twin.
                    case Adjust.RamParameterType.Inj_Main_MAP_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Main_MAP_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Main_TPS_TableA:
                        // The current TPS main tables keep the M_10 middle value of their legacy
                        // counterparts, and also end in M_1000.
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Main_TPS_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The TPS idle table passes M_1 as its second value, unlike the main TPS
                    // tables above, which pass M_10. It cannot share their triple.
                    case Adjust.RamParameterType.Inj_TPSIdle_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The auxiliary injection tables end in M_10, where the main tables end in
                    // M_1000. The auxiliary MAP table keeps M_1000 in the middle, while the TPS
                    // and the two temperature tables use M_10 there.
                    case Adjust.RamParameterType.Inj_Aux_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_Aux_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The member Inj_FirtPulse_Table and its label are spelled as they stand. Its
                    // triple, M_1, M_10, M_1, is the only one among the InjTables members in this
                    // switch that ends in M_1.
                    case Adjust.RamParameterType.Inj_FirstPulse_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The engine start table uses M_1, M_10, M_10, the same triple as the
                    // auxiliary TPS and temperature tables just above.
                    case Adjust.RamParameterType.Inj_EngineStart_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Post-start enrichment is the first triple in this switch with M_10 in the
                    // first position: M_10, M_1, M_10. The three values are positional arguments,
                    // so their order belongs to each case as written.
                    case Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The three injection cylinder-trim tables differ only in their first value:
                    // M_1 for RPM, M_1000 for MAP and M_100 for Time. All three pass M_1 second
                    // and M_10 third.
                    case Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_CylinderTrim_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Time_Table, "Inj_CylinderTrim_Time_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The fast and decay pulse tables are two separate Ajuste members that share
                    // one triple, M_10, M_1, M_1000. Changing one case's values does not change
                    // the other.
                    case Adjust.RamParameterType.Inj_FastInjectPulse_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Dead-time tables A and B both pass M_1, M_100, M_1000. The same triple
                    // appears for Inj_LambdaTime_Table and Ign_Dwell_Table.
                    case Adjust.RamParameterType.Inj_DeadTime_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_DeadTime_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;


                    // Inj_Fase uses its own member name as the label. Its triple matches the
                    // legacy auxiliary RPM table.
                    case Adjust.RamParameterType.Inj_Fase:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The lambda target pair follows the MAP/TPS rule, M_1000 in the middle for
                    // MAP and M_10 for TPS, and both end in M_1000.
                    case Adjust.RamParameterType.Inj_Map_Lambda_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case Adjust.RamParameterType.Inj_Tps_Lambda_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // There are four closed-loop tables, MAP and TPS for each of A and B. Tables
                    // on the same axis carry identical triples for A and B, and all four end in
                    // M_10.
                    case Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The lambda limit tables reuse the closed-loop triples exactly: M_1, M_1000,
                    // M_10 for MAP and M_1, M_10, M_10 for TPS.
                    case Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The four lambda time and stage tables do not share a triple. Time uses M_1,
                    // M_100, M_1000, RPM stage uses M_1, M_1, M_1000, Time stage uses M_100, M_1,
                    // M_1000, and Time limits uses M_1, M_100, M_10.
                    case Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The flex-fuel main tables break the pattern used above: here MAP and TPS
                    // differ in the first value, M_1000 against M_10, and share M_10 in the
                    // middle. A triple copied from the non-flex tables would put the
                    // distinguishing value in the wrong position.
                    case Adjust.RamParameterType.Inj_FlexFuel_Main_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case Adjust.RamParameterType.Inj_FlexFuel_Main_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The start-prime and fast flex-fuel tables use M_1, M_10, M_10, unlike the
                    // flex-fuel main pair above them.
                    case Adjust.RamParameterType.Inj_FlexFuel_StartPrime_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case Adjust.RamParameterType.Inj_FlexFuel_Fast_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The flex-fuel lambda pair keeps the first-position split, M_1000 for MAP and
                    // M_10 for TPS, but ends in M_1000 instead of M_10.
                    case Adjust.RamParameterType.Inj_FlexFuel_Lambda_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_FlexFuel_Lambda_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The automatic gearbox tables are read from Ajuste.FuncTables rather than
                    // InjTables. Gear change and lockup end in M_1, while the line-pressure tables
                    // and the accumulator table end in M_10.
                    case Adjust.RamParameterType.AutoGBox_GearChange_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_GearChange_Table, "AutoGearbox_GearChange_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.AutoGBox_LnPres_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_Table, "AutoGearbox_LinePress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.AutoGBox_LnPres_TTrim_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_TempTrim_Table, "AutoGearbox_LinePress_TempTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.AutoGBox_LnPres_CTrim_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_LinePress_ChangeTrim_Table, "AutoGearbox_LinePress_ChangeTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.AutoGBox_Accumulator_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AutoGearbox_Accumulator_Table, "AutoGearbox_Accumulator_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The label passed for Lockup_Table is AutoGearbox_Lockup_Table, not the
                    // member's own name. The string is passed exactly as written.
                    case Adjust.RamParameterType.Lockup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Lockup_Table, "AutoGearbox_Lockup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;

                    // The pro-nitro group draws on three sources: injection tables from InjTables,
                    // the ignition table from IgnTables, and the stage and off tables from
                    // FuncTables. A search for every pro-nitro member has to cover all three.
                    case Adjust.RamParameterType.Inj_ProN_TableA:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Inj_ProN_Press_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_ProN_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The stage time, injection-off and ignition-off tables share M_1, M_1, M_100.
                    // The stage RPM table passes M_1 for all three values.
                    case Adjust.RamParameterType.ProN_Stages_Time_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;
                    // The legacy main ignition RPM table uses M_1, M_1, M_10. The legacy auxiliary
                    // MAP and TPS tables follow the same second-value split as the current ones.
                    case Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // In the current ignition main and auxiliary tables, MAP variants pass M_1,
                    // M_1000, M_10 and TPS variants pass M_1, M_10, M_10. The engine and air
                    // temperature tables reuse the TPS triple.
                    case Adjust.RamParameterType.Ign_Main_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Main_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Aux_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Aux_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Ignition cylinder trim has a plain kind and a time-based kind. As in the
                    // injection time trim, the time version moves M_100 into the first position.
                    case Adjust.RamParameterType.Ign_CylinderTrim_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_CylinderTrim_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Time_Table, "Ign_CylinderTrim_Time_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // There are three dwell tables. The plain one and the RPM-voltage one both
                    // pass M_1, M_100, M_1000, while the MAP-voltage one changes only the first
                    // value, to M_1000.
                    case Adjust.RamParameterType.Ign_Dwell_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The rotary time split MAP and TPS tables use the same triples as the other
                    // ignition MAP and TPS pairs.
                    case Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Ign_Energy_Rpm_Map_Table is the only IgnTables member in this switch whose
                    // triple ends in M_1, with M_1000 in the middle.
                    case Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The Ign_Startup_Table kind reads Ign_Startup_Temp_Table. The enum name and
                    // the member name differ, so a search by the enum name alone will not find the
                    // member.
                    case Adjust.RamParameterType.Ign_Startup_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The ignition flex-fuel tables use the same first-position split as the
                    // injection flex-fuel main tables: M_1000 for MAP and M_10 for TPS, followed
                    // by M_10, M_10.
                    case Adjust.RamParameterType.Ign_FlexFuel_Main_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    case Adjust.RamParameterType.Ign_FlexFuel_Main_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The mechanical fuel stages table passes M_1, M_1, M_10, the same triple as
                    // the ignition cylinder trim table.
                    case Adjust.RamParameterType.Ign_MechFuel_Stages_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // Among the time-based functions, the rev limiter passes M_1, M_100, M_1,
                    // while timing retard and enrichment pass M_1, M_100, M_10. All three carry
                    // M_100 in the middle.
                    case Adjust.RamParameterType.Time_Based_RevLimiter_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.Time_TimingRetard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Time_Enrichment_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // For nitro and boost control by RPM, time and speed, the RPM and speed tables
                    // share M_1, M_1, M_10 and the time tables use M_1, M_100, M_10. This holds
                    // for both nitro and boost.
                    case Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Time_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The two-step spool table and the nitro enrichment MAP table both use M_1,
                    // M_1000, M_10.
                    case Adjust.RamParameterType.Two_Step_Spool_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The nitro timing retard table uses M_1, M_1, M_10, the same triple as the
                    // nitro RPM and speed control tables.
                    case Adjust.RamParameterType.Nitro_TimingRetard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ETC slew and reference tables and both idle target position tables share
                    // M_1, M_10, M_10.
                    case Adjust.RamParameterType.ETC_Slew_Control_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.ETC_Ref_Control_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Idle_Target_Pos_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Idle_Target_Pos_ETC_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Idle post-start position uses M_1, M_1, M_10. Idle target RPM moves M_10 to
                    // the middle and ends in M_1, and idle post-start RPM passes M_1 three times.
                    case Adjust.RamParameterType.Idle_PostStart_Pos_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Idle_Target_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.Idle_PostStart_RPMTable:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Gear retard and gear enrich read the members with the _NEW_ suffix, and
                    // their labels carry the same suffix, matching the member names.
                    case Adjust.RamParameterType.Gear_Retard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_NEW_Table, "Func_GearRetard_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // All crankshaft and driveshaft timer tables pass M_100 in the middle. Those
                    // named RetValue end in M_10, while the RPM, Speed and RevLimiter ones end in
                    // M_1.
                    case Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Sup and Inf are separate members with identical triples. Each kind selects
                    // exactly one of them, so both need their own request.
                    case Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Gear_Enrich_Table sits among the driveshaft cases but uses the gear triple
                    // M_1, M_1, M_10 instead of the M_100 timer pattern around it.
                    case Adjust.RamParameterType.Gear_Enrich_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_NEW_Table, "Func_GearEnrich_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Gear change enrichment uses M_1, M_100, M_10, like
                    // Gear_Change_Retard_NEW_Table further down.
                    case Adjust.RamParameterType.Gear_Change_Enrichment_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_NEW_Table, "Func_GearChangeEnrichment_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The PWM-based nitro enrichment and retard tables pass M_1, M_10, M_10, the
                    // same values as the Nitro2 PWM-based pair later on.
                    case Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The three time-based cut tables all pass M_1, M_100, M_1: crankshaft rev
                    // limit, driveshaft rev limit and driveshaft speed limit.
                    case Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The wastegate labels here add a Func_ prefix that the Ajuste member names
                    // lack, as in Func_Wstgt_Target_Time_Table for Wstgt_Target_Time_Table. The
                    // strings are passed as written.
                    case Adjust.RamParameterType.Wstgt_Target_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The wastegate dead-time table has the only triple in this group with M_100
                    // first and M_1000 in the middle: M_100, M_1000, M_100.
                    case Adjust.RamParameterType.Wstgt_DeadTime_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case Adjust.RamParameterType.Wstgt_Target_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The general PWM output MAP table uses M_1, M_1000, M_10, the triple of the
                    // other MAP-indexed function tables.
                    case Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The per-gear wastegate targets cover gears 1 to 10, one kind per member. The
                    // time tables pass M_1, M_100, M_1000, and the RPM tables further down pass
                    // M_1, M_1, M_1000, so the two families differ only in the middle value.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G7_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_Time_Table, "Wstgt_Target_Gear_7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G8_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_Time_Table, "Wstgt_Target_Gear_8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G9_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_Time_Table, "Wstgt_Target_Gear_9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G10_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_Time_Table, "Wstgt_Target_Gear_10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The wheelie tables put M_10 first and M_100 second. The two retard tables
                    // end in M_10 and the two cut tables end in M_1.
                    case Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The ten per-gear RPM targets use the same gear numbering as the time tables.
                    // The gear number in the enum case, the member and the label must match in
                    // each case.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_7_RPM_Table, "Wstgt_Target_Gear_7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_8_RPM_Table, "Wstgt_Target_Gear_8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_9_RPM_Table, "Wstgt_Target_Gear_9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_10_RPM_Table, "Wstgt_Target_Gear_10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // HardCut_RPM_Table has M_10 in the middle and ends in M_1. The auxiliary pump
                    // table that follows ends in M_100 instead.
                    case Adjust.RamParameterType.HardCut_RPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100));
                        break;
                    // The line-lock table uses M_1, M_10, M_10. MaxThrottlePos_Limit_Table and
                    // Gear_Change_Retard_NEW_Table both use M_1, M_100, M_10.
                    case Adjust.RamParameterType.LineLock_PWM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.MaxThrottlePos_Limit_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Gear_Change_Retard_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_NEW_Table, "Gear_Change_Retard_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The member Eletro1_PWM_Duty_EngTemp_Table is spelled as it stands. It uses
                    // M_1, M_10, M_10.
                    case Adjust.RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Traction control time tables 1 to 6 pass M_10, M_100, M_10, and each
                    // numbered kind maps to the member with the same number.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The traction RPM tables and the traction speed tables below share one
                    // triple, M_10, M_1, M_10. Only the member read tells them apart.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The flex-fuel wastegate table and the flex-fuel pressure alert table use
                    // M_1, M_10, M_1000. The flex-fuel general PWM table between them ends in
                    // M_10.
                    case Adjust.RamParameterType.FlexFuel_WsgtControl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    case Adjust.RamParameterType.FlexFuel_GenPWM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Alerts_FlexFuel_MaxP_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The Nitro2 control tables reuse the triples of the first nitro controller:
                    // RPM and speed with M_1, M_1, M_10, time with M_1, M_100, M_10, and the
                    // enrichment MAP table with M_1000 in the middle.
                    case Adjust.RamParameterType.Nitro2_RPM_Ctrl_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_RPM_Ctrl_Table, "Nitro2_RPM_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Speed_Ctrl_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Speed_Ctrl_Table, "Nitro2_Speed_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Time_Ctrl_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Time_Ctrl_Table, "Nitro2_Time_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The member Nitro2_Timingretard_Table and its label keep the lowercase r as
                    // written.
                    case Adjust.RamParameterType.Nitro2_TimingRetard_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Timingretard_Table, "Nitro2_Timingretard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Enrichment_MAP_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_MAP_Table, "Nitro2_Enrichment_MAP_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Enrichment_TPS_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Enrichment_TPS_Table, "Nitro2_Enrichment_TPS_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_PWMBased_Enrichment:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Enrichment, "Nitro2_PwmBased_Enrichment", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_PWMBased_Retard:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_PwmBased_Retard, "Nitro2_PwmBased_Retard", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The variable valve timing targets use the first-position split, like the
                    // flex-fuel tables: MAP puts M_1000 first and TPS puts M_10 first, both
                    // followed by M_1, M_10. Exaust is spelled in the member names as it stands.
                    case Adjust.RamParameterType.VVTI_Intake_Target_MAP_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_MAP_Table, "VVTI_Intake_Target_MAP_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.VVTI_Intake_Target_TPS_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Intake_Target_TPS_Table, "VVTI_Intake_Target_TPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.VVTI_Exaust_Target_MAP_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_MAP_Table, "VVTI_Exaust_Target_MAP_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.VVTI_Exaust_Target_TPS_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.VVTI_Exaust_Target_TPS_Table, "VVTI_Exaust_Target_TPS_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The wastegate speed target uses M_1, M_1, M_1000, the same triple as the
                    // per-gear RPM targets.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_Speed_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Speed_Table, "Wstgt_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;

                    // The second wastegate controller repeats the first controller's triples. The
                    // labels for its RPM, time and dead-time tables carry the Func_ prefix, while
                    // Wstgt2_Target_Speed_Table and the per-gear tables use the bare member name.
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_RPM_Table, "Func_Wstgt2_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Time_Table, "Func_Wstgt2_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_Speed_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Speed_Table, "Wstgt2_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_DeadTime_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_DeadTime_Table, "Func_Wstgt2_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                        break;
                    // Second-controller per-gear time tables pass M_1, M_100, M_1000 for gears 1
                    // to 10, the same as the first controller's.
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G1_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_Time_Table, "Wstgt2_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G2_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_Time_Table, "Wstgt2_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G3_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_Time_Table, "Wstgt2_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G4_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_Time_Table, "Wstgt2_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G5_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_Time_Table, "Wstgt2_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G6_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_Time_Table, "Wstgt2_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G7_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_Time_Table, "Wstgt2_Target_Gear_7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G8_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_Time_Table, "Wstgt2_Target_Gear_8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G9_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_Time_Table, "Wstgt2_Target_Gear_9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G10_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_Time_Table, "Wstgt2_Target_Gear_10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Second-controller per-gear RPM tables pass M_1, M_1, M_1000, again matching
                    // the first controller gear for gear.
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_1_RPM_Table, "Wstgt2_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_2_RPM_Table, "Wstgt2_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_3_RPM_Table, "Wstgt2_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_4_RPM_Table, "Wstgt2_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_5_RPM_Table, "Wstgt2_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_6_RPM_Table, "Wstgt2_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_7_RPM_Table, "Wstgt2_Target_Gear_7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_8_RPM_Table, "Wstgt2_Target_Gear_8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_9_RPM_Table, "Wstgt2_Target_Gear_9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.WstgtCtrl2_Tar_G10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt2_Target_Gear_10_RPM_Table, "Wstgt2_Target_Gear_10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The ALS opening table uses M_1, M_1, M_10.
                    case Adjust.RamParameterType.ALS_Opening_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ALS_Opening_Table, "ALS_Opening_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // HardCut_Gear_Table passes M_1 for all three values, like the LED bar tables
                    // and the idle post-start RPM table.
                    case Adjust.RamParameterType.HardCut_Gear_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_Gear_Table, "HardCut_Gear_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The label here is Alert_MinOilPress_RPM_Table, without the s that the member
                    // name Alerts_MinOilPress_RPM_Table has.
                    case Adjust.RamParameterType.Alerts_MinOilPress_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_MinOilPress_RPM_Table, "Alert_MinOilPress_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Every label in the electronic gate group starts with Func_EGate_, while the
                    // members start with Egate_. The plain RPM table's label,
                    // Func_EGate_RPM_Table, also leaves out the Target part of the member name.
                    case Adjust.RamParameterType.Egate_Tar_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_RPM_Table, "Func_EGate_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Time_Table, "Func_EGate_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_Speed_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Speed_Table, "Func_EGate_Target_Speed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The per-gear electronic gate time tables pass M_1, M_100, M_1000 for gears 1
                    // to 10, the same triple as the wastegate per-gear time tables.
                    case Adjust.RamParameterType.Egate_Tar_G1_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_Time_Table, "Func_EGate_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G2_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_Time_Table, "Func_EGate_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G3_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_Time_Table, "Func_EGate_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G4_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_Time_Table, "Func_EGate_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G5_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_Time_Table, "Func_EGate_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G6_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_Time_Table, "Func_EGate_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G7_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_Time_Table, "Func_EGate_Target_Gear_7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G8_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_Time_Table, "Func_EGate_Target_Gear_8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G9_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_Time_Table, "Func_EGate_Target_Gear_9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G10_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_Time_Table, "Func_EGate_Target_Gear_10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The per-gear electronic gate RPM tables pass M_1, M_1, M_1000, differing
                    // from the time tables only in the middle value.
                    case Adjust.RamParameterType.Egate_Tar_G1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_1_RPM_Table, "Func_EGate_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_2_RPM_Table, "Func_EGate_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_3_RPM_Table, "Func_EGate_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_4_RPM_Table, "Func_EGate_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_5_RPM_Table, "Func_EGate_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_6_RPM_Table, "Func_EGate_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_7_RPM_Table, "Func_EGate_Target_Gear_7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_8_RPM_Table, "Func_EGate_Target_Gear_8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_9_RPM_Table, "Func_EGate_Target_Gear_9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case Adjust.RamParameterType.Egate_Tar_G10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Egate_Target_Gear_10_RPM_Table, "Func_EGate_Target_Gear_10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The target position table by RPM ends in M_100, and both flow tables pass
                    // M_1, M_100, M_100. Their labels again add the Func_ prefix.
                    case Adjust.RamParameterType.EGateCtrl_Target_Position_RPM:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGateCtrl_Target_Position_RPM, "Func_EGateCtrl_Target_Position_RPM", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case Adjust.RamParameterType.EGate1Ctrl_Flow_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate1Ctrl_Flow_Table, "Func_EGate1Ctrl_Flow_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case Adjust.RamParameterType.EGate2Ctrl_Flow_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate2Ctrl_Flow_Table, "Func_EGate2Ctrl_Flow_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_100));
                        break;
                    // The ETC opening tables come as eleven kinds, GN plus G1 to G10, and all pass
                    // M_1, M_10, M_10.
                    case Adjust.RamParameterType.ETC_Open_GN_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_GN_RPM_Table, "ETC_Open_GN_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.ETC_Open_G1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G1_RPM_Table, "ETC_Open_G1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.ETC_Open_G2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G2_RPM_Table, "ETC_Open_G2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.ETC_Open_G3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G3_RPM_Table, "ETC_Open_G3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.ETC_Open_G4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G4_RPM_Table, "ETC_Open_G4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.ETC_Open_G5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G5_RPM_Table, "ETC_Open_G5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.ETC_Open_G6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G6_RPM_Table, "ETC_Open_G6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.ETC_Open_G7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G7_RPM_Table, "ETC_Open_G7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.ETC_Open_G8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G8_RPM_Table, "ETC_Open_G8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.ETC_Open_G9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G9_RPM_Table, "ETC_Open_G9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.ETC_Open_G10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.ETC_Open_G10_RPM_Table, "ETC_Open_G10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.EGate_PosInit_Tar_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_PosInit_Target_Table, "EGate_PosInit_Target_Tbl", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case Adjust.RamParameterType.EGate_P_Var_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_P_Var_Table, "EGate_P_Var_Tbl", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.EGate_I_Var_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_I_Var_Table, "EGate_I_Var_Tbl", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.EGate_D_Var_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.EGate_D_Var_Table, "EGate_D_Var_Tbl", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The Nitro2 and Nitro1 MAP control tables both use M_1, M_1000, M_10,
                    // matching the other MAP-indexed function tables.
                    case Adjust.RamParameterType.Nitro2_MAP_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_MAP_Ctrl_Table, "Nitro2_MAP_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_MAP_Ctrl_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_MAP_Ctrl_Table, "Nitro1_MAP_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    #region "Boost Control"
                    // The per-gear boost time tables for gears 1 to 10 pass M_1, M_100, M_10. Each
                    // kind, member and label carries the same gear number.
                    case Adjust.RamParameterType.Boost_Gear1_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_Time_Table, "Boost_Gear1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear2_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_Time_Table, "Boost_Gear2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear3_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_Time_Table, "Boost_Gear3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear4_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_Time_Table, "Boost_Gear4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear5_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_Time_Table, "Boost_Gear5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear6_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_Time_Table, "Boost_Gear6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear7_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_Time_Table, "Boost_Gear7_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear8_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_Time_Table, "Boost_Gear8_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear9_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_Time_Table, "Boost_Gear9_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear10_Time_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_Time_Table, "Boost_Gear10_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The per-gear boost RPM tables pass M_1, M_1, M_10, differing from the boost
                    // time tables only in the middle value.
                    case Adjust.RamParameterType.Boost_Gear1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear1_RPM_Table, "Boost_Gear1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear2_RPM_Table, "Boost_Gear2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear3_RPM_Table, "Boost_Gear3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear4_RPM_Table, "Boost_Gear4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear5_RPM_Table, "Boost_Gear5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear6_RPM_Table, "Boost_Gear6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear7_RPM_Table, "Boost_Gear7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear8_RPM_Table, "Boost_Gear8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear9_RPM_Table, "Boost_Gear9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Boost_Gear10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Boost_Gear10_RPM_Table, "Boost_Gear10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    #endregion
                    #region "Nitro Control"
                    // The per-gear nitro RPM tables for both controllers, gears 1 to 10, pass M_1,
                    // M_1, M_10, the same triple as the boost RPM tables.
                    case Adjust.RamParameterType.Nitro1_Gear1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_RPM_Table, "Nitro1_Gear1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_RPM_Table, "Nitro1_Gear2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_RPM_Table, "Nitro1_Gear3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_RPM_Table, "Nitro1_Gear4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_RPM_Table, "Nitro1_Gear5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_RPM_Table, "Nitro1_Gear6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_RPM_Table, "Nitro1_Gear7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_RPM_Table, "Nitro1_Gear8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_RPM_Table, "Nitro1_Gear9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_RPM_Table, "Nitro1_Gear10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The Nitro2 per-gear RPM cases mirror Nitro1 one for one, each reading its
                    // own Nitro2 member.
                    case Adjust.RamParameterType.Nitro2_Gear1_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_RPM_Table, "Nitro2_Gear1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear2_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_RPM_Table, "Nitro2_Gear2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear3_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_RPM_Table, "Nitro2_Gear3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear4_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_RPM_Table, "Nitro2_Gear4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear5_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_RPM_Table, "Nitro2_Gear5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear6_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_RPM_Table, "Nitro2_Gear6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear7_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_RPM_Table, "Nitro2_Gear7_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear8_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_RPM_Table, "Nitro2_Gear8_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear9_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_RPM_Table, "Nitro2_Gear9_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear10_RPM_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_RPM_Table, "Nitro2_Gear10_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The per-gear nitro time tables for both controllers pass M_1, M_100, M_10.
                    // Member and label names use TIME in capitals.
                    case Adjust.RamParameterType.Nitro1_Gear1_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear1_TIME_Table, "Nitro1_Gear1_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear2_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear2_TIME_Table, "Nitro1_Gear2_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear3_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear3_TIME_Table, "Nitro1_Gear3_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear4_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear4_TIME_Table, "Nitro1_Gear4_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear5_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear5_TIME_Table, "Nitro1_Gear5_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear6_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear6_TIME_Table, "Nitro1_Gear6_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear7_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear7_TIME_Table, "Nitro1_Gear7_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear8_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear8_TIME_Table, "Nitro1_Gear8_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear9_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear9_TIME_Table, "Nitro1_Gear9_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro1_Gear10_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro1_Gear10_TIME_Table, "Nitro1_Gear10_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;

                    // The Nitro2 per-gear time cases mirror Nitro1 one for one and close the nitro
                    // group.
                    case Adjust.RamParameterType.Nitro2_Gear1_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear1_TIME_Table, "Nitro2_Gear1_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear2_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear2_TIME_Table, "Nitro2_Gear2_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear3_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear3_TIME_Table, "Nitro2_Gear3_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear4_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear4_TIME_Table, "Nitro2_Gear4_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear5_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear5_TIME_Table, "Nitro2_Gear5_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear6_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear6_TIME_Table, "Nitro2_Gear6_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear7_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear7_TIME_Table, "Nitro2_Gear7_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear8_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear8_TIME_Table, "Nitro2_Gear8_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear9_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear9_TIME_Table, "Nitro2_Gear9_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case Adjust.RamParameterType.Nitro2_Gear10_TIME_Table:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Nitro2_Gear10_TIME_Table, "Nitro2_Gear10_TIME_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    #endregion
                    #region Protocolo Led-Bar - V14
                    // LedsConfig goes back to a parameterless helper rather than
                    // EcuTableGetBuffer.
                    case Adjust.RamParameterType.LedsConfig:
                        buffer.Add(LedsConfigGetBuffer());
                        break;
                    // Both LED bar tables pass M_1 for all three values. The RPM kind reads
                    // LedBar_RPM_NEW_Table, and its label carries the _NEW_ suffix too.
                    case Adjust.RamParameterType.LedBar_Color_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case Adjust.RamParameterType.LedBar_RPM_Tbl:
                        buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_NEW_Table, "LedBar_RPM_NEW_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    #endregion

                    #region Protocolo Seguridad - V15
                    // SecurityConfig is built entirely by its own parameterless helper, which
                    // appends one block.
                    case Adjust.RamParameterType.SecurityConfig:
                        buffer.Add(SecurityConfigGetBuffer());
                        break;

                    #endregion

                    //Protocolo Datalogger
                    case Adjust.RamParameterType.FTManager_DataloggerSettings:
                        // FTManager_DataloggerSettings uses DataloggerFTManagerSettingsGetBuffer,
                        // a different helper from the DataloggerGetBuffer used by LogConfig.
                        buffer.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;
                    // Any kind without a case ends here, including any value outside the enum's
                    // named members. No exception is raised for it.
                    default:
                        // Callers must check for null before using the result, because an
                        // unsupported kind does not yield an empty ByteArray.
                        buffer = null;
                        break;
                }
            }
            catch (Exception exp)
            {
                // The message names the requested kind, for example GetBuffer error in
                // InjFastAdjustA for the overflow shown above. The caught exception is kept as
                // InnerException, so its type and message remain reachable.
                Exception exp2 = new Exception("GetBuffer error in " + ramParameter.ToString(), exp);
                // The new exception is a plain System.Exception, so callers do not see
                // OverflowException or any other type raised inside directly. They have to inspect
                // InnerException to tell failures apart.
                throw exp2;
            }
            // Reached with the filled buffer for a handled kind or with null from default. On any
            // failure this line is skipped, because the catch always throws.
            return buffer;
        }




    }
}
