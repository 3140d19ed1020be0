/*
 * Routes a byte buffer for one RAM parameter into the matching data reached through Ajuste,
 * choosing what to do from the RamParameterType value alone. Most cases pass the target table, the
 * parameter, the buffer and three ValueTypeEnum arguments to EcuTableSetData. Configuration blocks
 * go to their own helpers, such as ConfigSetData, InSensorSetData, CanSettingsSetData or
 * DataloggerSetData, and the three fast-adjust values are decoded inline. OutputConfig is the only
 * case that cuts the buffer itself, walking it with one running index and handing each fixed-size
 * slice to OutSensorSetData. Any exception raised along the way reaches the caller wrapped with
 * the parameter's name, and a value with no case returns without changing anything.
 */
using System;
using FTManager_Bll.FTAdjust;
using IOSensors = FTManager_Bll.FTAdjust.IOSensors;
using Tables = FTManager_Bll.FTAdjust.Tables;

namespace FTManager_Bll.Converters.FTAdjust.Converters {
    public partial class Converter_152 : IConverter {

        /// <summary>
        /// Writes one parameter's data into Ajuste and returns nothing, so the only result is the
        /// change to Ajuste's sensors, tables and fast-adjust fields. The buffer goes on whole to
        /// the chosen helper, except in the OutputConfig case, which slices it first. There is no
        /// default case, so a RamParameterType value not listed below passes through without error
        /// and without writing anything. A new parameter therefore needs its own case here, or data
        /// sent for it is dropped.
        /// </summary>
        public void SetData(FTManager_Bll.FTAdjust.Adjust.RamParameterType ramParameter,
            Util.ByteArray buffer) {

            // The whole switch runs inside one try, so an exception from any helper, or from the
            // inline decoding, reaches the caller tagged with the parameter name. Nothing in this
            // method undoes a partial write: if a helper changes part of Ajuste and then throws,
            // the part already written stays.
            try {

                // C# rejects duplicate case labels, so each RamParameterType value is handled by
                // at most one case. Cases are loosely grouped into configuration blocks, injection
                // tables, ignition tables and function tables, but their order has no effect on
                // behaviour because exactly one matching case runs and ends with break.
                switch (ramParameter) {


                    // EngineConfig passes the full buffer to ConfigSetData with no offset or
                    // length. Any split of that block into separate settings happens inside the
                    // helper, not here.
                    case Adjust.RamParameterType.EngineConfig:

                        ConfigSetData(buffer);

                        break;

                    // OutputConfig is the one case that cuts the buffer itself. A single request
                    // carries every output configuration back to back, each SENSOR_OUT_SIZE long.
                    // Each slice goes to OutSensorSetData together with the target
                    // Ajuste.IOSensors member and that member's name as a string.
                    case Adjust.RamParameterType.OutputConfig:

                        // The running offset starts at zero, so the first slice begins at the
                        // start of the buffer. It is declared in a switch section without braces,
                        // so its scope is the whole switch block, and no other case can declare a
                        // local named refIdx.
                        int refIdx = 0;

                        // refIdx is passed by ref, so SubArrayFromRefIdx can move the shared
                        // offset on between calls. The calls must stay in this order, because an
                        // output's place in the buffer is given only by its place in this
                        // sequence. For example, if the offset grows by SENSOR_OUT_SIZE = S on
                        // each call, Config_A1 is read from 0 and Config_A2 from S.
                        OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // The name string repeats the member name and is passed apart from the
                        // member itself. When renaming or adding an output, update both together
                        // so the name string stays in step with the member it belongs to.
                        OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));

                        // A3 and A4 follow A2 directly in the buffer. The blank lines between
                        // pairs only group the source text and add no gap between slices.
                        OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));

