/*
 * Turns one RamParameterType request into a ByteArray by choosing, in a single switch, which part
 * of the shared Ajuste settings to read and which encoder receives it. Most cases pass a table,
 * its member name as text and three EcuTable.ValueTypeEnum values fixed per table to
 * EcuTableGetBuffer. Configuration blocks go to dedicated encoders such as ConfigGetBuffer,
 * OutSensorGetBuffer and InSensorGetBuffer. The three fast-adjust values are scaled to a short
 * inline. An unlisted request yields null, and an exception from any encoder is rethrown wrapped
 * with the parameter's name.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_139 : IConverter
    {
        /// <summary>
        /// Returns either a ByteArray holding the encoded data for that kind, or null when the kind
        /// has no case below. Exactly one case runs per call. OutputConfig makes 32 Add calls and
        /// every other listed case makes exactly one, so the result usually holds a single
        /// contribution. The method keeps no copy of its own, so every call reads Ajuste as it
        /// stands at that moment. The method itself assigns nothing in Ajuste.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Created before the try so that the same instance is returned after the switch. Every
            // case adds to this one buffer, and only the default case replaces it, with null.
            var ret_List = new ByteArray();
            // The whole switch sits inside one try. A failure in any encoder, including a
            // Convert.ToInt16 overflow in the fast-adjust cases, leaves through the catch below,
            // and no partly filled buffer is returned to the caller.
            try
            {
                // Matching is by enum value, and every case ends with break, so no case falls
                // through into another and the textual order of cases has no effect on which
                // branch runs. A new RamParameterType value needs its own case here; without one
                // it reaches default and the caller gets null.
                switch (ramParameter)
                {
                    // ConfigGetBuffer is called with no arguments, so this method hands it nothing
                    // from Ajuste. Where its data comes from is decided entirely inside that
                    // encoder.
                    case RamParameterType.EngineConfig:
                        ret_List.Add(ConfigGetBuffer());
                        break;
                    // OutputConfig is the only case that makes several Add calls: 32
                    // OutSensorGetBuffer results, each built from one Ajuste.IOSensors.Config_
                    // member and that member's name as a string. The call order is fixed by these
                    // lines, not by the names, so moving a line changes the order in which the
                    // pieces reach ret_List.
                    case RamParameterType.OutputConfig:
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        // The B group follows A1 to A8 directly and runs B1 through B8 in
                        // ascending order. On each line, the string argument spells the same name
                        // as the member read.
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // Only C1 to C4 are handled here. C5 to C8 are held back until after the
                        // second A group, so the C outputs are not contiguous in the call order.
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // A9 to A16 resume the A series after C4 rather than after A8. Counting
                        // from the first call, Config_A9 is the 21st OutSensorGetBuffer call: 8
                        // calls for A1–A8, 8 for B1–B8 and 4 for C1–C4 precede it.
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // C5 to C8 close the sequence as calls 29 to 32. They come after the 28
                        // calls for A1–A8, B1–B8, C1–C4 and A9–A16.
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        ret_List.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        break;
                    // Each SensorNConfig case maps to exactly one Ajuste.IOSensors.Config_In_N
                    // member with the same N, which InSensorGetBuffer encodes alone. Unlike
                    // OutputConfig, one request carries a single input's settings, so reading all
                    // twenty inputs takes twenty separate calls to this method.
                    case RamParameterType.Sensor1Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                        break;
                    case RamParameterType.Sensor2Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                        break;
                    case RamParameterType.Sensor3Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                        break;
                    case RamParameterType.Sensor4Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                        break;
                    case RamParameterType.Sensor5Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                        break;
                    case RamParameterType.Sensor6Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                        break;
                    case RamParameterType.Sensor7Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                        break;
                    case RamParameterType.Sensor8Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                        break;
                    case RamParameterType.Sensor9Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                        break;
                    // The numbering stays aligned here as well: Sensor10Config reads Config_In_10
                    // and passes the text "Config_In_10". Nothing in the method checks that the
                    // enum number, the member and the string agree, so a copied case must have all
                    // three edited together.
                    case RamParameterType.Sensor10Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                        break;
                    case RamParameterType.Sensor11Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                        break;
                    case RamParameterType.Sensor12Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                        break;
                    case RamParameterType.Sensor13Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                        break;
                    case RamParameterType.Sensor14Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                        break;
                    case RamParameterType.Sensor15Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                        break;
                    case RamParameterType.Sensor16Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                        break;
                    case RamParameterType.Sensor17Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                        break;
                    case RamParameterType.Sensor18Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                        break;
                    case RamParameterType.Sensor19Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                        break;
                    // Config_In_20 is the last input member this switch reads. Any further input
                    // would need its own case, since an unlisted value falls to default and
                    // returns null.
                    case RamParameterType.Sensor20Config:
                        ret_List.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                        break;
                    // InterfaceConfig, like EngineConfig, delegates to an encoder that receives no
                    // arguments from this method.
                    case RamParameterType.InterfaceConfig:
                        ret_List.Add(InterfaceGetBuffer());
                        break;
                    // The three secondary dashboard entries each call their own encoder rather
                    // than one encoder with an index. As written, a fourth entry would need its
                    // own case and its own call.
                    case RamParameterType.Dashboard_Secondary_1:
                        ret_List.Add(DashSecondary_1_GetBuffer());
                        break;
                    case RamParameterType.Dashboard_Secondary_2:
                        ret_List.Add(DashSecondary_2_GetBuffer());
                        break;
                    case RamParameterType.Dashboard_Secondary_3:
                        ret_List.Add(DashSecondary_3_GetBuffer());
                        break;
                    // CanSettings and SensorsSettings are handled the same way as EngineConfig:
                    // each one calls a dedicated encoder with no arguments.
                    case RamParameterType.CanSettings:
                        ret_List.Add(CanSettingsGetBuffer());
                        break;
                    case RamParameterType.SensorsSettings:
                        ret_List.Add(SensorsSettingsGetBuffer());
                        break;
                    // LogConfig calls DataloggerGetBuffer. The separate
                    // FTManager_DataloggerSettings value near the end of the switch goes to
                    // DataloggerFTManagerSettingsGetBuffer, so the two datalogger entries reach
                    // different encoders.
                    case RamParameterType.LogConfig:
                        ret_List.Add(DataloggerGetBuffer());
                        break;
                    // The value is divided by 0.1 and converted to a 16-bit integer, which is
                    // added on its own. For example, 2.5 / 0.1 gives 25, and 25 is added.
                    // Convert.ToInt16 rounds to the nearest integer, with ties to even, which
                    // absorbs floating-point error: 0.3 / 0.1 is 2.9999999999999996 and becomes 3.
                    // A value of 3300 gives 33000, which is above 32767, so it throws
                    // OverflowException, and the catch wraps that exception.
                    case RamParameterType.InjFastAdjustA:
                        ret_List.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                        break;
                    // The B value uses the same scaling as A but reads Inj_FastAdjust_B. The A and
                    // B values are independent, and each is sent alone under its own request.
                    case RamParameterType.InjFastAdjustB:
                        ret_List.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                        break;
                    // The ignition value is read from IgnTables rather than InjTables but is
                    // scaled identically. For example, -1.5 becomes -15, and 0.7 / 0.1, which is
                    // 6.999999999999999, rounds to 7.
                    case RamParameterType.IgnFastAdjust:
                        ret_List.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                        break;
                    // From here on, most cases follow one pattern: a table member, its name as
                    // text and three ValueTypeEnum values, all passed to EcuTableGetBuffer. The
                    // triple is the only encoding choice this method makes per table. The legacy
                    // MAP tables A and B pass M_1, M_1000, M_1000, the same triple as their
                    // non-legacy counterparts further down.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The TPS tables differ from the MAP tables only in the second value, which is
                    // M_10 instead of M_1000. The legacy and current TPS pairs share that triple.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // M_1, M_1, M_10 recurs below for Inj_Fase, both cylinder-trim RPM tables,
                    // Ign_MainRpmTable_Legacy and the gear retard and enrich tables.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Current and legacy tables are distinct Ajuste members with different names,
                    // for example Inj_MainMap_A_Table against Inj_MainMapTable_A_Legacy. They also
                    // have separate RamParameterType values, so a request for one never encodes
                    // the other.
                    case RamParameterType.Inj_Main_MAP_TableA:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_MAP_TableB:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_TPS_TableA:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Main_TPS_TableB:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Inj_TpsIdle_Table passes M_1 in the second position, whereas the main TPS
                    // tables pass M_10 there.
                    case RamParameterType.Inj_TPSIdle_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Aux_MAP_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_TPS_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_EngineTemp_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_Aux_AirTemp_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The enum value is spelled Inj_FirstPulse_Table, while both the member and
                    // its string are spelled Inj_FirtPulse_Table, so the string mirrors the member
                    // rather than the enum. The triple ends in M_1, whereas Inj_EngineStart_Table
                    // on the next case ends in M_10.
                    case RamParameterType.Inj_FirstPulse_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Inj_EngineStart_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Inj_EnrichPostStart_Table is the first table in the switch to pass something
                    // other than M_1 in the first position. It passes M_10 first and M_1 second,
                    // the reverse of the M_1, M_10 order used by its neighbours.
                    case RamParameterType.Inj_Enrich_PostStart_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_CylinderTrim_RPM_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The two injection cylinder-trim tables differ. The RPM table passes M_1,
                    // M_1, M_10, while this MAP table puts M_1000 in the first slot, not the
                    // second slot as the main MAP tables do.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The fast and decay pulse tables share M_10, M_1, M_1000, but each case
                    // passes its own copy, so editing one triple does not change the other.
                    case RamParameterType.Inj_FastInjectPulse_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_DecayInjectPulse_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // Both dead-time tables pass M_100 second. M_100 also appears in that position
                    // in the lambda-time, dwell and most time-based function tables below.
                    case RamParameterType.Inj_DeadTime_TableA:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_DeadTime_TableB:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Fase:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The lambda target tables repeat the main fuel tables' triples exactly: the
                    // MAP table passes M_1, M_1000, M_1000 and the TPS table passes M_1, M_10,
                    // M_1000. The lambda limit tables that follow end in M_10 instead.
                    case RamParameterType.Inj_Map_Lambda_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Tps_Lambda_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_LambdaLimitsMap_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_LambdaLimitsTps_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The lambda time group uses M_100 in different positions. The time table
                    // passes it second, the time-stage table passes it first, and the time-limits
                    // table passes it second but ends in M_10 rather than M_1000.
                    case RamParameterType.Inj_Lambda_Time_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The ProNitro entries draw from three groups: the injection tables come from
                    // InjTables, the ignition table from IgnTables, and the stage and off tables
                    // from FuncTables.
                    case RamParameterType.Inj_ProN_TableA:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Inj_ProN_Press_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Inj_ProN_Cylinder_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_ProN_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The stages-time table and the injection-off and ignition-off tables pass
                    // M_1, M_1, M_100. The stages-RPM table between them passes M_1 in all three
                    // positions.
                    case RamParameterType.ProN_Stages_Time_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.ProN_Stages_RPM_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.ProNitro_Inj_Off_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.ProNitro_Ign_Off_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                        break;
                    // The legacy ignition tables mirror the current ones. The legacy auxiliary MAP
                    // table and the current main and auxiliary MAP tables pass M_1, M_1000, M_10,
                    // and all three TPS variants pass M_1, M_10, M_10. Ign_MainRpmTable_Legacy has
                    // no current counterpart in this switch.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The injection main MAP tables end in M_1000, while the ignition MAP tables
                    // end in M_10. The final argument is the only difference between the two
                    // families' MAP triples.
                    case RamParameterType.Ign_Main_MAP_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Main_TPS_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_MAP_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_TPS_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_EngineTemp_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Aux_AirTemp_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_CylinderTrim_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The dwell tables pass M_100 second and end in M_1000. The map-volt variant
                    // is the only dwell table with M_1000 first.
                    case RamParameterType.Ign_Dwell_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Ign_Dwell_Map_Volt_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Ign_Energy_Rpm_Map_Table:
                        // Ign_Energy_Rpm_Map_Table passes M_1000 second and M_1 last, a
                        // combination no other ignition table in this switch uses.
                        ret_List.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The time-based function tables pass M_100 second. The last value separates
                    // the rev-limiter table, which ends in M_1, from the retard and enrichment
                    // tables, which end in M_10.
                    case RamParameterType.Time_Based_RevLimiter_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Time_TimingRetard_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Time_Enrichment_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Nitro and boost controls each come as RPM, time and speed tables with
                    // matching triples. The RPM and speed tables pass M_1, M_1, M_10, and the time
                    // tables pass M_1, M_100, M_10.
                    case RamParameterType.Nitro_RPM_Ctrl_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Time_Ctrl_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Speed_Ctrl_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_RPM_Ctrl_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Time_Ctrl_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Boost_Speed_Ctrl_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Func_TwoStepSpool_Table shares its triple with the ignition MAP tables, M_1,
                    // M_1000, M_10. The nitro enrichment MAP table below also uses it.
                    case RamParameterType.Two_Step_Spool_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_TimingRetard_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Enrichment_MAP_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_Enrichment_TPS_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // Both ETC tables pass M_1, M_10, M_10, the same triple as the nitro
                    // enrichment TPS and PWM-based tables.
                    case RamParameterType.ETC_Slew_Control_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.ETC_Ref_Control_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The four idle tables use four different triples. Target position passes M_1,
                    // M_10, M_10; post-start position passes M_1, M_1, M_10; target RPM passes
                    // M_1, M_10, M_1; and post-start RPM passes M_1 in every position.
                    case RamParameterType.Idle_Target_Pos_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Idle_PostStart_Pos_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Idle_Target_RPM_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Idle_PostStart_RPMTable:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Gear_Retard_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The crankshaft and driveshaft timer tables follow a consistent rule. The
                    // Value tables pass M_1, M_100, M_10, while the RPM, Speed, rev-limiter and
                    // cut tables pass M_1, M_100, M_1.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The driveshaft tables come in Sup and Inf pairs, and the two halves of each
                    // pair share a triple. Each half is its own enum value, member and string, so
                    // requesting one does not encode its partner.
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Gear_Enrich_Table sits between driveshaft groups. Because matching is by
                    // value, this placement affects only readability.
                    case RamParameterType.Gear_Enrich_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // Func_GearChangeEnrichment_Table passes the same triple as
                    // Func_TimeEnrichment_Table, M_1, M_100, M_10.
                    case RamParameterType.Gear_Change_Enrichment_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_PWMBased_Enrich_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Nitro_PWMBased_Retard_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The three cut tables pass M_100 second and end in M_1, matching the
                    // time-based rev-limiter tables.
                    case RamParameterType.CrkShf_Time_RevLim_Cut:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_Time_RevLim_Cut:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.DrvShf_Time_SpdLim_Cut:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // For the first three Wstgt cases, the string does not match the member name:
                    // the member Wstgt_Target_Time_Table is passed with the text
                    // "Func_Wstgt_Target_Time_Table", which carries a Func_ prefix the member
                    // lacks. The gear-specific Wstgt cases further down pass strings equal to
                    // their member names.
                    case RamParameterType.Wstgt_Target_Time_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.Wstgt_DeadTime_Table:
                        // Wstgt_DeadTime_Table is the only table in the switch that pairs M_100 in
                        // the first position with M_1000 in the second.
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                        break;
                    case RamParameterType.Wstgt_Target_RPM_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // GenPwmOut_Map_Ctrl_Table passes M_1, M_1000, M_10, the same triple as the
                    // ignition MAP tables.
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                        break;
                    // The six gear time tables, G1 to G6, pass the same triple as
                    // Wstgt_Target_Time_Table, M_1, M_100, M_1000. The six gear RPM tables below
                    // match Wstgt_Target_RPM_Table with M_1, M_1, M_1000.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // The wheelie tables pass M_10 first and M_100 second. The retard tables end
                    // in M_10 and the cut tables in M_1, the same split seen in the crankshaft and
                    // driveshaft groups. The enum values spell YawRate, while the member names and
                    // strings spell Yawrate.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                        break;
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // The gear RPM cases come after the wheelie cases rather than next to the gear
                    // time cases. Since matching is by value, this placement affects only
                    // readability.
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                        break;
                    // LedsConfig goes to its own argument-free encoder, while the two LED bar
                    // tables use the generic table path with M_1 in all three positions.
                    case RamParameterType.LedsConfig:
                        ret_List.Add(LedsConfigGetBuffer());
                        break;
                    case RamParameterType.LedBar_Color_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    case RamParameterType.LedBar_RPM_Tbl:
                        ret_List.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                        break;
                    // This entry is routed to DataloggerFTManagerSettingsGetBuffer, not to
                    // LogConfig's DataloggerGetBuffer.
                    case RamParameterType.FTManager_DataloggerSettings:
                        ret_List.Add(DataloggerFTManagerSettingsGetBuffer());
                        break;
                    // Any unlisted value lands here, including an integer cast to RamParameterType
                    // that names no member. The method then returns null instead of an empty
                    // ByteArray, so a caller can tell an unsupported request from an empty result.
                    // No exception is raised on this path.
                    default:
                        ret_List = null;
                        break;
                }
            }
            catch (Exception E)
            {
                // The message is "GetBuffer error in " plus the member name, for example
                // "GetBuffer error in Ign_Dwell_Table". The original exception becomes the
                // InnerException, so its type and stack remain available. Because the wrapper is a
                // plain Exception, a caller catching OverflowException or another specific type
                // will not catch it directly. Whatever ret_List held is dropped.
                Exception E2 = new Exception("GetBuffer error in " + ramParameter.ToString(), E);
                throw E2;
            }
            // Reached only when no exception escaped. The returned value is either the filled
            // buffer for a listed kind, or null from the default case.
            return ret_List;
        }
    }
}
