/*
 * Routes one block of raw bytes, read for a single RAM parameter, into the matching part of the
 * Ajuste model. SetData switches on the RamParameterType. Configuration blocks go to dedicated
 * SetData helpers with the whole buffer. The 32 output sensors are cut out of one buffer in a
 * fixed order, and each of the 20 input sensors takes its own whole buffer. The three fast-adjust
 * values are decoded inline, and every table goes to EcuTableSetData with three ValueTypeEnum
 * members chosen for that table. A parameter with no case is ignored, and any exception raised
 * while decoding is rethrown wrapped with the parameter's name.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters {
    using System;
    using FTAdjust = FTManager_Bll.FTAdjust;

    public partial class Converter_150 : IConverter {

        /// <summary>
        /// This is the IConverter entry point for writing one parameter: ramParameter picks the
        /// destination and buffer carries that parameter's raw bytes. The method returns nothing,
        /// and its only effect is the assignments made by the helpers and inline conversions it
        /// runs. Updating several parameters therefore takes one call per parameter, each with its
        /// own buffer. For table cases the same ramParameter value is forwarded to EcuTableSetData,
        /// and in every case it names the parameter in the error message.
        /// </summary>
        public void SetData(FTManager_Bll.FTAdjust.Adjust.RamParameterType ramParameter, FTManager_Bll.Util.ByteArray buffer) {
            // The try covers the whole dispatch, so a failure in any helper, in buffer slicing or
            // in the inline short conversion is caught once below and reported with the parameter
            // that caused it. Assignments made before the failure are not undone. For
            // OutputConfig, outputs earlier in the sequence keep their new data if a later one
            // throws.
            try {
                // There is no default branch. A RamParameterType without a case here leaves the
                // model untouched, and the method returns normally without an exception. A new
                // parameter type therefore needs a new case in this switch, or its data is
                // silently dropped.
                switch(ramParameter)
                {
                    // Engine configuration is handed over whole. ConfigSetData receives the
                    // unsliced buffer, so any layout inside it is handled by that helper and not
                    // by this switch.
                    case FTAdjust.Adjust.RamParameterType.EngineConfig:
                        this.ConfigSetData(buffer);
                        break;
                    // OutputConfig packs every output sensor into one buffer, as one record of
                    // SENSOR_OUT_SIZE bytes per output. With 32 records the buffer is expected to
                    // hold 32 × SENSOR_OUT_SIZE bytes. What happens with a shorter buffer depends
                    // on SubArrayFromRefIdx, and anything it throws is wrapped by the catch below.
                    case FTAdjust.Adjust.RamParameterType.OutputConfig:
                        // idx is the running read position into buffer and starts at the first
                        // byte. In C# a switch block is a single declaration scope, so this name
                        // is visible to every case of the switch. No other case can declare its
                        // own local named idx.
                        int idx = 0;
                        // Each call passes idx to SubArrayFromRefIdx by reference, so the position
                        // left by one slice is where the next slice starts: Config_A1 takes the
                        // first SENSOR_OUT_SIZE bytes, Config_A2 the next, and so on. The calls
                        // run strictly top to bottom, which makes their order part of the data
                        // format.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // This ends the first group of eight A outputs. The B group follows
                        // directly, so Config_B1 is the ninth record and starts 8 ×
                        // SENSOR_OUT_SIZE bytes into the buffer.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // The C outputs begin here, but only C1 to C4. The rest of the C outputs
                        // come after A9 to A16, so Config_C1 is the 17th record, at offset 16 ×
                        // SENSOR_OUT_SIZE.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_A9 to Config_A16 are not next to Config_A1 to Config_A8 in the
                        // buffer; they start at record 21, offset 20 × SENSOR_OUT_SIZE. Sorting
                        // these calls by name, or adding an output anywhere except where the byte
                        // layout puts it, would move every later output onto the wrong bytes.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // Config_C5 to Config_C8 close the block as records 29 to 32. After the
                        // last call, idx stands at 32 × SENSOR_OUT_SIZE, and this case reads no
                        // bytes beyond that point.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref idx, FTAdjust.IOSensors.InOutSensors.SENSOR_OUT_SIZE));
                        // C# does not allow one switch section to run into the next, so every
                        // section here must end in break. Without it the code would not compile.
                        break;
                    // Input sensors work differently from outputs. Each has its own
                    // RamParameterType, so each call brings a buffer for exactly one sensor, and
                    // it is passed on whole with no slicing or offset. Sensor1Config maps to
                    // Config_In_1, and the numbering runs straight through to Sensor20Config and
                    // Config_In_20.
                    case FTAdjust.Adjust.RamParameterType.Sensor1Config:
                        // The string argument repeats the target member's name exactly, as it does
                        // for the output sensors. When a sensor is added or renamed, the member
                        // and the text have to change together to keep matching.
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor2Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor3Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor4Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor5Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor6Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor7Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor8Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor9Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor10Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor11Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor12Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor13Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor14Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor15Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor16Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor17Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor18Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Sensor19Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer);
                        break;
                    // Sensor20Config is the last input sensor handled. The mapping is written out
                    // for each value, not computed from a number, so a 21st input would need its
                    // own case and its own Config_In member.
                    case FTAdjust.Adjust.RamParameterType.Sensor20Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                        break;
                    // Interface, dashboard, CAN, sensor-settings and log configuration each have a
                    // dedicated helper that takes the full buffer, in the same way as EngineConfig
                    // above.
                    case FTAdjust.Adjust.RamParameterType.InterfaceConfig:
                        this.InterfaceSetData(buffer);
                        break;
                    // The three secondary dashboard blocks go to three separate helpers rather
                    // than one helper with an index. Keep the pairing 1 to
                    // DashSecondary_1_SetData, 2 to DashSecondary_2_SetData and 3 to
                    // DashSecondary_3_SetData when editing.
                    case FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_1:
                        this.DashSecondary_1_SetData(buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_2:
                        this.DashSecondary_2_SetData(buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Dashboard_Secondary_3:
                        this.DashSecondary_3_SetData(buffer);
                        break;
                    // CAN settings and sensor settings are separate parameters with separate
                    // helpers. SensorsSettings is not the same as the per-sensor Sensor1Config to
                    // Sensor20Config cases above, which go to InSensorSetData.
                    case FTAdjust.Adjust.RamParameterType.CanSettings:
                        this.CanSettingsSetData(buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.SensorsSettings:
                        this.SensorsSettingsSetData(buffer);
                        break;
                    // LogConfig goes to DataloggerSetData. The separate parameter
                    // FTManager_DataloggerSettings, at the end of the switch, goes to
                    // DataloggerFTManagerSettingsSetData instead, so the two cannot be swapped.
                    case FTAdjust.Adjust.RamParameterType.LogConfig:
                        this.DataloggerSetData(buffer);
                        break;
                    // The fast-adjust values are the only parameters decoded inline. The buffer is
                    // read through ToShort, widened to double and multiplied by 0.1. A raw 125
                    // becomes about 12.5 and a raw -30 about -3.0, so one raw step is a tenth of a
                    // unit and negative values stay negative.
                    case FTAdjust.Adjust.RamParameterType.InjFastAdjustA:
                        // Multiplying by 0.1 can leave binary rounding noise; for example, a raw 3
                        // gives 0.30000000000000004 rather than 0.3. Code that compares
                        // Inj_FastAdjust_A for equality, or prints it without formatting, will see
                        // that noise.
                        Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort())*0.1;
                        break;
                    // InjFastAdjustB uses the same conversion but writes to Inj_FastAdjust_B. The
                    // A and B values are independent, so setting one never changes the other.
                    case FTAdjust.Adjust.RamParameterType.InjFastAdjustB:
                        Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort())*0.1;
                        break;
                    // From here on each table case passes four things to EcuTableSetData: the
                    // destination table from Ajuste, the ramParameter that selected the case, the
                    // raw buffer, and three ValueTypeEnum members. Those three members are the
                    // only settings that vary per table in the call. Copying a case to add a new
                    // table means choosing them for that table rather than keeping the copied
                    // ones.
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // The legacy MAP tables A and B use M_1, M_1000, M_1000. The current
                        // Inj_Main_MAP_TableA and TableB below use the same triple, so legacy and
                        // current MAP tables differ only in their destination member.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // Both legacy TPS tables pass M_1, M_10, M_1000, which differs from the MAP
                    // tables only in the second member. The current TPS tables further down repeat
                    // this triple.
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The legacy auxiliary RPM table takes M_1, M_1, M_10. Unlike the main MAP and
                    // TPS cases it has no A/B pair, and this switch has no current case named
                    // Inj_Aux_RPM.
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // These are the current main MAP tables A and B. Their members are named
                    // Inj_MainMap_A_Table and Inj_MainMap_B_Table, a different pattern from the
                    // legacy Inj_MainMapTable_A_Legacy, so a search for one name will not find the
                    // other.
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableA:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_MAP_TableB:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableA:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Main_TPS_TableB:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_TPSIdle_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The auxiliary injection tables for MAP, TPS, engine temperature and air
                    // temperature all end their triple with M_10, not the M_1000 that the main
                    // tables use. MAP keeps M_1000 in the middle, while TPS and both temperature
                    // tables use M_10.
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_MAP_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_TPS_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The enum value Inj_FirstPulse_Table targets the member Inj_FirtPulse_Table.
                    // The spellings differ, so a text search for either name finds only one side
                    // of the mapping. Its triple ends in M_1, unlike the engine start and
                    // post-start tables next to it.
                    case FTAdjust.Adjust.RamParameterType.Inj_FirstPulse_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_EngineStart_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // Post-start enrichment is one of the few tables with M_10 as the first member
                    // instead of M_1. M_10 in first place also appears in the fast and decay pulse
                    // tables and in the wheelie and traction-control tables further down.
                    case FTAdjust.Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // Cylinder trim by RPM takes M_1, M_1, M_10. Inj_Fase and several RPM and gear
                    // tables later in the switch use the same triple.
                    case FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The cylinder trim MAP table puts M_1000 first and M_1 second, while the RPM
                    // trim table above has M_1 in both places. The two trim tables share only
                    // their third member, M_10.
                    case FTAdjust.Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The fast and decay injection pulse tables mirror each other with M_10, M_1,
                    // M_1000. Their members are named without Inject: Inj_FastPulse_Table and
                    // Inj_DecayPulse_Table.
                    case FTAdjust.Adjust.RamParameterType.Inj_FastInjectPulse_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // Dead-time tables A and B use M_100 as their middle member. Among the
                    // injection tables, only these and the lambda time and lambda time-limits
                    // tables below do so.
                    case FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableA:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_DeadTime_TableB:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // Inj_Fase uses M_1, M_1, M_10, the same triple as the legacy auxiliary RPM
                    // table and the cylinder trim RPM table.
                    case FTAdjust.Adjust.RamParameterType.Inj_Fase:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_Fase, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The lambda target tables follow the main-table pattern. The MAP-based one
                    // uses M_1, M_1000, M_1000 and the TPS-based one M_1, M_10, M_1000.
                    case FTAdjust.Adjust.RamParameterType.Inj_Map_Lambda_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Tps_Lambda_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The closed-loop tables keep the main tables' middle members, M_1000 for MAP
                    // and M_10 for TPS, but end in M_10 instead of M_1000. The A and B variants
                    // share their triple.
                    case FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The lambda limit tables repeat the closed-loop triples exactly: MAP with
                    // M_1, M_1000, M_10 and TPS with M_1, M_10, M_10. Each exists once, without A
                    // and B variants.
                    case FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The four lambda time and stage tables each use a different triple: time M_1,
                    // M_100, M_1000; RPM stage M_1, M_1, M_1000; time stage M_100, M_1, M_1000;
                    // time limits M_1, M_100, M_10. M_100 moves between first and second place, so
                    // these are easy to mix up when copying a case.
                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The ProN tables are spread over three Ajuste groups. The injection ones here
                    // go to InjTables, the ignition one to IgnTables, and the stage and cut-off
                    // tables to FuncTables, even though their enum values sit next to each other.
                    case FTAdjust.Adjust.RamParameterType.Inj_ProN_TableA:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // ProN pressure takes M_1, M_10, M_10 and ProN cylinder takes M_1, M_1, M_10,
                    // while ProN table A above takes M_1, M_1, M_1000.
                    case FTAdjust.Adjust.RamParameterType.Inj_ProN_Press_Tbl:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // Ign_ProN_Tbl is an ignition table among the ProN cases. Its destination,
                    // Ign_ProNitro_Table, is in IgnTables, not InjTables.
                    case FTAdjust.Adjust.RamParameterType.Ign_ProN_Tbl:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The stage time, injection-off and ignition-off tables share M_1, M_1, M_100.
                    // The stage RPM table below uses M_1 in all three places.
                    case FTAdjust.Adjust.RamParameterType.ProN_Stages_Time_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    case FTAdjust.Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case FTAdjust.Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    case FTAdjust.Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    // The ignition fast adjust uses the same short-times-0.1 decoding as the two
                    // injection fast adjusts. A raw 20 gives 2.0 within double rounding, and the
                    // result goes straight into Ign_FastAdjust without a helper.
                    case FTAdjust.Adjust.RamParameterType.IgnFastAdjust:
                        Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort())*0.1;
                        break;
                    // The legacy ignition tables use these triples: main RPM M_1, M_1, M_10;
                    // auxiliary MAP M_1, M_1000, M_10; auxiliary TPS M_1, M_10, M_10. All three
                    // end in M_10. So do the current ignition MAP, TPS and temperature tables, up
                    // to the dwell table, which switches to M_1000.
                    case FTAdjust.Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // Unlike the injection main tables, the current ignition main tables end in
                    // M_10 rather than M_1000. MAP uses M_1, M_1000, M_10 and TPS M_1, M_10, M_10,
                    // matching their auxiliary counterparts just below.
                    case FTAdjust.Adjust.RamParameterType.Ign_Main_MAP_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Main_TPS_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_MAP_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_TPS_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // Ign_CylinderTrim_Table has no RPM/MAP split, unlike the two injection
                    // cylinder trim tables. It uses M_1, M_1, M_10, the same as the injection
                    // cylinder trim RPM table.
                    case FTAdjust.Adjust.RamParameterType.Ign_CylinderTrim_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The ignition triples change at the dwell tables. The base dwell table uses
                    // M_1, M_100, M_1000, the MAP-voltage table M_1000, M_100, M_1000, and the
                    // RPM-voltage table the same triple as the base dwell table. Only the first
                    // member separates the two voltage tables.
                    case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The rotary time split tables reuse the main ignition MAP and TPS triples:
                    // M_1, M_1000, M_10 and M_1, M_10, M_10.
                    case FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The energy table puts M_1000 in the middle and M_1 at the end. No other
                    // table in this switch uses that pairing.
                    case FTAdjust.Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The enum value Ign_Startup_Table writes to Ign_Startup_Temp_Table; the
                    // member name has an extra Temp, so the names do not match one to one. Its
                    // triple, M_1, M_10, M_10, is the same as the auxiliary temperature tables'.
                    case FTAdjust.Adjust.RamParameterType.Ign_Startup_Table:
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The time-based rev limiter, timing retard and enrichment tables all have
                    // M_100 in the middle. The rev limiter ends in M_1, while the other two end in
                    // M_10.
                    case FTAdjust.Adjust.RamParameterType.Time_Based_RevLimiter_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Time_TimingRetard_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Time_Enrichment_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // Nitro and boost control each come in RPM, speed and time forms with matching
                    // settings. For both nitro and boost, the RPM and speed tables use M_1, M_1,
                    // M_10 and the time tables use M_1, M_100, M_10.
                    case FTAdjust.Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Boost_Time_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The two-step spool table uses M_1, M_1000, M_10. The MAP-based nitro
                    // enrichment table just below and the PWM output MAP table later use the same
                    // triple.
                    case FTAdjust.Adjust.RamParameterType.Two_Step_Spool_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // Nitro timing retard takes M_1, M_1, M_10, while the TPS-based nitro
                    // enrichment below takes M_1, M_10, M_10.
                    case FTAdjust.Adjust.RamParameterType.Nitro_TimingRetard_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The ETC slew and reference tables and both idle target position tables all
                    // pass M_1, M_10, M_10. The plain and ETC idle target position tables are
                    // separate members and are filled independently.
                    case FTAdjust.Adjust.RamParameterType.ETC_Slew_Control_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.ETC_Ref_Control_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Idle_Target_Pos_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Idle_Target_Pos_ETC_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // Idle post-start position ends in M_10 like the target position tables but
                    // has M_1 in the middle. The idle RPM tables change their third member to M_1:
                    // the target RPM table has M_10 in the middle, and the post-start RPM table
                    // has M_1 in all three places.
                    case FTAdjust.Adjust.RamParameterType.Idle_PostStart_Pos_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Idle_Target_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Idle_PostStart_RPMTable:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The gear retard and gear enrich tables share M_1, M_1, M_10. The gear change
                    // retard and gear change enrichment tables are separate members and use M_100
                    // in the middle instead.
                    case FTAdjust.Adjust.RamParameterType.Gear_Retard_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // All the crankshaft timer tables have M_100 in the middle. The retard value
                    // table ends in M_10, while the retard RPM table and the rev limiter cut table
                    // further down end in M_1.
                    case FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The drive-shaft timer tables come in Sup and Inf pairs with identical
                    // triples, so each pair differs only in its destination. All use M_100 in the
                    // middle; the value pairs end in M_10, and the RPM and speed pairs end in M_1.
                    // The drive-shaft rev limiter RPM and speed tables follow the same M_1, M_100,
                    // M_1 pattern.
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The enum value DrvShf_RevLimiterRPM_Tbl maps to
                    // Func_DriveShaftTimeRevLimiterRPM_Table, whose name includes Time although
                    // the enum value does not. The speed variant further down has the same
                    // difference.
                    case FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Gear_Enrich_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Gear_Change_Enrichment_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The PWM-based nitro enrichment and retard tables both take M_1, M_10, M_10
                    // and write to separate members.
                    case FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The three time-based cut tables, one crankshaft and two drive-shaft, go to
                    // separate members and share M_1, M_100, M_1. The enum names use RevLim and
                    // SpdLim where the members spell out RevLimiter and SpdLimiter.
                    case FTAdjust.Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case FTAdjust.Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The wastegate target time tables, the general one and the six per-gear ones,
                    // take M_1, M_100, M_1000. The target RPM tables, general and per-gear, take
                    // M_1, M_1, M_1000.
                    case FTAdjust.Adjust.RamParameterType.Wstgt_Target_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // The wastegate dead-time table is the only table here with M_100 in both
                    // first and last place and M_1000 in the middle.
                    case FTAdjust.Adjust.RamParameterType.Wstgt_DeadTime_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Wstgt_Target_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // GenPWMOut_MAP_Ctrl_Table sits between the general and per-gear wastegate
                    // cases but targets GenPwmOut_Map_Ctrl_Table in FuncTables. It is the only PWM
                    // output entry in this switch.
                    case FTAdjust.Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // In the per-gear wastegate time tables, G1 to G6 in the enum map to Gear_1 to
                    // Gear_6 in the member names. There is one case per gear, with no loop or
                    // index, so another gear would need both a new enum value and a new case.
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // All the wheelie tables have M_10 first and M_100 in the middle. The height
                    // and yaw-rate retard tables end in M_10, and the cut tables end in M_1. The
                    // enum spells YawRate where the members spell Yawrate.
                    case FTAdjust.Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    // The per-gear wastegate RPM tables come after the wheelie cases, apart from
                    // the per-gear time tables. Case order in a switch does not affect which
                    // branch runs, so this placement makes no difference at run time.
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    case FTAdjust.Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1000);
                        break;
                    // HardCut_RPM_Tbl targets HardCut_RPM_Table with M_1, M_10, M_1. The auxiliary
                    // pump pulse time table that follows uses M_1, M_10, M_100.
                    case FTAdjust.Adjust.RamParameterType.HardCut_RPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case FTAdjust.Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100);
                        break;
                    // The line lock PWM table takes M_1, M_10, M_10 and writes to
                    // LineLock_Press_PWM_Table, whose name adds Press to the enum's LineLock_PWM.
                    case FTAdjust.Adjust.RamParameterType.LineLock_PWM_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The maximum throttle position limit table and the gear change retard table
                    // below both use M_1, M_100, M_10.
                    case FTAdjust.Adjust.RamParameterType.MaxThrottlePos_Limit_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Gear_Change_Retard_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // Eletro1_PWM_Duty_EngTemp_Table has the same name as its enum value and
                    // member and passes M_1, M_10, M_10.
                    case FTAdjust.Adjust.RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        this.EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The traction-control tables come in three sets of six, by time, by RPM and
                    // by speed, and all start and end with M_10. The time set has M_100 in the
                    // middle. In each case the enum number 1 to 6 matches the member suffix.
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_2, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_3, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_4, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_5, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_100, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The RPM-based traction tables have the same M_10 first and last as the time
                    // set, but M_1 in the middle.
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // The speed-based traction tables share the RPM set's triple exactly. The enum
                    // values say Speed, while the members shorten it to Spd.
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    case FTAdjust.Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_10);
                        break;
                    // LED configuration goes to its own helper with the whole buffer. The LED bar
                    // colour and RPM tables after it are ordinary tables that pass M_1 in all
                    // three places.
                    case FTAdjust.Adjust.RamParameterType.LedsConfig:
                        this.LedsConfigSetData(buffer);
                        break;
                    case FTAdjust.Adjust.RamParameterType.LedBar_Color_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    case FTAdjust.Adjust.RamParameterType.LedBar_RPM_Tbl:
                        this.EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_Table, ramParameter, buffer, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1, FTAdjust.Tables.Generic.EcuTable.ValueTypeEnum.M_1);
                        break;
                    // Security configuration goes to SecurityConfigSetData unsliced; this switch
                    // does not read or check its bytes.
                    case FTAdjust.Adjust.RamParameterType.SecurityConfig:
                        this.SecurityConfigSetData(buffer);
                        break;
                    // Like the other configuration blocks, this case passes the whole buffer, so
                    // the layout of these datalogger settings is handled by the helper and not
                    // here.
                    case FTAdjust.Adjust.RamParameterType.FTManager_DataloggerSettings:
                        this.DataloggerFTManagerSettingsSetData(buffer);
                        break;
                }
            }
            catch (Exception e) {
                // Every failure is rethrown as a plain Exception whose message names the
                // parameter, for example "SetData error in Ign_Dwell_Table". The original is kept
                // as InnerException, so its type and stack trace are still available. A caller
                // catching a specific exception type from a helper will no longer match it,
                // because the outer type is always Exception.
                var ex = new Exception($"SetData error in {ramParameter.ToString()}", e);
                // Throwing the new object starts its own stack trace at this point. The helper's
                // trace survives only through InnerException.
                throw ex;
            }
        }
    }
}