                        // A5 and A6 are slices five and six. With a step of S, A5 starts at 4 × S.
                        OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));

                        // A7 and A8 close the first A group. B1 comes straight after A8, as slice
                        // nine.
                        OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // B1 to B8 fill slices nine to sixteen. With a step of S, B1 starts at 8 ×
                        // S and B8 at 15 × S.
                        OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // C1 to C4 fill slices seventeen to twenty. The C group is split: C5 to C8
                        // come only after the second A group.
                        OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));

                        // A9 to A16 follow C4, not A8, so the buffer order doesn't follow the
                        // numbering of the members. Inserting a call anywhere but at the end
                        // shifts the offset of every later output, so each later output would read
                        // a different slice.
                        OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));

                        // C5 to C8 end the sequence as slices twenty-nine to thirty-two. With a
                        // step of S, the 32 calls cover 32 × S bytes from the start of the buffer.
                        // For example, a step of 10 would give C8 the range from 310 to 319.
                        OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref refIdx, IOSensors.InOutSensors.SENSOR_OUT_SIZE));

                        break;

                    // Each input sensor arrives as its own request, so InSensorSetData gets the
                    // whole buffer with no slicing. Sensor1Config fills Config_In_1, and the
                    // string gives the member's name.
                    case Adjust.RamParameterType.Sensor1Config: InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer); break;

                    // The enum number, the Config_In member and the name string must match one to
                    // one. Otherwise one input's data is written into another input's
                    // configuration.
                    case Adjust.RamParameterType.Sensor2Config: InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer); break;

                    // Same pattern for the third input: Sensor3Config fills Config_In_3 from the
                    // full buffer.
                    case Adjust.RamParameterType.Sensor3Config: InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer); break;

                    case Adjust.RamParameterType.Sensor4Config: InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer); break;

                    // Same pattern: Sensor5Config fills Config_In_5.
                    case Adjust.RamParameterType.Sensor5Config: InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer); break;

                    case Adjust.RamParameterType.Sensor6Config: InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer); break;

                    case Adjust.RamParameterType.Sensor7Config: InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer); break;

                    case Adjust.RamParameterType.Sensor8Config: InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer); break;

                    case Adjust.RamParameterType.Sensor9Config: InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer); break;

                    // The numbering carries on past nine with no gap: Sensor10Config fills
                    // Config_In_10.
                    case Adjust.RamParameterType.Sensor10Config: InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer); break;

                    case Adjust.RamParameterType.Sensor11Config: InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer); break;

                    case Adjust.RamParameterType.Sensor12Config: InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer); break;

                    case Adjust.RamParameterType.Sensor13Config: InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer); break;

                    case Adjust.RamParameterType.Sensor14Config: InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer); break;

                    // Same pattern: Sensor15Config fills Config_In_15.
                    case Adjust.RamParameterType.Sensor15Config: InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer); break;

                    case Adjust.RamParameterType.Sensor16Config: InSensorSetData(Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer); break;

                    case Adjust.RamParameterType.Sensor17Config: InSensorSetData(Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer); break;

                    case Adjust.RamParameterType.Sensor18Config: InSensorSetData(Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer); break;

                    case Adjust.RamParameterType.Sensor19Config: InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer); break;

                    // Twenty input cases are handled in all, Sensor1Config to Sensor20Config, each
                    // with its own Config_In member.
                    case Adjust.RamParameterType.Sensor20Config: InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer); break;

                    // InterfaceConfig hands the whole buffer to InterfaceSetData. Like the other
                    // block helpers, it does its own field layout.
                    case Adjust.RamParameterType.InterfaceConfig:

                        InterfaceSetData(buffer);

                        break;

                    // Each of the three secondary dashboard blocks has its own helper rather than
                    // one helper that takes an index. Each helper receives only the buffer of its
                    // own request.
                    case Adjust.RamParameterType.Dashboard_Secondary_1:

                        DashSecondary_1_SetData(buffer);

                        break;

                    // Second secondary dashboard: same pattern, with a separate helper.
                    case Adjust.RamParameterType.Dashboard_Secondary_2:

                        DashSecondary_2_SetData(buffer);

                        break;

                    // Third secondary dashboard: same pattern.
                    case Adjust.RamParameterType.Dashboard_Secondary_3:

                        DashSecondary_3_SetData(buffer);

                        break;

                    // CanSettings goes whole to CanSettingsSetData.
                    case Adjust.RamParameterType.CanSettings:

                        CanSettingsSetData(buffer);

                        break;

                    // SensorsSettings goes to SensorsSettingsSetData. It is a separate request
                    // from the twenty per-input SensorNConfig cases above, which call
                    // InSensorSetData.
                    case Adjust.RamParameterType.SensorsSettings:

                        SensorsSettingsSetData(buffer);

                        break;

                    // LogConfig is handled by DataloggerSetData. The FTManager_DataloggerSettings
                    // value near the end is a different request and goes to a different helper,
                    // DataloggerFTManagerSettingsSetData.
                    case Adjust.RamParameterType.LogConfig:

                        DataloggerSetData(buffer);

                        break;

                    // This case and the other two fast-adjust cases are the only ones decoded
                    // inline. One integer from ToShort is converted to double and multiplied by
                    // 0.1, so one raw step is a tenth of a unit.
                    case Adjust.RamParameterType.InjFastAdjustA:

                        // Worked example: a returned 25 stores 2.5. Because 0.1 has no exact
                        // binary double form, some products carry rounding: a raw 3 stores
                        // 0.30000000000000004, not 0.3.
                        Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;

                        break;

                    // The B value is decoded exactly like the A value, ToShort times 0.1, into a
                    // separate field. For example, a raw 120 stores 12.0 in Inj_FastAdjust_B.
                    case Adjust.RamParameterType.InjFastAdjustB:

                        Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;

                        break;

                    // From here on, most cases load tables through EcuTableSetData. The three
                    // ValueTypeEnum arguments differ from table to table and belong to the
                    // parameter, so moving a triple to another case changes how that table's
                    // buffer is read. The legacy MAP table A uses M_1, M_1000, M_1000.
                    case Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:

                        // ramParameter is passed together with the destination table, so
                        // EcuTableSetData knows which parameter it is filling as well as which
                        // table to fill.
                        EcuTableSetData(
                            Ajuste.InjTables.Inj_MainMapTable_A_Legacy,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Legacy table B takes the same triple as legacy table A. Only the destination
                    // member differs.
                    case Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_MainMapTable_B_Legacy,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // The legacy TPS tables differ from the legacy MAP tables only in the second
                    // argument: M_10 here, M_1000 there.
                    case Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_MainTpsTable_A_Legacy,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;


                    // Legacy TPS table B mirrors legacy TPS table A, with M_1, M_10, M_1000.
                    case Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_MainTpsTable_B_Legacy,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;


                    // The legacy auxiliary RPM table uses M_1, M_1, M_10, the same triple as the
                    // injection cylinder-trim RPM table and Inj_Fase.
                    case Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_AuxRpmTable_Legacy,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The current main MAP tables use the same triple as their legacy
                    // counterparts, M_1, M_1000, M_1000, but fill separate members:
                    // Inj_MainMap_A_Table, not Inj_MainMapTable_A_Legacy. Loading one layout
                    // therefore leaves the other untouched.
                    case Adjust.RamParameterType.Inj_Main_MAP_TableA:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_MainMap_A_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Current main MAP table B: same triple as table A, different member.
                    case Adjust.RamParameterType.Inj_Main_MAP_TableB:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_MainMap_B_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Current main TPS tables use M_1, M_10, M_1000, the same as the legacy TPS
                    // tables.
                    case Adjust.RamParameterType.Inj_Main_TPS_TableA:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_MainTps_A_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;


                    // Current main TPS table B mirrors table A.
                    case Adjust.RamParameterType.Inj_Main_TPS_TableB:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_MainTps_B_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // The TPS idle table uses M_1, M_1, M_1000. Inj_ProN_TableA and
                    // Inj_Lambda_RPM_Stage_Tbl share this triple.
                    case Adjust.RamParameterType.Inj_TPSIdle_Table:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_TpsIdle_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // The auxiliary MAP table shares the main MAP table's first two arguments but
                    // ends with M_10 instead of M_1000.
                    case Adjust.RamParameterType.Inj_Aux_MAP_Table:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_AuxMap_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The auxiliary TPS table uses M_1, M_10, M_10. The engine-temperature and
                    // air-temperature auxiliary tables that follow use the same triple.
                    case Adjust.RamParameterType.Inj_Aux_TPS_Table:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_AuxTps_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Engine-temperature auxiliary table: M_1, M_10, M_10.
                    case Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_AuxEngTemp_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Air-temperature auxiliary table: same triple as the engine-temperature
                    // table, different member.
                    case Adjust.RamParameterType.Inj_Aux_AirTemp_Table:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_AuxAirTemp_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // This parameter fills the member spelled Inj_FirtPulse_Table. Its triple,
                    // M_1, M_10, M_1, ends in M_1, unlike the neighbouring auxiliary tables, which
                    // end in M_10.
                    case Adjust.RamParameterType.Inj_FirstPulse_Table:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_FirtPulse_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;

                    // Engine-start table: M_1, M_10, M_10.
                    case Adjust.RamParameterType.Inj_EngineStart_Table:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_EngineStart_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Post-start enrichment is the first injection table here whose first argument
                    // is M_10 rather than M_1. The other two arguments are M_1 and M_10.
                    case Adjust.RamParameterType.Inj_Enrich_PostStart_Table:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_EnrichPostStart_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The cylinder-trim table by RPM uses M_1, M_1, M_10.
                    case Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Cylinder trim by MAP starts with M_1000 where the RPM version starts with
                    // M_1. Both end with M_1, M_10, so the two cylinder-trim tables differ only in
                    // the first argument.
                    case Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_CylinderTrim_Map_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The fast-pulse and decay-pulse tables share M_10, M_1, M_1000 and fill
                    // separate members.
                    case Adjust.RamParameterType.Inj_FastInjectPulse_Table:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_FastPulse_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Decay-pulse table: same triple as the fast-pulse table.
                    case Adjust.RamParameterType.Inj_DecayInjectPulse_Table:

                        EcuTableSetData(
                           Ajuste.InjTables.Inj_DecayPulse_Table,
                           ramParameter, buffer,
                           Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                           Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                           Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Dead-time tables A and B use M_1, M_100, M_1000. Inj_Lambda_Time_Tbl and
                    // Ign_Dwell_Table use the same triple.
                    case Adjust.RamParameterType.Inj_DeadTime_TableA:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_DeadTime_A_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Dead-time table B mirrors table A.
                    case Adjust.RamParameterType.Inj_DeadTime_TableB:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_DeadTime_B_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Inj_Fase uses M_1, M_1, M_10 and fills the member of the same name.
                    case Adjust.RamParameterType.Inj_Fase:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_Fase,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The MAP-based lambda table uses the main MAP table's triple, M_1, M_1000,
                    // M_1000.
                    case Adjust.RamParameterType.Inj_Map_Lambda_Table:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_MapLambda_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;


                    // The TPS-based lambda table uses the main TPS table's triple, M_1, M_10,
                    // M_1000.
                    case Adjust.RamParameterType.Inj_Tps_Lambda_Table:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_TpsLambda_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Closed-loop MAP tables A and B use M_1, M_1000, M_10. The third argument
                    // differs from the MAP lambda table's M_1000.
                    case Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableA:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Closed-loop MAP table B mirrors table A.
                    case Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableB:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Closed-loop TPS tables A and B use M_1, M_10, M_10.
                    case Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableA:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Closed-loop TPS table B mirrors table A.
                    case Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableB:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // The lambda-limit MAP table uses the same triple as the closed-loop MAP
                    // tables, M_1, M_1000, M_10.
                    case Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_LambdaLimitsMap_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The lambda-limit TPS table uses the same triple as the closed-loop TPS
                    // tables, M_1, M_10, M_10.
                    case Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_LambdaLimitsTps_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The lambda time table uses M_1, M_100, M_1000, the same as the dead-time
                    // tables.
                    case Adjust.RamParameterType.Inj_Lambda_Time_Tbl:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_LambdaTime_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // The lambda RPM-stage table uses M_1, M_1, M_1000.
                    case Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_LambdaRpmStage_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // The lambda time-stage table is the only injection case here that opens with
                    // M_100. The others are M_1 and M_1000.
                    case Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_LambdaTimeStage_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // The lambda time-limits table uses M_1, M_100, M_10. It shares the middle
                    // M_100 with Inj_Lambda_Time_Tbl but ends in M_10.
                    case Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_LambdaTimeLimits_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // Inj_ProN_TableA fills Inj_ProNitroA_Table with M_1, M_1, M_1000.
                    case Adjust.RamParameterType.Inj_ProN_TableA:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_ProNitroA_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // The pressure table fills Inj_ProNitroPress_Table with M_1, M_10, M_10.
                    case Adjust.RamParameterType.Inj_ProN_Press_Tbl:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_ProNitroPress_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The per-cylinder table fills Inj_ProNitroCylinder_Table with M_1, M_1, M_10.
                    case Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:

                        EcuTableSetData(
                            Ajuste.InjTables.Inj_ProNitroCylinder_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // This case sits among the injection cases but writes into Ajuste.IgnTables.
                    // Where a case sits in this switch doesn't show where its data goes; the first
                    // argument does.
                    case Adjust.RamParameterType.Ign_ProN_Tbl:

                        EcuTableSetData(
                            Ajuste.IgnTables.Ign_ProNitro_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // ProN_Stages_Time_Tbl writes into Ajuste.FuncTables with M_1, M_1, M_100.
                    case Adjust.RamParameterType.ProN_Stages_Time_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_ProNitroStagesTime_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100);

                        break;

                    // The stages RPM table passes M_1 for all three arguments. It is one of the
                    // few cases where every argument is M_1, along with the idle post-start RPM
                    // table and the two LED bar tables.
                    case Adjust.RamParameterType.ProN_Stages_RPM_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_ProNitroStagesRPM_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;


                    // The injection-off and ignition-off tables use the identical triple M_1, M_1,
                    // M_100 and fill separate FuncTables members.
                    case Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_ProNitroInjOff_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100);

                        break;

                    // The ignition-off table mirrors the injection-off table.
                    case Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_ProNitroIgnOff_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100);

                        break;

                    // The ignition fast adjust is decoded the same way as the injection values:
                    // ToShort, then double, then times 0.1. For example, a raw -15, if ToShort
                    // returns negatives, stores -1.5.
                    case Adjust.RamParameterType.IgnFastAdjust:

                        Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;

                        break;

                    // The legacy main ignition table by RPM uses M_1, M_1, M_10.
                    case Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:

                        EcuTableSetData(
                            Ajuste.IgnTables.Ign_MainRpmTable_Legacy,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The legacy ignition auxiliary MAP table uses the same triple as the current
                    // Ign_Aux_MAP_Table, M_1, M_1000, M_10, but fills a separate member.
                    case Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:

                        EcuTableSetData(
                            Ajuste.IgnTables.Ign_AuxMapTable_Legacy,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // The legacy ignition auxiliary TPS table shares M_1, M_10, M_10 with the
                    // current one.
                    case Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:

                        EcuTableSetData(
                            Ajuste.IgnTables.Ign_AuxTpsTable_Legacy,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The ignition main MAP table ends with M_10, while the injection main MAP
                    // table ends with M_1000. Copying a case from the other group needs its triple
                    // checked, not just its names changed.
                    case Adjust.RamParameterType.Ign_Main_MAP_Table:

                        EcuTableSetData(
                            Ajuste.IgnTables.Ign_MainMap_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // Ignition main TPS table: M_1, M_10, M_10.
                    case Adjust.RamParameterType.Ign_Main_TPS_Table:

                        EcuTableSetData(
                            Ajuste.IgnTables.Ign_MainTps_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The current ignition auxiliary MAP table has the same triple as the main
                    // one.
                    case Adjust.RamParameterType.Ign_Aux_MAP_Table:

                        EcuTableSetData(
                            Ajuste.IgnTables.Ign_AuxMap_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // Ignition auxiliary TPS table: M_1, M_10, M_10.
                    case Adjust.RamParameterType.Ign_Aux_TPS_Table:

                        EcuTableSetData(
                            Ajuste.IgnTables.Ign_AuxTps_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Ignition engine-temperature table: same triple as the auxiliary TPS table.
                    case Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:

                        EcuTableSetData(
                            Ajuste.IgnTables.Ign_AuxEngTemp_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Ignition air-temperature table: same triple again.
                    case Adjust.RamParameterType.Ign_Aux_AirTemp_Table:

                        EcuTableSetData(
                            Ajuste.IgnTables.Ign_AuxAirTemp_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The ignition cylinder-trim table uses M_1, M_1, M_10, like the injection
                    // cylinder-trim table by RPM.
                    case Adjust.RamParameterType.Ign_CylinderTrim_Table:

                        EcuTableSetData(
                            Ajuste.IgnTables.Ign_CylinderTrim_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // The dwell table uses M_1, M_100, M_1000, matching the injection dead-time
                    // tables.
                    case Adjust.RamParameterType.Ign_Dwell_Table:

                        EcuTableSetData(
                            Ajuste.IgnTables.Ign_Dwell_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;


                    // The rotary split table by MAP uses M_1, M_1000, M_10. The TPS version below
                    // swaps the middle argument for M_10.
                    case Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:

                        EcuTableSetData(
                            Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Rotary split table by TPS: M_1, M_10, M_10.
                    case Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:

                        EcuTableSetData(
                            Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // This dwell table is the only ignition case here that opens with M_1000. The
                    // full triple is M_1000, M_100, M_1000.
                    case Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:

                        EcuTableSetData(
                                  Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table,
                                  ramParameter, buffer,
                                  Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                                  Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                                  Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // The RPM-voltage dwell table matches Ign_Dwell_Table, M_1, M_100, M_1000, and
                    // fills a separate member.
                    case Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:

                        EcuTableSetData(
                                  Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table,
                                  ramParameter, buffer,
                                  Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                                  Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                                  Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;


                    // The energy table uses M_1, M_1000, M_1, the only triple in this switch with
                    // M_1000 between two M_1s.
                    case Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table:

                        EcuTableSetData(
                                  Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table,
                                  ramParameter, buffer,
                                  Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                                  Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                                  Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;

                    // The enum value Ign_Startup_Table fills the member Ign_Startup_Temp_Table.
                    // The case and member names differ, so a search for one name won't find the
                    // other. The triple is M_1, M_10, M_10.
                    case Adjust.RamParameterType.Ign_Startup_Table:

                        EcuTableSetData(
                            Ajuste.IgnTables.Ign_Startup_Temp_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // The function tables follow. The time-based rev limiter uses M_1, M_100, M_1,
                    // the same triple as the crank-shaft and drive-shaft RPM and cut tables
                    // further down.
                    case Adjust.RamParameterType.Time_Based_RevLimiter_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;

                    // The time-based timing-retard and enrichment tables share M_1, M_100, M_10.
                    case Adjust.RamParameterType.Time_TimingRetard_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_TimeTimingRetard_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Time-based enrichment mirrors the timing-retard table.
                    case Adjust.RamParameterType.Time_Enrichment_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_TimeEnrichment_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // The nitro RPM and speed control tables use M_1, M_1, M_10. The time version
                    // below has M_100 in the middle instead.
                    case Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_NitroRpmCtrl_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Nitro speed control: same triple as nitro RPM control.
                    case Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_NitroSpeedCtrl_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Nitro time control: M_1, M_100, M_10.
                    case Adjust.RamParameterType.Nitro_Time_Ctrl_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_NitroTimeCtrl_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The three boost control tables mirror the nitro ones: M_1, M_1, M_10 for RPM
                    // and speed, and M_1, M_100, M_10 for time.
                    case Adjust.RamParameterType.Boost_RPM_Ctrl_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_BoostRpmCtrl_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Boost speed control: same triple as boost RPM control.
                    case Adjust.RamParameterType.Boost_Speed_Ctrl_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_BoostSpeedCtrl_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Boost time control: the M_100 middle argument matches nitro time control.
                    case Adjust.RamParameterType.Boost_Time_Ctrl_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_BoostTimeCtrl_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The two-step spool table uses M_1, M_1000, M_10.
                    case Adjust.RamParameterType.Two_Step_Spool_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_TwoStepSpool_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The nitro timing-retard table uses M_1, M_1, M_10.
                    case Adjust.RamParameterType.Nitro_TimingRetard_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_NitroTimingRetard_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Nitro enrichment by MAP uses M_1, M_1000, M_10. The TPS version below has
                    // M_10 in the middle.
                    case Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_NitroEnrichMap_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Nitro enrichment by TPS: M_1, M_10, M_10.
                    case Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_NitroEnrichTps_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The ETC slew and reference tables share M_1, M_10, M_10.
                    case Adjust.RamParameterType.ETC_Slew_Control_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_EtcSlewControl_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The ETC reference table mirrors the slew table.
                    case Adjust.RamParameterType.ETC_Ref_Control_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_EtcReferenceControl_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The idle target-position tables, plain and ETC, share M_1, M_10, M_10.
                    case Adjust.RamParameterType.Idle_Target_Pos_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_IdleTargetPosition_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The ETC idle target-position table fills its own member with the same
                    // triple.
                    case Adjust.RamParameterType.Idle_Target_Pos_ETC_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The idle post-start position table uses M_1, M_1, M_10.
                    case Adjust.RamParameterType.Idle_PostStart_Pos_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_IdlePostStartPosition_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The idle target RPM table uses M_1, M_10, M_1. It shares the first two
                    // arguments with the target-position tables but ends in M_1.
                    case Adjust.RamParameterType.Idle_Target_RPM_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_IdleTargetRPM_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;

                    // The idle post-start RPM table passes M_1 for all three arguments.
                    case Adjust.RamParameterType.Idle_PostStart_RPMTable:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_IdlePostStartRPM_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;

                    // The gear retard table uses M_1, M_1, M_10. Gear_Change_Retard_Table further
                    // down is a different parameter with a different triple.
                    case Adjust.RamParameterType.Gear_Retard_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_GearRetard_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // The crank-shaft retard value table uses M_1, M_100, M_10. The RPM version
                    // below ends in M_1 instead.
                    case Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Crank-shaft retard RPM table: M_1, M_100, M_1.
                    case Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;

                    // The drive-shaft retard value tables come as a Sup/Inf pair with the
                    // identical triple M_1, M_100, M_10, filling
                    // Func_DriveShaftTimeRetardValueSup_Table and
                    // Func_DriveShaftTimeRetardValueInf_Table.
                    case Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Inf value table: same triple as the Sup table.
                    case Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The drive-shaft retard RPM Sup/Inf pair uses M_1, M_100, M_1, like the
                    // crank-shaft RPM table.
                    case Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;

                    // Inf RPM table: same triple as the Sup RPM table.
                    case Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;

                    // The drive-shaft rev-limiter RPM table uses M_1, M_100, M_1, and fills
                    // Func_DriveShaftTimeRevLimiterRPM_Table.
                    case Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;


                    // The gear enrichment table uses M_1, M_1, M_10, like the gear retard table.
                    case Adjust.RamParameterType.Gear_Enrich_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_GearEnrich_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The drive-shaft speed Sup/Inf pair uses M_1, M_100, M_1, the same as the RPM
                    // pair.
                    case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;

                    // Inf speed table: same triple as the Sup speed table.
                    case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;

                    // The drive-shaft rev-limiter speed table uses the same triple as the
                    // rev-limiter RPM table.
                    case Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;

                    // The gear-change enrichment table uses M_1, M_100, M_10.
                    case Adjust.RamParameterType.Gear_Change_Enrichment_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_GearChangeEnrichment_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The PWM-based nitro enrichment and retard tables share M_1, M_10, M_10.
                    case Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // PWM-based nitro retard mirrors the enrichment table.
                    case Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The three cut tables, crank-shaft rev limit, drive-shaft rev limit and
                    // drive-shaft speed limit, all use M_1, M_100, M_1.
                    case Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;

                    // Drive-shaft rev-limit cut: same triple.
                    case Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;

                    // Drive-shaft speed-limit cut: same triple.
                    case Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:

                        EcuTableSetData(
                            Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;

                    // The Wstgt target time table writes to
                    // Ajuste.FuncTables.Wstgt_Target_Time_Table with M_1, M_100, M_1000.
                    case Adjust.RamParameterType.Wstgt_Target_Time_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wstgt_Target_Time_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Wstgt_DeadTime_Table has a triple used nowhere else in this switch: M_100,
                    // M_1000, M_100.
                    case Adjust.RamParameterType.Wstgt_DeadTime_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wstgt_DeadTime_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100);

                        break;


                    // The Wstgt target RPM table uses M_1, M_1, M_1000. The six per-gear RPM
                    // tables further down use the same triple.
                    case Adjust.RamParameterType.Wstgt_Target_RPM_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wstgt_Target_RPM_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;


                    // The GenPWMOut MAP table fills GenPwmOut_Map_Ctrl_Table with M_1, M_1000,
                    // M_10.
                    case Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // The six per-gear Wstgt time tables, G1 to G6, share the plain time table's
                    // triple, M_1, M_100, M_1000. The gear number in each enum value must match
                    // the gear number in its member.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Gear 2 time table: same triple.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Gear 3 time table: same triple.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Gear 4 time table: same triple.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Gear 5 time table: same triple.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Gear 6 time table: same triple, last of the set.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // The wheelie height and yaw-rate retard tables share M_10, M_100, M_10, with
                    // M_10 first, unlike most function tables.
                    case Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Yaw-rate retard mirrors height retard and fills
                    // Wheelie_Yawrate_Time_Retard_Table.
                    case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // The wheelie cut tables keep M_10, M_100 but end in M_1, where the retard
                    // tables end in M_10.
                    case Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;

                    // Yaw-rate cut mirrors height cut.
                    case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;


                    // The six per-gear Wstgt RPM tables use M_1, M_1, M_1000, like
                    // Wstgt_Target_RPM_Table.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Gear 2 RPM table: same triple.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Gear 3 RPM table: same triple.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Gear 4 RPM table: same triple.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Gear 5 RPM table: same triple.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;

                    // Gear 6 RPM table: same triple, last of the set.
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1000);

                        break;


                    // The hard-cut RPM table uses M_1, M_10, M_1, the same triple as the idle
                    // target RPM table.
                    case Adjust.RamParameterType.HardCut_RPM_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.HardCut_RPM_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;


                    // The auxiliary pump pulse-time table uses M_1, M_10, M_100.
                    case Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.AuxPump_Pulse_Time_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100);

                        break;

                    // The line-lock table fills LineLock_Press_PWM_Table with M_1, M_10, M_10.
                    case Adjust.RamParameterType.LineLock_PWM_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.LineLock_Press_PWM_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // The maximum throttle-position table uses M_1, M_100, M_10.
                    case Adjust.RamParameterType.MaxThrottlePos_Limit_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.MaxThrottlePos_Limit_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // Gear_Change_Retard_Table uses M_1, M_100, M_10 and is a separate parameter
                    // from Gear_Retard_Table, which uses M_1, M_1, M_10.
                    case Adjust.RamParameterType.Gear_Change_Retard_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Gear_Change_Retard_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // Eletro1_PWM_Duty_EngTemp_Table uses M_1, M_10, M_10 and fills the member of
                    // the same name.
                    case Adjust.RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:

                        EcuTableSetData(
                            Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // The traction-control TPS/time tables 1 to 6 share M_10, M_100, M_10. Each
                    // enum number maps to the member with the same number.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_1:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_Time_1,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Traction time table 2: same triple.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_2:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_Time_2,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Traction time table 3: same triple.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_3:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_Time_3,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Traction time table 4: same triple.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_4:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_Time_4,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Traction time table 5: same triple.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_5:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_Time_5,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Traction time table 6: same triple.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_6:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_Time_6,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_100,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // The traction-control TPS/RPM tables 1 to 6 share M_10, M_1, M_10. They
                    // differ from the time tables only in the middle argument.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_RPM_1,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Traction RPM table 2: same triple.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_RPM_2,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Traction RPM table 3: same triple.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_RPM_3,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Traction RPM table 4: same triple.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_RPM_4,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Traction RPM table 5: same triple.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_RPM_5,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Traction RPM table 6: same triple.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_RPM_6,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // The traction-control TPS/speed tables 1 to 6 use the same triple as the RPM
                    // tables, M_10, M_1, M_10, and fill the TractionCtrl_Tps_Spd members.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_Spd_1,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Traction speed table 2: same triple.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_Spd_2,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Traction speed table 3: same triple.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_Spd_3,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Traction speed table 4: same triple.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_Spd_4,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Traction speed table 5: same triple.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_Spd_5,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;

                    // Traction speed table 6: same triple, last of the traction sets.
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:

                        EcuTableSetData(
                            Ajuste.FuncTables.TractionCtrl_Tps_Spd_6,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_10);

                        break;


                    // LedsConfig is a configuration block, so it goes whole to LedsConfigSetData
                    // rather than through EcuTableSetData.
                    case Adjust.RamParameterType.LedsConfig:

                        LedsConfigSetData(buffer);

                        break;


                    // The LED bar color and RPM tables pass M_1 for all three arguments.
                    case Adjust.RamParameterType.LedBar_Color_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.LedBar_Color_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;

                    // LED bar RPM table: all M_1, like the color table.
                    case Adjust.RamParameterType.LedBar_RPM_Tbl:

                        EcuTableSetData(
                            Ajuste.FuncTables.LedBar_RPM_Table,
                            ramParameter, buffer,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1,
                            Tables.Generic.EcuTable.ValueTypeEnum.M_1);

                        break;


                    // SecurityConfig goes whole to SecurityConfigSetData.
                    case Adjust.RamParameterType.SecurityConfig:

                        SecurityConfigSetData(buffer);

                        break;

                    // This is the last case. FTManager_DataloggerSettings has its own helper,
                    // separate from the LogConfig case's DataloggerSetData.
                    case Adjust.RamParameterType.FTManager_DataloggerSettings:

                        DataloggerFTManagerSettingsSetData(buffer);

                        break;
                }
            }
            catch (Exception ex) {

                // The new exception names the parameter through the enum's ToString and keeps the
                // original as InnerException. For example, a failure on CanSettings reads "SetData
                // error in CanSettings". A numeric value with no enum name would show as its
                // number.
                Exception error = new Exception("SetData error in " + ramParameter.ToString(), ex);

                // Throwing the new exception starts a fresh stack trace at this method. The
                // original trace and message stay available only through InnerException, so
                // handlers that look for a specific exception type need to unwrap it.
                throw error;
            }
        }
    }
}
