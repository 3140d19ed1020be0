/*
 * Builds the byte payload for one RAM parameter of the current adjustment, chosen by a
 * RamParameterType value. GetBuffer creates an empty ByteArray, runs exactly one switch branch and
 * adds to it what a helper produces: a config helper for engine, outputs, input sensors,
 * interface, CAN, sensor settings, datalogger and LEDs; EcuTableGetBuffer for each lookup table;
 * or an inline Int16 for the three fast-adjust values. Every branch reads its data from Ajuste,
 * reached here without qualification, so the result reflects what that object holds at the moment
 * of the call. Parameter types with no case yield null instead of a buffer.
 */
using System;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_136 : IConverter
    {
        #region Public methods
        /// <summary>
        /// Returns a new buffer for the given parameter, or null when the type has no case. The
        /// method keeps no state between calls, so two calls with unchanged Ajuste make the same
        /// helper calls with the same arguments. Callers have to test for null before use, because
        /// the default branch replaces the buffer instead of returning it empty.
        /// </summary>
        public ByteArray GetBuffer(RamParameterType ramParameter)
        {
            // Created on every call and filled by whichever branch runs, so each caller receives
            // its own instance and no buffer is shared between calls.
            var buffer = new ByteArray();

            // Each case ends with break and none falls through, so exactly one branch runs. A
            // value matching no label, including an integer cast to the enum outside its named
            // members, goes to default.
            switch (ramParameter)
            {

                #region Config
                case RamParameterType.EngineConfig:
                    // ConfigGetBuffer takes no argument, so which engine settings it writes is
                    // decided inside that helper, not here.
                    buffer.Add(ConfigGetBuffer());
                    break;

                // One request packs all thirty-two output sensor blocks into a single buffer. The
                // calls run A1 to A8, B1 to B8, C1 to C4, then A9 to A16 and C5 to C8, so each
                // block's place in the result follows this call order, not alphabetical or numeric
                // order. Inserting, removing or reordering a line moves every later block to a
                // different offset in the buffer.
                case RamParameterType.OutputConfig:
                    // Each call passes the sensor object and a string label equal to its property
                    // name. The label is a literal, so renaming a property in IOSensors does not
                    // update it, and the two must be kept in step by hand.
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A1, "Config_A1"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A2, "Config_A2"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A3, "Config_A3"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A4, "Config_A4"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A5, "Config_A5"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A6, "Config_A6"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A7, "Config_A7"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A8, "Config_A8"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B1, "Config_B1"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B2, "Config_B2"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B3, "Config_B3"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B4, "Config_B4"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B5, "Config_B5"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B6, "Config_B6"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B7, "Config_B7"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_B8, "Config_B8"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C1, "Config_C1"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C2, "Config_C2"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C3, "Config_C3"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C4, "Config_C4"));
                    // A9 to A16 follow C1 to C4 instead of A8, so counting from 1 they take
                    // positions 21 to 28 in the combined buffer, between C4 at position 20 and C5
                    // at position 29.
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A9, "Config_A9"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A10, "Config_A10"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A11, "Config_A11"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A12, "Config_A12"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A13, "Config_A13"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A14, "Config_A14"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A15, "Config_A15"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_A16, "Config_A16"));
                    // C5 to C8 close the list as blocks 29 to 32. An output added after C8 would
                    // become block 33 without moving any earlier block.
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C5, "Config_C5"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C6, "Config_C6"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C7, "Config_C7"));
                    buffer.Add(OutSensorGetBuffer(Ajuste.IOSensors.Config_C8, "Config_C8"));
                  
                    break;

                // Input sensors are requested one at a time. Each of the twenty SensorNConfig
                // cases builds a buffer holding a single InSensorGetBuffer block for Config_In_N,
                // unlike OutputConfig, which bundles every output. The number in the enum name
                // matches the number in the property and in the label for every N from 1 to 20.
                case RamParameterType.Sensor1Config:
                    // Like the output calls, it passes the sensor object and a literal label
                    // matching the property name. A new SensorNConfig case therefore needs both a
                    // new property reference and its own matching string.
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_1, "Config_In_1"));
                    break;

                case RamParameterType.Sensor2Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_2, "Config_In_2"));
                    break;

                case RamParameterType.Sensor3Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_3, "Config_In_3"));
                    break;

                case RamParameterType.Sensor4Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_4, "Config_In_4"));
                    break;

                case RamParameterType.Sensor5Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_5, "Config_In_5"));
                    break;

                case RamParameterType.Sensor6Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_6, "Config_In_6"));
                    break;

                case RamParameterType.Sensor7Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_7, "Config_In_7"));
                    break;

                case RamParameterType.Sensor8Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_8, "Config_In_8"));
                    break;

                case RamParameterType.Sensor9Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_9, "Config_In_9"));
                    break;

                case RamParameterType.Sensor10Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_10, "Config_In_10"));
                    break;

                case RamParameterType.Sensor11Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_11, "Config_In_11"));
                    break;

                case RamParameterType.Sensor12Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_12, "Config_In_12"));
                    break;

                case RamParameterType.Sensor13Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_13, "Config_In_13"));
                    break;

                case RamParameterType.Sensor14Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_14, "Config_In_14"));
                    break;

                case RamParameterType.Sensor15Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_15, "Config_In_15"));
                    break;

                case RamParameterType.Sensor16Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_16, "Config_In_16"));
                    break;

                case RamParameterType.Sensor17Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_17, "Config_In_17"));
                    break;

                case RamParameterType.Sensor18Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_18, "Config_In_18"));
                    break;

                case RamParameterType.Sensor19Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_19, "Config_In_19"));
                    break;

                case RamParameterType.Sensor20Config:
                    buffer.Add(InSensorGetBuffer(Ajuste.IOSensors.Config_In_20, "Config_In_20"));
                    break;

                // Interface, CAN and sensor settings are each built by a no-argument helper, as
                // EngineConfig is, so these branches only choose which helper fills the buffer.
                case RamParameterType.InterfaceConfig:
                    buffer.Add(InterfaceGetBuffer());
                    break;

                case RamParameterType.CanSettings:
                    buffer.Add(CanSettingsGetBuffer());
                    break;

                case RamParameterType.SensorsSettings:
                    buffer.Add(SensorsSettingsGetBuffer());
                    break;

                // LogConfig goes through DataloggerGetBuffer, a different helper from
                // DataloggerFTManagerSettingsGetBuffer used for FTManager_DataloggerSettings
                // below, so the two datalogger types share no serializer here.
                case RamParameterType.LogConfig:
                    buffer.Add(DataloggerGetBuffer());
                    break;
                #endregion

                #region Inj Functions

                // The fast-adjust values are the only parameters in this method not handed to a
                // helper. Each one is encoded inline as a single signed 16-bit count of tenths.
                case RamParameterType.InjFastAdjustA:
                    // Dividing by 0.1 turns the value into tenths. Convert.ToInt16 rounds to the
                    // nearest integer instead of truncating, which absorbs the binary error in
                    // 0.1: 1.5 divides to about 15 and is stored as 15, and -2.3 becomes -23. A
                    // quotient exactly halfway between two integers rounds to the even one. A
                    // value whose tenths round outside -32768 to 32767, for example 3300.0 giving
                    // 33000, makes Convert.ToInt16 throw OverflowException, and GetBuffer then
                    // throws instead of returning.
                    buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_A / 0.1));
                    break;

                // Inj_FastAdjust_B uses the same encoding as A: tenths, rounded to an Int16, with
                // the same overflow limit.
                case RamParameterType.InjFastAdjustB:
                    buffer.Add(Convert.ToInt16(Ajuste.InjTables.Inj_FastAdjust_B / 0.1));
                    break;

                #endregion

                #region Ign Functions

                // Ign_FastAdjust uses the same tenths encoding, so -4.0 divides to about -40 and
                // is stored as -40.
                case RamParameterType.IgnFastAdjust:
                    buffer.Add(Convert.ToInt16(Ajuste.IgnTables.Ign_FastAdjust / 0.1));
                    break;


                #endregion

                #region Tables

                #region Injection

                // Each table branch calls EcuTableGetBuffer with the table, a literal label and
                // three ValueTypeEnum values taken from M_1, M_10, M_100 and M_1000. Apart from
                // the table and its label, these three values are the only input chosen per case,
                // so a case copied for a new table needs all three chosen again. All three
                // parameters share one enum type, so arguments passed in the wrong order still
                // compile. The legacy MAP tables here pass M_1, M_1000, M_1000.
                case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The TPS tables differ from the MAP tables only in the second value, M_10 instead
                // of M_1000. This holds for every MAP and TPS pair in this switch, in injection,
                // lambda, lambda limits, ignition, rotary split and nitro enrichment alike.
                case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;

                // M_1, M_1, M_10 is also used by Inj_Fase, Inj_CylinderTrim_RPM_Table,
                // Ign_Main_RPM_Table_Legacy, Ign_CylinderTrim_Table, Ign_ProN_Tbl,
                // Inj_ProN_Cylinder_Tbl, Nitro_RPM_Ctrl_Table, Boost_RPM_Ctrl_Table, both speed
                // control tables and Gear_Retard_Table.
                case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                // The non-legacy main MAP tables pass exactly the values of their legacy
                // counterparts above but read different properties, such as Inj_MainMap_A_Table
                // instead of Inj_MainMapTable_A_Legacy. The legacy and current parameter types
                // therefore use the same values on separate data.
                case RamParameterType.Inj_Main_MAP_TableA:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Main_MAP_TableB:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Main_TPS_TableA:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Main_TPS_TableB:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;

                // Inj_TPSIdle_Table passes M_1 in the middle where the main TPS tables pass M_10,
                // while keeping M_1000 last. Copying a main TPS case here would change that middle
                // value.
                case RamParameterType.Inj_TPSIdle_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The auxiliary injection tables end in M_10 where the main injection tables end
                // in M_1000, so the last value separates the two families even when the first two
                // match.
                case RamParameterType.Inj_Aux_MAP_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_Aux_TPS_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_Aux_EngineTemp_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_Aux_AirTemp_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                // The only table in the injection group whose last value is M_1.
                case RamParameterType.Inj_FirstPulse_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.Inj_EngineStart_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                // The first branch whose first value is not M_1. It passes M_10, M_1, M_10,
                // swapping the first two values of the engine-start table just above.
                case RamParameterType.Inj_Enrich_PostStart_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_CylinderTrim_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_CylinderTrim_MAP_Table:
                    // The MAP trim table puts M_1000 first where the RPM trim table above puts
                    // M_1. This pair differs in the first value, unlike the MAP and TPS pairs,
                    // which differ in the second.
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;


                // The fast and decay pulse tables share M_10, M_1, M_1000, so these two branches
                // differ only in the table and label they pass.
                case RamParameterType.Inj_FastInjectPulse_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_DecayInjectPulse_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;


                // Among injection and lambda tables, M_100 in the middle appears only in these
                // dead-time tables and in Inj_Lambda_Time_Tbl and Inj_Lambda_Time_Limits_Tbl.
                case RamParameterType.Inj_DeadTime_TableA:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_DeadTime_TableB:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Fase:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_Fase, "Inj_Fase", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                #endregion

                #region Lambda

                // The lambda target tables by MAP and TPS end in M_1000 like the main injection
                // tables, while the lambda limit tables that follow end in M_10.
                case RamParameterType.Inj_Map_Lambda_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_MapLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Tps_Lambda_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_Lambda_Time_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                // Inj_Lambda_Time_Tbl and this time-stage table both end in M_1000 but put M_100
                // in different places: second for the time table, first here.
                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                #endregion

                #region ProNitro

                // The ProNitro group reads from three containers: InjTables for the injection
                // tables, IgnTables for Ign_ProN_Tbl and FuncTables for the stage and cut-off
                // tables. The region groups cases by feature, not by where their data lives.
                case RamParameterType.Inj_ProN_TableA:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Inj_ProN_Press_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Inj_ProN_Cylinder_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_ProN_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                // The stage time table and both cut-off tables use M_1, M_1, M_100, while the
                // stage RPM table below passes M_1 in all three places.
                case RamParameterType.ProN_Stages_Time_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;

                case RamParameterType.ProN_Stages_RPM_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.ProNitro_Inj_Off_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;

                case RamParameterType.ProNitro_Ign_Off_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100));
                    break;

                #endregion

                #region Ignition

                // The Legacy ignition tables mirror their current counterparts:
                // Ign_Aux_MAP_Table_Legacy and Ign_Aux_MAP_Table pass the same values, as do the
                // two auxiliary TPS tables. The Legacy suffix changes only which property is read.
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                // The ignition MAP and TPS tables end in M_10, unlike the main injection MAP and
                // TPS tables, which end in M_1000. The ignition temperature tables share M_1,
                // M_10, M_10 with their injection counterparts.
                case RamParameterType.Ign_Main_MAP_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Main_TPS_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Aux_MAP_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Aux_TPS_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Aux_EngineTemp_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Aux_AirTemp_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_CylinderTrim_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                // Ign_Dwell_Table uses M_1, M_100, M_1000, the same values as the injector
                // dead-time tables. The coil dwell tables below differ from each other only in the
                // first value, M_1000 for MAP voltage and M_1 for RPM voltage.
                case RamParameterType.Ign_Dwell_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The rotary split tables follow the ignition MAP and TPS pattern exactly: M_1000
                // or M_10 in the middle and M_10 last.
                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;



                #endregion

                #region IgnCoil

                case RamParameterType.Ign_Dwell_Map_Volt_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;


                #endregion

                #region functions

                // The time-based function tables put M_100 in the middle. The rev limiter ends in
                // M_1, while the retard and enrichment tables end in M_10.
                case RamParameterType.Time_Based_RevLimiter_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.Time_TimingRetard_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Time_Enrichment_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                // The nitro and boost controls come as RPM, time and speed tables with the same
                // values across both features: RPM and speed use M_1, M_1, M_10, and time uses
                // M_1, M_100, M_10.
                case RamParameterType.Nitro_RPM_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Nitro_Time_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Nitro_Speed_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Boost_RPM_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Boost_Time_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Boost_Speed_Ctrl_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;


                case RamParameterType.Two_Step_Spool_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Nitro_TimingRetard_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.ETC_Slew_Control_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.ETC_Ref_Control_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                // Idle_Target_Pos_Table passes M_10 in the middle and Idle_PostStart_Pos_Table
                // passes M_1. The idle RPM tables end in M_1 instead of M_10, and the post-start
                // RPM table uses M_1 in all three places.
                case RamParameterType.Idle_Target_Pos_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Idle_PostStart_Pos_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Idle_Target_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.Idle_PostStart_RPMTable:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.Gear_Retard_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                // Every crankshaft and driveshaft time table puts M_100 in the middle. The Value
                // tables end in M_10, and the RPM, speed, rev-limiter and cut tables end in M_1.
                // Sup and Inf variants of one table pass the same values.
                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                // Gear_Enrich_Table sits among the driveshaft cases but uses M_1, M_1, M_10, as
                // Gear_Retard_Table does, not the M_100 pattern around it.
                // Gear_Change_Enrichment_Table below does put M_100 in the middle.
                case RamParameterType.Gear_Enrich_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.Gear_Change_Enrichment_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10));
                    break;

                // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10));
                    break;

                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1));
                    break;



                #endregion


                #region WastegateTables


                // The wastegate cases read properties without the Func_ prefix but pass labels
                // that add it, such as "Func_Wstgt_Target_Time_Table" for Wstgt_Target_Time_Table.
                // Everywhere else in this switch the label equals the property name, so for these
                // five cases it cannot be copied from the property.
                case RamParameterType.Wstgt_Target_Time_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;

                // The gear RPM and plain RPM target tables use M_1, M_1, M_1000, and the two time
                // target tables put M_100 in the middle. All four wastegate target tables end in
                // M_1000.
                case RamParameterType.Wstgt_Target_Gear_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_RPM_Table, "Func_Wstgt_Target_Gear_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                case RamParameterType.Wstgt_Target_Gear_Time_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_Gear_Time_Table, "Func_Wstgt_Target_Gear_Time_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000));
                    break;
                // Its values M_100, M_1000, M_100 appear in no other case of this switch.
                case RamParameterType.Wstgt_DeadTime_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100));
                    break;

                case RamParameterType.Wstgt_Target_RPM_Table:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000));
                    break;

                #endregion


                #region LedBarTables

                // LED configuration is a helper-built block. The LED colour and RPM tables pass
                // M_1 in all three places, which elsewhere only Func_ProNitroStagesRPM_Table and
                // Func_IdlePostStartRPM_Table do.
                case RamParameterType.LedsConfig:
                    buffer.Add(LedsConfigGetBuffer());
                    break;

                case RamParameterType.LedBar_Color_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;

                case RamParameterType.LedBar_RPM_Tbl:
                    buffer.Add(EcuTableGetBuffer(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1));
                    break;


                #endregion

                #region FTManager_Datalogger

                // Built by its own no-argument helper, separate from the LogConfig serializer, so
                // the two datalogger types can change independently.
                case RamParameterType.FTManager_DataloggerSettings:
                    buffer.Add(DataloggerFTManagerSettingsGetBuffer());
                    break;


                #endregion

                #endregion

                // Any type without a case, even one defined in RamParameterType, returns null
                // instead of an empty buffer or an exception, so null and an empty ByteArray mean
                // different things to the caller. Assigning null drops the ByteArray created at
                // the start.
                default:
                    buffer = null;
                    break;
            }
            
            // One return serves every branch: a filled buffer, or null from default. Exceptions
            // from the helpers or from Convert.ToInt16 propagate out, so a failure never returns a
            // partly filled buffer.
            return buffer;
        }

        #endregion
    }
}
