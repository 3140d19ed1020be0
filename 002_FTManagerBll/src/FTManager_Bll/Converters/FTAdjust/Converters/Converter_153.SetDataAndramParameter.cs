/*
 * Routes one raw RAM parameter buffer to the code that fills the matching part of the Ajuste
 * model, using a single switch on the RamParameterType value. Configuration blocks go to dedicated
 * SetData helpers, and each input sensor block goes whole to InSensorSetData. The output block is
 * cut into 32 fixed-size slices in a fixed order, and the three fast-adjust values are decoded
 * inline as a signed short times 0.1. Every table parameter goes through EcuTableSetData with the
 * target table, the parameter itself, the buffer and three ValueTypeEnum values that vary per
 * table. A parameter with no case is ignored, and any exception raised while decoding is rethrown
 * wrapped in a new exception whose message names the parameter.
 */
namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    using FTManager_Bll.FTAdjust;
    using FTManager_Bll.FTAdjust.IOSensors;
    using FTManager_Bll.FTAdjust.Tables.Generic;
    using FTManager_Bll.Util;
    using System;
    using static FTManager_Bll.FTAdjust.Tables.Generic.EcuTable;

    public partial class Converter_153 : IConverter
    {

        /// <summary>
        /// Decodes one parameter per call, and ramParameter decides which part of the model is
        /// overwritten. Apart from the output block, every branch hands the buffer on unsliced, so
        /// buffer should hold only that parameter's bytes. Nothing is returned; results land in
        /// Ajuste or wherever the called helpers write them.
        /// </summary>
        public void SetData(
          Adjust.RamParameterType ramParameter
            , ByteArray buffer)
        {
            // The try covers the whole switch, so a failure in any branch reaches the one catch
            // below and gets the parameter name attached. That includes the helper calls, the
            // slicing and the inline short conversions.
            try
            {
                // Each case handles exactly one enum value and ends in break, so nothing falls
                // through. A new enum value needs its own case here; otherwise the default branch
                // drops it without any error.
                switch (ramParameter)
                {
                    //EngineConfig
                    case Adjust.RamParameterType.EngineConfig:
                        // The engine configuration block goes to ConfigSetData whole; this method
                        // does no slicing or length check of its own for it.
                        this.ConfigSetData(buffer);
                        break;

                    //OutConfig
                    case Adjust.RamParameterType.OutputConfig:
                        // Offset shared by all 32 slice calls below. It starts at 0 and is passed
                        // by ref, so each SubArrayFromRefIdx call can move it past the bytes it
                        // has taken.
                        var bufferIndex = 0;
                        // The call order is the buffer layout, because every slice is cut from the
                        // same running index. If SubArrayFromRefIdx advances the index by
                        // SENSOR_OUT_SIZE each time, then with a size of s, Config_A1 reads bytes
                        // 0 to s-1, Config_A2 reads s to 2s-1, and the 32nd output starts at 31
                        // times s. Moving a line shifts every later output onto other bytes.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A1, "Config_A1", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        // Each line pairs an Ajuste.IOSensors member with a string of the same
                        // name. When a line is copied for another output, the member, the string
                        // and the position in the sequence all have to change together.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A2, "Config_A2", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A3, "Config_A3", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A4, "Config_A4", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A5, "Config_A5", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A6, "Config_A6", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A7, "Config_A7", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A8, "Config_A8", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        // The eight B outputs follow the eight A outputs in the same running
                        // offset, so Config_B1 is the ninth slice and Config_B8 the sixteenth.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B1, "Config_B1", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B2, "Config_B2", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B3, "Config_B3", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B4, "Config_B4", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B5, "Config_B5", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B6, "Config_B6", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B7, "Config_B7", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_B8, "Config_B8", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        // C1 to C4 follow B8 and take slices 17 to 20.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C1, "Config_C1", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C2, "Config_C2", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C3, "Config_C3", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C4, "Config_C4", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        // The sequence returns to the A group here: A9 to A16 come after C4 as
                        // slices 21 to 28, not after A8. Sorting this block by name would
                        // therefore change which bytes each output receives.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A9, "Config_A9", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A10, "Config_A10", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A11, "Config_A11", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A12, "Config_A12", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A13, "Config_A13", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A14, "Config_A14", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A15, "Config_A15", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_A16, "Config_A16", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        // C5 to C8 close the block as slices 29 to 32. If a slice call throws on a
                        // short buffer, the outputs before it keep the data they were already
                        // given, because nothing here undoes them before the catch wraps the
                        // error.
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C5, "Config_C5", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C6, "Config_C6", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C7, "Config_C7", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        this.OutSensorSetData(Ajuste.IOSensors.Config_C8, "Config_C8", buffer.SubArrayFromRefIdx(ref bufferIndex, InOutSensors.SENSOR_OUT_SIZE));
                        break;

                    //Sensor1Config
                    case Adjust.RamParameterType.Sensor1Config:
                        // Unlike the output block, each input sensor has its own parameter value
                        // and receives the whole buffer with no slicing. The name string again
                        // matches the Ajuste member.
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_1, "Config_In_1", buffer);
                        break;

                    //Sensor2Config
                    case Adjust.RamParameterType.Sensor2Config:
                        // The sensor number in the enum value, the Config_In member and the string
                        // match in every one of the twenty sensor cases, from Sensor1Config
                        // through Sensor20Config.
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_2, "Config_In_2", buffer);
                        break;

                    //Sensor3Config
                    case Adjust.RamParameterType.Sensor3Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_3, "Config_In_3", buffer);
                        break;

                    //Sensor4Config
                    case Adjust.RamParameterType.Sensor4Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_4, "Config_In_4", buffer);
                        break;

                    //Sensor5Config
                    case Adjust.RamParameterType.Sensor5Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_5, "Config_In_5", buffer);
                        break;

                    //Sensor6Config
                    case Adjust.RamParameterType.Sensor6Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_6, "Config_In_6", buffer);
                        break;

                    //Sensor7Config
                    case Adjust.RamParameterType.Sensor7Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_7, "Config_In_7", buffer);
                        break;

                    //Sensor8Config
                    case Adjust.RamParameterType.Sensor8Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_8, "Config_In_8", buffer);
                        break;

                    //Sensor9Config
                    case Adjust.RamParameterType.Sensor9Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_9, "Config_In_9", buffer);
                        break;

                    //Sensor10Config
                    case Adjust.RamParameterType.Sensor10Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_10, "Config_In_10", buffer);
                        break;

                    //Sensor11Config
                    case Adjust.RamParameterType.Sensor11Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_11, "Config_In_11", buffer);
                        break;

                    //Sensor12Config
                    case Adjust.RamParameterType.Sensor12Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_12, "Config_In_12", buffer);
                        break;

                    //Sensor13Config
                    case Adjust.RamParameterType.Sensor13Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_13, "Config_In_13", buffer);
                        break;

                    //Sensor14Config
                    case Adjust.RamParameterType.Sensor14Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_14, "Config_In_14", buffer);
                        break;

                    //Sensor15Config
                    case Adjust.RamParameterType.Sensor15Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_15, "Config_In_15", buffer);
                        break;

                    //Sensor16Config
                    case Adjust.RamParameterType.Sensor16Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_16, "Config_In_16", buffer);
                        break;

                    //Sensor17Config
                    case Adjust.RamParameterType.Sensor17Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_17, "Config_In_17", buffer);
                        break;

                    //Sensor18Config
                    case Adjust.RamParameterType.Sensor18Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_18, "Config_In_18", buffer);
                        break;

                    //Sensor19Config
                    case Adjust.RamParameterType.Sensor19Config:
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_19, "Config_In_19", buffer);
                        break;

                    //Sensor20Config
                    case Adjust.RamParameterType.Sensor20Config:
                        // Sensor20Config is the last input case; like the other nineteen, it is
                        // one InSensorSetData call on the whole buffer.
                        this.InSensorSetData(Ajuste.IOSensors.Config_In_20, "Config_In_20", buffer);
                        break;

                    //InterfaceConfig
                    case Adjust.RamParameterType.InterfaceConfig:
                        // The interface block goes whole to InterfaceSetData, with no slicing or
                        // scaling done here.
                        this.InterfaceSetData(buffer);
                        break;

                    //Dashboard_Secondary_1
                    case Adjust.RamParameterType.Dashboard_Secondary_1:
                        // Each of the three secondary dashboard parameters has its own helper, so
                        // the three buffers are never combined or split in this method.
                        this.DashSecondary_1_SetData(buffer);
                        break;

                    //Dashboard_Secondary_2
                    case Adjust.RamParameterType.Dashboard_Secondary_2:
                        // The second secondary dashboard block goes to DashSecondary_2_SetData; it
                        // is not shared with the first or third.
                        this.DashSecondary_2_SetData(buffer);
                        break;

                    //Dashboard_Secondary_3
                    case Adjust.RamParameterType.Dashboard_Secondary_3:
                        // The third secondary dashboard block goes to DashSecondary_3_SetData, the
                        // last of the three separate helpers.
                        this.DashSecondary_3_SetData(buffer);
                        break;

                    //CanSettings
                    case Adjust.RamParameterType.CanSettings:
                        // The CAN settings block goes whole to CanSettingsSetData.
                        this.CanSettingsSetData(buffer);
                        break;

                    //SensorsSettings
                    case Adjust.RamParameterType.SensorsSettings:
                        // SensorsSettings is separate from the per-sensor Config_In cases above
                        // and has its own helper.
                        this.SensorsSettingsSetData(buffer);
                        break;

                    //LogConfig
                    case Adjust.RamParameterType.LogConfig:
                        // LogConfig is handled by DataloggerSetData, which is a different helper
                        // from the FTManager_DataloggerSettings case near the end of the switch.
                        this.DataloggerSetData(buffer);
                        break;

                    //Inj_FastAdjust_A
                    case Adjust.RamParameterType.InjFastAdjustA:
                        // Decoded inline: the buffer is read as a signed 16-bit value, widened to
                        // double and scaled by 0.1. For example, a raw 125 gives 12.5 and a raw
                        // -30 gives -3. Because the source is a short, results run from -3276.8 to
                        // about 3276.7.
                        Ajuste.InjTables.Inj_FastAdjust_A = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;

                    // InjFastAdjustB is decoded the same way as InjFastAdjustA and differs only in
                    // the field it writes.
                    case Adjust.RamParameterType.InjFastAdjustB:
                        // Same formula as the A value: raw 0 gives 0.0, and raw 32767 gives
                        // roughly 3276.7, since 0.1 has no exact binary form.
                        Ajuste.InjTables.Inj_FastAdjust_B = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;

                    //Inj_Main_MAP_TableA_Legacy
                    case Adjust.RamParameterType.Inj_Main_MAP_TableA_Legacy:
                        // Every table case calls EcuTableSetData with the target table, the
                        // parameter value, the buffer and three ValueTypeEnum arguments; only the
                        // table and those three values change from case to case. This legacy MAP
                        // table passes M_1, M_1000, M_1000.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_Main_MAP_TableB_Legacy
                    case Adjust.RamParameterType.Inj_Main_MAP_TableB_Legacy:
                        // The B table passes the same three value types as the legacy MAP A table,
                        // so the two calls differ only in their destination.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_Main_TPS_TableA_Legacy
                    case Adjust.RamParameterType.Inj_Main_TPS_TableA_Legacy:
                        // The legacy TPS tables differ from the legacy MAP ones only in the second
                        // value type, which is M_10 instead of M_1000.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_Main_TPS_TableB_Legacy
                    case Adjust.RamParameterType.Inj_Main_TPS_TableB_Legacy:
                        // Same value types as the legacy TPS A table: M_1, M_10, M_1000.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_Aux_RPM_Table_Legacy
                    case Adjust.RamParameterType.Inj_Aux_RPM_Table_Legacy:
                        // The legacy auxiliary RPM table passes M_1, M_1, M_10. Its third value
                        // type is M_10, unlike the M_1000 used by the legacy main tables above.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_Main_MAP_TableA
                    case Adjust.RamParameterType.Inj_Main_MAP_TableA:
                        // This MAP table uses the same value types as its legacy counterpart but
                        // writes to Inj_MainMap_A_Table, a separate property, so loading one never
                        // writes into the other.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_Main_MAP_TableB
                    case Adjust.RamParameterType.Inj_Main_MAP_TableB:
                        // Same value types as the MAP A table; the only difference is the
                        // destination, Inj_MainMap_B_Table.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_Main_TPS_TableA
                    case Adjust.RamParameterType.Inj_Main_TPS_TableA:
                        // The TPS A table matches its legacy counterpart's value types (M_1, M_10,
                        // M_1000) and writes to its own property.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_Main_TPS_TableB
                    case Adjust.RamParameterType.Inj_Main_TPS_TableB:
                        // The TPS B table uses the same value types as TPS A: M_1, M_10, M_1000.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_TPSIdle_Table
                    case Adjust.RamParameterType.Inj_TPSIdle_Table:
                        // The TPS idle table passes M_1, M_1, M_1000. The same three are used by
                        // the lambda RPM stage table, the first pro nitro table and the wastegate
                        // target RPM tables.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_Aux_MAP_Table
                    case Adjust.RamParameterType.Inj_Aux_MAP_Table:
                        // The auxiliary MAP table keeps M_1000 in second place like the main MAP
                        // tables, but its third value type is M_10 rather than M_1000.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_Aux_TPS_Table
                    case Adjust.RamParameterType.Inj_Aux_TPS_Table:
                        // The auxiliary TPS, engine temperature and air temperature tables all
                        // pass M_1, M_10, M_10, and their ignition counterparts further down pass
                        // the same three.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_Aux_EngineTemp_Table
                    case Adjust.RamParameterType.Inj_Aux_EngineTemp_Table:
                        // The engine temperature table uses the same value types as the auxiliary
                        // TPS table just above.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_Aux_AirTemp_Table
                    case Adjust.RamParameterType.Inj_Aux_AirTemp_Table:
                        // The air temperature table uses M_1, M_10, M_10, the same as the two
                        // auxiliary tables before it.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_FirstPulse_Table
                    case Adjust.RamParameterType.Inj_FirstPulse_Table:
                        // Writes to the property named Inj_FirtPulse_Table. It is the only
                        // injection table whose third value type is M_1.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1);
                        break;

                    //Inj_EngineStart_Table
                    case Adjust.RamParameterType.Inj_EngineStart_Table:
                        // The engine start table passes M_1, M_10, M_10, the same as the auxiliary
                        // temperature tables.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_Enrich_PostStart_Table
                    case Adjust.RamParameterType.Inj_Enrich_PostStart_Table:
                        // The post-start enrichment table is the first injection table whose first
                        // value type is M_10 instead of M_1; its order is M_10, M_1, M_10.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_CylinderTrim_RPM_Table
                    case Adjust.RamParameterType.Inj_CylinderTrim_RPM_Table:
                        // The RPM-based cylinder trim table passes M_1, M_1, M_10.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_CylinderTrim_MAP_Table
                    case Adjust.RamParameterType.Inj_CylinderTrim_MAP_Table:
                        // The MAP-based cylinder trim table puts M_1000 first and M_1 second, the
                        // reverse of the MAP tables above that have M_1000 in second place. Only
                        // this case and the dwell map-voltage table start with M_1000.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_FastInjectPulse_Table
                    case Adjust.RamParameterType.Inj_FastInjectPulse_Table:
                        // The fast pulse and decay pulse tables share M_10, M_1, M_1000; their
                        // first two value types match the post-start enrichment table, but the
                        // third differs.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_DecayInjectPulse_Table
                    case Adjust.RamParameterType.Inj_DecayInjectPulse_Table:
                        // The decay pulse table has the same value types as the fast pulse table
                        // and writes to Inj_DecayPulse_Table.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_DeadTime_TableA
                    case Adjust.RamParameterType.Inj_DeadTime_TableA:
                        // The dead time A table passes M_1, M_100, M_1000. It is the first case in
                        // the switch with M_100 in second place.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_DeadTime_TableB
                    case Adjust.RamParameterType.Inj_DeadTime_TableB:
                        // The dead time B table uses the same value types as dead time A.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_Fase
                    case Adjust.RamParameterType.Inj_Fase:
                        // Inj_Fase has the same parameter name and property name, and it passes
                        // M_1, M_1, M_10.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_Fase
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_Map_Lambda_Table
                    case Adjust.RamParameterType.Inj_Map_Lambda_Table:
                        // The MAP lambda table uses the same three value types as the main MAP
                        // fuel tables: M_1, M_1000, M_1000.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_Tps_Lambda_Table
                    case Adjust.RamParameterType.Inj_Tps_Lambda_Table:
                        // The TPS lambda table uses the same value types as the main TPS fuel
                        // tables: M_1, M_10, M_1000.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_ClosedLoop_MAP_TableA
                    case Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableA:
                        // The closed-loop MAP tables keep M_1000 second but end in M_10, unlike
                        // the MAP lambda table just above, which ends in M_1000.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_A_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_ClosedLoop_MAP_TableB
                    case Adjust.RamParameterType.Inj_ClosedLoop_MAP_TableB:
                        // The closed-loop MAP B table passes the same value types as closed-loop
                        // MAP A.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_MAP_B_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_ClosedLoop_TPS_TableA
                    case Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableA:
                        // The closed-loop TPS tables pass M_1, M_10, M_10. They differ from the
                        // TPS lambda table only in the third value type.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_A_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_ClosedLoop_TPS_TableB
                    case Adjust.RamParameterType.Inj_ClosedLoop_TPS_TableB:
                        // The closed-loop TPS B table matches TPS A: M_1, M_10, M_10.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ClosedLoop_TPS_B_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_LambdaLimitsMap_Table
                    case Adjust.RamParameterType.Inj_LambdaLimitsMap_Table:
                        // The MAP-based lambda limits table shares M_1, M_1000, M_10 with the
                        // closed-loop MAP tables.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_LambdaLimitsTps_Table
                    case Adjust.RamParameterType.Inj_LambdaLimitsTps_Table:
                        // The TPS-based lambda limits table shares M_1, M_10, M_10 with the
                        // closed-loop TPS tables.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_Lambda_Time_Tbl
                    case Adjust.RamParameterType.Inj_Lambda_Time_Tbl:
                        // The lambda time table passes M_1, M_100, M_1000, the same as the dead
                        // time tables.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_Lambda_RPM_Stage_Tbl
                    case Adjust.RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                        // The lambda RPM stage table passes M_1, M_1, M_1000, matching the TPS
                        // idle table.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_Lambda_Time_Stage_Tbl
                    case Adjust.RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                        // The lambda time stage table is one of two cases with M_100 first; the
                        // other is the wastegate dead-time table. Here the order is M_100, M_1,
                        // M_1000.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_Lambda_Time_Limits_Tbl
                    case Adjust.RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                        // The lambda time limits table passes M_1, M_100, M_10 and writes to
                        // Inj_LambdaTimeLimits_Table.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_ProN_TableA
                    case Adjust.RamParameterType.Inj_ProN_TableA:
                        // The pro nitro A table writes to Inj_ProNitroA_Table with M_1, M_1,
                        // M_1000.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Inj_ProN_Press_Tbl
                    case Adjust.RamParameterType.Inj_ProN_Press_Tbl:
                        // The pro nitro pressure table passes M_1, M_10, M_10.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Inj_ProN_Cylinder_Tbl
                    case Adjust.RamParameterType.Inj_ProN_Cylinder_Tbl:
                        // The pro nitro cylinder table passes M_1, M_1, M_10.
                        this.EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Ign_ProN_Tbl
                    case Adjust.RamParameterType.Ign_ProN_Tbl:
                        // Despite sitting among the pro nitro injection cases, this case writes
                        // into Ajuste.IgnTables. It uses the same value types as the cylinder
                        // table above.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //ProN_Stages_Time_Tbl
                    case Adjust.RamParameterType.ProN_Stages_Time_Tbl:
                        // The pro nitro stage tables and the injection and ignition off tables
                        // write into Ajuste.FuncTables. This one passes M_1, M_1, M_100.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100);
                        break;

                    //ProN_Stages_RPM_Tbl
                    case Adjust.RamParameterType.ProN_Stages_RPM_Tbl:
                        // The stage RPM table passes M_1 for all three value types.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1);
                        break;

                    //ProNitro_Inj_Off_Tbl
                    case Adjust.RamParameterType.ProNitro_Inj_Off_Tbl:
                        // The injection-off table uses M_1, M_1, M_100, the same as the stage time
                        // table.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100);
                        break;

                    //ProNitro_Ign_Off_Tbl
                    case Adjust.RamParameterType.ProNitro_Ign_Off_Tbl:
                        // The ignition-off table matches the injection-off table's value types and
                        // writes to Func_ProNitroIgnOff_Table.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100);
                        break;

                    //IgnFastAdjust
                    case Adjust.RamParameterType.IgnFastAdjust:
                        // Same inline decoding as the injection fast adjusts, but stored in
                        // IgnTables. For example, a raw 100 gives 10 and a raw -50 gives -5.
                        Ajuste.IgnTables.Ign_FastAdjust = Convert.ToDouble(buffer.ToShort()) * 0.1;
                        break;

                    //Ign_Main_RPM_Table_Legacy
                    case Adjust.RamParameterType.Ign_Main_RPM_Table_Legacy:
                        // The legacy ignition RPM table passes M_1, M_1, M_10.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Ign_Aux_MAP_Table_Legacy
                    case Adjust.RamParameterType.Ign_Aux_MAP_Table_Legacy:
                        // The legacy ignition auxiliary MAP table passes M_1, M_1000, M_10.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_10);
                        break;

                    //Ign_Aux_TPS_Table_Legacy
                    case Adjust.RamParameterType.Ign_Aux_TPS_Table_Legacy:
                        // The legacy ignition auxiliary TPS table passes M_1, M_10, M_10.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Ign_Main_MAP_Table
                    case Adjust.RamParameterType.Ign_Main_MAP_Table:
                        // The ignition main MAP table ends in M_10, whereas the injection main MAP
                        // tables end in M_1000; its full set is M_1, M_1000, M_10.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_10);
                        break;

                    //Ign_Main_TPS_Table
                    case Adjust.RamParameterType.Ign_Main_TPS_Table:
                        // The ignition main TPS table passes M_1, M_10, M_10, unlike the injection
                        // main TPS tables, which end in M_1000.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Ign_Aux_MAP_Table
                    case Adjust.RamParameterType.Ign_Aux_MAP_Table:
                        // Same value types as the legacy ignition auxiliary MAP table, but the
                        // destination is the separate Ign_AuxMap_Table property.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_10);
                        break;

                    //Ign_Aux_TPS_Table
                    case Adjust.RamParameterType.Ign_Aux_TPS_Table:
                        // Same value types as the legacy ignition auxiliary TPS table, written to
                        // Ign_AuxTps_Table.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Ign_Aux_EngineTemp_Table
                    case Adjust.RamParameterType.Ign_Aux_EngineTemp_Table:
                        // The ignition engine temperature table matches its injection counterpart:
                        // M_1, M_10, M_10.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Ign_Aux_AirTemp_Table
                    case Adjust.RamParameterType.Ign_Aux_AirTemp_Table:
                        // The ignition air temperature table matches its injection counterpart:
                        // M_1, M_10, M_10.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Ign_CylinderTrim_Table
                    case Adjust.RamParameterType.Ign_CylinderTrim_Table:
                        // The ignition cylinder trim table passes M_1, M_1, M_10, the same as the
                        // injection RPM cylinder trim.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Ign_Dwell_Table
                    case Adjust.RamParameterType.Ign_Dwell_Table:
                        // The dwell table passes M_1, M_100, M_1000, the same set used by the
                        // injection dead time tables.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Ign_Rotary_Time_Split_MAP_Table
                    case Adjust.RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                        // The rotary split MAP table uses the same value types as the ignition
                        // main MAP table.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_10);
                        break;

                    //Ign_Rotary_Time_Split_TPS_Table
                    case Adjust.RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                        // The rotary split TPS table uses the same value types as the ignition
                        // main TPS table.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Ign_Dwell_Map_Volt_Table
                    case Adjust.RamParameterType.Ign_Dwell_Map_Volt_Table:
                        // The dwell map-voltage table passes M_1000, M_100, M_1000. It is one of
                        // two cases starting with M_1000, and one of two that use neither M_1 nor
                        // M_10.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Ign_Dwell_Rpm_Volt_Table
                    case Adjust.RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                        // The dwell RPM-voltage table differs from the map-voltage table only in
                        // its first value type, which is M_1 here.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Ign_Energy_Rpm_Map_Table
                    case Adjust.RamParameterType.Ign_Energy_Rpm_Map_Table:
                        // The energy table is the only case that has M_1000 in second place and
                        // M_1 in third.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Energy_Rpm_Map_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_1);
                        break;

                    //Ign_Startup_Table
                    case Adjust.RamParameterType.Ign_Startup_Table:
                        // The Ign_Startup_Table parameter writes to the property named
                        // Ign_Startup_Temp_Table, with M_1, M_10, M_10.
                        this.EcuTableSetData(Ajuste.IgnTables.Ign_Startup_Temp_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Time_Based_RevLimiter_Table
                    case Adjust.RamParameterType.Time_Based_RevLimiter_Table:
                        // From here on, most cases write into Ajuste.FuncTables. The time-based
                        // rev limiter passes M_1, M_100, M_1.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1);
                        break;

                    //Time_TimingRetard_Table
                    case Adjust.RamParameterType.Time_TimingRetard_Table:
                        // The time-based timing retard table passes M_1, M_100, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //Time_Enrichment_Table
                    case Adjust.RamParameterType.Time_Enrichment_Table:
                        // The time-based enrichment table uses the same value types as the timing
                        // retard table.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //Nitro_RPM_Ctrl_Table
                    case Adjust.RamParameterType.Nitro_RPM_Ctrl_Table:
                        // The nitro RPM control table passes M_1, M_1, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Nitro_Speed_Ctrl_Table
                    case Adjust.RamParameterType.Nitro_Speed_Ctrl_Table:
                        // The nitro speed control table uses the same value types as the nitro RPM
                        // table.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Nitro_Time_Ctrl_Table
                    case Adjust.RamParameterType.Nitro_Time_Ctrl_Table:
                        // The nitro time control table passes M_1, M_100, M_10, the same as the
                        // other time-based retard and enrichment tables.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //Boost_RPM_Ctrl_Table
                    case Adjust.RamParameterType.Boost_RPM_Ctrl_Table:
                        // The boost RPM control table mirrors the nitro RPM control table: M_1,
                        // M_1, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Boost_Speed_Ctrl_Table
                    case Adjust.RamParameterType.Boost_Speed_Ctrl_Table:
                        // The boost speed control table mirrors the nitro speed control table.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Boost_Time_Ctrl_Table
                    case Adjust.RamParameterType.Boost_Time_Ctrl_Table:
                        // The boost time control table mirrors the nitro time control table: M_1,
                        // M_100, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //Two_Step_Spool_Table
                    case Adjust.RamParameterType.Two_Step_Spool_Table:
                        // The two-step spool table passes M_1, M_1000, M_10, the same as the
                        // ignition MAP tables.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_10);
                        break;

                    //Nitro_TimingRetard_Table
                    case Adjust.RamParameterType.Nitro_TimingRetard_Table:
                        // The nitro timing retard table passes M_1, M_1, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Nitro_Enrichment_MAP_Table
                    case Adjust.RamParameterType.Nitro_Enrichment_MAP_Table:
                        // The nitro MAP enrichment table passes M_1, M_1000, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_10);
                        break;

                    //Nitro_Enrichment_TPS_Table
                    case Adjust.RamParameterType.Nitro_Enrichment_TPS_Table:
                        // The nitro TPS enrichment table passes M_1, M_10, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //ETC_Slew_Control_Table
                    case Adjust.RamParameterType.ETC_Slew_Control_Table:
                        // The ETC slew table passes M_1, M_10, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //ETC_Ref_Control_Table
                    case Adjust.RamParameterType.ETC_Ref_Control_Table:
                        // The ETC reference parameter writes to Func_EtcReferenceControl_Table,
                        // with the same value types as the slew table.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Idle_Target_Pos_Table
                    case Adjust.RamParameterType.Idle_Target_Pos_Table:
                        // The idle target position table passes M_1, M_10, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Idle_Target_Pos_ETC_Table
                    case Adjust.RamParameterType.Idle_Target_Pos_ETC_Table:
                        // The ETC variant of the idle target position table shares its value types
                        // and writes to a separate property.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_ETC_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Idle_PostStart_Pos_Table
                    case Adjust.RamParameterType.Idle_PostStart_Pos_Table:
                        // The idle post-start position table passes M_1, M_1, M_10, which differs
                        // from the target position tables in the second value type.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Idle_Target_RPM_Table
                    case Adjust.RamParameterType.Idle_Target_RPM_Table:
                        // The idle target RPM table passes M_1, M_10, M_1.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1);
                        break;

                    //Idle_PostStart_RPMTable
                    case Adjust.RamParameterType.Idle_PostStart_RPMTable:
                        // The idle post-start RPM table passes M_1 for all three value types.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1);
                        break;

                    //Gear_Retard_Table
                    case Adjust.RamParameterType.Gear_Retard_Table:
                        // The gear retard table passes M_1, M_1, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //CrkShf_TmrRetValue_Tbl
                    case Adjust.RamParameterType.CrkShf_TmrRetValue_Tbl:
                        // The crankshaft retard value table passes M_1, M_100, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //CrkShf_TmrRetRPM_Tbl
                    case Adjust.RamParameterType.CrkShf_TmrRetRPM_Tbl:
                        // The crankshaft retard RPM table differs from the value table only in the
                        // third value type, M_1.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1);
                        break;

                    //DrvShf_TmrRetValue_Sup_Tbl
                    case Adjust.RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                        // The upper and lower driveshaft retard value tables both pass M_1, M_100,
                        // M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //DrvShf_TmrRetValue_Inf_Tbl
                    case Adjust.RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                        // The lower driveshaft retard value table matches the upper one.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //DrvShf_TmrRetRPM_Sup_Tbl
                    case Adjust.RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                        // The upper and lower driveshaft RPM tables both pass M_1, M_100, M_1.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1);
                        break;

                    //DrvShf_TmrRetRPM_Inf_Tbl
                    case Adjust.RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                        // The lower driveshaft RPM table matches the upper one.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1);
                        break;

                    //DrvShf_RevLimiterRPM_Tbl
                    case Adjust.RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                        // The DrvShf_RevLimiterRPM_Tbl parameter writes to
                        // Func_DriveShaftTimeRevLimiterRPM_Table with M_1, M_100, M_1.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1);
                        break;

                    //Gear_Enrich_Table
                    case Adjust.RamParameterType.Gear_Enrich_Table:
                        // The gear enrichment table passes M_1, M_1, M_10, the same as gear
                        // retard.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //DrvShf_TmrRetSpeed_Sup_Tbl
                    case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                        // The upper and lower driveshaft speed retard tables pass M_1, M_100, M_1.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1);
                        break;

                    //DrvShf_TmrRetSpeed_Inf_Tbl
                    case Adjust.RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                        // The lower speed retard table matches the upper one.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1);
                        break;

                    //DrvShf_RevLimiterSpeed_Tbl
                    case Adjust.RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                        // The driveshaft speed rev limiter table uses the same value types as the
                        // RPM rev limiter.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1);
                        break;

                    //Gear_Change_Enrichment_Table
                    case Adjust.RamParameterType.Gear_Change_Enrichment_Table:
                        // The gear change enrichment table passes M_1, M_100, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //Nitro_PWMBased_Enrich_Table
                    case Adjust.RamParameterType.Nitro_PWMBased_Enrich_Table:
                        // The PWM-based nitro enrichment and retard tables both pass M_1, M_10,
                        // M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Nitro_PWMBased_Retard_Table
                    case Adjust.RamParameterType.Nitro_PWMBased_Retard_Table:
                        // The PWM-based nitro retard table matches the enrichment table.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //CrkShf_Time_RevLim_Cut
                    case Adjust.RamParameterType.CrkShf_Time_RevLim_Cut:
                        // The crankshaft rev limiter cut table passes M_1, M_100, M_1.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1);
                        break;

                    //DrvShf_Time_RevLim_Cut
                    case Adjust.RamParameterType.DrvShf_Time_RevLim_Cut:
                        // The driveshaft rev limiter cut table uses the same value types as the
                        // crankshaft cut table.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1);
                        break;

                    //DrvShf_Time_SpdLim_Cut
                    case Adjust.RamParameterType.DrvShf_Time_SpdLim_Cut:
                        // The driveshaft speed limiter cut table also passes M_1, M_100, M_1.
                        this.EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1);
                        break;

                    //Wstgt_Target_Time_Table
                    case Adjust.RamParameterType.Wstgt_Target_Time_Table:
                        // The wastegate target time table passes M_1, M_100, M_1000, the same as
                        // the six per-gear time tables below.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Wstgt_DeadTime_Table
                    case Adjust.RamParameterType.Wstgt_DeadTime_Table:
                        // The wastegate dead-time table passes M_100, M_1000, M_100, a set no
                        // other case uses.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_100);
                        break;

                    //Wstgt_Target_RPM_Table
                    case Adjust.RamParameterType.Wstgt_Target_RPM_Table:
                        // The wastegate target RPM table passes M_1, M_1, M_1000, the same as the
                        // six per-gear RPM tables below.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000);
                        break;

                    //GenPWMOut_MAP_Ctrl_Table
                    case Adjust.RamParameterType.GenPWMOut_MAP_Ctrl_Table:
                        // The generic PWM output MAP table passes M_1, M_1000, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.GenPwmOut_Map_Ctrl_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000
                                            , ValueTypeEnum.M_10);
                        break;

                    //WstgtCtrl_Tar_G1_Time_Table
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G1_Time_Table:
                        // The six per-gear wastegate time tables are separate cases with identical
                        // value types; only the gear number in the parameter and the property
                        // changes.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_Time_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1000);
                        break;

                    //WstgtCtrl_Tar_G2_Time_Table
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G2_Time_Table:
                        // The gear 2 time table uses the same value types as gear 1.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_Time_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1000);
                        break;

                    //WstgtCtrl_Tar_G3_Time_Table
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G3_Time_Table:
                        // The gear 3 time table uses the same value types as gear 1.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_Time_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1000);
                        break;

                    //WstgtCtrl_Tar_G4_Time_Table
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G4_Time_Table:
                        // The gear 4 time table uses the same value types as gear 1.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_Time_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1000);
                        break;

                    //WstgtCtrl_Tar_G5_Time_Table
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G5_Time_Table:
                        // The gear 5 time table uses the same value types as gear 1.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_Time_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1000);
                        break;

                    //WstgtCtrl_Tar_G6_Time_Table
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G6_Time_Table:
                        // Gear 6 is the last per-gear time table.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_Time_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1000);
                        break;

                    //Wheelie_Height_Tmr_Ret_Table
                    case Adjust.RamParameterType.Wheelie_Height_Tmr_Ret_Table:
                        // The wheelie height retard table passes M_10, M_100, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Retard_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //Wheelie_YawRate_Tmr_Ret_Table
                    case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Ret_Table:
                        // The yaw-rate retard table writes to Wheelie_Yawrate_Time_Retard_Table
                        // with the same value types as the height table.
                        this.EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Retard_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //Wheelie_Height_Tmr_Cut_Table
                    case Adjust.RamParameterType.Wheelie_Height_Tmr_Cut_Table:
                        // The wheelie cut tables differ from the retard tables only in the third
                        // value type, M_1.
                        this.EcuTableSetData(Ajuste.FuncTables.Wheelie_Height_Time_Cut_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1);
                        break;

                    //Wheelie_YawRate_Tmr_Cut_Table
                    case Adjust.RamParameterType.Wheelie_YawRate_Tmr_Cut_Table:
                        // The yaw-rate cut table matches the height cut table.
                        this.EcuTableSetData(Ajuste.FuncTables.Wheelie_Yawrate_Time_Cut_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_1);
                        break;

                    //WstgtCtrl_Tar_G1_RPM_Table
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G1_RPM_Table:
                        // The six per-gear RPM tables all pass M_1, M_1, M_1000.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_1_RPM_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000);
                        break;

                    //WstgtCtrl_Tar_G2_RPM_Table
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G2_RPM_Table:
                        // The gear 2 RPM table uses the same value types as gear 1.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_2_RPM_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000);
                        break;

                    //WstgtCtrl_Tar_G3_RPM_Table
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G3_RPM_Table:
                        // The gear 3 RPM table uses the same value types as gear 1.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_3_RPM_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000);
                        break;

                    //WstgtCtrl_Tar_G4_RPM_Table
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G4_RPM_Table:
                        // The gear 4 RPM table uses the same value types as gear 1.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_4_RPM_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000);
                        break;

                    //WstgtCtrl_Tar_G5_RPM_Table
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G5_RPM_Table:
                        // The gear 5 RPM table uses the same value types as gear 1.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_5_RPM_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000);
                        break;

                    //WstgtCtrl_Tar_G6_RPM_Table
                    case Adjust.RamParameterType.WstgtCtrl_Tar_G6_RPM_Table:
                        // Gear 6 is the last per-gear RPM table.
                        this.EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_6_RPM_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1000);
                        break;

                    //HardCut_RPM_Tbl
                    case Adjust.RamParameterType.HardCut_RPM_Tbl:
                        // The hard cut RPM table passes M_1, M_10, M_1, the same as the idle
                        // target RPM table.
                        this.EcuTableSetData(Ajuste.FuncTables.HardCut_RPM_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1);
                        break;

                    //AuxPump_Pulse_Time_Tbl
                    case Adjust.RamParameterType.AuxPump_Pulse_Time_Tbl:
                        // The auxiliary pump table is the only case with M_10 second and M_100
                        // third.
                        this.EcuTableSetData(Ajuste.FuncTables.AuxPump_Pulse_Time_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_100);
                        break;

                    //LineLock_PWM_Table
                    case Adjust.RamParameterType.LineLock_PWM_Table:
                        // The line lock PWM table writes to LineLock_Press_PWM_Table with M_1,
                        // M_10, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.LineLock_Press_PWM_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //MaxThrottlePos_Limit_Table
                    case Adjust.RamParameterType.MaxThrottlePos_Limit_Table:
                        // The max throttle limit table passes M_1, M_100, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.MaxThrottlePos_Limit_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //Gear_Change_Retard_Table
                    case Adjust.RamParameterType.Gear_Change_Retard_Table:
                        // The gear change retard table uses the same value types as the max
                        // throttle limit table.
                        this.EcuTableSetData(Ajuste.FuncTables.Gear_Change_Retard_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //Eletro1_PWM_Duty_EngTemp_Table
                    case Adjust.RamParameterType.Eletro1_PWM_Duty_EngTemp_Table:
                        // The Eletro1 duty table passes M_1, M_10, M_10.
                        this.EcuTableSetData(Ajuste.FuncTables.Eletro1_PWM_Duty_EngTemp_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_Time_1
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_1:
                        // The six traction control TPS-time tables all pass M_10, M_100, M_10, the
                        // same as the wheelie retard tables.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_1
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_Time_2
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_2:
                        // The second TPS-time table matches the first.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_2
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_Time_3
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_3:
                        // The third TPS-time table matches the first.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_3
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_Time_4
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_4:
                        // The fourth TPS-time table matches the first.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_4
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_Time_5
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_5:
                        // The fifth TPS-time table matches the first.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_5
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_Time_6
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Time_6:
                        // The sixth TPS-time table is the last of its group.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Time_6
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_100
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_RPM_1
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_1:
                        // The TPS-RPM tables pass M_10, M_1, M_10, which differs from the TPS-time
                        // group in the second value type.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_1
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_RPM_2
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_2:
                        // The second TPS-RPM table matches the first.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_2
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_RPM_3
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_3:
                        // The third TPS-RPM table matches the first.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_3
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_RPM_4
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_4:
                        // The fourth TPS-RPM table matches the first.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_4
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_RPM_5
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_5:
                        // The fifth TPS-RPM table matches the first.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_5
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_RPM_6
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_RPM_6:
                        // The sixth TPS-RPM table is the last of its group.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_RPM_6
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_Speed_1
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_1:
                        // The TPS-speed tables write to the TractionCtrl_Tps_Spd properties with
                        // the same value types as the TPS-RPM group.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_1
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_Speed_2
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_2:
                        // The second TPS-speed table matches the first.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_2
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_Speed_3
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_3:
                        // The third TPS-speed table matches the first.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_3
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_Speed_4
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_4:
                        // The fourth TPS-speed table matches the first.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_4
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_Speed_5
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_5:
                        // The fifth TPS-speed table matches the first.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_5
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //Tbl_TractionCtrl_TPS_Speed_6
                    case Adjust.RamParameterType.Tbl_TractionCtrl_TPS_Speed_6:
                        // The sixth TPS-speed table is the last table of the traction control
                        // group.
                        this.EcuTableSetData(Ajuste.FuncTables.TractionCtrl_Tps_Spd_6
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_10
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_10);
                        break;

                    //LedsConfig
                    case Adjust.RamParameterType.LedsConfig:
                        // The LED configuration block goes whole to LedsConfigSetData, separate
                        // from the two LED bar tables that follow.
                        this.LedsConfigSetData(buffer);
                        break;

                    //LedBar_Color_Tbl
                    case Adjust.RamParameterType.LedBar_Color_Tbl:
                        // The LED bar color table passes M_1 for all three value types.
                        this.EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1);
                        break;

                    //LedBar_RPM_Tbl
                    case Adjust.RamParameterType.LedBar_RPM_Tbl:
                        // The LED bar RPM table also passes M_1 for all three value types.
                        this.EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_Table
                                            , ramParameter
                                            , buffer
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1
                                            , ValueTypeEnum.M_1);
                        break;

                    //SecurityConfig
                    case Adjust.RamParameterType.SecurityConfig:
                        // The security configuration block goes whole to SecurityConfigSetData.
                        this.SecurityConfigSetData(buffer);
                        break;

                    //FTManager DataLogger Settings
                    case Adjust.RamParameterType.FTManager_DataloggerSettings:
                        // Handled by DataloggerFTManagerSettingsSetData, not by the
                        // DataloggerSetData used for LogConfig.
                        this.DataloggerFTManagerSettingsSetData(buffer);
                        break;

                    // Any enum value without a case, including an undefined numeric value, ends
                    // here and returns with nothing changed and no error.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Enum ToString gives the member name, or the number if the value is undefined, so
                // the message says which parameter failed. The original exception is kept as
                // InnerException.
                var exWithMessage = new Exception($"SetData error in {ramParameter.ToString()}", ex);
                // A new plain Exception is thrown, so callers see that type rather than the
                // original one and must read InnerException for the cause and its stack trace.
                throw exWithMessage;
            }
        }
    }
}
