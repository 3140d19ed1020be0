/*
 * Builds the byte payload for one block of tuning data held in the shared Ajuste object, chosen by
 * a RamParameterType value. GetBuffer starts from an empty ByteArray and, in a single switch,
 * makes one Add call per case; the output case is the exception and makes thirty-two sensor calls
 * in a fixed order. Each piece comes from one of four sources: the class's own whole-block helpers
 * such as ConfigGetBuffer, the per-sensor helpers, EcuTableGetBuffer for tables, or a scaled Int16
 * for the three fast-adjust values. Any type without a case yields null instead of a buffer.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Functions;
using FTManager_Bll.FTAdjust.Sensors;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_134 : IConverter
    {
        /// <summary>
        /// A call that reaches a case returns a ByteArray built during that call. Callers must
        /// treat null as "this converter has no encoding for that parameter type", because the
        /// default branch returns null rather than throwing or returning an empty buffer.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // The buffer is created empty before the switch, so each case only needs to add its
            // pieces. The default branch replaces it with null, and that is the only path that
            // does not return this instance.
            ByteArray raw = new ByteArray();

            // Every case reads the current values from Ajuste when GetBuffer runs. The buffer
            // therefore reflects whatever the tuning model holds at that moment, and calling again
            // after an edit builds a new buffer from the new values.
            switch (ramParameter)
            {
                // Engine configuration is a single block produced by ConfigGetBuffer. No scaling
                // or table options are passed from here, so its layout is decided inside that
                // helper.
                case RamParameterType.EngineConfig:
                    raw.Add(this.ConfigGetBuffer());
                    break;
                // The output block is the only case that adds more than one piece: thirty-two
                // output configurations, with one OutSensorGetBuffer call each.
                case RamParameterType.OutputConfig:
                    // The string passed with each output repeats the IOSensors property name and
                    // is handed to the helper alongside the value. If a property is renamed, the
                    // literal does not follow it automatically.
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                    // After C4 the sequence returns to A9 through A16, then C5 to C8. Raw is
                    // therefore given the pieces in the order A1–A8, B1–B8, C1–C4, A9–A16, C5–C8.
                    // Reordering these lines, for example alphabetically, would change the order
                    // of the pieces in the buffer.
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                    // The last four outputs close the block. The total of 32 pieces comes from 8 +
                    // 8 + 4 + 8 + 4 calls, so adding or removing an output changes that count.
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                    raw.Add(this.OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                    break;
                // Each SensorNConfig case encodes only its own input, Config_In_N, through
                // InSensorGetBuffer. Unlike the output block above, a caller that needs all twenty
                // inputs must call GetBuffer twenty times, once per type.
                case RamParameterType.Sensor1Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                    break;
                case RamParameterType.Sensor2Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                    break;
                case RamParameterType.Sensor3Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                    break;
                case RamParameterType.Sensor4Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                    break;
                case RamParameterType.Sensor5Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                    break;
                case RamParameterType.Sensor6Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                    break;
                case RamParameterType.Sensor7Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                    break;
                case RamParameterType.Sensor8Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                    break;
                case RamParameterType.Sensor9Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                    break;
                case RamParameterType.Sensor10Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                    break;
                case RamParameterType.Sensor11Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                    break;
                case RamParameterType.Sensor12Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                    break;
                case RamParameterType.Sensor13Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                    break;
                case RamParameterType.Sensor14Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                    break;
                case RamParameterType.Sensor15Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                    break;
                case RamParameterType.Sensor16Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                    break;
                case RamParameterType.Sensor17Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                    break;
                case RamParameterType.Sensor18Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                    break;
                case RamParameterType.Sensor19Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                    break;
                case RamParameterType.Sensor20Config:
                    raw.Add(this.InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                    break;
                // Interface, CAN, sensor-settings and log configuration each map to one dedicated
                // helper of this class that takes no arguments. Their layout is decided entirely
                // inside those helpers.
                case RamParameterType.InterfaceConfig:
                    raw.Add(this.InterfaceGetBuffer());
                    break;
                case RamParameterType.CanSettings:
                    raw.Add(this.CanSettingsGetBuffer());
                    break;
                case RamParameterType.SensorsSettings:
                    raw.Add(this.SensorsSettingsGetBuffer());
                    break;
                // LogConfig uses DataloggerGetBuffer. The separate FTManager_DataloggerSettings
                // type near the end of the switch uses a different helper, so the two must not be
                // confused when adding cases.
                case RamParameterType.LogConfig:
                    raw.Add(this.DataloggerGetBuffer());
                    break;
                // The three fast-adjust cases are the only ones that encode a value inline instead
                // of through a helper. The value is divided by 0.1 and then converted to a 16-bit
                // integer.
                case RamParameterType.InjFastAdjustA:
                    // Convert.ToInt16 rounds the double to the nearest integer, with halves going
                    // to the even neighbour, instead of truncating. This matters because division
                    // by 0.1 is inexact in binary: 12.3 / 0.1 yields a value near 123, and
                    // rounding gives 123. A value of -5.0 becomes -50. Results outside -32768 to
                    // 32767, i.e. values beyond about ±3276.7, make Convert.ToInt16 throw
                    // OverflowException.
                    raw.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                    break;
                // Bank B uses the same encoding as bank A but reads Inj_FastAdjust_B; a value of
                // 2.5 becomes 25.
                case RamParameterType.InjFastAdjustB:
                    raw.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                    break;
                // Ignition fast adjust uses the same divide-by-0.1 rule but reads IgnTables
                // instead of InjTables; for example, -1.5 becomes -15.
                case RamParameterType.IgnFastAdjust:
                    raw.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                    break;
                // From here on, tables are encoded by EcuTableGetBuffer. It receives the table
                // object, a name string and three ValueTypeEnum members in a fixed order. Each
                // case chooses its own triple, so the triple must stay paired with the right table
                // when cases are added or moved.
                case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The TPS variant differs from the MAP variant only in its second enum member,
                // M_10 instead of M_1000. The first and third members stay M_1 and M_1000.
                case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // This legacy auxiliary table passes M_1, M_1, M_10. Several later tables share
                // that triple, such as the cylinder trim RPM table and Inj_Fase.
                case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The current MAP and TPS main tables pass exactly the same triples as their
                // legacy counterparts above: M_1, M_1000, M_1000 for MAP and M_1, M_10, M_1000 for
                // TPS. They read different InjTables properties, though, so legacy and current
                // tables are separate RamParameterType values with separate buffers.
                case RamParameterType.Inj_Main_MAP_TableA:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_MAP_TableB:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_TPS_TableA:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Main_TPS_TableB:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The idle table passes M_1, M_1, M_1000. It matches the main tables in its last
                // member but has M_1 in the second.
                case RamParameterType.Inj_TPSIdle_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The auxiliary injection tables end in M_10 rather than M_1000. The MAP version
                // keeps M_1000 in the middle, while the TPS, engine temperature and air
                // temperature versions use M_10.
                case RamParameterType.Inj_Aux_MAP_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_Aux_TPS_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_Aux_EngineTemp_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_Aux_AirTemp_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_FirstPulse_Table:
                    // The string repeats the property name exactly as written. The last enum
                    // member here is M_1, rather than the M_10 used by the neighbouring
                    // engine-start table.
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Inj_EngineStart_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_Enrich_PostStart_Table:
                    // Post-start enrichment is the first table in this switch whose first member
                    // is not M_1; it passes M_10, M_1, M_10. The first member is not fixed across
                    // tables, so it must be copied with care.
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_CylinderTrim_RPM_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_CylinderTrim_MAP_Table:
                    // The cylinder-trim MAP table puts M_1000 first and M_1 second. The main MAP
                    // tables carry M_1000 second instead, so swapping the two arguments would give
                    // EcuTableGetBuffer a different request.
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The fast and decay pulse tables share the triple M_10, M_1, M_1000.
                case RamParameterType.Inj_FastInjectPulse_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_DecayInjectPulse_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // Dead-time tables A and B both pass M_1, M_100, M_1000. They differ only in the
                // property read and the name string.
                case RamParameterType.Inj_DeadTime_TableA:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_DeadTime_TableB:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // Here the RamParameterType name, the property and the string are identical. In
                // most cases they differ, so the string cannot be derived from the enum name.
                case RamParameterType.Inj_Fase:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The lambda target tables mirror the main tables' triples: MAP uses M_1, M_1000,
                // M_1000 and TPS uses M_1, M_10, M_1000.
                case RamParameterType.Inj_Map_Lambda_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Tps_Lambda_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The lambda limit tables keep the same middle member as their target counterparts
                // but end in M_10 instead of M_1000.
                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The time-based lambda tables mix their members. The time table and the
                // time-limits table take M_100 in the middle, while the time-stage table takes
                // M_100 first.
                case RamParameterType.Inj_Lambda_Time_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The ProNitro group draws on three sources: injection tables from InjTables, an
                // ignition table from IgnTables, and stage and cut-off tables from FuncTables.
                // Each one has its own RamParameterType.
                case RamParameterType.Inj_ProN_TableA:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Inj_ProN_Press_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Inj_ProN_Cylinder_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_ProN_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The stage time and the two cut-off tables end in M_100, while the stage RPM
                // table below passes M_1 for all three members.
                case RamParameterType.ProN_Stages_Time_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.ProN_Stages_RPM_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.ProNitro_Inj_Off_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.ProNitro_Ign_Off_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;
                // The legacy ignition tables come before the current ones here, but the order of
                // the cases does not affect which one runs; only the case label decides.
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    raw.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    raw.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    raw.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The ignition main and auxiliary tables all end in M_10. Their middle member is
                // M_1000 for the MAP variants and M_10 for the TPS and temperature variants.
                case RamParameterType.Ign_Main_MAP_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Main_TPS_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_MAP_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_TPS_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_EngineTemp_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Aux_AirTemp_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_CylinderTrim_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The dwell tables end in M_1000 and use M_100 in the middle. The dwell
                // MAP-voltage variant additionally puts M_1000 first.
                case RamParameterType.Ign_Dwell_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The rotary split tables reuse the ignition MAP and TPS triples: M_1, M_1000,
                // M_10 and M_1, M_10, M_10.
                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Ign_Dwell_Map_Volt_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // The time-based function tables pass M_100 as the middle member. Their last
                // member varies: M_1 for the rev limiter, and M_10 for retard and enrichment.
                case RamParameterType.Time_Based_RevLimiter_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Time_TimingRetard_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Time_Enrichment_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The nitro and boost control tables come in RPM, time and speed forms. Only the
                // time forms take M_100 in the middle, the RPM and speed forms take M_1, and all
                // six end in M_10.
                case RamParameterType.Nitro_RPM_Ctrl_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_Time_Ctrl_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_Speed_Ctrl_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Boost_RPM_Ctrl_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Boost_Time_Ctrl_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Boost_Speed_Ctrl_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // Two-step spool uses M_1000 in the middle, like the MAP-based tables.
                case RamParameterType.Two_Step_Spool_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_TimingRetard_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The ETC slew and reference tables share the triple M_1, M_10, M_10.
                case RamParameterType.ETC_Slew_Control_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.ETC_Ref_Control_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The idle tables differ in their middle and last members: target position
                // M_10/M_10, post-start position M_1/M_10, target RPM M_10/M_1, and post-start RPM
                // M_1/M_1.
                case RamParameterType.Idle_Target_Pos_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Idle_PostStart_Pos_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Idle_Target_RPM_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Idle_PostStart_RPMTable:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.Gear_Retard_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The crankshaft and driveshaft retard tables all take M_100 in the middle. The
                // value tables end in M_10, while the RPM, speed and rev-limiter tables end in
                // M_1.
                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                // Gear enrichment sits between the driveshaft cases but uses the plain M_1, M_1,
                // M_10 triple of the gear retard table.
                case RamParameterType.Gear_Enrich_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                // Gear-change enrichment, unlike gear enrichment, takes M_100 in the middle.
                case RamParameterType.Gear_Change_Enrichment_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;
                // Both PWM-based nitro tables pass M_1, M_10, M_10.
                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;
                // The three cut tables each pass M_1, M_100, M_1, the same triple as the
                // time-based rev limiter.
                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;
                // For the Wstgt tables, the string carries a Func_ prefix that the FuncTables
                // property name does not have. The string is passed separately from the table
                // object, so the two are not tied together here.
                case RamParameterType.Wstgt_Target_Time_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Wstgt_Target_Gear_RPM_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_RPM_Table, "Func_Wstgt_Target_Gear_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Wstgt_Target_Gear_Time_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_Time_Table, "Func_Wstgt_Target_Gear_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                case RamParameterType.Wstgt_DeadTime_Table:
                    // Wstgt_DeadTime_Table is the only Wstgt table not ending in M_1000; it passes
                    // M_100, M_1000, M_100.
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                    break;
                case RamParameterType.Wstgt_Target_RPM_Table:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // LED configuration is a single helper block. The LED bar colour and RPM tables
                // that follow are encoded separately as tables, with M_1 for all three members.
                case RamParameterType.LedsConfig:
                    raw.Add(this.LedsConfigGetBuffer());
                    break;
                case RamParameterType.LedBar_Color_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;
                case RamParameterType.LedBar_RPM_Tbl:
                    raw.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;
                // FTManager_DataloggerSettings uses its own helper, distinct from the
                // DataloggerGetBuffer used for LogConfig.
                case RamParameterType.FTManager_DataloggerSettings:
                    raw.Add(this.DataloggerFTManagerSettingsGetBuffer());
                    break;
                // Any RamParameterType value without a case here ends up in this branch, whatever
                // other meaning it has elsewhere.
                default:
                    // Returning null rather than an empty ByteArray lets callers tell an
                    // unsupported type apart from a block that encodes to nothing. Code that uses
                    // the result without a null check will throw NullReferenceException for these
                    // types.
                    raw = null;
                    break;
            }

            // The method returns the filled buffer for a matched case, or null from the default
            // branch. An exception from a helper or from Convert.ToInt16 propagates out of
            // GetBuffer, so no partially built buffer is returned.
            return raw;
        }
    }
}
