/*
 * Encodes one selected RAM parameter of the in-memory settings into a ByteArray for hardware
 * version 154. GetBuffer switches on the RamParameterType and, for each known value, reads the
 * matching settings object from Ajuste and appends what one of the class's getters returns:
 * parameterless getters for configuration blocks, OutSensorGetBuffer and InSensorGetBuffer for I/O
 * entries, EcuTableGetBuffer for tables, and a direct Int16 conversion for the three fast adjust
 * values. Settings are read at call time, so the result reflects Ajuste as it stands when the call
 * is made, and each call starts from a fresh buffer. Parameter types without a case yield null
 * instead of a buffer, and any exception raised while encoding is rethrown wrapped in an exception
 * that names the parameter.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using System;
using static FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Settings encoder to Hardware version 154.
    /// </summary>
    public partial class Converter_154 : IConverter
    {
        /// <summary>
        /// Class getter.
        /// </summary>
        /// <param name="ramParameter">RAM parameter to get</param>
        /// <returns>Encoded parameter</returns>  
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            //Declarations
            ByteArray encodedPar = new ByteArray();

            // The try covers every case, so an exception thrown inside any getter, while reading a
            // settings member off Ajuste, or in the Int16 conversions reaches the single handler
            // below and is rethrown with the parameter's name. A partly filled buffer is never
            // returned on that path, because the exception leaves the method before the return.
            try
            {
                // Each case appends to encodedPar and then breaks, so exactly one branch runs per
                // call. The order of the case labels has no effect on the result; only the order
                // of Add calls inside one case decides the byte layout. A new RamParameterType
                // needs a case here, or it falls through to default and the caller receives null.
                switch (ramParameter)
                {
                    //Settings
                    case RamParameterType.EngineConfig: encodedPar.Add(ConfigGetBuffer()); break;
                    // OutputConfig is the only case that packs many entries into one buffer: 32
                    // OutSensorGetBuffer results are appended in sequence, and that sequence is
                    // the layout. Each call passes the settings object together with a string that
                    // repeats its property name as written.
                    case RamParameterType.OutputConfig:
                        // The order here is A1 to A8, B1 to B8, C1 to C4, then A9 to A16 and
                        // finally C5 to C8, which is not a sorted order. Each Add places its bytes
                        // after the previous ones, so moving, inserting or dropping a line shifts
                        // the position of every later entry in the buffer. Keep this sequence when
                        // editing.
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                        // The B group follows the eight A entries directly, so its bytes start
                        // right after whatever was appended for Config_A8. Config_B1 is the ninth
                        // of the 32 entries (index 8).
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                        // Only C1 to C4 are appended here. C5 to C8 come at the very end of the
                        // case, after the second A group, so the C entries are not contiguous in
                        // the buffer. Config_C1 is the 17th entry (index 16).
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                        // The second A group, A9 to A16, starts at index 20 of the 32 entries,
                        // after C4 and not after A8. Anything that reads this buffer by position
                        // must count through B1 to B8 and C1 to C4 first.
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                        // C5 to C8 close the sequence as entries 29 to 32 (indexes 28 to 31).
                        // After Config_C8 the case breaks, so the buffer holds exactly these 32
                        // appended results.
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                        encodedPar.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                        break;

                    // Each SensorNConfig value maps to the Config_In_N member with the same N,
                    // from 1 to 20, and appends a single InSensorGetBuffer result. This differs
                    // from OutputConfig, which packs all outputs into one buffer. The string
                    // argument again repeats the property name.
                    case RamParameterType.Sensor1Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1")); break;
                    case RamParameterType.Sensor2Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2")); break;
                    case RamParameterType.Sensor3Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3")); break;
                    case RamParameterType.Sensor4Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4")); break;
                    case RamParameterType.Sensor5Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5")); break;
                    case RamParameterType.Sensor6Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6")); break;
                    case RamParameterType.Sensor7Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7")); break;
                    case RamParameterType.Sensor8Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8")); break;
                    case RamParameterType.Sensor9Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9")); break;
                    // Sensor10Config onward keeps the same one-to-one mapping. The number in the
                    // enum value and the Config_In suffix must agree, since nothing in this method
                    // checks that a case reads the input it is named after.
                    case RamParameterType.Sensor10Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10")); break;
                    case RamParameterType.Sensor11Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11")); break;
                    case RamParameterType.Sensor12Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12")); break;
                    case RamParameterType.Sensor13Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13")); break;
                    case RamParameterType.Sensor14Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14")); break;
                    case RamParameterType.Sensor15Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15")); break;
                    case RamParameterType.Sensor16Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16")); break;
                    case RamParameterType.Sensor17Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17")); break;
                    case RamParameterType.Sensor18Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18")); break;
                    case RamParameterType.Sensor19Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19")); break;
                    // Sensor20Config is the last numbered input handled here; any other sensor
                    // enum value reaches default and returns null.
                    case RamParameterType.Sensor20Config: encodedPar.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20")); break;

                    // InterfaceConfig, like EngineConfig above, is encoded by a parameterless
                    // getter on this class. Nothing is passed from this switch, so whatever state
                    // these getters encode is read inside them.
                    case RamParameterType.InterfaceConfig: encodedPar.Add(InterfaceGetBuffer()); break;

                    // The three secondary dashboard pages each have their own getter and their own
                    // RamParameterType, so one call encodes a single page. A caller that wants all
                    // three makes three calls.
                    case RamParameterType.Dashboard_Secondary_1: encodedPar.Add(DashSecondary_1_GetBuffer()); break;
                    case RamParameterType.Dashboard_Secondary_2: encodedPar.Add(DashSecondary_2_GetBuffer()); break;
                    case RamParameterType.Dashboard_Secondary_3: encodedPar.Add(DashSecondary_3_GetBuffer()); break;

                    // CanSettings and SensorsSettings are buffers separate from the per-input
                    // Sensor1Config to Sensor20Config cases; asking for one does not include the
                    // others.
                    case RamParameterType.CanSettings: encodedPar.Add(CanSettingsGetBuffer()); break;
                    case RamParameterType.SensorsSettings: encodedPar.Add(SensorsSettingsGetBuffer()); break;
                    // LogConfig is encoded by DataloggerGetBuffer, while
                    // FTManager_DataloggerSettings near the end of the switch goes to
                    // DataloggerFTManagerSettingsGetBuffer. The two enum values lead to different
                    // getters and are not interchangeable.
                    case RamParameterType.LogConfig: encodedPar.Add(DataloggerGetBuffer()); break;

                    //Injection tables
                    case RamParameterType.InjFastAdjustA: encodedPar.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1)); break;
                    // The fast adjust values are scaled by dividing by 0.1 and converted with
                    // Convert.ToInt16, which rounds to the nearest integer (ties to even) rather
                    // than truncating. The rounding matters because 0.1 is not exact in binary:
                    // 2.3 / 0.1 gives 22.999999999999996, which rounds to 23, whereas a cast would
                    // give 22. A value of -1.5 becomes -15.
                    case RamParameterType.InjFastAdjustB: encodedPar.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1)); break;
                    // Ign_FastAdjust uses the same scaling. Convert.ToInt16 throws
                    // OverflowException when the scaled value falls outside -32768 to 32767, that
                    // is, for settings above roughly 3276.7 or below roughly -3276.8, and also for
                    // NaN. That exception is caught below and rethrown with the parameter name.
                    // Each of these three cases appends a single Int16.
                    case RamParameterType.IgnFastAdjust: encodedPar.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1)); break;
                    // From here on, most cases follow one pattern. EcuTableGetBuffer receives the
                    // table object from Ajuste, a string repeating its property name, and three
                    // ValueTypeEnum values in a fixed order per call. The Legacy MAP tables A and
                    // B pass M_1, M_1000, M_1000, the same triple as the current MAP tables
                    // further down, so the two variants differ only in which table object is read.
                    case RamParameterType.Inj_Main_MAP_TableA_Legacy: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Main_MAP_TableB_Legacy: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000)); break;
                    // The TPS tables change the middle value to M_10 and keep M_1 first and M_1000
                    // last. Each case carries its own triple and nothing here derives it from the
                    // table, so check all three positions when copying a line for a new table.
                    case RamParameterType.Inj_Main_TPS_TableA_Legacy: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Main_TPS_TableB_Legacy: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000)); break;
                    // Inj_AuxRpmTable_Legacy ends in M_10 rather than M_1000, matching the
                    // auxiliary and correction tables below rather than the main fuel tables.
                    case RamParameterType.Inj_Aux_RPM_Table_Legacy: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    // The current main tables have their own RamParameterType values. A caller
                    // chooses legacy or current tables by the enum value it passes; nothing in
                    // this method chooses between them.
                    case RamParameterType.Inj_Main_MAP_TableA: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Main_MAP_TableB: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Main_TPS_TableA: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Main_TPS_TableB: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000)); break;
                    // Inj_TpsIdle_Table passes M_1 in both of the first two positions, unlike the
                    // other TPS tables, which put M_10 second.
                    case RamParameterType.Inj_TPSIdle_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Aux_MAP_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_Aux_TPS_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_Aux_EngineTemp_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_Aux_AirTemp_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    // Here, as in most cases, the string argument is copied verbatim from the
                    // property name; keep the two in step when renaming a property.
                    case RamParameterType.Inj_FirstPulse_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1)); break;
                    case RamParameterType.Inj_EngineStart_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    // Inj_EnrichPostStart_Table is one of the few injection tables whose first
                    // value is not M_1: it passes M_10 first and M_1 second.
                    case RamParameterType.Inj_Enrich_PostStart_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_CylinderTrim_RPM_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    // Inj_CylinderTrim_Map_Table passes M_1000 first, while its RPM counterpart on
                    // the line above passes M_1 first, so the two trim cases are not
                    // interchangeable.
                    case RamParameterType.Inj_CylinderTrim_MAP_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", ValueTypeEnum.M_1000, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    // The fast pulse and decay pulse tables share the triple M_10, M_1, M_1000.
                    case RamParameterType.Inj_FastInjectPulse_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_DecayInjectPulse_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_1000)); break;
                    // Dead time tables A and B put M_100 in the middle position, a value also used
                    // by the time-based tables later on.
                    case RamParameterType.Inj_DeadTime_TableA: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_DeadTime_TableB: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Fase: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_Map_Lambda_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Tps_Lambda_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000)); break;
                    // The closed loop tables come in A and B pairs for MAP and TPS; each of the
                    // four has its own enum value and its own case.
                    case RamParameterType.Inj_ClosedLoop_MAP_TableA: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, "Inj_ClosedLoop_MAP_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_ClosedLoop_MAP_TableB: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, "Inj_ClosedLoop_MAP_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_ClosedLoop_TPS_TableA: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, "Inj_ClosedLoop_TPS_A_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_ClosedLoop_TPS_TableB: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, "Inj_ClosedLoop_TPS_B_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_LambdaLimitsMap_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_LambdaLimitsTps_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    // The lambda time, RPM stage, time stage and time limits tables each carry a
                    // different triple. Inj_LambdaTimeStage_Table is the only one of them that
                    // passes M_100 first.
                    case RamParameterType.Inj_Lambda_Time_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Lambda_RPM_Stage_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Lambda_Time_Stage_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", ValueTypeEnum.M_100, ValueTypeEnum.M_1, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_Lambda_Time_Limits_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    // In the flex fuel tables, the main and lambda MAP variants pass M_1000 first
                    // and their TPS variants M_10 first, while the start prime and fast tables
                    // keep M_1 first.
                    case RamParameterType.Inj_FlexFuel_Main_MAP_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainMap_Table, "Inj_FlexFuel_MainMap_Table", ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_FlexFuel_Main_TPS_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_MainTPS_Table, "Inj_FlexFuel_MainTPS_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_FlexFuel_StartPrime_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_StartPrime_Table, "Inj_FlexFuel_StartPrime_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_FlexFuel_Fast_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_Fast_Table, "Inj_FlexFuel_Fast_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    // The flex fuel lambda tables end in M_1000, like the MAP and TPS lambda
                    // tables above, while the flex fuel main, start prime and fast tables end in
                    // M_10.
                    case RamParameterType.Inj_FlexFuel_Lambda_MAP_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaMap_Table, "Inj_FlexFuel_LambdaMap_Table", ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_FlexFuel_Lambda_TPS_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FlexFuel_LambdaTPS_Table, "Inj_FlexFuel_LambdaTPS_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_10, ValueTypeEnum.M_1000)); break;
                    // The three pro nitro injection tables are read from InjTables. The pro nitro
                    // stage and cut tables further down are read from FuncTables, even though they
                    // sit under the ignition heading.
                    case RamParameterType.Inj_ProN_TableA: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Inj_ProN_Press_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Inj_ProN_Cylinder_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;

                    //Ignition tables
                    case RamParameterType.Ign_ProN_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    // These four ProN cases read Ajuste.FuncTables, not IgnTables, so the heading
                    // above does not tell where the data is kept. Func_ProNitroStagesRPM_Table is
                    // the only table in this group with M_1 in all three positions.
                    case RamParameterType.ProN_Stages_Time_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100)); break;
                    case RamParameterType.ProN_Stages_RPM_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1)); break;
                    case RamParameterType.ProNitro_Inj_Off_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100)); break;
                    case RamParameterType.ProNitro_Ign_Off_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_100)); break;
                    // The ignition legacy tables follow the same pattern as the injection legacy
                    // tables, each with an enum value separate from the current ignition tables
                    // below.
                    case RamParameterType.Ign_Main_RPM_Table_Legacy: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Aux_MAP_Table_Legacy: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Aux_TPS_Table_Legacy: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    // Most IgnTables cases end in M_10. The exceptions in this group are
                    // Ign_Dwell_Table and the two dwell voltage tables, which end in M_1000, and
                    // Ign_Energy_Rpm_Map_Table, which ends in M_1.
                    case RamParameterType.Ign_Main_MAP_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Main_TPS_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Aux_MAP_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Aux_TPS_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Aux_EngineTemp_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Aux_AirTemp_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_CylinderTrim_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Dwell_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Ign_Rotary_Time_Split_MAP_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_Rotary_Time_Split_TPS_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    // Ign_Dwell_Map_Volt_Table passes M_1000 first, while Ign_Dwell_Rpm_Volt_Table
                    // on the next line passes M_1 first; the rest of their triples match.
                    case RamParameterType.Ign_Dwell_Map_Volt_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", ValueTypeEnum.M_1000, ValueTypeEnum.M_100, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Ign_Dwell_Rpm_Volt_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.Ign_Energy_Rpm_Map_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, "Ign_Energy_Rpm_Map_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_1)); break;
                    case RamParameterType.Ign_Startup_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Startup_Temp_Table, "Ign_Startup_Temp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_FlexFuel_Main_MAP_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainMap_Table, "Ign_FlexFuel_MainMap_Table", ValueTypeEnum.M_1000, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Ign_FlexFuel_Main_TPS_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_FlexFuel_MainTPS_Table, "Ign_FlexFuel_MainTPS_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    // Ign_MechFuel_Stages_Table closes the ignition group. Every table case that
                    // follows reads from Ajuste.FuncTables.
                    case RamParameterType.Ign_MechFuel_Stages_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MechFuel_Stages_Table, "Ign_MechFuel_Stages_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;

                    //Functions tables
                    case RamParameterType.Time_Based_RevLimiter_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1)); break;
                    // The time-based function tables share M_100 in the middle position. The rev
                    // limiter variant ends in M_1, and the retard and enrichment variants end in
                    // M_10.
                    case RamParameterType.Time_TimingRetard_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Time_Enrichment_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    // Nitro and boost control each have RPM, time and speed tables. The time
                    // versions put M_100 in the middle, while the RPM and speed versions use M_1
                    // there.
                    case RamParameterType.Nitro_RPM_Ctrl_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Nitro_Time_Ctrl_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Nitro_Speed_Ctrl_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Boost_RPM_Ctrl_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Boost_Time_Ctrl_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Boost_Speed_Ctrl_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    // Func_TwoStepSpool_Table uses M_1000 in the middle, as do the nitro
                    // enrichment MAP table, the wastegate dead time table and the PWM output MAP
                    // table.
                    case RamParameterType.Two_Step_Spool_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Nitro_TimingRetard_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Nitro_Enrichment_MAP_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Nitro_Enrichment_TPS_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.ETC_Slew_Control_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.ETC_Ref_Control_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    // There are two idle target position tables, a plain one and one for ETC. They
                    // share a triple, but they are separate enum values and separate table
                    // objects.
                    case RamParameterType.Idle_Target_Pos_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Idle_Target_Pos_ETC_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, "Func_IdleTargetPosition_ETC_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Idle_PostStart_Pos_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Idle_Target_RPM_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1)); break;
                    case RamParameterType.Idle_PostStart_RPMTable: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1)); break;
                    case RamParameterType.Gear_Retard_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    // The crankshaft and driveshaft time retard tables split into value tables
                    // ending in M_10 and RPM or speed tables ending in M_1, all with M_100 in the
                    // middle. The Sup and Inf variants are separate cases and must not be swapped.
                    case RamParameterType.CrkShf_TmrRetValue_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    case RamParameterType.CrkShf_TmrRetRPM_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1)); break;
                    case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1)); break;
                    case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1)); break;
                    case RamParameterType.DrvShf_RevLimiterRPM_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1)); break;
                    // Func_GearEnrich_Table sits between the driveshaft RPM and speed cases. Case
                    // order in a switch has no effect, so this placement does not change any
                    // buffer.
                    case RamParameterType.Gear_Enrich_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1)); break;
                    case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1)); break;
                    case RamParameterType.DrvShf_RevLimiterSpeed_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1)); break;
                    // Func_GearChangeEnrichment_Table and Gear_Change_Retard_Table further down
                    // use the same triple, M_1, M_100, M_10, yet each has its own case and table
                    // object.
                    case RamParameterType.Gear_Change_Enrichment_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Nitro_PWMBased_Enrich_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Nitro_PWMBased_Retard_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    // The three rev and speed limiter cut tables all pass M_1, M_100, M_1.
                    case RamParameterType.CrkShf_Time_RevLim_Cut: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1)); break;
                    case RamParameterType.DrvShf_Time_RevLim_Cut: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1)); break;
                    case RamParameterType.DrvShf_Time_SpdLim_Cut: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1)); break;
                    // For the wastegate target time, dead time and target RPM tables, the string
                    // passed carries a Func_ prefix that the property name lacks. The per-gear
                    // wastegate tables below repeat the property name unchanged. A search for the
                    // property name will not find these strings, and changing them changes what
                    // EcuTableGetBuffer receives.
                    case RamParameterType.Wstgt_Target_Time_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000)); break;
                    // Wstgt_DeadTime_Table is the only function table whose triple starts with
                    // M_100; it passes M_100, M_1000, M_100.
                    case RamParameterType.Wstgt_DeadTime_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", ValueTypeEnum.M_100, ValueTypeEnum.M_1000, ValueTypeEnum.M_100)); break;
                    case RamParameterType.Wstgt_Target_RPM_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.GenPWMOut_MAP_Ctrl_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, "GenPwmOut_Map_Ctrl_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1000, ValueTypeEnum.M_10)); break;
                    // There are per-gear wastegate targets for gears 1 to 6, once by time (M_100
                    // in the middle) and once by RPM (M_1 in the middle), twelve cases in all.
                    // Each gear's table is its own enum value, so one call returns one gear.
                    case RamParameterType.WstgtCtrl_Tar_G1_Time_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, "Wstgt_Target_Gear_1_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G2_Time_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, "Wstgt_Target_Gear_2_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G3_Time_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, "Wstgt_Target_Gear_3_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G4_Time_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, "Wstgt_Target_Gear_4_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G5_Time_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, "Wstgt_Target_Gear_5_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G6_Time_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, "Wstgt_Target_Gear_6_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_1000)); break;
                    // The wheelie tables start with M_10 and use M_100 in the middle; the retard
                    // variants end in M_10 and the cut variants in M_1.
                    case RamParameterType.Wheelie_Height_Tmr_Ret_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, "Wheelie_Height_Time_Retard_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Ret_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, "Wheelie_Yawrate_Time_Retard_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Wheelie_Height_Tmr_Cut_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, "Wheelie_Height_Time_Cut_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_1)); break;
                    case RamParameterType.Wheelie_YawRate_Tmr_Cut_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, "Wheelie_Yawrate_Time_Cut_Table", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_1)); break;
                    case RamParameterType.WstgtCtrl_Tar_G1_RPM_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, "Wstgt_Target_Gear_1_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G2_RPM_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, "Wstgt_Target_Gear_2_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G3_RPM_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, "Wstgt_Target_Gear_3_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G4_RPM_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, "Wstgt_Target_Gear_4_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G5_RPM_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, "Wstgt_Target_Gear_5_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.WstgtCtrl_Tar_G6_RPM_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, "Wstgt_Target_Gear_6_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1000)); break;
                    // HardCut_RPM_Table and AuxPump_Pulse_Time_Table both put M_10 in the middle;
                    // the first ends in M_1, the second in M_100.
                    case RamParameterType.HardCut_RPM_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.HardCut_RPM_Table, "HardCut_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1)); break;
                    case RamParameterType.AuxPump_Pulse_Time_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, "AuxPump_Pulse_Time_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_100)); break;
                    case RamParameterType.LineLock_PWM_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.LineLock_Press_PWM_Table, "LineLock_Press_PWM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    // MaxThrottlePos_Limit_Table uses M_100 in the middle, like the time-based
                    // tables.
                    case RamParameterType.MaxThrottlePos_Limit_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, "MaxThrottlePos_Limit_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Gear_Change_Retard_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Gear_Change_Retard_Table, "Gear_Change_Retard_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Eletro1_PWM_Duty_EngTemp_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, "Eletro1_PWM_Duty_EngTemp_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    // Traction control has three families of six tables each, by time, by RPM and
                    // by speed, eighteen cases in all. Each starts with M_10 and ends in M_10;
                    // only the middle value differs, M_100 for time and M_1 for RPM and speed.
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_1: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, "TractionCtrl_Tps_Time_1", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_2: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, "TractionCtrl_Tps_Time_2", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_3: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, "TractionCtrl_Tps_Time_3", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_4: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, "TractionCtrl_Tps_Time_4", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_5: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, "TractionCtrl_Tps_Time_5", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Time_6: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, "TractionCtrl_Tps_Time_6", ValueTypeEnum.M_10, ValueTypeEnum.M_100, ValueTypeEnum.M_10)); break;
                    // The RPM and speed families share the same triple, so only the enum value
                    // decides which of the two table objects is encoded.
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_1: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, "TractionCtrl_Tps_RPM_1", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_2: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, "TractionCtrl_Tps_RPM_2", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_3: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, "TractionCtrl_Tps_RPM_3", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_4: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, "TractionCtrl_Tps_RPM_4", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_5: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, "TractionCtrl_Tps_RPM_5", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_RPM_6: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, "TractionCtrl_Tps_RPM_6", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_1: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, "TractionCtrl_Tps_Spd_1", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_2: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, "TractionCtrl_Tps_Spd_2", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_3: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, "TractionCtrl_Tps_Spd_3", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_4: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, "TractionCtrl_Tps_Spd_4", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_5: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, "TractionCtrl_Tps_Spd_5", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Tbl_TractionCtrl_TPS_Speed_6: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, "TractionCtrl_Tps_Spd_6", ValueTypeEnum.M_10, ValueTypeEnum.M_1, ValueTypeEnum.M_10)); break;
                    // The flex fuel wastegate, PWM and max pressure alert tables close the
                    // function group. The wastegate and alert tables end in M_1000, the PWM table
                    // in M_10.
                    case RamParameterType.FlexFuel_WsgtControl_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_Wsgt_Table, "FlexFuel_Wsgt_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000)); break;
                    case RamParameterType.FlexFuel_GenPWM_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.FlexFuel_GenPwm_Table, "FlexFuel_GenPwm_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_10)); break;
                    case RamParameterType.Alerts_FlexFuel_MaxP_Table: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.Alerts_FlexFuel_MaxPress_Table, "Alerts_FlexFuel_MaxPress_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_10, ValueTypeEnum.M_1000)); break;

                    //Leds config
                    case RamParameterType.LedsConfig: encodedPar.Add(LedsConfigGetBuffer()); break;
                    // The LED bar color and RPM tables pass M_1 in all three positions. LedsConfig
                    // on the line above uses its own parameterless getter instead of
                    // EcuTableGetBuffer.
                    case RamParameterType.LedBar_Color_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1)); break;
                    case RamParameterType.LedBar_RPM_Tbl: encodedPar.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", ValueTypeEnum.M_1, ValueTypeEnum.M_1, ValueTypeEnum.M_1)); break;

                    //Security
                    case RamParameterType.SecurityConfig: encodedPar.Add(SecurityConfigGetBuffer()); break;

                    //Datalogger settings
                    case RamParameterType.FTManager_DataloggerSettings: encodedPar.Add(DataloggerFTManagerSettingsGetBuffer()); break;

                    // Any RamParameterType without a case reaches default, including values this
                    // converter does not encode. The method then returns null rather than an empty
                    // ByteArray or an exception, so callers must check for null before using the
                    // result.
                    default:
                        // The ByteArray created at the start is dropped here, so an unknown type
                        // never produces an empty buffer; null is the only signal.
                        encodedPar = null;
                        break;
                }                
            }
            catch (Exception ex)
            {
                // The wrapper keeps the original exception as InnerException, so the failing
                // getter's exception type and stack trace stay available, and the message only
                // adds the parameter's name. For an enum value with no named member, ToString
                // yields its number instead of a name.
                Exception exn = new Exception("GetBuffer error in " + ramParameter.ToString(), ex);
                // Because a new base Exception is thrown, callers see only that type. Code that
                // wants to react to, for example, an OverflowException from the Int16 conversions
                // must inspect InnerException.
                throw exn;
            }            

            // This line is reached either with a buffer holding what the chosen case appended, or
            // with null from default; the exception path never gets here.
            return encodedPar;
        }
    }    
}
