/*
 * Copies a block of data read from the ECU into the in-memory adjustment settings, with the
 * block's RamParameterType deciding where it goes. SetData is one switch with four kinds of case.
 * Whole configuration blocks go to their own helpers (ConfigSetData, InterfaceSetData,
 * DataloggerSetData and others). The output block is cut into fixed-size slices, one per output.
 * Fast-adjust values are read as one short and scaled. Table blocks go to EcuTableSetData along
 * with the target table, a label string and three ValueType arguments. Every target written
 * directly here hangs off Ajuste, and SetData keeps no state between calls beyond what those
 * targets hold.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;
using InOutSensors = FTManager_Bll.FTAdjust.IOSensors.InOutSensors;
using ValueType = FTManager_Bll.FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    /// <summary>
    /// Set applicable data in the settings, as read from the ECU.
    /// </summary>
    public partial class Converter_137 : IConverter
    {
        #region SETTERS

        /// <summary>
        /// Set RAM settings, as returned from ECU.
        /// </summary>
        /// <param name="ramParameter">RAM parameter.</param>
        /// <param name="buffer">Buffer containing data.</param>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // The switch has no default branch, so a RamParameterType with no case below returns
            // without touching any setting and without raising an error. Adding a new parameter
            // type therefore needs a matching case here, or data read for it is silently dropped.
            // Each case ends in break, so exactly one target is written per call.
            switch (ramParameter)
            {
                #region Configurations

                // The whole engine configuration block goes to ConfigSetData unsliced; that helper
                // is responsible for reading the layout of the buffer.
                case RamParameterType.EngineConfig:
                    ConfigSetData(buffer);
                    break;

                // The output block is not passed whole: it is cut into consecutive slices of
                // InOutSensors.SENSOR_OUT_SIZE bytes, one per output, in the order of the calls
                // below.
                case RamParameterType.OutputConfig:
                    // cidx is the running read position inside the output buffer. It starts at 0
                    // and is passed by ref to every SubArrayFromRefIdx call, which is what lets
                    // each call take the slice after the previous one instead of rereading the
                    // start.
                    var cidx = 0;
                    // The first eight slices go to outputs A1 to A8. The string is the label
                    // passed with each output and matches the property name in every output case
                    // of this block.
                    OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));

                    // The B group (B1 to B8) follows straight after A8. With 8 slices already
                    // taken, B1 begins at 8 × SENSOR_OUT_SIZE into the buffer.
                    OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));

                    // Only C1 to C4 come here. The remaining C outputs are read at the very end of
                    // the block, after A9 to A16.
                    OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));

                    // A9 to A16 are not next to A1 to A8 in the buffer. They follow C4, so A9 is
                    // the 21st slice and begins at 20 × SENSOR_OUT_SIZE (8 A + 8 B + 4 C before
                    // it). Moving these lines up to join the first A group would shift every later
                    // output onto the wrong bytes.
                    OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));

                    // C5 to C8 are the last four slices, bringing the total to 32 outputs (8 + 8 +
                    // 4 + 8 + 4). A buffer shorter than 32 × SENSOR_OUT_SIZE bytes cannot fill
                    // them all; what happens then depends on SubArrayFromRefIdx.
                    OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref cidx, InOutSensors.SENSOR_OUT_SIZE));

                    // Leaving the case here means no further bytes of the output buffer are read.
                    // Anything after the 32nd slice is ignored.
                    break;

                // Unlike the outputs, each input sensor arrives as its own RamParameterType with
                // its own buffer. The whole buffer goes to InSensorSetData without slicing, and
                // the sensor number in the case maps one-to-one onto Config_In_N.
                case RamParameterType.Sensor1Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                    break;

                // Same pattern as sensor 1: one case per input, twenty in all (Sensor1Config to
                // Sensor20Config). To add an input, add both a case and a matching Config_In
                // property and label.
                case RamParameterType.Sensor2Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
                    break;

                case RamParameterType.Sensor3Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
                    break;

                case RamParameterType.Sensor4Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
                    break;

                case RamParameterType.Sensor5Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
                    break;

                case RamParameterType.Sensor6Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
                    break;

                case RamParameterType.Sensor7Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
                    break;

                case RamParameterType.Sensor8Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
                    break;

                case RamParameterType.Sensor9Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
                    break;

                // From sensor 10 up the labels keep the plain number with no zero padding, for
                // example "Config_In_10", the same as the property names.
                case RamParameterType.Sensor10Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                    break;

                case RamParameterType.Sensor11Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                    break;

                case RamParameterType.Sensor12Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer);
                    break;

                case RamParameterType.Sensor13Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer);
                    break;

                case RamParameterType.Sensor14Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer);
                    break;

                case RamParameterType.Sensor15Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer);
                    break;

                case RamParameterType.Sensor16Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer);
                    break;

                case RamParameterType.Sensor17Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer);
                    break;

                case RamParameterType.Sensor18Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer);
                    break;

                case RamParameterType.Sensor19Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer);
                    break;

                // Sensor20Config is the last input handled. A higher sensor number would fall
                // through the switch and be ignored.
                case RamParameterType.Sensor20Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                    break;

                // The interface, CAN, sensor-settings and log configuration blocks each go whole
                // to their own helper. None of them is sliced here.
                case RamParameterType.InterfaceConfig:
                    InterfaceSetData(buffer);
                    break;

                case RamParameterType.CanSettings:
                    CanSettingsSetData(buffer);
                    break;

                case RamParameterType.SensorsSettings:
                    SensorsSettingsSetData(buffer);
                    break;

                // LogConfig goes to DataloggerSetData. The FTManager_DataloggerSettings block near
                // the end of the switch goes to a different helper,
                // DataloggerFTManagerSettingsSetData, so the two are filled independently.
                case RamParameterType.LogConfig:
                    DataloggerSetData(buffer);
                    break;

                #endregion Configurations

                #region Injections

                // The fast-adjust value is the short read from the buffer times 0.1. A raw 125
                // becomes 12.5 and a raw -30 becomes -3.0, so the stored value keeps one decimal
                // place of the ECU's integer.
                case RamParameterType.InjFastAdjustA:
                    Ajuste.InjTables.Inj_FastAdjust_A = buffer.ToShort() * 0.1;
                    break;

                // Bank B uses the same short × 0.1 scaling as bank A, so raw 50 is stored as 5.0.
                case RamParameterType.InjFastAdjustB:
                    Ajuste.InjTables.Inj_FastAdjust_B = buffer.ToShort() * 0.1;
                    break;

                // From here on, most cases pass a target table, a label and three ValueType
                // arguments to EcuTableSetData. The three ValueType arguments are chosen per
                // table, and the same triple here (M_1, M_1000, M_1000) is used for the new
                // Inj_Main_MAP tables further down.
                case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", buffer, ValueType.M_1, ValueType.M_1000, ValueType.M_1000);
                    break;

                case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", buffer, ValueType.M_1, ValueType.M_1000, ValueType.M_1000);
                    break;

                // The legacy TPS main tables use M_1, M_10, M_1000. Only the second argument
                // differs from the MAP tables, and the new TPS tables below reuse this triple.
                case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_1000);
                    break;

                case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_1000);
                    break;

                // This is the only legacy injection table keyed by RPM. It takes M_1, M_1, M_10,
                // the same triple as the RPM-based cylinder trim and phase tables.
                case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_10);
                    break;

                // The current main MAP tables are written to properties separate from the legacy
                // ones (Inj_MainMap_A_Table versus Inj_MainMapTable_A_Legacy). Reading one kind
                // never overwrites the other.
                case RamParameterType.Inj_Main_MAP_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", buffer, ValueType.M_1, ValueType.M_1000, ValueType.M_1000);
                    break;

                case RamParameterType.Inj_Main_MAP_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", buffer, ValueType.M_1, ValueType.M_1000, ValueType.M_1000);
                    break;

                case RamParameterType.Inj_Main_TPS_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_1000);
                    break;

                case RamParameterType.Inj_Main_TPS_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_1000);
                    break;

                // The idle TPS table uses M_1 for both of its first two arguments while keeping
                // M_1000 last, unlike the main TPS tables' M_10 in second place.
                case RamParameterType.Inj_TPSIdle_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_1000);
                    break;

                // The auxiliary MAP table shares the M_1000 second argument with the main MAP
                // tables but takes M_10 last instead of M_1000.
                case RamParameterType.Inj_Aux_MAP_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", buffer, ValueType.M_1, ValueType.M_1000, ValueType.M_10);
                    break;

                case RamParameterType.Inj_Aux_TPS_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                case RamParameterType.Inj_Aux_EngineTemp_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                case RamParameterType.Inj_Aux_AirTemp_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                // The property and label are both spelled "Inj_FirtPulse_Table", which differs
                // from the enum's FirstPulse. Searches for one spelling will not find the other.
                // This table takes M_1 as its third ValueType.
                case RamParameterType.Inj_FirstPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_1);
                    break;

                case RamParameterType.Inj_EngineStart_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                // This table and the fast and decay pulse tables below are the injection tables
                // that put something other than M_1 first (here M_10), so their first ValueType
                // cannot be copied from a neighbouring case.
                case RamParameterType.Inj_Enrich_PostStart_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", buffer, ValueType.M_10, ValueType.M_1, ValueType.M_10);
                    break;

                case RamParameterType.Inj_CylinderTrim_RPM_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_10);
                    break;

                // The MAP cylinder trim takes M_1000 first and M_1 second, the reverse placement
                // of most MAP tables, where M_1000 sits second. Copying a triple from another MAP
                // case would give the wrong order.
                case RamParameterType.Inj_CylinderTrim_MAP_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", buffer, ValueType.M_1000, ValueType.M_1, ValueType.M_10);
                    break;

                // The fast and decay pulse tables share M_10, M_1, M_1000.
                case RamParameterType.Inj_FastInjectPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", buffer, ValueType.M_10, ValueType.M_1, ValueType.M_1000);
                    break;

                case RamParameterType.Inj_DecayInjectPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", buffer, ValueType.M_10, ValueType.M_1, ValueType.M_1000);
                    break;

                // Both dead-time banks use M_100 as the second argument, which appears here and in
                // the lambda time tables but not in the main fuel tables.
                case RamParameterType.Inj_DeadTime_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1000);
                    break;

                case RamParameterType.Inj_DeadTime_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1000);
                    break;

                // Inj_Fase is a table passed to EcuTableSetData like the others, with the same
                // M_1, M_1, M_10 triple as the RPM-based tables.
                case RamParameterType.Inj_Fase:
                    EcuTableSetData(Ajuste.InjTables.Inj_Fase, "Inj_Fase", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_10);
                    break;

                // The label "Inj_Map_Lambda_Table" is not spelled the same as the property
                // Inj_MapLambda_Table. The two are separate arguments, so renaming the property
                // does not change the label.
                case RamParameterType.Inj_Map_Lambda_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_Map_Lambda_Table", buffer, ValueType.M_1, ValueType.M_1000, ValueType.M_1000);
                    break;

                case RamParameterType.Inj_Tps_Lambda_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_1000);
                    break;

                // The lambda limit tables end in M_10 while the lambda target tables above end in
                // M_1000, even where the second argument is the same.
                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", buffer, ValueType.M_1, ValueType.M_1000, ValueType.M_10);
                    break;

                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                // The time-based lambda tables use M_100 in second place, matching the dead-time
                // tables.
                case RamParameterType.Inj_Lambda_Time_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1000);
                    break;

                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_1000);
                    break;

                // The time-stage table is the only injection table with M_100 first. The RPM-stage
                // table just above puts M_1 there.
                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", buffer, ValueType.M_100, ValueType.M_1, ValueType.M_1000);
                    break;

                case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, "Inj_LambdaTimeLimits_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_10);
                    break;

                // The ProN injection tables stay in InjTables. The ignition and stage tables that
                // follow are written elsewhere.
                case RamParameterType.Inj_ProN_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_1000);
                    break;

                case RamParameterType.Inj_ProN_Press_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                case RamParameterType.Inj_ProN_Cylinder_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_10);
                    break;

                    #endregion Injections

                    #region Ignition

                // Only the first case in this region writes to IgnTables. The four cases after it
                // write to FuncTables, so the region name does not say where the data lands; the
                // target in each call does.
                case RamParameterType.Ign_ProN_Tbl:
                    EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_10);
                    break;

                // The stages time table uses M_1, M_1, M_100. The stages RPM table next uses M_1
                // for all three, the same triple as the LED bar tables.
                case RamParameterType.ProN_Stages_Time_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_100);
                    break;

                case RamParameterType.ProN_Stages_RPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_1);
                    break;

                // The injection-off and ignition-off tables share M_1, M_1, M_100 and write to
                // FuncTables.
                case RamParameterType.ProNitro_Inj_Off_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_100);
                    break;

                case RamParameterType.ProNitro_Ign_Off_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_100);
                    break;

                // Ignition fast adjust uses the same short × 0.1 scaling as the injection fast
                // adjusts: a raw 25 is stored as 2.5 and a raw -15 as -1.5.
                case RamParameterType.IgnFastAdjust:
                    Ajuste.IgnTables.Ign_FastAdjust = buffer.ToShort() * 0.1;
                    break;

                // The legacy ignition tables write to properties separate from the current ones
                // below. Each table uses the same triple as its current counterpart keyed the same
                // way (MAP with M_1000 second, TPS with M_10 second).
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_10);
                    break;

                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", buffer, ValueType.M_1, ValueType.M_1000, ValueType.M_10);
                    break;

                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                // Every MAP-keyed ignition table here ends in M_10 with M_1000 second, while the
                // fuel MAP tables end in M_1000.
                case RamParameterType.Ign_Main_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", buffer, ValueType.M_1, ValueType.M_1000, ValueType.M_10);
                    break;

                case RamParameterType.Ign_Main_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                case RamParameterType.Ign_Aux_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", buffer, ValueType.M_1, ValueType.M_1000, ValueType.M_10);
                    break;

                case RamParameterType.Ign_Aux_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                case RamParameterType.Ign_Aux_EngineTemp_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                case RamParameterType.Ign_Aux_AirTemp_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                case RamParameterType.Ign_CylinderTrim_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_10);
                    break;

                // The dwell table ends in M_1000 and uses M_100 second, unlike the other ignition
                // tables, which end in M_10.
                case RamParameterType.Ign_Dwell_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1000);
                    break;

                // The rotary split tables follow the main ignition pattern: the MAP version takes
                // M_1000 second and the TPS version M_10 second, both ending in M_10.
                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", buffer, ValueType.M_1, ValueType.M_1000, ValueType.M_10);
                    break;

                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                // The MAP/voltage dwell table is the only ignition table with M_1000 first. Its
                // RPM counterpart below puts M_1 there and keeps the rest the same.
                case RamParameterType.Ign_Dwell_Map_Volt_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, "Ign_Dwell_Map_Volt_Table", buffer, ValueType.M_1000, ValueType.M_100, ValueType.M_1000);
                    break;

                case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, "Ign_Dwell_Rpm_Volt_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1000);
                    break;

                    #endregion Ignition

                    #region FunctionTables

                // The function tables write to FuncTables. The time-based ones use M_100 as the
                // second argument, and here the rev limiter ends in M_1 while the retard and
                // enrichment tables end in M_10.
                case RamParameterType.Time_Based_RevLimiter_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1);
                    break;

                case RamParameterType.Time_TimingRetard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_10);
                    break;

                case RamParameterType.Time_Enrichment_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_10);
                    break;

                // The nitrous and boost control tables come in RPM, speed and time versions. RPM
                // and speed use M_1, M_1, M_10. The time version swaps the second argument to
                // M_100.
                case RamParameterType.Nitro_RPM_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_10);
                    break;

                case RamParameterType.Nitro_Speed_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_10);
                    break;

                case RamParameterType.Nitro_Time_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_10);
                    break;

                case RamParameterType.Boost_RPM_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_10);
                    break;

                case RamParameterType.Boost_Speed_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_10);
                    break;

                case RamParameterType.Boost_Time_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_10);
                    break;

                // The two-step spool table takes M_1000 second, like the nitrous MAP enrichment
                // table a few cases below.
                case RamParameterType.Two_Step_Spool_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", buffer, ValueType.M_1, ValueType.M_1000, ValueType.M_10);
                    break;

                case RamParameterType.Nitro_TimingRetard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_10);
                    break;

                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", buffer, ValueType.M_1, ValueType.M_1000, ValueType.M_10);
                    break;

                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                // The ETC slew and reference tables, and the idle target position table, all use
                // M_1, M_10, M_10.
                case RamParameterType.ETC_Slew_Control_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                case RamParameterType.ETC_Ref_Control_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                case RamParameterType.Idle_Target_Pos_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                case RamParameterType.Idle_PostStart_Pos_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_10);
                    break;

                // The idle target RPM table ends in M_1 with M_10 second. The post-start RPM table
                // next uses M_1 for all three, so the two RPM tables are not interchangeable.
                case RamParameterType.Idle_Target_RPM_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_1);
                    break;

                case RamParameterType.Idle_PostStart_RPMTable:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_1);
                    break;

                case RamParameterType.Gear_Retard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_10);
                    break;

                // The crankshaft and driveshaft time retard tables share M_100 as the second
                // argument. The value tables end in M_10 and the RPM, speed, rev-limiter and cut
                // tables end in M_1.
                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_10);
                    break;

                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1);
                    break;

                // Sup and Inf are separate tables with separate properties. Each case fills only
                // one of them, so both must be read for a complete pair.
                case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_10);
                    break;

                case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_10);
                    break;

                case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1);
                    break;

                case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1);
                    break;

                case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1);
                    break;

                // Gear enrichment uses the same M_1, M_1, M_10 triple as gear retard above. Gear
                // change enrichment further down uses M_100 second instead.
                case RamParameterType.Gear_Enrich_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_10);
                    break;

                case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1);
                    break;

                case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1);
                    break;

                case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1);
                    break;

                case RamParameterType.Gear_Change_Enrichment_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_10);
                    break;

                // The PWM-based nitrous enrichment and retard tables share M_1, M_10, M_10.
                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", buffer, ValueType.M_1, ValueType.M_10, ValueType.M_10);
                    break;

                // The three cut tables (crankshaft rev limiter, driveshaft rev limiter, driveshaft
                // speed limiter) all use M_1, M_100, M_1.
                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1);
                    break;

                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1);
                    break;

                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1);
                    break;

                // The Wstgt properties have no Func_ prefix, but their labels do, for example
                // "Func_Wstgt_Target_Time_Table". Label and property are passed separately and can
                // be changed separately.
                case RamParameterType.Wstgt_Target_Time_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1000);
                    break;

                case RamParameterType.Wstgt_Target_Gear_RPM_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_RPM_Table, "Func_Wstgt_Target_Gear_RPM_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_1000);
                    break;

                case RamParameterType.Wstgt_Target_Gear_Time_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_Time_Table, "Func_Wstgt_Target_Gear_Time_Table", buffer, ValueType.M_1, ValueType.M_100, ValueType.M_1000);
                    break;

                // The dead-time table is the only Wstgt table with M_100 first and M_1000 second.
                // The other four begin with M_1 and end in M_1000.
                case RamParameterType.Wstgt_DeadTime_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", buffer, ValueType.M_100, ValueType.M_1000, ValueType.M_100);
                    break;

                case RamParameterType.Wstgt_Target_RPM_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_1000);
                    break;

                // The LED configuration block goes whole to LedsConfigSetData, while the two LED
                // bar tables after it go through EcuTableSetData.
                case RamParameterType.LedsConfig:
                    LedsConfigSetData(buffer);
                    break;

                // Both LED bar tables use M_1 for all three ValueType arguments.
                case RamParameterType.LedBar_Color_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_1);
                    break;

                case RamParameterType.LedBar_RPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", buffer, ValueType.M_1, ValueType.M_1, ValueType.M_1);
                    break;

                    #endregion FunctionTables

                    #region new version dataloggerSettings

                // This block goes to its own helper, separate from LogConfig, so reading one of
                // the two datalogger blocks leaves whatever the other one set unchanged.
                case RamParameterType.FTManager_DataloggerSettings:
                    DataloggerFTManagerSettingsSetData(buffer);
                    break;

                    #endregion new version dataloggerSettings
            }
        }

        #endregion SETTERS
    }
}
