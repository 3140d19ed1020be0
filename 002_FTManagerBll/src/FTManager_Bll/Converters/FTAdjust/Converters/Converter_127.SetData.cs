/*
 * Takes a block of bytes read through the protocol and writes it into the matching part of the
 * adjustment object Ajuste, choosing the destination by the RamParameterType that was read.
 * Engine, interface, CAN and datalogger configuration go whole to their own SetData helpers. The
 * output block is cut into twenty fixed-size slices, one per output, while each input sensor
 * receives the full buffer. The three fast-adjust values are decoded inline, and every remaining
 * type is a table copied through EcuTableSetData with three ValueTypeEnum arguments that vary per
 * table. Nothing is returned: the method works only by writing into Ajuste.
 */
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.Util;
using System;
using Tables = FTManager_Bll.FTAdjust.Tables;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_127 : IConverter
    {

        /// <summary>
        /// Atualiza os dados no ajuste a partir da leitura obtida pelo protocolo
        /// </summary>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // There is no default section, so a ramParameter value without a case here raises no
            // error and leaves Ajuste exactly as it was. Only OutputConfig tracks a read position
            // inside the buffer. Every other case passes the buffer on, or decodes it, without any
            // offset, so the caller must hand over a buffer that begins at this parameter's own
            // data.
            switch (ramParameter)
            {
                // Engine configuration is decoded entirely inside ConfigSetData; this case adds no
                // slicing or scaling of its own and passes the buffer exactly as received.
                case RamParameterType.EngineConfig:
                    ConfigSetData(buffer);
                    break;

                // The output block carries twenty records of InOutSensors.SENSOR_OUT_SIZE bytes
                // each, read in the order A1 to A8, B1 to B8, then C1 to C4. The buffer therefore
                // has to hold at least 20 × SENSOR_OUT_SIZE bytes. With a record size of N, the
                // slice for B1 is the ninth and starts at 8 × N, and C4 ends at 20 × N.
                case RamParameterType.OutputConfig:
                    // A variable declared in one switch section is scoped to the whole switch
                    // block in C#, so no other case here can declare its own variable named
                    // offset. It starts at 0 so that the first slice, for Config_A1, is taken from
                    // the very start of the buffer.
                    int offset = 0; //Controle da posição de começo da leitura dos bytes
                    // offset is passed by reference so that SubArrayFromRefIdx can carry the read
                    // position from one call to the next. Because all twenty calls share that one
                    // position, their order decides which slice reaches which Config_* field.
                    // Reordering these lines would hand records to the wrong outputs even though
                    // each line still looks correct on its own.
                    OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    // The B group follows A8 directly in the same sequence, with no separate
                    // offset reset. As long as each call moves offset forward by one record, B1
                    // receives the ninth slice of the buffer.
                    OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    // The C group has only four outputs, C1 to C4, so the last slice read is the
                    // twentieth. Any bytes the buffer holds beyond that point are not read by this
                    // case.
                    OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref offset, InOutSensors.SENSOR_OUT_SIZE));
                    break;

                // Each input sensor arrives under its own RamParameterType, unlike the outputs,
                // which share one block. These eleven cases therefore give InSensorSetData the
                // whole buffer with no offset, and the case alone decides which of Config_In_1 to
                // Config_In_11 receives it.
                case RamParameterType.Sensor1Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                    break;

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

                // Sensor10Config and Sensor11Config follow the same one-to-one pattern. Nothing
                // derives the target field from the enum value, so an additional input needs its
                // own explicit case here.
                case RamParameterType.Sensor10Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                    break;

                case RamParameterType.Sensor11Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                    break;

                // Interface configuration is handed unchanged to InterfaceSetData, which does all
                // the decoding of this buffer.
                case RamParameterType.InterfaceConfig:
                    InterfaceSetData(buffer);
                    break;

                // CAN settings are likewise passed whole to CanSettingsSetData, with no offset or
                // scaling applied in this method.
                case RamParameterType.CanSettings:
                    CanSettingsSetData(buffer);
                    break;

                // The parentheses around RamParameterType.LogConfig do not change the constant, so
                // this label matches exactly like the others. It routes the datalogger block to
                // DataloggerSetData.
                case (RamParameterType.LogConfig):
                    DataloggerSetData(buffer);
                    break;

                // The value from ToShort is converted to double and multiplied by 0.1, which gives
                // one decimal step: a raw 125 is stored as 12.5 and a raw -30 as -3.0. A 16-bit
                // signed range of -32768 to 32767 maps to -3276.8 to 3276.7. Because 0.1 has no
                // exact binary form, a raw 3 becomes 0.30000000000000004, so an exact equality
                // check against 0.3 would fail.
                case RamParameterType.InjFastAdjustA:
                    Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;

                // Bank B is decoded the same way as bank A, so both fields share the same step of
                // 0.1 and the same range.
                case RamParameterType.InjFastAdjustB:
                    Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;

                // The table cases all delegate to EcuTableSetData with the target table, a name
                // string and three ValueTypeEnum values passed by position. The legacy MAP tables
                // use the triple M_1, M_1000, M_1000. The non-legacy Inj_MainMap_A_Table and
                // Inj_MainMap_B_Table further down use the same triple, so both layouts get
                // identical arguments.
                case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, "Inj_MainMapTable_A_Legacy", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;

                case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, "Inj_MainMapTable_B_Legacy", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;

                // The legacy TPS tables differ from the legacy MAP tables only in the middle
                // argument, M_10 instead of M_1000. Their first and third arguments match.
                case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, "Inj_MainTpsTable_A_Legacy", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;

                case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, "Inj_MainTpsTable_B_Legacy", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;

                // M_1, M_1, M_10 is the triple this table shares with several RPM-named and
                // cylinder-trim tables in this switch. Examples are Inj_CylinderTrim_Rpm_Table,
                // Ign_MainRpmTable_Legacy, Ign_CylinderTrim_Table, Inj_Fase and the nitro and
                // boost RPM control tables.
                case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, "Inj_AuxRpmTable_Legacy", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // The non-legacy MAP tables write into different properties from the legacy ones,
                // but they pass the same three ValueTypeEnum values. This case and the legacy MAP
                // case are therefore handled identically apart from their destination.
                case RamParameterType.Inj_Main_MAP_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, "Inj_MainMap_A_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;

                case RamParameterType.Inj_Main_MAP_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, "Inj_MainMap_B_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;

                // The non-legacy TPS tables repeat the legacy TPS triple M_1, M_10, M_1000, so
                // only the target property and the name string differ from the legacy cases.
                case RamParameterType.Inj_Main_TPS_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, "Inj_MainTps_A_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;

                case RamParameterType.Inj_Main_TPS_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, "Inj_MainTps_B_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;

                // Inj_TpsIdle_Table takes M_1 in the middle position where the main TPS tables
                // take M_10. Copying the triple from a neighbouring TPS case would therefore
                // change how this table is handled.
                case RamParameterType.Inj_TPSIdle_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, "Inj_TpsIdle_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;

                // The auxiliary injection tables all end in M_10. The MAP one has M_1000 in the
                // middle, and the TPS, engine-temperature and air-temperature ones have M_10
                // there.
                case RamParameterType.Inj_Aux_MAP_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, "Inj_AuxMap_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Inj_Aux_TPS_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, "Inj_AuxTps_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Inj_Aux_EngineTemp_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, "Inj_AuxEngTemp_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Inj_Aux_AirTemp_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, "Inj_AuxAirTemp_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // This table ends in M_1, unlike the auxiliary injection tables just above, which
                // end in M_10. Its middle argument is M_10.
                case RamParameterType.Inj_FirstPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, "Inj_FirtPulse_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;

                // The engine start table uses M_1, M_10, M_10, the same triple as the auxiliary
                // TPS and temperature tables.
                case RamParameterType.Inj_EngineStart_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, "Inj_EngineStart_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // This is one of five tables in this switch whose first argument is not M_1; here
                // it is M_10. The other four are the MAP cylinder-trim table, the fast and decay
                // pulse tables and the lambda time-stage table.
                case RamParameterType.Inj_Enrich_PostStart_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, "Inj_EnrichPostStart_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Inj_CylinderTrim_RPM_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, "Inj_CylinderTrim_Rpm_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // The MAP cylinder-trim table puts M_1000 first and M_1 second, the reverse of a
                // MAP main table's middle argument. It differs from the RPM cylinder-trim case
                // above only in that first argument, which shows that each position carries its
                // own meaning for EcuTableSetData.
                case RamParameterType.Inj_CylinderTrim_MAP_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, "Inj_CylinderTrim_Map_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // The fast and decay pulse tables share the triple M_10, M_1, M_1000, which is the
                // only place in this switch where M_10 leads and M_1000 closes.
                case RamParameterType.Inj_FastInjectPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, "Inj_FastPulse_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;

                case RamParameterType.Inj_DecayInjectPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, "Inj_DecayPulse_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;

                // The dead-time tables for A and B use M_1, M_100, M_1000. Ign_Dwell_Table further
                // down uses the same triple.
                case RamParameterType.Inj_DeadTime_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, "Inj_DeadTime_A_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;

                case RamParameterType.Inj_DeadTime_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, "Inj_DeadTime_B_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;

                // Inj_Fase uses the common M_1, M_1, M_10 triple even though it has no _Table
                // suffix. It is still routed through EcuTableSetData like the other tables.
                case RamParameterType.Inj_Fase:
                    EcuTableSetData(Ajuste.InjTables.Inj_Fase, "Inj_Fase", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // The two lambda target tables end in M_100, while the lambda limit tables that
                // follow end in M_10. The name string here is Inj_Map_Lambda_Table, which is not
                // spelled like the property Inj_MapLambda_Table, so the string cannot be assumed
                // to equal the property name.
                case RamParameterType.Inj_Map_Lambda_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, "Inj_Map_Lambda_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                    break;

                case RamParameterType.Inj_Tps_Lambda_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, "Inj_TpsLambda_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                    break;

                // The lambda limit tables keep the MAP and TPS middle arguments, M_1000 and M_10.
                // Their third argument is M_10 instead of the M_100 used by the target tables.
                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, "Inj_LambdaLimitsMap_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, "Inj_LambdaLimitsTps_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // The three lambda timing and stage tables all end in M_100. The time table has
                // M_100 in the middle, the RPM stage table has M_1 there, and the time-stage table
                // moves M_100 into the first position.
                case RamParameterType.Inj_Lambda_Time_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, "Inj_LambdaTime_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                    break;

                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, "Inj_LambdaRpmStage_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                    break;

                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, "Inj_LambdaTimeStage_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                    break;

                // The pro-nitro injection tables use three different triples: the A table ends in
                // M_1000, the pressure table is M_1, M_10, M_10, and the cylinder table is M_1,
                // M_1, M_10.
                case RamParameterType.Inj_ProN_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, "Inj_ProNitroA_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;

                case RamParameterType.Inj_ProN_Press_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, "Inj_ProNitroPress_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Inj_ProN_Cylinder_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, "Inj_ProNitroCylinder_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // The destination group changes here. This case writes into Ajuste.IgnTables, and
                // the next four write into Ajuste.FuncTables, although all of them belong to the
                // pro-nitro group of parameter types.
                case RamParameterType.Ign_ProN_Tbl:
                    EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, "Ign_ProNitro_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.ProN_Stages_Time_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, "Func_ProNitroStagesTime_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                    break;

                // The pro-nitro stages RPM table passes M_1 in all three positions, one of only
                // two tables here to do so; Func_IdlePostStartRPM_Table is the other.
                case RamParameterType.ProN_Stages_RPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, "Func_ProNitroStagesRPM_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;

                // The injection-off and ignition-off pro-nitro tables share M_1, M_1, M_100, the
                // same triple as the stages time table above.
                case RamParameterType.ProNitro_Inj_Off_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, "Func_ProNitroInjOff_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                    break;

                case RamParameterType.ProNitro_Ign_Off_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, "Func_ProNitroIgnOff_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                    break;

                // The ignition fast adjust is decoded exactly like the two injection fast adjusts,
                // as a ToShort value times 0.1, so a raw 50 is stored as 5.0. It is the only one
                // of the three that is stored in IgnTables.
                case RamParameterType.IgnFastAdjust:
                    Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
                    break;

                // The ignition tables that follow mostly end in M_10. Ign_Dwell_Table is the
                // exception in this group, ending in M_1000.
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, "Ign_MainRpmTable_Legacy", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, "Ign_AuxMapTable_Legacy", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, "Ign_AuxTpsTable_Legacy", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // The non-legacy ignition MAP and TPS tables keep the same middle-argument split
                // as the legacy ones: M_1000 for MAP and M_10 for TPS.
                case RamParameterType.Ign_Main_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, "Ign_MainMap_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Ign_Main_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, "Ign_MainTps_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Ign_Aux_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, "Ign_AuxMap_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Ign_Aux_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, "Ign_AuxTps_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Ign_Aux_EngineTemp_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, "Ign_AuxEngTemp_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Ign_Aux_AirTemp_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, "Ign_AuxAirTemp_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Ign_CylinderTrim_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, "Ign_CylinderTrim_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // Ign_Dwell_Table shares M_1, M_100, M_1000 with the injection dead-time tables,
                // not with the other ignition tables.
                case RamParameterType.Ign_Dwell_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, "Ign_Dwell_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                    break;

                // The rotary time-split pair follows the MAP/TPS split as well: M_1000 in the
                // middle for the MAP table and M_10 for the TPS table, with both ending in M_10.
                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, "Ign_RotaryTimeSplitMap_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, "Ign_RotaryTimeSplitTps_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // From here on the tables go to Ajuste.FuncTables. The time-based tables put M_100
                // in the middle; the rev limiter ends in M_1, while the timing-retard and
                // enrichment tables end in M_10.
                case RamParameterType.Time_Based_RevLimiter_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, "Func_TimeBasedRevLimiter_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;

                case RamParameterType.Time_TimingRetard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, "Func_TimeTimingRetard_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Time_Enrichment_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, "Func_TimeEnrichment_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // The nitro and boost RPM and speed control tables use M_1, M_1, M_10. Their time
                // control tables differ only by M_100 in the middle.
                case RamParameterType.Nitro_RPM_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, "Func_NitroRpmCtrl_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Nitro_Speed_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, "Func_NitroSpeedCtrl_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Nitro_Time_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, "Func_NitroTimeCtrl_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Boost_RPM_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, "Func_BoostRpmCtrl_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Boost_Speed_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, "Func_BoostSpeedCtrl_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Boost_Time_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, "Func_BoostTimeCtrl_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // The two-step spool table takes the MAP-style middle argument M_1000 and ends in
                // M_10.
                case RamParameterType.Two_Step_Spool_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, "Func_TwoStepSpool_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // Nitro timing retard uses M_1, M_1, M_10. The nitro enrichment MAP and TPS tables
                // that follow take M_1000 and M_10 in the middle.
                case RamParameterType.Nitro_TimingRetard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, "Func_NitroTimingRetard_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, "Func_NitroEnrichMap_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1000, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, "Func_NitroEnrichTps_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // The two ETC control tables and the idle target position table share M_1, M_10,
                // M_10.
                case RamParameterType.ETC_Slew_Control_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, "Func_EtcSlewControl_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.ETC_Ref_Control_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, "Func_EtcReferenceControl_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Idle_Target_Pos_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, "Func_IdleTargetPosition_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // The four idle tables use four different triples. Target position is M_1, M_10,
                // M_10; post-start position is M_1, M_1, M_10; target RPM is M_1, M_10, M_1; and
                // post-start RPM is all M_1. A copied case line would therefore silently change
                // how a table is handled.
                case RamParameterType.Idle_PostStart_Pos_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, "Func_IdlePostStartPosition_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Idle_Target_RPM_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, "Func_IdleTargetRPM_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;

                case RamParameterType.Idle_PostStart_RPMTable:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, "Func_IdlePostStartRPM_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;

                case RamParameterType.Gear_Retard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, "Func_GearRetard_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // Each crankshaft and driveshaft timer table has M_100 in the middle. The
                // retard-value tables end in M_10, while the RPM, speed and limiter tables end in
                // M_1.
                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, "Func_CrankShaftTimeRetardValue_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, "Func_CrankShaftTimeRetardRPM_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;

                // The driveshaft tables come in Sup and Inf pairs with identical arguments. Only
                // the target property separates each pair.
                case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, "Func_DriveShaftTimeRetardValueSup_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, "Func_DriveShaftTimeRetardValueInf_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, "Func_DriveShaftTimeRetardRPMSup_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;

                case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, "Func_DriveShaftTimeRetardRPMInf_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;

                case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, "Func_DriveShaftTimeRevLimiterRPM_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;

                // Gear_Enrich_Table sits between the driveshaft groups but uses the plain M_1,
                // M_1, M_10 triple, the same as Gear_Retard_Table.
                case RamParameterType.Gear_Enrich_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, "Func_GearEnrich_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, "Func_DriveShaftTimeRetardSpeedSup_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;

                case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, "Func_DriveShaftTimeRetardSpeedInf_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;

                case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, "Func_DriveShaftTimeRevLimiterSpeed_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;

                // The gear-change enrichment table uses M_1, M_100, M_10, the same triple as the
                // driveshaft retard-value tables.
                case RamParameterType.Gear_Change_Enrichment_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, "Func_GearChangeEnrichment_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, "Func_NitroPWMBasedEnrichment_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, "Func_NitroPWMBasedRetard_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_10, Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                    break;

                // The crankshaft and driveshaft rev-limiter cut tables use M_1, M_100, M_1, the
                // same triple as the driveshaft RPM and speed tables.
                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, "Func_CrankShaftTimeRevLimiterCut_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;

                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, "Func_DriveShaftTimeRevLimiterCut_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;

                // This is the last case. A RamParameterType added later needs its own case here,
                // because without one the switch skips it and nothing is stored.
                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, "Func_DriveShaftTimeSpdLimiterCut_Table", buffer, Tables.Generic.EcuTable.ValueTypeEnum.M_1, Tables.Generic.EcuTable.ValueTypeEnum.M_100, Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                    break;
            }
        }
    }
}
