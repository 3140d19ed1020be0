/*
 * Decodes one RAM parameter block, given as bytes, into the matching part of the Ajuste model,
 * chosen by a RamParameterType value. SetData is a single switch. Whole-block kinds go to their
 * own helpers such as ConfigSetData or InterfaceSetData, and the output block is cut into
 * fixed-size slices for OutSensorSetData. Each input sensor gets the full buffer through
 * InSensorSetData, and three scalars are scaled from a short. Nearly every other kind goes to
 * EcuTableSetData with a target table, a name string and three EcuTable.ValueTypeEnum values. The
 * method returns nothing, and kinds not listed change nothing.
 */
#region

using FTManager_Bll.FTAdjust;
using static FTManager_Bll.FTAdjust.Adjust;
using FTManager_Bll.FTAdjust.IOSensors;
using FTManager_Bll.FTAdjust.Tables;
using FTManager_Bll.FTAdjust.Tables.Generic;
using FTManager_Bll.Util;

#endregion

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_136 : IConverter
    {
        /// <summary>
        /// Public entry point of this IConverter implementation for pushing bytes into the model.
        /// The caller picks ramParameter and must supply a buffer laid out for that kind. The
        /// method itself checks neither length nor content, so a buffer shaped for another kind is
        /// read by whichever helper the switch picks. There is no try block here, so any exception
        /// thrown by a helper reaches the caller unchanged.
        /// </summary>
        public void SetData(RamParameterType ramParameter, ByteArray buffer)
        {
            // The switch has no default branch. Any RamParameterType value not listed here falls
            // through silently and leaves Ajuste as it was. A new parameter kind therefore needs
            // its own case added here, or its data is dropped without any error.
            switch (ramParameter)
            {
                // The engine configuration block is handed over whole, and ConfigSetData alone
                // decides how its bytes are split into fields.
                case RamParameterType.EngineConfig:
                    ConfigSetData(buffer);
                    break;
                // The output block packs the configuration of every output back to back in one
                // buffer. The input sensors below differ: each arrives as its own RAM parameter.
                case RamParameterType.OutputConfig:
                    {
                        // Running byte offset shared by all 32 slice calls below. It starts at 0
                        // and is passed by ref, so each SubArrayFromRefIdx call continues where
                        // the previous one ended. The braces around this case give i its own
                        // scope; without them it would live in the scope of the whole switch
                        // block.
                        int i = 0;
                        // Slices are taken in this exact call order, so the order of these
                        // statements is the byte layout of the block: A1 to A8, B1 to B8, C1 to
                        // C4, A9 to A16, then C5 to C8. Reordering them, even just to sort by
                        // name, would hand each output the bytes of another. nameof yields only
                        // the final identifier, here "Config_A1", and that is the name
                        // OutSensorSetData receives.
                        OutSensorSetData(Ajuste.IOSensors.Config_A1, nameof(Ajuste.IOSensors.Config_A1),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A2, nameof(Ajuste.IOSensors.Config_A2),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A3, nameof(Ajuste.IOSensors.Config_A3),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A4, nameof(Ajuste.IOSensors.Config_A4),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        // Worked offsets, with i growing by SENSOR_OUT_SIZE per call: Config_A1
                        // reads from 0, and Config_A5, the fifth call, reads from 4 ×
                        // SENSOR_OUT_SIZE.
                        OutSensorSetData(Ajuste.IOSensors.Config_A5, nameof(Ajuste.IOSensors.Config_A5),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A6, nameof(Ajuste.IOSensors.Config_A6),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A7, nameof(Ajuste.IOSensors.Config_A7),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A8, nameof(Ajuste.IOSensors.Config_A8),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        // The B group follows the eight A outputs, so Config_B1 starts at 8 ×
                        // SENSOR_OUT_SIZE and Config_B8 at 15 × SENSOR_OUT_SIZE.
                        OutSensorSetData(Ajuste.IOSensors.Config_B1, nameof(Ajuste.IOSensors.Config_B1),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B2, nameof(Ajuste.IOSensors.Config_B2),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B3, nameof(Ajuste.IOSensors.Config_B3),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B4, nameof(Ajuste.IOSensors.Config_B4),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B5, nameof(Ajuste.IOSensors.Config_B5),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B6, nameof(Ajuste.IOSensors.Config_B6),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B7, nameof(Ajuste.IOSensors.Config_B7),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_B8, nameof(Ajuste.IOSensors.Config_B8),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        // Only C1 to C4 sit here, as slices 16 to 19. C5 to C8 come at the very
                        // end of the block.
                        OutSensorSetData(Ajuste.IOSensors.Config_C1, nameof(Ajuste.IOSensors.Config_C1),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C2, nameof(Ajuste.IOSensors.Config_C2),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C3, nameof(Ajuste.IOSensors.Config_C3),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C4, nameof(Ajuste.IOSensors.Config_C4),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        // A9 to A16 are not next to A1 to A8 in the buffer. Config_A9 is the 21st
                        // call and so begins at 20 × SENSOR_OUT_SIZE, and keeping this split order
                        // is what matches the block layout.
                        OutSensorSetData(Ajuste.IOSensors.Config_A9, nameof(Ajuste.IOSensors.Config_A9),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A10, nameof(Ajuste.IOSensors.Config_A10),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A11, nameof(Ajuste.IOSensors.Config_A11),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A12, nameof(Ajuste.IOSensors.Config_A12),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A13, nameof(Ajuste.IOSensors.Config_A13),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A14, nameof(Ajuste.IOSensors.Config_A14),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A15, nameof(Ajuste.IOSensors.Config_A15),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_A16, nameof(Ajuste.IOSensors.Config_A16),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        // The last four slices, C5 to C8, are positions 28 to 31. The buffer
                        // therefore needs at least 32 × SENSOR_OUT_SIZE bytes for Config_C8 to get
                        // a full slice. What a shorter buffer yields is decided inside
                        // SubArrayFromRefIdx.
                        OutSensorSetData(Ajuste.IOSensors.Config_C5, nameof(Ajuste.IOSensors.Config_C5),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C6, nameof(Ajuste.IOSensors.Config_C6),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        OutSensorSetData(Ajuste.IOSensors.Config_C7, nameof(Ajuste.IOSensors.Config_C7),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                        // Bytes past the 32nd slice are not read by this case. i is local to the
                        // braces, so nothing of the offset survives into other calls.
                        OutSensorSetData(Ajuste.IOSensors.Config_C8, nameof(Ajuste.IOSensors.Config_C8),
                            buffer.SubArrayFromRefIdx(ref i, InOutSensors.SENSOR_OUT_SIZE));
                    }
                    break;
                // Each of the twenty input sensors has its own RAM parameter, so the buffer is
                // passed whole, with no slicing. The number in the case label must match the
                // Config_In_ suffix: Sensor1Config goes to Config_In_1, and so on up to 20.
                case RamParameterType.Sensor1Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_1, nameof(Ajuste.IOSensors.Config_In_1),
                        buffer);
                    break;
                case RamParameterType.Sensor2Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_2, nameof(Ajuste.IOSensors.Config_In_2),
                        buffer);
                    break;
                case RamParameterType.Sensor3Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_3, nameof(Ajuste.IOSensors.Config_In_3),
                        buffer);
                    break;
                case RamParameterType.Sensor4Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_4, nameof(Ajuste.IOSensors.Config_In_4),
                        buffer);
                    break;
                case RamParameterType.Sensor5Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_5, nameof(Ajuste.IOSensors.Config_In_5),
                        buffer);
                    break;
                case RamParameterType.Sensor6Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_6, nameof(Ajuste.IOSensors.Config_In_6),
                        buffer);
                    break;
                case RamParameterType.Sensor7Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_7, nameof(Ajuste.IOSensors.Config_In_7),
                        buffer);
                    break;
                case RamParameterType.Sensor8Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_8, nameof(Ajuste.IOSensors.Config_In_8),
                        buffer);
                    break;
                case RamParameterType.Sensor9Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_9, nameof(Ajuste.IOSensors.Config_In_9),
                        buffer);
                    break;
                // From here on the suffixes have two digits. nameof still produces the exact
                // member name, "Config_In_10", so a rename made through refactoring updates this
                // string as well.
                case RamParameterType.Sensor10Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_10, nameof(Ajuste.IOSensors.Config_In_10),
                        buffer);
                    break;
                case RamParameterType.Sensor11Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_11, nameof(Ajuste.IOSensors.Config_In_11),
                        buffer);
                    break;
                case RamParameterType.Sensor12Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_12, nameof(Ajuste.IOSensors.Config_In_12),
                        buffer);
                    break;
                case RamParameterType.Sensor13Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_13, nameof(Ajuste.IOSensors.Config_In_13),
                        buffer);
                    break;
                case RamParameterType.Sensor14Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_14, nameof(Ajuste.IOSensors.Config_In_14),
                        buffer);
                    break;
                case RamParameterType.Sensor15Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_15, nameof(Ajuste.IOSensors.Config_In_15),
                        buffer);
                    break;
                case RamParameterType.Sensor16Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_16, nameof(Ajuste.IOSensors.Config_In_16),
                        buffer);
                    break;
                case RamParameterType.Sensor17Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_17, nameof(Ajuste.IOSensors.Config_In_17),
                        buffer);
                    break;
                case RamParameterType.Sensor18Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_18, nameof(Ajuste.IOSensors.Config_In_18),
                        buffer);
                    break;
                case RamParameterType.Sensor19Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_19, nameof(Ajuste.IOSensors.Config_In_19),
                        buffer);
                    break;
                // The twenty sensor cases are independent of each other. Each passes only its own
                // Config_In_ member to InSensorSetData.
                case RamParameterType.Sensor20Config:
                    InSensorSetData(Ajuste.IOSensors.Config_In_20, nameof(Ajuste.IOSensors.Config_In_20),
                        buffer);
                    break;
                // The interface configuration, like the CAN and sensor-wide settings below, is
                // passed whole to its own helper, and any field layout lives in that helper.
                case RamParameterType.InterfaceConfig:
                    InterfaceSetData(buffer);
                    break;
                case RamParameterType.CanSettings:
                    CanSettingsSetData(buffer);
                    break;
                // SensorsSettings is a separate block from the twenty per-sensor configs above.
                // This case does not go through InSensorSetData.
                case RamParameterType.SensorsSettings:
                    SensorsSettingsSetData(buffer);
                    break;
                // LogConfig goes to DataloggerSetData, while FTManager_DataloggerSettings at the
                // end of the switch goes to a different helper. The two kinds are not
                // interchangeable.
                case RamParameterType.LogConfig:
                    DataloggerSetData(buffer);
                    break;
                case RamParameterType.InjFastAdjustA:
                    Ajuste.InjTables.Inj_FastAdjust_A = System.Convert.ToDouble(buffer.ToShort())*0.1;
                    break;
                // B is scaled the same way as A. The two are stored in separate members, and a
                // buffer for one never updates the other.
                case RamParameterType.InjFastAdjustB:
                    Ajuste.InjTables.Inj_FastAdjust_B = System.Convert.ToDouble(buffer.ToShort())*0.1;
                    break;

                // Legacy and current main MAP tables share the values M_1, M_1000, M_1000. Their
                // buffers are therefore handled alike and differ only in the target member and the
                // name string passed along.
                case RamParameterType.Inj_Main_MAP_TableA_Legacy:
                    // The second argument is the name string for the table. nameof yields just the
                    // last identifier, "Inj_MainMapTable_A_Legacy", not the full dotted path.
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_A_Legacy,
                        nameof(Ajuste.InjTables.Inj_MainMapTable_A_Legacy), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Main_MAP_TableB_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMapTable_B_Legacy,
                        nameof(Ajuste.InjTables.Inj_MainMapTable_B_Legacy), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // TPS tables change the middle value to M_10 and keep M_1 first and M_1000 last.
                // The three EcuTable.ValueTypeEnum arguments are positional, so swapping two of
                // them changes how EcuTableSetData treats this table's data.
                case RamParameterType.Inj_Main_TPS_TableA_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy,
                        nameof(Ajuste.InjTables.Inj_MainTpsTable_A_Legacy), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Main_TPS_TableB_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy,
                        nameof(Ajuste.InjTables.Inj_MainTpsTable_B_Legacy), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The legacy auxiliary RPM table ends in M_10 rather than M_1000. The cylinder
                // trim RPM and Inj_Fase cases below use the same three values.
                case RamParameterType.Inj_Aux_RPM_Table_Legacy:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxRpmTable_Legacy,
                        nameof(Ajuste.InjTables.Inj_AuxRpmTable_Legacy), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The current A and B MAP tables are separate members with identical settings.
                // Changing the values of one without the other would make A and B decode
                // differently.
                case RamParameterType.Inj_Main_MAP_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMap_A_Table,
                        nameof(Ajuste.InjTables.Inj_MainMap_A_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Main_MAP_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainMap_B_Table,
                        nameof(Ajuste.InjTables.Inj_MainMap_B_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Main_TPS_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTps_A_Table,
                        nameof(Ajuste.InjTables.Inj_MainTps_A_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Main_TPS_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_MainTps_B_Table,
                        nameof(Ajuste.InjTables.Inj_MainTps_B_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // M_1, M_1, M_1000 here is shared with Inj_LambdaRpmStage_Table and
                // Inj_ProNitroA_Table further down.
                case RamParameterType.Inj_TPSIdle_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_TpsIdle_Table,
                        nameof(Ajuste.InjTables.Inj_TpsIdle_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Auxiliary injection tables end in M_10 instead of M_1000. The MAP one pairs it
                // with M_1000 in the middle, and the TPS and two temperature ones with M_10.
                case RamParameterType.Inj_Aux_MAP_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxMap_Table, nameof(Ajuste.InjTables.Inj_AuxMap_Table),
                        buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_Aux_TPS_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxTps_Table, nameof(Ajuste.InjTables.Inj_AuxTps_Table),
                        buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_Aux_EngineTemp_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxEngTemp_Table,
                        nameof(Ajuste.InjTables.Inj_AuxEngTemp_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_Aux_AirTemp_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_AuxAirTemp_Table,
                        nameof(Ajuste.InjTables.Inj_AuxAirTemp_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // nameof passes "Inj_FirtPulse_Table" exactly as the member is declared. This
                // table ends in M_1, where the engine start table next to it ends in M_10.
                case RamParameterType.Inj_FirstPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_FirtPulse_Table, nameof(Ajuste.InjTables.Inj_FirtPulse_Table),
                        buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Inj_EngineStart_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_EngineStart_Table,
                        nameof(Ajuste.InjTables.Inj_EngineStart_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Post-start enrichment leads with M_10 and has M_1 in the middle, the reverse of
                // most tables in this switch, which begin with M_1.
                case RamParameterType.Inj_Enrich_PostStart_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_EnrichPostStart_Table,
                        nameof(Ajuste.InjTables.Inj_EnrichPostStart_Table), buffer, EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_CylinderTrim_RPM_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table,
                        nameof(Ajuste.InjTables.Inj_CylinderTrim_Rpm_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Cylinder trim by MAP begins with M_1000, while the RPM variant above begins with
                // M_1. Both have M_1 in the middle and M_10 last.
                case RamParameterType.Inj_CylinderTrim_MAP_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_CylinderTrim_Map_Table,
                        nameof(Ajuste.InjTables.Inj_CylinderTrim_Map_Table), buffer,
                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The fast and decay pulse tables both use M_10, M_1, M_1000. They are still
                // distinct members, each filled only by its own RAM parameter.
                case RamParameterType.Inj_FastInjectPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_FastPulse_Table, nameof(Ajuste.InjTables.Inj_FastPulse_Table),
                        buffer, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_DecayInjectPulse_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_DecayPulse_Table,
                        nameof(Ajuste.InjTables.Inj_DecayPulse_Table), buffer, EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Dead-time tables A and B put M_100 in the middle, a value also used by the
                // lambda time, dwell and most time-based function tables further down.
                case RamParameterType.Inj_DeadTime_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_A_Table,
                        nameof(Ajuste.InjTables.Inj_DeadTime_A_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_DeadTime_TableB:
                    EcuTableSetData(Ajuste.InjTables.Inj_DeadTime_B_Table,
                        nameof(Ajuste.InjTables.Inj_DeadTime_B_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Inj_Fase goes through the same table path as the other injection tables, with
                // the same values as Inj_AuxRpmTable_Legacy.
                case RamParameterType.Inj_Fase:
                    EcuTableSetData(Ajuste.InjTables.Inj_Fase, nameof(Ajuste.InjTables.Inj_Fase), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // This case passes the literal "Inj_Map_Lambda_Table", which is not the member's
                // own identifier, Inj_MapLambda_Table. A rename of the member will not update the
                // literal, and EcuTableSetData receives the literal rather than the member name.
                case RamParameterType.Inj_Map_Lambda_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_MapLambda_Table,
                        "Inj_Map_Lambda_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Its TPS counterpart uses nameof, so it sends "Inj_TpsLambda_Table". The MAP and
                // TPS lambda name strings therefore do not follow one scheme.
                case RamParameterType.Inj_Tps_Lambda_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_TpsLambda_Table, nameof(Ajuste.InjTables.Inj_TpsLambda_Table),
                        buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Lambda limit tables end in M_10, not M_1000 as the lambda target tables above
                // do.
                case RamParameterType.Inj_LambdaLimitsMap_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsMap_Table,
                        nameof(Ajuste.InjTables.Inj_LambdaLimitsMap_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_LambdaLimitsTps_Table:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaLimitsTps_Table,
                        nameof(Ajuste.InjTables.Inj_LambdaLimitsTps_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The three lambda time tables place M_100 differently. It is in the middle for
                // Inj_LambdaTime_Table and Inj_LambdaTimeLimits_Table, and first for
                // Inj_LambdaTimeStage_Table.
                case RamParameterType.Inj_Lambda_Time_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTime_Table,
                        nameof(Ajuste.InjTables.Inj_LambdaTime_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Lambda_RPM_Stage_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaRpmStage_Table,
                        nameof(Ajuste.InjTables.Inj_LambdaRpmStage_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Lambda_Time_Stage_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeStage_Table,
                        nameof(Ajuste.InjTables.Inj_LambdaTimeStage_Table), buffer, EcuTable.ValueTypeEnum.M_100,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_Lambda_Time_Limits_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_LambdaTimeLimits_Table,
                        nameof(Ajuste.InjTables.Inj_LambdaTimeLimits_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                // ProNitro data is spread across three containers: injection tables in InjTables,
                // one table in IgnTables, and stage and off tables in FuncTables. Each case names
                // its container explicitly.
                case RamParameterType.Inj_ProN_TableA:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroA_Table,
                        nameof(Ajuste.InjTables.Inj_ProNitroA_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Inj_ProN_Press_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroPress_Table,
                        nameof(Ajuste.InjTables.Inj_ProNitroPress_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Inj_ProN_Cylinder_Tbl:
                    EcuTableSetData(Ajuste.InjTables.Inj_ProNitroCylinder_Table,
                        nameof(Ajuste.InjTables.Inj_ProNitroCylinder_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Ign_ProN_Tbl writes into IgnTables even though it sits among the ProNitro
                // injection cases. Case order in a switch has no effect on behaviour.
                case RamParameterType.Ign_ProN_Tbl:
                    EcuTableSetData(Ajuste.IgnTables.Ign_ProNitro_Table, nameof(Ajuste.IgnTables.Ign_ProNitro_Table), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The stage time table and the two off tables end in M_100. The stage RPM table is
                // the only ProNitro table with M_1 in all three positions.
                case RamParameterType.ProN_Stages_Time_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesTime_Table,
                        nameof(Ajuste.FuncTables.Func_ProNitroStagesTime_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;
                case RamParameterType.ProN_Stages_RPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table,
                        nameof(Ajuste.FuncTables.Func_ProNitroStagesRPM_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.ProNitro_Inj_Off_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroInjOff_Table,
                        nameof(Ajuste.FuncTables.Func_ProNitroInjOff_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;
                case RamParameterType.ProNitro_Ign_Off_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_ProNitroIgnOff_Table,
                        nameof(Ajuste.FuncTables.Func_ProNitroIgnOff_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100);
                    break;
                // Decoded like the injection fast adjust values, a short times 0.1: a raw 50 sets
                // Ign_FastAdjust to 5.0, and a raw -25 sets it to -2.5.
                case RamParameterType.IgnFastAdjust:
                    Ajuste.IgnTables.Ign_FastAdjust = System.Convert.ToDouble(buffer.ToShort())*0.1;
                    break;
                // Legacy ignition tables end in M_10, as does every ignition table in this switch
                // except the three dwell tables, which end in M_1000.
                case RamParameterType.Ign_Main_RPM_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainRpmTable_Legacy,
                        nameof(Ajuste.IgnTables.Ign_MainRpmTable_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10);
                    break;
                // The legacy auxiliary MAP and TPS ignition tables use the same values as their
                // current counterparts, Ign_AuxMap_Table and Ign_AuxTps_Table.
                case RamParameterType.Ign_Aux_MAP_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxMapTable_Legacy,
                        nameof(Ajuste.IgnTables.Ign_AuxMapTable_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_TPS_Table_Legacy:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy,
                        nameof(Ajuste.IgnTables.Ign_AuxTpsTable_Legacy), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10,
                        EcuTable.ValueTypeEnum.M_10);
                    break;
                // MAP-based ignition tables put M_1000 in the middle and TPS-based ones M_10, the
                // same split the injection MAP and TPS tables use.
                case RamParameterType.Ign_Main_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainMap_Table, nameof(Ajuste.IgnTables.Ign_MainMap_Table), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Main_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_MainTps_Table, nameof(Ajuste.IgnTables.Ign_MainTps_Table), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxMap_Table, nameof(Ajuste.IgnTables.Ign_AuxMap_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxTps_Table, nameof(Ajuste.IgnTables.Ign_AuxTps_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_EngineTemp_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxEngTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxEngTemp_Table), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Aux_AirTemp_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_AuxAirTemp_Table, nameof(Ajuste.IgnTables.Ign_AuxAirTemp_Table), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_CylinderTrim_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_CylinderTrim_Table,
                        nameof(Ajuste.IgnTables.Ign_CylinderTrim_Table), buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10);
                    break;
                // Ign_Dwell_Table and Ign_Dwell_Rpm_Volt_Table share M_1, M_100, M_1000.
                // Ign_Dwell_Map_Volt_Table differs only by leading with M_1000.
                case RamParameterType.Ign_Dwell_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Table, nameof(Ajuste.IgnTables.Ign_Dwell_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // The rotary split tables follow the same MAP and TPS pattern as the main ignition
                // tables.
                case RamParameterType.Ign_Rotary_Time_Split_MAP_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table,
                        nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitMap_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Rotary_Time_Split_TPS_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table,
                        nameof(Ajuste.IgnTables.Ign_RotaryTimeSplitTps_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Ign_Dwell_Map_Volt_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table,
                        nameof(Ajuste.IgnTables.Ign_Dwell_Map_Volt_Table), buffer, EcuTable.ValueTypeEnum.M_1000,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Ign_Dwell_Rpm_Volt_Table:
                    EcuTableSetData(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table,
                        nameof(Ajuste.IgnTables.Ign_Dwell_Rpm_Volt_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // These three FuncTables entries put M_100 in the middle. The last value varies:
                // M_1 for the rev limiter, M_10 for retard and enrichment.
                case RamParameterType.Time_Based_RevLimiter_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table,
                        nameof(Ajuste.FuncTables.Func_TimeBasedRevLimiter_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Time_TimingRetard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeTimingRetard_Table,
                        nameof(Ajuste.FuncTables.Func_TimeTimingRetard_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Time_Enrichment_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TimeEnrichment_Table,
                        nameof(Ajuste.FuncTables.Func_TimeEnrichment_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Nitro and boost control tables come in RPM, speed and time variants. RPM and
                // speed use M_1, M_1, M_10, while time uses M_1, M_100, M_10.
                case RamParameterType.Nitro_RPM_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroRpmCtrl_Table), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Speed_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroSpeedCtrl_Table), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Time_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_NitroTimeCtrl_Table),
                        buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Boost_RPM_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostRpmCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostRpmCtrl_Table), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Boost_Speed_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostSpeedCtrl_Table), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Boost_Time_Ctrl_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_BoostTimeCtrl_Table, nameof(Ajuste.FuncTables.Func_BoostTimeCtrl_Table), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Func_TwoStepSpool_Table uses M_1000 in the middle, like the MAP tables, and ends
                // in M_10.
                case RamParameterType.Two_Step_Spool_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_TwoStepSpool_Table, nameof(Ajuste.FuncTables.Func_TwoStepSpool_Table), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_TimingRetard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroTimingRetard_Table, nameof(Ajuste.FuncTables.Func_NitroTimingRetard_Table),
                        buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Nitro enrichment repeats the MAP and TPS split: M_1000 in the middle for MAP,
                // M_10 for TPS.
                case RamParameterType.Nitro_Enrichment_MAP_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichMap_Table,
                        nameof(Ajuste.FuncTables.Func_NitroEnrichMap_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_Enrichment_TPS_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroEnrichTps_Table, nameof(Ajuste.FuncTables.Func_NitroEnrichTps_Table), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The ETC slew and reference tables and the idle target position table all use
                // M_1, M_10, M_10.
                case RamParameterType.ETC_Slew_Control_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_EtcSlewControl_Table, nameof(Ajuste.FuncTables.Func_EtcSlewControl_Table),
                        buffer, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.ETC_Ref_Control_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_EtcReferenceControl_Table,
                        nameof(Ajuste.FuncTables.Func_EtcReferenceControl_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Idle_Target_Pos_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetPosition_Table,
                        nameof(Ajuste.FuncTables.Func_IdleTargetPosition_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Post-start position has M_1 in the middle where target position has M_10. The
                // two idle RPM tables end in M_1 and differ only in the middle value.
                case RamParameterType.Idle_PostStart_Pos_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartPosition_Table,
                        nameof(Ajuste.FuncTables.Func_IdlePostStartPosition_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Idle_Target_RPM_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdleTargetRPM_Table, nameof(Ajuste.FuncTables.Func_IdleTargetRPM_Table), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Idle_PostStart_RPMTable:
                    EcuTableSetData(Ajuste.FuncTables.Func_IdlePostStartRPM_Table,
                        nameof(Ajuste.FuncTables.Func_IdlePostStartRPM_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.Gear_Retard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearRetard_Table, nameof(Ajuste.FuncTables.Func_GearRetard_Table), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Every crank shaft and drive shaft table has M_100 in the middle. Tables named
                // Value end in M_10, and the RPM, speed, rev limiter and cut tables end in M_1.
                case RamParameterType.CrkShf_TmrRetValue_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table,
                        nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardValue_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.CrkShf_TmrRetRPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table,
                        nameof(Ajuste.FuncTables.Func_CrankShaftTimeRetardRPM_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                // Sup and Inf variants are separate members filled by separate RAM parameters, and
                // each case writes only one of them.
                case RamParameterType.DrvShf_TmrRetValue_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueSup_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.DrvShf_TmrRetValue_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardValueInf_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMSup_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_TmrRetRPM_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardRPMInf_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_RevLimiterRPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterRPM_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                // Gear_Enrich_Table sits among the drive shaft cases but uses M_1, M_1, M_10, the
                // same as Gear_Retard_Table.
                case RamParameterType.Gear_Enrich_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearEnrich_Table, nameof(Ajuste.FuncTables.Func_GearEnrich_Table), buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Sup_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedSup_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_TmrRetSpeed_Inf_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRetardSpeedInf_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_RevLimiterSpeed_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterSpeed_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                // Gear change enrichment shares M_1, M_100, M_10 with the time retard and time
                // enrichment tables.
                case RamParameterType.Gear_Change_Enrichment_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_GearChangeEnrichment_Table,
                        nameof(Ajuste.FuncTables.Func_GearChangeEnrichment_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_10);
                    break;
                // Both PWM-based nitro tables, enrichment and retard, use M_1, M_10, M_10.
                case RamParameterType.Nitro_PWMBased_Enrich_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table,
                        nameof(Ajuste.FuncTables.Func_NitroPWMBasedEnrichment_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                case RamParameterType.Nitro_PWMBased_Retard_Table:
                    EcuTableSetData(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table,
                        nameof(Ajuste.FuncTables.Func_NitroPWMBasedRetard_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_10, EcuTable.ValueTypeEnum.M_10);
                    break;
                // The three cut tables share M_1, M_100, M_1 with the rev and speed limiter tables
                // above.
                case RamParameterType.CrkShf_Time_RevLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table,
                        nameof(Ajuste.FuncTables.Func_CrankShaftTimeRevLimiterCut_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_Time_RevLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeRevLimiterCut_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.DrvShf_Time_SpdLim_Cut:
                    EcuTableSetData(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table,
                        nameof(Ajuste.FuncTables.Func_DriveShaftTimeSpdLimiterCut_Table), buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1);
                    break;
                // The Wstgt cases pass literals that add "Func_" in front of the member name.
                // EcuTableSetData therefore receives "Func_Wstgt_Target_Time_Table", not the
                // "Wstgt_Target_Time_Table" that nameof would give, and a member rename leaves
                // these strings unchanged.
                case RamParameterType.Wstgt_Target_Time_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Time_Table, "Func_Wstgt_Target_Time_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Wstgt_Target_Gear_RPM_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_RPM_Table, "Func_Wstgt_Target_Gear_RPM_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;
                case RamParameterType.Wstgt_Target_Gear_Time_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_Gear_Time_Table, "Func_Wstgt_Target_Gear_Time_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000);
                    break;
                // Wstgt_DeadTime_Table is the only table in this switch with M_100 in both the
                // first and the last position.
                case RamParameterType.Wstgt_DeadTime_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_DeadTime_Table, "Func_Wstgt_DeadTime_Table", buffer,
                        EcuTable.ValueTypeEnum.M_100, EcuTable.ValueTypeEnum.M_1000, EcuTable.ValueTypeEnum.M_100);
                    break;
                // Target RPM, like target gear RPM, uses M_1, M_1, M_1000. The Wstgt time variants
                // put M_100 in the middle instead.
                case RamParameterType.Wstgt_Target_RPM_Table:
                    EcuTableSetData(Ajuste.FuncTables.Wstgt_Target_RPM_Table, "Func_Wstgt_Target_RPM_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1000);
                    break;

                // LED configuration is decoded by its own helper. The LED bar colour and RPM
                // tables go through EcuTableSetData with M_1 in all three positions.
                case RamParameterType.LedsConfig:
                    LedsConfigSetData(buffer);
                    break;
                // The literal "LedBar_Color_Table" equals the member name, so it matches what
                // nameof would produce now. Unlike nameof, though, it will not follow a rename.
                case RamParameterType.LedBar_Color_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.LedBar_Color_Table, "LedBar_Color_Table", buffer,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;
                case RamParameterType.LedBar_RPM_Tbl:
                    EcuTableSetData(Ajuste.FuncTables.LedBar_RPM_Table, "LedBar_RPM_Table", buffer, EcuTable.ValueTypeEnum.M_1,
                        EcuTable.ValueTypeEnum.M_1, EcuTable.ValueTypeEnum.M_1);
                    break;
                // Last case of the switch. Any kind that reaches the end of the switch without a
                // match returns with no change and no error.
                case RamParameterType.FTManager_DataloggerSettings:
                    DataloggerFTManagerSettingsSetData(buffer);
                    break;

            }
        }
    }
}
